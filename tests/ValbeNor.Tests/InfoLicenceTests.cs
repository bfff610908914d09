/*
 * Opens Info and licence with no licence stored and checks the free view: the version label, the
 * 100-row message and the hidden Unregister button. It then submits a made-up e-mail and serial.
 * After the Wrong licence message, the form must still show Register, the stored e-mail and serial
 * must not change, and the row limit must stay at 100.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ValbeNor.Properties;
using Xunit;

namespace ValbeNor.Tests
{
    public class InfoLicenceTests : SettingsReset
    {
        [Fact]
        public void UnregisteredShowsTheFreeViewAndRefusesAWrongSerial()
        {
            Ui ui = new Ui().On<FormInfoLicence>(f =>
            {
                Assert.EndsWith("Free v.1.0", Ui.Find<Label>(f, "labelVersion").Text);
                Assert.Contains("can export up to 100 rows!", Ui.Find<RichTextBox>(f, "richTextBoxMessage").Text);
                Assert.False(Ui.Find<Button>(f, "buttonUnregister").Visible);
                Ui.Find<TextBox>(f, "textBoxRegisteredEmail").Text = "someone@example.com";
                Ui.Find<TextBox>(f, "textBoxSerialNumber").Text = "not-a-serial";
                Ui.Find<Button>(f, "buttonRegister").PerformClick();
            }).Message("Wrong licence").On<FormInfoLicence>(f =>
            {
                // After the refusal the same form comes back to the top, ready for another try.
                Assert.True(Ui.Find<Button>(f, "buttonRegister").Visible);
                f.Close();
            });
            ui.Click(new _Application(), "Info licence");
            Assert.Equal("Wrong licence: Wrong e-mail or serial number!", ui.Messages.Single());
            // Both values remain the string "null", not the submitted e-mail or serial.
            Assert.Equal("null", Settings.Default.email);
            Assert.Equal("null", Settings.Default.serial);
            Assert.Equal(100, ClassVersion.LimitRows);
        }
    }
}
