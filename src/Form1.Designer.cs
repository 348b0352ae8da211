namespace BackupHelper
{
    partial class Form1
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.textBoxSAUV = new System.Windows.Forms.TextBox();
            this.checkBoxDOWNsauv = new System.Windows.Forms.CheckBox();
            this.checkBoxSOURCESsauv = new System.Windows.Forms.CheckBox();
            this.checkBoxPHOTOSsauv = new System.Windows.Forms.CheckBox();
            this.checkBoxMESSsauv = new System.Windows.Forms.CheckBox();
            this.checkBoxCONTACTSsauv = new System.Windows.Forms.CheckBox();
            this.buttonSAUV = new System.Windows.Forms.Button();
            this.listBoxSAUV = new System.Windows.Forms.ListBox();
            this.backgroundWorkerSAUV = new System.ComponentModel.BackgroundWorker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSAUV = new System.Windows.Forms.TabPage();
            this.checkBoxPREFSsauv = new System.Windows.Forms.CheckBox();
            this.checkBoxCYDIAAPPsauv = new System.Windows.Forms.CheckBox();
            this.tabPageREST = new System.Windows.Forms.TabPage();
            this.checkBoxPREFSrest = new System.Windows.Forms.CheckBox();
            this.buttonDelSauv = new System.Windows.Forms.Button();
            this.checkBoxCYDIAAPPrest = new System.Windows.Forms.CheckBox();
            this.buttonREST = new System.Windows.Forms.Button();
            this.checkBoxCONTACTSrest = new System.Windows.Forms.CheckBox();
            this.checkBoxDOWNrest = new System.Windows.Forms.CheckBox();
            this.checkBoxMESSrest = new System.Windows.Forms.CheckBox();
            this.checkBoxSOURCESrest = new System.Windows.Forms.CheckBox();
            this.checkBoxPHOTOSrest = new System.Windows.Forms.CheckBox();
            this.tabPageEXEC = new System.Windows.Forms.TabPage();
            this.buttonCMD = new System.Windows.Forms.Button();
            this.textBoxCMDToExec = new System.Windows.Forms.TextBox();
            this.richTextBoxCMDOutput = new System.Windows.Forms.RichTextBox();
            this.backgroundWorkerREST = new System.ComponentModel.BackgroundWorker();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labelConnec = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBarTRANS = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelStatus1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStatus2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.meuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MajToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.langueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.françaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPageSAUV.SuspendLayout();
            this.tabPageREST.SuspendLayout();
            this.tabPageEXEC.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxSAUV
            // 
            this.textBoxSAUV.Location = new System.Drawing.Point(371, 43);
            this.textBoxSAUV.Name = "textBoxSAUV";
            this.textBoxSAUV.Size = new System.Drawing.Size(201, 20);
            this.textBoxSAUV.TabIndex = 9;
            this.textBoxSAUV.Text = "Nom de la sauvegarde à effectuer";
            this.textBoxSAUV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSAUV_MouseClick);
            // 
            // checkBoxDOWNsauv
            // 
            this.checkBoxDOWNsauv.AutoSize = true;
            this.checkBoxDOWNsauv.Location = new System.Drawing.Point(15, 175);
            this.checkBoxDOWNsauv.Name = "checkBoxDOWNsauv";
            this.checkBoxDOWNsauv.Size = new System.Drawing.Size(117, 17);
            this.checkBoxDOWNsauv.TabIndex = 8;
            this.checkBoxDOWNsauv.Text = "Dossier Downloads";
            this.checkBoxDOWNsauv.UseVisualStyleBackColor = true;
            // 
            // checkBoxSOURCESsauv
            // 
            this.checkBoxSOURCESsauv.AutoSize = true;
            this.checkBoxSOURCESsauv.Location = new System.Drawing.Point(15, 136);
            this.checkBoxSOURCESsauv.Name = "checkBoxSOURCESsauv";
            this.checkBoxSOURCESsauv.Size = new System.Drawing.Size(123, 17);
            this.checkBoxSOURCESsauv.TabIndex = 7;
            this.checkBoxSOURCESsauv.Text = "Sources Cydia et Icy";
            this.checkBoxSOURCESsauv.UseVisualStyleBackColor = true;
            // 
            // checkBoxPHOTOSsauv
            // 
            this.checkBoxPHOTOSsauv.AutoSize = true;
            this.checkBoxPHOTOSsauv.Location = new System.Drawing.Point(15, 97);
            this.checkBoxPHOTOSsauv.Name = "checkBoxPHOTOSsauv";
            this.checkBoxPHOTOSsauv.Size = new System.Drawing.Size(59, 17);
            this.checkBoxPHOTOSsauv.TabIndex = 7;
            this.checkBoxPHOTOSsauv.Text = "Photos";
            this.checkBoxPHOTOSsauv.UseVisualStyleBackColor = true;
            // 
            // checkBoxMESSsauv
            // 
            this.checkBoxMESSsauv.AutoSize = true;
            this.checkBoxMESSsauv.Location = new System.Drawing.Point(15, 58);
            this.checkBoxMESSsauv.Name = "checkBoxMESSsauv";
            this.checkBoxMESSsauv.Size = new System.Drawing.Size(134, 17);
            this.checkBoxMESSsauv.TabIndex = 6;
            this.checkBoxMESSsauv.Text = "Messages (SMS-MMS)";
            this.checkBoxMESSsauv.UseVisualStyleBackColor = true;
            // 
            // checkBoxCONTACTSsauv
            // 
            this.checkBoxCONTACTSsauv.AutoSize = true;
            this.checkBoxCONTACTSsauv.Location = new System.Drawing.Point(15, 19);
            this.checkBoxCONTACTSsauv.Name = "checkBoxCONTACTSsauv";
            this.checkBoxCONTACTSsauv.Size = new System.Drawing.Size(68, 17);
            this.checkBoxCONTACTSsauv.TabIndex = 5;
            this.checkBoxCONTACTSsauv.Text = "Contacts";
            this.checkBoxCONTACTSsauv.UseVisualStyleBackColor = true;
            // 
            // buttonSAUV
            // 
            this.buttonSAUV.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSAUV.Location = new System.Drawing.Point(363, 126);
            this.buttonSAUV.Name = "buttonSAUV";
            this.buttonSAUV.Size = new System.Drawing.Size(214, 38);
            this.buttonSAUV.TabIndex = 1;
            this.buttonSAUV.Text = "Lancer la Sauvegarde";
            this.buttonSAUV.UseVisualStyleBackColor = true;
            this.buttonSAUV.Click += new System.EventHandler(this.buttonSAUV_Click);
            // 
            // listBoxSAUV
            // 
            this.listBoxSAUV.FormattingEnabled = true;
            this.listBoxSAUV.Location = new System.Drawing.Point(335, 6);
            this.listBoxSAUV.Name = "listBoxSAUV";
            this.listBoxSAUV.Size = new System.Drawing.Size(257, 186);
            this.listBoxSAUV.TabIndex = 5;
            this.listBoxSAUV.Click += new System.EventHandler(this.listBoxSAUV_Click);
            // 
            // backgroundWorkerSAUV
            // 
            this.backgroundWorkerSAUV.WorkerReportsProgress = true;
            this.backgroundWorkerSAUV.WorkerSupportsCancellation = true;
            this.backgroundWorkerSAUV.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSAUV_DoWork);
            this.backgroundWorkerSAUV.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSAUV_RunWorkerCompleted);
            this.backgroundWorkerSAUV.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerSAUV_ProgressChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSAUV);
            this.tabControl1.Controls.Add(this.tabPageREST);
            this.tabControl1.Controls.Add(this.tabPageEXEC);
            this.tabControl1.Enabled = false;
            this.tabControl1.Location = new System.Drawing.Point(12, 106);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(618, 262);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPageSAUV
            // 
            this.tabPageSAUV.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSAUV.Controls.Add(this.checkBoxPREFSsauv);
            this.tabPageSAUV.Controls.Add(this.checkBoxCYDIAAPPsauv);
            this.tabPageSAUV.Controls.Add(this.textBoxSAUV);
            this.tabPageSAUV.Controls.Add(this.checkBoxCONTACTSsauv);
            this.tabPageSAUV.Controls.Add(this.checkBoxDOWNsauv);
            this.tabPageSAUV.Controls.Add(this.buttonSAUV);
            this.tabPageSAUV.Controls.Add(this.checkBoxMESSsauv);
            this.tabPageSAUV.Controls.Add(this.checkBoxSOURCESsauv);
            this.tabPageSAUV.Controls.Add(this.checkBoxPHOTOSsauv);
            this.tabPageSAUV.Location = new System.Drawing.Point(4, 22);
            this.tabPageSAUV.Name = "tabPageSAUV";
            this.tabPageSAUV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSAUV.Size = new System.Drawing.Size(610, 236);
            this.tabPageSAUV.TabIndex = 0;
            this.tabPageSAUV.Text = "Sauvegarde";
            // 
            // checkBoxPREFSsauv
            // 
            this.checkBoxPREFSsauv.AutoSize = true;
            this.checkBoxPREFSsauv.Location = new System.Drawing.Point(155, 19);
            this.checkBoxPREFSsauv.Name = "checkBoxPREFSsauv";
            this.checkBoxPREFSsauv.Size = new System.Drawing.Size(171, 17);
            this.checkBoxPREFSsauv.TabIndex = 11;
            this.checkBoxPREFSsauv.Text = "Préférences (Système et Apps)";
            this.checkBoxPREFSsauv.UseVisualStyleBackColor = true;
            // 
            // checkBoxCYDIAAPPsauv
            // 
            this.checkBoxCYDIAAPPsauv.AutoSize = true;
            this.checkBoxCYDIAAPPsauv.Location = new System.Drawing.Point(155, 58);
            this.checkBoxCYDIAAPPsauv.Name = "checkBoxCYDIAAPPsauv";
            this.checkBoxCYDIAAPPsauv.Size = new System.Drawing.Size(112, 17);
            this.checkBoxCYDIAAPPsauv.TabIndex = 10;
            this.checkBoxCYDIAAPPsauv.Text = "Applications Cydia";
            this.checkBoxCYDIAAPPsauv.UseVisualStyleBackColor = true;
            // 
            // tabPageREST
            // 
            this.tabPageREST.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageREST.Controls.Add(this.checkBoxPREFSrest);
            this.tabPageREST.Controls.Add(this.buttonDelSauv);
            this.tabPageREST.Controls.Add(this.checkBoxCYDIAAPPrest);
            this.tabPageREST.Controls.Add(this.buttonREST);
            this.tabPageREST.Controls.Add(this.checkBoxCONTACTSrest);
            this.tabPageREST.Controls.Add(this.checkBoxDOWNrest);
            this.tabPageREST.Controls.Add(this.checkBoxMESSrest);
            this.tabPageREST.Controls.Add(this.checkBoxSOURCESrest);
            this.tabPageREST.Controls.Add(this.checkBoxPHOTOSrest);
            this.tabPageREST.Controls.Add(this.listBoxSAUV);
            this.tabPageREST.Location = new System.Drawing.Point(4, 22);
            this.tabPageREST.Name = "tabPageREST";
            this.tabPageREST.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageREST.Size = new System.Drawing.Size(610, 236);
            this.tabPageREST.TabIndex = 1;
            this.tabPageREST.Text = "Restauration";
            // 
            // checkBoxPREFSrest
            // 
            this.checkBoxPREFSrest.AutoSize = true;
            this.checkBoxPREFSrest.Enabled = false;
            this.checkBoxPREFSrest.Location = new System.Drawing.Point(155, 19);
            this.checkBoxPREFSrest.Name = "checkBoxPREFSrest";
            this.checkBoxPREFSrest.Size = new System.Drawing.Size(171, 17);
            this.checkBoxPREFSrest.TabIndex = 17;
            this.checkBoxPREFSrest.Text = "Préférences (Système et Apps)";
            this.checkBoxPREFSrest.UseVisualStyleBackColor = true;
            // 
            // buttonDelSauv
            // 
            this.buttonDelSauv.Enabled = false;
            this.buttonDelSauv.Location = new System.Drawing.Point(509, 204);
            this.buttonDelSauv.Name = "buttonDelSauv";
            this.buttonDelSauv.Size = new System.Drawing.Size(83, 26);
            this.buttonDelSauv.TabIndex = 16;
            this.buttonDelSauv.Text = "Supprimer";
            this.buttonDelSauv.UseVisualStyleBackColor = true;
            this.buttonDelSauv.Click += new System.EventHandler(this.buttonDelSauv_Click);
            // 
            // checkBoxCYDIAAPPrest
            // 
            this.checkBoxCYDIAAPPrest.AutoSize = true;
            this.checkBoxCYDIAAPPrest.Enabled = false;
            this.checkBoxCYDIAAPPrest.Location = new System.Drawing.Point(155, 58);
            this.checkBoxCYDIAAPPrest.Name = "checkBoxCYDIAAPPrest";
            this.checkBoxCYDIAAPPrest.Size = new System.Drawing.Size(112, 17);
            this.checkBoxCYDIAAPPrest.TabIndex = 15;
            this.checkBoxCYDIAAPPrest.Text = "Applications Cydia";
            this.checkBoxCYDIAAPPrest.UseVisualStyleBackColor = true;
            // 
            // buttonREST
            // 
            this.buttonREST.Enabled = false;
            this.buttonREST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonREST.Location = new System.Drawing.Point(335, 204);
            this.buttonREST.Name = "buttonREST";
            this.buttonREST.Size = new System.Drawing.Size(168, 26);
            this.buttonREST.TabIndex = 14;
            this.buttonREST.Text = "Restaurer la Sauvegarde";
            this.buttonREST.UseVisualStyleBackColor = true;
            this.buttonREST.Click += new System.EventHandler(this.buttonREST_Click);
            // 
            // checkBoxCONTACTSrest
            // 
            this.checkBoxCONTACTSrest.AutoSize = true;
            this.checkBoxCONTACTSrest.Enabled = false;
            this.checkBoxCONTACTSrest.Location = new System.Drawing.Point(15, 19);
            this.checkBoxCONTACTSrest.Name = "checkBoxCONTACTSrest";
            this.checkBoxCONTACTSrest.Size = new System.Drawing.Size(68, 17);
            this.checkBoxCONTACTSrest.TabIndex = 9;
            this.checkBoxCONTACTSrest.Text = "Contacts";
            this.checkBoxCONTACTSrest.UseVisualStyleBackColor = true;
            // 
            // checkBoxDOWNrest
            // 
            this.checkBoxDOWNrest.AutoSize = true;
            this.checkBoxDOWNrest.Enabled = false;
            this.checkBoxDOWNrest.Location = new System.Drawing.Point(15, 175);
            this.checkBoxDOWNrest.Name = "checkBoxDOWNrest";
            this.checkBoxDOWNrest.Size = new System.Drawing.Size(117, 17);
            this.checkBoxDOWNrest.TabIndex = 13;
            this.checkBoxDOWNrest.Text = "Dossier Downloads";
            this.checkBoxDOWNrest.UseVisualStyleBackColor = true;
            // 
            // checkBoxMESSrest
            // 
            this.checkBoxMESSrest.AutoSize = true;
            this.checkBoxMESSrest.Enabled = false;
            this.checkBoxMESSrest.Location = new System.Drawing.Point(15, 58);
            this.checkBoxMESSrest.Name = "checkBoxMESSrest";
            this.checkBoxMESSrest.Size = new System.Drawing.Size(134, 17);
            this.checkBoxMESSrest.TabIndex = 10;
            this.checkBoxMESSrest.Text = "Messages (SMS-MMS)";
            this.checkBoxMESSrest.UseVisualStyleBackColor = true;
            // 
            // checkBoxSOURCESrest
            // 
            this.checkBoxSOURCESrest.AutoSize = true;
            this.checkBoxSOURCESrest.Enabled = false;
            this.checkBoxSOURCESrest.Location = new System.Drawing.Point(15, 136);
            this.checkBoxSOURCESrest.Name = "checkBoxSOURCESrest";
            this.checkBoxSOURCESrest.Size = new System.Drawing.Size(123, 17);
            this.checkBoxSOURCESrest.TabIndex = 12;
            this.checkBoxSOURCESrest.Text = "Sources Cydia et Icy";
            this.checkBoxSOURCESrest.UseVisualStyleBackColor = true;
            // 
            // checkBoxPHOTOSrest
            // 
            this.checkBoxPHOTOSrest.AutoSize = true;
            this.checkBoxPHOTOSrest.Enabled = false;
            this.checkBoxPHOTOSrest.Location = new System.Drawing.Point(15, 97);
            this.checkBoxPHOTOSrest.Name = "checkBoxPHOTOSrest";
            this.checkBoxPHOTOSrest.Size = new System.Drawing.Size(59, 17);
            this.checkBoxPHOTOSrest.TabIndex = 11;
            this.checkBoxPHOTOSrest.Text = "Photos";
            this.checkBoxPHOTOSrest.UseVisualStyleBackColor = true;
            // 
            // tabPageEXEC
            // 
            this.tabPageEXEC.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageEXEC.Controls.Add(this.buttonCMD);
            this.tabPageEXEC.Controls.Add(this.textBoxCMDToExec);
            this.tabPageEXEC.Controls.Add(this.richTextBoxCMDOutput);
            this.tabPageEXEC.Location = new System.Drawing.Point(4, 22);
            this.tabPageEXEC.Name = "tabPageEXEC";
            this.tabPageEXEC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEXEC.Size = new System.Drawing.Size(610, 236);
            this.tabPageEXEC.TabIndex = 2;
            this.tabPageEXEC.Text = "Executer une commande";
            // 
            // buttonCMD
            // 
            this.buttonCMD.Location = new System.Drawing.Point(469, 10);
            this.buttonCMD.Name = "buttonCMD";
            this.buttonCMD.Size = new System.Drawing.Size(135, 22);
            this.buttonCMD.TabIndex = 0;
            this.buttonCMD.Text = "Executer";
            this.buttonCMD.UseVisualStyleBackColor = true;
            this.buttonCMD.Click += new System.EventHandler(this.buttonCMD_Click);
            // 
            // textBoxCMDToExec
            // 
            this.textBoxCMDToExec.Location = new System.Drawing.Point(6, 12);
            this.textBoxCMDToExec.Name = "textBoxCMDToExec";
            this.textBoxCMDToExec.Size = new System.Drawing.Size(457, 20);
            this.textBoxCMDToExec.TabIndex = 1;
            // 
            // richTextBoxCMDOutput
            // 
            this.richTextBoxCMDOutput.Location = new System.Drawing.Point(6, 38);
            this.richTextBoxCMDOutput.Name = "richTextBoxCMDOutput";
            this.richTextBoxCMDOutput.ReadOnly = true;
            this.richTextBoxCMDOutput.Size = new System.Drawing.Size(598, 192);
            this.richTextBoxCMDOutput.TabIndex = 0;
            this.richTextBoxCMDOutput.Text = "";
            // 
            // backgroundWorkerREST
            // 
            this.backgroundWorkerREST.WorkerReportsProgress = true;
            this.backgroundWorkerREST.WorkerSupportsCancellation = true;
            this.backgroundWorkerREST.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerREST_DoWork);
            this.backgroundWorkerREST.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerREST_RunWorkerCompleted);
            this.backgroundWorkerREST.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerREST_ProgressChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelConnec,
            this.ProgressBarTRANS,
            this.toolStripStatusLabelStatus1,
            this.toolStripStatusLabelStatus2});
            this.statusStrip.Location = new System.Drawing.Point(0, 409);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(642, 22);
            this.statusStrip.TabIndex = 8;
            this.statusStrip.Text = "statusStrip1";
            // 
            // labelConnec
            // 
            this.labelConnec.Name = "labelConnec";
            this.labelConnec.Size = new System.Drawing.Size(121, 17);
            this.labelConnec.Text = "Appareil non branché";
            // 
            // ProgressBarTRANS
            // 
            this.ProgressBarTRANS.Name = "ProgressBarTRANS";
            this.ProgressBarTRANS.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabelStatus1
            // 
            this.toolStripStatusLabelStatus1.Name = "toolStripStatusLabelStatus1";
            this.toolStripStatusLabelStatus1.Size = new System.Drawing.Size(45, 17);
            this.toolStripStatusLabelStatus1.Text = "Status :";
            // 
            // toolStripStatusLabelStatus2
            // 
            this.toolStripStatusLabelStatus2.Name = "toolStripStatusLabelStatus2";
            this.toolStripStatusLabelStatus2.Size = new System.Drawing.Size(58, 17);
            this.toolStripStatusLabelStatus2.Text = "Non Actif";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(12, 374);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(618, 23);
            this.ProgressBar.TabIndex = 11;
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meuToolStripMenuItem,
            this.langueToolStripMenuItem});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip.Size = new System.Drawing.Size(642, 24);
            this.menuStrip.TabIndex = 12;
            // 
            // meuToolStripMenuItem
            // 
            this.meuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutToolStripMenuItem,
            this.MajToolStripMenuItem});
            this.meuToolStripMenuItem.Image = global::BackupHelper.Properties.Resources.Icon;
            this.meuToolStripMenuItem.Name = "meuToolStripMenuItem";
            this.meuToolStripMenuItem.Size = new System.Drawing.Size(112, 20);
            this.meuToolStripMenuItem.Text = "BackupHelper ";
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.AboutToolStripMenuItem.Text = "A propos";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // MajToolStripMenuItem
            // 
            this.MajToolStripMenuItem.Name = "MajToolStripMenuItem";
            this.MajToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.MajToolStripMenuItem.Text = "Mise à Jour";
            this.MajToolStripMenuItem.Click += new System.EventHandler(this.MajToolStripMenuItem_Click);
            // 
            // langueToolStripMenuItem
            // 
            this.langueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.françaisToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.langueToolStripMenuItem.Name = "langueToolStripMenuItem";
            this.langueToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.langueToolStripMenuItem.Text = "Langue";
            this.langueToolStripMenuItem.Visible = false;
            // 
            // françaisToolStripMenuItem
            // 
            this.françaisToolStripMenuItem.Enabled = false;
            this.françaisToolStripMenuItem.Name = "françaisToolStripMenuItem";
            this.françaisToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.françaisToolStripMenuItem.Text = "Français";
            this.françaisToolStripMenuItem.Click += new System.EventHandler(this.françaisToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BackupHelper.Properties.Resources.BackupHelperBann;
            this.pictureBox1.Location = new System.Drawing.Point(0, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(642, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 431);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "BackupHelper";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPageSAUV.ResumeLayout(false);
            this.tabPageSAUV.PerformLayout();
            this.tabPageREST.ResumeLayout(false);
            this.tabPageREST.PerformLayout();
            this.tabPageEXEC.ResumeLayout(false);
            this.tabPageEXEC.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxMESSsauv;
        private System.Windows.Forms.CheckBox checkBoxCONTACTSsauv;
        private System.Windows.Forms.CheckBox checkBoxDOWNsauv;
        private System.Windows.Forms.CheckBox checkBoxSOURCESsauv;
        private System.Windows.Forms.CheckBox checkBoxPHOTOSsauv;
        private System.Windows.Forms.Button buttonSAUV;
        private System.Windows.Forms.ListBox listBoxSAUV;
        private System.Windows.Forms.TextBox textBoxSAUV;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSAUV;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSAUV;
        private System.Windows.Forms.TabPage tabPageREST;
        private System.Windows.Forms.TabPage tabPageEXEC;
        private System.Windows.Forms.CheckBox checkBoxCONTACTSrest;
        private System.Windows.Forms.CheckBox checkBoxDOWNrest;
        private System.Windows.Forms.CheckBox checkBoxMESSrest;
        private System.Windows.Forms.CheckBox checkBoxSOURCESrest;
        private System.Windows.Forms.CheckBox checkBoxPHOTOSrest;
        private System.ComponentModel.BackgroundWorker backgroundWorkerREST;
        private System.Windows.Forms.Button buttonREST;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus2;
        private System.Windows.Forms.CheckBox checkBoxCYDIAAPPsauv;
        private System.Windows.Forms.CheckBox checkBoxCYDIAAPPrest;
        private System.Windows.Forms.Button buttonCMD;
        private System.Windows.Forms.TextBox textBoxCMDToExec;
        private System.Windows.Forms.RichTextBox richTextBoxCMDOutput;
        private System.Windows.Forms.ToolStripStatusLabel labelConnec;
        private System.Windows.Forms.Button buttonDelSauv;
        private System.Windows.Forms.ToolStripProgressBar ProgressBarTRANS;
        private System.Windows.Forms.CheckBox checkBoxPREFSsauv;
        private System.Windows.Forms.CheckBox checkBoxPREFSrest;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem meuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MajToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem langueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem françaisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
    }
}
