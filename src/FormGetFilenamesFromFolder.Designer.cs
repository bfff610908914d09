using System;
using System.Linq;
using System.Windows.Forms;

namespace ValbeNor
{
    partial class FormGetFilenamesFromFolder : System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGetFilenamesFromFolder));
            this.labelFolderPath = new System.Windows.Forms.Label();
            this.groupBoxSpecifyFolder = new System.Windows.Forms.GroupBox();
            this.buttonFolderPath = new System.Windows.Forms.Button();
            this.checkBoxLookInSubfolders = new System.Windows.Forms.CheckBox();
            this.textBoxFolderPath = new System.Windows.Forms.TextBox();
            this.panelRun = new System.Windows.Forms.Panel();
            this.labelProgressBarRun = new System.Windows.Forms.Label();
            this.buttonRun = new System.Windows.Forms.Button();
            this.progressBarRun = new System.Windows.Forms.ProgressBar();
            this.folderBrowserDialogFolderPath = new System.Windows.Forms.FolderBrowserDialog();
            this.backgroundWorkerRun = new System.ComponentModel.BackgroundWorker();
            this.groupBoxSpecifyFolder.SuspendLayout();
            this.panelRun.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFolderPath
            // 
            this.labelFolderPath.AutoSize = true;
            this.labelFolderPath.Location = new System.Drawing.Point(36, 31);
            this.labelFolderPath.Name = "labelFolderPath";
            this.labelFolderPath.Size = new System.Drawing.Size(63, 13);
            this.labelFolderPath.TabIndex = 0;
            this.labelFolderPath.Text = "Folder path:";
            // 
            // groupBoxSpecifyFolder
            // 
            this.groupBoxSpecifyFolder.Controls.Add(this.buttonFolderPath);
            this.groupBoxSpecifyFolder.Controls.Add(this.checkBoxLookInSubfolders);
            this.groupBoxSpecifyFolder.Controls.Add(this.textBoxFolderPath);
            this.groupBoxSpecifyFolder.Controls.Add(this.labelFolderPath);
            this.groupBoxSpecifyFolder.Location = new System.Drawing.Point(50, 50);
            this.groupBoxSpecifyFolder.Name = "groupBoxSpecifyFolder";
            this.groupBoxSpecifyFolder.Size = new System.Drawing.Size(450, 119);
            this.groupBoxSpecifyFolder.TabIndex = 1;
            this.groupBoxSpecifyFolder.TabStop = false;
            this.groupBoxSpecifyFolder.Text = "Specify folder:";
            // 
            // buttonFolderPath
            // 
            this.buttonFolderPath.Image = global::ValbeNor.Properties.Resources.folder_Open_16xLG;
            this.buttonFolderPath.Location = new System.Drawing.Point(362, 46);
            this.buttonFolderPath.Name = "buttonFolderPath";
            this.buttonFolderPath.Size = new System.Drawing.Size(51, 23);
            this.buttonFolderPath.TabIndex = 3;
            this.buttonFolderPath.Text = "...";
            this.buttonFolderPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonFolderPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonFolderPath.UseVisualStyleBackColor = true;
            this.buttonFolderPath.Click += new System.EventHandler(this.buttonFolderPath_Click);
            // 
            // checkBoxLookInSubfolders
            // 
            this.checkBoxLookInSubfolders.AutoSize = true;
            this.checkBoxLookInSubfolders.Checked = true;
            this.checkBoxLookInSubfolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLookInSubfolders.Location = new System.Drawing.Point(39, 74);
            this.checkBoxLookInSubfolders.Name = "checkBoxLookInSubfolders";
            this.checkBoxLookInSubfolders.Size = new System.Drawing.Size(112, 17);
            this.checkBoxLookInSubfolders.TabIndex = 2;
            this.checkBoxLookInSubfolders.Text = "Look in subfolders";
            this.checkBoxLookInSubfolders.UseVisualStyleBackColor = true;
            // 
            // textBoxFolderPath
            // 
            this.textBoxFolderPath.Location = new System.Drawing.Point(37, 48);
            this.textBoxFolderPath.Name = "textBoxFolderPath";
            this.textBoxFolderPath.Size = new System.Drawing.Size(319, 20);
            this.textBoxFolderPath.TabIndex = 1;
            // 
            // panelRun
            // 
            this.panelRun.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelRun.Controls.Add(this.labelProgressBarRun);
            this.panelRun.Controls.Add(this.buttonRun);
            this.panelRun.Location = new System.Drawing.Point(0, 207);
            this.panelRun.Name = "panelRun";
            this.panelRun.Size = new System.Drawing.Size(550, 89);
            this.panelRun.TabIndex = 2;
            // 
            // labelProgressBarRun
            // 
            this.labelProgressBarRun.AutoSize = true;
            this.labelProgressBarRun.ForeColor = System.Drawing.Color.White;
            this.labelProgressBarRun.Location = new System.Drawing.Point(50, 7);
            this.labelProgressBarRun.Name = "labelProgressBarRun";
            this.labelProgressBarRun.Size = new System.Drawing.Size(0, 13);
            this.labelProgressBarRun.TabIndex = 1;
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(50, 35);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.TabIndex = 0;
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // progressBarRun
            // 
            this.progressBarRun.Location = new System.Drawing.Point(0, 204);
            this.progressBarRun.Name = "progressBarRun";
            this.progressBarRun.Size = new System.Drawing.Size(550, 3);
            this.progressBarRun.TabIndex = 3;
            // 
            // backgroundWorkerRun
            // 
            this.backgroundWorkerRun.WorkerReportsProgress = true;
            this.backgroundWorkerRun.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorkerRun.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorkerRun.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // FormGetFilenamesFromFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 296);
            this.Controls.Add(this.progressBarRun);
            this.Controls.Add(this.panelRun);
            this.Controls.Add(this.groupBoxSpecifyFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGetFilenamesFromFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Get filenames from folder v.1.0.5";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGetFilenamesFromFolder_FormClosing);
            this.Load += new System.EventHandler(this.FormGetFilenamesFromFolder_Load);
            this.groupBoxSpecifyFolder.ResumeLayout(false);
            this.groupBoxSpecifyFolder.PerformLayout();
            this.panelRun.ResumeLayout(false);
            this.panelRun.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label labelFolderPath;
        private System.Windows.Forms.GroupBox groupBoxSpecifyFolder;
        private System.Windows.Forms.Button buttonFolderPath;
        private System.Windows.Forms.CheckBox checkBoxLookInSubfolders;
        private System.Windows.Forms.TextBox textBoxFolderPath;
        private System.Windows.Forms.Panel panelRun;
        private System.Windows.Forms.Label labelProgressBarRun;
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.ProgressBar progressBarRun;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogFolderPath;
        private System.ComponentModel.BackgroundWorker backgroundWorkerRun;
    }
}
