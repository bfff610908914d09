/*
 * This form joins two Excel tables (ListObjects) from the active workbook and reports progress
 * while the join runs. On load it collects every worksheet and table of the active workbook and
 * fills both table combo boxes with the same table names, in the same order. It can also attach an
 * explanatory balloon tool tip to each of the seven join-type buttons. The Run button reads the
 * key column of each side from the output-column tree views, disables the controls and starts a
 * BackgroundWorker. Numeric progress codes from the worker drive the progress label, the bar and
 * several dialogs; the completion handler resets the UI, and closing is refused while the worker
 * is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValbeNor
{
    public partial class FormJoinTables : Form
    {
        // Key column names of the two tables
        private string leftTableKeyColumnName;
        /// <summary>
        /// buttonRun_Click fills these from the tree node whose tag Key equals "Key". If no node
        /// matches, the value from an earlier run stays in place.
        /// </summary>
        private string rightTableKeyColumnName;

        // Form controls
        private ComboBox comboBoxLeftTable;
        private Label labelLeftTable;
        private Label labelLeftTableOutputColumns;
        private ComboBox comboBoxRightTable;
        private Label labelRightTable;
        private Panel panel1;
        private Button buttonRun;
        private Button buttonJoinType0;
        private ImageList imageListJoinTypes;
        private Button buttonJoinType1;
        private Button buttonJoinType2;
        private Button buttonJoinType3;
        private Button buttonJoinType4;
        private Button buttonJoinType5;
        private Button buttonJoinType6;
        private TreeView treeViewLeftTableOutputColumns;
        private ImageList imageListOutputColumns;
        private Label labelRightTableOutputColumns;
        private TreeView treeViewRightTableOutputColumns;
        private PictureBox pictureBoxLeftTable;
        private PictureBox pictureBoxRightTable;
        private PictureBox pictureBoxLeftTableOutputColumns;
        private PictureBox pictureBoxRightTableOutputColumns;
        private LinkLabel linkLabelJoinType;
        private Label labelLeftTableNrOfRows;
        private Label labelRightTableNrOfRows;
        private BackgroundWorker backgroundWorkerRun;
        private ProgressBar progressBarRun;
        private Label labelProgressBarRun;
        private Button buttonCancel;
        private ContextMenuStrip contextMenuStripLeftDataTypes;
        private ToolStripMenuItem toolStripMenuItemLeftGeneral;
        private ToolStripMenuItem toolStripMenuItemLeftText;
        private ToolStripMenuItem toolStripMenuItemLeftNumber;
        private ToolStripMenuItem toolStripMenuItemLeftDate;
        private ToolStripMenuItem toolStripMenuItemLeftSetAsKeyColumn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolTip toolTip;
        private ContextMenuStrip contextMenuStripRightDataTypes;
        private ToolStripMenuItem toolStripMenuItemRightSetAsKeyColumn;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemRightGeneral;
        private ToolStripMenuItem toolStripMenuItemRightText;
        private ToolStripMenuItem toolStripMenuItemRightNumber;
        private ToolStripMenuItem toolStripMenuItemRightDate;

        // Excel objects
        private Excel._Application excelApplication = null;
        /// <summary>
        /// Filled during Load from the application object passed to the constructor; Load closes
        /// the form early when this collection has no workbooks.
        /// </summary>
        private Excel.Workbooks workbooks = null;
        private Excel._Workbook activeWorkbook = null;
        private Excel.Sheets sheets = null;
        private Excel._Worksheet resultWorkSheet = null;
        private Excel.Range rangeExport = null;
        private Excel.Range firstCell = null;
        private Excel.Range lastCell = null;
        /// <summary>
        /// Load appends one worksheet and its ListObjects collection to these lists for each sheet
        /// of the active workbook, in sheet order.
        /// </summary>
        private List<Excel._Worksheet> listOfWorksheet = new List<Excel._Worksheet>();
        private List<Excel.ListObjects> listOfListObjects = new List<Excel.ListObjects>();
        /// <summary>
        /// A flat list of every table across all sheets, in sheet order and then table order. Combo
        /// box index i holds the name of listOfListObject[i], and GetListObjectTable searches this
        /// list by name.
        /// </summary>
        private List<Excel.ListObject> listOfListObject = new List<Excel.ListObject>();
        private Excel.ListObject listObjectLeftTable = null;
        private Excel.ListObject listObjectRightTable = null;

        // Join type buttons colors
        private Color colorDeselectJoinTypeButtons = SystemColors.Control;
        private Color colorSelectJoinTypeButtons = Color.FromArgb(128, 128, 255);
        /// <summary>
        /// Starts at -1 and holds the index of the join-type button currently marked with
        /// colorSelectJoinTypeButtons.
        /// </summary>
        private int selectedJoinTypeButton = -1;

        // Process time
        private DateTime startTime = default(DateTime);
        /// <summary>
        /// Computed in the completion handler as the time from startTime, which the Run click sets.
        /// </summary>
        private TimeSpan elapsedTime = default(TimeSpan);

        // Data tables
        private DataTable resultDataTable = null;
        private DataTable dataTableLeftTable = null;
        private DataTable dataTableRightTable = null;

        /// <summary>
        /// The row limit quoted in the message for progress code 7.
        /// </summary>
        private int maxRows = 1048575;
        /// <summary>
        /// Shown by progress code 10, so it must be assigned before that code is reported.
        /// </summary>
        private string exceptionMessage = "";
        /// <summary>
        /// The elapsed-time dialog appears only when this is true, so a successful run shows
        /// nothing unless it has been set.
        /// </summary>
        private bool showProcessDone = false;
        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ExcelApp"></param>
        public FormJoinTables(Excel._Application ExcelApp)
        {
            // Variable to manage the excel application opened
            excelApplication = ExcelApp;
            // The application reference is stored before the designer setup runs, because the Load
            // handler reads its Workbooks and ActiveWorkbook.
            InitializeComponent();
        } /// End constructor

        /// <summary>
        /// Load form event handler
        /// </summary>
        private void FormJoinTables_Load(object sender, EventArgs e)
        {
            // Create the tool tip
            bool show = Properties.Settings.Default.JoinTablesShowJoinTypeToolTip;
            // When this user setting is false, no tool tips are created and the seven join buttons
            // show no explanatory text.
            if (show)
            {
                int delay = 20000;      // The time period in milliseconds of the tool tip. Set to 20 sec.
                bool balloon = true;     // Tool type - balloon yes or not
                ToolTipIcon icon = ToolTipIcon.Info;
                string dontShow = "";

                // Each join-type button gets its own ToolTip instance, and all of them share the
                // same icon, balloon style and pop delay set above.
                ToolTip toolTipforInnerJoin = new ToolTip();
                toolTipforInnerJoin.ToolTipTitle = "INNER JOIN";
                toolTipforInnerJoin.ToolTipIcon = icon;
                toolTipforInnerJoin.IsBalloon = balloon;
                toolTipforInnerJoin.AutoPopDelay = delay;
                // The titles fix which join each button stands for: 0 inner, 1 left outer, 2 right
                // outer, 3 left minus inner, 4 right minus inner, 5 not inner, 6 full outer.
                toolTipforInnerJoin.SetToolTip(this.buttonJoinType0, "Selects all rows from both tables as long as there is a match " +
                    "\nbetween the columns in both tables." + dontShow);
                
                ToolTip toolTipforLeftJoin = new ToolTip(); 
                toolTipforLeftJoin.ToolTipTitle = "LEFT OUTER JOIN";
                toolTipforLeftJoin.ToolTipIcon = icon;
                toolTipforLeftJoin.IsBalloon = balloon;
                toolTipforLeftJoin.AutoPopDelay = delay;
                toolTipforLeftJoin.SetToolTip(this.buttonJoinType1, "Selects all rows from the left table, with the matching rows in the right table. " +
                    "\nThe result is NULL in the right side when there is no match." + dontShow);

                ToolTip toolTipforRightJoin = new ToolTip(); 
                toolTipforRightJoin.ToolTipTitle = "RIGHT OUTER JOIN";
                toolTipforRightJoin.ToolTipIcon = icon;
                toolTipforRightJoin.IsBalloon = balloon;
                toolTipforRightJoin.AutoPopDelay = delay;
                toolTipforRightJoin.SetToolTip(this.buttonJoinType2, "Selects all rows from the right table, with the matching rows in the left table. " +
                    "\nThe result is NULL in the left side when there is no match." + dontShow);

                ToolTip toolTipforLeftMinusInnerJoin = new ToolTip(); 
                toolTipforLeftMinusInnerJoin.ToolTipTitle = "LEFT OUTER JOIN MINUS THE INNER JOIN";
                toolTipforLeftMinusInnerJoin.ToolTipIcon = icon;
                toolTipforLeftMinusInnerJoin.IsBalloon = balloon;
                toolTipforLeftMinusInnerJoin.AutoPopDelay = delay;
                toolTipforLeftMinusInnerJoin.SetToolTip(this.buttonJoinType3, "Selects all rows from the left table, with the matching rows in the right table. " +
                    "\nThe result is NULL in the right side when there is no match. " +
                    "\nMINUS " +
                    "\nRows from both tables as long as there is a match " +
                    "\nbetween the columns in both tables." + dontShow);

                ToolTip toolTipforRightMinusInnerJoin = new ToolTip(); 
                toolTipforRightMinusInnerJoin.ToolTipTitle = "RIGHT OUTER JOIN MINUS THE INNER JOIN";
                toolTipforRightMinusInnerJoin.ToolTipIcon = icon;
                toolTipforRightMinusInnerJoin.IsBalloon = balloon;
                toolTipforRightMinusInnerJoin.AutoPopDelay = delay;
                toolTipforRightMinusInnerJoin.SetToolTip(this.buttonJoinType4, "Selects all rows from the right table, with the matching rows in the left table. " +
                    "\nThe result is NULL in the left side when there is no match. " +
                    "\nMINUS " +
                    "\nRows from both tables as long as there is a match " +
                    "\nbetween the columns in both tables." + dontShow);

                ToolTip toolTipforNotInnerJoin = new ToolTip(); 
                toolTipforNotInnerJoin.ToolTipTitle = "NOT INNER JOIN";
                toolTipforNotInnerJoin.ToolTipIcon = icon;
                toolTipforNotInnerJoin.IsBalloon = balloon;
                toolTipforNotInnerJoin.AutoPopDelay = delay;
                toolTipforNotInnerJoin.SetToolTip(this.buttonJoinType5, "Selects row from either table when the conditions are met " +
                    "\nand returns null value when there is no match. " +
                    "\nMINUS " +
                    "\nRows from both tables as long as there is a match " +
                    "\nbetween the columns in both tables." + dontShow);

                ToolTip toolTipforFullOuterJoin = new ToolTip(); 
                toolTipforFullOuterJoin.ToolTipTitle = "FULL OUTER JOIN";
                toolTipforFullOuterJoin.ToolTipIcon = icon;
                toolTipforFullOuterJoin.IsBalloon = balloon;
                toolTipforFullOuterJoin.AutoPopDelay = delay;
                toolTipforFullOuterJoin.SetToolTip(this.buttonJoinType6, "Selects row from either table when the conditions are met " +
                    "\nand returns null value when there is no match." + dontShow);
            } /// End show tool tip
            // Find list of worksheets and tables in active workbook
            {
                // A COM failure anywhere in this block is shown as a message, and the form stays
                // open with whatever tables were gathered before the failure.
                try
                {
                    // Are there any workbook open
                    workbooks = excelApplication.Workbooks;
                    // With no workbook open, the form closes from inside its own Load handler and
                    // returns early, so View_Start is not called.
                    if (workbooks.Count == 0) {
                        MessageBox.Show("Please open a workbook and try again!", "No workbooks opened", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Close(); // Close current form
                        return;
                    }
                    // Tables are read from the workbook that is active in Excel, not from the
                    // first entry of the Workbooks collection.
                    activeWorkbook = excelApplication.ActiveWorkbook;
                    sheets = activeWorkbook.Sheets;

                    // Excel collections are 1-based, so both loops count from 1 up to and
                    // including Count.
                    for (int sheetCounter = 1; sheetCounter <= sheets.Count; sheetCounter++)
                    {
                        // Gets the worksheet from the list of worsheet
                        Excel._Worksheet worksheet = sheets.get_Item(sheetCounter) as Excel._Worksheet;
                        // Gets the worksheet, add to lsit
                        listOfWorksheet.Add(worksheet);
                        // Get the table objects list from the worksheet
                        Excel.ListObjects listTablesOfWorksheet = worksheet.ListObjects;
                        // Add the tables list to the tables objects list
                        listOfListObjects.Add(listTablesOfWorksheet);
                        // Step throught each table
                        for (int listObjectCounter = 1; listObjectCounter <= listTablesOfWorksheet.Count; listObjectCounter++)
                        { 
                            /// Get a table object from the table objects list
                            listOfListObject.Add(listTablesOfWorksheet.get_Item(listObjectCounter));
                        } /// End step through each table
                    } /// End worksheet counter

                    /// Put in the combo box
                    for (int listObjectCounter = 0; listObjectCounter < listOfListObject.Count; listObjectCounter++)
                    {
                        // Both combo boxes get the same names in the same order, so the same table
                        // can be chosen on both sides.
                        comboBoxLeftTable.Items.Add(listOfListObject[listObjectCounter].Name);
                        comboBoxRightTable.Items.Add(listOfListObject[listObjectCounter].Name);
                    }
                }
                catch (Exception exc) {
                    // The message title names the handler, and execution then falls through to
                    // View_Start.
                    MessageBox.Show(exc.Message, "FormJoinTables_Load", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            } /// End find list of worksheets and tables
            // Runs after the try block, whether or not it raised an exception, as long as Load did
            // not return early.
            View_Start();
        } /// End Load event

        /// <summary>
        /// Gets the ListObject from the tables list
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private Excel.ListObject GetListObjectTable(string tableName) {
            // Stays null when no table has the given name, so callers receive null for an unknown
            // name.
            Excel.ListObject listObjectOut = null;
            // Step through the list of tables
            for (int ic = 0; ic < listOfListObject.Count; ic++)
            {
                // The loop does not stop at the first match, so if two entries had the same name,
                // the last one would be returned.
                if (listOfListObject[ic].Name == tableName) {
                    listObjectOut = listOfListObject[ic];
                }
            } //// End step through the list of tables
            return listObjectOut;
        } /// End function 

        /// <summary>
        /// Run button event handler
        /// </summary>
        private void buttonRun_Click(object sender, EventArgs e)
        {
            // Start the Run click
            if (!this.backgroundWorkerRun.IsBusy)
            {
                // The IsBusy check keeps a second run from starting. Controls disabled here are
                // enabled again only in the completion handler, whatever the outcome.
                DisableControls();
                // Change the cursor to an hourglass
                this.Cursor = Cursors.WaitCursor;
                // Note the start time.
                startTime = DateTime.Now;

                // Get the name of the keycolumn from the two tables
                for (int i = 0; i < this.treeViewLeftTableOutputColumns.Nodes.Count; i++)
                {
                    /// Get the tag ojbect
                    TreeNodeExtraInfo tag = treeViewLeftTableOutputColumns.Nodes[i].Tag as TreeNodeExtraInfo;
                    /// Check if the key column
                    if (tag.Key == "Key")
                    {
                        // Gets the left table key column name
                        leftTableKeyColumnName = this.treeViewLeftTableOutputColumns.Nodes[i].Text;
                    }
                }
                // The same scan is repeated for the right tree, after the left one. If several
                // nodes are tagged "Key", the last one wins.
                for (int i = 0; i < this.treeViewRightTableOutputColumns.Nodes.Count; i++)
                {
                    /// Get the tag ojbect
                    TreeNodeExtraInfo tag = treeViewRightTableOutputColumns.Nodes[i].Tag as TreeNodeExtraInfo;
                    /// Check if the key column
                    if (tag.Key == "Key")
                    {
                        // Gets the right table key column name
                        rightTableKeyColumnName = this.treeViewRightTableOutputColumns.Nodes[i].Text;
                    }
                }
                /// Async start
                backgroundWorkerRun.RunWorkerAsync();
            } /// if (!this.backgroundWorkerRun.IsBusy)
        } /// End click

        /// <summary>
        /// Background worker running - Progress changed
        /// </summary>
        private void backgroundWorkerRun_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Gets the counter
            int counter = e.ProgressPercentage;
            // Each code sets a fixed label and bar value; for example, code 3 shows "Join
            // tables..." and moves the bar to 60.
            if (counter == 1)
            {
                labelProgressBarRun.Text = "Loading left table...";
                progressBarRun.Value = 10;
            }
            if (counter == 2)
            {
                labelProgressBarRun.Text = "Loading right table...";
                progressBarRun.Value = 20;
            }
            if (counter == 3)
            {
                labelProgressBarRun.Text = "Join tables...";
                progressBarRun.Value = 60;
            }
            if (counter == 4)
            {
                labelProgressBarRun.Text = "Writing result data in Excel...";
                progressBarRun.Value = 80;
            }
            if (counter == 5)
            {
                labelProgressBarRun.Text = "Process done";
                progressBarRun.Value = 100;
            }
            // ProgressChanged runs on the UI thread, so the modal dialogs for codes 6, 7 and 10
            // can be shown directly from here.
            if (counter == 6)
            {
                //// Open form for more rows than evaluation version can export
                FormInfoLicence buyWin = new FormInfoLicence();
                string infoMessage = "You are trying to export " + resultDataTable.Rows.Count.ToString() + " rows from the join result." + "\n";
                buyWin.Message = infoMessage;
                buyWin.ShowDialog();
            }
            if (counter == 7)
            {
                // With 2,000,000 result rows, the message would read "The result rows number is
                // 2000000. Limit number of result rows is 1048575".
                MessageBox.Show("Can not export to Excel. \n\nThe result rows number is " + resultDataTable.Rows.Count.ToString() + 
                    ". Limit number of result rows is " + maxRows.ToString(), 
                    "Rows number limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The text comes from exceptionMessage rather than from the event arguments, so the
            // field has to be set before this code is sent.
            if (counter == 10)
            {
                MessageBox.Show(exceptionMessage, "Exception error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        } /// End Background worker Progress Changed 

        /// <summary>
        /// Background worker running - Run worker completed
        /// </summary>
        private void backgroundWorkerRun_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Check to reset progress bar value for asynchronous operation UI
            progressBarRun.Value = 0;
            // The bar and label are cleared before the outcome is checked, so every way the run
            // ends leaves them empty.
            labelProgressBarRun.Text = "";
            // First, check for a cancellation request.
            if (e.Cancelled == true)
            {
                // Cancellation is checked first; the error branch and the success branch run only
                // when the run was not cancelled.
                MessageBox.Show("Process was canceled by the user.", "Process canceled", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Finally, handle the case where the operation succeeded.
                if (showProcessDone)
                {
                    // Hours come from TotalHours, so they can pass 24. For example, 1 h 2 min 3 s
                    // shows as "01:02:03", and 25 h shows as "25:00:00".
                    elapsedTime = DateTime.Now.Subtract(startTime);
                    MessageBox.Show(string.Format("Process done in: {0:00}:{1:00}:{2:00}",
                         (int)elapsedTime.TotalHours, elapsedTime.Minutes,
                            elapsedTime.Seconds), "Time elapsed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // This runs after every outcome (cancelled, failed or done), which undoes the
            // DisableControls call made in buttonRun_Click.
            EnableControls();
            this.Cursor = Cursors.Default;
        } /// End Background worker Run Worker Completed

        /// <summary>
        /// Form closing event
        /// </summary>
        private void FormJoinTables_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the worker is running, the close is refused and the user is told to wait; the
            // form can only be closed once RunWorkerCompleted has run.
            if (backgroundWorkerRun.IsBusy)
            {
                // Cancel close form event
                e.Cancel = true;
                MessageBox.Show("A process is still running. Please wait until the process is finished.", "Process running", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        } /// End FormJoinTables_FormClosing
    } /// End class form Join Tables
} /// End name space
