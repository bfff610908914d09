// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel) and for Excel itself, the host:
// a plain in-memory Excel whose workbooks, sheets, tables and ranges hold real cell values and formats.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class _Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>The workbook opened or added last; null when none is open.</summary>
        public Workbook ActiveWorkbook
        {
            get { return Workbooks.Items.LastOrDefault(); }
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Items = new List<Workbook>();

        public int Count
        {
            get { return Items.Count; }
        }

        public Workbook Add()
        {
            Workbook workbook = new Workbook();
            Items.Add(workbook);
            return workbook;
        }
    }

    public class _Workbook
    {
        public Sheets Sheets { get; } = new Sheets();
    }

    /// <summary>A new workbook holds one empty sheet.</summary>
    public class Workbook : _Workbook
    {
        public Workbook()
        {
            Sheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> items = new List<Worksheet>();
        private Worksheet active;
        private int added;

        public int Count
        {
            get { return items.Count; }
        }

        public object get_Item(object Index)
        {
            return items[Convert.ToInt32(Index) - 1];
        }

        /// <summary>With no position given, the new sheet goes before the active one and becomes active.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            Worksheet sheet = new Worksheet { Name = "Sheet" + ++added };
            items.Insert(active == null ? 0 : items.IndexOf(active), sheet);
            active = sheet;
            return sheet;
        }
    }

    public class _Worksheet
    {
        internal readonly Dictionary<(int, int), object> Values = new Dictionary<(int, int), object>();
        internal readonly Dictionary<(int, int), object> Formats = new Dictionary<(int, int), object>();
        internal readonly Dictionary<int, object> ColumnFormats = new Dictionary<int, object>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();

        public string Name { get; set; }

        public ListObjects ListObjects { get; } = new ListObjects();

        public Range Cells
        {
            get { return new Range(this, 1, 1, Range.MaxRows, Range.MaxColumns); }
        }

        /// <summary>The rectangle between two cells, whichever corners they are.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = (Range)Cell1, b = (Range)Cell2;
            int top = Math.Min(a.Row, b.Row), left = Math.Min(a.Column, b.Column);
            return new Range(this, top, left, Math.Max(a.Row, b.Row) - top + 1, Math.Max(a.Column, b.Column) - left + 1);
        }

        /// <summary>The rectangle of the cells that hold a value; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                if (Values.Count == 0)
                {
                    return new Range(this, 1, 1, 1, 1);
                }
                return get_Range(new Range(this, Values.Keys.Min(k => k.Item1), Values.Keys.Min(k => k.Item2), 1, 1),
                                 new Range(this, Values.Keys.Max(k => k.Item1), Values.Keys.Max(k => k.Item2), 1, 1));
            }
        }
    }

    public class Worksheet : _Worksheet
    {
    }

    public class ListObjects
    {
        private readonly List<ListObject> items = new List<ListObject>();

        public int Count
        {
            get { return items.Count; }
        }

        public ListObject get_Item(object Index)
        {
            return items[Convert.ToInt32(Index) - 1];
        }

        /// <summary>A table over the range, its first row the headers.</summary>
        public ListObject Add(Range Source)
        {
            ListObject table = new ListObject(Source) { Name = "Table" + (items.Count + 1) };
            items.Add(table);
            return table;
        }
    }

    public class ListObject
    {
        private readonly Range range;

        internal ListObject(Range range)
        {
            this.range = range;
        }

        public string Name { get; set; }

        public Range HeaderRowRange
        {
            get { return new Range(range.Sheet, range.Row, range.Column, 1, range.Columns.Count); }
        }

        /// <summary>The rows below the headers; null when the table has none.</summary>
        public Range DataBodyRange
        {
            get { return range.Rows.Count == 1 ? null : new Range(range.Sheet, range.Row + 1, range.Column, range.Rows.Count - 1, range.Columns.Count); }
        }
    }

    public class Range
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;

        internal readonly _Worksheet Sheet;
        internal readonly int Row, Column;
        private readonly int rows, columns;
        // 'c' counts and indexes cells, 'r' rows and 'k' columns, as Cells, Rows and Columns do in Excel.
        private readonly char by;

        internal Range(_Worksheet sheet, int row, int column, int rows, int columns, char by = 'c')
        {
            Sheet = sheet;
            Row = row;
            Column = column;
            this.rows = rows;
            this.columns = columns;
            this.by = by;
        }

        public int Count
        {
            get { return by == 'r' ? rows : by == 'k' ? columns : rows * columns; }
        }

        public Range Rows
        {
            get { return new Range(Sheet, Row, Column, rows, columns, 'r'); }
        }

        public Range Columns
        {
            get { return new Range(Sheet, Row, Column, rows, columns, 'k'); }
        }

        public Range EntireColumn
        {
            get { return new Range(Sheet, 1, Column, MaxRows, columns); }
        }

        /// <summary>Item by row and column, both 1-based; a missing row is the first, a missing column counts cells row by row.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int index = RowIndex is Missing ? 1 : Convert.ToInt32(RowIndex);
                if (by == 'r')
                {
                    return new Range(Sheet, Row + index - 1, Column, 1, columns);
                }
                if (by == 'k')
                {
                    return new Range(Sheet, Row, Column + index - 1, rows, 1);
                }
                if (ColumnIndex is Missing)
                {
                    return new Range(Sheet, Row + (index - 1) / columns, Column + (index - 1) % columns, 1, 1);
                }
                return new Range(Sheet, Row + index - 1, Column + Convert.ToInt32(ColumnIndex) - 1, 1, 1);
            }
        }

        private IEnumerable<(int, int)> Addresses()
        {
            for (int r = Row; r < Row + rows; r++)
            {
                for (int c = Column; c < Column + columns; c++)
                {
                    yield return (r, c);
                }
            }
        }

        /// <summary>One cell gives its value, several a 1-based object[,]; an array is written from the top left cell, and cells beyond it get #N/A.</summary>
        public object Value
        {
            get
            {
                if (rows * columns == 1)
                {
                    return Sheet.Values.TryGetValue((Row, Column), out object one) ? one : null;
                }
                Array values = Array.CreateInstance(typeof(object), new[] { rows, columns }, new[] { 1, 1 });
                foreach ((int r, int c) in Addresses())
                {
                    values.SetValue(Sheet.Values.TryGetValue((r, c), out object v) ? v : null, r - Row + 1, c - Column + 1);
                }
                return values;
            }
            set
            {
                Array array = value as Array;
                foreach ((int r, int c) in Addresses())
                {
                    int i = r - Row, j = c - Column;
                    object v = array == null ? value : i >= array.GetLength(0) || j >= array.GetLength(1) ? "#N/A"
                        : array.GetValue(i + array.GetLowerBound(0), j + array.GetLowerBound(1));
                    if (v == null || v is DBNull)
                    {
                        Sheet.Values.Remove((r, c));
                    }
                    else
                    {
                        Sheet.Values[(r, c)] = v;
                    }
                }
            }
        }

        /// <summary>The format the cells share, or null when they differ; a whole column keeps its format apart.</summary>
        public object NumberFormat
        {
            get
            {
                List<object> formats = Addresses().Select(a => Sheet.Formats.TryGetValue(a, out object f) ? f
                    : Sheet.ColumnFormats.TryGetValue(a.Item2, out f) ? f : "General").Distinct().Take(2).ToList();
                return formats.Count == 1 ? formats[0] : null;
            }
            set
            {
                if (rows == MaxRows)
                {
                    for (int c = Column; c < Column + columns; c++)
                    {
                        Sheet.ColumnFormats[c] = value;
                        Sheet.Formats.Keys.Where(a => a.Item2 == c).ToList().ForEach(a => Sheet.Formats.Remove(a));
                    }
                    return;
                }
                foreach ((int, int) a in Addresses())
                {
                    Sheet.Formats[a] = value;
                }
            }
        }

        /// <summary>Width of the first column in characters; 8.43 until AutoFit sets it.</summary>
        public object ColumnWidth
        {
            get { return Sheet.ColumnWidths.TryGetValue(Column, out double width) ? width : 8.43; }
        }

        /// <summary>Fits each column to the longest text among the range's cells in it.</summary>
        public object AutoFit()
        {
            for (int c = Column; c < Column + columns; c++)
            {
                Sheet.ColumnWidths[c] = Sheet.Values.Where(v => v.Key.Item2 == c && v.Key.Item1 >= Row && v.Key.Item1 < Row + rows)
                    .Select(v => (double)Convert.ToString(v.Value).Length).DefaultIfEmpty(8.43).Max();
            }
            return true;
        }
    }

    /// <summary>The interop's parameterized Value property, as C# calls it.</summary>
    public static class RangeValue
    {
        public static object get_Value(this Range range, object RangeValueDataType)
        {
            return range.Value;
        }

        public static void set_Value(this Range range, object RangeValueDataType, object value)
        {
            range.Value = value;
        }
    }
}
