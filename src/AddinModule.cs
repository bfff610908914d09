/*
 * Registers a COM add-in for Excel on the Add-in Express module and, in InitializeComponent,
 * builds a ribbon tab for Excel workbooks with three groups of large buttons and two dialog box
 * launchers. Each ribbon handler opens one modal form, passing the Excel application to the forms
 * that work on the workbook, and disposes the form once the dialog closes. All ribbon controls and
 * the image list are created against the shared components container, so Dispose releases them
 * together.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using AddinExpress.MSO;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace ValbeNor
{
    /// <summary>
    /// The ProgId and Guid identify this add-in class when it is registered with COM.
    /// </summary>
    [System.Runtime.InteropServices.ProgIdAttribute("ValbeNor.AddinModule")]
    [System.Runtime.InteropServices.GuidAttribute("28CDB441-DD1A-4F82-BB3B-F6ED6922BB1F")]

    public class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        /// <summary>
        /// Creates the container on first request if InitializeComponent has not set it yet, so
        /// callers never get null.
        /// </summary>
        public override IContainer GetContainer()
        {
            if (components == null)
            {
                components = new Container();
            }
            return components;
        }

        /// <summary>
        /// Runs when the assembly is registered for COM and hands the type to Add-in Express to
        /// write its registration.
        /// </summary>
        [ComRegisterFunctionAttribute]
        public static void AddinRegister(Type t)
        {
            ADXAddinModule.ADXRegister(t);
        }

        /// <summary>
        /// Counterpart of AddinRegister, run when the assembly is unregistered from COM.
        /// </summary>
        [ComUnregisterFunctionAttribute]
        public static void AddinUnregister(Type t)
        {
            ADXAddinModule.ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        public static AddinModule CurrentInstance
        {
            // The as cast yields null if the running module is not an AddinModule.
            get { return ADXAddinModule.CurrentInstance as AddinModule; }
        }

        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal are the ribbon controls and image list held by the
            // container released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Add-in Express automatic code

        //automatic generated code
        private System.ComponentModel.IContainer components = null;

        public AddinModule() : base()
        {
            // Visual styles are enabled before the components are built, so the forms opened later
            // use themed controls.
            Application.EnableVisualStyles();
            this.InitializeComponent();
        }

        // required for automatic fixup only
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxRibbonTabValbeNor = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroupFilenames = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButtonGetFilenamesFromFolder = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.imageList_32x32 = new System.Windows.Forms.ImageList(this.components);
            this.FilenamesSettings = new AddinExpress.MSO.ADXRibbonDialogBoxLauncher(this.components);
            this.adxRibbonGroupDatabase = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButtonJoinTables = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroupInfoAndLicence = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButtonInfoLicence = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.DatabaseSettings = new AddinExpress.MSO.ADXRibbonDialogBoxLauncher(this.components);
            // 
            // adxRibbonTabValbeNor
            // 
            this.adxRibbonTabValbeNor.Caption = "TELMETEC";
            this.adxRibbonTabValbeNor.Controls.Add(this.adxRibbonGroupFilenames);
            this.adxRibbonTabValbeNor.Controls.Add(this.adxRibbonGroupDatabase);
            this.adxRibbonTabValbeNor.Controls.Add(this.adxRibbonGroupInfoAndLicence);
            this.adxRibbonTabValbeNor.Id = "adxRibbonTab_b1536d5fd5c1478e8f6b3a727cc2dcc6";
            this.adxRibbonTabValbeNor.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
            // 
            // adxRibbonGroupFilenames
            // 
            this.adxRibbonGroupFilenames.Caption = "Filenames";
            this.adxRibbonGroupFilenames.Controls.Add(this.adxRibbonButtonGetFilenamesFromFolder);
            this.adxRibbonGroupFilenames.Controls.Add(this.FilenamesSettings);
            this.adxRibbonGroupFilenames.Id = "adxRibbonGroup_592690e468d44b50a8cd9dd77836134e";
            this.adxRibbonGroupFilenames.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupFilenames.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
            // 
            // adxRibbonButtonGetFilenamesFromFolder
            // 
            this.adxRibbonButtonGetFilenamesFromFolder.Caption = "Get filenames from folder";
            this.adxRibbonButtonGetFilenamesFromFolder.Id = "adxRibbonButton_da212ed4b96e4f39b0500bc2c6ff1fc0";
            this.adxRibbonButtonGetFilenamesFromFolder.Image = 1;
            this.adxRibbonButtonGetFilenamesFromFolder.ImageList = this.imageList_32x32;
            this.adxRibbonButtonGetFilenamesFromFolder.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonGetFilenamesFromFolder.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
            this.adxRibbonButtonGetFilenamesFromFolder.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
            this.adxRibbonButtonGetFilenamesFromFolder.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonGetFilenamesFromFolder_OnClick);
            // 
            // imageList_32x32
            // 
            this.imageList_32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_32x32.ImageStream")));
            this.imageList_32x32.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_32x32.Images.SetKeyName(0, "info_32_32.png");
            this.imageList_32x32.Images.SetKeyName(1, "filenames_from_folder_32_32.png");
            this.imageList_32x32.Images.SetKeyName(2, "join_tables_32_32.png");
            // 
            // FilenamesSettings
            // 
            this.FilenamesSettings.Id = "adxRibbonDialogBoxLauncher_df8f49a2ec234f95b2cfa29629803317";
            this.FilenamesSettings.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
            this.FilenamesSettings.ScreenTip = "Filenames Settings:";
            this.FilenamesSettings.SuperTip = "Here you can specify the extra information you want to get from files.";
            this.FilenamesSettings.OnAction += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.FilenamesSettings_OnAction);
            // 
            // adxRibbonGroupDatabase
            // 
            this.adxRibbonGroupDatabase.Caption = "Database";
            this.adxRibbonGroupDatabase.Controls.Add(this.adxRibbonButtonJoinTables);
            this.adxRibbonGroupDatabase.Controls.Add(this.DatabaseSettings);
            this.adxRibbonGroupDatabase.Id = "adxRibbonGroup_97aa8311c0c24d338b14a07b4c6bfd58";
            this.adxRibbonGroupDatabase.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupDatabase.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
            // 
            // adxRibbonButtonJoinTables
            // 
            this.adxRibbonButtonJoinTables.Caption = "Join tables";
            this.adxRibbonButtonJoinTables.Id = "adxRibbonButton_c08f554a852c4bffa33a1152dd5236ce";
            this.adxRibbonButtonJoinTables.Image = 2;
            this.adxRibbonButtonJoinTables.ImageList = this.imageList_32x32;
            this.adxRibbonButtonJoinTables.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonJoinTables.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
            this.adxRibbonButtonJoinTables.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
            this.adxRibbonButtonJoinTables.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonJoinTables_OnClick);
            // 
            // adxRibbonGroupInfoAndLicence
            // 
            this.adxRibbonGroupInfoAndLicence.Caption = "Info && Licence";
            this.adxRibbonGroupInfoAndLicence.Controls.Add(this.adxRibbonButtonInfoLicence);
            this.adxRibbonGroupInfoAndLicence.Id = "adxRibbonGroup_6d6ae7524c7946df8dffbab63b8b1cd4";
            this.adxRibbonGroupInfoAndLicence.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupInfoAndLicence.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
            // 
            // adxRibbonButtonInfoLicence
            // 
            this.adxRibbonButtonInfoLicence.Caption = "Info licence";
            this.adxRibbonButtonInfoLicence.Id = "adxRibbonButton_7ed0e8df255d4bc2a74107fc5f5a5bf9";
            this.adxRibbonButtonInfoLicence.Image = 0;
            this.adxRibbonButtonInfoLicence.ImageList = this.imageList_32x32;
            this.adxRibbonButtonInfoLicence.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonInfoLicence.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
            this.adxRibbonButtonInfoLicence.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
            this.adxRibbonButtonInfoLicence.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonInfoLicence_OnClick);
            // 
            // DatabaseSettings
            // 
            this.DatabaseSettings.Id = "adxRibbonDialogBoxLauncher_711755f3c9ad4512b3cb09a2482a9f00";
            this.DatabaseSettings.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
            this.DatabaseSettings.ScreenTip = "Database Settings";
            this.DatabaseSettings.SuperTip = "Here you can specify the extra information you want to get from joining tables.";
            this.DatabaseSettings.OnAction += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.DatabaseSettings_OnAction);
            // 
            // AddinModule
            // 
            this.AddinName = "ValbeNor";
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel;

        }

        #endregion

        /// <summary>
        /// These controls are created and wired to their handlers in InitializeComponent; the Image
        /// index set on each button selects an entry of imageList_32x32.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTabValbeNor;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupFilenames;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonGetFilenamesFromFolder;
        private System.Windows.Forms.ImageList imageList_32x32;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupInfoAndLicence;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonInfoLicence;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupDatabase;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonJoinTables;
        private AddinExpress.MSO.ADXRibbonDialogBoxLauncher FilenamesSettings;
        private AddinExpress.MSO.ADXRibbonDialogBoxLauncher DatabaseSettings;

        public Microsoft.Office.Interop.Excel._Application ExcelApp
        {
            get
            {
                // Null when the host is not Excel; the forms receive this value as it is.
                return this.HostApplication as Microsoft.Office.Interop.Excel._Application;
            }
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, and a form shown modally is not disposed when
        /// it closes, so Dispose is called explicitly.
        /// </summary>
        private void adxRibbonButtonGetFilenamesFromFolder_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            FormGetFilenamesFromFolder frmGetFilenamesFromFolder = new FormGetFilenamesFromFolder(ExcelApp);
            frmGetFilenamesFromFolder.ShowDialog();
            frmGetFilenamesFromFolder.Dispose();
        }

        private void FilenamesSettings_OnAction(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            // The settings forms take no Excel application, unlike the forms opened by the two
            // main buttons.
            FormGetFilenamesFromFolderSettings frmSettings = new FormGetFilenamesFromFolderSettings();
            frmSettings.ShowDialog();
            frmSettings.Dispose();
        }

        private void adxRibbonButtonJoinTables_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            FormJoinTables frmJoinTables = new FormJoinTables(ExcelApp);
            frmJoinTables.ShowDialog();
            frmJoinTables.Dispose();
        }

        private void DatabaseSettings_OnAction(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            FormJoinTablesSettings frmJoinTablesSettings = new FormJoinTablesSettings();
            frmJoinTablesSettings.ShowDialog();
            frmJoinTablesSettings.Dispose();
        }

        private void adxRibbonButtonInfoLicence_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            FormInfoLicence frmInfoLicence = new FormInfoLicence();
            frmInfoLicence.ShowDialog();
            frmInfoLicence.Dispose();
        }
    
    }
}
