/*
 * Exercises the main window end to end against the device folder: each test opens Form1 through
 * Ui, waits for the connection label, then ticks boxes, presses buttons on their tabs and answers
 * the message boxes the window raises, checking backup folders on disk, the device's files and the
 * list of backups. Every test owns a backup folder named after its random name under Backups, and
 * Dispose closes the window and removes that folder and the test video, so tests don't see each
 * other's backups. Controls are read and changed only inside Ui.On calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BackupHelper.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Backups sit at the root of the path the app runs from: on Linux that root is "/", giving
        /// /BackupHelper/Sauvegardes.
        /// </summary>
        private static readonly string Backups = Path.Combine(Path.GetPathRoot(Application.StartupPath), "BackupHelper", "Sauvegardes");
        /// <summary>
        /// "Test" plus the first eight hex digits of a new GUID, so each test instance gets its own
        /// backup name and folder.
        /// </summary>
        private readonly string name = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// A large video that the photo tests write into the device's camera folder; Dispose
        /// deletes it.
        /// </summary>
        private readonly string video = Device.Path("/private/var/mobile/Media/DCIM/100APPLE/IMG_0002.MOV");
        private Form1 form;

        public void Dispose()
        {
            if (form != null) Ui.Close(form);
            // Only this test's folder is removed here; the extra folders some tests make are
            // deleted in their own finally blocks.
            if (Directory.Exists(BackupFolder)) Directory.Delete(BackupFolder, true);
            File.Delete(video);
        }

        private T Field<T>(string field)
        {
            return Ui.Field<T>(form, field);
        }

        private string Text(string field)
        {
            return Ui.Text(form, field);
        }

        private string BackupFolder
        {
            get { return Path.Combine(Backups, name); }
        }

        /// <summary>
        /// Enabled tabs are read as the window being ready: a usable device plugged and no backup
        /// or restore under way.
        /// </summary>
        private bool TabsEnabled
        {
            get { return Ui.On(form, () => Field<TabControl>("tabControl1").Enabled); }
        }

        private string[] ListedBackups
        {
            get { return Ui.On(form, () => Field<ListBox>("listBoxSAUV").Items.Cast<string>().ToArray()); }
        }

        private bool Enabled(string checkBox)
        {
            return Ui.On(form, () => Field<CheckBox>(checkBox).Enabled);
        }

        private void OpenPlugged()
        {
            form = Ui.Open(() => new Form1());
            // Waits on the connection label rather than sleeping, since the device is found some
            // time after the window opens.
            Ui.WaitFor(() => Text("labelConnec") == "Appareil branché", "the device to be plugged");
        }

        private void Tick(params string[] checkBoxes)
        {
            foreach (string box in checkBoxes)
            {
                CheckBox checkBox = Field<CheckBox>(box);
                // Each box is looked up first and then ticked through Ui.On, as every control
                // change in these tests is.
                Ui.On(form, () => checkBox.Checked = true);
            }
        }

        // A button is pressed on its tab, as a user sees it.
        private void Press(string tab, string button)
        {
            Ui.On(form, () => Field<TabControl>("tabControl1").SelectedTab = Field<TabPage>(tab));
            Ui.Press(Field<Button>(button));
        }

        private void StartBackup(string backupName)
        {
            // The name field is filled first, since pressing buttonSAUV starts the backup under
            // that name.
            Ui.On(form, () => Field<TextBox>("textBoxSAUV").Text = backupName);
            Press("tabPageSAUV", "buttonSAUV");
        }

        private void WaitForTabs()
        {
            Ui.WaitFor(() => TabsEnabled, "the tabs to come back");
        }

        private void Backup(params string[] checkBoxes)
        {
            Tick(checkBoxes);
            StartBackup(name);
            // The success box is answered first; then the tabs, disabled while the backup runs,
            // must come back before the next step.
            Assert.Equal("Sauvegarde correctement effectuée.", Ui.Answer("Sauvegarde effectuée"));
            WaitForTabs();
        }

        private void SelectBackup(string backup)
        {
            ListBox list = Field<ListBox>("listBoxSAUV");
            // Setting SelectedItem is followed by a click on the list, and the restore boxes are
            // checked only after that click in the tests below.
            Ui.On(form, () => list.SelectedItem = backup);
            Ui.Click(list);
        }

        private static string[] ArchiveEntries(string archive)
        {
            // Standard output is read to the end before WaitForExit, so a long listing can't fill
            // the pipe and stall tar; splitting on '\n' leaves one empty last entry.
            Process tar = Process.Start(new ProcessStartInfo("tar", "-tzf \"" + archive + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string entries = tar.StandardOutput.ReadToEnd();
            tar.WaitForExit();
            return entries.Split('\n');
        }

        [Fact]
        public void StartShowsNoDeviceAndListsTheBackups()
        {
            // The folder exists before the window opens, so it must be in the list read at start,
            // even with no device.
            Directory.CreateDirectory(BackupFolder);
            Device.Without("/", () =>
            {
                form = Ui.Open(() => new Form1());
                System.Threading.Thread.Sleep(1500); // past the first look for the device
                Assert.Equal("Appareil non branché", Text("labelConnec"));
                Assert.False(TabsEnabled);
                Assert.Contains(name, ListedBackups);
            });
        }

        [Fact]
        public void PluggingEnablesTheTabsAndStartsTheTunnel()
        {
            OpenPlugged();
            Assert.True(TabsEnabled);
            // The tunnel process the window keeps in iTunnelStart must be running while plugged
            // and must be killed after the unplug.
            Process tunnel = Field<Process>("iTunnelStart");
            Assert.False(tunnel.HasExited);
            Device.Without("/", () =>
            {
                Ui.WaitFor(() => Text("labelConnec") == "Appareil non branché", "the device to be unplugged");
                Assert.False(TabsEnabled);
                Ui.WaitFor(() => tunnel.HasExited, "the tunnel to be killed", 10);
            });
        }

        [Theory]
        [InlineData("/Applications/Cydia.app", "Attention", "Appareil branché mais non Jailbreaké")]
        [InlineData("/private/etc/ssh", "", "Appareil branché, OpenSSH non installé")]
        public void ADeviceThatCannotBeBackedUpIsToldApart(string missing, string caption, string status)
        {
            // Removing Cydia.app makes the device look not jailbroken; removing /private/etc/ssh
            // makes OpenSSH look absent. Each raises a message box, answered here by its caption
            // (empty for the second), before the label is checked.
            Device.Without(missing, () =>
            {
                form = Ui.Open(() => new Form1());
                Ui.Answer(caption);
                Ui.WaitFor(() => Text("labelConnec") == status, status);
                Assert.False(TabsEnabled);
            });
        }

        [Fact]
        public void BackupFetchesEveryTickedPart()
        {
            // The video is written before the backup, so Photos.tar.gz must carry it.
            Device.WriteLarge(video);
            OpenPlugged();
            Backup("checkBoxCONTACTSsauv", "checkBoxMESSsauv", "checkBoxPHOTOSsauv", "checkBoxSOURCESsauv", "checkBoxDOWNsauv", "checkBoxPREFSsauv", "checkBoxCYDIAAPPsauv");

            // Ordinal order puts every capitalised archive before pkg.list, since 'C' to 'S' (0x43
            // to 0x53) sort below 'p' (0x70).
            string[] files = Directory.GetFiles(BackupFolder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            // Seven ticked boxes give eight files: sources come as two archives, and the Cydia
            // apps box gives pkg.list.
            Assert.Equal(new[] { "Contacts.tar.gz", "Downloads.tar.gz", "Messages.tar.gz", "Photos.tar.gz", "Prefs.tar.gz", "Sources1.tar.gz", "Sources2.tar.gz", "pkg.list" }, files);
            Assert.Contains("private/var/mobile/Library/AddressBook/AddressBook.sqlitedb", ArchiveEntries(Path.Combine(BackupFolder, "Contacts.tar.gz")));
            // The photo archive must exceed 21 MiB, that is 21 × 1024 × 1024 = 22,020,096 bytes,
            // as a check that the large video went in.
            Assert.True(new FileInfo(Path.Combine(BackupFolder, "Photos.tar.gz")).Length > 21 * 1024 * 1024);
            // Packages named backuphelper-… are left out, because the DebInstaller tests install
            // such packages on the same device.
            Assert.Equal(new[] { "apt", "cydia", "openssh", "winterboard" }, File.ReadAllLines(Path.Combine(BackupFolder, "pkg.list")).Where(p => !p.StartsWith("backuphelper-")));
            Assert.Contains(name, ListedBackups);
        }

        [Fact]
        public void BackupNeedsAName()
        {
            OpenPlugged();
            // The field's hint text counts as no name: the window says so and keeps the tabs
            // enabled.
            StartBackup("Nom de la sauvegarde à effectuer");
            Assert.Equal("Vous deviez spécifier le nom de la sauvegarde", Ui.Answer("Nom de sauvegarde manquant"));
            Assert.True(TabsEnabled);
        }

        [Fact]
        public void BackupKeepsAnExistingOneWhenToldNotToOverwrite()
        {
            OpenPlugged();
            // The folder is made after opening, so the name clashes with an existing backup;
            // answering No to the overwrite box must cancel and leave the folder empty.
            Directory.CreateDirectory(BackupFolder);
            Tick("checkBoxCONTACTSsauv");
            StartBackup(name);
            Ui.Answer("Sauvegarde existantante", DialogResult.No);
            Ui.Answer("Sauvegarde annulée");
            WaitForTabs();
            Assert.Empty(Directory.GetFiles(BackupFolder));
        }

        [Fact]
        public void RestorePutsTheBackedUpPartsBack()
        {
            Device.WriteLarge(video);
            byte[] videoBefore = File.ReadAllBytes(video);
            OpenPlugged();
            Backup("checkBoxCONTACTSsauv", "checkBoxPHOTOSsauv", "checkBoxCYDIAAPPsauv");
            // After the backup the device is changed three ways, contacts overwritten, video
            // deleted and apt purged, and the restore must undo each.
            string contacts = Device.Path("/private/var/mobile/Library/AddressBook/AddressBook.sqlitedb");
            string before = File.ReadAllText(contacts);
            File.WriteAllText(contacts, "changed");
            File.Delete(video);
            Device.Run("dpkg --purge apt");

            SelectBackup(name);
            // Only the parts found in the selected backup are enabled: contacts and Cydia apps are
            // there, messages are not.
            Assert.True(Enabled("checkBoxCONTACTSrest"));
            Assert.True(Enabled("checkBoxCYDIAAPPrest"));
            Assert.False(Enabled("checkBoxMESSrest"));
            Tick("checkBoxCONTACTSrest", "checkBoxPHOTOSrest", "checkBoxCYDIAAPPrest");
            Press("tabPageREST", "buttonREST");
            // The restart notice comes before the success box, so the two are answered in that
            // order.
            Ui.Answer("Redémarrage nécessaire");
            Assert.Equal("Restauration de la sauvegarde correctement effectuée.", Ui.Answer("Restauration effectuée"));
            WaitForTabs();

            Assert.Equal(before, File.ReadAllText(contacts));
            Assert.True(videoBefore.SequenceEqual(File.ReadAllBytes(video)));
            Assert.Contains("Package: apt\n", File.ReadAllText(Device.Path("/var/lib/dpkg/status")));
        }

        [Fact]
        public void ABackupThatFailsMidwayIsToldAsSuch()
        {
            OpenPlugged();
            Tick("checkBoxCONTACTSsauv");
            // With /private/var/tmp missing on the device, the backup fails partway and must raise
            // the unknown-error box; the tabs still come back afterwards.
            Device.Without("/private/var/tmp", () =>
            {
                StartBackup(name);
                Assert.StartsWith("Erreur inconnue", Ui.Answer("Erreur"));
            });
            WaitForTabs();
        }

        [Fact]
        public void ARestoreThatFailsIsToldAsSuch()
        {
            // An empty Contacts archive is enough to enable its restore box; deleting it after
            // ticking makes the restore fail once started.
            string contacts = Path.Combine(BackupFolder, "Contacts.tar.gz");
            Directory.CreateDirectory(BackupFolder);
            File.WriteAllText(contacts, "");
            OpenPlugged();
            SelectBackup(name);
            Tick("checkBoxCONTACTSrest");
            File.Delete(contacts);
            Press("tabPageREST", "buttonREST");
            Assert.StartsWith("Erreur inconnue", Ui.Answer("Erreur"));
            WaitForTabs();
        }

        [Fact]
        public void ClickingAnotherBackupEnablesOnlyItsParts()
        {
            // A second backup, named after this one plus "b", holds only messages, while this one
            // holds pkg.list and prefs; it lies outside BackupFolder, so finally removes it.
            string other = Path.Combine(Backups, name + "b");
            Directory.CreateDirectory(BackupFolder);
            File.WriteAllText(Path.Combine(BackupFolder, "pkg.list"), "cydia\n");
            File.WriteAllText(Path.Combine(BackupFolder, "Prefs.tar.gz"), "");
            Directory.CreateDirectory(other);
            File.WriteAllText(Path.Combine(other, "Messages.tar.gz"), "");
            try
            {
                OpenPlugged();
                SelectBackup(name);
                Tick("checkBoxPREFSrest");
                // Switching backups must untick and disable the parts the new one lacks and enable
                // its own.
                SelectBackup(name + "b");
                Assert.False(Enabled("checkBoxCYDIAAPPrest"));
                Assert.False(Enabled("checkBoxPREFSrest"));
                Assert.False(Ui.On(form, () => Field<CheckBox>("checkBoxPREFSrest").Checked));
                Assert.True(Enabled("checkBoxMESSrest"));
            }
            finally
            {
                Directory.Delete(other, true);
            }
        }

        [Fact]
        public void DeleteRemovesTheBackup()
        {
            string other = Path.Combine(Backups, name + "b");
            Directory.CreateDirectory(BackupFolder);
            File.WriteAllText(Path.Combine(BackupFolder, "pkg.list"), "cydia\n");
            // The second backup keeps the list non-empty after the delete, so the button check
            // below is made with items still listed.
            Directory.CreateDirectory(other);
            try
            {
                OpenPlugged();
                SelectBackup(name);
                Press("tabPageREST", "buttonDelSauv");
                Ui.WaitFor(() => !Directory.Exists(BackupFolder), "the backup to go");
                Assert.DoesNotContain(name, ListedBackups);
                // Nothing is selected in the list that remains.
                Assert.False(Ui.On(form, () => Field<Button>("buttonDelSauv").Enabled || Field<Button>("buttonREST").Enabled));
            }
            finally
            {
                Directory.Delete(other, true);
            }
        }

        [Fact]
        public void ExecuteShowsTheCommandOutput()
        {
            OpenPlugged();
            Ui.On(form, () => Field<TextBox>("textBoxCMDToExec").Text = "ls /private/var/mobile/Library");
            Press("tabPageEXEC", "buttonCMD");
            // The output box fills only once the command has ended; the listing of that folder
            // must name AddressBook.
            Ui.WaitFor(() => Text("richTextBoxCMDOutput") != "", "the command output");
            Assert.Contains("AddressBook", Text("richTextBoxCMDOutput"));
        }

        [Fact]
        public void AboutOpensTheAboutBox()
        {
            // The about box needs no device, so the window is not waited on.
            form = Ui.Open(() => new Form1());
            Ui.On(form, () => Field<ToolStripMenuItem>("AboutToolStripMenuItem").PerformClick());
            Form about = null;
            // The box is looked for among the open forms, as the menu opens it without handing it
            // to the test.
            Ui.WaitFor(() => (about = Ui.OpenForm(f => f is AboutBox)) != null, "the about box");
            Assert.Equal("BackupHelper", Ui.On(about, () => about.Controls["labelProductName"].Text));
            Ui.On(about, () => ((Button)about.Controls["okButton"]).PerformClick());
            // OK must close the box, which shows as it being disposed.
            Ui.WaitFor(() => about.IsDisposed, "the about box to close");
        }

        [Fact]
        public void UpdateStartsTheUpdater()
        {
            form = Ui.Open(() => new Form1());
            Ui.On(form, () => Field<ToolStripMenuItem>("MajToolStripMenuItem").PerformClick());
            // Updater.exe is expected next to the application and is found by its path on a
            // process's command line.
            string updater = Path.Combine(Application.StartupPath, "Updater.exe");
            Process running = null;
            Ui.WaitFor(() => (running = Process.GetProcesses().FirstOrDefault(p => CommandLine(p).Contains(updater))) != null, "Updater.exe to run", 20);
            // Killed here because it stays open until its message is answered.
            running.Kill();
        }

        /// <summary>
        /// Reads /proc/&lt;pid&gt;/cmdline, where arguments are NUL-separated, so Contains still
        /// finds a path in it; a process that ended after the listing raises an IOException and
        /// counts as an empty command line.
        /// </summary>
        private static string CommandLine(Process process)
        {
            try
            {
                return File.ReadAllText("/proc/" + process.Id + "/cmdline");
            }
            catch (IOException)
            {
                return "";
            }
        }
    }
}
