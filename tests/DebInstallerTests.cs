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
            if (form != null) Ui.Close(form);
        }

        private void OpenPlugged()
        {
            form = Ui.Open(() => new DebInstaller());
            Ui.WaitFor(() => Ui.Text(form, "buttonINSTALL") == "Installer les DEB", "the device to be plugged");
        }

        private static string BuildDeb(string package)
        {
            string folder = Path.Combine(Path.GetTempPath(), package);
            Directory.CreateDirectory(Path.Combine(folder, "DEBIAN"));
            File.WriteAllText(Path.Combine(folder, "DEBIAN", "control"), "Package: " + package + "\nVersion: 1.0\nArchitecture: all\nMaintainer: Test <test@localhost>\nDescription: test\n");
            Directory.CreateDirectory(Path.Combine(folder, "var", "tmp"));
            Device.WriteLarge(Path.Combine(folder, "var", "tmp", package + ".bin"));
            Process.Start("dpkg-deb", "-Znone --root-owner-group --build " + folder + " " + folder + ".deb").WaitForExit();
            return folder + ".deb";
        }

        [Fact]
        public void InstallsThePickedDebsOnTheDevice()
        {
            string deb = BuildDeb("backuphelper-test");
            OpenPlugged();

            Ui.Press(Ui.Field<Button>(form, "buttonBROWSE"));
            OpenFileDialog picker = Ui.Field<OpenFileDialog>(form, "openFileDialogDEB");
            Form dialog = Ui.Field<Form>(picker, "form");
            Ui.WaitFor(() => Ui.On(form, () => dialog.Visible), "the file dialog");
            Ui.On(form, () => Ui.Field<ComboBox>(picker, "fileNameComboBox").Text = deb);
            Ui.On(form, () => Ui.Field<Button>(picker, "openSaveButton").PerformClick());
            Ui.WaitFor(() => Ui.On(form, () => Ui.Field<ListBox>(form, "listBoxFILE").Items.Contains("backuphelper-test")), "the deb in the list");

            Ui.Press(Ui.Field<Button>(form, "buttonINSTALL"));
            Ui.WaitFor(() => Ui.Text(form, "toolStripStatusLabelSTATUS2") == "Terminé", "the install to end");
            Assert.Contains("Package: backuphelper-test\n", File.ReadAllText(Device.Path("/var/lib/dpkg/status")));
        }

        // Mono reads the settings once a process, so the refused password is handed in where DebInstaller keeps it.
        [Fact]
        public void AWrongPasswordIsToldAsSuch()
        {
            OpenPlugged();
            typeof(DebInstaller).GetField("SSHEXEC", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new SshExec("127.0.0.1", "root", "wrong"));
            typeof(DebInstaller).GetField("SCP", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new Scp("127.0.0.1", "root", "wrong"));
            Ui.Press(Ui.Field<Button>(form, "buttonINSTALL"));
            Assert.Equal("Nom d'utilisateur ou mot de passe incorrect.", Ui.Answer("Erreur"));
        }
    }
}
