/*
 * Drives installing .deb packages on a jailbroken device over SSH from a WinForms window. The
 * device watcher's connect and disconnect callbacks marshal onto the UI thread and turn the
 * install button on or off. Browse fills the list from the file dialog. Install starts a
 * BackgroundWorker that opens the Scp and SshExec sessions and then, for each selected path,
 * uploads it to /tmp, runs chmod, runs dpkg -i and deletes it. Progress and status text flow back
 * through ReportProgress and Invoke, since only the UI thread may touch the controls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using NikoPhoneConnect;
using Tamir.SharpSsh;
using Tamir.SharpSsh.jsch;

namespace BackupHelper
{
    public partial class DebInstaller : Form
    {
        /// <summary>
        /// Both sessions are created once, in the constructor, from the IP and Password app
        /// settings with user root, then reused across installs; DoWork connects them only if not
        /// already connected and closes them after a full run.
        /// </summary>
        private Scp SCP;
        private SshExec SSHEXEC;
        private iPhone Appareil;

        public DebInstaller()
        {
            InitializeComponent();
            // The callbacks are passed to the watcher here and run UpdateConnection through
            // Invoke, so they must not fire before InitializeComponent has built the controls.
            Appareil = new iPhone(Appareil_Connect, Appareil_Disconnect);
            SSHEXEC = new SshExec(ConfigurationManager.AppSettings["IP"], "root", ConfigurationManager.AppSettings["Password"]);
            SCP = new Scp(ConfigurationManager.AppSettings["IP"], "root", ConfigurationManager.AppSettings["Password"]);
            SCP.OnTransferProgress += new FileTransferEvent(SCP_OnTransferProgress);
        }

        private void Appareil_Connect(Object sender, EventArgs args)
        {
            this.Invoke(new Threading(UpdateConnection));
        }

        private void Appareil_Disconnect(Object sender, EventArgs args)
        {
            this.Invoke(new Threading(UpdateConnection));
        }

        /// <summary>
        /// Runs on the UI thread. A connected jailbroken device enables install. A connected
        /// non-jailbroken one gets a warning and a disabled button. A disconnect requests
        /// cancellation, resets both bars and disables the button.
        /// </summary>
        private void UpdateConnection()
        {
            if (Appareil.IsConnected)
            {
                if (Appareil.IsJailbreak)
                {
                    buttonINSTALL.Enabled = true;
                    buttonINSTALL.Text = "Installer les DEB";
                }
                else
                {
                    MessageBox.Show("BackupHelper ne fonctionne que pour les appareils Jailbreakés. Votre appareil ne pourra pas être sauvegardés.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    buttonINSTALL.Enabled = false;
                }
            }
            else
            {
                // CancelAsync only sets a flag; DoWork checks it before each file, so a file
                // already in progress still runs through all its steps.
                if (backgroundWorkerDEB.IsBusy) backgroundWorkerDEB.CancelAsync();
                progressBarTOTAL.Value = 0;
                progressBarTRANS.Value = 0;
                buttonINSTALL.Text = "Appareil non branché";
                buttonINSTALL.Enabled = false;
            }
        }

        private delegate void Threading();

        private void buttonBROWSE_Click(object sender, EventArgs e)
        {
            if (openFileDialogDEB.ShowDialog() == DialogResult.OK)
            {
                // The list shows names without extension and only gates Install on being
                // non-empty; DoWork reads the paths again from openFileDialogDEB.FileNames.
                listBoxFILE.Items.Clear();
                toolStripStatusLabelSTATUS2.Text = "Ajout des fichiers Deb à la liste";
                foreach (String name in openFileDialogDEB.FileNames)
                {
                    listBoxFILE.Items.Add(Path.GetFileNameWithoutExtension(name));
                }
            }
        }

        private void buttonINSTALL_Click(object sender, EventArgs e)
        {
            if (listBoxFILE.Items.Count == 0) return;
            // Both buttons stay disabled until RunWorkerCompleted, so a second RunWorkerAsync
            // cannot be started while the worker is busy.
            buttonBROWSE.Enabled = false;
            buttonINSTALL.Enabled = false;
            backgroundWorkerDEB.RunWorkerAsync();
        }

        private void backgroundWorkerDEB_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // This runs on the worker thread, so each status change goes through Invoke to
                // reach the label.
                this.Invoke(new UpdateStatus(UpdateStatusText), new object[] { "Connexion..." });
                if (!SCP.Connected) SCP.Connect();
                if (!SSHEXEC.Connected) SSHEXEC.Connect();
            }
            catch (Exception ex)
            {
                this.Invoke(new UpdateStatus(UpdateStatusText), new object[] { "Erreur de connexion" });
                // Resets the bar to 0. Each branch below returns without setting e.Cancel or
                // throwing, so RunWorkerCompleted sees no error and only re-enables the buttons.
                backgroundWorkerDEB.ReportProgress(0);
                // The exception texts are matched as French substrings, so on a system that
                // produces them in another language every failure falls through to the generic
                // message.
                if (ex.Message.Contains("Aucune connexion n'a pu être établie car l'ordinateur cible l'a expressément refusée"))
                {
                    MessageBox.Show("Connexion refusée : Assurez-vous d'avoir activé le SSH sur votre appareil.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ex.Message.Contains("Le nom demandé est valide, mais aucune donnée du type requise n'a été trouvée"))
                {
                    MessageBox.Show("Aucun iPod ou iPhone sur ce réseau n'a pour IP 127.0.0.1\nAssurez vous que l'appareil est démarré, la Wifi et le SSH activés.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ex.Message.Contains("Une tentative de connexion a échoué car le parti connecté n'a pas répondu convenablement au-delà d'une certaine durée ou une connexion établie a échoué car l'hôte de connexion n'a pas répondu"))
                {
                    MessageBox.Show("Temps dépassé : Assurez-vous que l'IP entrée est bien celle d'un iPod ou iPhone.\nSi c'est la première fois que vous utilisez le SSH, réessayez.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ex.Message.Contains("Auth fail"))
                {
                    MessageBox.Show("Nom d'utilisateur ou mot de passe incorrect.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ex.Message.Contains("Une connexion existante a dû être fermée"))
                {
                    MessageBox.Show("Veuillez installer et activer OpenSSH sur votre appareil. Malgré la connexion USB, OpenSSH est nécessaire.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show("Erreur inconnue. Voici l'erreur :\n\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (String debpath in openFileDialogDEB.FileNames)
            {
                if (backgroundWorkerDEB.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // The bar is set to 15, 40, 65, 85 and 100 within each file, so with two files it
                // climbs to 100, drops back to 15 and climbs again; it shows the steps of the
                // current file only.
                backgroundWorkerDEB.ReportProgress(15);
                String debname = Path.GetFileName(debpath);
                this.Invoke(new UpdateStatus(UpdateStatusText), new object[] { "Transfert..." });
                // Uploads under the file's own name, so two selected files with the same name from
                // different folders go to the same /tmp path one after the other.
                SCP.Put(debpath, "/tmp/" + debname);
                backgroundWorkerDEB.ReportProgress(40);
                this.Invoke(new UpdateStatus(UpdateStatusText), new object[] { "Préparation..." });
                SSHEXEC.RunCommand("chmod 777 " + ShellQuote("/tmp/" + debname));
                backgroundWorkerDEB.ReportProgress(65);
                this.Invoke(new UpdateStatus(UpdateStatusText), new object[] { "Déarchivage..." });
                SSHEXEC.RunCommand("dpkg -i " + ShellQuote("/tmp/" + debname));
                backgroundWorkerDEB.ReportProgress(85);
                this.Invoke(new UpdateStatus(UpdateStatusText), new object[] { "Nettoyage..." });
                SSHEXEC.RunCommand("rm -rf " + ShellQuote("/tmp/" + debname));
                backgroundWorkerDEB.ReportProgress(100);
            }
            // Runs once after all files, only when the loop was not cancelled, because a cancel
            // returns before this point and also leaves both sessions open.
            SSHEXEC.RunCommand("killall SpringBoard");
            SCP.Close();
            SSHEXEC.Close();
            this.Invoke(new Threading(ClearListBox));
            this.Invoke(new UpdateStatus(UpdateStatusText), new object[] { "Terminé" });
        }

        /// <summary>
        /// Wraps the value in single quotes and turns each embedded quote into '\'' so the shell
        /// takes it as one argument; /tmp/a'b.deb becomes '/tmp/a'\''b.deb'.
        /// </summary>
        private static String ShellQuote(String value)
        {
            return "'" + value.Replace("'", "'\\''") + "'";
        }

        /// <summary>
        /// The Install button is re-enabled here whether or not the device is still connected.
        /// e.Error is set only by exceptions thrown after the connection step, such as a failed Put
        /// or RunCommand.
        /// </summary>
        private void backgroundWorkerDEB_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            buttonBROWSE.Enabled = true;
            buttonINSTALL.Enabled = true;
            if (e.Error != null)
            {
                toolStripStatusLabelSTATUS2.Text = "Erreur";
                MessageBox.Show("Erreur inconnue. Voici l'erreur :\n\n" + e.Error.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void backgroundWorkerDEB_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBarTOTAL.Value = e.ProgressPercentage;
        }

        delegate void UpdateProgress(int value);

        delegate void UpdateStatus(String message);

        private void SCP_OnTransferProgress(String src, String dst, int transferredBytes, int totalBytes, String message)
        {
            UpdateProgress callback = new UpdateProgress(UpdateProgressTrans);
            // The product is computed in long so large files do not overflow int before the
            // division; 512 of 2048 bytes gives 51200 / 2048 = 25.
            this.Invoke(callback, new object[] { (int)((long)transferredBytes * 100 / totalBytes) });
        }

        private void UpdateProgressTrans(int value)
        {
            progressBarTRANS.Value = value;
        }

        private void UpdateStatusText(String message)
        {
            toolStripStatusLabelSTATUS2.Text = message;
        }

        private void DebInstaller_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes only the sessions that are still connected, since a finished run has already
            // closed both.
            if (SSHEXEC.Connected) SSHEXEC.Close();
            if (SCP.Connected) SCP.Close();
        }

        private void ClearListBox()
        {
            listBoxFILE.Items.Clear();
        }
    }
}
