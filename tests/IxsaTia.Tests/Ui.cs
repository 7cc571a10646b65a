using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxsaTia.Tests
{
    /// <summary>
    /// Runs test steps on one UI thread, as the program's own thread runs its windows, and answers
    /// the modal dialogs a command opens.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> Steps = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action step in Steps.GetConsumingEnumerable()) step(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Steps.Add(() =>
                {
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromMinutes(3)))
                {
                    // A dialog nobody answers holds the step: close what is open, so the next
                    // tests can run, and report what it was.
                    string open = "";
                    Form any = Application.OpenForms.Cast<Form>().FirstOrDefault();
                    if (any != null)
                    {
                        any.BeginInvoke((Action)(() =>
                        {
                            open = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'"));
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                        }));
                    }
                    done.Wait(TimeSpan.FromSeconds(30));
                    throw new TimeoutException("UI step did not end; open forms: " + open);
                }
            }
            if (error != null) throw new Exception("UI step failed: " + error.Message, error);
        }

        /// <summary>Lets the windows handle their pending messages.</summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>
        /// Starts the main window and opens a screen as FormMain does after the New dialog (behind
        /// its licence check), runs the steps on it and closes the window.
        /// </summary>
        public static void Screen<T>(HeatExchangerFormType type, string applicationType, string applicationName, Action<FormMain, T> steps) where T : Form
        {
            Run(() =>
            {
                FormMain main = new FormMain();
                main.Show();
                Pump();
                try
                {
                    T screen = (T)main.OpenApplication(type, applicationType, applicationName, "Customer", "Reference", "");
                    Pump();
                    steps(main, screen);
                }
                finally
                {
                    foreach (Form child in main.MdiChildren) child.Dispose();
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Opens the screen as Screen does while every message box is answered (the preferred
        /// button where it has one, else its first) and its text noted in messages.
        /// </summary>
        public static void Screen<T>(HeatExchangerFormType type, string applicationType, string applicationName, List<string> messages, string preferred, Action<FormMain, T> steps) where T : Form
        {
            messages.Clear();
            System.Windows.Forms.Timer timer = null;
            Run(() => timer = AnswerMessageBoxes(messages, preferred));
            try
            {
                Screen(type, applicationType, applicationName, steps);
            }
            finally
            {
                Run(() => timer.Dispose());
            }
        }

        /// <summary>The control of that name on the form, wherever it sits.</summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Answers every message box from now on (on the UI thread): the button of the preferred text
        /// where it has one, else its first, noting "caption: text" of each in messages. Dispose the
        /// timer to stop.
        /// </summary>
        public static System.Windows.Forms.Timer AnswerMessageBoxes(List<string> messages, string preferred = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    messages.Add(box.Text + ": " + text?.GetValue(box));
                    Button[] buttons = box.Controls.OfType<Button>().ToArray();
                    (buttons.FirstOrDefault(b => b.Text == preferred) ?? buttons.First()).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs the steps with the Office stand-ins showing their documents in a folder of that name, and returns those files.</summary>
        public static string[] Shown(string name, Action steps)
        {
            string folder = Path.Combine(Path.GetTempPath(), name);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Environment.SetEnvironmentVariable("OFFICE_REPORTS_DIR", folder);
            try { steps(); }
            finally { Environment.SetEnvironmentVariable("OFFICE_REPORTS_DIR", null); }
            return Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
        }

        /// <summary>
        /// In the open batch dialog the user writes the template, adds a second duty to it (the first
        /// row copied, then changed) and imports it.
        /// </summary>
        public static void ImportTemplateWithSecondDuty(Form batch, string template, Action<ISheet, IRow> change)
        {
            File.Delete(template);
            Find<Button>(batch, "btnSetMultiDoc").PerformClick();
            XSSFWorkbook book;
            using (FileStream stream = File.OpenRead(template)) book = new XSSFWorkbook(stream);
            ISheet sheet = book.GetSheetAt(0);
            change(sheet, sheet.GetRow(1).CopyRowTo(2));
            using (FileStream stream = File.Create(template)) book.Write(stream);
            ChooseFile(template);
            Find<Button>(batch, "buttonImport").PerformClick();
        }

        /// <summary>Answers the next file dialog with that file, as the user types its name and presses Open.</summary>
        public static void ChooseFile(string file)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                timer.Dispose();
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                object owner = dialog.GetType().GetField("owner", flags).GetValue(dialog);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(owner)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(owner)).PerformClick();
            };
            timer.Start();
        }

        /// <summary>The cell's column is as wide as the text the cell shows, so the user reads it whole.</summary>
        public static void Readable(DataGridViewCell cell)
        {
            string text = Convert.ToString(cell.FormattedValue);
            int width = TextRenderer.MeasureText(text, cell.InheritedStyle.Font).Width;
            Assert.True(cell.OwningColumn.Width >= width, "'" + text + "' (" + width + " px) in a column of " + cell.OwningColumn.Width + " px");
        }

        /// <summary>Presses an item of FormMain's Tools menu.</summary>
        public static void Command(FormMain main, string item)
        {
            ToolStripMenuItem tools = (ToolStripMenuItem)main.MainMenuStrip.Items["toolsToolStripMenuItem"];
            tools.DropDownItems[item].PerformClick();
            Pump();
        }

        /// <summary>Calls a control's protected On... method, as the user's click or key does.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs answer on the first open form of type T once it shows (e.g. inside the modal loop of
        /// a command), then goes on; answer is expected to close the form.
        /// </summary>
        public static void WhenShown<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            DateTime until = DateTime.Now.AddSeconds(30);
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null && DateTime.Now < until) return;
                timer.Stop();
                timer.Dispose();
                if (form != null) answer(form);
            };
            timer.Start();
        }
    }
}
