/*
 * Drives the save manager window end to end against a real save folder. Each test rebuilds the
 * folder, opens the main form, clicks buttons on its file controls, and then checks the files on
 * disk and the descriptions shown. Helpers locate controls by their designer names and by the
 * backup file each control stands for. A message box would block a test in its modal loop, so code
 * expected to show one runs through a helper that closes it on a timer and reports how many
 * appeared. The last test checks the centring flow panel on its own, without a form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Trials_of_Mana_Save_Manager;
using Xunit;

// Every test uses the one save folder under the test host's HOME.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SaveManager.Tests
{
    public class SaveManagerTests
    {
        // Makes a fresh save folder whose files hold their own names.
        static string MakeSaveFolder(params string[] files)
        {
            // The whole tree above the profile folder is deleted first, so no backup or
            // description file from an earlier test survives.
            string steam = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "My Games", "Trials of Mana", "Steam");
            if (Directory.Exists(steam))
            {
                Directory.Delete(steam, true);
            }
            string directory = Path.Combine(steam, "1", "Saved", "SaveGames");
            Directory.CreateDirectory(directory);
            foreach (string file in files)
            {
                // Each file holds its own name, so after a copy its contents tell which file it
                // came from.
                File.WriteAllText(Path.Combine(directory, file), file);
            }
            return directory;
        }

        static Form1 Open()
        {
            Form1 form = new Form1();
            // Tests inspect the form right after Show, so the folder must be prepared before this
            // call.
            form.Show();
            return form;
        }

        static T Find<T>(Control control, string name) where T : Control
        {
            // Searches all descendants and takes the first match; a missing name throws rather
            // than returning null.
            return (T)control.Controls.Find(name, true)[0];
        }

        static List<ToMFileControl> Backups(Form1 form)
        {
            // Cast throws if the panel ever holds anything but file controls.
            return Find<CenteredFlowLayoutPanel>(form, "crowSaveCenteredFlowLayoutPanel").Controls.Cast<ToMFileControl>().ToList();
        }

        static ToMFileControl Backup(Form1 form, string sourceName)
        {
            // Single also acts as a check: it throws when no control, or more than one, stands for
            // that backup.
            return Backups(form).Single(backup => backup.GetSourceName() == sourceName);
        }

        static ToMFileControl Top(Form1 form)
        {
            // The cell at column 0, row 0 holds the export control for the game saves.
            return (ToMFileControl)Find<TableLayoutPanel>(form, "tableLayoutPanel1").GetControlFromPosition(0, 0);
        }

        // Runs an action, closing each MessageBox it shows so the run does not hang, and counts them.
        static int DismissingMessageBoxes(Action action)
        {
            int shown = 0;
            // A Windows Forms timer ticks on the UI thread; an open message box runs its own
            // message loop, so the tick still fires and can close it.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList takes a copy because closing a form removes it from OpenForms during
                    // the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(open => !(open is Form1)).ToList())
                    {
                        box.Close();
                        shown++;
                    }
                };
                timer.Start();
                // The using block disposes the timer once the action returns, so no later tick
                // closes other forms.
                action();
            }
            return shown;
        }

        [Fact]
        public void StartListsNumberedBackupsWithTheirDescriptions()
        {
            // CrowSaveX.sav has no number and is expected to be left out; CrowSave3 has no entry
            // in the description file.
            string directory = MakeSaveFolder("SaveGame0.sav", "CrowSave1.sav", "CrowSave3.sav", "CrowSaveX.sav");
            // Entry format: a line with the backup number, then text lines up to one ending in ╟;
            // the marker is dropped and the lines are joined with the platform newline.
            File.WriteAllLines(Path.Combine(directory, "CrowSaves.txt"), new[] { "1", "first line", "second line╟" });
            Form1 form = Open();

            // Sorted because this check does not depend on panel order.
            Assert.Equal(new[] { "CrowSave1.sav", "CrowSave3.sav" }, Backups(form).Select(backup => backup.GetSourceName()).OrderBy(name => name));
            Assert.Equal("first line" + Environment.NewLine + "second line", Backup(form, "CrowSave1.sav").GetDescription());
            // A backup without an entry gets the default "Save N".
            Assert.Equal("Save 3", Backup(form, "CrowSave3.sav").GetDescription());
            Assert.Equal("SaveGame0.sav", Top(form).GetSourceName());
            form.Close();

            // A profile folder without SaveGames closes the window instead of crashing.
            Directory.Delete(directory, true);
            // Exactly one message box is expected, after which the form has disposed itself.
            Assert.Equal(1, DismissingMessageBoxes(() => form = Open()));
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// The first case has a non-numeric line where a number is due, and the second never closes
        /// the entry for 3; in both, even the well-formed entry for backup 1 is dropped, so parsing
        /// is all or nothing.
        /// </summary>
        [Theory]
        [InlineData("1\nkept╟\nnot a number\nlost╟\n")]
        [InlineData("1\nkept╟\n3\nno end marker\n")]
        public void BadDescriptionFileFallsBackToDefaultNames(string contents)
        {
            string directory = MakeSaveFolder("SaveGame0.sav", "CrowSave1.sav", "CrowSave3.sav");
            File.WriteAllText(Path.Combine(directory, "CrowSaves.txt"), contents);
            Form1 form = Open();

            Assert.Equal("Save 1", Backup(form, "CrowSave1.sav").GetDescription());
            Assert.Equal("Save 3", Backup(form, "CrowSave3.sav").GetDescription());
            form.Close();
        }

        [Fact]
        public void ExportCopiesTheGameSaveToTheLowestFreeNumber()
        {
            string directory = MakeSaveFolder("SaveGame0.sav", "CrowSave1.sav", "CrowSave3.sav");
            Form1 form = Open();
            // A backup missing from the panel would make Export fail into a MessageBox.
            Assert.Equal(2, Backups(form).Count);
            Find<TextBox>(Top(form), "descriptionTextBox").Text = "before the boss";
            // Backups 1 and 3 exist, so the lowest free number is 2 and the copy must land in
            // CrowSave2.sav.
            Find<Button>(Top(form), "saveButton").PerformClick();

            Assert.Equal("SaveGame0.sav", File.ReadAllText(Path.Combine(directory, "CrowSave2.sav")));
            Assert.Equal("before the boss", Backup(form, "CrowSave2.sav").GetDescription());
            form.Close();
        }

        [Fact]
        public void ImportRestoresTheBackupOverTheChosenGameSave()
        {
            string directory = MakeSaveFolder("SaveGame0.sav", "CrowSave1.sav");
            File.WriteAllLines(Path.Combine(directory, "CrowSaves.txt"), new[] { "1", "restored╟" });
            Form1 form = Open();
            // The backup's own drop-down defaults to SaveGame0.sav, the only game save, so that is
            // the file overwritten.
            Find<Button>(Backup(form, "CrowSave1.sav"), "saveButton").PerformClick();

            Assert.Equal("CrowSave1.sav", File.ReadAllText(Path.Combine(directory, "SaveGame0.sav")));
            // The restored backup's description is also expected to appear on the export control.
            Assert.Equal("restored", Top(form).GetDescription());

            // A backup gone from disk leaves the game save as it was.
            File.Delete(Path.Combine(directory, "CrowSave1.sav"));
            File.WriteAllText(Path.Combine(directory, "SaveGame0.sav"), "live");
            Assert.Equal(1, DismissingMessageBoxes(() => Find<Button>(Backup(form, "CrowSave1.sav"), "saveButton").PerformClick()));
            Assert.Equal("live", File.ReadAllText(Path.Combine(directory, "SaveGame0.sav")));
            form.Close();
        }

        [Fact]
        public void DeleteRemovesTheBackupAndItsControl()
        {
            string directory = MakeSaveFolder("SaveGame0.sav", "CrowSave1.sav");
            Form1 form = Open();
            Find<Button>(Backup(form, "CrowSave1.sav"), "deleteButton").PerformClick();

            Assert.False(File.Exists(Path.Combine(directory, "CrowSave1.sav")));
            // The control is removed from the panel as well as the file from disk.
            Assert.Empty(Backups(form));
            form.Close();
        }

        [Fact]
        public void CloseWritesEveryDescriptionInPanelOrder()
        {
            // CrowSave12 checks that numbers with more than one digit round-trip.
            string directory = MakeSaveFolder("SaveGame0.sav", "CrowSave1.sav", "CrowSave12.sav");
            Form1 form = Open();
            Find<TextBox>(Backup(form, "CrowSave12.sav"), "descriptionTextBox").Text = "edited";
            // Expected lines follow panel order, not file-name order, since closing writes entries
            // in that order.
            List<string> expected = new List<string>();
            foreach (ToMFileControl backup in Backups(form))
            {
                // Unedited backups are written too, with their default description and the end
                // marker.
                expected.AddRange(backup.GetSourceName() == "CrowSave1.sav" ? new[] { "1", "Save 1╟" } : new[] { "12", "edited╟" });
            }
            form.Close();

            Assert.Equal(expected, File.ReadAllLines(Path.Combine(directory, "CrowSaves.txt")));
        }

        [Fact]
        public void CenteredFlowLayoutCentresRowsAndSpreadsTheRest()
        {
            CenteredFlowLayoutPanel panel = new CenteredFlowLayoutPanel { Size = new Size(500, 400) };
            for (int i = 0; i < 3; i++)
            {
                panel.Controls.Add(new Control { Size = new Size(150, 50) });
            }
            // Three 150-wide children in a 500-wide panel leave 50 spare; half of that, 25, goes
            // on each side.
            Assert.Equal(25, panel.Controls[0].Left);

            for (int i = 0; i < 4; i++)
            {
                panel.Controls.Add(new Control { Size = new Size(150, 50) });
            }
            // Three fit per row, so seven children would fill as 3, 3, 1; the expected rows are 3,
            // 2, 2, with the children after the first full row spread evenly. Grouping by Top
            // counts the children in each row.
            Assert.Equal(new[] { 3, 2, 2 }, panel.Controls.Cast<Control>().GroupBy(child => child.Top).Select(row => row.Count()));
        }
    }
}
