// Stand-in for Excel as the program that loads the add-in: it opens CSV files into a workbook of the
// Excel stand-in, connects AddinModule as Excel connects a COM add-in, shows the add-in's ribbon tab
// in a window, and prints to standard output the sheets that each ribbon command adds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic.FileIO;
using ValbeNor;

namespace ExcelHost
{
    internal static class Program
    {
        private sealed class RibbonControl : IRibbonControl
        {
            public string Id { get; set; }
        }

        [STAThread]
        private static void Main(string[] args)
        {
            _Application excel = new _Application();
            for (int i = 0; i < args.Length; i++)
            {
                // All files land as sheets of one workbook, the first in its initial sheet; Excel
                // itself opens each CSV as a workbook of its own.
                Open(i == 0 ? excel.Workbooks.Add() : excel.ActiveWorkbook, args[i], i == 0);
            }

            AddinModule module = new AddinModule();
            module.OnConnection(excel);
            ADXRibbonTab tab = module.GetContainer().Components.OfType<ADXRibbonTab>().Single();
            FlowLayoutPanel ribbon = new FlowLayoutPanel { AutoSize = true };
            foreach (ADXRibbonGroup group in tab.Controls)
            {
                GroupBox box = new GroupBox { Text = group.Caption, AutoSize = true };
                FlowLayoutPanel controls = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
                foreach (ADXRibbonControl control in group.Controls)
                {
                    ADXRibbonButton button = control as ADXRibbonButton;
                    Button click = new Button { AutoSize = true, TextImageRelation = TextImageRelation.ImageAboveText };
                    click.Text = button != null ? button.Caption : ((ADXRibbonDialogBoxLauncher)control).ScreenTip;
                    click.Image = button?.ImageList.Images[button.Image];
                    click.Click += (sender, e) => Invoke(module, excel, control.Id);
                    controls.Controls.Add(click);
                }
                box.Controls.Add(controls);
                ribbon.Controls.Add(box);
            }
            Form window = new Form { Text = tab.Caption, AutoSize = true, WindowState = FormWindowState.Maximized };
            window.Controls.Add(ribbon);
            window.FormClosed += (sender, e) => module.OnDisconnection();
            System.Windows.Forms.Application.Run(window);
        }

        /// <summary>One sheet holding the file's rows, numbers read as numbers, and a table over them named after the file.</summary>
        private static void Open(Workbook workbook, string path, bool firstSheet)
        {
            List<object[]> rows = new List<object[]>();
            using (TextFieldParser parser = new TextFieldParser(path) { Delimiters = new[] { "," } })
            {
                while (!parser.EndOfData)
                {
                    // Fields that parse as invariant-culture numbers become doubles and all else
                    // stays text; Excel's own CSV opening follows the system locale and also turns
                    // date-like text into dates.
                    rows.Add(parser.ReadFields().Select(f => double.TryParse(f, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : (object)f).ToArray());
                }
            }
            object[,] values = new object[rows.Count, rows.Max(r => r.Length)];
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    values[r, c] = rows[r][c];
                }
            }
            string name = Path.GetFileNameWithoutExtension(path);
            Worksheet sheet = (Worksheet)(firstSheet ? workbook.Sheets.get_Item(1) : workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing));
            sheet.Name = name;
            Range range = sheet.get_Range(sheet.Cells[1, 1], sheet.Cells[values.GetLength(0), values.GetLength(1)]);
            range.Value = values;
            // Excel makes no table when it opens a CSV; here each file's range becomes a table
            // named after the file.
            sheet.ListObjects.Add(range).Name = name;
        }

        /// <summary>Invokes the control as Excel's ribbon does, then prints the sheets it added to the active workbook.</summary>
        private static void Invoke(AddinModule module, _Application excel, string id)
        {
            List<object> before = Sheets(excel.ActiveWorkbook).ToList();
            module.OnRibbonAction(new RibbonControl { Id = id });
            foreach (Worksheet sheet in Sheets(excel.ActiveWorkbook).Except(before))
            {
                Console.WriteLine("Sheet " + sheet.Name);
                Range used = sheet.UsedRange;
                for (int r = 1; r <= used.Rows.Count; r++)
                {
                    Console.WriteLine(string.Join("\t", Enumerable.Range(1, used.Columns.Count).Select(c =>
                        Convert.ToString(((Range)used[r, c]).Value, CultureInfo.InvariantCulture))));
                }
                Console.WriteLine("Number formats\t" + string.Join("\t", Enumerable.Range(1, used.Columns.Count).Select(c =>
                    ((Range)used[used.Rows.Count, c]).NumberFormat)));
            }
        }

        private static IEnumerable<object> Sheets(Workbook workbook)
        {
            return Enumerable.Range(1, workbook?.Sheets.Count ?? 0).Select(i => workbook.Sheets.get_Item(i));
        }
    }
}
