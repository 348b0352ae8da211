/*
 * Drives the DebInstaller window as a user would: a test opens it, waits until the install button
 * shows the device is plugged, picks a .deb through the real file dialog, presses install, and
 * then reads the status label, the answered message box or the device's dpkg status file. xUnit
 * builds a new instance for each test and calls Dispose after it, so form only ever holds that
 * test's window. Packages are built on the spot with dpkg-deb, and the password case swaps the
 * window's private SSH clients by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Tamir.SharpSsh;
using Xunit;

namespace BackupHelper.Tests
{
    public class DebInstallerTests : IDisposable
    {
        private DebInstaller form;

        public void Dispose()
        {
            // form stays null when a test fails before Ui.Open returns, so there is nothing to
            // close then.
            if (form != null) Ui.Close(form);
        }

        private void OpenPlugged()
        {
            form = Ui.Open(() => new DebInstaller());
            // The button's text is the sign that the device was found; installing can't be tried
            // before it.
            Ui.WaitFor(() => Ui.Text(form, "buttonINSTALL") == "Installer les DEB", "the device to be plugged");
        }

        /// <summary>
        /// Builds a minimal package in a temp folder named after it and returns its path:
        /// "backuphelper-test" gives &lt;temp&gt;/backuphelper-test.deb next to the folder
        /// &lt;temp&gt;/backuphelper-test. A rerun writes into the same folder and overwrites its
        /// files. The payload is one large file at var/tmp/&lt;package&gt;.bin, written by
        /// Device.WriteLarge.
        /// </summary>
        private static string BuildDeb(string package, string preinst = null)
        {
            string folder = Path.Combine(Path.GetTempPath(), package);
            Directory.CreateDirectory(Path.Combine(folder, "DEBIAN"));
            File.WriteAllText(Path.Combine(folder, "DEBIAN", "control"), "Package: " + package + "\nVersion: 1.0\nArchitecture: all\nMaintainer: Test <test@localhost>\nDescription: test\n");
            if (preinst != null)
            {
                // preinst is a shell script that dpkg runs before unpacking; the unplug test uses
                // it to keep dpkg busy.
                File.WriteAllText(Path.Combine(folder, "DEBIAN", "preinst"), "#!/bin/sh\n" + preinst + "\n");
                // dpkg-deb refuses maintainer scripts without execute permission, so the mode is
                // set, and the build waits for chmod to end.
                Process.Start("chmod", "755 " + Path.Combine(folder, "DEBIAN", "preinst")).WaitForExit();
            }
            Directory.CreateDirectory(Path.Combine(folder, "var", "tmp"));
            Device.WriteLarge(Path.Combine(folder, "var", "tmp", package + ".bin"));
            // -Znone stores the files uncompressed and --root-owner-group records them as owned by
            // root; waiting for exit makes sure the .deb is complete before its path is returned.
            Process.Start("dpkg-deb", "-Znone --root-owner-group --build " + folder + " " + folder + ".deb").WaitForExit();
            return folder + ".deb";
        }

        // Parcourir, then the deb's path typed in the file dialog.
        private void Pick(string deb)
        {
            // The browse button opens the dialog modally, so the rest is done from this thread
            // through the dialog's private fields: its form, its file name box and its open
            // button.
            Ui.Press(Ui.Field<Button>(form, "buttonBROWSE"));
            OpenFileDialog picker = Ui.Field<OpenFileDialog>(form, "openFileDialogDEB");
            Form dialog = Ui.Field<Form>(picker, "form");
            Ui.WaitFor(() => Ui.On(form, () => dialog.Visible), "the file dialog");
            Ui.On(form, () => Ui.Field<ComboBox>(picker, "fileNameComboBox").Text = deb);
            Ui.On(form, () => Ui.Field<Button>(picker, "openSaveButton").PerformClick());
            // The window lists a package by its file name without extension, so
            // "/tmp/backuphelper-test.deb" shows as "backuphelper-test"; waiting for that item
            // makes sure the dialog's answer was taken.
            Ui.WaitFor(() => Ui.On(form, () => Ui.Field<ListBox>(form, "listBoxFILE").Items.Contains(Path.GetFileNameWithoutExtension(deb))), "the deb in the list");
        }

        // An empty .deb in the list: enough for what fails before dpkg.
        private string OpenPluggedWithAnEmptyDeb()
        {
            string deb = Path.Combine(Path.GetTempPath(), "backuphelper-empty.deb");
            File.WriteAllText(deb, "");
            OpenPlugged();
            Pick(deb);
            return deb;
        }

        /// <summary>
        /// An enabled browse button is read as no install running.
        /// </summary>
        private bool Idle
        {
            get { return Ui.On(form, () => Ui.Field<Button>(form, "buttonBROWSE").Enabled); }
        }

        [Fact]
        public void InstallsThePickedDebsOnTheDevice()
        {
            string deb = BuildDeb("backuphelper-test");
            OpenPlugged();
            Pick(deb);

            Ui.Press(Ui.Field<Button>(form, "buttonINSTALL"));
            // The second status label reads "Terminé" at the end; the package must then appear in
            // the dpkg status file inside the device folder.
            Ui.WaitFor(() => Ui.Text(form, "toolStripStatusLabelSTATUS2") == "Terminé", "the install to end");
            Assert.Contains("Package: backuphelper-test\n", File.ReadAllText(Device.Path("/var/lib/dpkg/status")));

            // The list is empty now: installing again installs nothing.
            Ui.Press(Ui.Field<Button>(form, "buttonINSTALL"));
            // Read at once after the press: the browse button must still be enabled.
            Assert.True(Idle);
        }

        [Fact]
        public void UnpluggingDuringAnInstallLeavesTheWindowWorking()
        {
            // The preinst leaves a marker and then sleeps five seconds, which keeps dpkg running
            // long enough to unplug during it; /tmp on the device lands at /private/var/tmp in the
            // device folder, where the next wait looks for it.
            string deb = BuildDeb("backuphelper-unplug", "touch /tmp/preinst; sleep 5");
            OpenPlugged();
            Pick(deb);
            Ui.Press(Ui.Field<Button>(form, "buttonINSTALL"));
            Ui.WaitFor(() => File.Exists(Device.Path("/private/var/tmp/preinst")), "dpkg to run");
            // Inside this block the device root is gone, so the window must notice the unplug on
            // its own and come back to idle rather than hang on the stopped install.
            Device.Without("/", () =>
            {
                Ui.WaitFor(() => Ui.Text(form, "buttonINSTALL") == "Appareil non branché", "the device to be unplugged");
                Ui.WaitFor(() => Idle, "the install to stop");
            });
        }

        [Fact]
        public void AFailedTransferIsToldAsSuch()
        {
            // The deb is listed and then deleted, so its upload fails; the window must say "Erreur
            // inconnue…" in an Erreur box and put "Erreur" in the status bar.
            File.Delete(OpenPluggedWithAnEmptyDeb());
            Ui.Press(Ui.Field<Button>(form, "buttonINSTALL"));
            Assert.StartsWith("Erreur inconnue", Ui.Answer("Erreur"));
            Assert.Equal("Erreur", Ui.Text(form, "toolStripStatusLabelSTATUS2"));
        }

        // Mono reads the settings once a process, so the refused password is handed in where DebInstaller keeps it.
        [Fact]
        public void AWrongPasswordIsToldAsSuch()
        {
            OpenPluggedWithAnEmptyDeb();
            // Both SSH clients are swapped for ones with the wrong password before pressing
            // install, so whichever the install uses first is refused.
            typeof(DebInstaller).GetField("SSHEXEC", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new SshExec("127.0.0.1", "root", "wrong"));
            typeof(DebInstaller).GetField("SCP", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new Scp("127.0.0.1", "root", "wrong"));
            Ui.Press(Ui.Field<Button>(form, "buttonINSTALL"));
            // The refused login must show this message rather than the unknown-error one.
            Assert.Equal("Nom d'utilisateur ou mot de passe incorrect.", Ui.Answer("Erreur"));
        }
    }
}
