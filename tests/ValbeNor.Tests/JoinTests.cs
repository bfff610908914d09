/*
 * Drives the Join tables form on a workbook whose Orders and Prices tables share a Key column.
 * Each of the seven join types must write the expected rows under table-prefixed headers. Book
 * builds the data, Pick selects the two tables, and Join runs one join and returns the new first
 * sheet. Other tests cover the column trees, missing or empty tables, case-sensitive keys, fillers
 * for missing values, per-column data types, moving the key, refusing the same table twice, the
 * licence row limit, the join type info form and the join settings dialog.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ValbeNor.Properties;
using Xunit;

namespace ValbeNor.Tests
{
    public class JoinTests : SettingsReset
    {
        /// <summary>
        /// Each output header is the table name, a dot and the column header, with the left table's
        /// columns first.
        /// </summary>
        private const string Headers = "Orders.Key|Orders.Item|Prices.Key|Prices.Price";

        // "B" matches "b" only when case is ignored; "a" has two prices; "c" and "d" have no partner.
        private static _Application Book()
        {
            // Ui.Excel puts each table on its own sheet as a named list object, which is what the
            // form's combo boxes list.
            return Ui.Excel(("Orders", new object[,] { { "Key", "Item" }, { "a", "L1" }, { "B", "L2" }, { "c", "L3" } }),
                            ("Prices", new object[,] { { "Key", "Price" }, { "a", 1.0 }, { "a", 2.0 }, { "b", 3.0 }, { "d", 4.0 } }));
        }

        private static void Pick(FormJoinTables form, string left, string right)
        {
            // Setting SelectedItem fires the form's selection handling, which fills the column
            // trees and enables the join buttons once both sides are chosen.
            Ui.Find<ComboBox>(form, "comboBoxLeftTable").SelectedItem = left;
            Ui.Find<ComboBox>(form, "comboBoxRightTable").SelectedItem = right;
        }

        /// <summary>Joins Orders and Prices with the join type, after `prepare`; returns the new sheet.</summary>
        private static Worksheet Join(_Application excel, int joinType, Action<FormJoinTables> prepare = null)
        {
            // The sheet count before the run lets the method assert that exactly one sheet was
            // added.
            int sheets = excel.ActiveWorkbook.Sheets.Count;
            new Ui().On<FormJoinTables>(f =>
            {
                Pick(f, "Orders", "Prices");
                // The join type buttons are named buttonJoinType0 to buttonJoinType6.
                Ui.Find<Button>(f, "buttonJoinType" + joinType).PerformClick();
                // prepare runs after the join type is chosen and before Run, so it can change the
                // column trees that Run reads.
                prepare?.Invoke(f);
                Ui.Find<Button>(f, "buttonRun").PerformClick();
            }).Message("Time elapsed").On<FormJoinTables>(f => f.Close()).Click(excel, "Join tables");
            Assert.Equal(sheets + 1, excel.ActiveWorkbook.Sheets.Count);
            // The new result sheet is expected at index 1.
            return (Worksheet)excel.ActiveWorkbook.Sheets.get_Item(1);
        }

        [Fact]
        public void ChoosingBothTablesFillsTheColumnTreesAndEnablesTheJoin()
        {
            new Ui().On<FormJoinTables>(f =>
            {
                Pick(f, "Orders", "Prices");
                TreeView left = Ui.Find<TreeView>(f, "treeViewLeftTableOutputColumns");
                TreeView right = Ui.Find<TreeView>(f, "treeViewRightTableOutputColumns");
                Assert.Equal(new[] { "Key", "Item" }, left.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Key", "Price" }, right.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Each node's Tag holds its role. The first column of each table starts as the
                // key.
                Assert.Equal(new[] { "Key", "NotKey" }, left.Nodes.Cast<TreeNode>().Select(n => ((TreeNodeExtraInfo)n.Tag).Key));
                // The row count excludes the header row.
                Assert.Equal("3 rows", Ui.Find<Label>(f, "labelLeftTableNrOfRows").Text);
                Assert.Equal("4 rows", Ui.Find<Label>(f, "labelRightTableNrOfRows").Text);
                // All seven join type buttons become enabled once both tables are picked.
                Assert.All(Enumerable.Range(0, 7), i => Assert.True(Ui.Find<Button>(f, "buttonJoinType" + i).Enabled));
                Assert.True(Ui.Find<Button>(f, "buttonRun").Enabled);
                // Before any join type button is pressed, the link shows the inner join.
                Assert.Equal("INNER JOIN ...", Ui.Find<LinkLabel>(f, "linkLabelJoinType").Text);
                // Cancel closes the form without a run, so no message step is queued.
                Ui.Find<Button>(f, "buttonCancel").PerformClick();
            }).Click(Book(), "Join tables");
        }

        [Fact]
        public void WithoutTablesTheComboExplainsHowToMakeOne()
        {
            Ui ui = new Ui().On<FormJoinTables>(f =>
            {
                ComboBox left = Ui.Find<ComboBox>(f, "comboBoxLeftTable");
                // OnMouseDown is protected, so reflection calls it to act as a click on the combo.
                // With no tables in the workbook, the form answers with a message.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(left, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            }).Message("No table found").On<FormJoinTables>(f => f.Close());
            ui.Click(Ui.Excel(), "Join tables");
            Assert.StartsWith("No table found: You have no table created in this workbook.", ui.Messages.Single());
        }

        /// <summary>
        /// With case ignored, type 0 matches a twice and B with b. Type 1 adds unmatched left row c
        /// and type 2 adds unmatched right row d, with #N/A on the missing side. Types 3 and 4 keep
        /// only those unmatched rows, and 5 keeps both. Type 6 writes both unmatched rows before
        /// the matched ones.
        /// </summary>
        [Theory]
        [InlineData(0, new[] { "a|L1|a|1", "a|L1|a|2", "B|L2|b|3" })]
        [InlineData(1, new[] { "a|L1|a|1", "a|L1|a|2", "B|L2|b|3", "c|L3|#N/A|#N/A" })]
        [InlineData(2, new[] { "a|L1|a|1", "a|L1|a|2", "B|L2|b|3", "#N/A|#N/A|d|4" })]
        [InlineData(3, new[] { "c|L3|#N/A|#N/A" })]
        [InlineData(4, new[] { "#N/A|#N/A|d|4" })]
        [InlineData(5, new[] { "c|L3|#N/A|#N/A", "#N/A|#N/A|d|4" })]
        [InlineData(6, new[] { "c|L3|#N/A|#N/A", "#N/A|#N/A|d|4", "a|L1|a|1", "a|L1|a|2", "B|L2|b|3" })]
        public void EachJoinTypeWritesItsRowsUnderTableColumnHeaders(int joinType, string[] rows)
        {
            // Rows reads the whole used range in order, so both row order and the header row are
            // checked here.
            Assert.Equal(new[] { Headers }.Concat(rows), Ui.Rows(Join(Book(), joinType)));
        }

        [Fact]
        public void ATableWithoutDataRowsCountsNoRowsAndJoinsAsEmpty()
        {
            // Orders has only its header row, so it has no data to match.
            _Application excel = Ui.Excel(("Orders", new object[,] { { "Key", "Item" } }), ("Prices", new object[,] { { "Key", "Price" }, { "a", 1.0 } }));
            // Join type 2 keeps every Prices row, so Prices row a appears with #N/A on the left.
            // The left row count is checked as 0 before the run.
            Worksheet sheet = Join(excel, 2, f => Assert.Equal("0 rows", Ui.Find<Label>(f, "labelLeftTableNrOfRows").Text));
            Assert.Equal(new[] { Headers, "#N/A|#N/A|a|1" }, Ui.Rows(sheet));
        }

        [Fact]
        public void CaseSensitiveKeysMatchOnlyTheSameCase()
        {
            // With case sensitivity on, B no longer matches b, so the inner join keeps only the
            // two rows for a.
            Settings.Default.JoinTablesCaseSensitive = true;
            Assert.Equal(new[] { Headers, "a|L1|a|1", "a|L1|a|2" }, Ui.Rows(Join(Book(), 0)));
        }

        /// <summary>
        /// Each NullStatus gives a different filler: 0 writes #N/A, 1 writes a blank, and 2 writes
        /// JoinTablesNullValue.
        /// </summary>
        [Theory]
        [InlineData(0, "#N/A")]
        [InlineData(1, "")]
        [InlineData(2, "none")]
        public void MissingValuesTakeTheChosenFiller(int nullStatus, string filler)
        {
            Settings.Default.JoinTablesNullStatus = nullStatus;
            Settings.Default.JoinTablesNullValue = "none";
            // Join type 3 writes only row c, with the filler in both Prices columns.
            Assert.Equal(new[] { Headers, "c|L3|" + filler + "|" + filler }, Ui.Rows(Join(Book(), 3)));
        }

        [Fact]
        public void ADataTypeFromTheMenuGivesTheColumnItsNumberFormat()
        {
            Worksheet sheet = Join(Book(), 0, f =>
            {
                TreeView left = Ui.Find<TreeView>(f, "treeViewLeftTableOutputColumns");
                TreeView right = Ui.Find<TreeView>(f, "treeViewRightTableOutputColumns");
                left.SelectedNode = left.Nodes[1];
                // The context menu acts on the selected node, so each node is selected before its
                // menu item is clicked.
                left.Nodes[1].ContextMenuStrip.Items["toolStripMenuItemLeftText"].PerformClick();
                right.SelectedNode = right.Nodes[0];
                right.Nodes[0].ContextMenuStrip.Items["toolStripMenuItemRightDate"].PerformClick();
                right.SelectedNode = right.Nodes[1];
                right.Nodes[1].ContextMenuStrip.Items["toolStripMenuItemRightNumber"].PerformClick();
                // Each data type choice changes the node's icon index. The Number choice also sets
                // the tooltip.
                Assert.Equal(new[] { 2, 7, 4 }, new[] { left.Nodes[1].ImageIndex, right.Nodes[0].ImageIndex, right.Nodes[1].ImageIndex });
                Assert.StartsWith("Number datatype.", right.Nodes[1].ToolTipText);
            });
            // Orders.Key, left untouched, keeps General. The other columns take text (@),
            // YYYY-MM-DD and 0 from the menu choices.
            Assert.Equal(new object[] { "General", "@", "YYYY-MM-DD", "0" }, Enumerable.Range(1, 4).Select(c => ((Range)sheet.Cells[2, c]).NumberFormat));
            // The width follows the header length: "Orders.Item" has 11 characters, giving a width
            // of 11.
            Assert.Equal((double)"Orders.Item".Length, ((Range)sheet.Cells[1, 2]).ColumnWidth);
        }

        [Fact]
        public void SetAsKeyColumnMovesTheKey()
        {
            Worksheet sheet = Join(Book(), 0, f =>
            {
                TreeView left = Ui.Find<TreeView>(f, "treeViewLeftTableOutputColumns");
                left.SelectedNode = left.Nodes[1];
                // Making Item the key swaps the Key and NotKey roles and swaps the two icons with
                // them.
                left.Nodes[1].ContextMenuStrip.Items["toolStripMenuItemLeftSetAsKeyColumn"].PerformClick();
                Assert.Equal(new[] { "NotKey", "Key" }, left.Nodes.Cast<TreeNode>().Select(n => ((TreeNodeExtraInfo)n.Tag).Key));
                Assert.Equal(new[] { 0, 1 }, left.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
            });
            // The items L1..L3 match no price key.
            Assert.Equal(new[] { Headers }, Ui.Rows(sheet));
        }

        [Fact]
        public void WithoutAWorkbookTheFormWarnsAndCloses()
        {
            // The form warns and closes by itself, so only the message step is queued.
            Ui ui = new Ui().Message("No workbooks opened");
            ui.Click(new _Application(), "Join tables");
            Assert.Equal("No workbooks opened: Please open a workbook and try again!", ui.Messages.Single());
        }

        [Fact]
        public void TheSameTableOnBothSidesAndUncheckingTheKeyAreRefused()
        {
            new Ui().On<FormJoinTables>(f =>
            {
                // Picking the same table on both sides is refused: the right combo goes back to no
                // selection, its tree stays empty and Run stays disabled.
                Pick(f, "Orders", "Orders");
                Assert.Equal(-1, Ui.Find<ComboBox>(f, "comboBoxRightTable").SelectedIndex);
                Assert.Empty(Ui.Find<TreeView>(f, "treeViewRightTableOutputColumns").Nodes);
                Assert.False(Ui.Find<Button>(f, "buttonRun").Enabled);
            }).Message("Same table selection not allowed").On<FormJoinTables>(f =>
            {
                TreeNode key = Ui.Find<TreeView>(f, "treeViewLeftTableOutputColumns").Nodes[0];
                // Unchecking the key node is reverted at once and a message explains why.
                key.Checked = false;
                Assert.True(key.Checked);
            }).Message("Key column should be selected.").On<FormJoinTables>(f => f.Close()).Click(Book(), "Join tables");
        }

        [Fact]
        public void AResultOverTheLicenceLimitOpensInfoAndLicenceAndWritesNothing()
        {
            // Both tables get keys 1 to LimitRows + 1, so the default inner join yields one row
            // per key, one more than the limit allows. With a limit of 100, that is 101 rows.
            int rows = ClassVersion.LimitRows + 1;
            object[,] data = new object[rows + 1, 1];
            data[0, 0] = "Key";
            for (int i = 1; i <= rows; i++)
            {
                data[i, 0] = i;
            }
            // Both tables use the same array, so every key has exactly one partner.
            _Application excel = Ui.Excel(("Orders", data), ("Prices", data));
            new Ui().On<FormJoinTables>(f =>
            {
                Pick(f, "Orders", "Prices");
                Ui.Find<Button>(f, "buttonRun").PerformClick();
            }).On<FormInfoLicence>(f =>
            {
                Assert.StartsWith("You are trying to export " + rows + " rows from the join result.", Ui.Find<RichTextBox>(f, "richTextBoxMessage").Text);
                f.Close();
            }).On<FormJoinTables>(f => f.Close()).Click(excel, "Join tables");
            // The workbook's first sheet plus the two table sheets make three, so a refused run
            // added no sheet.
            Assert.Equal(3, excel.ActiveWorkbook.Sheets.Count);
        }

        [Fact]
        public void TheJoinTypeLinkShowsItsNameDescriptionAndPicture()
        {
            new Ui().On<FormJoinTables>(f =>
            {
                Pick(f, "Orders", "Prices");
                Ui.Find<Button>(f, "buttonJoinType3").PerformClick();
                LinkLabel link = Ui.Find<LinkLabel>(f, "linkLabelJoinType");
                // OnLinkClicked is protected, so reflection raises it for the label's first link.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            }).On<FormJoinTablesInfo>(f =>
            {
                // The info form describes join type 3, the one pressed last.
                Assert.Equal("LEFT OUTER JOIN MINUS THE INNER JOIN", Ui.Find<Label>(f, "label").Text);
                Assert.StartsWith("Selects all rows from the left table", Ui.Find<RichTextBox>(f, "richTextBox").Text);
                // The picture's size is checked to confirm which image the form loaded.
                Assert.Equal(new System.Drawing.Size(390, 281), Ui.Find<PictureBox>(f, "pictureBox").Image.Size);
                f.Close();
            }).On<FormJoinTables>(f => f.Close()).Click(Book(), "Join tables");
        }

        [Fact]
        public void JoinSettingsOkKeepsTheChoicesAndCancelKeepsTheOldOnes()
        {
            _Application excel = new _Application();
            new Ui().On<FormJoinTablesSettings>(f =>
            {
                // Choosing the custom filler must save NullStatus as 2 together with the typed
                // value.
                Ui.Find<RadioButton>(f, "radioButtonCustomNullValue").Checked = true;
                Ui.Find<TextBox>(f, "textBoxCustomNullValue").Text = "none";
                Ui.Find<RadioButton>(f, "radioButtonCaseSensitive").Checked = true;
                Ui.Find<CheckBox>(f, "checkBoxShowJoinTypeToolTip").Checked = false;
                Ui.Find<Button>(f, "buttonOk").PerformClick();
            }).Click(excel, "Database Settings");
            // The second visit changes the choices and then cancels, so the first visit's values
            // must remain.
            new Ui().On<FormJoinTablesSettings>(f =>
            {
                Ui.Find<RadioButton>(f, "radioButtonBlank").Checked = true;
                Ui.Find<RadioButton>(f, "radioButtonNonCaseSensitive").Checked = true;
                Ui.Find<Button>(f, "buttonCancel").PerformClick();
            }).Click(excel, "Database Settings");
            Assert.Equal(2, Settings.Default.JoinTablesNullStatus);
            Assert.Equal("none", Settings.Default.JoinTablesNullValue);
            Assert.True(Settings.Default.JoinTablesCaseSensitive);
            Assert.False(Settings.Default.JoinTablesShowJoinTypeToolTip);
        }
    }
}
