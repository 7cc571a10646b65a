using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalculationLibrary;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>
    /// The X-range screen's reports as FormMain's Tools commands reach them on a calculated duty with a
    /// selected candidate: the datasheet package, Save in Excel, the batch calculation and the pressure drop.
    /// </summary>
    public class XRangeReportTests
    {
        private static readonly List<string> Messages = new List<string>();

        /// <summary>Opens an X External screen of that range, answers every message box ("No" where asked) and notes its text.</summary>
        private static void Open(string product, Action<FormMain, FormTMDutyScreen> steps)
        {
            Messages.Clear();
            Timer timer = null;
            Ui.Run(() =>
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Messages.Add(box.Text + ": " + text?.GetValue(box));
                        Button[] buttons = box.Controls.OfType<Button>().ToArray();
                        (buttons.FirstOrDefault(b => b.Text == "No") ?? buttons.First()).PerformClick();
                    }
                };
                timer.Start();
            });
            try
            {
                Ui.Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", product, steps);
            }
            finally
            {
                Ui.Run(() => timer.Dispose());
            }
        }

        private static T Get<T>(Control form, string name) where T : Control => Ui.Find<T>(form, name);

        private static void Type(Control form, string name, string text) => Get<Control>(form, name).Text = text;

        /// <summary>Design of 100 kW water 60 -> 40 °C against water 20 -> 30 °C, 50 kPa a side; selects the last candidate.</summary>
        private static DataGridViewRow Calculate(FormTMDutyScreen screen)
        {
            Get<RadioButton>(screen, "rdbDesign").Checked = true;
            foreach (var input in new[] { ("mtbInletTemp1", "60"), ("mtbOutletTemp1", "40"), ("mtbInletTemp2", "20"), ("mtbOutletTemp2", "30"), ("mtbLoad", "100"),
                ("mtbFlowSide1", ""), ("mtbFlowSide2", ""), ("mtbPressDrop1", "50"), ("mtbPressDrop2", "50"), ("mtbMargin", "") })
                Type(screen, input.Item1, input.Item2);
            Get<Button>(screen, "btnCalc").PerformClick();
            Ui.Pump();
            return Select(screen, Get<DataGridView>(screen, "DataGridViewSelection").Rows.Cast<DataGridViewRow>().Last(r => !r.IsNewRow));
        }

        /// <summary>Clicks a candidate's row.</summary>
        private static DataGridViewRow Select(FormTMDutyScreen screen, DataGridViewRow row)
        {
            DataGridView grid = row.DataGridView;
            grid.ClearSelection();
            row.Selected = true;
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, row.Index) });
            Ui.Pump();
            return row;
        }

        private static void Command(FormMain main, string item)
        {
            ToolStripMenuItem tools = (ToolStripMenuItem)main.MainMenuStrip.Items["toolsToolStripMenuItem"];
            tools.DropDownItems[item].PerformClick();
            Ui.Pump();
        }

        private static double Number(string text, CultureInfo culture = null) => double.Parse(text, culture ?? CultureInfo.InvariantCulture);

        private static string Cell(DataGridViewRow row, string column) => Convert.ToString(row.Cells[column].Value);

        /// <summary>The usage-log rows of that operation, newest first.</summary>
        private static List<Dictionary<string, string>> Usage(string operation)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            using (IDbConnection connection = Helper.GetSaveingUserData())
            {
                connection.Open();
                IDbCommand command = connection.CreateCommand();
                command.CommandText = "select * from SavingData where OperationType = @op order by Sysno desc";
                IDbDataParameter op = command.CreateParameter();
                op.ParameterName = "@op";
                op.Value = operation;
                command.Parameters.Add(op);
                using (IDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture)));
            }
            return rows;
        }

        private static string[] Texts(ISheet sheet)
        {
            List<string> texts = new List<string>();
            for (int r = 0; r <= sheet.LastRowNum; r++)
                if (sheet.GetRow(r) != null)
                    texts.AddRange(sheet.GetRow(r).Cells.Select(c => c.ToString()));
            return texts.ToArray();
        }

        [Fact]
        public void J39_ProjectDialogPrintsTheDatasheetPackageOfTheSelectedCandidateAndLogsIt()
        {
            string folder = Path.Combine(Application.StartupPath, "Project Saving", "J39");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Open("XG", (main, screen) =>
            {
                DataGridViewRow row = Calculate(screen);
                string name = Cell(row, "clmHeatExchanger");
                int before = Usage("Print").Count;
                Ui.WhenShown<FormProjectDialog>(dialog =>
                {
                    // The dimensions follow once the range has its drawing; the other sections are there for XG.
                    foreach (string box in new[] { "checkBoxproDatesheet", "checkBoxproDimensions", "checkBoxproPunchList", "checkBoxproBOM", "checkBoxproPAD" })
                    {
                        Assert.True(Get<CheckBox>(dialog, box).Enabled || box == "checkBoxproDimensions", box);
                        Get<CheckBox>(dialog, box).Checked = Get<CheckBox>(dialog, box).Enabled;
                    }
                    Type(dialog, "mtbproFolderName", "J39");
                    Type(dialog, "mtbproCustomer", "Customer J39");
                    Get<Button>(dialog, "btnproPrint").PerformClick();
                });
                Command(main, "reportToolStripMenuItem");
                Assert.True(Messages.Count == 1, string.Join("; ", Messages));
                string file = Directory.GetFiles(folder, "*.xls").Single();
                Assert.Contains(name.Replace("/", " "), file);
                string[] texts;
                using (FileStream stream = File.OpenRead(file)) texts = Texts(new HSSFWorkbook(stream).GetSheetAt(0));
                Assert.Contains("Customer J39", texts);
                Assert.Contains(name, texts);
                Assert.Contains(Cell(row, "clmPlateNumber"), texts);

                Dictionary<string, string> usage = Usage("Print").First();
                Assert.Equal(before + 1, Usage("Print").Count);
                Assert.Equal(name, usage["HeatExchanger"]);
                Assert.Equal(100, Number(usage["HeatLoad"]), 1);
                Assert.Equal(Number(Cell(row, "clmMargin"), CultureInfo.CurrentCulture), Number(usage["SurfaceMargin"]), 1);
                Assert.Equal(Number(Cell(row, "clmPressureDrop1"), CultureInfo.CurrentCulture), Number(usage["TotalPressureDrop1"]), 1);
            });
        }
    
        [Fact]
        public void J40_SaveInExcelAppendsEachSelectedCandidateToTheLogWorkbookAndLogsIt()
        {
            string file = Path.Combine("Saving in Excel", "SinglePhaseSaving.xlsx");
            File.Delete(file);
            Open("XB", (main, screen) =>
            {
                DataGridViewRow last = Calculate(screen);
                DataGridViewRow first = Select(screen, last.DataGridView.Rows[0]);
                Command(main, "savingInExcelToolStripMenuItem");
                Select(screen, last);
                Command(main, "savingInExcelToolStripMenuItem");
                Assert.True(Messages.Count(m => m.StartsWith("Save in Excel")) == 2, string.Join("; ", Messages));

                // The stand-in's workbook: a header row, then one row per save.
                string[][] rows = File.ReadAllLines(file).Where(l => !l.StartsWith("#")).Select(l => l.Split('\t')).ToArray();
                Assert.Equal(3, rows.Length);
                int name = Array.IndexOf(rows[0], "Heat exchanger"), margin = Array.FindIndex(rows[0], c => c.StartsWith("Margin"));
                Assert.Equal(new[] { Cell(first, "clmHeatExchanger"), Cell(last, "clmHeatExchanger") }, rows.Skip(1).Select(r => r[name]));
                Assert.Equal(Number(Cell(last, "clmMargin"), CultureInfo.CurrentCulture), Number(rows[2][margin]), 1);

                Dictionary<string, string> usage = Usage("SaveInExcel").First();
                Assert.Equal(Cell(last, "clmHeatExchanger"), usage["HeatExchanger"]);
                Assert.Equal(Number(rows[2][margin]), Number(usage["SurfaceMargin"]), 1);
            });
        }
    }
}
