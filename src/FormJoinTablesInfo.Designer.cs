using System.ComponentModel;
using System.Windows.Forms;

namespace ValbeNor
{
    public class FormJoinTablesInfo : global::System.Windows.Forms.Form
    {
        private global::System.Windows.Forms.RichTextBox richTextBox;
        private global::System.Windows.Forms.PictureBox pictureBox;
        private global::System.Windows.Forms.Label label;
        private global::System.ComponentModel.IContainer components = null;

        public FormJoinTablesInfo()
        {
            InitializeComponent();
        }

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
            ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormJoinTablesInfo));
            pictureBox = new global::System.Windows.Forms.PictureBox();
            richTextBox = new global::System.Windows.Forms.RichTextBox();
            label = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            pictureBox.Location = new global::System.Drawing.Point(30, 80);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new global::System.Drawing.Size(390, 281);
            pictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox.TabIndex = 3;
            pictureBox.TabStop = false;
            richTextBox.BackColor = global::System.Drawing.SystemColors.Control;
            richTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            richTextBox.Enabled = false;
            richTextBox.Location = new global::System.Drawing.Point(30, 46);
            richTextBox.Name = "richTextBox";
            richTextBox.ReadOnly = true;
            richTextBox.Size = new global::System.Drawing.Size(390, 28);
            richTextBox.TabIndex = 2;
            richTextBox.Text = "Join type description";
            label.AutoSize = true;
            label.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            label.Location = new global::System.Drawing.Point(27, 30);
            label.Name = "label";
            label.Size = new global::System.Drawing.Size(71, 13);
            label.TabIndex = 13;
            label.Text = "JOIN TYPE";
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.SystemColors.Control;
            ClientSize = new global::System.Drawing.Size(450, 398);
            Controls.Add(label);
            Controls.Add(richTextBox);
            Controls.Add(pictureBox);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormJoinTablesInfo";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Join type info";
            ((global::System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
