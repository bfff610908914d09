/*
 * Shows a fixed-size dialog of checkboxes, each bound by hand to a same-named boolean in the
 * application settings. On Load every box is set from Settings.Default. Ok copies every box back,
 * saves, reloads and closes, while Cancel only closes, so unconfirmed changes are lost.
 * InitializeComponent builds the controls and subscribes the Load and Click handlers, so it must
 * run before the form is shown. Adding a setting means touching Load, Ok and InitializeComponent
 * alike.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValbeNor
{
    /// <summary>
    /// Chooses the file properties that Get filenames from folder exports, and whether the folder path is
    /// remembered and this dialog shown before each run.
    /// </summary>
    public class FormGetFilenamesFromFolderSettings : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the eleven file-property checkboxes; the two remaining checkboxes sit directly on
        /// the form below it.
        /// </summary>
        private global::System.Windows.Forms.GroupBox groupBoxFileProperties;

        private global::System.Windows.Forms.CheckBox checkBoxFullPathFileName;

        private global::System.Windows.Forms.CheckBox checkBoxFullPathDirectoryName;

        private global::System.Windows.Forms.CheckBox checkBoxParentDirectoryName;

        private global::System.Windows.Forms.CheckBox checkBoxFileName;

        private global::System.Windows.Forms.CheckBox checkBoxLink;

        private global::System.Windows.Forms.CheckBox checkBoxFileExtension;

        private global::System.Windows.Forms.CheckBox checkBoxFileSizeInBytes;

        private global::System.Windows.Forms.CheckBox checkBoxFileCreationTime;

        private global::System.Windows.Forms.CheckBox checkBoxFileLastAccessTime;

        private global::System.Windows.Forms.CheckBox checkBoxFileLastWriteTime;

        private global::System.Windows.Forms.CheckBox checkBoxFileIsReadOnly;

        private global::System.Windows.Forms.CheckBox checkBoxRememberFolderPath;

        private global::System.Windows.Forms.CheckBox checkBoxShowThisdialogbox;

        private global::System.Windows.Forms.Panel panel1;

        private global::System.Windows.Forms.Button buttonCancel;

        private global::System.Windows.Forms.Button buttonOk;

        private global::System.ComponentModel.IContainer components = null;

        public FormGetFilenamesFromFolderSettings()
        {
            // Must come first: it creates every control this class touches and subscribes the Load
            // handler, so without it the fields stay null and the boxes are never filled.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once per instance, before the form is first shown, so each new dialog starts from
        /// the last saved values rather than from what a previous instance's boxes held.
        /// </summary>
        private void FormGetFilenamesFromFolderSettings_Load(object sender, global::System.EventArgs e)
        {
            checkBoxFullPathFileName.Checked = global::ValbeNor.Properties.Settings.Default.FullPathFileName;
            checkBoxFullPathDirectoryName.Checked = global::ValbeNor.Properties.Settings.Default.FullPathDirectoryName;
            checkBoxParentDirectoryName.Checked = global::ValbeNor.Properties.Settings.Default.ParentDirectoryName;
            checkBoxFileName.Checked = global::ValbeNor.Properties.Settings.Default.FileName;
            checkBoxLink.Checked = global::ValbeNor.Properties.Settings.Default.Link;
            checkBoxFileExtension.Checked = global::ValbeNor.Properties.Settings.Default.FileExtension;
            checkBoxFileSizeInBytes.Checked = global::ValbeNor.Properties.Settings.Default.FileSizeInBytes;
            checkBoxFileCreationTime.Checked = global::ValbeNor.Properties.Settings.Default.FileCreationTime;
            checkBoxFileLastAccessTime.Checked = global::ValbeNor.Properties.Settings.Default.FileLastAccessTime;
            checkBoxFileLastWriteTime.Checked = global::ValbeNor.Properties.Settings.Default.FileLastWriteTime;
            checkBoxFileIsReadOnly.Checked = global::ValbeNor.Properties.Settings.Default.FileIsReadOnly;
            checkBoxRememberFolderPath.Checked = global::ValbeNor.Properties.Settings.Default.RememberFolderPath;
            checkBoxShowThisdialogbox.Checked = global::ValbeNor.Properties.Settings.Default.ShowThisdialogbox;
        }

        /// <summary>
        /// Mirrors Load line for line: each box goes to the setting of the same name, and a box
        /// left out here would be shown but never kept.
        /// </summary>
        private void buttonOk_Click(object sender, global::System.EventArgs e)
        {
            global::ValbeNor.Properties.Settings.Default.FullPathFileName = checkBoxFullPathFileName.Checked;
            global::ValbeNor.Properties.Settings.Default.FullPathDirectoryName = checkBoxFullPathDirectoryName.Checked;
            global::ValbeNor.Properties.Settings.Default.ParentDirectoryName = checkBoxParentDirectoryName.Checked;
            global::ValbeNor.Properties.Settings.Default.FileName = checkBoxFileName.Checked;
            global::ValbeNor.Properties.Settings.Default.Link = checkBoxLink.Checked;
            global::ValbeNor.Properties.Settings.Default.FileExtension = checkBoxFileExtension.Checked;
            global::ValbeNor.Properties.Settings.Default.FileSizeInBytes = checkBoxFileSizeInBytes.Checked;
            global::ValbeNor.Properties.Settings.Default.FileCreationTime = checkBoxFileCreationTime.Checked;
            global::ValbeNor.Properties.Settings.Default.FileLastAccessTime = checkBoxFileLastAccessTime.Checked;
            global::ValbeNor.Properties.Settings.Default.FileLastWriteTime = checkBoxFileLastWriteTime.Checked;
            global::ValbeNor.Properties.Settings.Default.FileIsReadOnly = checkBoxFileIsReadOnly.Checked;
            global::ValbeNor.Properties.Settings.Default.RememberFolderPath = checkBoxRememberFolderPath.Checked;
            global::ValbeNor.Properties.Settings.Default.ShowThisdialogbox = checkBoxShowThisdialogbox.Checked;
            // Save persists the values before Reload reads the settings back from storage; in the
            // other order the new values would be replaced by the stored ones.
            global::ValbeNor.Properties.Settings.Default.Save();
            global::ValbeNor.Properties.Settings.Default.Reload();
            Close();
        }

        private void buttonCancel_Click(object sender, global::System.EventArgs e)
        {
            // Writes nothing, so any box changed since Load is dropped; the next instance shows
            // the saved values again.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the eleven property boxes 23 pixels apart from y 25 (the last at 25 + 10 × 23 =
        /// 255) inside the 290-high group, and the button panel at y 400 with height 89, which ends
        /// exactly at the 489-high client area.
        /// </summary>
        private void InitializeComponent()
        {
            groupBoxFileProperties = new global::System.Windows.Forms.GroupBox();
            checkBoxFullPathFileName = new global::System.Windows.Forms.CheckBox();
            checkBoxFullPathDirectoryName = new global::System.Windows.Forms.CheckBox();
            checkBoxParentDirectoryName = new global::System.Windows.Forms.CheckBox();
            checkBoxFileName = new global::System.Windows.Forms.CheckBox();
            checkBoxLink = new global::System.Windows.Forms.CheckBox();
            checkBoxFileExtension = new global::System.Windows.Forms.CheckBox();
            checkBoxFileSizeInBytes = new global::System.Windows.Forms.CheckBox();
            checkBoxFileCreationTime = new global::System.Windows.Forms.CheckBox();
            checkBoxFileLastAccessTime = new global::System.Windows.Forms.CheckBox();
            checkBoxFileLastWriteTime = new global::System.Windows.Forms.CheckBox();
            checkBoxFileIsReadOnly = new global::System.Windows.Forms.CheckBox();
            checkBoxRememberFolderPath = new global::System.Windows.Forms.CheckBox();
            checkBoxShowThisdialogbox = new global::System.Windows.Forms.CheckBox();
            panel1 = new global::System.Windows.Forms.Panel();
            buttonCancel = new global::System.Windows.Forms.Button();
            buttonOk = new global::System.Windows.Forms.Button();
            groupBoxFileProperties.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            groupBoxFileProperties.Controls.Add(checkBoxFullPathFileName);
            groupBoxFileProperties.Controls.Add(checkBoxFullPathDirectoryName);
            groupBoxFileProperties.Controls.Add(checkBoxParentDirectoryName);
            groupBoxFileProperties.Controls.Add(checkBoxFileName);
            groupBoxFileProperties.Controls.Add(checkBoxLink);
            groupBoxFileProperties.Controls.Add(checkBoxFileExtension);
            groupBoxFileProperties.Controls.Add(checkBoxFileSizeInBytes);
            groupBoxFileProperties.Controls.Add(checkBoxFileCreationTime);
            groupBoxFileProperties.Controls.Add(checkBoxFileLastAccessTime);
            groupBoxFileProperties.Controls.Add(checkBoxFileLastWriteTime);
            groupBoxFileProperties.Controls.Add(checkBoxFileIsReadOnly);
            groupBoxFileProperties.Location = new global::System.Drawing.Point(45, 30);
            groupBoxFileProperties.Name = "groupBoxFileProperties";
            groupBoxFileProperties.Size = new global::System.Drawing.Size(319, 290);
            groupBoxFileProperties.TabIndex = 0;
            groupBoxFileProperties.TabStop = false;
            groupBoxFileProperties.Text = "File properties to export:";
            checkBoxFullPathFileName.AutoSize = true;
            checkBoxFullPathFileName.Location = new global::System.Drawing.Point(33, 25);
            checkBoxFullPathFileName.Name = "checkBoxFullPathFileName";
            checkBoxFullPathFileName.TabIndex = 0;
            checkBoxFullPathFileName.Text = "Full path file name";
            checkBoxFullPathFileName.UseVisualStyleBackColor = true;
            checkBoxFullPathDirectoryName.AutoSize = true;
            checkBoxFullPathDirectoryName.Location = new global::System.Drawing.Point(33, 48);
            checkBoxFullPathDirectoryName.Name = "checkBoxFullPathDirectoryName";
            checkBoxFullPathDirectoryName.TabIndex = 1;
            checkBoxFullPathDirectoryName.Text = "Full path directory name";
            checkBoxFullPathDirectoryName.UseVisualStyleBackColor = true;
            checkBoxParentDirectoryName.AutoSize = true;
            checkBoxParentDirectoryName.Location = new global::System.Drawing.Point(33, 71);
            checkBoxParentDirectoryName.Name = "checkBoxParentDirectoryName";
            checkBoxParentDirectoryName.TabIndex = 2;
            checkBoxParentDirectoryName.Text = "Parent directory name";
            checkBoxParentDirectoryName.UseVisualStyleBackColor = true;
            checkBoxFileName.AutoSize = true;
            checkBoxFileName.Location = new global::System.Drawing.Point(33, 94);
            checkBoxFileName.Name = "checkBoxFileName";
            checkBoxFileName.TabIndex = 3;
            checkBoxFileName.Text = "File name";
            checkBoxFileName.UseVisualStyleBackColor = true;
            checkBoxLink.AutoSize = true;
            checkBoxLink.Location = new global::System.Drawing.Point(33, 117);
            checkBoxLink.Name = "checkBoxLink";
            checkBoxLink.TabIndex = 4;
            checkBoxLink.Text = "Link";
            checkBoxLink.UseVisualStyleBackColor = true;
            checkBoxFileExtension.AutoSize = true;
            checkBoxFileExtension.Location = new global::System.Drawing.Point(33, 140);
            checkBoxFileExtension.Name = "checkBoxFileExtension";
            checkBoxFileExtension.TabIndex = 5;
            checkBoxFileExtension.Text = "File extension";
            checkBoxFileExtension.UseVisualStyleBackColor = true;
            checkBoxFileSizeInBytes.AutoSize = true;
            checkBoxFileSizeInBytes.Location = new global::System.Drawing.Point(33, 163);
            checkBoxFileSizeInBytes.Name = "checkBoxFileSizeInBytes";
            checkBoxFileSizeInBytes.TabIndex = 6;
            checkBoxFileSizeInBytes.Text = "File size in bytes";
            checkBoxFileSizeInBytes.UseVisualStyleBackColor = true;
            checkBoxFileCreationTime.AutoSize = true;
            checkBoxFileCreationTime.Location = new global::System.Drawing.Point(33, 186);
            checkBoxFileCreationTime.Name = "checkBoxFileCreationTime";
            checkBoxFileCreationTime.TabIndex = 7;
            checkBoxFileCreationTime.Text = "File creation time";
            checkBoxFileCreationTime.UseVisualStyleBackColor = true;
            checkBoxFileLastAccessTime.AutoSize = true;
            checkBoxFileLastAccessTime.Location = new global::System.Drawing.Point(33, 209);
            checkBoxFileLastAccessTime.Name = "checkBoxFileLastAccessTime";
            checkBoxFileLastAccessTime.TabIndex = 8;
            checkBoxFileLastAccessTime.Text = "File last access time";
            checkBoxFileLastAccessTime.UseVisualStyleBackColor = true;
            checkBoxFileLastWriteTime.AutoSize = true;
            checkBoxFileLastWriteTime.Location = new global::System.Drawing.Point(33, 232);
            checkBoxFileLastWriteTime.Name = "checkBoxFileLastWriteTime";
            checkBoxFileLastWriteTime.TabIndex = 9;
            checkBoxFileLastWriteTime.Text = "File last write time";
            checkBoxFileLastWriteTime.UseVisualStyleBackColor = true;
            checkBoxFileIsReadOnly.AutoSize = true;
            checkBoxFileIsReadOnly.Location = new global::System.Drawing.Point(33, 255);
            checkBoxFileIsReadOnly.Name = "checkBoxFileIsReadOnly";
            checkBoxFileIsReadOnly.TabIndex = 10;
            checkBoxFileIsReadOnly.Text = "File is read only";
            checkBoxFileIsReadOnly.UseVisualStyleBackColor = true;
            checkBoxRememberFolderPath.AutoSize = true;
            checkBoxRememberFolderPath.Location = new global::System.Drawing.Point(44, 335);
            checkBoxRememberFolderPath.Name = "checkBoxRememberFolderPath";
            checkBoxRememberFolderPath.TabIndex = 1;
            checkBoxRememberFolderPath.Text = "Remember folder path";
            checkBoxRememberFolderPath.UseVisualStyleBackColor = true;
            checkBoxShowThisdialogbox.AutoSize = true;
            checkBoxShowThisdialogbox.Location = new global::System.Drawing.Point(44, 358);
            checkBoxShowThisdialogbox.Name = "checkBoxShowThisdialogbox";
            checkBoxShowThisdialogbox.TabIndex = 2;
            checkBoxShowThisdialogbox.Text = "Show this dialog box before each run";
            checkBoxShowThisdialogbox.UseVisualStyleBackColor = true;
            panel1.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
            panel1.Controls.Add(buttonCancel);
            panel1.Controls.Add(buttonOk);
            panel1.Location = new global::System.Drawing.Point(0, 400);
            panel1.Name = "panel1";
            panel1.Size = new global::System.Drawing.Size(411, 89);
            panel1.TabIndex = 3;
            buttonCancel.Location = new global::System.Drawing.Point(289, 34);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new global::System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new global::System.EventHandler(buttonCancel_Click);
            buttonOk.Location = new global::System.Drawing.Point(44, 34);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new global::System.Drawing.Size(75, 23);
            buttonOk.TabIndex = 0;
            buttonOk.Text = "Ok";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new global::System.EventHandler(buttonOk_Click);
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(411, 489);
            Controls.Add(panel1);
            Controls.Add(checkBoxRememberFolderPath);
            Controls.Add(checkBoxShowThisdialogbox);
            Controls.Add(groupBoxFileProperties);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormGetFilenamesFromFolderSettings";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Filenames settings";
            Load += new global::System.EventHandler(FormGetFilenamesFromFolderSettings_Load);
            groupBoxFileProperties.ResumeLayout(false);
            groupBoxFileProperties.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
