namespace linkMaker
{
    partial class settings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cancleBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.CheckBox addToNewMenuCheck;
        private System.Windows.Forms.CheckBox addToDragDropMenuCheck;
        private System.Windows.Forms.RichTextBox about;
        private System.Windows.Forms.CheckBox noElevationCheck;
        private System.Windows.Forms.CheckBox keepOpenCheck;
        private System.Windows.Forms.Label label1;
        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.about = new System.Windows.Forms.RichTextBox();
            this.cancleBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.addToNewMenuCheck = new System.Windows.Forms.CheckBox();
            this.addToDragDropMenuCheck = new System.Windows.Forms.CheckBox();
            this.noElevationCheck = new System.Windows.Forms.CheckBox();
            this.keepOpenCheck = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.about);
            this.groupBox1.Location = new System.Drawing.Point(12, 126);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(452, 163);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "About";
            // 
            // about
            // 
            this.about.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.about.BackColor = System.Drawing.SystemColors.Control;
            this.about.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.about.DetectUrls = false;
            this.about.Location = new System.Drawing.Point(3, 14);
            this.about.Name = "about";
            this.about.ReadOnly = true;
            this.about.Size = new System.Drawing.Size(448, 145);
            this.about.TabIndex = 0;
            this.about.Text = "About text goes here..";
            // 
            // cancleBtn
            // 
            this.cancleBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancleBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancleBtn.Location = new System.Drawing.Point(384, 295);
            this.cancleBtn.Name = "cancleBtn";
            this.cancleBtn.Size = new System.Drawing.Size(67, 23);
            this.cancleBtn.TabIndex = 17;
            this.cancleBtn.Text = "Cancel";
            this.cancleBtn.UseVisualStyleBackColor = true;
            this.cancleBtn.Click += new System.EventHandler(this.cancleBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(292, 295);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(67, 23);
            this.okBtn.TabIndex = 16;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // addToNewMenuCheck
            // 
            this.addToNewMenuCheck.AutoSize = true;
            this.addToNewMenuCheck.Location = new System.Drawing.Point(12, 12);
            this.addToNewMenuCheck.Name = "addToNewMenuCheck";
            this.addToNewMenuCheck.Size = new System.Drawing.Size(155, 17);
            this.addToNewMenuCheck.TabIndex = 24;
            this.addToNewMenuCheck.Text = "Add to \'New\' Context Menu";
            this.addToNewMenuCheck.UseVisualStyleBackColor = true;
            // 
            // addToDragDropMenuCheck
            // 
            this.addToDragDropMenuCheck.AutoSize = true;
            this.addToDragDropMenuCheck.Location = new System.Drawing.Point(12, 35);
            this.addToDragDropMenuCheck.Name = "addToDragDropMenuCheck";
            this.addToDragDropMenuCheck.Size = new System.Drawing.Size(275, 17);
            this.addToDragDropMenuCheck.TabIndex = 25;
            this.addToDragDropMenuCheck.Text = "Add \'Create Link here\' to Right-Click DragDrop Menu";
            this.addToDragDropMenuCheck.UseVisualStyleBackColor = true;
            // 
            // noElevationCheck
            // 
            this.noElevationCheck.AutoSize = true;
            this.noElevationCheck.Location = new System.Drawing.Point(12, 58);
            this.noElevationCheck.Name = "noElevationCheck";
            this.noElevationCheck.Size = new System.Drawing.Size(459, 17);
            this.noElevationCheck.TabIndex = 26;
            this.noElevationCheck.Text = "Turn off Elevation (UAC ask for admin privileges) This usually disables symbolic " +
                "link creation.";
            this.noElevationCheck.UseVisualStyleBackColor = true;
            this.noElevationCheck.CheckedChanged += new System.EventHandler(this.noElevationCheck_CheckedChanged);
            // 
            // keepOpenCheck
            // 
            this.keepOpenCheck.AutoSize = true;
            this.keepOpenCheck.Location = new System.Drawing.Point(12, 80);
            this.keepOpenCheck.Name = "keepOpenCheck";
            this.keepOpenCheck.Size = new System.Drawing.Size(214, 17);
            this.keepOpenCheck.TabIndex = 27;
            this.keepOpenCheck.Text = "Keep linkMaker open after link creation ";
            this.keepOpenCheck.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(336, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "(the window\'s close button, or the Escape key, will still close the utility)";
            // 
            // settings
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancleBtn;
            this.ClientSize = new System.Drawing.Size(476, 331);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.keepOpenCheck);
            this.Controls.Add(this.noElevationCheck);
            this.Controls.Add(this.addToDragDropMenuCheck);
            this.Controls.Add(this.addToNewMenuCheck);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancleBtn);
            this.Controls.Add(this.okBtn);
            this.MinimumSize = new System.Drawing.Size(400, 360);
            this.Name = "settings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "linkMaker - Settings";
            this.Load += new System.EventHandler(this.settings_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
