/*
 * Finds the game's Steam save folder, shows the live game save in the top cell and one control per
 * CrowSave backup file in the centered panel, and keeps a text database of backup descriptions.
 * Load must run first: it sets saveDirectory and gameFiles, which every handler uses, and wires
 * the button events. Saving from the game control copies the game file into a new backup,
 * importing copies a backup over the game file, and deleting removes a backup file and its
 * control. On closing, the panel's controls are written back to CrowSaves.txt in the format Load
 * parses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Trials_of_Mana_Save_Manager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Ends in a backslash once Load succeeds; every file path is built by appending a bare
        /// file name to it.
        /// </summary>
        string saveDirectory;
        /// <summary>
        /// Control for the live game save; stays null when Load closes the form early.
        /// </summary>
        ToMFileControl gameFiles;

        public Form1()
        {
            InitializeComponent();
        }



        private void Form1_Load(object sender, EventArgs e)
        {
            saveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\My Games\\Trials of Mana\\Steam\\";
            List<crowSaveDatabaseEntry> database;

            try
            {
                // Only the first subdirectory under the Steam folder is checked for
                // Saved\SaveGames; any failure listing the folder lands in the catch below.
                List<string> directories = new List<string>(Directory.GetDirectories(saveDirectory));
                if (directories.Count > 0 && Directory.Exists(directories[0] + "\\Saved\\SaveGames\\"))
                {
                    saveDirectory = directories[0];
                    saveDirectory += "\\Saved\\SaveGames\\";
                }
                else
                {
                    MessageBox.Show("Unable to find save directory.");
                    Close();
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Unable to locate save directory.");
                Close();
                return;
            }

            gameFiles = new ToMFileControl(saveDirectory, SendDirection.EXPORT, "", "");
            tableLayoutPanel1.Controls.Add(gameFiles, 0, 0);

            database = new List<crowSaveDatabaseEntry>();
            try
            {
                // Each entry is a number line followed by one or more description lines, e.g. "4",
                // "Boss fight", "before save╟" gives entry 4 whose description is the two lines
                // joined by a newline, marker removed.
                string[] fileContents = File.ReadAllLines(saveDirectory + "CrowSaves.txt");
                int i = 0;

                while (i < fileContents.Length)
                {
                    int setFileNumber;
                    string setDescription = "";
                    if (int.TryParse(fileContents[i], out setFileNumber))
                    {
                        i++;
                        //A description may span several lines; its last line ends with "╟"
                        for (; !fileContents[i].Contains("╟"); i++)
                        {
                            setDescription = setDescription + fileContents[i] + Environment.NewLine;
                        }
                        setDescription += fileContents[i].Substring(0, fileContents[i].Length - 1);
                        i++;
                        database.Add(new crowSaveDatabaseEntry(setFileNumber, setDescription));
                    }
                    else
                    {
                        // A line that is not a number where a file number belongs aborts parsing.
                        throw new InvalidDataException();
                    }
                }
            }
            catch (FileNotFoundException) { }
            catch (InvalidDataException)
            {
                database = new List<crowSaveDatabaseEntry>();
            }
            catch (IndexOutOfRangeException)
            {
                // Reading past the last line while looking for the marker also discards every
                // entry parsed so far.
                database = new List<crowSaveDatabaseEntry>();
            }

            // Database entries whose backup file is absent get no control, so SaveDatabase drops
            // them on close.
            foreach (string file in Directory.GetFiles(saveDirectory, "CrowSave*.sav"))
            {
                //Trim directory and ".sav" from file name
                string fileNumberText = Path.GetFileName(file).Substring("CrowSave".Length);
                // Removes ".sav": "CrowSave7.sav" yields "7"; names whose middle part is not an
                // integer are skipped.
                fileNumberText = fileNumberText.Remove(fileNumberText.Length - 4);
                int fileNumber;

                if (int.TryParse(fileNumberText, out fileNumber))
                {
                    bool found = false;
                    for (int i = 0; i < database.Count; i++)
                    {
                        if (database[i].FileNumber == fileNumber)
                        {
                            ToMFileControl crowSaveFileControl = new ToMFileControl(saveDirectory, SendDirection.IMPORT, "CrowSave" + database[i].FileNumber.ToString() + ".sav", database[i].Description);
                            crowSaveCenteredFlowLayoutPanel.Controls.Add(crowSaveFileControl);
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // A backup with no database entry gets a default label, e.g. "Save 7".
                        ToMFileControl crowSaveFileControl = new ToMFileControl(saveDirectory, SendDirection.IMPORT, "CrowSave" + fileNumber.ToString() + ".sav", "Save " + fileNumberText);
                        crowSaveCenteredFlowLayoutPanel.Controls.Add(crowSaveFileControl);
                    }
                }
            }

            gameFiles.RaiseSaveButtonPressedEvent += CreateCrowSave;
            // Handlers are attached only after the panel is filled; controls added later are wired
            // in CreateCrowSave.
            foreach (ToMFileControl crowSaveFileControl in crowSaveCenteredFlowLayoutPanel.Controls)
            {
                crowSaveFileControl.RaiseDeleteButtonPressedEvent += DeleteCrowSave;
                crowSaveFileControl.RaiseSaveButtonPressedEvent += ImportCrowSave;
            }
        }

        /// <summary>
        /// Handles the game control's save button: copies the game file into a new backup under the
        /// lowest free number and adds a wired control carrying the game control's description.
        /// </summary>
        private void CreateCrowSave(object toMBaseFileSender, EventArgs e)
        {
            int newFileNumber = 1;
            string newFileName = "";
            bool nameTaken = true;

            //Use the lowest file number not already in use
            while (nameTaken)
            {
                nameTaken = false;
                newFileName = "CrowSave" + newFileNumber.ToString() + ".sav";
                // Numbers are checked against panel controls, not files on disk; with CrowSave1
                // and CrowSave3 shown, the loop stops at 2.
                foreach (ToMFileControl crowSaveFileControl in crowSaveCenteredFlowLayoutPanel.Controls)
                {
                    if (crowSaveFileControl.GetSourceName() == newFileName)
                    {
                        nameTaken = true;
                    }
                }
                if (nameTaken)
                {
                    newFileNumber++;
                }
            }

            try
            {
                // Without the overwrite flag, File.Copy throws IOException if the target exists,
                // which is reported below.
                File.Copy(saveDirectory + ((ToMFileControl)toMBaseFileSender).GameFileName(), saveDirectory + newFileName);
                ToMFileControl newCrowFile = new ToMFileControl(saveDirectory, SendDirection.IMPORT, newFileName, ((ToMFileControl)toMBaseFileSender).GetDescription());
                crowSaveCenteredFlowLayoutPanel.Controls.Add(newCrowFile);
                newCrowFile.RaiseDeleteButtonPressedEvent += DeleteCrowSave;
                newCrowFile.RaiseSaveButtonPressedEvent += ImportCrowSave;
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("Error while copying file; source file not found.");
            }
            catch (IOException)
            {
                MessageBox.Show("Error while copying file.");
            }
        }

        /// <summary>
        /// Handles a backup's delete button; delete failures end silently with no message.
        /// </summary>
        private void DeleteCrowSave(object crowSaveFileSender, EventArgs e)
        {
            ToMFileControl castedCrowFileControl = (ToMFileControl)crowSaveFileSender;
            try
            {
                // On a failure the control stays, so the backup keeps its description and number.
                File.Delete(saveDirectory + castedCrowFileControl.GetSourceName());
                crowSaveCenteredFlowLayoutPanel.Controls.Remove(castedCrowFileControl);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        /// <summary>
        /// Handles a backup's restore button by copying the backup over the game file its control
        /// names.
        /// </summary>
        private void ImportCrowSave(object crowSaveFileSender, CrowSaveEventArgs e)
        {
            ToMFileControl castedCrowFileControl = (ToMFileControl)crowSaveFileSender;
            try
            {
                string source = saveDirectory + castedCrowFileControl.GetSourceName();
                string destination = saveDirectory + castedCrowFileControl.GameFileName();

                // Overwriting in one step keeps the game save when the backup cannot be read.
                File.Copy(source, destination, true);
                // The top control is refreshed only when the overwritten file is the one it
                // displays, and then takes the backup's description.
                if (castedCrowFileControl.GameFileName() == gameFiles.GetSourceName())
                {
                    gameFiles.LoadFilePreview();
                    gameFiles.SetDescription(castedCrowFileControl.GetDescription());
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("Error while copying file; source file not found.");
            }
            catch (IOException)
            {
                MessageBox.Show("Error while copying file.");
            }
        }


        /// <summary>
        /// Writes two lines per backup control in panel order, the format Load reads back.
        /// </summary>
        private void SaveDatabase()
        {
            string[] contents = new string[2 * crowSaveCenteredFlowLayoutPanel.Controls.Count];
            int i = 0;
            foreach (ToMFileControl crowSaveFileControl in crowSaveCenteredFlowLayoutPanel.Controls)
            {
                string sourceFile = crowSaveFileControl.GetSourceName();
                // Strips "CrowSave" (8 chars) and ".sav" (4): "CrowSave12.sav", length 14, gives
                // Substring(8, 2) = "12".
                string fileNumber = sourceFile.Substring(8, sourceFile.Length - 12);
                contents[i] = fileNumber;
                i++;
                // A multi-line description keeps its embedded newlines, so it spans several file
                // lines and only the last carries the marker, as the parser expects.
                contents[i] = crowSaveFileControl.GetDescription() + "╟";
                i++;
            }

            File.WriteAllLines(saveDirectory + "CrowSaves.txt", contents);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skipped when Load closed the form early, since saveDirectory may then not point at
            // the save folder.
            if (gameFiles != null)
            {
                SaveDatabase();
            }
        }
    }
}
