namespace BackupHelper
{
    partial class DebInstaller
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
            this.buttonINSTALL = new System.Windows.Forms.Button();
            this.listBoxFILE = new System.Windows.Forms.ListBox();
            this.buttonBROWSE = new System.Windows.Forms.Button();
            this.openFileDialogDEB = new System.Windows.Forms.OpenFileDialog();
            this.labelTITLE = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelSTATUS1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSTATUS2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelAUTHOR = new System.Windows.Forms.Label();
            this.progressBarTOTAL = new System.Windows.Forms.ProgressBar();
            this.backgroundWorkerDEB = new System.ComponentModel.BackgroundWorker();
            this.progressBarTRANS = new System.Windows.Forms.ProgressBar();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonINSTALL
            // 
            this.buttonINSTALL.Enabled = false;
            this.buttonINSTALL.Location = new System.Drawing.Point(51, 277);
            this.buttonINSTALL.Name = "buttonINSTALL";
            this.buttonINSTALL.Size = new System.Drawing.Size(193, 32);
            this.buttonINSTALL.TabIndex = 0;
            this.buttonINSTALL.Text = "Appareil non branché";
            this.buttonINSTALL.UseVisualStyleBackColor = true;
            this.buttonINSTALL.Click += new System.EventHandler(this.buttonINSTALL_Click);
            // 
            // listBoxFILE
            // 
            this.listBoxFILE.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxFILE.FormattingEnabled = true;
            this.listBoxFILE.Location = new System.Drawing.Point(12, 51);
            this.listBoxFILE.Name = "listBoxFILE";
            this.listBoxFILE.Size = new System.Drawing.Size(271, 186);
            this.listBoxFILE.TabIndex = 2;
            // 
            // buttonBROWSE
            // 
            this.buttonBROWSE.Location = new System.Drawing.Point(110, 248);
            this.buttonBROWSE.Name = "buttonBROWSE";
            this.buttonBROWSE.Size = new System.Drawing.Size(75, 23);
            this.buttonBROWSE.TabIndex = 3;
            this.buttonBROWSE.Text = "Parcourir";
            this.buttonBROWSE.UseVisualStyleBackColor = true;
            this.buttonBROWSE.Click += new System.EventHandler(this.buttonBROWSE_Click);
            // 
            // openFileDialogDEB
            // 
            this.openFileDialogDEB.FileName = "*.deb";
            this.openFileDialogDEB.Filter = "Fichiers deb|*.deb";
            this.openFileDialogDEB.Multiselect = true;
            // 
            // labelTITLE
            // 
            this.labelTITLE.AutoSize = true;
            this.labelTITLE.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTITLE.Location = new System.Drawing.Point(95, 9);
            this.labelTITLE.Name = "labelTITLE";
            this.labelTITLE.Size = new System.Drawing.Size(114, 23);
            this.labelTITLE.TabIndex = 4;
            this.labelTITLE.Text = "Deb Manager";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelSTATUS1,
            this.toolStripStatusLabelSTATUS2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 370);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(295, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelSTATUS1
            // 
            this.toolStripStatusLabelSTATUS1.Name = "toolStripStatusLabelSTATUS1";
            this.toolStripStatusLabelSTATUS1.Size = new System.Drawing.Size(45, 17);
            this.toolStripStatusLabelSTATUS1.Text = "Status :";
            // 
            // toolStripStatusLabelSTATUS2
            // 
            this.toolStripStatusLabelSTATUS2.Name = "toolStripStatusLabelSTATUS2";
            this.toolStripStatusLabelSTATUS2.Size = new System.Drawing.Size(58, 17);
            this.toolStripStatusLabelSTATUS2.Text = "Non Actif";
            // 
            // labelAUTHOR
            // 
            this.labelAUTHOR.AutoSize = true;
            this.labelAUTHOR.Location = new System.Drawing.Point(221, 377);
            this.labelAUTHOR.Name = "labelAUTHOR";
            this.labelAUTHOR.Size = new System.Drawing.Size(72, 13);
            this.labelAUTHOR.TabIndex = 8;
            this.labelAUTHOR.Text = "By jdoe_1234";
            // 
            // progressBarTOTAL
            // 
            this.progressBarTOTAL.Location = new System.Drawing.Point(51, 315);
            this.progressBarTOTAL.Name = "progressBarTOTAL";
            this.progressBarTOTAL.Size = new System.Drawing.Size(193, 23);
            this.progressBarTOTAL.TabIndex = 9;
            // 
            // backgroundWorkerDEB
            // 
            this.backgroundWorkerDEB.WorkerReportsProgress = true;
            this.backgroundWorkerDEB.WorkerSupportsCancellation = true;
            this.backgroundWorkerDEB.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDEB_DoWork);
            this.backgroundWorkerDEB.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDEB_RunWorkerCompleted);
            this.backgroundWorkerDEB.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerDEB_ProgressChanged);
            // 
            // progressBarTRANS
            // 
            this.progressBarTRANS.Location = new System.Drawing.Point(56, 348);
            this.progressBarTRANS.Name = "progressBarTRANS";
            this.progressBarTRANS.Size = new System.Drawing.Size(183, 15);
            this.progressBarTRANS.TabIndex = 10;
            // 
            // DebInstaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 392);
            this.Controls.Add(this.progressBarTRANS);
            this.Controls.Add(this.progressBarTOTAL);
            this.Controls.Add(this.labelAUTHOR);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.labelTITLE);
            this.Controls.Add(this.buttonBROWSE);
            this.Controls.Add(this.listBoxFILE);
            this.Controls.Add(this.buttonINSTALL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "DebInstaller";
            this.Text = "Deb Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DebInstaller_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonINSTALL;
        private System.Windows.Forms.ListBox listBoxFILE;
        private System.Windows.Forms.Button buttonBROWSE;
        private System.Windows.Forms.OpenFileDialog openFileDialogDEB;
        private System.Windows.Forms.Label labelTITLE;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSTATUS1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSTATUS2;
        private System.Windows.Forms.Label labelAUTHOR;
        private System.Windows.Forms.ProgressBar progressBarTOTAL;
        private System.ComponentModel.BackgroundWorker backgroundWorkerDEB;
        private System.Windows.Forms.ProgressBar progressBarTRANS;
    }
}
