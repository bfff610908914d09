/*
 * Drives Get filenames from folder against a temporary folder that holds a.txt, b.csv and
 * sub/c.txt, then reads the sheet the command writes. The tests check the header row of chosen
 * columns, one row per file with or without subfolders, and the number formats and column widths.
 * They also cover an empty folder, the settings dialog before a run, a missing folder, a file
 * count over the licence limit, and OK versus Cancel in the settings dialog. SettingsReset
 * restores the default settings after each test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ValbeNor.Properties;
using Xunit;

namespace ValbeNor.Tests
{
    public class FilenamesTests : SettingsReset
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID folder and
        /// leaves no files to the next test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public FilenamesTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "abc");
            File.WriteAllText(Path.Combine(folder, "b.csv"), "1,2,3");
            File.WriteAllText(Path.Combine(folder, "sub", "c.txt"), "c");
            // With the dialog off, pressing Run lists files at once. The test that sets it back to
            // true expects the column settings dialog to come first.
            Settings.Default.ShowThisdialogbox = false;
        }

        public override void Dispose()
        {
            // The recursive delete also removes sub and any files a test added.
            Directory.Delete(folder, true);
            base.Dispose();
        }

        /// <summary>Runs Get filenames from folder on the path, with `steps` after Run; returns the Excel application.</summary>
        private static _Application Run(string path, bool lookInSubfolders, Func<Ui, Ui> steps)
        {
            // The application starts with no workbook. A successful run creates one for the
            // result, and the failure tests check that Workbooks.Count stays 0.
            _Application excel = new _Application();
            // Steps run in queue order: fill the form and press Run, then the caller's steps for
            // whatever appears after the run, then close the main form when it is on top again.
            steps(new Ui().On<FormGetFilenamesFromFolder>(f =>
            {
                Ui.Find<TextBox>(f, "textBoxFolderPath").Text = path;
                Ui.Find<CheckBox>(f, "checkBoxLookInSubfolders").Checked = lookInSubfolders;
                Ui.Find<Button>(f, "buttonRun").PerformClick();
            })).On<FormGetFilenamesFromFolder>(f => f.Close()).Click(excel, "Get filenames from folder");
            return excel;
        }

        private static Worksheet NewSheet(_Application excel)
        {
            // The result is read from the first sheet of the workbook the command made active.
            return (Worksheet)excel.ActiveWorkbook.Sheets.get_Item(1);
        }

        [Theory]
        [InlineData(true, new[] { "a.txt", "b.csv", "c.txt" })]
        [InlineData(false, new[] { "a.txt", "b.csv" })]
        public void RunListsTheFilesWithTheChosenPropertiesAndFormats(bool lookInSubfolders, string[] names)
        {
            // Together with FileName, which is on by default, these settings turn on six columns.
            // The header row lists them in this fixed order.
            Settings.Default.ParentDirectoryName = true;
            Settings.Default.FileName = true;
            Settings.Default.Link = true;
            Settings.Default.FileSizeInBytes = true;
            Settings.Default.FileLastWriteTime = true;
            Settings.Default.FileIsReadOnly = true;
            // A successful run ends with the Time elapsed message box, which the caller's step
            // closes.
            Worksheet sheet = NewSheet(Run(folder, lookInSubfolders, ui => ui.Message("Time elapsed")));
            string[] rows = Ui.Rows(sheet);
            Assert.Equal("ParentDirectoryName|FileName|Link|FileSizeInBytes|FileLastWriteTime|FileIsReadOnly", rows[0]);
            // Only c.txt lives in sub, so its expected path is built from there.
            FileInfo[] files = names.Select(n => new FileInfo(Path.Combine(n == "c.txt" ? Path.Combine(folder, "sub") : folder, n))).ToArray();
            // Row order is not fixed, so rows are sorted by the FileName field with an ordinal
            // comparison. a.txt, b.csv and c.txt then line up with names. Dates are compared in
            // invariant culture, as Ui.Rows formats them.
            Assert.Equal(files.Select(f => string.Join("|", f.Directory.Name, f.Name, "=HYPERLINK(\"" + f.FullName + "\",\"...\")", f.Length, f.LastWriteTime.ToString(CultureInfo.InvariantCulture), "False")),
                         rows.Skip(1).OrderBy(r => r.Split('|')[1], StringComparer.Ordinal));
            // Data row formats per column: text for the folder and file names, General for the
            // link, 0 for the size in bytes, a date-time pattern for the last write time, and text
            // for the read-only flag.
            Assert.Equal(new object[] { "@", "@", "General", "0", "YYYY-MM-DD hh:mm:ss AM/PM", "@" },
                         Enumerable.Range(1, 6).Select(c => ((Range)sheet.Cells[2, c]).NumberFormat));
            // The size column's header cell is text even though its data cells use the 0 format.
            Assert.Equal("@", ((Range)sheet.Cells[1, 4]).NumberFormat);
            // The link column is 20 wider than the longest full path. For example, a longest path
            // of 60 characters gives a width of 80.
            Assert.Equal((double)files.Max(f => f.FullName.Length + 20), ((Range)sheet.Cells[1, 3]).ColumnWidth);
        }

        [Fact]
        public void AnEmptyFolderGivesOnlyTheHeaderRow()
        {
            // FileName is on by default, so adding FileExtension gives the two-column header.
            Settings.Default.FileExtension = true;
            string empty = Directory.CreateDirectory(Path.Combine(folder, "empty")).FullName;
            string[] rows = Ui.Rows(NewSheet(Run(empty, false, ui => ui.Message("Time elapsed"))));
            // An empty folder still writes the header row but no data rows.
            Assert.Equal(new[] { "FileName|FileExtension" }, rows);
        }

        [Fact]
        public void WithShowThisDialogBoxOnRunAsksForTheColumnsFirst()
        {
            // The saved FolderPath must already fill the text box when the form opens.
            Settings.Default.ShowThisdialogbox = true;
            Settings.Default.FolderPath = folder;
            _Application excel = new _Application();
            new Ui().On<FormGetFilenamesFromFolder>(f =>
            {
                Assert.Equal(folder, Ui.Find<TextBox>(f, "textBoxFolderPath").Text);
                Ui.Find<Button>(f, "buttonRun").PerformClick();
            }).On<FormGetFilenamesFromFolderSettings>(f =>
            {
                // The column dialog comes between pressing Run and the listing. Its OK applies
                // before the files are read, so the sheet shows only extensions.
                Ui.Find<CheckBox>(f, "checkBoxFileName").Checked = false;
                Ui.Find<CheckBox>(f, "checkBoxFileExtension").Checked = true;
                Ui.Find<Button>(f, "buttonOk").PerformClick();
            }).Message("Time elapsed").On<FormGetFilenamesFromFolder>(f => f.Close()).Click(excel, "Get filenames from folder");
            string[] rows = Ui.Rows(NewSheet(excel));
            Assert.Equal("FileExtension", rows[0]);
            // Three rows mean sub/c.txt was included, giving one .csv and two .txt.
            Assert.Equal(new[] { ".csv", ".txt", ".txt" }, rows.Skip(1).OrderBy(r => r, StringComparer.Ordinal));
        }

        [Fact]
        public void AMissingFolderShowsTheExceptionAndWritesNoSheet()
        {
            // The Ui instance is captured from the step callback so its Messages can be read after
            // the run.
            Ui ui = null;
            _Application excel = Run(Path.Combine(folder, "missing"), true, u => ui = u.Message("Exception error"));
            // The message box shows the text of the exception the missing directory raised.
            Assert.StartsWith("Exception error: Could not find a part of the path", ui.Messages.Single());
            Assert.Equal(0, excel.Workbooks.Count);
        }

        [Fact]
        public void MoreFilesThanTheLicenceAllowsOpensInfoAndLicenceAndWritesNoSheet()
        {
            // The folder already holds three files. The loop adds files named 3 up to count - 1,
            // so the total is LimitRows + 1. With a limit of 100, it adds 98 files for 101 in all.
            int count = ClassVersion.LimitRows + 1;
            for (int i = 3; i < count; i++)
            {
                File.WriteAllText(Path.Combine(folder, i + ".txt"), "");
            }
            _Application excel = Run(folder, true, ui => ui.On<FormInfoLicence>(f =>
            {
                // The licence form quotes the number of files found, and the test expects that to
                // include subfolder files.
                Assert.StartsWith("You are trying to export " + count + " files from the selected folder.", Ui.Find<RichTextBox>(f, "richTextBoxMessage").Text);
                f.Close();
            }));
            Assert.Equal(0, excel.Workbooks.Count);
        }

        [Fact]
        public void SettingsOkKeepsTheChoicesAndCancelKeepsTheOldOnes()
        {
            // The settings dialog needs no workbook, so a bare application is enough.
            _Application excel = new _Application();
            new Ui().On<FormGetFilenamesFromFolderSettings>(f =>
            {
                // FileName is checked by default.
                Assert.True(Ui.Find<CheckBox>(f, "checkBoxFileName").Checked);
                Ui.Find<CheckBox>(f, "checkBoxFileName").Checked = false;
                Ui.Find<CheckBox>(f, "checkBoxFullPathFileName").Checked = true;
                Ui.Find<CheckBox>(f, "checkBoxRememberFolderPath").Checked = false;
                Ui.Find<Button>(f, "buttonOk").PerformClick();
            }).Click(excel, "Filenames Settings:");
            // The second visit changes boxes and then cancels, so none of these changes may reach
            // the settings.
            new Ui().On<FormGetFilenamesFromFolderSettings>(f =>
            {
                Ui.Find<CheckBox>(f, "checkBoxFileName").Checked = true;
                Ui.Find<CheckBox>(f, "checkBoxShowThisdialogbox").Checked = true;
                Ui.Find<Button>(f, "buttonCancel").PerformClick();
            }).Click(excel, "Filenames Settings:");
            Assert.False(Settings.Default.FileName);
            Assert.True(Settings.Default.FullPathFileName);
            Assert.False(Settings.Default.RememberFolderPath);
            // ShowThisdialogbox stays false as the constructor set it, because Cancel discarded
            // the checked box.
            Assert.False(Settings.Default.ShowThisdialogbox);
        }
    }
}
