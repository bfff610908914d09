/*
 * Lists the files of a chosen folder, optionally with all subfolders, and writes the chosen file
 * properties as one row per file into a new worksheet of the Excel application passed to the
 * constructor. The Run click saves the path into the settings, may show the settings dialog,
 * disables the inputs and starts the background worker with the subfolder choice as its argument.
 * The worker reads the property settings, packs the selected columns, lists the files, builds an
 * object array and checks two row limits. If both pass, it writes headers, column formats, data
 * and column widths, then releases the COM objects it kept. It reaches the UI only through numeric
 * progress codes handled in backgroundWorker_ProgressChanged, sharing filesFileInfo,
 * exceptionMessage and showProcessDone with it; the completion handler shows the elapsed time and
 * re-enables the inputs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Excel;
using Microsoft.Office;

using ValbeNor.Properties;

namespace ValbeNor
{
    public partial class FormGetFilenamesFromFolder : Form
    {
        /// <summary>
        /// Excel application supplied by the caller; DoWork adds its workbook or worksheet to it
        /// and releases only the objects it obtains from it, never this reference itself.
        /// </summary>
        private Microsoft.Office.Interop.Excel._Application excelApplication = null;
        
        /// <summary>
        /// Set in buttonRun_Click just before the worker starts and read in RunWorkerCompleted, so
        /// the time covers listing and writing but not the optional settings dialog, which closes
        /// before it is set.
        /// </summary>
        DateTime startTime = DateTime.MinValue;
        TimeSpan elapsedTime = new TimeSpan();

        
        /// <summary>
        /// Result of the last listing, written by DoWork on the worker thread and read by
        /// ProgressChanged for codes 6 and 7 to show the file count; it starts as an empty array so
        /// those reads never meet null.
        /// </summary>
        private System.IO.FileInfo[] filesFileInfo = new System.IO.FileInfo[] { };

        /// <summary>
        /// File-count bound checked first in DoWork; a longer listing is refused with code 7.
        /// Inside DoWork a local named maxRows hides this field, so there the field is reached only
        /// as this.maxRows.
        /// </summary>
        private int maxRows = 1048575;

        /// <summary>
        /// Holds the message of an exception caught in DoWork; it is stored before code 10 is
        /// reported so ProgressChanged can show it on the UI thread.
        /// </summary>
        String exceptionMessage = "";

        /// <summary>
        /// DoWork sets it to true only after a completed export and to false on each refusal and on
        /// a caught exception; RunWorkerCompleted shows the elapsed time only when it is true.
        /// </summary>
        bool showProcessDone = false;


        /// <summary>
        /// The Excel reference is kept before the controls are built; the form works only with this
        /// application and does not start one itself.
        /// </summary>
        public FormGetFilenamesFromFolder(Microsoft.Office.Interop.Excel._Application ExcelApp)
        {
            this.excelApplication = ExcelApp;
            
            InitializeComponent();
        }

        /// <summary>
        /// Restores the last folder path only when RememberFolderPath is set; otherwise the text
        /// box stays empty as the designer leaves it.
        /// </summary>
        private void FormGetFilenamesFromFolder_Load(object sender, EventArgs e)
        {
            if (ValbeNor.Properties.Settings.Default.RememberFolderPath)
            {
                textBoxFolderPath.Text = ValbeNor.Properties.Settings.Default.FolderPath;
            }
        }

        /// <summary>
        /// Fills the path box from the folder dialog; an exception while showing the dialog is
        /// shown in a message box instead of leaving the click handler.
        /// </summary>
        private void buttonFolderPath_Click(object sender, EventArgs e)
        {
            try
            {
                // A cancelled dialog leaves the typed path as it is.
                if (folderBrowserDialogFolderPath.ShowDialog() == DialogResult.OK)
                {
                    textBoxFolderPath.Text = folderBrowserDialogFolderPath.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "buttonDirectory_Click", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call from DoWork. The percentage is used
        /// as a status code: 1 listing, 2 writing, 3 done, 6 and 7 a refused export, 10 a caught
        /// exception; any other value changes nothing. The bar values 75, 85 and 100 are fixed
        /// steps, not measured progress.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int progressValue = e.ProgressPercentage;

            if (progressValue == 1)
            {
                labelProgressBarRun.Text = "Preprocessing please wait...";
                progressBarRun.Value = 75;
            }

            if (progressValue == 2)
            {
                labelProgressBarRun.Text = "Writing file names into Excel...";
                progressBarRun.Value = 85;
            }

            if (progressValue == 3)
            {
                labelProgressBarRun.Text = "Process done";
                progressBarRun.Value = 100;
            }

            if (progressValue == 6)
            {
                // Code 6 means the count stayed within this.maxRows but went over
                // ClassVersion.LimitRows; the modal dialog receives only the count, e.g. 2000
                // files gives "You are trying to export 2000 files from the selected folder."
                FormInfoLicence formInfoLicence = new FormInfoLicence();

                String message = "You are trying to export " + filesFileInfo.LongLength.ToString() + " files from the selected folder.\n";

                formInfoLicence.Message = message;

                formInfoLicence.ShowDialog();
            }

            if (progressValue == 7)
            {
                // Code 7 means the count went over this.maxRows; the message quotes both numbers
                // so the user sees how far over the limit the folder is.
                MessageBox.Show("Can not export to Excel. \n\nThe result rows number is " + filesFileInfo.LongLength.ToString() + ". Limit number of result rows is " + maxRows.ToString(), "Rows number limit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            if (progressValue == 10)
            {
                // DoWork wrote exceptionMessage before reporting code 10, so it holds the message
                // of the exception that ended that run.
                MessageBox.Show(exceptionMessage, "Exception error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork has returned, whatever the outcome, and puts the form
        /// back into its idle state.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Bar and status text are cleared first so they are reset on every path below.
            progressBarRun.Value = 0;
            labelProgressBarRun.Text = "";

            if (e.Cancelled)
            {
                System.Windows.Forms.MessageBox.Show("Process was canceled by the user.", "Process canceled", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else if (e.Error != null)
            {
                // Exceptions thrown inside DoWork's try block are caught there and shown through
                // code 10, so only failures in the setup before that block arrive here.
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // showProcessDone is false after a refused export or a caught exception, so only a
                // run that wrote to Excel reports its time.
                if (showProcessDone)
                {
                    elapsedTime = DateTime.Now.Subtract(startTime);

                    // TotalHours is truncated, so 1 h 40 min 0 s shows as 01:40:00.
                    MessageBox.Show(String.Format("Process done in: {0:00}:{1:00}:{2:00}", (int)elapsedTime.TotalHours, elapsedTime.Minutes, elapsedTime.Seconds), "Time elapsed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Undoes DisableControls from buttonRun_Click; since this runs for every outcome, a
            // failed run cannot leave the inputs locked.
            EnableControls();

            // Clears the wait cursor set in buttonRun_Click, again on every outcome.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }


        private void FormGetFilenamesFromFolder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorkerRun.IsBusy)
            {
                // Closing is refused while the worker runs, because DoWork still uses the Excel
                // objects.
                e.Cancel = true;
                MessageBox.Show("A process is still running. Please wait until the process is finished.", "Process running", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The typed path goes into the settings first because DoWork reads the path from there,
        /// not from the text box.
        /// </summary>
        private void buttonRun_Click(object sender, EventArgs e)
        {
            ValbeNor.Properties.Settings.Default.FolderPath = textBoxFolderPath.Text;
            
            // The settings dialog is modal, so it has closed before the worker starts and reads
            // the property settings.
            if (ValbeNor.Properties.Settings.Default.ShowThisdialogbox)
            {
                FormGetFilenamesFromFolderSettings formGetFilenamesFromFolderSettings = new FormGetFilenamesFromFolderSettings();
                formGetFilenamesFromFolderSettings.ShowDialog();
            }

            // RunWorkerAsync throws while the worker is busy, so a second run is simply not
            // started.
            if (!backgroundWorkerRun.IsBusy)
            {
                DisableControls();

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                startTime = DateTime.Now;
                
                // The checkbox state travels as the worker argument, where DoWork unboxes it with
                // (bool)e.Argument instead of reading the control.
                backgroundWorkerRun.RunWorkerAsync(checkBoxLookInSubfolders.Checked);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It packs the selected columns, lists the files, fills one
        /// array row per file and, when both row limits allow, writes headers, formats, data and
        /// widths into a new worksheet; outcomes are reported only through progress codes and
        /// showProcessDone.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread touches no control: the path comes from the setting that
            // buttonRun_Click saved, and the subfolder choice comes as the argument.
            String folderPath = ValbeNor.Properties.Settings.Default.FolderPath;

            // The Excel objects are declared null before the try so the finally block can release
            // whichever were assigned before a failure.
            Microsoft.Office.Interop.Excel.Workbooks wbsWorkbooks = null;
            Microsoft.Office.Interop.Excel._Workbook wbWorkbook = null;

            Microsoft.Office.Interop.Excel.Sheets sheetsSheets = null;
            Microsoft.Office.Interop.Excel._Worksheet sheetWorksheet = null;

            Microsoft.Office.Interop.Excel.Range rngFullPathFileName = null;
            Microsoft.Office.Interop.Excel.Range rngFullPathDirectoryName = null;
            Microsoft.Office.Interop.Excel.Range rngParentDirectoryName = null;
            Microsoft.Office.Interop.Excel.Range rngFileName = null;
            Microsoft.Office.Interop.Excel.Range rngLink = null;
            Microsoft.Office.Interop.Excel.Range rngFileExtension = null;
            Microsoft.Office.Interop.Excel.Range rngFileSizeInBytes = null;
            Microsoft.Office.Interop.Excel.Range rngFileCreationTime = null;
            Microsoft.Office.Interop.Excel.Range rngFileLastAccessTime = null;
            Microsoft.Office.Interop.Excel.Range rngFileLastWriteTime = null;
            Microsoft.Office.Interop.Excel.Range rngFileIsReadOnly = null;

            Microsoft.Office.Interop.Excel.Range rngFullPathFileNameColumn = null;
            Microsoft.Office.Interop.Excel.Range rngFullPathDirectoryNameColumn = null;
            Microsoft.Office.Interop.Excel.Range rngParentDirectoryNameColumn = null;
            Microsoft.Office.Interop.Excel.Range rngFileNameColumn = null;
            Microsoft.Office.Interop.Excel.Range rngLinkColumn = null;
            Microsoft.Office.Interop.Excel.Range rngFileExtensionColumn = null;
            Microsoft.Office.Interop.Excel.Range rngFileSizeInBytesColumn = null;
            Microsoft.Office.Interop.Excel.Range rngFileCreationTimeColumn = null;
            Microsoft.Office.Interop.Excel.Range rngFileLastAccessTimeColumn = null;
            Microsoft.Office.Interop.Excel.Range rngFileLastWriteTimeColumn = null;
            Microsoft.Office.Interop.Excel.Range rngFileIsReadOnlyColumn = null;

            Microsoft.Office.Interop.Excel.Range rngFullFormula = null;
            Microsoft.Office.Interop.Excel.Range rngUsedRows = null;

            // The choices are copied into local bools once, so a settings change during the run
            // cannot alter the columns or make the blocks below disagree.
            bool fullPathFileName = ValbeNor.Properties.Settings.Default.FullPathFileName;
            bool fullPathDirectoryName = ValbeNor.Properties.Settings.Default.FullPathDirectoryName;
            bool parentDirectoryName = ValbeNor.Properties.Settings.Default.ParentDirectoryName;
            bool fileName = ValbeNor.Properties.Settings.Default.FileName;
            bool link = ValbeNor.Properties.Settings.Default.Link;
            bool fileExtension = ValbeNor.Properties.Settings.Default.FileExtension;
            bool fileSizeInBytes = ValbeNor.Properties.Settings.Default.FileSizeInBytes;
            bool fileCreationTime = ValbeNor.Properties.Settings.Default.FileCreationTime;
            bool fileLastAccessTime = ValbeNor.Properties.Settings.Default.FileLastAccessTime;
            bool fileLastWriteTime = ValbeNor.Properties.Settings.Default.FileLastWriteTime;
            bool fileIsReadOnly = ValbeNor.Properties.Settings.Default.FileIsReadOnly;
            
            // columnCount counts the selected properties and becomes the column count of the result
            // array; each column index starts at -1 and stays -1 when its property is off, otherwise
            // it becomes the zero-based column index for that property.
            int columnCount = 0;
            int columnFullPathFileName = -1;
            int columnFullPathDirectoryName = -1;
            int columnParentDirectoryName = -1;
            int columnFileName = -1;
            int columnLink = -1;
            int columnFileExtension = -1;
            int columnFileSizeInBytes = -1;
            int columnFileCreationTime = -1;
            int columnFileLastAccessTime = -1;
            int columnFileLastWriteTime = -1;
            int columnFileIsReadOnly = -1;

            //validate how many standard properties has to go through
            if (fullPathFileName)
            {
                columnCount = columnCount + 1;
                // Because columnCount is incremented before the add, -1 + columnCount gives
                // columnCount - 1, the next free zero-based column. Example: with only
                // FullPathFileName, FileName and FileSizeInBytes selected, columnFullPathFileName = 0,
                // columnFileName = 1, columnFileSizeInBytes = 2 and columnCount = 3, so the columns
                // stay packed with no gaps.
                columnFullPathFileName = columnFullPathFileName + columnCount;
            }
            if (fullPathDirectoryName)
            {
                columnCount = columnCount + 1;
                columnFullPathDirectoryName = columnFullPathDirectoryName + columnCount;
            }
            if (parentDirectoryName)
            {
                columnCount = columnCount + 1;
                columnParentDirectoryName = columnParentDirectoryName + columnCount;
            }
            if (fileName)
            {
                columnCount = columnCount + 1;
                columnFileName = columnFileName + columnCount;
            }
            if (link)
            {
                columnCount = columnCount + 1;
                columnLink = columnLink + columnCount;
            }
            if (fileExtension)
            {
                columnCount = columnCount + 1;
                columnFileExtension = columnFileExtension + columnCount;
            }
            if (fileSizeInBytes)
            {
                columnCount = columnCount + 1;
                columnFileSizeInBytes = columnFileSizeInBytes + columnCount;
            }
            if (fileCreationTime)
            {
                columnCount = columnCount + 1;
                columnFileCreationTime = columnFileCreationTime + columnCount;
            }
            if (fileLastAccessTime)
            {
                columnCount = columnCount + 1;
                columnFileLastAccessTime = columnFileLastAccessTime + columnCount;
            }
            if (fileLastWriteTime)
            {
                columnCount = columnCount + 1;
                columnFileLastWriteTime = columnFileLastWriteTime + columnCount;
            }
            if (fileIsReadOnly)
            {
                columnCount = columnCount + 1;
                columnFileIsReadOnly = columnFileIsReadOnly + columnCount;
            }
            
            // The order of the if blocks above fixes the left-to-right order of the columns; the
            // fill loop, the headers and the formats all read the same column indexes, so a property
            // must keep the same index in every block.
            try
            {
                backgroundWorkerRun.ReportProgress(1);

                //get the list of files in folder

                if ((bool)e.Argument)
                {
                    // AllDirectories also lists files in every nested folder; a path that does not
                    // exist makes GetFiles throw, which the catch below reports with code 10.
                    System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(folderPath);
                    filesFileInfo = directoryInfo.GetFiles("*", System.IO.SearchOption.AllDirectories);
                }
                else
                {
                    System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(folderPath);
                    filesFileInfo = directoryInfo.GetFiles("*", System.IO.SearchOption.TopDirectoryOnly);
                }

                // Reported before the array is built, so the writing message stays up during both
                // the array fill and the Excel writes.
                backgroundWorkerRun.ReportProgress(2);
                
                //create columns in order
                object[,] results = new object[filesFileInfo.LongLength, columnCount];
                
                // Fills rows in listing order, each property in its packed column. Example with
                // FullPathFileName, ParentDirectoryName and FileName selected: C:\data\logs\a.txt
                // gives the row C:\data\logs\a.txt, logs, a.txt.
                for (Int64 i = 0; i <= (filesFileInfo.LongLength - 1); i++)
                {
                    //validate
                    if (fullPathFileName)
                    {
                        results[i, columnFullPathFileName] = filesFileInfo[i].FullName;
                    }
                    if (fullPathDirectoryName)
                    {
                        results[i, columnFullPathDirectoryName] = filesFileInfo[i].DirectoryName;
                    }
                    if (parentDirectoryName)
                    {
                        // Directory.Name is only the last folder name: for C:\data\logs\a.txt it
                        // is logs, while DirectoryName is C:\data\logs.
                        results[i, columnParentDirectoryName] = filesFileInfo[i].Directory.Name;
                    }
                    if (fileName)
                    {
                        results[i, columnFileName] = filesFileInfo[i].Name;
                    }
                    if (link)
                    {
                        results[i, columnLink] = "=HYPERLINK"+@"(""" + filesFileInfo[i].FullName + @""",""..."")";
                    }
                    if (fileExtension)
                    {
                        results[i, columnFileExtension] = filesFileInfo[i].Extension;
                    }
                    if (fileSizeInBytes)
                    {
                        results[i, columnFileSizeInBytes] = filesFileInfo[i].Length;
                    }
                    if (fileCreationTime)
                    {
                        // CreationTime and the two times below are local DateTime values, which
                        // Excel stores as dates shown with the date format set further down.
                        results[i, columnFileCreationTime] = filesFileInfo[i].CreationTime;
                    }
                    if (fileLastAccessTime)
                    {
                        results[i, columnFileLastAccessTime] = filesFileInfo[i].LastAccessTime;
                    }
                    if (fileLastWriteTime)
                    {
                        results[i, columnFileLastWriteTime] = filesFileInfo[i].LastWriteTime;
                    }
                    if (fileIsReadOnly)
                    {
                        results[i, columnFileIsReadOnly] = filesFileInfo[i].IsReadOnly;
                    }
                }

                // This local hides the maxRows field for the rest of the method; by the time of
                // these checks the full results array has already been built.
                Int64 maxRows = ClassVersion.LimitRows;

                // Outcome order: over this.maxRows gives code 7, within it but over
                // ClassVersion.LimitRows gives code 6, and only a count within both reaches Excel.
                if (filesFileInfo.LongLength <= this.maxRows)
                {
                    if (filesFileInfo.LongLength <= maxRows)
                    {
                        // The new sheet goes into the active workbook; only when none is open is a
                        // workbook added, and only then is wbsWorkbooks assigned.
                        wbWorkbook = excelApplication.ActiveWorkbook;
                        if (wbWorkbook == null)
                        {
                            wbsWorkbooks = excelApplication.Workbooks;
                            wbWorkbook = wbsWorkbooks.Add();
                        }

                        //Create Sheet  
                        sheetsSheets = wbWorkbook.Sheets;
                        // With all arguments missing, Sheets.Add adds one blank worksheet; the
                        // cast gives typed access to its Cells.
                        sheetWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)sheetsSheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);


                        //Name columns
                        if (fullPathFileName)
                        {
                            // Headers go in row 1 and Excel cells are 1-based, so a zero-based
                            // index of 1 lands in column B.
                            rngFullPathFileName = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnFullPathFileName + 1];
                            rngFullPathFileName.Value = "FullPathFileName";
                        }
                        if (fullPathDirectoryName)
                        {
                            rngFullPathDirectoryName = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnFullPathDirectoryName + 1];
                            rngFullPathDirectoryName.Value = "FullPathDirectoryName";
                        }
                        if (parentDirectoryName)
                        {
                            rngParentDirectoryName = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnParentDirectoryName + 1];
                            rngParentDirectoryName.Value = "ParentDirectoryName";
                        }
                        if (fileName)
                        {
                            rngFileName = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnFileName + 1];
                            rngFileName.Value = "FileName";
                        }
                        if (link)
                        {
                            rngLink = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnLink + 1];
                            rngLink.Value = "Link";
                        }
                        if (fileExtension)
                        {
                            rngFileExtension = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnFileExtension + 1];
                            rngFileExtension.Value = "FileExtension";
                        }
                        if (fileSizeInBytes)
                        {
                            rngFileSizeInBytes = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnFileSizeInBytes + 1];
                            rngFileSizeInBytes.Value = "FileSizeInBytes";
                        }
                        if (fileCreationTime)
                        {
                            rngFileCreationTime = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnFileCreationTime + 1];
                            rngFileCreationTime.Value = "FileCreationTime";
                        }
                        if (fileLastAccessTime)
                        {
                            rngFileLastAccessTime = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnFileLastAccessTime + 1];
                            rngFileLastAccessTime.Value = "FileLastAccessTime";
                        }
                        if (fileLastWriteTime)
                        {
                            rngFileLastWriteTime = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnFileLastWriteTime + 1];
                            rngFileLastWriteTime.Value = "FileLastWriteTime";
                        }
                        if (fileIsReadOnly)
                        {
                            rngFileIsReadOnly = (Microsoft.Office.Interop.Excel.Range)sheetWorksheet.Cells[1, columnFileIsReadOnly + 1];
                            rngFileIsReadOnly.Value = "FileIsReadOnly";
                        }

                        //format
                        if (fullPathFileName)
                        {
                            // EntireColumn uses the header cell obtained above under the same
                            // flag, so header and format blocks must stay in step. Formats are set
                            // before the data is written, so the text format keeps e.g. a file
                            // named 0012 as text instead of the number 12.
                            rngFullPathFileNameColumn = rngFullPathFileName.EntireColumn;
                            rngFullPathFileNameColumn.NumberFormat = "@";
                        }
                        if (fullPathDirectoryName)
                        {
                            rngFullPathDirectoryNameColumn = rngFullPathDirectoryName.EntireColumn;
                            rngFullPathDirectoryNameColumn.NumberFormat = "@";
                        }
                        if (parentDirectoryName)
                        {
                            rngParentDirectoryNameColumn = rngParentDirectoryName.EntireColumn;
                            rngParentDirectoryNameColumn.NumberFormat = "@";
                        }
                        if (fileName)
                        {
                            rngFileNameColumn = rngFileName.EntireColumn;
                            rngFileNameColumn.NumberFormat = "@";
                        }
                        if (link)
                        {
                            rngLinkColumn = rngLink.EntireColumn;
                            // General rather than the text format, so the strings beginning with =
                            // are taken as HYPERLINK formulas instead of being stored as text.
                            rngLinkColumn.NumberFormat = "General";
                        }
                        if (fileExtension)
                        {
                            rngFileExtensionColumn = rngFileExtension.EntireColumn;
                            rngFileExtensionColumn.NumberFormat = "@";
                        }
                        if (fileSizeInBytes)
                        {
                            rngFileSizeInBytesColumn = rngFileSizeInBytes.EntireColumn;
                            rngFileSizeInBytesColumn.NumberFormat = "0";
                        }
                        if (fileCreationTime)
                        {
                            rngFileCreationTimeColumn = rngFileCreationTime.EntireColumn;
                            // The three date columns share this format; with AM/PM present, hh
                            // shows a 12-hour clock.
                            rngFileCreationTimeColumn.NumberFormat = "YYYY-MM-DD hh:mm:ss AM/PM";
                        }
                        if (fileLastAccessTime)
                        {
                            rngFileLastAccessTimeColumn = rngFileLastAccessTime.EntireColumn;
                            rngFileLastAccessTimeColumn.NumberFormat = "YYYY-MM-DD hh:mm:ss AM/PM";
                        }
                        if (fileLastWriteTime)
                        {
                            rngFileLastWriteTimeColumn = rngFileLastWriteTime.EntireColumn;
                            rngFileLastWriteTimeColumn.NumberFormat = "YYYY-MM-DD hh:mm:ss AM/PM";
                        }
                        if (fileIsReadOnly)
                        {
                            rngFileIsReadOnlyColumn = rngFileIsReadOnly.EntireColumn;
                            rngFileIsReadOnlyColumn.NumberFormat = "@";
                        }

                        //Load in columns
                        // An empty folder writes no data rows: its range would reach up into the
                        // header row.
                        if (results.GetLongLength(0) > 0)
                        {
                            // One assignment writes the whole array, from A2 down to row count
                            // plus 1 and across columnCount columns; 3 files and 4 columns give
                            // A2:D4.
                            rngFullFormula = sheetWorksheet.get_Range(sheetWorksheet.Cells[2, 1], sheetWorksheet.Cells[results.GetLongLength(0) + 1, results.GetLongLength(1)]);
                            rngFullFormula.Value = results;
                        }

                        // Row 1 from column 1 to columnCount covers exactly the header cells,
                        // which are set to text after the data load.
                        rngUsedRows = sheetWorksheet.get_Range(sheetWorksheet.Cells[1, 1], sheetWorksheet.Cells[1, columnCount]);
                        rngUsedRows.NumberFormat = "@";

                        //Size to fit
                        if (fullPathFileName)
                        {
                            // AutoFit runs after the data is in, so each width fits the longest
                            // header or value in its column.
                            rngFullPathFileNameColumn.AutoFit();
                        }
                        if (fullPathDirectoryName)
                        {
                            rngFullPathDirectoryNameColumn.AutoFit();
                        }
                        if (parentDirectoryName)
                        {
                            rngParentDirectoryNameColumn.AutoFit();
                        }
                        if (fileName)
                        {
                            rngFileNameColumn.AutoFit();
                        }
                        if (link)
                        {
                            rngLinkColumn.AutoFit();
                        }
                        if (fileExtension)
                        {
                            rngFileExtensionColumn.AutoFit();
                        }
                        if (fileSizeInBytes)
                        {
                            rngFileSizeInBytesColumn.AutoFit();
                        }
                        if (fileCreationTime)
                        {
                            rngFileCreationTimeColumn.AutoFit();
                        }
                        if (fileLastAccessTime)
                        {
                            rngFileLastAccessTimeColumn.AutoFit();
                        }
                        if (fileLastWriteTime)
                        {
                            rngFileLastWriteTimeColumn.AutoFit();
                        }
                        if (fileIsReadOnly)
                        {
                            rngFileIsReadOnlyColumn.AutoFit();
                        }

                        // Code 3 is reported before showProcessDone is set, but RunWorkerCompleted
                        // only runs after DoWork returns, so it still sees true.
                        backgroundWorkerRun.ReportProgress(3);
                        showProcessDone = true;
                    }
                    else
                    {
                        showProcessDone = false;
                        backgroundWorkerRun.ReportProgress(6);
                    }
                }
                else
                {
                    showProcessDone = false;
                    backgroundWorkerRun.ReportProgress(7);
                }

            }
            catch (Exception ex)
            {
                // Any failure in listing, filling or writing ends here: the message is kept for
                // ProgressChanged and the run counts as not done, so no elapsed time is shown.
                showProcessDone = false;
                exceptionMessage = ex.Message;
                backgroundWorkerRun.ReportProgress(10);
            }
            finally
            {
                // Releases the column ranges, then the header cells, the two row ranges, the
                // worksheet, the sheets collection and the workbook objects, each only if assigned
                // and a COM object; the Excel application stays with the caller.
                if (rngFullPathFileNameColumn != null && Marshal.IsComObject(rngFullPathFileNameColumn))
                    Marshal.ReleaseComObject(rngFullPathFileNameColumn);
                if (rngFullPathDirectoryNameColumn != null && Marshal.IsComObject(rngFullPathDirectoryNameColumn))
                    Marshal.ReleaseComObject(rngFullPathDirectoryNameColumn);
                if (rngParentDirectoryNameColumn != null && Marshal.IsComObject(rngParentDirectoryNameColumn))
                    Marshal.ReleaseComObject(rngParentDirectoryNameColumn);
                if (rngFileNameColumn != null && Marshal.IsComObject(rngFileNameColumn))
                    Marshal.ReleaseComObject(rngFileNameColumn);
                if (rngLinkColumn != null && Marshal.IsComObject(rngLinkColumn))
                    Marshal.ReleaseComObject(rngLinkColumn);
                if (rngFileExtensionColumn != null && Marshal.IsComObject(rngFileExtensionColumn))
                    Marshal.ReleaseComObject(rngFileExtensionColumn);
                if (rngFileSizeInBytesColumn != null && Marshal.IsComObject(rngFileSizeInBytesColumn))
                    Marshal.ReleaseComObject(rngFileSizeInBytesColumn);
                if (rngFileCreationTimeColumn != null && Marshal.IsComObject(rngFileCreationTimeColumn))
                    Marshal.ReleaseComObject(rngFileCreationTimeColumn);
                if (rngFileLastAccessTimeColumn != null && Marshal.IsComObject(rngFileLastAccessTimeColumn))
                    Marshal.ReleaseComObject(rngFileLastAccessTimeColumn);
                if (rngFileLastWriteTimeColumn != null && Marshal.IsComObject(rngFileLastWriteTimeColumn))
                    Marshal.ReleaseComObject(rngFileLastWriteTimeColumn);
                if (rngFileIsReadOnlyColumn != null && Marshal.IsComObject(rngFileIsReadOnlyColumn))
                    Marshal.ReleaseComObject(rngFileIsReadOnlyColumn);

                if (rngFullPathFileName != null && Marshal.IsComObject(rngFullPathFileName))
                    Marshal.ReleaseComObject(rngFullPathFileName);
                if (rngFullPathDirectoryName != null && Marshal.IsComObject(rngFullPathDirectoryName))
                    Marshal.ReleaseComObject(rngFullPathDirectoryName);
                if (rngParentDirectoryName != null && Marshal.IsComObject(rngParentDirectoryName))
                    Marshal.ReleaseComObject(rngParentDirectoryName);
                if (rngFileName != null && Marshal.IsComObject(rngFileName))
                    Marshal.ReleaseComObject(rngFileName);
                if (rngLink != null && Marshal.IsComObject(rngLink))
                    Marshal.ReleaseComObject(rngLink);
                if (rngFileExtension != null && Marshal.IsComObject(rngFileExtension))
                    Marshal.ReleaseComObject(rngFileExtension);
                if (rngFileSizeInBytes != null && Marshal.IsComObject(rngFileSizeInBytes))
                    Marshal.ReleaseComObject(rngFileSizeInBytes);
                if (rngFileCreationTime != null && Marshal.IsComObject(rngFileCreationTime))
                    Marshal.ReleaseComObject(rngFileCreationTime);
                if (rngFileLastAccessTime != null && Marshal.IsComObject(rngFileLastAccessTime))
                    Marshal.ReleaseComObject(rngFileLastAccessTime);
                if (rngFileLastWriteTime != null && Marshal.IsComObject(rngFileLastWriteTime))
                    Marshal.ReleaseComObject(rngFileLastWriteTime);
                if (rngFileIsReadOnly != null && Marshal.IsComObject(rngFileIsReadOnly))
                    Marshal.ReleaseComObject(rngFileIsReadOnly);

                if (rngUsedRows != null && Marshal.IsComObject(rngUsedRows))
                    Marshal.ReleaseComObject(rngUsedRows);

                if (rngFullFormula != null && Marshal.IsComObject(rngFullFormula))
                    Marshal.ReleaseComObject(rngFullFormula);

                if (sheetWorksheet != null && Marshal.IsComObject(sheetWorksheet))
                    Marshal.ReleaseComObject(sheetWorksheet);
                if (sheetsSheets != null && Marshal.IsComObject(sheetsSheets))
                    Marshal.ReleaseComObject(sheetsSheets);
                // wbWorkbook may be the workbook that was already active; releasing it drops only
                // this method's reference and does not close the workbook.
                if (wbWorkbook != null && Marshal.IsComObject(wbWorkbook))
                    Marshal.ReleaseComObject(wbWorkbook);
                if (wbsWorkbooks != null && Marshal.IsComObject(wbsWorkbooks))
                    Marshal.ReleaseComObject(wbsWorkbooks);
            }
        }

        /// <summary>
        /// Turns off every input while the worker runs, so the path, the subfolder choice and Run
        /// cannot change mid-run; EnableControls restores the same set of controls.
        /// </summary>
        private void DisableControls()
        {
            groupBoxSpecifyFolder.Enabled = false;
            labelFolderPath.Enabled = false;
            textBoxFolderPath.Enabled = false;
            buttonFolderPath.Enabled = false;
            checkBoxLookInSubfolders.Enabled = false;
            buttonRun.Enabled = false;
        }

        /// <summary>
        /// Called from RunWorkerCompleted after every run to undo DisableControls.
        /// </summary>
        private void EnableControls()
        {
            groupBoxSpecifyFolder.Enabled = true;
            labelFolderPath.Enabled = true;
            textBoxFolderPath.Enabled = true;
            buttonFolderPath.Enabled = true;
            checkBoxLookInSubfolders.Enabled = true;
            buttonRun.Enabled = true;
        }
    }
}
