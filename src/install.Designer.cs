namespace MerlinAutoInstall
{
    partial class Install
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Install));
            this.label9 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.butStart = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.rtbsystemMessages = new System.Windows.Forms.RichTextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblPercentage = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.butSavePrintInstallLog = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.butRebootPC = new System.Windows.Forms.Button();
            this.tbListExitCodes = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.rtbsystemMessagesViewer = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.kryptonHeader2 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.ControlsHeaderGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ControlsHeaderGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ControlsHeaderGroupBox.Panel)).BeginInit();
            this.ControlsHeaderGroupBox.Panel.SuspendLayout();
            this.ControlsHeaderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label9.Location = new System.Drawing.Point(284, 155);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(131, 14);
            this.label9.TabIndex = 86;
            this.label9.Text = "Installation Progress:";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(284, 177);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(573, 23);
            this.progressBar1.TabIndex = 85;
            // 
            // butStart
            // 
            this.butStart.BackColor = System.Drawing.Color.Transparent;
            this.butStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.butStart.FlatAppearance.BorderSize = 0;
            this.butStart.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.butStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.butStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butStart.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F);
            this.butStart.ForeColor = System.Drawing.Color.Gainsboro;
            this.butStart.Image = ((System.Drawing.Image)(resources.GetObject("butStart.Image")));
            this.butStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butStart.Location = new System.Drawing.Point(3, 12);
            this.butStart.Name = "butStart";
            this.butStart.Size = new System.Drawing.Size(179, 58);
            this.butStart.TabIndex = 84;
            this.butStart.Text = "            Start Installation";
            this.butStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.butStart, "Starts the Installation Process");
            this.butStart.UseVisualStyleBackColor = false;
            this.butStart.Click += new System.EventHandler(this.butStart_Click);
            this.butStart.MouseLeave += new System.EventHandler(this.butStart_MouseLeave);
            this.butStart.MouseHover += new System.EventHandler(this.butStart_MouseHover);
            // 
            // butClose
            // 
            this.butClose.BackColor = System.Drawing.Color.Transparent;
            this.butClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.butClose.FlatAppearance.BorderSize = 0;
            this.butClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.butClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.butClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butClose.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F);
            this.butClose.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.butClose.Image = ((System.Drawing.Image)(resources.GetObject("butClose.Image")));
            this.butClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butClose.Location = new System.Drawing.Point(3, 345);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(179, 58);
            this.butClose.TabIndex = 83;
            this.butClose.Text = "         Quit Auto Installer";
            this.butClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.butClose, "Close and Quit this Application.");
            this.butClose.UseVisualStyleBackColor = false;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            this.butClose.MouseLeave += new System.EventHandler(this.butClose_MouseLeave);
            this.butClose.MouseHover += new System.EventHandler(this.butClose_MouseHover);
            // 
            // rtbsystemMessages
            // 
            this.rtbsystemMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbsystemMessages.Font = new System.Drawing.Font("Calibri", 10F);
            this.rtbsystemMessages.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rtbsystemMessages.Location = new System.Drawing.Point(220, 299);
            this.rtbsystemMessages.Name = "rtbsystemMessages";
            this.rtbsystemMessages.Size = new System.Drawing.Size(629, 192);
            this.rtbsystemMessages.TabIndex = 107;
            this.rtbsystemMessages.Text = "";
            this.rtbsystemMessages.TextChanged += new System.EventHandler(this.rtbsystemMessages_TextChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblPercentage
            // 
            this.lblPercentage.AccessibleDescription = "";
            this.lblPercentage.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentage.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPercentage.Location = new System.Drawing.Point(804, 205);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(36, 17);
            this.lblPercentage.TabIndex = 109;
            this.lblPercentage.Text = "0";
            this.lblPercentage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.Location = new System.Drawing.Point(842, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 14);
            this.label2.TabIndex = 110;
            this.label2.Text = "%";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // butSavePrintInstallLog
            // 
            this.butSavePrintInstallLog.BackColor = System.Drawing.Color.Transparent;
            this.butSavePrintInstallLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butSavePrintInstallLog.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.butSavePrintInstallLog.FlatAppearance.BorderSize = 0;
            this.butSavePrintInstallLog.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.butSavePrintInstallLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butSavePrintInstallLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.butSavePrintInstallLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butSavePrintInstallLog.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F);
            this.butSavePrintInstallLog.ForeColor = System.Drawing.Color.Gainsboro;
            this.butSavePrintInstallLog.Image = ((System.Drawing.Image)(resources.GetObject("butSavePrintInstallLog.Image")));
            this.butSavePrintInstallLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butSavePrintInstallLog.Location = new System.Drawing.Point(3, 81);
            this.butSavePrintInstallLog.Name = "butSavePrintInstallLog";
            this.butSavePrintInstallLog.Size = new System.Drawing.Size(179, 73);
            this.butSavePrintInstallLog.TabIndex = 112;
            this.butSavePrintInstallLog.Text = "Save / Print Log";
            this.butSavePrintInstallLog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.butSavePrintInstallLog, "Saves the contents of system messages box to the text file MerlinInstallLog.txt in directory created on c:\\MerlinInstallLogs");
            this.butSavePrintInstallLog.UseVisualStyleBackColor = false;
            this.butSavePrintInstallLog.Click += new System.EventHandler(this.butSavePrintInstallLog_Click);
            this.butSavePrintInstallLog.MouseLeave += new System.EventHandler(this.butSavePrintInstallLog_MouseLeave);
            this.butSavePrintInstallLog.MouseHover += new System.EventHandler(this.butSavePrintInstallLog_MouseHover);
            // 
            // butRebootPC
            // 
            this.butRebootPC.BackColor = System.Drawing.Color.Transparent;
            this.butRebootPC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butRebootPC.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.butRebootPC.FlatAppearance.BorderSize = 0;
            this.butRebootPC.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.butRebootPC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butRebootPC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.butRebootPC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butRebootPC.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F);
            this.butRebootPC.ForeColor = System.Drawing.Color.Gainsboro;
            this.butRebootPC.Image = ((System.Drawing.Image)(resources.GetObject("butRebootPC.Image")));
            this.butRebootPC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butRebootPC.Location = new System.Drawing.Point(3, 160);
            this.butRebootPC.Name = "butRebootPC";
            this.butRebootPC.Size = new System.Drawing.Size(179, 58);
            this.butRebootPC.TabIndex = 113;
            this.butRebootPC.Text = "Reboot Computer ";
            this.butRebootPC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.butRebootPC, "This will initiate a reboot of your PC");
            this.butRebootPC.UseVisualStyleBackColor = false;
            this.butRebootPC.Click += new System.EventHandler(this.butRebootPC_Click);
            this.butRebootPC.MouseLeave += new System.EventHandler(this.butRebootPC_MouseLeave);
            this.butRebootPC.MouseHover += new System.EventHandler(this.butRebootPC_MouseHover);
            // 
            // tbListExitCodes
            // 
            this.tbListExitCodes.AlwaysActive = false;
            this.tbListExitCodes.BackColor = System.Drawing.Color.White;
            this.tbListExitCodes.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.tbListExitCodes.Location = new System.Drawing.Point(288, 533);
            this.tbListExitCodes.Name = "tbListExitCodes";
            this.tbListExitCodes.ReadOnly = true;
            this.tbListExitCodes.Size = new System.Drawing.Size(214, 26);
            this.tbListExitCodes.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.tbListExitCodes.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.tbListExitCodes.StateCommon.Border.Rounding = 4;
            this.tbListExitCodes.StateCommon.Border.Width = 2;
            this.tbListExitCodes.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.tbListExitCodes.StateNormal.Border.Rounding = 4;
            this.tbListExitCodes.StateNormal.Border.Width = 2;
            this.tbListExitCodes.TabIndex = 114;
            // 
            // kryptonManager1
            // 
            this.kryptonManager1.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2013;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(189, 109);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(93, 92);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 118;
            this.pictureBox2.TabStop = false;
            // 
            // rtbsystemMessagesViewer
            // 
            this.rtbsystemMessagesViewer.AlwaysActive = false;
            this.rtbsystemMessagesViewer.Location = new System.Drawing.Point(209, 292);
            this.rtbsystemMessagesViewer.Name = "rtbsystemMessagesViewer";
            this.rtbsystemMessagesViewer.Size = new System.Drawing.Size(656, 207);
            this.rtbsystemMessagesViewer.StateActive.Border.Color1 = System.Drawing.Color.DodgerBlue;
            this.rtbsystemMessagesViewer.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.rtbsystemMessagesViewer.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.rtbsystemMessagesViewer.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.rtbsystemMessagesViewer.StateCommon.Border.Rounding = 4;
            this.rtbsystemMessagesViewer.StateCommon.Border.Width = 2;
            this.rtbsystemMessagesViewer.TabIndex = 119;
            this.rtbsystemMessagesViewer.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label4.Location = new System.Drawing.Point(290, 511);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 14);
            this.label4.TabIndex = 120;
            this.label4.Text = "Exit Code Summary:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(209, 505);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(71, 66);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 121;
            this.pictureBox3.TabStop = false;
            // 
            // kryptonHeader2
            // 
            this.kryptonHeader2.AutoSize = false;
            this.kryptonHeader2.Location = new System.Drawing.Point(188, 226);
            this.kryptonHeader2.Name = "kryptonHeader2";
            this.kryptonHeader2.Size = new System.Drawing.Size(690, 58);
            this.kryptonHeader2.TabIndex = 122;
            this.kryptonHeader2.Values.Description = "(installation messages exported as MerlinIstallLog.txt).";
            this.kryptonHeader2.Values.Heading = "System Messages";
            this.kryptonHeader2.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeader2.Values.Image")));
            // 
            // ControlsHeaderGroupBox
            // 
            this.ControlsHeaderGroupBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this.ControlsHeaderGroupBox.Location = new System.Drawing.Point(0, 109);
            this.ControlsHeaderGroupBox.Name = "ControlsHeaderGroupBox";
            // 
            // ControlsHeaderGroupBox.Panel
            // 
            this.ControlsHeaderGroupBox.Panel.Controls.Add(this.butStart);
            this.ControlsHeaderGroupBox.Panel.Controls.Add(this.butClose);
            this.ControlsHeaderGroupBox.Panel.Controls.Add(this.butSavePrintInstallLog);
            this.ControlsHeaderGroupBox.Panel.Controls.Add(this.butRebootPC);
            this.ControlsHeaderGroupBox.Size = new System.Drawing.Size(187, 484);
            this.ControlsHeaderGroupBox.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.ControlsHeaderGroupBox.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Franklin Gothic Demi Cond", 14F);
            this.ControlsHeaderGroupBox.TabIndex = 161;
            this.ControlsHeaderGroupBox.ValuesPrimary.Heading = "Controls";
            this.ControlsHeaderGroupBox.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("ControlsHeaderGroupBox.ValuesPrimary.Image")));
            this.ControlsHeaderGroupBox.ValuesSecondary.Heading = "User Controls";
            // 
            // buttonSpecHeaderGroup2
            // 
            this.buttonSpecHeaderGroup2.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.buttonSpecHeaderGroup2.UniqueName = "1633C7514AB6491FD697F862E6D6473E";
            this.buttonSpecHeaderGroup2.Click += new System.EventHandler(this.buttonSpecHeaderGroup2_Click);
            // 
            // Install
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(878, 593);
            this.Controls.Add(this.ControlsHeaderGroupBox);
            this.Controls.Add(this.kryptonHeader2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rtbsystemMessagesViewer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblPercentage);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tbListExitCodes);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.rtbsystemMessages);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Install";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Merlin Customer Edition Automated Installer";
            this.Load += new System.EventHandler(this.Install_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ControlsHeaderGroupBox.Panel)).EndInit();
            this.ControlsHeaderGroupBox.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ControlsHeaderGroupBox)).EndInit();
            this.ControlsHeaderGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.RichTextBox rtbsystemMessages;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblPercentage;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button butStart;
        public System.Windows.Forms.Button butSavePrintInstallLog;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button butRebootPC;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox tbListExitCodes;
        private System.Windows.Forms.Label label3;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox rtbsystemMessagesViewer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup ControlsHeaderGroupBox;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
    }
}
