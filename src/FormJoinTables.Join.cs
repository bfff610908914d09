/*
 * Runs a table join as a BackgroundWorker DoWork handler and writes the result to a new Excel
 * worksheet. Both Excel tables are first turned into DataTables holding their chosen output
 * columns. A result table is then built with every left column followed by every right column,
 * each named with its table's name and a dot. The selected join type, 0 through 6, picks one LINQ
 * query, and the case setting picks whether keys are compared as raw values or as upper-cased
 * text. Sides with no match are filled from filler rows built from a setting. Progress goes out as
 * stage codes through ReportProgress, and the finally block disposes the three DataTables whatever
 * happens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using ValbeNor.Properties;
using Microsoft.Office.Interop.Excel;

namespace ValbeNor
{
    public partial class FormJoinTables : Form
    {
        /// <summary>
        /// Runs on the worker thread. It reads the form's table, key and tree view fields, and sets
        /// resultDataTable, resultWorkSheet, firstCell, lastCell and rangeExport. It sets
        /// showProcessDone to true only after the sheet has been written.
        /// </summary>
        private void backgroundWorkerRun_DoWork(object sender, DoWorkEventArgs e)
        {

            // Any exception while building, joining or writing ends up in the catch below, which
            // reports stage 10 with the message. A duplicate result column name is one such
            // exception.
            try
            {
                // Read once, so every query in this run uses the same comparison mode, even if the
                // setting changes while the worker runs.
                Boolean isKeyCaseSensitive = Settings.Default.JoinTablesCaseSensitive;
                int leftTableColumns, rightTableColumns;
                // The table names are read once here. They prefix the result column names, and
                // later they are used again to match tree nodes to result columns.
                string leftTableName = listObjectLeftTable.Name;
                string rightTableName = listObjectRightTable.Name;

                // The ReportProgress numbers reach ProgressChanged as ProgressPercentage but act
                // as stage codes, not percentages: 1 and 2 come before each table is read, and 3
                // comes before the join.
                backgroundWorkerRun.ReportProgress(1);
                // Each DataTable is built from the columns picked in its tree view and the key
                // column name passed in. Rows are later indexed by that key name, so it must be
                // one of the table's columns, or the indexer throws and the run goes to the catch.
                dataTableLeftTable = ListObjectToDataTable(listObjectLeftTable, treeViewLeftTableOutputColumns, leftTableKeyColumnName);

                backgroundWorkerRun.ReportProgress(2);
                dataTableRightTable = ListObjectToDataTable(listObjectRightTable, treeViewRightTableOutputColumns, rightTableKeyColumnName);

                // Result columns are typed object, so one row can mix values from both tables and
                // the filler values. A left table named Orders with columns Id and Qty gives
                // Orders.Id and Orders.Qty. If both tables share a name and a column name, the
                // second Add throws.
                resultDataTable = new System.Data.DataTable();
                for (leftTableColumns = 0; leftTableColumns < dataTableLeftTable.Columns.Count; leftTableColumns++)
                {
                    resultDataTable.Columns.Add(leftTableName + "." + dataTableLeftTable.Columns[leftTableColumns].ColumnName, typeof(object));
                }
                for (rightTableColumns = 0; rightTableColumns < dataTableRightTable.Columns.Count; rightTableColumns++)
                {
                    resultDataTable.Columns.Add(rightTableName + "." + dataTableRightTable.Columns[rightTableColumns].ColumnName, typeof(object));
                }

                // nullStatus picks the filler for a side with no match. 0 gives the text #N/A, 1
                // gives null, and 2 gives the user's nullValue. Any other value leaves each cell
                // as NewRow set it.
                int nullStatus = Settings.Default.JoinTablesNullStatus;
                string nullValue = Settings.Default.JoinTablesNullValue;

                // NewRow gives a row with this table's schema, and the row is never added to the
                // table. Only its ItemArray is used, so the filler has exactly as many cells as
                // the side it stands in for.
                DataRow leftTableNullValue = dataTableLeftTable.NewRow();
                for (leftTableColumns = 0; leftTableColumns < dataTableLeftTable.Columns.Count; leftTableColumns++)
                {
                    if (nullStatus == 0) leftTableNullValue[leftTableColumns] = "#N/A";
                    if (nullStatus == 1) leftTableNullValue[leftTableColumns] = null;
                    if (nullStatus == 2) leftTableNullValue[leftTableColumns] = nullValue;
                }
                // The right filler is sized to the right table's columns. The left join, the left
                // exclusive join and both full joins use it.
                DataRow rightTableNullValue = dataTableRightTable.NewRow();
                for (rightTableColumns = 0; rightTableColumns < dataTableRightTable.Columns.Count; rightTableColumns++)
                {
                    if (nullStatus == 0) rightTableNullValue[rightTableColumns] = "#N/A";
                    if (nullStatus == 1) rightTableNullValue[rightTableColumns] = null;
                    if (nullStatus == 2) rightTableNullValue[rightTableColumns] = nullValue;
                }

                // Exactly one of the seven branches below runs, chosen by selectedJoinTypeButton
                // from 0 to 6. Any other value adds no rows.
                backgroundWorkerRun.ReportProgress(3);
                // inner join
                if (selectedJoinTypeButton == 0)
                {
                    // Case-sensitive mode keys on the raw cell objects, compared by the default
                    // equality comparer. A string key matches only the same string in the same
                    // case, and values of different types, such as a boxed int and a boxed long,
                    // do not match.
                    if (isKeyCaseSensitive)
                    {
                        // Inner join: each left row is paired with every right row whose key is
                        // equal. Left keys A and B with right keys A and A give two rows, both for
                        // A, and none for B. Each output array is the left ItemArray followed by
                        // the right one, in the result column order.
                        foreach (object[] newRow in dataTableLeftTable.AsEnumerable().Join(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], (dataRowsLeftTable, dataRowsRightTable) => dataRowsLeftTable.ItemArray.Concat(dataRowsRightTable.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // Keys are turned into text with ToString and upper-cased with the
                        // invariant culture. So abc and ABC match, and values of any type match
                        // when their text is equal.
                        foreach (object[] newRow in dataTableLeftTable.AsEnumerable().Join(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsLeftTable, dataRowsRightTable) => dataRowsLeftTable.ItemArray.Concat(dataRowsRightTable.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                }

                // left join
                if (selectedJoinTypeButton == 1)
                {
                    if (isKeyCaseSensitive)
                    {
                        // Left join: GroupJoin gathers the right matches for each left row.
                        // DefaultIfEmpty turns an empty group into a single null, so every left
                        // row appears at least once. For left keys A and B and right keys A and A,
                        // the output is A with the first right A, A with the second, and B
                        // followed by the right filler.
                        foreach (object[] newRow in dataTableLeftTable.AsEnumerable().GroupJoin(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], (dataRowsLeftTable, matches) => new { dataRowsLeftTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subRight) => new { subLeft = rowGroup, subRight }).Select(pair => pair.subLeft.dataRowsLeftTable.ItemArray.Concat(pair.subRight == null ? rightTableNullValue.ItemArray : pair.subRight.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // The same left join, with upper-cased text keys.
                        foreach (object[] newRow in dataTableLeftTable.AsEnumerable().GroupJoin(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsLeftTable, matches) => new { dataRowsLeftTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subRight) => new { subLeft = rowGroup, subRight }).Select(pair => pair.subLeft.dataRowsLeftTable.ItemArray.Concat(pair.subRight == null ? rightTableNullValue.ItemArray : pair.subRight.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                }

                // right join
                if (selectedJoinTypeButton == 2)
                {
                    if (isKeyCaseSensitive)
                    {
                        // The right table drives this join, so every right row appears at least
                        // once. Each output array starts with the matching left row's values, or the
                        // left filler when nothing matches, as the result columns are left then right.
                        foreach (object[] newRow in dataTableRightTable.AsEnumerable().GroupJoin(dataTableLeftTable.AsEnumerable(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], (dataRowsRightTable, matches) => new { dataRowsRightTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subLeft) => new { subRight = rowGroup, subLeft }).Select(pair => (pair.subLeft == null ? leftTableNullValue.ItemArray : pair.subLeft.ItemArray).Concat(pair.subRight.dataRowsRightTable.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // The same right join as above, with upper-cased text keys.
                        foreach (object[] newRow in dataTableRightTable.AsEnumerable().GroupJoin(dataTableLeftTable.AsEnumerable(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsRightTable, matches) => new { dataRowsRightTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subLeft) => new { subRight = rowGroup, subLeft }).Select(pair => (pair.subLeft == null ? leftTableNullValue.ItemArray : pair.subLeft.ItemArray).Concat(pair.subRight.dataRowsRightTable.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                }

                // left exclusive join
                if (selectedJoinTypeButton == 3)
                {
                    if (isKeyCaseSensitive)
                    {
                        // Left exclusive join: the left join query is reused, and only pairs whose
                        // right side is null are kept. A left row with any match never yields a
                        // null pair, so it drops out entirely. Each remaining left row is followed
                        // by the right filler.
                        foreach (object[] newRow in dataTableLeftTable.AsEnumerable().GroupJoin(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], (dataRowsLeftTable, matches) => new { dataRowsLeftTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subRight) => new { subLeft = rowGroup, subRight }).Where(pair => pair.subRight == null).Select(pair => pair.subLeft.dataRowsLeftTable.ItemArray.Concat(rightTableNullValue.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // The same filter, with upper-cased text keys.
                        foreach (object[] newRow in dataTableLeftTable.AsEnumerable().GroupJoin(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsLeftTable, matches) => new { dataRowsLeftTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subRight) => new { subLeft = rowGroup, subRight }).Where(pair => pair.subRight == null).Select(pair => pair.subLeft.dataRowsLeftTable.ItemArray.Concat(rightTableNullValue.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                }

                // right exclusive join
                if (selectedJoinTypeButton == 4)
                {
                    if (isKeyCaseSensitive)
                    {
                        // Right exclusive join: only right rows with no left match are kept. Each
                        // is placed after the left filler, so the columns stay in left-then-right
                        // order.
                        foreach (object[] newRow in dataTableRightTable.AsEnumerable().GroupJoin(dataTableLeftTable.AsEnumerable(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], (dataRowsRightTable, matches) => new { dataRowsRightTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subLeft) => new { subRight = rowGroup, subLeft }).Where(pair => pair.subLeft == null).Select(pair => leftTableNullValue.ItemArray.Concat(pair.subRight.dataRowsRightTable.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // The same filter, with upper-cased text keys.
                        foreach (object[] newRow in dataTableRightTable.AsEnumerable().GroupJoin(dataTableLeftTable.AsEnumerable(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsRightTable, matches) => new { dataRowsRightTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subLeft) => new { subRight = rowGroup, subLeft }).Where(pair => pair.subLeft == null).Select(pair => leftTableNullValue.ItemArray.Concat(pair.subRight.dataRowsRightTable.ItemArray).ToArray()))
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                }

                // full exclusive join
                if (selectedJoinTypeButton == 5)
                {
                    if (isKeyCaseSensitive)
                    {
                        // Full exclusive join, first part: left rows without a match, built as in
                        // the left exclusive query.
                        IEnumerable<object[]> leftRow = dataTableLeftTable.AsEnumerable().GroupJoin(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], (dataRowsLeftTable, matches) => new { dataRowsLeftTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subRight) => new { subLeft = rowGroup, subRight }).Where(pair => pair.subRight == null).Select(pair => pair.subLeft.dataRowsLeftTable.ItemArray.Concat(rightTableNullValue.ItemArray).ToArray());
                        // Second part: right rows without a match, built as in the right exclusive
                        // query.
                        IEnumerable<object[]> rightRow = dataTableRightTable.AsEnumerable().GroupJoin(dataTableLeftTable.AsEnumerable(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], (dataRowsRightTable, matches) => new { dataRowsRightTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subLeft) => new { subRight = rowGroup, subLeft }).Where(pair => pair.subLeft == null).Select(pair => leftTableNullValue.ItemArray.Concat(pair.subRight.dataRowsRightTable.ItemArray).ToArray());
                        // Union's default comparer compares the arrays by reference, and each
                        // array is a new one from ToArray, so no rows are merged away. The output
                        // is every unmatched left row, then every unmatched right row. The queries
                        // are lazy and only run when the loop enumerates them.
                        IEnumerable<object[]> mergeRow = leftRow.Union(rightRow);
                        foreach (object[] newRow in mergeRow)
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // The same two queries and union, with upper-cased text keys.
                        IEnumerable<object[]> leftRow = dataTableLeftTable.AsEnumerable().GroupJoin(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsLeftTable, matches) => new { dataRowsLeftTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subRight) => new { subLeft = rowGroup, subRight }).Where(pair => pair.subRight == null).Select(pair => pair.subLeft.dataRowsLeftTable.ItemArray.Concat(rightTableNullValue.ItemArray).ToArray());
                        IEnumerable<object[]> rightRow = dataTableRightTable.AsEnumerable().GroupJoin(dataTableLeftTable.AsEnumerable(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsRightTable, matches) => new { dataRowsRightTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subLeft) => new { subRight = rowGroup, subLeft }).Where(pair => pair.subLeft == null).Select(pair => leftTableNullValue.ItemArray.Concat(pair.subRight.dataRowsRightTable.ItemArray).ToArray());
                        IEnumerable<object[]> mergeRow = leftRow.Union(rightRow);
                        foreach (object[] newRow in mergeRow)
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                }

                // full join
                if (selectedJoinTypeButton == 6)
                {
                    if (isKeyCaseSensitive)
                    {
                        // Full join is built from three parts: unmatched left rows, unmatched
                        // right rows and the inner join pairs. A matched pair therefore appears
                        // once, through origRow, and not again through the exclusive parts.
                        IEnumerable<object[]> leftRow = dataTableLeftTable.AsEnumerable().GroupJoin(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], (dataRowsLeftTable, matches) => new { dataRowsLeftTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subRight) => new { subLeft = rowGroup, subRight }).Where(pair => pair.subRight == null).Select(pair => pair.subLeft.dataRowsLeftTable.ItemArray.Concat(rightTableNullValue.ItemArray).ToArray());
                        IEnumerable<object[]> rightRow = dataTableRightTable.AsEnumerable().GroupJoin(dataTableLeftTable.AsEnumerable(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], (dataRowsRightTable, matches) => new { dataRowsRightTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subLeft) => new { subRight = rowGroup, subLeft }).Where(pair => pair.subLeft == null).Select(pair => leftTableNullValue.ItemArray.Concat(pair.subRight.dataRowsRightTable.ItemArray).ToArray());
                        // origRow is the inner join and supplies the matched pairs.
                        IEnumerable<object[]> origRow = dataTableLeftTable.AsEnumerable().Join(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName], dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName], (dataRowsLeftTable, dataRowsRightTable) => dataRowsLeftTable.ItemArray.Concat(dataRowsRightTable.ItemArray).ToArray());
                        // Union compares by reference, so it keeps every row, in the order
                        // unmatched left, unmatched right, matched pairs. For left keys A and B
                        // and right keys A and C, that gives B with the right filler, then the
                        // left filler with C, then A with A.
                        IEnumerable<object[]> mergeRow = leftRow.Union(rightRow).Union(origRow);
                        foreach (object[] newRow in mergeRow)
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // The same three parts with upper-cased text keys, run when the loop below
                        // enumerates them.
                        IEnumerable<object[]> leftRow = dataTableLeftTable.AsEnumerable().GroupJoin(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsLeftTable, matches) => new { dataRowsLeftTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subRight) => new { subLeft = rowGroup, subRight }).Where(pair => pair.subRight == null).Select(pair => pair.subLeft.dataRowsLeftTable.ItemArray.Concat(rightTableNullValue.ItemArray).ToArray());
                        IEnumerable<object[]> rightRow = dataTableRightTable.AsEnumerable().GroupJoin(dataTableLeftTable.AsEnumerable(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsRightTable, matches) => new { dataRowsRightTable, matches }).SelectMany(rowGroup => rowGroup.matches.DefaultIfEmpty(), (rowGroup, subLeft) => new { subRight = rowGroup, subLeft }).Where(pair => pair.subLeft == null).Select(pair => leftTableNullValue.ItemArray.Concat(pair.subRight.dataRowsRightTable.ItemArray).ToArray());
                        IEnumerable<object[]> origRow = dataTableLeftTable.AsEnumerable().Join(dataTableRightTable.AsEnumerable(), dataRowsLeftTable => dataRowsLeftTable[leftTableKeyColumnName].ToString().ToUpperInvariant(), dataRowsRightTable => dataRowsRightTable[rightTableKeyColumnName].ToString().ToUpperInvariant(), (dataRowsLeftTable, dataRowsRightTable) => dataRowsLeftTable.ItemArray.Concat(dataRowsRightTable.ItemArray).ToArray());
                        IEnumerable<object[]> mergeRow = leftRow.Union(rightRow).Union(origRow);
                        foreach (object[] newRow in mergeRow)
                        {
                            resultDataTable.Rows.Add(newRow);
                        }
                    }
                }

                // Two row limits are checked before anything is written to Excel. Above maxRows
                // reports stage 7; otherwise, above limitMaxRows reports stage 6. Both leave
                // showProcessDone false and add no sheet. With maxRows 100 and limitMaxRows 50, 80
                // rows report 6 and 120 rows report 7.
                int limitMaxRows = ClassVersion.LimitRows;
                if (resultDataTable.Rows.Count > maxRows)
                {
                    showProcessDone = false;
                    backgroundWorkerRun.ReportProgress(7);
                }
                else if (resultDataTable.Rows.Count > limitMaxRows)
                {
                    showProcessDone = false;
                    backgroundWorkerRun.ReportProgress(6);
                }
                else
                {
                    // Stage 4 marks the start of the write to Excel.
                    backgroundWorkerRun.ReportProgress(4);

                    // All arguments are missing, so Excel adds one worksheet at its default
                    // position, and the result goes to this new sheet.
                    resultWorkSheet = sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing) as _Worksheet;

                    // The data goes out as one 2D array in a single set_Value call rather than
                    // cell by cell. The array's bounds set the size of the target range.
                    object[,] dataOutput = DataTableToObject(resultDataTable);
                    firstCell = resultWorkSheet.Cells[1, 1] as Range;
                    // Cells is 1-based, so an array of R rows and C columns ends at cell R, C. The
                    // range starting at the first cell then covers the array exactly.
                    lastCell = resultWorkSheet.Cells[dataOutput.GetLength(0), dataOutput.GetLength(1)] as Range;

                    rangeExport = resultWorkSheet.get_Range(firstCell, lastCell);

                    // Holds the column range currently in use. It is released before being
                    // replaced and once more after the loop.
                    Range rangeColumn = null;
                    for (int resultDataTableColumns = 0; resultDataTableColumns < resultDataTable.Columns.Count; resultDataTableColumns++)
                    {
                        // Each result column is matched to a tree node by rebuilding its prefixed
                        // name, Table.NodeText, so a node's text must equal its DataTable column
                        // name. Formats are set before the values are written, so Excel applies
                        // them as the data arrives; for example, text-formatted cells store values
                        // as text.
                        for (int columnLeftTable = 0; columnLeftTable < treeViewLeftTableOutputColumns.Nodes.Count; columnLeftTable++)
                        {
                            if (resultDataTable.Columns[resultDataTableColumns].ColumnName == leftTableName + "." + treeViewLeftTableOutputColumns.Nodes[columnLeftTable].Text)
                            {
                                TreeNodeExtraInfo nodeInfo = treeViewLeftTableOutputColumns.Nodes[columnLeftTable].Tag as TreeNodeExtraInfo;

                                // Range columns are 1-based while DataTable columns are 0-based,
                                // hence the +1. The previous column's range is released first.
                                if (rangeColumn != null && System.Runtime.InteropServices.Marshal.IsComObject(rangeColumn))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(rangeColumn);
                                }
                                rangeColumn = rangeExport.Columns[resultDataTableColumns + 1, Type.Missing] as Range;
                                // Only the four known DataType texts set a format. Any other value
                                // leaves the column's format as Excel has it.
                                if (nodeInfo.DataType == "General")
                                {
                                    rangeColumn.NumberFormat = "General";
                                }
                                if (nodeInfo.DataType == "Text")
                                {
                                    // @ is Excel's text format, so values such as codes with
                                    // leading zeros are kept as written.
                                    rangeColumn.NumberFormat = "@";
                                }
                                if (nodeInfo.DataType == "Number")
                                {
                                    // The 0 format shows numbers as whole numbers; the stored
                                    // value keeps its fraction.
                                    rangeColumn.NumberFormat = "0";
                                }
                                if (nodeInfo.DataType == "Date")
                                {
                                    // Dates are shown as year, month and day separated by dashes.
                                    rangeColumn.NumberFormat = "YYYY-MM-DD";
                                }
                            }
                        }
                        // The same matching and formatting steps are applied for the right table's
                        // nodes on the same result column. The table prefix keeps the two sets of
                        // names apart; equal prefixed names would already have failed when the
                        // result columns were added.
                        for (int columnRightTable = 0; columnRightTable < treeViewRightTableOutputColumns.Nodes.Count; columnRightTable++)
                        {
                            if (resultDataTable.Columns[resultDataTableColumns].ColumnName == rightTableName + "." + treeViewRightTableOutputColumns.Nodes[columnRightTable].Text)
                            {
                                TreeNodeExtraInfo nodeInfo = treeViewRightTableOutputColumns.Nodes[columnRightTable].Tag as TreeNodeExtraInfo;

                                if (rangeColumn != null && System.Runtime.InteropServices.Marshal.IsComObject(rangeColumn))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(rangeColumn);
                                }
                                rangeColumn = rangeExport.Columns[resultDataTableColumns + 1, Type.Missing] as Range;
                                if (nodeInfo.DataType == "General")
                                {
                                    rangeColumn.NumberFormat = "General";
                                }
                                if (nodeInfo.DataType == "Text")
                                {
                                    rangeColumn.NumberFormat = "@";
                                }
                                if (nodeInfo.DataType == "Number")
                                {
                                    rangeColumn.NumberFormat = "0";
                                }
                                if (nodeInfo.DataType == "Date")
                                {
                                    rangeColumn.NumberFormat = "YYYY-MM-DD";
                                }
                            }
                        }
                    }
                    // The whole array is written in one call after the formats are set. AutoFit
                    // then sizes each column of the range to fit its content.
                    rangeExport.set_Value(Type.Missing, dataOutput);
                    rangeExport.Columns.AutoFit();

                    backgroundWorkerRun.ReportProgress(5);
                    // Stage 5 and showProcessDone set to true happen only on this path, after the
                    // write has finished.
                    showProcessDone = true;

                    // The last column range assigned in the loop is released here.
                    if (rangeColumn != null && System.Runtime.InteropServices.Marshal.IsComObject(rangeColumn))
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(rangeColumn);
                    }
                }
            }
            catch (System.Exception x)
            {
                // Any failure clears showProcessDone and passes the exception's message through
                // exceptionMessage with stage 10. Nothing is rethrown, so the worker completes
                // without an error in its result.
                showProcessDone = false;
                exceptionMessage = x.Message;
                backgroundWorkerRun.ReportProgress(10);
            }
            finally
            {
                // The finally block runs on success, on either row limit and after an exception,
                // and disposes all three DataTables. Afterwards the fields still refer to the
                // disposed tables. The null checks cover a field that was never assigned.
                if (dataTableLeftTable != null) dataTableLeftTable.Dispose();
                if (dataTableRightTable != null) dataTableRightTable.Dispose();
                if (resultDataTable != null) resultDataTable.Dispose();
            }
        }
    }
}
