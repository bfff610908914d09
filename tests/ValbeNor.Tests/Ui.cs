using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValbeNor.Tests
{
    /// <summary>
    /// Runs the add-in on a UI thread of its own, as Excel does, and plays the user's part: each step
    /// waits until the dialog it expects is on top, then acts on it. Whatever is left open is closed.
    /// </summary>
    internal sealed class Ui : IRibbonControl
    {
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();

        /// <summary>Each message box closed, as "caption: text".</summary>
        public readonly List<string> Messages = new List<string>();

        public string Id { get; private set; }

        public Ui On<T>(Action<T> act) where T : Form
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));
            return this;
        }

        /// <summary>Closes the message box with this caption.</summary>
        public Ui Message(string caption)
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm" && f.Text == caption, f =>
            {
                Messages.Add(caption + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.Close();
            }));
            return this;
        }

        /// <summary>Loads the add-in into the application and invokes its ribbon control with this caption or screen tip.</summary>
        public void Click(_Application excel, string control)
        {
            Run(() =>
            {
                using (AddinModule module = new AddinModule())
                {
                    module.OnConnection(excel);
                    Id = module.GetContainer().Components.OfType<ADXRibbonControl>().Single(c =>
                        (c as ADXRibbonButton)?.Caption == control || (c as ADXRibbonDialogBoxLauncher)?.ScreenTip == control).Id;
                    module.OnRibbonAction(this);
                    module.OnDisconnection();
                }
            });
        }

        // Under Mono the Windows Forms synchronization context stays with the first UI thread, so every
        // test runs on that one thread, where background workers report back.
        private static readonly Control uiThread = StartUiThread();

        private static Control StartUiThread()
        {
            Control invoker = null;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                ready.Set();
                System.Windows.Forms.Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return invoker;
        }

        public void Run(Action start)
        {
            Exception error = null;
            ThreadExceptionEventHandler failed = (s, e) => error = error ?? e.Exception;
            ManualResetEventSlim done = new ManualResetEventSlim();
            uiThread.BeginInvoke((Action)(() =>
            {
                System.Windows.Forms.Application.ThreadException += failed;
                bool pending = false;
                DateTime deadline = DateTime.Now.AddSeconds(30);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    Form top = Forms().LastOrDefault(f => f.Visible && f.DialogResult == DialogResult.None);
                    if (error != null || DateTime.Now > deadline)
                    {
                        error = error ?? new TimeoutException("Open: " + string.Join(", ", Forms().Select(f => f.Text)));
                        CloseAll();
                    }
                    else if (!pending && top != null && steps.Count > 0 && steps.Peek().Key(top))
                    {
                        Action<Form> act = steps.Dequeue().Value;
                        pending = true;
                        top.BeginInvoke((Action)(() =>
                        {
                            pending = false;
                            try { act(top); }
                            catch (Exception x) { error = error ?? x; }
                        }));
                    }
                };
                timer.Start();
                try { start(); }
                catch (Exception x) { error = error ?? x; }
                finally
                {
                    timer.Dispose();
                    Forms().ToList().ForEach(f => f.Dispose());
                    System.Windows.Forms.Application.ThreadException -= failed;
                    done.Set();
                }
            }));
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "The dialogs did not close.");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            Assert.Empty(steps);
        }

        private static IEnumerable<Form> Forms()
        {
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList();
        }

        private static void CloseAll()
        {
            Forms().Reverse().ToList().ForEach(f => f.Close());
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>The used rows of a sheet, each as its values joined by "|".</summary>
        public static string[] Rows(object sheet)
        {
            object[,] values = (object[,])((Worksheet)sheet).UsedRange.Value;
            return Enumerable.Range(1, values.GetLength(0)).Select(r => string.Join("|", Enumerable.Range(1, values.GetLength(1))
                .Select(c => Convert.ToString(values[r, c], CultureInfo.InvariantCulture)))).ToArray();
        }

        /// <summary>An Excel application with one workbook, each table on a sheet of its own; the first row the headers.</summary>
        public static _Application Excel(params (string Name, object[,] Rows)[] tables)
        {
            _Application excel = new _Application();
            Workbook workbook = excel.Workbooks.Add();
            foreach ((string name, object[,] rows) in tables)
            {
                Worksheet sheet = (Worksheet)workbook.Sheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                Range range = sheet.get_Range(sheet.Cells[1, 1], sheet.Cells[rows.GetLength(0), rows.GetLength(1)]);
                range.Value = rows;
                sheet.ListObjects.Add(range).Name = name;
            }
            return excel;
        }
    }

    /// <summary>Resets the settings that a test changed.</summary>
    public abstract class SettingsReset : IDisposable
    {
        public virtual void Dispose()
        {
            Properties.Settings.Default.Reset();
        }
    }
}
