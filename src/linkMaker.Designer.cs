namespace linkMaker
{
    partial class linkMaker
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.showLog = new System.Windows.Forms.LinkLabel();
            this.quitBtn = new System.Windows.Forms.Button();
            this.settingsBtn = new System.Windows.Forms.Button();
            this.hideBtn = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipper = new System.Windows.Forms.ToolTip(this.components);
            this.chooseFileBtn = new System.Windows.Forms.Button();
            this.chooseDestBtn = new System.Windows.Forms.Button();
            this.junctionRadio = new System.Windows.Forms.RadioButton();
            this.symLinkRadio = new System.Windows.Forms.RadioButton();
            this.shortcutRadio = new System.Windows.Forms.RadioButton();
            this.nameText = new System.Windows.Forms.TextBox();
            this.targetText = new System.Windows.Forms.TextBox();
            this.argsBox = new System.Windows.Forms.TextBox();
            this.argsLabel = new System.Windows.Forms.Label();
            this.notifyTimer = new System.Windows.Forms.Timer(this.components);
            this.pipeWorker = new System.ComponentModel.BackgroundWorker();
            this.lastLog = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OKBtn = new System.Windows.Forms.Button();
            this.targetPicker = new System.Windows.Forms.OpenFileDialog();
            this.validTargetInfo = new System.Windows.Forms.Label();
            this.destPicker = new System.Windows.Forms.SaveFileDialog();
            this.trayMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // showLog
            // 
            this.showLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.showLog.AutoSize = true;
            this.showLog.Location = new System.Drawing.Point(128, 210);
            this.showLog.Name = "showLog";
            this.showLog.Size = new System.Drawing.Size(34, 13);
            this.showLog.TabIndex = 15;
            this.showLog.TabStop = true;
            this.showLog.Text = "Log...";
            this.showLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.showLog_LinkClicked);
            // 
            // quitBtn
            // 
            this.quitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.quitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.quitBtn.Location = new System.Drawing.Point(448, 204);
            this.quitBtn.Name = "quitBtn";
            this.quitBtn.Size = new System.Drawing.Size(74, 23);
            this.quitBtn.TabIndex = 9;
            this.quitBtn.Text = "Cancel";
            this.quitBtn.UseVisualStyleBackColor = true;
            this.quitBtn.Click += new System.EventHandler(this.quitBtn_Click);
            // 
            // settingsBtn
            // 
            this.settingsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.settingsBtn.Location = new System.Drawing.Point(12, 205);
            this.settingsBtn.Name = "settingsBtn";
            this.settingsBtn.Size = new System.Drawing.Size(110, 23);
            this.settingsBtn.TabIndex = 10;
            this.settingsBtn.Text = "Settings / About...";
            this.settingsBtn.UseVisualStyleBackColor = true;
            this.settingsBtn.Click += new System.EventHandler(this.settingsBtn_Click);
            // 
            // hideBtn
            // 
            this.hideBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.hideBtn.Location = new System.Drawing.Point(276, 204);
            this.hideBtn.Name = "hideBtn";
            this.hideBtn.Size = new System.Drawing.Size(74, 23);
            this.hideBtn.TabIndex = 11;
            this.hideBtn.Text = "Hide";
            this.hideBtn.UseVisualStyleBackColor = true;
            this.hideBtn.Click += new System.EventHandler(this.hideBtn_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.trayMenu;
            this.notifyIcon.Text = "linkMaker";
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // trayMenu
            // 
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.trayMenu.Name = "trayMenu";
            this.trayMenu.ShowImageMargin = false;
            this.trayMenu.Size = new System.Drawing.Size(79, 54);
            this.trayMenu.Text = "Tray Menu";
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(78, 22);
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(75, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(78, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // chooseFileBtn
            // 
            this.chooseFileBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chooseFileBtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chooseFileBtn.Location = new System.Drawing.Point(491, 24);
            this.chooseFileBtn.Name = "chooseFileBtn";
            this.chooseFileBtn.Size = new System.Drawing.Size(39, 22);
            this.chooseFileBtn.TabIndex = 2;
            this.chooseFileBtn.Text = "...";
            this.toolTipper.SetToolTip(this.chooseFileBtn, "Pick Target File/Folder");
            this.chooseFileBtn.UseVisualStyleBackColor = true;
            this.chooseFileBtn.Click += new System.EventHandler(this.chooseFileBtn_Click);
            // 
            // chooseDestBtn
            // 
            this.chooseDestBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chooseDestBtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chooseDestBtn.Location = new System.Drawing.Point(491, 127);
            this.chooseDestBtn.Name = "chooseDestBtn";
            this.chooseDestBtn.Size = new System.Drawing.Size(39, 22);
            this.chooseDestBtn.TabIndex = 7;
            this.chooseDestBtn.Text = "...";
            this.toolTipper.SetToolTip(this.chooseDestBtn, "Pick Link File/Folder");
            this.chooseDestBtn.UseVisualStyleBackColor = true;
            this.chooseDestBtn.Click += new System.EventHandler(this.chooseDestBtn_Click);
            // 
            // junctionRadio
            // 
            this.junctionRadio.AutoSize = true;
            this.junctionRadio.Location = new System.Drawing.Point(276, 19);
            this.junctionRadio.Name = "junctionRadio";
            this.junctionRadio.Size = new System.Drawing.Size(140, 17);
            this.junctionRadio.TabIndex = 5;
            this.junctionRadio.TabStop = true;
            this.junctionRadio.Text = "NTFS Junction/Hardlink";
            this.toolTipper.SetToolTip(this.junctionRadio, "ctrl+j");
            this.junctionRadio.UseVisualStyleBackColor = true;
            this.junctionRadio.CheckedChanged += new System.EventHandler(this.junctionRadio_CheckedChanged);
            // 
            // symLinkRadio
            // 
            this.symLinkRadio.AutoSize = true;
            this.symLinkRadio.Location = new System.Drawing.Point(155, 19);
            this.symLinkRadio.Name = "symLinkRadio";
            this.symLinkRadio.Size = new System.Drawing.Size(90, 17);
            this.symLinkRadio.TabIndex = 4;
            this.symLinkRadio.TabStop = true;
            this.symLinkRadio.Text = "Symbolic Link";
            this.toolTipper.SetToolTip(this.symLinkRadio, "ctrl+L");
            this.symLinkRadio.UseVisualStyleBackColor = true;
            this.symLinkRadio.CheckedChanged += new System.EventHandler(this.symLinkRadio_CheckedChanged);
            // 
            // shortcutRadio
            // 
            this.shortcutRadio.AutoSize = true;
            this.shortcutRadio.Location = new System.Drawing.Point(12, 19);
            this.shortcutRadio.Name = "shortcutRadio";
            this.shortcutRadio.Size = new System.Drawing.Size(112, 17);
            this.shortcutRadio.TabIndex = 3;
            this.shortcutRadio.TabStop = true;
            this.shortcutRadio.Text = "Windows Shortcut";
            this.toolTipper.SetToolTip(this.shortcutRadio, "ctrl+s");
            this.shortcutRadio.UseVisualStyleBackColor = true;
            this.shortcutRadio.CheckedChanged += new System.EventHandler(this.shortcutRadio_CheckedChanged);
            // 
            // nameText
            // 
            this.nameText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameText.Location = new System.Drawing.Point(16, 128);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(469, 20);
            this.nameText.TabIndex = 6;
            this.toolTipper.SetToolTip(this.nameText, "Path to the Link or Shortcut that will be created.");
            this.nameText.TextChanged += new System.EventHandler(this.nameText_TextChanged);
            this.nameText.Enter += new System.EventHandler(this.nameText_Enter);
            // 
            // targetText
            // 
            this.targetText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.targetText.Location = new System.Drawing.Point(16, 25);
            this.targetText.Name = "targetText";
            this.targetText.Size = new System.Drawing.Size(469, 20);
            this.targetText.TabIndex = 1;
            this.toolTipper.SetToolTip(this.targetText, "Path to the item that will be linked to.");
            this.targetText.TextChanged += new System.EventHandler(this.targetText_TextChanged);
            // 
            // argsBox
            // 
            this.argsBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.argsBox.Location = new System.Drawing.Point(122, 154);
            this.argsBox.Name = "argsBox";
            this.argsBox.Size = new System.Drawing.Size(363, 20);
            this.argsBox.TabIndex = 30;
            this.toolTipper.SetToolTip(this.argsBox, "Command line paramenters to send with this shortcut.");
            // 
            // argsLabel
            // 
            this.argsLabel.AutoSize = true;
            this.argsLabel.Location = new System.Drawing.Point(16, 157);
            this.argsLabel.Name = "argsLabel";
            this.argsLabel.Size = new System.Drawing.Size(102, 13);
            this.argsLabel.TabIndex = 31;
            this.argsLabel.Text = "Optional Arguments:";
            this.toolTipper.SetToolTip(this.argsLabel, "Command line paramenters to send with this shortcut.");
            // 
            // notifyTimer
            // 
            this.notifyTimer.Interval = 300;
            this.notifyTimer.Tick += new System.EventHandler(this.notifyTimer_Tick);
            // 
            // pipeWorker
            // 
            this.pipeWorker.WorkerReportsProgress = true;
            this.pipeWorker.WorkerSupportsCancellation = true;
            this.pipeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.pipeWorker_DoWork);
            this.pipeWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.pipeWorker_ProgressChanged);
            // 
            // lastLog
            // 
            this.lastLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lastLog.AutoEllipsis = true;
            this.lastLog.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lastLog.Location = new System.Drawing.Point(168, 210);
            this.lastLog.Name = "lastLog";
            this.lastLog.Size = new System.Drawing.Size(215, 13);
            this.lastLog.TabIndex = 18;
            this.lastLog.Text = "Last Log Message";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.junctionRadio);
            this.groupBox1.Controls.Add(this.symLinkRadio);
            this.groupBox1.Controls.Add(this.shortcutRadio);
            this.groupBox1.Location = new System.Drawing.Point(16, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(514, 52);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Link Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Link Location + Name    (Where to put the link we are creating)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Link Target   (What we are linking to)";
            // 
            // OKBtn
            // 
            this.OKBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKBtn.Location = new System.Drawing.Point(356, 204);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(74, 23);
            this.OKBtn.TabIndex = 8;
            this.OKBtn.Text = "OK / Create";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // targetPicker
            // 
            this.targetPicker.AddExtension = false;
            this.targetPicker.AutoUpgradeEnabled = false;
            this.targetPicker.CheckFileExists = false;
            this.targetPicker.DereferenceLinks = false;
            this.targetPicker.FileName = "{Press Open to select the parent folder}";
            this.targetPicker.Multiselect = true;
            this.targetPicker.RestoreDirectory = true;
            this.targetPicker.ValidateNames = false;
            // 
            // validTargetInfo
            // 
            this.validTargetInfo.AutoSize = true;
            this.validTargetInfo.ForeColor = System.Drawing.Color.DarkRed;
            this.validTargetInfo.Location = new System.Drawing.Point(204, 9);
            this.validTargetInfo.Name = "validTargetInfo";
            this.validTargetInfo.Size = new System.Drawing.Size(136, 13);
            this.validTargetInfo.TabIndex = 29;
            this.validTargetInfo.Text = "Type or Pick a file or folder.";
            // 
            // destPicker
            // 
            this.destPicker.AddExtension = false;
            this.destPicker.RestoreDirectory = true;
            // 
            // linkMaker
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.quitBtn;
            this.ClientSize = new System.Drawing.Size(542, 231);
            this.Controls.Add(this.argsLabel);
            this.Controls.Add(this.argsBox);
            this.Controls.Add(this.validTargetInfo);
            this.Controls.Add(this.chooseDestBtn);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.chooseFileBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.targetText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.hideBtn);
            this.Controls.Add(this.lastLog);
            this.Controls.Add(this.settingsBtn);
            this.Controls.Add(this.showLog);
            this.Controls.Add(this.quitBtn);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(465, 250);
            this.Name = "linkMaker";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "linkMaker";
            this.Activated += new System.EventHandler(this.linkMaker_Activated);
            this.Deactivate += new System.EventHandler(this.linkMaker_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.linkMaker_FormClosing);
            this.Load += new System.EventHandler(this.linkMaker_Load);
            this.Shown += new System.EventHandler(this.linkMaker_Shown);
            this.ResizeEnd += new System.EventHandler(this.linkMaker_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.linkMaker_KeyDown);
            this.Resize += new System.EventHandler(this.linkMaker_Resize);
            this.trayMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel showLog;
        private System.Windows.Forms.Button quitBtn;
        private System.Windows.Forms.Button settingsBtn;
        private System.Windows.Forms.Button hideBtn;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTipper;
        private System.Windows.Forms.Timer notifyTimer;
        private System.ComponentModel.BackgroundWorker pipeWorker;
        private System.Windows.Forms.Label lastLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton junctionRadio;
        private System.Windows.Forms.RadioButton symLinkRadio;
        private System.Windows.Forms.RadioButton shortcutRadio;
        private System.Windows.Forms.TextBox nameText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox targetText;
        private System.Windows.Forms.Button chooseFileBtn;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button chooseDestBtn;
        private System.Windows.Forms.OpenFileDialog targetPicker;
        private System.Windows.Forms.Label validTargetInfo;
        private System.Windows.Forms.SaveFileDialog destPicker;
        private System.Windows.Forms.TextBox argsBox;
        private System.Windows.Forms.Label argsLabel;


    }
}
