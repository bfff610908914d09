/*
 * Backs a form that joins two Excel tables. Each combo box picks a ListObject, whose header cells
 * become checkable tree nodes with the first column marked as key, and seven buttons pick a join
 * type whose index is kept in selectedJoinTypeButton. ListObjectToDataTable copies a table's
 * checked columns into a DataTable, and DataTableToObject turns a DataTable into an object grid of
 * headers plus rows. The join buttons and Run open up only after a table is chosen on both sides,
 * and the same table cannot be chosen twice. ReleaseComObjects frees the Excel references held in
 * fields on Cancel and on close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using Point = System.Drawing.Point;
using Label = System.Windows.Forms.Label;

namespace ValbeNor
{
	public partial class FormJoinTables : Form
    {
        #region DataTableToObject
        /// <summary>
        /// Builds a zero-based grid with column names in row 0 and each data row shifted down by
        /// one. For a DataTable of 3 rows and 2 columns the result is 4 by 2: values[0,0] and
        /// values[0,1] hold the names, and values[3,1] holds row 2, column 1. An empty DataTable
        /// still yields its one header row. Cell values are stored exactly as the DataRow returns
        /// them, so DBNull stays DBNull.
        /// </summary>
        private object[,] DataTableToObject(DataTable dataTable)
        {
            object[,] values = new object[dataTable.Rows.Count + 1, dataTable.Columns.Count];
            for (int cl = 0; cl < dataTable.Columns.Count; cl++)
            {
                values[0, cl] = dataTable.Columns[cl].ColumnName;
            }

            // rw starts at 1 because row 0 holds the headers, and rw - 1 maps it back to the
            // DataRow index.
            for (int rw = 1; rw < dataTable.Rows.Count + 1; rw++)
            {
                DataRow dr = dataTable.Rows[rw - 1];
                for (int cl = 0; cl < dataTable.Columns.Count; cl++)
                {
                    values[rw, cl] = dr[cl];
                }
            }

            return values;
        }
        #endregion DataTableToObject

        #region ListObjectToDataTable
        /// <summary>
        /// Copies the columns whose tree nodes are checked, in tree order, into a new DataTable of
        /// object-typed columns named after the table headers. Node i stands for Excel table column
        /// i + 1, so the tree must hold one node per table column in the same order, as
        /// View_LeftTableSelected and View_RightTableSelected build it. At least one node must be
        /// checked. Only the Range objects fetched here are released; the ListObject is left to the
        /// caller.
        /// </summary>
        private DataTable ListObjectToDataTable(ListObject listObject, TreeView treeView, string tableKeyColumnName)
        {
            DataTable dataTable = new DataTable();

            // This first pass only sizes the array, so the second pass can fill it without
            // resizing.
            int nodesChecked = 0;
            for (int i = 0; i < treeView.Nodes.Count; i++)
            {
                if (treeView.Nodes[i].Checked == true)
                {
                    nodesChecked++;
                }
            }

            // The array has exactly one slot per checked node, and positionListNodesChecked ends
            // equal to nodesChecked.
            int[] listNodesChecked = new int[nodesChecked];
            int positionListNodesChecked = 0;
            for (int i = 0; i < treeView.Nodes.Count; i++)
            {
                if (treeView.Nodes[i].Checked == true)
                {
                    // Stores 1-based column numbers to match the 1-based arrays Excel returns for
                    // multi-cell ranges. With nodes 0 and 2 of three checked, the array becomes
                    // {1, 3}.
                    listNodesChecked[positionListNodesChecked] = i + 1;
                    positionListNodesChecked++;
                }
            }

            object[,] arrValueItemsHeaders = null;

            // *******
            // Headers

            Range rangeHeaders = null;
            rangeHeaders = listObject.HeaderRowRange;

            Range rangeHeadersColumns = rangeHeaders.Columns;
            Int32 iCountHeadersColumns = rangeHeadersColumns.Count;

            int iCol;

            // A header of two or more cells reads back as a 1-based object[,] with a single row,
            // so row index 1 picks the header text.
            if (iCountHeadersColumns > 1)
            {
                arrValueItemsHeaders = rangeHeaders.get_Value(Missing.Value) as object[,];

                for (iCol = 0; iCol < listNodesChecked.Length; iCol++)
                {
                    // Columns are added in checked order, and the data loop below fills each row
                    // by the same position iCol, so header i and value i stay aligned.
                    DataColumn dataColumn = new DataColumn(arrValueItemsHeaders[1, listNodesChecked[iCol]].ToString(), typeof(object));
                    dataTable.Columns.Add(dataColumn);
                }
            }

            // Headers
            // *******

            if (iCountHeadersColumns == 1)
            {
                // A single-cell range returns a scalar rather than an array, so the value is
                // wrapped in a 1-by-1 zero-based array.
                arrValueItemsHeaders = new object[1, 1];
                arrValueItemsHeaders[0, 0] = rangeHeaders.get_Value(Missing.Value);

                // The -1 turns the stored 1-based column number back into an index into the
                // zero-based wrapper. With the only node checked, that is 1 - 1 = 0.
                DataColumn dataColumn = new DataColumn(arrValueItemsHeaders[0, (listNodesChecked[0]-1)].ToString(), typeof(object));
                dataTable.Columns.Add(dataColumn);
            }

            // *********
            // Datasheet

            object[,] arrValueItemsDatasheet = null;

            Range rangeDatasheet = null;
            rangeDatasheet = listObject.DataBodyRange;

            // A table with no data rows has no data body range, and so adds no rows.
            Range rangeDatasheetRows = rangeDatasheet?.Rows;
            Int32 iCountDatasheetRows = rangeDatasheet == null ? 0 : rangeDatasheetRows.Count;

            // Only a body of one row and one column reads back as a scalar, and it is handled like
            // the single header above. Any other non-empty body reads back as a 1-based array,
            // including one row of several columns and several rows of one column.
            if ((iCountDatasheetRows == 1) && (iCountHeadersColumns == 1))
            {
                arrValueItemsDatasheet = new object[1, 1];
                arrValueItemsDatasheet[0, 0] = rangeDatasheet.get_Value(Missing.Value);

                DataRow dataRow = dataTable.NewRow();

                dataRow[0] = arrValueItemsDatasheet[0, (listNodesChecked[0] - 1)];

                dataTable.Rows.Add(dataRow);
            }
            else if (iCountDatasheetRows > 0)
            {
                arrValueItemsDatasheet = rangeDatasheet.get_Value(Missing.Value) as object[,];

                // Bounds are taken from the array itself. For Excel's 1-based array, a 5-row body
                // runs iRow from 1 to 5.
                for (int iRow = arrValueItemsDatasheet.GetLowerBound(0); iRow <= arrValueItemsDatasheet.GetUpperBound(0); iRow++)
                {
                    DataRow dataRow = dataTable.NewRow();

                    for (iCol = 0; iCol < listNodesChecked.Length; iCol++)
                    {
                        // listNodesChecked already holds 1-based column numbers, so it indexes the
                        // array's second dimension directly. With {1, 3}, each row takes Excel
                        // columns 1 and 3 into DataTable columns 0 and 1.
                        dataRow[iCol] = arrValueItemsDatasheet[iRow, listNodesChecked[iCol]];
                    }

                    dataTable.Rows.Add(dataRow);
                }
            }

            // Datasheet
            // *********

            if (rangeDatasheetRows != null && Marshal.IsComObject(rangeDatasheetRows))
            {
                // The Rows and Columns collections are released before the ranges they came from.
                // Each call decrements the reference count of the runtime wrapper for that COM
                // object.
                Marshal.ReleaseComObject(rangeDatasheetRows);
            }

            if (rangeHeadersColumns != null && Marshal.IsComObject(rangeHeadersColumns))
            {
                Marshal.ReleaseComObject(rangeHeadersColumns);
            }

            if (rangeHeaders != null && Marshal.IsComObject(rangeHeaders))
            {
                Marshal.ReleaseComObject(rangeHeaders);
            }

            if (rangeDatasheet != null && Marshal.IsComObject(rangeDatasheet))
            {
                Marshal.ReleaseComObject(rangeDatasheet);
            }

            // The returned DataTable holds the values read through get_Value and refers to no
            // Range, so it stays usable after the releases above.
            return dataTable;
        }
        #endregion ListObjectToDataTable

        #region ReleaseComObjects
        /// <summary>
        /// Drops the form's references to the Excel objects it keeps in fields and lists. Each one
        /// is first checked for null and for being a COM wrapper, so unset fields and non-COM
        /// entries are skipped. Tables, worksheets, cells and ranges are released before the sheets
        /// collection, the active workbook and the Workbooks collection. The fields keep their
        /// values afterwards.
        /// </summary>
        private void ReleaseComObjects()
        {
            if (listObjectLeftTable != null && Marshal.IsComObject(listObjectLeftTable))
            {
                Marshal.ReleaseComObject(listObjectLeftTable);
            }

            if (listObjectRightTable != null && Marshal.IsComObject(listObjectRightTable))
            {
                Marshal.ReleaseComObject(listObjectRightTable);
            }

            for (int i = 0; i < listOfListObject.Count; i++)
            {
                if (listOfListObject[i] != null && Marshal.IsComObject(listOfListObject[i]))
                {
                    Marshal.ReleaseComObject(listOfListObject[i]);
                }
            }

            for (int i = 0; i < listOfListObjects.Count; i++)
            {
                if (listOfListObjects[i] != null && Marshal.IsComObject(listOfListObjects[i]))
                {
                    Marshal.ReleaseComObject(listOfListObjects[i]);
                }
            }

            for (int i = 0; i < listOfWorksheet.Count; i++)
            {
                if (listOfWorksheet[i] != null && Marshal.IsComObject(listOfWorksheet[i]))
                {
                    Marshal.ReleaseComObject(listOfWorksheet[i]);
                }
            }

            if (firstCell != null && Marshal.IsComObject(firstCell))
            {
                Marshal.ReleaseComObject(firstCell);
            }

            if (lastCell != null && Marshal.IsComObject(lastCell))
            {
                Marshal.ReleaseComObject(lastCell);
            }

            if (rangeExport != null && Marshal.IsComObject(rangeExport))
            {
                Marshal.ReleaseComObject(rangeExport);
            }

            if (resultWorkSheet != null && Marshal.IsComObject(resultWorkSheet))
            {
                Marshal.ReleaseComObject(resultWorkSheet);
            }

            if (sheets != null && Marshal.IsComObject(sheets))
            {
                Marshal.ReleaseComObject(sheets);
            }

            if (activeWorkbook != null && Marshal.IsComObject(activeWorkbook))
            {
                Marshal.ReleaseComObject(activeWorkbook);
            }

            if (workbooks != null && Marshal.IsComObject(workbooks))
            {
                Marshal.ReleaseComObject(workbooks);
            }
        }
        #endregion ReleaseComObjects

        #region FormJoinTables_FormClosed
        private void FormJoinTables_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires however the form is closed, so the release also happens when the
            // user closes the window rather than pressing Cancel.
            ReleaseComObjects();
        }
        #endregion FormJoinTables_FormClosed

        #region buttonCancel_Click
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ReleaseComObjects();
            Close();
        }
        #endregion buttonCancel_Click

        #region Events
        #region NoTableMessage
        /// <summary>
        /// Builds the help text shown when a table picker has nothing to offer. It only informs the
        /// user and changes no state.
        /// </summary>
        private void NoTableMessage()
        {
            string s = "You have no table created in this workbook.";
            s = s + "\nPlease create at least two tables and then try again.";
            s = s + "\n\nTo create a table follow the steps below:";
            s = s + "\n1. On a worksheet, select the range of cells that you want to include in the table.";
            s = s + "\n2. Make sure that the data in the selected range is well organised and has headers.";
            s = s + "\n3. On the Insert tab, in the Tables group, click Table. ...";
            s = s + "\n4. Select the My table has headers check box and click OK.";

            s = s + "\n\nExcel automatically assigns a name for the created table.";
            s = s + "\nYou can view or rename the table name by clicking on it and then go to Table Tools, Design, Properties group.";

            MessageBox.Show(s, "No table found", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion NoTableMessage

        #region comboboxLeftTable_MouseClick
        private void comboBoxLeftTable_MouseClick(object sender, MouseEventArgs e)
        {
            if (comboBoxLeftTable.Items.Count == 0)
            {

            }
        }
        #endregion comboboxLeftTable_MouseClick

        #region comboBoxLeftTable_MouseDown
        private void comboBoxLeftTable_MouseDown(object sender, MouseEventArgs e)
        {
            // An empty list means there is nothing to pick, so the user gets instructions for
            // creating a table instead of an empty drop-down.
            if (comboBoxLeftTable.Items.Count == 0)
            {
                NoTableMessage();
            }
        }
        #endregion comboBoxLeftTable_MouseDown

        #region comboBoxLeftTable_SelectedIndexChanged
        /// <summary>
        /// Accepts a left-table choice only if its name differs from the current right-table
        /// choice. On a clash, the selection is cleared and the left column tree and every join
        /// control are disabled. Otherwise, the ListObject is looked up by name, its columns are
        /// listed and its row count is shown.
        /// </summary>
        private void comboBoxLeftTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxLeftTable.SelectedIndex != -1)
            {
                string s = comboBoxLeftTable.Items[comboBoxLeftTable.SelectedIndex].ToString();

                string s_RightTableTest = "";
                if (comboBoxRightTable.SelectedIndex != -1)
                {
                    s_RightTableTest = comboBoxRightTable.Items[comboBoxRightTable.SelectedIndex].ToString();
                }

                if (s == s_RightTableTest)
                {
                    MessageBox.Show("You can not select the same table. \nPlease select an other table. \n\nIf you want to do a self join, then create an other table with a diferent name from the same data range as " + s + ".", "Same table selection not allowed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Setting SelectedIndex to -1 raises this event again, and the -1 check at the
                    // top makes that second call do nothing.
                    comboBoxLeftTable.SelectedIndex = -1;

                    pictureBoxLeftTableOutputColumns.Enabled = false;
                    labelLeftTableOutputColumns.Enabled = false;
                    treeViewLeftTableOutputColumns.Enabled = false;
                    treeViewLeftTableOutputColumns.Nodes.Clear();

                    // This also clears the join-type choice, so selectedJoinTypeButton goes back
                    // to -1 and Run stays off until a valid pair is chosen.
                    DeselectJoinTypeButtons();
                    linkLabelJoinType.Enabled = false;
                    buttonJoinType0.Enabled = false;
                    buttonJoinType1.Enabled = false;
                    buttonJoinType2.Enabled = false;
                    buttonJoinType3.Enabled = false;
                    buttonJoinType4.Enabled = false;
                    buttonJoinType5.Enabled = false;
                    buttonJoinType6.Enabled = false;
                    buttonRun.Enabled = false;
                }
                else
                {
                    // The field must be set before View_LeftTableSelected runs, because that
                    // method reads its header row.
                    listObjectLeftTable = GetListObjectTable(s); 
                    View_LeftTableSelected();

                    Range rangeDatasheet = listObjectLeftTable.DataBodyRange;
                    // DataBodyRange is null for a table that has only a header, and that case
                    // counts as 0 rows.
                    int iRows = rangeDatasheet == null ? 0 : rangeDatasheet.Rows.Count;
                    // The count is written after View_LeftTableSelected because that method blanks
                    // this label first.
                    labelLeftTableNrOfRows.Text = iRows.ToString() + " rows";

                    // The body range is only needed for the count, so it is released at once.
                    if (rangeDatasheet != null && Marshal.IsComObject(rangeDatasheet))
                    {
                        Marshal.ReleaseComObject(rangeDatasheet);
                    }
                }
            }
        }
        #endregion comboBoxLeftTable_SelectedIndexChanged

        #region comboboxRightTable_MouseClick
        private void comboBoxRightTable_MouseClick(object sender, MouseEventArgs e)
        {
            if (comboBoxLeftTable.Items.Count == 0)
            {

            }
        }
        #endregion comboboxRightTable_MouseClick

        #region comboBoxRightTable_MouseDown
        private void comboBoxRightTable_MouseDown(object sender, MouseEventArgs e)
        {
            // The right picker's message also depends on the left picker's item count.
            if (comboBoxLeftTable.Items.Count == 0)
            {
                NoTableMessage();
            }
        }
        #endregion comboBoxRightTable_MouseDown

        #region comboBoxRightTable_SelectedIndexChanged
        /// <summary>
        /// Mirrors the left handler with the sides swapped. It refuses the table already chosen on
        /// the left; otherwise it loads the right ListObject, lists its columns and shows its row
        /// count.
        /// </summary>
        private void comboBoxRightTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRightTable.SelectedIndex != -1)
            {
                string s = comboBoxRightTable.Items[comboBoxRightTable.SelectedIndex].ToString();

                string s_LeftTableTest = "";
                if (comboBoxLeftTable.SelectedIndex != -1)
                {
                    s_LeftTableTest = comboBoxLeftTable.Items[comboBoxLeftTable.SelectedIndex].ToString();
                }

                if (s_LeftTableTest == s)
                {
                    MessageBox.Show("You can not select the same table. \nPlease select an other table. \n\nIf you want to do a self join, then create an other table with a diferent name from the same data range as " + s + ".", "Same table selection not allowed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // As on the left, this re-raises the event, and the -1 guard ignores the
                    // second call.
                    comboBoxRightTable.SelectedIndex = -1;

                    pictureBoxRightTableOutputColumns.Enabled = false;
                    labelRightTableOutputColumns.Enabled = false;
                    treeViewRightTableOutputColumns.Enabled = false;
                    treeViewRightTableOutputColumns.Nodes.Clear();

                    DeselectJoinTypeButtons();
                    linkLabelJoinType.Enabled = false;
                    buttonJoinType0.Enabled = false;
                    buttonJoinType1.Enabled = false;
                    buttonJoinType2.Enabled = false;
                    buttonJoinType3.Enabled = false;
                    buttonJoinType4.Enabled = false;
                    buttonJoinType5.Enabled = false;
                    buttonJoinType6.Enabled = false;
                    buttonRun.Enabled = false;
                }
                else
                {
                    // Must be set before View_RightTableSelected runs, because that method reads
                    // its header row.
                    listObjectRightTable = GetListObjectTable(s);
                    View_RightTableSelected();

                    Range rangeDatasheet = listObjectRightTable.DataBodyRange;
                    int iRows = rangeDatasheet == null ? 0 : rangeDatasheet.Rows.Count;
                    // Written after View_RightTableSelected because that method blanks this label.
                    labelRightTableNrOfRows.Text = iRows.ToString() + " rows";

                    if (rangeDatasheet != null && Marshal.IsComObject(rangeDatasheet))
                    {
                        Marshal.ReleaseComObject(rangeDatasheet);
                    }
                }
            }
        }
        #endregion comboBoxRightTable_SelectedIndexChanged
        #endregion Events
        #region Views
        #region View_Start
        /// <summary>
        /// Sets the starting state. Everything is disabled and cleared through
        /// View_DisableControls, then only the two table pickers are re-enabled. Column lists and
        /// join types then open up as tables are chosen.
        /// </summary>
        private void View_Start()
        {
            View_DisableControls();

            pictureBoxLeftTable.Enabled = true;
            labelLeftTable.Enabled = true;
            comboBoxLeftTable.Enabled = true;

            pictureBoxRightTable.Enabled = true;
            labelRightTable.Enabled = true;
            comboBoxRightTable.Enabled = true;
        }
        #endregion View_Start
        #region View_LeftTableSelected
        /// <summary>
        /// Rebuilds the left column tree from the header row of listObjectLeftTable, adding one
        /// checked node per header cell in sheet order, each tagged with a TreeNodeExtraInfo. The
        /// first column is marked as key and the others as non-key, all with data type General. The
        /// column panel is enabled in either branch, and the join controls are refreshed last.
        /// </summary>
        private void View_LeftTableSelected()
        {
            // Cleared here; the caller writes the new row count afterwards.
            labelLeftTableNrOfRows.Text = "";

            if (comboBoxLeftTable.SelectedIndex != -1)
            {
                Range headerRange = listObjectLeftTable.HeaderRowRange;

                treeViewLeftTableOutputColumns.Nodes.Clear();
                // headerRange.Count is the number of header cells, which for the single header row
                // equals the table's column count. iCol is 1-based like Excel columns.
                for (Int32 iCol = 1; iCol <= headerRange.Count; iCol++)
                {
                    Range rangeItemsHeader = headerRange[Type.Missing, iCol] as Range;

                    TreeNode treeNodeColumn = new TreeNode();
                    treeNodeColumn.Text = rangeItemsHeader.get_Value(Type.Missing).ToString();
                    // Text and Name both take the header text, so a node can be found in the Nodes
                    // collection by its column name.
                    treeNodeColumn.Name = rangeItemsHeader.get_Value(Type.Missing).ToString();

                    // Every column starts checked, meaning it is included in the output, and
                    // ListObjectToDataTable later reads exactly these flags.
                    treeNodeColumn.Checked = true;

                    treeNodeColumn.ContextMenuStrip = contextMenuStripLeftDataTypes;
                    treeNodeColumn.ToolTipText = "General datatype.\nRight click to change or set as key column.";
                    // The first column becomes the default key, and BeforeCheck reads Key from the
                    // Tag to keep this node from being unchecked.
                    if (iCol == 1)
                    {
                        TreeNodeExtraInfo treeNodeExtraInfo = new TreeNodeExtraInfo();
                        treeNodeExtraInfo.Key = "Key";
                        treeNodeExtraInfo.DataType = "General";
                        treeNodeColumn.Tag = treeNodeExtraInfo;

                        // Index 1 marks the key and 0 a normal column. The same index is set for
                        // the normal, selected and state images, so the icon does not change when
                        // the node is selected.
                        treeNodeColumn.SelectedImageIndex = 1;
                        treeNodeColumn.ImageIndex = 1;
                        treeNodeColumn.StateImageIndex = 1;
                    }
                    else
                    {
                        TreeNodeExtraInfo treeNodeExtraInfo = new TreeNodeExtraInfo();
                        treeNodeExtraInfo.Key = "NotKey";
                        treeNodeExtraInfo.DataType = "General";
                        treeNodeColumn.Tag = treeNodeExtraInfo;

                        treeNodeColumn.SelectedImageIndex = 0;
                        treeNodeColumn.ImageIndex = 0;
                        treeNodeColumn.StateImageIndex = 0;
                    }

                    treeViewLeftTableOutputColumns.Nodes.Add(treeNodeColumn);

                    // Each header cell is a separate COM object, so it is released on every pass
                    // before the next cell is fetched.
                    if (rangeItemsHeader != null && Marshal.IsComObject(rangeItemsHeader))
                    {
                        Marshal.ReleaseComObject(rangeItemsHeader);
                    }
                }

                if (headerRange != null && Marshal.IsComObject(headerRange))
                {
                    Marshal.ReleaseComObject(headerRange);
                }
            }
            else
            {
                // With no left table chosen, Run is turned off; the column panel below is still
                // enabled.
                buttonRun.Enabled = false;
            }

            pictureBoxLeftTableOutputColumns.Enabled = true;
            labelLeftTableOutputColumns.Enabled = true;
            treeViewLeftTableOutputColumns.Enabled = true;

            // This enables the join controls only when both sides have a table.
            View_LeftRightTableKeyColumnSelected();
        }
        #endregion View_LeftTableSelected

        #region treeViewLeftTableOutputColumns_BeforeCheck
        /// <summary>
        /// Cancels any change to the check box of a node whose tag marks it as key, so that column
        /// stays in the output. The Tag must be a TreeNodeExtraInfo, which holds for every node
        /// View_LeftTableSelected adds.
        /// </summary>
        private void treeViewLeftTableOutputColumns_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            TreeNodeExtraInfo treeNodeExtraInfo = e.Node.Tag as TreeNodeExtraInfo;

            if (treeNodeExtraInfo.Key == "Key")
            {
                MessageBox.Show("This is the key column of the " + comboBoxLeftTable.SelectedItem.ToString() + " table and it should be selected.", "Key column should be selected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }
        #endregion treeViewLeftTableOutputColumns_BeforeCheck
        #region View_RightTableSelected
        /// <summary>
        /// Takes the same steps as View_LeftTableSelected, for listObjectRightTable and the right
        /// tree, with the right context menu attached to each node.
        /// </summary>
        private void View_RightTableSelected()
        {
            labelRightTableNrOfRows.Text = "";

            if (comboBoxRightTable.SelectedIndex != -1)
            {
                Range headerRange = listObjectRightTable.HeaderRowRange;

                treeViewRightTableOutputColumns.Nodes.Clear();
                for (Int32 iCol = 1; iCol <= headerRange.Count; iCol++)
                {
                    Range rangeItemsHeader = headerRange[Type.Missing, iCol] as Range;

                    TreeNode treeNodeColumn = new TreeNode();
                    treeNodeColumn.Text = rangeItemsHeader.get_Value(Type.Missing).ToString();
                    treeNodeColumn.Name = rangeItemsHeader.get_Value(Type.Missing).ToString();

                    treeNodeColumn.Checked = true;

                    treeNodeColumn.ContextMenuStrip = contextMenuStripRightDataTypes;
                    treeNodeColumn.ToolTipText = "General datatype.\nRight click to change or set as key column.";
                    if (iCol == 1)
                    {
                        TreeNodeExtraInfo treeNodeExtraInfo = new TreeNodeExtraInfo();
                        treeNodeExtraInfo.Key = "Key";
                        treeNodeExtraInfo.DataType = "General";
                        treeNodeColumn.Tag = treeNodeExtraInfo;

                        treeNodeColumn.SelectedImageIndex = 1;
                        treeNodeColumn.ImageIndex = 1;
                        treeNodeColumn.StateImageIndex = 1;
                    }
                    else
                    {
                        TreeNodeExtraInfo treeNodeExtraInfo = new TreeNodeExtraInfo();
                        treeNodeExtraInfo.Key = "NotKey";
                        treeNodeExtraInfo.DataType = "General";
                        treeNodeColumn.Tag = treeNodeExtraInfo;

                        treeNodeColumn.SelectedImageIndex = 0;
                        treeNodeColumn.ImageIndex = 0;
                        treeNodeColumn.StateImageIndex = 0;
                    }

                    treeViewRightTableOutputColumns.Nodes.Add(treeNodeColumn);

                    if (rangeItemsHeader != null && Marshal.IsComObject(rangeItemsHeader))
                    {
                        Marshal.ReleaseComObject(rangeItemsHeader);
                    }
                }

                if (headerRange != null && Marshal.IsComObject(headerRange))
                {
                    Marshal.ReleaseComObject(headerRange);
                }
            }
            else
            {
                buttonRun.Enabled = false;
            }

            pictureBoxRightTableOutputColumns.Enabled = true;
            labelRightTableOutputColumns.Enabled = true;
            treeViewRightTableOutputColumns.Enabled = true;

            View_LeftRightTableKeyColumnSelected();
        }
        #endregion View_RightTableSelected

        #region treeViewRightTableOutputColumns_BeforeCheck
        /// <summary>
        /// Right-side twin of the left BeforeCheck: the key node cannot change its checked state,
        /// and the message names the selected right table.
        /// </summary>
        private void treeViewRightTableOutputColumns_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            TreeNodeExtraInfo treeNodeExtraInfo = e.Node.Tag as TreeNodeExtraInfo;

            if (treeNodeExtraInfo.Key == "Key")
            {
                MessageBox.Show("This is the key column of the " + comboBoxRightTable.SelectedItem.ToString() + " table and it should be selected.", "Key column should be selected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }
        #endregion treeViewRightTableOutputColumns_BeforeCheck

        #region View_LeftRightTableKeyColumnSelected
        /// <summary>
        /// Once both tables are chosen, this enables all seven join buttons, the info link and Run.
        /// While either side is empty it does nothing and leaves the controls as they are.
        /// </summary>
        private void View_LeftRightTableKeyColumnSelected()
        {
            if (comboBoxLeftTable.SelectedIndex != -1 && comboBoxRightTable.SelectedIndex != -1)
            {
                DeselectJoinTypeButtons();

                linkLabelJoinType.Enabled = true;
                buttonJoinType0.Enabled = true;
                buttonJoinType1.Enabled = true;
                buttonJoinType2.Enabled = true;
                buttonJoinType3.Enabled = true;
                buttonJoinType4.Enabled = true;
                buttonJoinType5.Enabled = true;
                buttonJoinType6.Enabled = true;

                // DeselectJoinTypeButtons has just set selectedJoinTypeButton to -1, so this
                // branch always runs. Choosing either table therefore resets the join type to
                // INNER JOIN, button 0.
                if (selectedJoinTypeButton == -1)
                {
                    buttonJoinType0.BackColor = colorSelectJoinTypeButtons;
                    selectedJoinTypeButton = 0;
                    linkLabelJoinType.Text = "INNER JOIN ...";
                }

                buttonRun.Enabled = true;
            }
        }
        #endregion View_LeftRightTableKeyColumnSelected
        #region View_DisableControls
        /// <summary>
        /// Performs a full reset. Besides disabling the controls, it empties both column trees and
        /// clears the join-type choice, leaving selectedJoinTypeButton at -1. Cancel is left as it
        /// is.
        /// </summary>
        private void View_DisableControls()
        {
            pictureBoxLeftTable.Enabled = false;
            labelLeftTable.Enabled = false;
            labelLeftTableNrOfRows.Enabled = false;
            comboBoxLeftTable.Enabled = false;

            pictureBoxLeftTableOutputColumns.Enabled = false;
            labelLeftTableOutputColumns.Enabled = false;
            treeViewLeftTableOutputColumns.Nodes.Clear();
            treeViewLeftTableOutputColumns.Enabled = false;

            pictureBoxRightTable.Enabled = false;
            labelRightTable.Enabled = false;
            labelRightTableNrOfRows.Enabled = false;
            comboBoxRightTable.Enabled = false;

            pictureBoxRightTableOutputColumns.Enabled = false;
            labelRightTableOutputColumns.Enabled = false;
            treeViewRightTableOutputColumns.Nodes.Clear();
            treeViewRightTableOutputColumns.Enabled = false;

            DeselectJoinTypeButtons();
            linkLabelJoinType.Enabled = false;
            buttonJoinType0.Enabled = false;
            buttonJoinType1.Enabled = false;
            buttonJoinType2.Enabled = false;
            buttonJoinType3.Enabled = false;
            buttonJoinType4.Enabled = false;
            buttonJoinType5.Enabled = false;
            buttonJoinType6.Enabled = false;
            buttonRun.Enabled = false;
        }
        #endregion View_DisableControls
        #region DisableControls
        /// <summary>
        /// Disables the same controls as View_DisableControls plus Cancel. It keeps both trees,
        /// their check marks and the join choice, so EnableControls can bring the form back with
        /// its state unchanged.
        /// </summary>
        private void DisableControls()
        {
            pictureBoxLeftTable.Enabled = false;
            labelLeftTable.Enabled = false;
            labelLeftTableNrOfRows.Enabled = false;
            comboBoxLeftTable.Enabled = false;

            pictureBoxLeftTableOutputColumns.Enabled = false;
            labelLeftTableOutputColumns.Enabled = false;
            treeViewLeftTableOutputColumns.Enabled = false;

            pictureBoxRightTable.Enabled = false;
            labelRightTable.Enabled = false;
            labelRightTableNrOfRows.Enabled = false;
            comboBoxRightTable.Enabled = false;

            pictureBoxRightTableOutputColumns.Enabled = false;
            labelRightTableOutputColumns.Enabled = false;
            treeViewRightTableOutputColumns.Enabled = false;

            linkLabelJoinType.Enabled = false;
            buttonJoinType0.Enabled = false;
            buttonJoinType1.Enabled = false;
            buttonJoinType2.Enabled = false;
            buttonJoinType3.Enabled = false;
            buttonJoinType4.Enabled = false;
            buttonJoinType5.Enabled = false;
            buttonJoinType6.Enabled = false;
            buttonRun.Enabled = false;

            buttonCancel.Enabled = false;
        }
        #endregion DisableControls
        #region EnableControls
        /// <summary>
        /// Re-enables everything DisableControls turned off, including Run and all seven join
        /// buttons, without checking whether both tables are chosen.
        /// </summary>
        private void EnableControls()
        {
            pictureBoxLeftTable.Enabled = true;
            labelLeftTable.Enabled = true;
            labelLeftTableNrOfRows.Enabled = true;
            comboBoxLeftTable.Enabled = true;

            pictureBoxLeftTableOutputColumns.Enabled = true;
            labelLeftTableOutputColumns.Enabled = true;
            treeViewLeftTableOutputColumns.Enabled = true;

            pictureBoxRightTable.Enabled = true;
            labelRightTable.Enabled = true;
            labelRightTableNrOfRows.Enabled = true;
            comboBoxRightTable.Enabled = true;

            pictureBoxRightTableOutputColumns.Enabled = true;
            labelRightTableOutputColumns.Enabled = true;
            treeViewRightTableOutputColumns.Enabled = true;

            linkLabelJoinType.Enabled = true;
            buttonJoinType0.Enabled = true;
            buttonJoinType1.Enabled = true;
            buttonJoinType2.Enabled = true;
            buttonJoinType3.Enabled = true;
            buttonJoinType4.Enabled = true;
            buttonJoinType5.Enabled = true;
            buttonJoinType6.Enabled = true;
            buttonRun.Enabled = true;

            buttonCancel.Enabled = true;
        }
        #endregion EnableControls
        #endregion Views

        #region treeViewLeftTableOutputColumns_BeforeSelect
        private void treeViewLeftTableOutputColumns_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
        }
        #endregion treeViewLeftTableOutputColumns_BeforeSelect

        #region treeViewRightTableOutputColumns_BeforeSelect
        private void treeViewRightTableOutputColumns_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
        }
        #endregion treeViewRightTableOutputColumns_BeforeSelect

        #region Join Buttons
        #region buttonJoinType0_Click
        /// <summary>
        /// Join buttons 0 to 6 each highlight themselves, store their index in
        /// selectedJoinTypeButton and set the link text. linkLabelJoinType_LinkClicked switches on
        /// that index: 0 is inner, 1 left outer, 2 right outer, 3 left minus inner, 4 right minus
        /// inner, 5 not inner and 6 full outer.
        /// </summary>
        private void buttonJoinType0_Click(object sender, EventArgs e)
        {
            // Deselecting first resets all seven colours, so only this button ends up highlighted.
            DeselectJoinTypeButtons();
            buttonJoinType0.BackColor = colorSelectJoinTypeButtons;
            selectedJoinTypeButton = 0;
            linkLabelJoinType.Text = "INNER JOIN ...";

            // Run is enabled only when both sides have a table; choosing a join type alone is not
            // enough.
            if (comboBoxLeftTable.SelectedIndex != -1 && comboBoxRightTable.SelectedIndex != -1)
            {
                buttonRun.Enabled = true;
            }
        }
        #endregion buttonJoinType0_Click
        #region buttonJoinType1_Click
        private void buttonJoinType1_Click(object sender, EventArgs e)
        {
            DeselectJoinTypeButtons();
            buttonJoinType1.BackColor = colorSelectJoinTypeButtons;
            selectedJoinTypeButton = 1;
            linkLabelJoinType.Text = "LEFT OUTER JOIN ...";

            if (comboBoxLeftTable.SelectedIndex != -1 && comboBoxRightTable.SelectedIndex != -1)
            {
                buttonRun.Enabled = true;
            }
        }
        #endregion buttonJoinType1_Click
        #region buttonJoinType2_Click
        private void buttonJoinType2_Click(object sender, EventArgs e)
        {
            DeselectJoinTypeButtons();
            buttonJoinType2.BackColor = colorSelectJoinTypeButtons;
            selectedJoinTypeButton = 2;
            linkLabelJoinType.Text = "RIGHT OUTER JOIN ...";

            if (comboBoxLeftTable.SelectedIndex != -1 && comboBoxRightTable.SelectedIndex != -1)
            {
                buttonRun.Enabled = true;
            }
        }
        #endregion buttonJoinType2_Click
        #region buttonJoinType3_Click
        private void buttonJoinType3_Click(object sender, EventArgs e)
        {
            DeselectJoinTypeButtons();
            buttonJoinType3.BackColor = colorSelectJoinTypeButtons;
            selectedJoinTypeButton = 3;
            linkLabelJoinType.Text = "LEFT OUTER JOIN MINUS THE INNER JOIN ...";

            if (comboBoxLeftTable.SelectedIndex != -1 && comboBoxRightTable.SelectedIndex != -1)
            {
                buttonRun.Enabled = true;
            }
        }
        #endregion buttonJoinType3_Click
        #region buttonJoinType4_Click
        private void buttonJoinType4_Click(object sender, EventArgs e)
        {
            DeselectJoinTypeButtons();
            buttonJoinType4.BackColor = colorSelectJoinTypeButtons;
            selectedJoinTypeButton = 4;
            linkLabelJoinType.Text = "RIGHT OUTER JOIN MINUS THE INNER JOIN ...";

            if (comboBoxLeftTable.SelectedIndex != -1 && comboBoxRightTable.SelectedIndex != -1)
            {
                buttonRun.Enabled = true;
            }
        }
        #endregion buttonJoinType4_Click
        #region buttonJoinType5_Click
        private void buttonJoinType5_Click(object sender, EventArgs e)
        {
            DeselectJoinTypeButtons();
            buttonJoinType5.BackColor = colorSelectJoinTypeButtons;
            selectedJoinTypeButton = 5;
            linkLabelJoinType.Text = "NOT INNER JOIN ...";

            if (comboBoxLeftTable.SelectedIndex != -1 && comboBoxRightTable.SelectedIndex != -1)
            {
                buttonRun.Enabled = true;
            }
        }
        #endregion buttonJoinType5_Click
        #region buttonJoinType6_Click
        private void buttonJoinType6_Click(object sender, EventArgs e)
        {
            DeselectJoinTypeButtons();
            buttonJoinType6.BackColor = colorSelectJoinTypeButtons;
            selectedJoinTypeButton = 6;
            linkLabelJoinType.Text = "FULL OUTER JOIN ...";

            if (comboBoxLeftTable.SelectedIndex != -1 && comboBoxRightTable.SelectedIndex != -1)
            {
                buttonRun.Enabled = true;
            }
        }
        #endregion buttonJoinType6_Click

        #region DeselectJoinTypeButtons
        /// <summary>
        /// Puts every join button back to the deselected colour and restores the neutral link text.
        /// It also sets selectedJoinTypeButton to -1, which matches no case in the info dialog.
        /// </summary>
        private void DeselectJoinTypeButtons()
        {
            linkLabelJoinType.Text = "Join type:";

            buttonJoinType0.BackColor = colorDeselectJoinTypeButtons;
            buttonJoinType1.BackColor = colorDeselectJoinTypeButtons;
            buttonJoinType2.BackColor = colorDeselectJoinTypeButtons;
            buttonJoinType3.BackColor = colorDeselectJoinTypeButtons;
            buttonJoinType4.BackColor = colorDeselectJoinTypeButtons;
            buttonJoinType5.BackColor = colorDeselectJoinTypeButtons;
            buttonJoinType6.BackColor = colorDeselectJoinTypeButtons;

            selectedJoinTypeButton = -1;
        }
        #endregion
        #endregion Join Buttons
        
        #region linkLabelJoinType_LinkClicked
        /// <summary>
        /// Opens a modal help dialog for the current join type, filling the dialog's label, rich
        /// text box and picture box, which are found by control name. The dialog height is set per
        /// case, and for cases 3 to 5 the text box height and picture position are set as well, to
        /// fit the longer text. At -1 no case matches and the dialog opens as designed. Any
        /// exception, such as a null reference from a missing named control, is shown in a message
        /// box.
        /// </summary>
        private void linkLabelJoinType_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                FormJoinTablesInfo formJoinTablesInfo = new FormJoinTablesInfo();

                // Controls[name] searches only direct children by Name and returns null when none
                // matches; the as-casts also give null for a control of another type.
                Label labelFormJoinTablesInfo = formJoinTablesInfo.Controls["label"] as Label;
                RichTextBox richTextBoxFormJoinTablesInfo = formJoinTablesInfo.Controls["richTextBox"] as RichTextBox;
                PictureBox pictureBoxFormJoinTablesInfo = formJoinTablesInfo.Controls["pictureBox"] as PictureBox;

                switch (selectedJoinTypeButton)
                {
                    case 0:
                        labelFormJoinTablesInfo.Text = "INNER JOIN";
                        richTextBoxFormJoinTablesInfo.SelectAll();
                        richTextBoxFormJoinTablesInfo.SelectionColor = Color.Black;
                        richTextBoxFormJoinTablesInfo.Text = "Selects all rows from both tables as long as there is a match between the columns in both tables.";

                        pictureBoxFormJoinTablesInfo.Image = Properties.Resources.inner_join;

                        formJoinTablesInfo.Height = 420;

                        break;
                    case 1:
                        labelFormJoinTablesInfo.Text = "LEFT OUTER JOIN";
                        richTextBoxFormJoinTablesInfo.SelectAll();
                        richTextBoxFormJoinTablesInfo.SelectionColor = Color.Black;
                        richTextBoxFormJoinTablesInfo.Text = "Selects all rows from the left table, with the matching rows in the right table. \nThe result is NULL in the right side when there is no match.";

                        pictureBoxFormJoinTablesInfo.Image = Properties.Resources.left_outer_join;

                        formJoinTablesInfo.Height = 460;
                        break;
                    case 2:
                        labelFormJoinTablesInfo.Text = "RIGHT OUTER JOIN";
                        richTextBoxFormJoinTablesInfo.SelectAll();
                        richTextBoxFormJoinTablesInfo.SelectionColor = Color.Black;
                        richTextBoxFormJoinTablesInfo.Text = "Selects all rows from the right table, with the matching rows in the left table. \nThe result is NULL in the left side when there is no match.";

                        pictureBoxFormJoinTablesInfo.Image = Properties.Resources.right_outer_join;

                        formJoinTablesInfo.Height = 440;

                        break;
                    case 3:
                        labelFormJoinTablesInfo.Text = "LEFT OUTER JOIN MINUS THE INNER JOIN";
                        richTextBoxFormJoinTablesInfo.SelectAll();
                        richTextBoxFormJoinTablesInfo.SelectionColor = Color.Black;
                        richTextBoxFormJoinTablesInfo.Text = "Selects all rows from the left table, with the matching rows in the right table. \nThe result is NULL in the right side when there is no match. \nMINUS \nRows from both tables as long as there is a match \nbetween the columns in both tables.";
                        // The three-part text of cases 3 to 5 gets a 70-pixel box, and the picture
                        // is moved down to y = 120 while keeping its x.
                        richTextBoxFormJoinTablesInfo.Height = 70;
                        pictureBoxFormJoinTablesInfo.Location = new Point(pictureBoxFormJoinTablesInfo.Location.X, 120);

                        pictureBoxFormJoinTablesInfo.Image = Properties.Resources.left_outer_join_minus_the_inner_join;

                        formJoinTablesInfo.Height = 420;

                        break;
                    case 4:
                        labelFormJoinTablesInfo.Text = "RIGHT OUTER JOIN MINUS THE INNER JOIN";
                        richTextBoxFormJoinTablesInfo.SelectAll();
                        richTextBoxFormJoinTablesInfo.SelectionColor = Color.Black;
                        richTextBoxFormJoinTablesInfo.Text = "Selects all rows from the right table, with the matching rows in the left table. \nThe result is NULL in the left side when there is no match. \nMINUS \nRows from both tables as long as there is a match \nbetween the columns in both tables.";
                        richTextBoxFormJoinTablesInfo.Height = 70;
                        pictureBoxFormJoinTablesInfo.Location = new Point(pictureBoxFormJoinTablesInfo.Location.X, 120);

                        pictureBoxFormJoinTablesInfo.Image = Properties.Resources.right_outer_join_minus_the_inner_join;

                        formJoinTablesInfo.Height = 400;
                        break;
                    case 5:
                        labelFormJoinTablesInfo.Text = "NOT INNER JOIN";
                        richTextBoxFormJoinTablesInfo.SelectAll();
                        richTextBoxFormJoinTablesInfo.SelectionColor = Color.Black;
                        richTextBoxFormJoinTablesInfo.Text = "Selects row from either table when the conditions are met \nand returns null value when there is no match. \nMINUS \nRows from both tables as long as there is a match \nbetween the columns in both tables.";
                        richTextBoxFormJoinTablesInfo.Height = 70;
                        pictureBoxFormJoinTablesInfo.Location = new Point(pictureBoxFormJoinTablesInfo.Location.X, 120);

                        pictureBoxFormJoinTablesInfo.Image = Properties.Resources.not_inner_join;

                        formJoinTablesInfo.Height = 440;
                        break;
                    case 6:
                        labelFormJoinTablesInfo.Text = "FULL OUTER JOIN";
                        richTextBoxFormJoinTablesInfo.SelectAll();
                        richTextBoxFormJoinTablesInfo.SelectionColor = Color.Black;
                        richTextBoxFormJoinTablesInfo.Text = "Selects row from either table when the conditions are met \nand returns null value when there is no match.";

                        pictureBoxFormJoinTablesInfo.Image = Properties.Resources.full_outer_join;

                        formJoinTablesInfo.Height = 480;
                        break;
                }

                // ShowDialog blocks until the dialog closes, and a form shown modally is not
                // disposed on close, so it is disposed here.
                formJoinTablesInfo.ShowDialog();
                formJoinTablesInfo.Dispose();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion linkLabelJoinType_LinkClicked

        #region treeViewLeftTableOutputColumns_NodeMouseClick
        /// <summary>
        /// A right click does not select a TreeView node by itself. Selecting it here makes the
        /// node under the context menu the tree's SelectedNode when a menu item runs.
        /// </summary>
        private void treeViewLeftTableOutputColumns_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeViewLeftTableOutputColumns.SelectedNode = e.Node;
            }
        }
        #endregion treeViewLeftTableOutputColumns_NodeMouseClick

        #region toolStripMenuItemLeftSetAsKeyColumn_Click
        /// <summary>
        /// The left context menu acts on the left tree; the key and data-type choices are carried
        /// out by the shared helpers.
        /// </summary>
        private void toolStripMenuItemLeftSetAsKeyColumn_Click(object sender, EventArgs e)
        {
            SetAsKeyColumn(treeViewLeftTableOutputColumns);
        }
        #endregion toolStripMenuItemLeftSetAsKeyColumn_Click

        #region toolStripMenuItemLeftGeneral_Click
        private void toolStripMenuItemLeftGeneral_Click(object sender, EventArgs e)
        {
            // The menu item's own Text is passed as the data type name, so renaming a menu caption
            // changes the value handed to ChangeTableOutputColumnsDataType.
            ChangeTableOutputColumnsDataType(treeViewLeftTableOutputColumns, toolStripMenuItemLeftGeneral.Text);
        }

        private void toolStripMenuItemLeftText_Click(object sender, EventArgs e)
        {
            ChangeTableOutputColumnsDataType(treeViewLeftTableOutputColumns, toolStripMenuItemLeftText.Text);
        }

        private void toolStripMenuItemLeftNumber_Click(object sender, EventArgs e)
        {
            ChangeTableOutputColumnsDataType(treeViewLeftTableOutputColumns, toolStripMenuItemLeftNumber.Text);
        }
        #endregion toolStripMenuItemLeftGeneral_Click
	}
}
