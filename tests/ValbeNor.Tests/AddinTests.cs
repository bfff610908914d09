/*
 * Checks the add-in's life cycle against an Excel application built by Ui. Connecting must set the
 * current instance and the application and build one ribbon tab with three groups of large buttons
 * that have images, and disconnecting must clear the instance. Each ribbon control is then clicked
 * and must open its form. A second test registers the add-in type, reads the per-user Excel add-in
 * registry key, then unregisters and expects the key to be gone.
 */
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using Xunit;

namespace ValbeNor.Tests
{
    public class AddinTests
    {
        [Fact]
        public void LoadShowsTheRibbonAndEachControlOpensItsForm()
        {
            // The two small tables give the application an open workbook, so that Join tables
            // opens its form rather than the warning it shows when no workbook is open.
            _Application excel = Ui.Excel(("Left", new object[,] { { "Id" }, { 1 } }), ("Right", new object[,] { { "Id" }, { 1 } }));
            // No steps are queued here, so Run only executes the body on the shared UI thread and
            // rethrows any assertion that fails there.
            new Ui().Run(() =>
            {
                using (AddinModule module = new AddinModule())
                {
                    module.OnConnection(excel);
                    Assert.Same(module, AddinModule.CurrentInstance);
                    Assert.Same(excel, module.ExcelApp);
                    // Single fails the test if the module builds no tab or more than one.
                    ADXRibbonTab tab = module.GetContainer().Components.OfType<ADXRibbonTab>().Single();
                    Assert.Equal(new[] { "Filenames", "Database", "Info && Licence" }, tab.Controls.Cast<ADXRibbonGroup>().Select(g => g.Caption));
                    foreach (ADXRibbonButton button in tab.Controls.Cast<ADXRibbonGroup>().SelectMany(g => g.Controls).OfType<ADXRibbonButton>())
                    {
                        Assert.Equal(ADXRibbonXControlSize.RibbonXControlSizeLarge, button.Size);
                        // The button's Image is an index into its ImageList, so a null entry means
                        // the button has no picture.
                        Assert.NotNull(button.ImageList.Images[button.Image]);
                    }
                    module.OnDisconnection();
                    Assert.Null(AddinModule.CurrentInstance);
                }
            });
            Ui ui = new Ui();
            // Each Click loads a new module and waits for the form to reach the top before closing
            // it. If the form never opens, the unused step makes Run fail.
            ui.On<FormGetFilenamesFromFolder>(f => f.Close()).Click(excel, "Get filenames from folder");
            // This name is matched against a dialog box launcher's ScreenTip, not a button
            // caption, because Click accepts either.
            ui.On<FormGetFilenamesFromFolderSettings>(f => f.Close()).Click(excel, "Filenames Settings:");
            ui.On<FormJoinTables>(f => f.Close()).Click(excel, "Join tables");
            ui.On<FormJoinTablesSettings>(f => f.Close()).Click(excel, "Database Settings");
            ui.On<FormInfoLicence>(f => f.Close()).Click(excel, "Info licence");
        }

        [Fact]
        public void RegisterWritesTheExcelAddinKeyAndUnregisterRemovesIt()
        {
            const string key = @"Software\Microsoft\Office\Excel\Addins\ValbeNor.AddinModule";
            // Registration runs on the UI thread like every other add-in call in these tests.
            new Ui().Run(() =>
            {
                AddinModule.AddinRegister(typeof(AddinModule));
                using (RegistryKey addin = Registry.CurrentUser.OpenSubKey(key))
                {
                    Assert.Equal("ValbeNor", addin.GetValue("FriendlyName"));
                    // LoadBehavior is read back as a boxed int, so it must equal the int 3
                    // exactly.
                    Assert.Equal(3, addin.GetValue("LoadBehavior"));
                }
                AddinModule.AddinUnregister(typeof(AddinModule));
                // OpenSubKey returns null once unregistering has deleted the key.
                Assert.Null(Registry.CurrentUser.OpenSubKey(key));
            });
        }
    }
}
