/*
 * Shows one save file: a drop-down of the folder's game saves, a one-line preview and an editable
 * description, with button clicks passed on to the owner as events. The direction decides which
 * file the control stands for: an export control follows the drop-down's selection, while an
 * import control keeps the backup name it was built with. The constructor fills the drop-down,
 * then shows the preview, which is refreshed again when an export control's selection changes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Trials_of_Mana_Save_Manager
{
    public enum SendDirection
    {
        IMPORT,
        EXPORT
    }

    public class CrowSaveEventArgs : EventArgs
    {
    }

    /// <summary>
    /// One save file with its description. EXPORT shows the chosen game save; IMPORT shows a
    /// backup, restored onto the game save chosen in its drop-down.
    /// </summary>
    public partial class ToMFileControl : UserControl
    {
        /// <summary>
        /// Folder the control reads; paths are built by appending a file name to it directly, so it
        /// is expected to end with a separator.
        /// </summary>
        string directory;
        SendDirection direction;
        /// <summary>
        /// Backup file name, used only by IMPORT controls, since EXPORT takes its name from the
        /// drop-down.
        /// </summary>
        string sourceName;

        /// <summary>
        /// Both events carry no data; handlers learn which control was clicked from the sender.
        /// </summary>
        public event EventHandler<CrowSaveEventArgs> RaiseSaveButtonPressedEvent;
        public event EventHandler<CrowSaveEventArgs> RaiseDeleteButtonPressedEvent;

        public ToMFileControl(string setDirectory, SendDirection setDirection, string setSourceName, string setDescription)
        {
            InitializeComponent();
            directory = setDirectory;
            direction = setDirection;
            sourceName = setSourceName;
            descriptionTextBox.Text = setDescription;
            saveButton.Text = direction == SendDirection.EXPORT ? "Export" : "Import";
            // Only backups can be deleted from a control; game saves cannot.
            deleteButton.Visible = direction == SendDirection.IMPORT;

            // The game's own saves are every .sav that is not a backup.
            foreach (string file in Directory.GetFiles(directory, "*.sav"))
            {
                if (!Path.GetFileName(file).StartsWith("CrowSave"))
                {
                    gameFileComboBox.Items.Add(Path.GetFileName(file));
                }
            }
            // With no game save found, nothing is selected, the drop-down text stays empty and the
            // preview reports the file as missing.
            if (gameFileComboBox.Items.Count > 0)
            {
                gameFileComboBox.SelectedIndex = 0;
            }
            // Called directly because setting SelectedIndex refreshes only EXPORT controls, and an
            // empty drop-down raises no change at all.
            LoadFilePreview();
        }

        public string GetSourceName()
        {
            return direction == SendDirection.EXPORT ? GameFileName() : sourceName;
        }

        public string GameFileName()
        {
            return gameFileComboBox.Text;
        }

        public string GetDescription()
        {
            return descriptionTextBox.Text;
        }

        public void SetDescription(string setDescription)
        {
            descriptionTextBox.Text = setDescription;
        }

        /// <summary>
        /// A .sav holds binary game data, so the preview is the file's last write time.
        /// </summary>
        public void LoadFilePreview()
        {
            // Example: a directory ending in a separator plus "CrowSave1.sav" gives the backup's
            // full path.
            string file = directory + GetSourceName();
            if (File.Exists(file))
            {
                previewLabel.Text = GetSourceName() + ", saved " + File.GetLastWriteTime(file).ToString();
            }
            else
            {
                previewLabel.Text = "No file " + GetSourceName();
            }
        }

        private void gameFileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An import control previews its fixed backup; its drop-down only names the save to
            // restore onto, so a new choice leaves the preview as it is.
            if (direction == SendDirection.EXPORT)
            {
                LoadFilePreview();
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            RaiseSaveButtonPressedEvent?.Invoke(this, new CrowSaveEventArgs());
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            RaiseDeleteButtonPressedEvent?.Invoke(this, new CrowSaveEventArgs());
        }
    }
}
