/*
 * Backs up and restores selected data on a jailbroken mobile device over SSH. Device connect and
 * disconnect callbacks enable or disable the tabs and start an external tunnel process. A backup
 * runs on backgroundWorkerSAUV: for each ticked category it runs tar on the device through
 * SshExec, downloads the archive with Sftp into a folder named after the backup under DossierSauv,
 * and deletes the remote copy. A restore runs on backgroundWorkerREST and reverses this path: it
 * uploads archives from the selected backup folder, extracts them at the device root and can
 * reinstall every package listed in pkg.list. Both workers send status text and the transfer bar
 * through Invoke and the main bar through ReportProgress, while the current language is known only
 * by which language menu item is enabled.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Tamir.SharpSsh;
using NikoPhoneConnect;

namespace BackupHelper
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Device watcher from NikoPhoneConnect. Its IsConnected, IsJailbreak and Exists answers
        /// decide in UpdateConnec whether the tabs can be used.
        /// </summary>
        private iPhone Appareil;
        /// <summary>
        /// Tunnel helper process. It is configured once in the constructor and started from
        /// Appareil_Connected, and the same Process object is reused for every connection.
        /// </summary>
        private Process iTunnelStart;
        /// <summary>
        /// Last percentage computed by TransfUpdate for ProgressBarTRANS. It goes back to 0
        /// whenever a transfer reaches 100.
        /// </summary>
        private int Progress = 0;
        /// <summary>
        /// Set once the tunnel has been started. FormClosing checks it before reading HasExited,
        /// which throws InvalidOperationException on a Process that was never started.
        /// </summary>
        private bool iTunnelRan = false;

        /// <summary>
        /// Shell command channel shared by the command tab and both workers. Each caller connects
        /// it only when it is not already connected, so one session is reused across operations.
        /// </summary>
        private SshExec SSHEXEC;
        /// <summary>
        /// Absolute path of the backup folder picked in listBoxSAUV. listBoxSAUV_Click and
        /// buttonREST_Click set it; the restore worker and the delete button read it.
        /// </summary>
        private string SauvSelected;
        /// <summary>
        /// File transfer channel. Backups download archives through it and restores upload them,
        /// and its progress event feeds ProgressBarTRANS.
        /// </summary>
        private Sftp SFTP;
        /// <summary>
        /// Backups are stored at the root of the drive the program runs from. A startup path of
        /// D:\Apps\Tool gives D:\BackupHelper\Sauvegardes, and each subfolder there is one named
        /// backup.
        /// </summary>
        private string DossierSauv = Path.Combine(Path.GetPathRoot(Application.StartupPath), "BackupHelper", "Sauvegardes");

        /// <summary>
        /// Delegate types used with Invoke. They let the worker threads and the device and SFTP
        /// callbacks run UpdateConnec, TransfUpdate and StatusUpdate on the form's UI thread.
        /// </summary>
        private delegate void ThreadOpe();
        /// <summary>
        /// Matches TransfUpdate: a done count and a total, which TransfUpdate turns into a
        /// percentage.
        /// </summary>
        private delegate void ProgressUpdate(int Transf, int Total);
        private delegate void StatusUpdateMess(string message);

        public Form1()
        {
            // The controls must exist before UpdateListBoxSauv fills listBoxSAUV further down.
            InitializeComponent();

            // Création du dossier de sauvegardes
            if (Directory.Exists(DossierSauv))
            {
                // Il existe déjà
            }
            else
            {
                // CreateDirectory also creates a missing BackupHelper parent folder, so the first
                // run on a drive needs no other setup.
                System.IO.Directory.CreateDirectory(DossierSauv);
            }

            // Fills the restore list from the existing backup folders before any device is
            // connected.
            UpdateListBoxSauv();

            // The device watcher calls these two handlers on connect and on disconnect, and both
            // lead into UpdateConnec.
            Appareil = new iPhone(Appareil_Connected, Appareil_Disconnected);
            // Both clients target the loopback address with a fixed user name and password.
            // Nothing connects here; a button handler or a worker calls Connect later.
            SSHEXEC = new SshExec("127.0.0.1", "root", "alpine");
            SFTP = new Tamir.SharpSsh.Sftp("127.0.0.1", "root", "alpine");
            // Byte progress of every Get and Put is sent to ProgressBarTRANS through
            // SFTP_OnTransferProgress.
            SFTP.OnTransferProgress += SFTP_OnTransferProgress;
            // The tunnel process is only configured here and is launched when a device connects.
            // With UseShellExecute false and CreateNoWindow it runs without a console window, and
            // its working directory is the program folder.
            iTunnelStart = new Process();
            iTunnelStart.StartInfo.FileName = "iTunnel.exe";
            iTunnelStart.StartInfo.Arguments = "22 22";
            iTunnelStart.StartInfo.WorkingDirectory = Application.StartupPath;
            iTunnelStart.StartInfo.CreateNoWindow = true;
            iTunnelStart.StartInfo.UseShellExecute = false;
            iTunnelStart.Exited += new EventHandler(iTunnelStart_Exited);
        }
        /// <summary>
        /// Brings the tabs and the connection label in line with the device state. It runs on the
        /// UI thread through Invoke from both device handlers. The tabs are enabled only for a
        /// connected, jailbroken device whose /private/etc/ssh/ folder exists; in the missing-SSH
        /// case the tab state is left untouched.
        /// </summary>
        private void UpdateConnec()
        {
            if (Appareil.IsConnected)
            {
                if (!Appareil.IsJailbreak)
                {
                    // englishToolStripMenuItem is enabled exactly while French is the active
                    // language, because each language handler disables its own item. This test
                    // therefore picks the French text here and everywhere else in the form.
                    if (englishToolStripMenuItem.Enabled == true)
                    {
                        MessageBox.Show("BackupHelper ne fonctionne que pour les appareils Jailbreakés. Votre appareil ne pourra pas être sauvegardé.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        labelConnec.Text = "Appareil branché mais non Jailbreaké";
                    }
                    else
                    {
                        MessageBox.Show("BackupHelper only works for Jailbroken devices. Your device will not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        labelConnec.Text = "Device pluged but not Jailbroken";
                    }
                    // The device is not jailbroken, so all three tabs stay locked.
                    tabControl1.Enabled = false;
                }
                else
                {
                    // The presence of the SSH configuration folder on the device is the only check
                    // that a server is installed before the tabs are unlocked.
                    if (Appareil.Exists("/private/etc/ssh/"))
                    {
                        if (englishToolStripMenuItem.Enabled == true) labelConnec.Text = "Appareil branché";
                        else labelConnec.Text = "Device plugged";
                        tabControl1.Enabled = true;
                    }
                    else
                    {
                        // Only the label and a message change here. The user has to replug the
                        // device so that the connect handler runs this check again.
                        if (englishToolStripMenuItem.Enabled == true)
                        {
                            labelConnec.Text = "Appareil branché, OpenSSH non installé";
                            MessageBox.Show("Veuillez installer OpenSSH et rebrancher votre appareil pour utiliser BackupHelper");
                        }
                        else
                        {
                            labelConnec.Text = "Device plugged, OpenSSH not installed";
                            MessageBox.Show("Please, install OpenSSH first and replug your device to use BackupHelper");
                        }

                        
                    }
                    
                    
                }
                
            }
            else
            {
                // CancelAsync only sets each worker's CancellationPending flag; it does not stop
                // the worker thread.
                if (backgroundWorkerSAUV.IsBusy) backgroundWorkerSAUV.CancelAsync();
                if (backgroundWorkerREST.IsBusy) backgroundWorkerREST.CancelAsync();
                // Both bars are cleared so that no old percentage stays on screen after
                // unplugging.
                ProgressBar.Value = 0;
                ProgressBarTRANS.Value = 0;
                if (englishToolStripMenuItem.Enabled == true) labelConnec.Text = "Appareil non branché";
                else labelConnec.Text = "Device not pluged";
                tabControl1.Enabled = false;
            }
        }


        /// <summary>
        /// Called by the device watcher. Invoke blocks until UpdateConnec has run on the UI thread,
        /// and only then is the tunnel process launched.
        /// </summary>
        private void Appareil_Connected(object sender, EventArgs args)
        {
            this.Invoke(new ThreadOpe(UpdateConnec));
            iTunnelStart.Start();
            // The flag is set only after Start returns, so if Start throws, FormClosing will not
            // try to kill a process that never ran.
            iTunnelRan = true;
        }

        /// <summary>
        /// Handler hooked to the tunnel's Exited event in the constructor. It starts the process
        /// again with the same StartInfo.
        /// </summary>
        private void iTunnelStart_Exited(object sender, EventArgs e)
        {
            iTunnelStart.Start();
        }
        /// <summary>
        /// Refreshes the UI first, then stops the tunnel if it is still running. HasExited is read
        /// on the object that Appareil_Connected started.
        /// </summary>
        private void Appareil_Disconnected(object sender, EventArgs args)
        {
            this.Invoke(new ThreadOpe(UpdateConnec));
            if (!iTunnelStart.HasExited) iTunnelStart.Kill();

        }

        /// <summary>
        /// Runs the text in textBoxCMDToExec as one shell command on the device and shows the
        /// returned output in the read-only box. Both clients are connected if needed, although
        /// only SshExec runs the command. Failures are sorted by looking for fixed substrings in
        /// the exception message.
        /// </summary>
        private void buttonCMD_Click(object sender, EventArgs e)
        {
            try
            {
                string RunLog;
                if (!SSHEXEC.Connected)
                {
                    SSHEXEC.Connect();
                }
                if (!SFTP.Connected)
                {
                    SFTP.Connect();
                }
                // RunCommand returns its output as a string, so the call waits on the UI thread
                // until the command has finished.
                RunLog = SSHEXEC.RunCommand(textBoxCMDToExec.Text);
                richTextBoxCMDOutput.Text = RunLog;
            }
            catch (Exception Ex)
            {
                // These checks compare against fixed French message texts, so they match only
                // messages worded exactly this way. Any other wording falls through to the generic
                // message at the end of the handler.
                if (Ex.Message.Contains("Aucune connexion n'a pu être établie car l'ordinateur cible l'a expressément refusée"))
                {
                    MessageBox.Show("Connexion refusée : Assurez-vous d'avoir activé le SSH sur votre appareil.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Le nom demandé est valide, mais aucune donnée du type requise n'a été trouvée"))
                {
                    MessageBox.Show("Aucun iPod ou iPhone sur ce réseau n'a pour IP 127.0.0.1\nAssurez vous que l'appareil est démarré, la Wifi et le SSH activés.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Une tentative de connexion a échoué car le parti connecté n'a pas répondu convenablement au-delà d'une certaine durée ou une connexion établie a échoué car l'hôte de connexion n'a pas répondu"))
                {
                    MessageBox.Show("Temps dépassé : Assurez-vous que l'IP entrée est bien celle d'un iPod ou iPhone.\nSi c'est la première fois que vous utilisez le SSH, réessayez.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The only English substring in this chain; it catches an authentication failure.
                if (Ex.Message.Contains("Auth fail"))
                {
                    MessageBox.Show("Nom d'utilisateur ou mot de passe incorrect.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Une connexion existante a dû être fermée"))
                {
                    MessageBox.Show("Veuillez installer et activer OpenSSH sur votre appareil. Malgré la connexion USB, OpenSSH est nécessaire.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Fallback that shows the raw exception message.
                MessageBox.Show("Erreur inconnue. Voici l'erreur :\n\n" + Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Locks the tabs and relabels the button before checking the name, so the failure branch
        /// has to undo both. On success the worker's completion handler restores them instead.
        /// </summary>
        private void buttonSAUV_Click(object sender, EventArgs e)
        {
            tabControl1.Enabled = false;
            if (englishToolStripMenuItem.Enabled == true) buttonSAUV.Text = "Sauvegarde en cours...";
            else buttonSAUV.Text = "Backup is Working";

            // The name is rejected if it is empty or still equals either language's placeholder.
            // No other characters are checked before the name becomes a folder name.
            if (textBoxSAUV.Text == "" || textBoxSAUV.Text == "Nom de la sauvegarde à effectuer" || textBoxSAUV.Text == "Backup Name")
            {
                if (englishToolStripMenuItem.Enabled == true)
                {
                    MessageBox.Show("Vous deviez spécifier le nom de la sauvegarde", "Nom de sauvegarde manquant", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    buttonSAUV.Text = "Lancer la Sauvegarde";
                }
                else
                {
                    MessageBox.Show("You must specify Backup Name", "Backup Name missing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    buttonSAUV.Text = "Start Backup";
                }
                tabControl1.Enabled = true;
            }
            else
            {
                // RunWorkerAsync throws if the worker is already busy. The button sits inside
                // tabControl1, which was disabled above, so it cannot be pressed a second time
                // meanwhile.
                backgroundWorkerSAUV.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Runs on a background thread. It connects, then for each ticked category archives a
        /// device folder with tar in the device temp directory, downloads it into
        /// DossierSauv\&lt;name&gt;, and deletes the remote archive. Each step reports a fixed
        /// percentage: with only Photos ticked, the bar goes 10, 31, 34, 37, then 100. Every early
        /// return still ends in backgroundWorkerSAUV_RunWorkerCompleted, and an exception thrown
        /// after the connection block reaches that handler as e.Error.
        /// </summary>
        private void backgroundWorkerSAUV_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The backup name is read from the text box on the worker thread, and it becomes the
            // folder name under DossierSauv.
            if (Directory.Exists(Path.Combine(DossierSauv, textBoxSAUV.Text)))
            {
                DialogResult result;
                if (englishToolStripMenuItem.Enabled == true) result = MessageBox.Show("Une sauvegarde possède dejà se nom. Voulez-vous l'ecraser ?", "Sauvegarde existantante", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                else result = MessageBox.Show("A backup already exists with this name. Would you like to delete it ?", "Backup already exists", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                // Answering Yes keeps the existing folder and writes into it without clearing it
                // first. Archives from the older backup that this run does not produce stay next
                // to the new ones.
                if (result == DialogResult.Yes)
                {
                    // On écrase
                }
                else
                {
                    if (englishToolStripMenuItem.Enabled == true) MessageBox.Show("Sauvegarde annulée. Vous pouvez a présent changé le nom de la sauvegarde à effectuer.", "Sauvegarde annulée", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else  MessageBox.Show("Backup cancelled. You can now change the Backup name.", "Backup Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Returning ends the worker normally, and the completed handler then
                    // re-enables the tabs and resets the button.
                    return;
                }
            }
            else
            {
                // The folder is created before connecting, so a failed connection leaves an empty
                // backup folder that then appears in the restore list.
                System.IO.Directory.CreateDirectory(Path.Combine(DossierSauv, textBoxSAUV.Text));
            }
            try
            {
                #region Connection
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Connexion..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Connection..." });
                }
                
                
                // The second test retries Connect once if the first call returned without the
                // client reporting Connected.
                if (!SFTP.Connected) SFTP.Connect(); if (!SFTP.Connected) SFTP.Connect();
                if (!SSHEXEC.Connected) SSHEXEC.Connect();
                backgroundWorkerSAUV.ReportProgress(10);
                #endregion
            }
            catch (Exception Ex)
            {
                // Same message-text matching as in buttonCMD_Click. Each branch returns, so the
                // worker ends without touching the device.
                if (Ex.Message.Contains("Aucune connexion n'a pu être établie car l'ordinateur cible l'a expressément refusée"))
                {
                    MessageBox.Show("Connexion refusée : Assurez-vous d'avoir activé le SSH sur votre appareil.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Le nom demandé est valide, mais aucune donnée du type requise n'a été trouvée"))
                {
                    MessageBox.Show("Aucun iPod ou iPhone sur ce réseau n'a pour IP 127.0.0.1\nAssurez vous que l'appareil est démarré, la Wifi et le SSH activés.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Une tentative de connexion a échoué car le parti connecté n'a pas répondu convenablement au-delà d'une certaine durée ou une connexion établie a échoué car l'hôte de connexion n'a pas répondu"))
                {
                    MessageBox.Show("Temps dépassé : Assurez-vous que l'IP entrée est bien celle d'un iPod ou iPhone.\nSi c'est la première fois que vous utilisez le SSH, réessayez.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Auth fail"))
                {
                    MessageBox.Show("Nom d'utilisateur ou mot de passe incorrect.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Une connexion existante a dû être fermée"))
                {
                    MessageBox.Show("Veuillez installer et activer OpenSSH sur votre appareil. Malgré la connexion USB, OpenSSH est nécessaire.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show("Erreur inconnue. Voici l'erreur :\n\n" + Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every category block follows the same three steps: tar on the device, Sftp.Get of
            // the archive, then remote rm. Each step reports its own fixed percentage.
            if (checkBoxCONTACTSsauv.Checked == true)
            {
                #region Sauvegarde des Contacts
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Création de l'archive des Contacts..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Building Contacts archive..." });
                }
                // tar runs in /tmp and stores the absolute source path without its leading slash.
                // Restore therefore extracts with -C / to put the files back where they came from;
                // -p keeps permissions and -z compresses with gzip.
                SSHEXEC.RunCommand("cd /tmp && tar -p -s -zcvf Contacts.tar.gz /private/var/mobile/Library/AddressBook");
                backgroundWorkerSAUV.ReportProgress(13);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Récupération de l'archive..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Getting archive..." });
                }
                // The command wrote the archive from /tmp while Sftp reads it from
                // /private/var/tmp, so the code relies on both paths naming the same folder on the
                // device.
                SFTP.Get("/private/var/tmp/Contacts.tar.gz", Path.Combine(DossierSauv, textBoxSAUV.Text, "Contacts.tar.gz"));
                backgroundWorkerSAUV.ReportProgress(16);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Cleaning..." });
                }
                // The remote archive is removed before the next category starts, so the archives
                // do not build up in the device temp folder.
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Contacts.tar.gz");
                backgroundWorkerSAUV.ReportProgress(19);
                #endregion
            }
            if (checkBoxMESSsauv.Checked == true)
            {
                #region Sauvegarde des Messages
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Création de l'archive des Messages..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Building Messages archive..." });
                }
                // Same pattern for the message store; only the source folder and archive name
                // change.
                SSHEXEC.RunCommand("cd /tmp && tar -p -s -zcvf Messages.tar.gz /private/var/mobile/Library/SMS");
                backgroundWorkerSAUV.ReportProgress(22);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Récupération de l'archive..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Getting archive..." });
                }
                SFTP.Get("/private/var/tmp/Messages.tar.gz", Path.Combine(DossierSauv, textBoxSAUV.Text, "Messages.tar.gz"));
                backgroundWorkerSAUV.ReportProgress(25);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Cleaning..." });
                }
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Messages.tar.gz");
                backgroundWorkerSAUV.ReportProgress(28);
                #endregion
            }
            if (checkBoxPHOTOSsauv.Checked == true)
            {
                #region Sauvegarde des Photos
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Création de l'archive des Photos..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Building Photos archive..." });
                }
                // Same pattern for the camera roll folder. This archive can be the largest, and
                // its download progress shows on ProgressBarTRANS.
                SSHEXEC.RunCommand("cd /tmp && tar -p -s -zcvf Photos.tar.gz /private/var/mobile/Media/DCIM");
                backgroundWorkerSAUV.ReportProgress(31);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Récupération de l'archive..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Getting archive..." });
                }
                SFTP.Get("/private/var/tmp/Photos.tar.gz", Path.Combine(DossierSauv, textBoxSAUV.Text, "Photos.tar.gz"));
                backgroundWorkerSAUV.ReportProgress(34);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Cleaning..." });
                }
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Photos.tar.gz");
                backgroundWorkerSAUV.ReportProgress(37);
                #endregion
            }
            // Repositories need two archives, the source list folder and the downloaded list
            // cache, each with its own download and cleanup.
            if (checkBoxSOURCESsauv.Checked == true)
            {
                #region Sauvegarde des Sources n°1
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Création de la première archive des Sources..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Building first Repo archive..." });
                }
                SSHEXEC.RunCommand("cd /tmp && tar -p -s -zcvf Sources1.tar.gz /private/etc/apt/sources.list.d");
                backgroundWorkerSAUV.ReportProgress(40);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Récupération de l'archive..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Getting archive..." });
                }
                SFTP.Get("/private/var/tmp/Sources1.tar.gz", Path.Combine(DossierSauv, textBoxSAUV.Text, "Sources1.tar.gz"));
                backgroundWorkerSAUV.ReportProgress(43);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Cleaning..." });
                }
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Sources1.tar.gz");
                backgroundWorkerSAUV.ReportProgress(46);
                #endregion
                #region Sauvegarde des Sources n°2
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Création de la seconde archive des Sources..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Building second Repo archive..." });
                }
                // The second archive holds the apt lists folder. Restore uploads it right after
                // Sources1.
                SSHEXEC.RunCommand("cd /tmp && tar -p -s -zcvf Sources2.tar.gz /private/var/lib/apt/lists");
                backgroundWorkerSAUV.ReportProgress(49);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Récupération de l'archive..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Getting archive..." });
                }
                SFTP.Get("/private/var/tmp/Sources2.tar.gz", Path.Combine(DossierSauv, textBoxSAUV.Text, "Sources2.tar.gz"));
                backgroundWorkerSAUV.ReportProgress(52);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Cleaning..." });
                }
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Sources2.tar.gz");
                backgroundWorkerSAUV.ReportProgress(55);
                #endregion
            }
            // The listing of the Library folder is searched for an entry whose name contains
            // Downloads. The archive is built once for each matching entry; if none matches,
            // nothing is saved and no progress is reported for this block.
            if (checkBoxDOWNsauv.Checked == true)
            {
                #region Sauvegarde du dossier Downloads
                foreach (string Folder in SFTP.GetFileList("/private/var/mobile/Library/"))
                {
                    if (Folder.Contains("Downloads"))
                    {
                        if (englishToolStripMenuItem.Enabled == true)
                        {
                            this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Création de l'archive du dossier Downloads..." });
                        }
                        else
                        {
                            this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Building Downloads Folder archive ..." });
                        }
                        SSHEXEC.RunCommand("cd /tmp && tar -p -s -zcvf Downloads.tar.gz /private/var/mobile/Library/Downloads");
                        backgroundWorkerSAUV.ReportProgress(58);
                        if (englishToolStripMenuItem.Enabled == true)
                        {
                            this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Récupération de l'archive..." });
                        }
                        else
                        {
                            this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Getting archive..." });
                        }
                        // The local name is fixed, so the enabling check in listBoxSAUV_Click
                        // finds this file by its name.
                        SFTP.Get("/private/var/tmp/Downloads.tar.gz", Path.Combine(DossierSauv, textBoxSAUV.Text, "Downloads.tar.gz"));
                        backgroundWorkerSAUV.ReportProgress(61);
                        if (englishToolStripMenuItem.Enabled == true)
                        {
                            this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                        }
                        else
                        {
                            this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Cleaning..." });
                        }
                        SSHEXEC.RunCommand("cd /tmp && rm -rf ./Downloads.tar.gz");
                        backgroundWorkerSAUV.ReportProgress(64);
                    }
                }
                #endregion
            }
            // This block reports 67 and 70 but no value after its cleanup, so the bar stays at 70
            // until the next block reports.
            if (checkBoxPREFSsauv.Checked == true)
            {
                #region Sauvegarde des Préférences
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Création de l'archive des Préférences..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Building Preferences archive ..." });
                }
                SSHEXEC.RunCommand("cd /tmp && tar -p -s -zcvf Prefs.tar.gz /private/var/mobile/Library/Preferences");
                backgroundWorkerSAUV.ReportProgress(67);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Récupération de l'archive..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Getting archive..." });
                }
                SFTP.Get("/private/var/tmp/Prefs.tar.gz", Path.Combine(DossierSauv, textBoxSAUV.Text, "Prefs.tar.gz"));
                backgroundWorkerSAUV.ReportProgress(70);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Cleaning..." });
                }
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Prefs.tar.gz");

                #endregion
            }
            // Uploads a package kept next to the program, installs it with dpkg, installs gawk
            // with apt-get, then writes the names of the installed packages to pkg.list and
            // downloads that list. Restore later reinstalls the packages from this list.
            if (checkBoxCYDIAAPPsauv.Checked == true)
            {
                #region Envoi des fichiers nécessaires
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Envoi des fichiers nécessaires..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Sending necessary files..." });
                }
                backgroundWorkerSAUV.ReportProgress(73);
                // apt.deb must be present in the program folder; Put copies it to /tmp on the
                // device.
                SFTP.Put(Path.Combine(Application.StartupPath, "apt.deb"), @"/tmp/apt.deb");
                backgroundWorkerSAUV.ReportProgress(76);
                #endregion
                #region Installation des logiciels nécessaires
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Installation des logiciels nécessaires..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Installing necessary programs..." });
                }
                backgroundWorkerSAUV.ReportProgress(79);
                SSHEXEC.RunCommand("dpkg -i /tmp/apt.deb");
                backgroundWorkerSAUV.ReportProgress(82);
                // gawk is installed before the list is built, because the listing command below
                // pipes its output through awk.
                SSHEXEC.RunCommand("apt-get -y install gawk");
                backgroundWorkerSAUV.ReportProgress(85);
                #endregion
                #region Création de la liste des applications
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Création de la liste des applications..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Building applications list..." });
                }
                // dpkg -l prints one row per package; grep keeps rows containing ii, which include
                // the installed ones, and awk prints the second column, the package name. A row
                // such as "ii  gawk  ..." becomes the line gawk.
                SSHEXEC.RunCommand(@"dpkg -l |grep ii | awk '{print $2}' > /tmp/pkg.list");
                backgroundWorkerSAUV.ReportProgress(88);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Récupération de la liste des applications..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Getting applications list..." });
                }
                // pkg.list is the file that listBoxSAUV_Click looks for to offer the application
                // restore.
                SFTP.Get("/private/var/tmp/pkg.list", Path.Combine(DossierSauv, textBoxSAUV.Text, "pkg.list"));
                backgroundWorkerSAUV.ReportProgress(91);
                if (englishToolStripMenuItem.Enabled == true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                }
                else
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Cleaning..." });
                }
                // Both temporary files are removed, while the package installed from apt.deb stays
                // on the device.
                SSHEXEC.RunCommand("cd /tmp && rm -rf apt.deb");
                backgroundWorkerSAUV.ReportProgress(94);
                SSHEXEC.RunCommand("cd /tmp && rm -rf pkg.list");
                #endregion
            }
            #region Terminé
            // The success box is shown from the worker thread and blocks it, so
            // ReportProgress(100) runs only after the user clicks OK.
            if (englishToolStripMenuItem.Enabled == true)
            {
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Terminé" });
                MessageBox.Show("Sauvegarde correctement effectuée.", "Sauvegarde effectuée", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Done" });
                MessageBox.Show("Backup finished.", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            backgroundWorkerSAUV.ReportProgress(100);
            #endregion
        }

        /// <summary>
        /// Runs on the UI thread. The values reported stay within 0 to 100, which matches
        /// ProgressBar's default range.
        /// </summary>
        private void backgroundWorkerSAUV_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            ProgressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, whether it finished, returned early or threw.
        /// Refreshing the list makes a newly created backup folder appear.
        /// </summary>
        private void backgroundWorkerSAUV_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            UpdateListBoxSauv();
            tabControl1.Enabled = true;
            if (englishToolStripMenuItem.Enabled == true) buttonSAUV.Text = "Lancer la Sauvegarde";
            else buttonSAUV.Text = "Start Backup";
            // Connection errors are already handled inside DoWork, so this only shows exceptions
            // thrown by the later transfer and command steps.
            if (e.Error != null) MessageBox.Show("Erreur inconnue. Voici l'erreur :\n\n" + e.Error.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Requires a selected item. listBoxSAUV_Click enables this button only when there is one,
        /// and the button text is set in French whatever the chosen language.
        /// </summary>
        private void buttonREST_Click(object sender, EventArgs e)
        {
            tabControl1.Enabled = false;
            // The worker reads the full backup folder path from this field rather than from the
            // list box.
            SauvSelected = Path.Combine(DossierSauv, listBoxSAUV.SelectedItem.ToString());
            buttonREST.Text = "Restauration en cours...";
            backgroundWorkerREST.RunWorkerAsync();
        }

        /// <summary>
        /// Mirrors the backup worker. It connects, then for each ticked category uploads the
        /// archive from the selected backup, extracts it with tar at the device root, and deletes
        /// the uploaded file. All status texts are in French, and the application block also moves
        /// ProgressBarTRANS once per package.
        /// </summary>
        private void backgroundWorkerREST_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                #region Connection
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Connexion..." });
                // Same single retry of Connect as in the backup worker.
                if (!SFTP.Connected) SFTP.Connect(); if (!SFTP.Connected) SFTP.Connect();
                if (!SSHEXEC.Connected) SSHEXEC.Connect();
                backgroundWorkerREST.ReportProgress(3);
                #endregion
            }
            catch (Exception Ex)
            {
                if (Ex.Message.Contains("Aucune connexion n'a pu être établie car l'ordinateur cible l'a expressément refusée"))
                {
                    MessageBox.Show("Connexion refusée : Assurez-vous d'avoir activé le SSH sur votre appareil.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Le nom demandé est valide, mais aucune donnée du type requise n'a été trouvée"))
                {
                    MessageBox.Show("Aucun iPod ou iPhone sur ce réseau n'a pour IP 127.0.0.1\nAssurez vous que l'appareil est démarré, la Wifi et le SSH activés.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Une tentative de connexion a échoué car le parti connecté n'a pas répondu convenablement au-delà d'une certaine durée ou une connexion établie a échoué car l'hôte de connexion n'a pas répondu"))
                {
                    MessageBox.Show("Temps dépassé : Assurez-vous que l'IP entrée est bien celle d'un iPod ou iPhone.\nSi c'est la première fois que vous utilisez le SSH, réessayez.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Auth fail"))
                {
                    MessageBox.Show("Nom d'utilisateur ou mot de passe incorrect.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Ex.Message.Contains("Une connexion existante a dû être fermée"))
                {
                    MessageBox.Show("Veuillez installer et activer OpenSSH sur votre appareil. Malgré la connexion USB, OpenSSH est nécessaire.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show("Erreur inconnue. Voici l'erreur :\n\n" + Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (checkBoxCONTACTSrest.Checked == true)
            {
                #region Restauration des Contacts
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Envoi de l'archive des Contacts..." });
                // SauvSelected is already an absolute path, so Path.Combine ignores DossierSauv.
                // For example, with SauvSelected D:\BackupHelper\Sauvegardes\Mon, the source is
                // D:\BackupHelper\Sauvegardes\Mon\Contacts.tar.gz.
                SFTP.Put(Path.Combine(DossierSauv, SauvSelected, "Contacts.tar.gz"), @"/private/var/tmp/Contacts.tar.gz");
                backgroundWorkerREST.ReportProgress(6);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Décompression de l'archive des Contacts..." });
                // -C / extracts relative to the root, so the stored paths such as
                // private/var/mobile/Library/AddressBook land back in place and replace files of
                // the same name.
                SSHEXEC.RunCommand("cd /tmp && tar -zxvf Contacts.tar.gz -C /");
                backgroundWorkerREST.ReportProgress(9);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Contacts.tar.gz");
                #endregion
            }
            if (checkBoxMESSrest.Checked == true)
            {
                #region Restauration des Messages
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Envoi de l'archive des Messages..." });
                SFTP.Put(Path.Combine(DossierSauv, SauvSelected, "Messages.tar.gz"), @"/private/var/tmp/Messages.tar.gz");
                backgroundWorkerREST.ReportProgress(12);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Décompression de l'archive des Messages..." });
                SSHEXEC.RunCommand("cd /tmp && tar -zxvf Messages.tar.gz -C /");
                backgroundWorkerREST.ReportProgress(15);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Messages.tar.gz");
                backgroundWorkerREST.ReportProgress(18);
                #endregion
            }
            if (checkBoxPHOTOSrest.Checked == true)
            {
                #region Restauration des Photos
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Envoi de l'archive des Photos..." });
                SFTP.Put(Path.Combine(DossierSauv, SauvSelected, "Photos.tar.gz"), @"/private/var/tmp/Photos.tar.gz");
                backgroundWorkerREST.ReportProgress(21);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Décompression de l'archive des Photos..." });
                SSHEXEC.RunCommand("cd /tmp && tar -zxvf Photos.tar.gz -C /");
                backgroundWorkerREST.ReportProgress(24);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Photos.tar.gz");
                backgroundWorkerREST.ReportProgress(27);
                #endregion
            }
            if (checkBoxSOURCESrest.Checked == true)
            {
                #region Restauration des Sources
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Envoi de la prèmiere archive des Sources..." });
                // Restoring repositories needs both Sources1.tar.gz and Sources2.tar.gz in the
                // backup folder, although the list click checks only for Sources1.
                SFTP.Put(Path.Combine(DossierSauv, SauvSelected, "Sources1.tar.gz"), @"/private/var/tmp/Sources1.tar.gz");
                backgroundWorkerREST.ReportProgress(30);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Décompression de l'archive des Sources..." });
                SSHEXEC.RunCommand("cd /tmp && tar -zxvf Sources1.tar.gz -C /");
                backgroundWorkerREST.ReportProgress(33);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Sources1.tar.gz");
                backgroundWorkerREST.ReportProgress(36);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Envoi de la seconde archive des Sources..." });
                SFTP.Put(Path.Combine(DossierSauv, SauvSelected, "Sources2.tar.gz"), @"/private/var/tmp/Sources2.tar.gz");
                backgroundWorkerREST.ReportProgress(39);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Décompression de l'archive des Sources..." });
                SSHEXEC.RunCommand("cd /tmp && tar -zxvf Sources2.tar.gz -C /");
                backgroundWorkerREST.ReportProgress(42);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Sources2.tar.gz");
                backgroundWorkerREST.ReportProgress(45);
                #endregion
            }
            if (checkBoxDOWNrest.Checked == true)
            {
                #region Restauration du dossier Downloads
                // Loops until the Downloads folder exists on the device and its archive has been
                // restored. A local marker file named exist records that the upload ran in this
                // pass. If no listing entry matched, the folder is created with Mkdir and the
                // listing is read again on the next pass.
                while (true)
                {
                    this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Vérification de l'existence du dossier Downloads..." });
                    backgroundWorkerREST.ReportProgress(48);
                    foreach (string Folder in SFTP.GetFileList(@"/private/var/mobile/Library"))
                    {
                        if (Folder.Contains("Downloads"))
                        {
                           // The marker is written in the local backup folder, not on the device.
                           // It only carries a flag from the foreach to the check after it.
                           File.Create(Path.Combine(DossierSauv, SauvSelected, "exist")).Close();
                           backgroundWorkerREST.ReportProgress(51);
                           this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Envoi de l'archive du dossier Downloads..." });
                           SFTP.Put(Path.Combine(DossierSauv, SauvSelected, "Downloads.tar.gz"), @"/private/var/tmp/Downloads.tar.gz");
                           backgroundWorkerREST.ReportProgress(54);
                           this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Décompression de l'archive du dossier Downloads..." });
                           SSHEXEC.RunCommand("cd /tmp && tar -zxvf Downloads.tar.gz -C /");
                           backgroundWorkerREST.ReportProgress(57);
                           this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                           SSHEXEC.RunCommand("cd /tmp && rm -rf ./Downloads.tar.gz");
                        }
                    }
                    // The marker is deleted before leaving the loop, so it does not remain in the
                    // backup folder.
                    if (File.Exists(Path.Combine(DossierSauv, SauvSelected, "exist")))
                    {
                        File.Delete(Path.Combine(DossierSauv, SauvSelected, "exist"));
                        backgroundWorkerREST.ReportProgress(60);
                        break;
                    }
                    else
                    {
                        // Creates the folder on the device, and the next pass of the loop lists
                        // the Library folder again.
                        SFTP.Mkdir("/private/var/mobile/Library/Downloads/");
                    }
                }
                #endregion
            }
            if (checkBoxPREFSrest.Checked == true)
            {
                #region Restauration des Préférences
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Envoi de l'archive des Préférences..." });
                SFTP.Put(Path.Combine(DossierSauv, SauvSelected, "Prefs.tar.gz"), @"/private/var/tmp/Prefs.tar.gz");
                backgroundWorkerREST.ReportProgress(63);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Décompression de l'archive des Préférences..." });
                SSHEXEC.RunCommand("cd /tmp && tar -zxvf Prefs.tar.gz -C /");
                backgroundWorkerREST.ReportProgress(66);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Nettoyage..." });
                SSHEXEC.RunCommand("cd /tmp && rm -rf ./Prefs.tar.gz");
                backgroundWorkerREST.ReportProgress(69);
                #endregion
            }
            // Installs the bundled apt package, refreshes the package lists and upgrades installed
            // packages, then reinstalls the saved list. The device is rebooted at the end of this
            // block.
            if (checkBoxCYDIAAPPrest.Checked == true)
            {
                #region Preparation
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Préparation..." });
                SFTP.Put(Path.Combine(Application.StartupPath, "apt.deb"), @"/private/var/tmp/apt.deb");
                backgroundWorkerREST.ReportProgress(72);
                // The file is installed from /tmp after being uploaded to /private/var/tmp, so
                // this relies on the same folder equivalence as the backup.
                SSHEXEC.RunCommand("cd /tmp && dpkg -i apt.deb");
                backgroundWorkerREST.ReportProgress(75);
                SSHEXEC.RunCommand("cd /tmp && rm -rf apt.deb");
                backgroundWorkerREST.ReportProgress(78);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Mise à jour des sources..." });
                SSHEXEC.RunCommand("apt-get update");
                backgroundWorkerREST.ReportProgress(81);
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Mise à jour des Applications..." });
                // -y answers yes to prompts and -f lets apt try to repair broken dependencies
                // during the upgrade.
                SSHEXEC.RunCommand("apt-get -y -f upgrade");
                backgroundWorkerREST.ReportProgress(84);
                #endregion
                #region Restauration des Logiciels
                this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Réinstallation des Applications..." });
                // The first pass only counts lines, so that the per-package progress has a total.
                // For example, a 12-line pkg.list gives a filecount of 12.
                int filecount = 0;
                StreamReader sr0 = new StreamReader(Path.Combine(DossierSauv, SauvSelected, "pkg.list"));
                string Line0 = sr0.ReadLine();
                while (Line0 != null)
                {
                    filecount += 1;
                    Line0 = sr0.ReadLine();
                }
                sr0.Close();
                // The second pass installs the packages in file order with one apt-get call per
                // line, blank lines included.
                using (StreamReader sr = new StreamReader(Path.Combine(DossierSauv, SauvSelected, "pkg.list")))
                {
                    string Line = sr.ReadLine();
                    int progress = 0;
                    while (Line != null)
                    {
                        progress += 1;
                        this.Invoke(new ProgressUpdate(TransfUpdate), new object[] { progress, filecount });
                        this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Installation de " + Line });
                        // The name is wrapped in single quotes, and each quote inside it becomes
                        // '\'' so the shell receives one literal argument. For example, a'b
                        // becomes 'a'\''b'.
                        SSHEXEC.RunCommand("apt-get -y install '" + Line.Replace("'", "'\\''") + "'");
                        Line = sr.ReadLine();
                    }
                }
                #endregion
                // The message blocks the worker until it is acknowledged, so the reboot command is
                // sent only after the user clicks OK.
                MessageBox.Show("Un redémarrage de l'appareil va être effectué pour finaliser l'installation des applications.", "Redémarrage nécessaire", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SSHEXEC.RunCommand("reboot");
            }
            #region Terminé
            // Reached after any mix of blocks. With nothing ticked, the bar jumps from 3 straight
            // to 100.
            backgroundWorkerREST.ReportProgress(100);
            this.Invoke(new StatusUpdateMess(StatusUpdate), new object[] { "Terminé" });
            MessageBox.Show("Restauration de la sauvegarde correctement effectuée.", "Restauration effectuée", MessageBoxButtons.OK, MessageBoxIcon.Information);
            #endregion
        }

        private void backgroundWorkerREST_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            ProgressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Restores the tabs and the French button text after the restore worker ends, and shows
        /// any exception that escaped DoWork.
        /// </summary>
        private void backgroundWorkerREST_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            tabControl1.Enabled = true;
            buttonREST.Text = "Restaurer la Sauvegarde";
            // Rebuilding the list clears the selection, which disables the restore and delete
            // buttons until the user clicks a backup again.
            UpdateListBoxSauv();
            if (e.Error != null) MessageBox.Show("Erreur inconnue. Voici l'erreur :\n\n" + e.Error.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Clears only the French placeholder; the English placeholder stays until the user edits
        /// it.
        /// </summary>
        private void textBoxSAUV_MouseClick(object sender, MouseEventArgs e)
        {
            if (textBoxSAUV.Text == "Nom de la sauvegarde à effectuer")
            {
                textBoxSAUV.Clear();
            }
        }

        /// <summary>
        /// All restore options are first disabled and unticked, then re-enabled from the archive
        /// files found in the selected backup folder, matched by substring of the file name. For
        /// example, a folder holding Contacts.tar.gz and pkg.list enables only Contacts and the
        /// application option. The buttons are enabled only while an item is selected.
        /// </summary>
        private void listBoxSAUV_Click(object sender, EventArgs e)
        {
            checkBoxCONTACTSrest.Enabled = false;
            checkBoxMESSrest.Enabled = false;
            checkBoxPHOTOSrest.Enabled = false;
            checkBoxSOURCESrest.Enabled = false;
            checkBoxDOWNrest.Enabled = false;
            checkBoxPREFSrest.Enabled = false;
            checkBoxCYDIAAPPrest.Enabled = false;
            checkBoxCONTACTSrest.Checked = false;
            checkBoxMESSrest.Checked = false;
            checkBoxPHOTOSrest.Checked = false;
            checkBoxSOURCESrest.Checked = false;
            checkBoxDOWNrest.Checked = false;
            checkBoxPREFSrest.Checked = false;
            checkBoxCYDIAAPPrest.Checked = false;
            if (listBoxSAUV.SelectedItem != null)
            {
                SauvSelected = Path.Combine(DossierSauv, listBoxSAUV.SelectedItem.ToString());
                // Only the files directly inside the folder are listed. Directory.GetFiles throws
                // if the folder has been removed since the list was filled.
                string[] ArchList = Directory.GetFiles(SauvSelected);
                for (int i = 0; i < ArchList.Length; i++)
                {
                    string filename = Path.GetFileName(ArchList[i]);
                    if (filename.Contains("Contacts")) checkBoxCONTACTSrest.Enabled = true;
                    if (filename.Contains("Messages")) checkBoxMESSrest.Enabled = true;
                    if (filename.Contains("Photos")) checkBoxPHOTOSrest.Enabled = true;
                    if (filename.Contains("Sources1")) checkBoxSOURCESrest.Enabled = true;
                    if (filename.Contains("Downloads")) checkBoxDOWNrest.Enabled = true;
                    if (filename.Contains("Prefs")) checkBoxPREFSrest.Enabled = true;
                    // pkg.list comes from the application backup block and unlocks the package
                    // reinstall.
                    if (filename.Contains("pkg.list")) checkBoxCYDIAAPPrest.Enabled = true;
                }
                buttonDelSauv.Enabled = true;
                buttonREST.Enabled = true;
            }
            else
            {
                buttonDelSauv.Enabled = false;
                buttonREST.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the folder named by the last list click, with all its archives, then rebuilds
        /// the list. The button is enabled only after such a click.
        /// </summary>
        private void buttonDelSauv_Click(object sender, EventArgs e)
        {
            Directory.Delete(SauvSelected, true);
            UpdateListBoxSauv();
        }

        /// <summary>
        /// Rebuilds the list with the name of each subfolder of DossierSauv. Clearing the items
        /// also clears the selection, so after a rebuild nothing is selected and the restore
        /// controls are disabled until the next click.
        /// </summary>
        private void UpdateListBoxSauv()
        {
            listBoxSAUV.Items.Clear();
            // GetDirectories returns full paths, and GetFileName keeps only the last segment,
            // which is the backup name.
            string[] Dirs = Directory.GetDirectories(DossierSauv);
            for (int i = 0; i < Dirs.Length; i++)
            {
                listBoxSAUV.Items.Add(Path.GetFileName(Dirs[i]));
            }
            if (listBoxSAUV.SelectedItem == null)
            {
                buttonDelSauv.Enabled = false;
                buttonREST.Enabled = false;
                checkBoxCONTACTSrest.Enabled = false;
                checkBoxMESSrest.Enabled = false;
                checkBoxPHOTOSrest.Enabled = false;
                checkBoxSOURCESrest.Enabled = false;
                checkBoxDOWNrest.Enabled = false;
                checkBoxPREFSrest.Enabled = false;
                checkBoxCYDIAAPPrest.Enabled = false;
            }
        }

        /// <summary>
        /// Must run on the UI thread; the worker code reaches it through Invoke with a
        /// StatusUpdateMess delegate.
        /// </summary>
        private void StatusUpdate(string message)
        {
            toolStripStatusLabelStatus2.Text = message;
        }

        /// <summary>
        /// Raised by Sftp during Get and Put. Invoke passes the byte counts to TransfUpdate on the
        /// UI thread and waits for it to finish.
        /// </summary>
        private void SFTP_OnTransferProgress(string src, string dst, int transferredBytes, int totalBytes, string message)
        {
            this.Invoke(new ProgressUpdate(TransfUpdate), new object[] { transferredBytes, totalBytes });
        }

        /// <summary>
        /// Turns a done/total pair into a percentage for ProgressBarTRANS. The multiplication is
        /// done in long so that counts above about 21 million do not overflow int; 30,000,000 of
        /// 60,000,000 gives 50. At exactly 100 the bar is reset to 0, so it is empty between
        /// transfers, and a Total of 0 makes the division throw DivideByZeroException.
        /// </summary>
        private void TransfUpdate(int Transf, int Total)
        {
            Progress = (int)((long)Transf * 100 / Total);
            if (Progress == 100)
            {
                Progress = 0;
                ProgressBarTRANS.Value = 0;
            }
            else ProgressBarTRANS.Value = Progress;
        }

        /// <summary>
        /// Kills the tunnel only if it was ever started, because HasExited throws on a Process that
        /// never ran. It then closes whichever SSH clients are open.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (iTunnelRan)
            {
                if (!iTunnelStart.HasExited) iTunnelStart.Kill();
            }
            if (SSHEXEC.Connected) SSHEXEC.Close();
            if (SFTP.Connected) SFTP.Close();
        }

        /// <summary>
        /// Opens the about dialog without blocking the main form.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form f = new AboutBox();
            f.Show();
        }

        /// <summary>
        /// Launches Updater.exe from the program folder, and the main form keeps running.
        /// </summary>
        private void MajToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Path.Combine(Application.StartupPath, "Updater.exe"));
        }

        /// <summary>
        /// Switches the visible texts to French. Texts that carry state, such as the button
        /// captions, the connection label and the status, are translated only when they equal a
        /// known English value, so any other text is left as it is. Disabling the French item and
        /// enabling the English one is what the rest of the form reads as French being active.
        /// </summary>
        private void françaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This replaces whatever backup name the user typed with the French placeholder.
            textBoxSAUV.Text = "Nom de la sauvegarde à effectuer";
            checkBoxDOWNsauv.Text = "Dossier Downloads";
            checkBoxSOURCESsauv.Text = "Sources Cydia et Icy";
            checkBoxPHOTOSsauv.Text = "Photos";
            checkBoxMESSsauv.Text = "Messages (SMS-MMS)";
            checkBoxCONTACTSsauv.Text = "Contacts";
            // Both English button states map back to the idle French caption.
            if (buttonSAUV.Text == "Start Backup") buttonSAUV.Text = "Lancer la Sauvegarde";
            else if (buttonSAUV.Text == "Backup is Working") buttonSAUV.Text = "Lancer la Sauvegarde";
            tabPageSAUV.Text = "Sauvegarde";
            checkBoxPREFSsauv.Text = "Préférences (Système et Apps)";
            checkBoxCYDIAAPPsauv.Text = "Applications Cydia";
            tabPageREST.Text = "Restauration";
            checkBoxPREFSrest.Text = "Préférences (Système et Apps)";
            buttonDelSauv.Text = "Supprimer";
            checkBoxCYDIAAPPrest.Text = "Applications Cydia";
            // A running restore keeps its in-progress meaning, translated to the French text.
            if (buttonREST.Text == "Backup Restore") buttonREST.Text = "Restaurer la Sauvegarde";
            else if (buttonREST.Text == "Restore is running...") buttonREST.Text = "Restauration en cours...";
            checkBoxCONTACTSrest.Text = "Contacts";
            checkBoxDOWNrest.Text = "Dossier Downloads";
            checkBoxMESSrest.Text = "Messages (SMS-MMS)";
            checkBoxSOURCESrest.Text = "Sources Cydia et Icy";
            checkBoxPHOTOSrest.Text = "Photos";
            tabPageEXEC.Text = "Executer une commande";
            buttonCMD.Text = "Executer";
            // Only these label values are translated. A label text that matches none of them stays
            // in English.
            if (labelConnec.Text == "Device not pluged") labelConnec.Text = "Appareil non branché";
            else if (labelConnec.Text == "Device pluged but not Jailbroken") labelConnec.Text = "Appareil branché mais non Jailbreaké";
            else if (labelConnec.Text == "Device pluged") labelConnec.Text = "Appareil branché";
            else if (labelConnec.Text == "Device plugged, OpenSSH not installed") labelConnec.Text = "Appareil branché, OpenSSH non installé";
            toolStripStatusLabelStatus1.Text = "Status :";
            if (toolStripStatusLabelStatus2.Text == "Inactive") toolStripStatusLabelStatus2.Text = "Non Actif";
            AboutToolStripMenuItem.Text = "A propos";
            MajToolStripMenuItem.Text = "Mise à Jour";
            langueToolStripMenuItem.Text = "Langue";
            englishToolStripMenuItem.Enabled = true;
            françaisToolStripMenuItem.Enabled = false;

        }

        /// <summary>
        /// Switches the visible texts to English. Stateful texts are translated only when they
        /// equal a known French value, and the language flag ends up as the English item disabled.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Overwrites the typed name with the English placeholder, which buttonSAUV_Click
            // rejects just like the French one.
            textBoxSAUV.Text = "Backup Name";
            checkBoxDOWNsauv.Text = "Downloads Folder";
            checkBoxSOURCESsauv.Text = "Cydia & Icy Repositories";
            checkBoxPHOTOSsauv.Text = "Photos";
            checkBoxMESSsauv.Text = "Messages (SMS-MMS)";
            checkBoxCONTACTSsauv.Text = "Contacts";
            if (buttonSAUV.Text == "Lancer la Sauvegarde") buttonSAUV.Text = "Start Backup";
            else if (buttonSAUV.Text == "Sauvegarde en cours...") buttonSAUV.Text = "Backup is Working";
            tabPageSAUV.Text = "Backup";
            checkBoxPREFSsauv.Text = "Preferences (System and Apps)";
            checkBoxCYDIAAPPsauv.Text = "Cydia Applications";
            tabPageREST.Text = "Restore";
            checkBoxPREFSrest.Text = "Preferences (System and Apps)";
            buttonDelSauv.Text = "Delete";
            checkBoxCYDIAAPPrest.Text = "Cydia Applications";
            if (buttonREST.Text == "Restaurer la Sauvegarde") buttonREST.Text = "Backup Restore";
            else if (buttonREST.Text == "Restauration en cours...") buttonREST.Text = "Restore is running...";
            checkBoxCONTACTSrest.Text = "Contacts";
            checkBoxDOWNrest.Text = "Downloads Folder";
            checkBoxMESSrest.Text = "Messages (SMS-MMS)";
            checkBoxSOURCESrest.Text = "Cydia & Icy Repositories";
            checkBoxPHOTOSrest.Text = "Photos";
            tabPageEXEC.Text = "Execute a command";
            buttonCMD.Text = "Execute";
            // Connection label values are mapped one by one from French. A value that matches none
            // of them keeps its current text.
            if (labelConnec.Text == "Appareil non branché") labelConnec.Text = "Device not pluged";
            else if (labelConnec.Text == "Appareil branché mais non Jailbreaké") labelConnec.Text = "Device pluged but not Jailbroken";
            else if (labelConnec.Text == "Appareil branché") labelConnec.Text = "Device pluged";
            else if (labelConnec.Text == "Appareil branché, OpenSSH non installé") labelConnec.Text = "Device plugged, OpenSSH not installed";
            toolStripStatusLabelStatus1.Text = "Status :";
            if (toolStripStatusLabelStatus2.Text == "Non Actif") toolStripStatusLabelStatus2.Text = "Inactive";
            AboutToolStripMenuItem.Text = "About";
            MajToolStripMenuItem.Text = "Update";
            langueToolStripMenuItem.Text = "Language";
            // From here on, every englishToolStripMenuItem.Enabled test in the form is false, so
            // the English texts are chosen.
            englishToolStripMenuItem.Enabled = false;
            françaisToolStripMenuItem.Enabled = true;
        }

    }
}
