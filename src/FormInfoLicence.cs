/*
 * Shows the add-in's version and licence state and lets the user register or unregister with an
 * e-mail and serial number. On load, UpdateStatus picks the registered or unregistered layout from
 * ClassVersion.IsRegistered and refills the e-mail box from the user settings. Registering
 * compares the typed serial with one that ClassVersion derives from the typed e-mail. On a match,
 * and on unregistering, the handlers write the settings, save and reload them, and call
 * UpdateStatus again so the layout follows the new state. The settings use the string "null" to
 * mark that no e-mail or serial is saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

namespace ValbeNor {
    public partial class FormInfoLicence : Form {
        public FormInfoLicence() {
            InitializeComponent();
        }

        /// <summary>
        /// Text placed in front of the unregistered message. Set it before the form loads, since
        /// the message is built during Load and is only rebuilt by UpdateStatus.
        /// </summary>
        string _message = "";
        public string Message {
            get { return _message; }
            set { _message = value; }
        }
        
        private void FormInfoLicence_Load(object sender, EventArgs e) {
            UpdateStatus();
        }

        /// <summary>
        /// Called on Load, after registering or unregistering, and after a failed attempt, so the
        /// controls always match the current licence state.
        /// </summary>
        private void UpdateStatus() {
            if (ClassVersion.IsRegistered) {
                labelVersion.Text = "Telmetec Add-In Pro " + ClassVersion.ProductVersion;
                ViewRegistered();
            }
            else {
                labelVersion.Text = "Telmetec Add-In Free " + ClassVersion.ProductVersion;
                ViewNotRegistered();
            }

            // The string "null" means no e-mail is saved. Otherwise the saved e-mail replaces the
            // box's text, so after a failed attempt with an e-mail already saved, the typed e-mail
            // is overwritten.
            if (Properties.Settings.Default.email != "null") {
                this.textBoxRegisteredEmail.Text = Properties.Settings.Default.email;
            }
        }

        /// <summary>
        /// Hides and disables the serial entry and the Register button and locks the e-mail box,
        /// leaving Unregister as the only action.
        /// </summary>
        private void ViewRegistered() {
            this.textBoxRegisteredEmail.Enabled = false;
            this.labelSerialNumber.Visible = false;
            this.textBoxSerialNumber.Visible = false;
            this.textBoxSerialNumber.Enabled = false;
            this.buttonRegister.Visible = false;
            this.buttonRegister.Enabled = false;
            this.richTextBoxMessage.Text = "This version of Telmetec Add-In can export up to " + ClassVersion.LimitRows + " rows, depending on your Excel version and system resources. For better performance use Excel 64Bit! " +
                                             "\n\nFor more information please visit: www.exceladdin.example. \nFor any questions or requests plese e-mail at: support@exceladdin.example.";
            this.buttonUnregister.Visible = true;
        }

        private void ViewNotRegistered() {
            this.textBoxRegisteredEmail.Enabled = true;
            this.labelSerialNumber.Visible = true;
            this.textBoxSerialNumber.Visible = true;
            this.textBoxSerialNumber.Enabled = true;
            this.buttonRegister.Visible = true;
            this.buttonRegister.Enabled = true;
            // Message is joined directly to the fixed text with no separator, so it needs its own
            // trailing space or line break.
            this.richTextBoxMessage.Text = Message + "This version of Telmetec Add-In can export up to " + ClassVersion.LimitRows + " rows! " +
                                             "\n\nIf you want to export more than " + ClassVersion.LimitRows + " rows please register to the link below and get the Pro version. " +
                                             "For any questions or requests plese e-mail at: support@exceladdin.example.";
            this.buttonUnregister.Visible = false;
        }

        private void buttonRegister_Click(object sender, EventArgs e) {
            try {
                string registeredEmail = textBoxRegisteredEmail.Text;
                string serialNumber = textBoxSerialNumber.Text;
                // The expected serial is computed from the typed e-mail, so a changed or empty
                // e-mail gives a different expected value, and the exact, case-sensitive string
                // comparison then fails.
                string serialNumberOriginal = ClassVersion.TelmetecExcelAddInSerial(registeredEmail);
                if (serialNumber == serialNumberOriginal) {
                    Properties.Settings.Default.email = registeredEmail;
                    Properties.Settings.Default.serial = serialNumber;
                    // A successful registration also resets the column choices so that only
                    // FileName stays on.
                    Properties.Settings.Default.FullPathFileName = false;
                    Properties.Settings.Default.FullPathDirectoryName = false;
                    Properties.Settings.Default.ParentDirectoryName = false;
                    Properties.Settings.Default.FileName = true;
                    Properties.Settings.Default.Link = false;
                    Properties.Settings.Default.FileExtension = false;
                    Properties.Settings.Default.FileSizeInBytes = false;
                    Properties.Settings.Default.FileCreationTime = false;
                    Properties.Settings.Default.FileLastAccessTime = false;
                    Properties.Settings.Default.FileLastWriteTime = false;
                    Properties.Settings.Default.FileIsReadOnly = false;
                    // Save stores the values and Reload reads them back before UpdateStatus
                    // rebuilds the view.
                    Properties.Settings.Default.Save();
                    Properties.Settings.Default.Reload();
                    UpdateStatus();
                }
                else {
                    MessageBox.Show("Wrong e-mail or serial number!", "Wrong licence", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UpdateStatus();
                }
            }
            catch (Exception dum) {
                // Any failure, including one from saving the settings, is shown as a warning with
                // the handler's name as its caption and is not rethrown.
                MessageBox.Show(dum.Message, "buttonRegister_Click", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Open the link on the link Label.
            try {
                // The label's visible text is the link target, so editing that text in the
                // designer changes where a click goes.
                string url = linkLabel.Text;
                ProcessStartInfo sInfo = new ProcessStartInfo(url);
                System.Diagnostics.Process.Start(sInfo);
                linkLabel.LinkVisited = true;
            }
            catch (Exception dum) {
                MessageBox.Show(dum.Message, "linkLabel1_LinkClicked", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonUnregister_Click(object sender, EventArgs e) {
            try {
                // Writes the "null" markers that UpdateStatus treats as no saved e-mail, and
                // switches every column flag back on.
                Properties.Settings.Default.email = "null";
                Properties.Settings.Default.serial = "null";
                Properties.Settings.Default.FullPathFileName = true;
                Properties.Settings.Default.FullPathDirectoryName = true;
                Properties.Settings.Default.ParentDirectoryName = true;
                Properties.Settings.Default.FileName = true;
                Properties.Settings.Default.Link = true;
                Properties.Settings.Default.FileExtension = true;
                Properties.Settings.Default.FileSizeInBytes = true;
                Properties.Settings.Default.FileCreationTime = true;
                Properties.Settings.Default.FileLastAccessTime = true;
                Properties.Settings.Default.FileLastWriteTime = true;
                Properties.Settings.Default.FileIsReadOnly = true;
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Reload();
                UpdateStatus();
            }
            catch (Exception dum) {
                MessageBox.Show(dum.Message, "buttonUnregister_Click", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
