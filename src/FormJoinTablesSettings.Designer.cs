using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValbeNor
{
    public class FormJoinTablesSettings : global::System.Windows.Forms.Form
    {
        private string nullValue;

        private int nullStatus;

        private global::System.Windows.Forms.GroupBox groupBoxDefineTheNullValue;

        private global::System.Windows.Forms.RadioButton radioButtonCustomNullValue;

        private global::System.Windows.Forms.TextBox textBoxCustomNullValue;

        private global::System.Windows.Forms.RadioButton radioButtonValueNotAvailable;

        private global::System.Windows.Forms.CheckBox checkBoxShowJoinTypeToolTip;

        private global::System.Windows.Forms.Panel panel1;

        private global::System.Windows.Forms.Button buttonCancel;

        private global::System.Windows.Forms.Button buttonOk;

        private global::System.Windows.Forms.RadioButton radioButtonBlank;

        private global::System.Windows.Forms.GroupBox groupBoxKeyColumnMatching;

        private global::System.Windows.Forms.RadioButton radioButtonNonCaseSensitive;

        private global::System.Windows.Forms.RadioButton radioButtonCaseSensitive;

        private global::System.ComponentModel.IContainer components = null;

        public FormJoinTablesSettings()
        {
            InitializeComponent();
        }

        private void FormJoinTablesSettings_Load(object sender, global::System.EventArgs e)
        {
            nullStatus = global::ValbeNor.Properties.Settings.Default.JoinTablesNullStatus;
            nullValue = global::ValbeNor.Properties.Settings.Default.JoinTablesNullValue;
            if (nullStatus == 0)
            {
                radioButtonValueNotAvailable.Checked = true;
                textBoxCustomNullValue.Enabled = false;
                textBoxCustomNullValue.Text = "";
            }
            if (nullStatus == 1)
            {
                radioButtonBlank.Checked = true;
                textBoxCustomNullValue.Enabled = false;
                textBoxCustomNullValue.Text = "";
            }
            if (nullStatus == 2)
            {
                radioButtonCustomNullValue.Checked = true;
                textBoxCustomNullValue.Enabled = true;
                textBoxCustomNullValue.Text = nullValue;
            }
            checkBoxShowJoinTypeToolTip.Checked = global::ValbeNor.Properties.Settings.Default.JoinTablesShowJoinTypeToolTip;
            if (global::ValbeNor.Properties.Settings.Default.JoinTablesCaseSensitive)
            {
                radioButtonCaseSensitive.Checked = true;
                radioButtonNonCaseSensitive.Checked = false;
            }
            else
            {
                radioButtonCaseSensitive.Checked = false;
                radioButtonNonCaseSensitive.Checked = true;
            }
        }

        private void radioButtonValueNotAvailable_CheckedChanged(object sender, global::System.EventArgs e)
        {
            CheckedChanged();
        }

        private void radioButtonBlank_CheckedChanged(object sender, global::System.EventArgs e)
        {
            CheckedChanged();
        }

        private void radioButtonCustomNullValue_CheckedChanged(object sender, global::System.EventArgs e)
        {
            CheckedChanged();
        }

        private void CheckedChanged()
        {
            if (radioButtonValueNotAvailable.Checked)
            {
                nullStatus = 0;
                nullValue = "";
                textBoxCustomNullValue.Enabled = false;
                textBoxCustomNullValue.Text = nullValue;
            }
            if (radioButtonBlank.Checked)
            {
                nullStatus = 1;
                nullValue = "";
                textBoxCustomNullValue.Enabled = false;
                textBoxCustomNullValue.Text = nullValue;
            }
            if (radioButtonCustomNullValue.Checked)
            {
                nullStatus = 2;
                textBoxCustomNullValue.Enabled = true;
            }
        }

        private void buttonOk_Click(object sender, global::System.EventArgs e)
        {
            global::ValbeNor.Properties.Settings.Default.JoinTablesNullStatus = nullStatus;
            nullValue = textBoxCustomNullValue.Text;
            global::ValbeNor.Properties.Settings.Default.JoinTablesNullValue = nullValue;
            if (radioButtonCaseSensitive.Checked)
            {
                global::ValbeNor.Properties.Settings.Default.JoinTablesCaseSensitive = true;
            }
            else
            {
                global::ValbeNor.Properties.Settings.Default.JoinTablesCaseSensitive = false;
            }
            global::ValbeNor.Properties.Settings.Default.JoinTablesShowJoinTypeToolTip = checkBoxShowJoinTypeToolTip.Checked;
            global::ValbeNor.Properties.Settings.Default.Save();
            global::ValbeNor.Properties.Settings.Default.Reload();
            Close();
        }

        private void buttonCancel_Click(object sender, global::System.EventArgs e)
        {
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormJoinTablesSettings));
            groupBoxDefineTheNullValue = new global::System.Windows.Forms.GroupBox();
            radioButtonBlank = new global::System.Windows.Forms.RadioButton();
            radioButtonCustomNullValue = new global::System.Windows.Forms.RadioButton();
            textBoxCustomNullValue = new global::System.Windows.Forms.TextBox();
            radioButtonValueNotAvailable = new global::System.Windows.Forms.RadioButton();
            checkBoxShowJoinTypeToolTip = new global::System.Windows.Forms.CheckBox();
            panel1 = new global::System.Windows.Forms.Panel();
            buttonCancel = new global::System.Windows.Forms.Button();
            buttonOk = new global::System.Windows.Forms.Button();
            groupBoxKeyColumnMatching = new global::System.Windows.Forms.GroupBox();
            radioButtonNonCaseSensitive = new global::System.Windows.Forms.RadioButton();
            radioButtonCaseSensitive = new global::System.Windows.Forms.RadioButton();
            groupBoxDefineTheNullValue.SuspendLayout();
            panel1.SuspendLayout();
            groupBoxKeyColumnMatching.SuspendLayout();
            SuspendLayout();
            groupBoxDefineTheNullValue.Controls.Add(radioButtonBlank);
            groupBoxDefineTheNullValue.Controls.Add(radioButtonCustomNullValue);
            groupBoxDefineTheNullValue.Controls.Add(textBoxCustomNullValue);
            groupBoxDefineTheNullValue.Controls.Add(radioButtonValueNotAvailable);
            groupBoxDefineTheNullValue.Location = new global::System.Drawing.Point(45, 40);
            groupBoxDefineTheNullValue.Name = "groupBoxDefineTheNullValue";
            groupBoxDefineTheNullValue.Size = new global::System.Drawing.Size(319, 133);
            groupBoxDefineTheNullValue.TabIndex = 0;
            groupBoxDefineTheNullValue.TabStop = false;
            groupBoxDefineTheNullValue.Text = "Define the null value:";
            radioButtonBlank.AutoSize = true;
            radioButtonBlank.Location = new global::System.Drawing.Point(33, 61);
            radioButtonBlank.Name = "radioButtonBlank";
            radioButtonBlank.Size = new global::System.Drawing.Size(52, 17);
            radioButtonBlank.TabIndex = 5;
            radioButtonBlank.TabStop = true;
            radioButtonBlank.Text = "Blank";
            radioButtonBlank.UseVisualStyleBackColor = true;
            radioButtonBlank.CheckedChanged += new global::System.EventHandler(radioButtonBlank_CheckedChanged);
            radioButtonCustomNullValue.AutoSize = true;
            radioButtonCustomNullValue.Location = new global::System.Drawing.Point(33, 84);
            radioButtonCustomNullValue.Name = "radioButtonCustomNullValue";
            radioButtonCustomNullValue.Size = new global::System.Drawing.Size(108, 17);
            radioButtonCustomNullValue.TabIndex = 4;
            radioButtonCustomNullValue.Text = "Custom null value";
            radioButtonCustomNullValue.UseVisualStyleBackColor = true;
            radioButtonCustomNullValue.CheckedChanged += new global::System.EventHandler(radioButtonCustomNullValue_CheckedChanged);
            textBoxCustomNullValue.Enabled = false;
            textBoxCustomNullValue.Location = new global::System.Drawing.Point(147, 83);
            textBoxCustomNullValue.Name = "textBoxCustomNullValue";
            textBoxCustomNullValue.Size = new global::System.Drawing.Size(131, 20);
            textBoxCustomNullValue.TabIndex = 3;
            radioButtonValueNotAvailable.AutoSize = true;
            radioButtonValueNotAvailable.Checked = true;
            radioButtonValueNotAvailable.Location = new global::System.Drawing.Point(33, 37);
            radioButtonValueNotAvailable.Name = "radioButtonValueNotAvailable";
            radioButtonValueNotAvailable.Size = new global::System.Drawing.Size(194, 17);
            radioButtonValueNotAvailable.TabIndex = 0;
            radioButtonValueNotAvailable.TabStop = true;
            radioButtonValueNotAvailable.Text = "#N/A (Value Not Available, Default)";
            radioButtonValueNotAvailable.UseVisualStyleBackColor = true;
            radioButtonValueNotAvailable.CheckedChanged += new global::System.EventHandler(radioButtonValueNotAvailable_CheckedChanged);
            checkBoxShowJoinTypeToolTip.AutoSize = true;
            checkBoxShowJoinTypeToolTip.Checked = true;
            checkBoxShowJoinTypeToolTip.CheckState = global::System.Windows.Forms.CheckState.Checked;
            checkBoxShowJoinTypeToolTip.Location = new global::System.Drawing.Point(44, 330);
            checkBoxShowJoinTypeToolTip.Name = "checkBoxShowJoinTypeToolTip";
            checkBoxShowJoinTypeToolTip.Size = new global::System.Drawing.Size(126, 17);
            checkBoxShowJoinTypeToolTip.TabIndex = 1;
            checkBoxShowJoinTypeToolTip.Text = "Show join type tooltip";
            checkBoxShowJoinTypeToolTip.UseVisualStyleBackColor = true;
            panel1.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
            panel1.Controls.Add(buttonCancel);
            panel1.Controls.Add(buttonOk);
            panel1.Location = new global::System.Drawing.Point(0, 369);
            panel1.Name = "panel1";
            panel1.Size = new global::System.Drawing.Size(411, 89);
            panel1.TabIndex = 12;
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
            groupBoxKeyColumnMatching.Controls.Add(radioButtonNonCaseSensitive);
            groupBoxKeyColumnMatching.Controls.Add(radioButtonCaseSensitive);
            groupBoxKeyColumnMatching.Location = new global::System.Drawing.Point(45, 207);
            groupBoxKeyColumnMatching.Name = "groupBoxKeyColumnMatching";
            groupBoxKeyColumnMatching.Size = new global::System.Drawing.Size(319, 100);
            groupBoxKeyColumnMatching.TabIndex = 14;
            groupBoxKeyColumnMatching.TabStop = false;
            groupBoxKeyColumnMatching.Text = "Key column matching:";
            radioButtonNonCaseSensitive.AutoSize = true;
            radioButtonNonCaseSensitive.Checked = true;
            radioButtonNonCaseSensitive.Location = new global::System.Drawing.Point(33, 58);
            radioButtonNonCaseSensitive.Name = "radioButtonNonCaseSensitive";
            radioButtonNonCaseSensitive.Size = new global::System.Drawing.Size(163, 17);
            radioButtonNonCaseSensitive.TabIndex = 1;
            radioButtonNonCaseSensitive.TabStop = true;
            radioButtonNonCaseSensitive.Text = "Non case sensitive (Aa = AA)";
            radioButtonNonCaseSensitive.UseVisualStyleBackColor = true;
            radioButtonCaseSensitive.AutoSize = true;
            radioButtonCaseSensitive.Location = new global::System.Drawing.Point(33, 35);
            radioButtonCaseSensitive.Name = "radioButtonCaseSensitive";
            radioButtonCaseSensitive.Size = new global::System.Drawing.Size(141, 17);
            radioButtonCaseSensitive.TabIndex = 0;
            radioButtonCaseSensitive.Text = "Case sensitive (Aa ≠ AA)";
            radioButtonCaseSensitive.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(411, 458);
            Controls.Add(groupBoxKeyColumnMatching);
            Controls.Add(panel1);
            Controls.Add(checkBoxShowJoinTypeToolTip);
            Controls.Add(groupBoxDefineTheNullValue);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormJoinTablesSettings";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Join tables settings";
            Load += new global::System.EventHandler(FormJoinTablesSettings_Load);
            groupBoxDefineTheNullValue.ResumeLayout(false);
            groupBoxDefineTheNullValue.PerformLayout();
            panel1.ResumeLayout(false);
            groupBoxKeyColumnMatching.ResumeLayout(false);
            groupBoxKeyColumnMatching.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
