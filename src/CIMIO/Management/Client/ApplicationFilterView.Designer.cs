namespace BelneLia.CIMIO.Management.Client
{
    partial class ApplicationFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationFilter));
            this.filterList = new System.Windows.Forms.ListBox();
            this.targetName = new System.Windows.Forms.ComboBox();
            this.useSeparateLog = new System.Windows.Forms.CheckBox();
            this.separateLogFile = new System.Windows.Forms.TextBox();
            this.logon = new System.Windows.Forms.RadioButton();
            this.logoff = new System.Windows.Forms.RadioButton();
            this.logFileLabel = new System.Windows.Forms.Label();
            this.filterSettingGroup = new System.Windows.Forms.GroupBox();
            this.removeSelectedFilter = new System.Windows.Forms.Button();
            this.addupdateFilter = new System.Windows.Forms.Button();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.filterSettingGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // filterList
            // 
            this.filterList.FormattingEnabled = true;
            this.filterList.Location = new System.Drawing.Point(10, 16);
            this.filterList.Name = "filterList";
            this.filterList.Size = new System.Drawing.Size(451, 82);
            this.filterList.TabIndex = 1;
            this.filterList.SelectedIndexChanged += new System.EventHandler(this.filterList_SelectedIndexChanged);
            // 
            // targetName
            // 
            this.targetName.FormattingEnabled = true;
            this.targetName.Location = new System.Drawing.Point(6, 45);
            this.targetName.Name = "targetName";
            this.targetName.Size = new System.Drawing.Size(178, 21);
            this.targetName.TabIndex = 5;
            // 
            // useSeparateLog
            // 
            this.useSeparateLog.AutoSize = true;
            this.useSeparateLog.Enabled = false;
            this.useSeparateLog.Location = new System.Drawing.Point(190, 46);
            this.useSeparateLog.Name = "useSeparateLog";
            this.useSeparateLog.Size = new System.Drawing.Size(109, 17);
            this.useSeparateLog.TabIndex = 6;
            this.useSeparateLog.Text = "Separate log file?";
            this.useSeparateLog.UseVisualStyleBackColor = true;
            this.useSeparateLog.CheckedChanged += new System.EventHandler(this.useSeparateLog_CheckedChanged);
            // 
            // separateLogFile
            // 
            this.separateLogFile.Enabled = false;
            this.separateLogFile.Location = new System.Drawing.Point(321, 46);
            this.separateLogFile.Name = "separateLogFile";
            this.separateLogFile.Size = new System.Drawing.Size(134, 20);
            this.separateLogFile.TabIndex = 7;
            // 
            // logon
            // 
            this.logon.AutoSize = true;
            this.logon.Location = new System.Drawing.Point(28, 22);
            this.logon.Name = "logon";
            this.logon.Size = new System.Drawing.Size(39, 17);
            this.logon.TabIndex = 3;
            this.logon.Text = "On";
            this.logon.UseVisualStyleBackColor = true;
            // 
            // logoff
            // 
            this.logoff.AutoSize = true;
            this.logoff.Checked = true;
            this.logoff.Location = new System.Drawing.Point(97, 22);
            this.logoff.Name = "logoff";
            this.logoff.Size = new System.Drawing.Size(41, 17);
            this.logoff.TabIndex = 4;
            this.logoff.TabStop = true;
            this.logoff.Text = "Off";
            this.logoff.UseVisualStyleBackColor = true;
            this.logoff.CheckedChanged += new System.EventHandler(this.logoff_CheckedChanged);
            // 
            // logFileLabel
            // 
            this.logFileLabel.AutoSize = true;
            this.logFileLabel.Enabled = false;
            this.logFileLabel.Location = new System.Drawing.Point(325, 26);
            this.logFileLabel.Name = "logFileLabel";
            this.logFileLabel.Size = new System.Drawing.Size(41, 13);
            this.logFileLabel.TabIndex = 5;
            this.logFileLabel.Text = "Log file";
            // 
            // filterSettingGroup
            // 
            this.filterSettingGroup.Controls.Add(this.logFileLabel);
            this.filterSettingGroup.Controls.Add(this.logoff);
            this.filterSettingGroup.Controls.Add(this.logon);
            this.filterSettingGroup.Controls.Add(this.separateLogFile);
            this.filterSettingGroup.Controls.Add(this.useSeparateLog);
            this.filterSettingGroup.Controls.Add(this.targetName);
            this.filterSettingGroup.Location = new System.Drawing.Point(4, 136);
            this.filterSettingGroup.Name = "filterSettingGroup";
            this.filterSettingGroup.Size = new System.Drawing.Size(465, 130);
            this.filterSettingGroup.TabIndex = 3;
            this.filterSettingGroup.TabStop = false;
            this.filterSettingGroup.Text = "Application";
            // 
            // removeSelectedFilter
            // 
            this.removeSelectedFilter.Enabled = false;
            this.removeSelectedFilter.Location = new System.Drawing.Point(357, 104);
            this.removeSelectedFilter.Name = "removeSelectedFilter";
            this.removeSelectedFilter.Size = new System.Drawing.Size(102, 23);
            this.removeSelectedFilter.TabIndex = 2;
            this.removeSelectedFilter.Text = "Remove selected";
            this.removeSelectedFilter.UseVisualStyleBackColor = true;
            this.removeSelectedFilter.Click += new System.EventHandler(this.removeSelectedFilter_Click);
            // 
            // addupdateFilter
            // 
            this.addupdateFilter.Location = new System.Drawing.Point(357, 233);
            this.addupdateFilter.Name = "addupdateFilter";
            this.addupdateFilter.Size = new System.Drawing.Size(102, 23);
            this.addupdateFilter.TabIndex = 8;
            this.addupdateFilter.Text = "Add/Update";
            this.addupdateFilter.UseVisualStyleBackColor = true;
            this.addupdateFilter.Click += new System.EventHandler(this.addupdateFilter_Click);
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(284, 272);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(75, 23);
            this.okbutton.TabIndex = 9;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbutton
            // 
            this.cancelbutton.Location = new System.Drawing.Point(384, 272);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.cancelbutton.TabIndex = 10;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // ApplicationFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 305);
            this.Controls.Add(this.cancelbutton);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.addupdateFilter);
            this.Controls.Add(this.removeSelectedFilter);
            this.Controls.Add(this.filterSettingGroup);
            this.Controls.Add(this.filterList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ApplicationFilter";
            this.Load += new System.EventHandler(this.ApplicationFilter_Load);
            this.filterSettingGroup.ResumeLayout(false);
            this.filterSettingGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        
        private System.Windows.Forms.ListBox filterList;
        private System.Windows.Forms.ComboBox targetName;
        private System.Windows.Forms.CheckBox useSeparateLog;
        private System.Windows.Forms.TextBox separateLogFile;
        private System.Windows.Forms.RadioButton logon;
        private System.Windows.Forms.RadioButton logoff;
        private System.Windows.Forms.Label logFileLabel;
        private System.Windows.Forms.GroupBox filterSettingGroup;
        private System.Windows.Forms.Button removeSelectedFilter;
        private System.Windows.Forms.Button addupdateFilter;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
    }
}
