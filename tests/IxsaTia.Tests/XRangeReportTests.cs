/*
 * Drives the X-range duty screen through FormMain's Tools menu on the single UI thread that Ui
 * provides, and checks what each report command leaves behind: files on disk, workbook text, grid
 * values and rows in the usage log. Each test opens the screen with Open, which answers message
 * boxes and records their text in the shared Messages list, then sets up a duty with Calculate or
 * Duty2AC. A dialog that a command opens modally is handled by a Ui.WhenShown callback registered
 * before the command runs, because the command does not return until that dialog closes. Results
 * are read back afterwards through Usage, Texts, Value and Cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// Shared by every test through Open, which has Ui.Screen clear it before each screen; the
        /// assembly turns test parallelization off, so only one test writes to it at a time.
        /// </summary>
        private static readonly List<string> Messages = new List<string>();

        /// <summary>Opens an X External screen of that range, answers every message box ("No" where asked) and notes its text.</summary>
        private static void Open(string product, Action<FormMain, FormTMDutyScreen> steps) =>
            Ui.Screen(HeatExchangerFormType.DENSinglePhase, "X External", product, Messages, "No", steps);

        private static T Get<T>(Control form, string name) where T : Control => Ui.Find<T>(form, name);

        private static void Type(Control form, string name, string text) => Get<Control>(form, name).Text = text;

        /// <summary>Design of 100 kW water 60 -> 40 °C against water 20 -> 30 °C, 50 kPa a side; selects the last candidate.</summary>
        private static DataGridViewRow Calculate(FormTMDutyScreen screen)
        {
            // Design mode with both flows and the margin blanked, so load and the four
            // temperatures are the only duty inputs.
            Get<RadioButton>(screen, "rdbDesign").Checked = true;
            foreach (var input in new[] { ("mtbInletTemp1", "60"), ("mtbOutletTemp1", "40"), ("mtbInletTemp2", "20"), ("mtbOutletTemp2", "30"), ("mtbLoad", "100"),
                ("mtbFlowSide1", ""), ("mtbFlowSide2", ""), ("mtbPressDrop1", "50"), ("mtbPressDrop2", "50"), ("mtbMargin", "") })
                Type(screen, input.Item1, input.Item2);
            // Pump lets the grid fill before it is read; Last throws if the calculation produced
            // no candidate, and the test fails at that point.
            Get<Button>(screen, "btnCalc").PerformClick();
            Ui.Pump();
            return Select(screen, Get<DataGridView>(screen, "DataGridViewSelection").Rows.Cast<DataGridViewRow>().Last(r => !r.IsNewRow));
        }

        /// <summary>Clicks a candidate's row.</summary>
        private static DataGridViewRow Select(FormTMDutyScreen screen, DataGridViewRow row)
        {
            DataGridView grid = row.DataGridView;
            // Cleared first so only this row ends up selected; otherwise rows selected earlier
            // would stay selected as well.
            grid.ClearSelection();
            row.Selected = true;
            // Setting Selected raises no CellClick, so the protected OnCellClick is called through
            // reflection for column 2 of the row, as a mouse click on that cell would raise it.
            Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(2, row.Index));
            Ui.Pump();
            return row;
        }

        /// <summary>Side 1 water 70 °C, 3000 kg/h heats 1500 kg/h water 10 -> 55 °C in two stages, 40 % of the load in the second, each in its own unit.</summary>
        private static void Duty2AC(FormTMDutyScreen screen)
        {
            Get<RadioButton>(screen, "rdbDesign").Checked = true;
            // Two-stage design: the load and side 1's outlet are left empty, while both flows, the
            // tap-water temperatures and a 40 % share for the second stage are given.
            Get<RadioButton>(screen, "rdbConfig2AC").Checked = true;
            foreach (var input in new[] { ("mtbInletTemp1", "70"), ("mtbOutletTemp1", ""), ("mtbInletTemp2", "10"), ("mtbOutletTemp2", "55"), ("mtbLoad", ""),
                ("mtbFlowSide1", "3000"), ("mtbFlowSide2", "1500"), ("mtbPressDrop1", "50"), ("mtbPressDrop2", "50"), ("mtbMargin", ""), ("mtb2ACHeatLoad2Per", "40") })
                Type(screen, input.Item1, input.Item2);
            Get<CheckBox>(screen, "checkBoxConfig2AC1HEX").Checked = true;
            // Unlike Calculate, Calc is not pressed and no candidate is selected; the batch
            // command that follows works from these inputs.
            Get<CheckBox>(screen, "checkBoxConfig2AC2HEX").Checked = true;
        }

        /// <summary>Runs the steps with the Office stand-ins showing their workbooks in a folder of their own, and returns the workbooks' text.</summary>
        private static string[] Shown(Action steps) =>
            Ui.Shown("XRangeReportTests", steps).Where(f => Path.GetFileName(f).StartsWith("Book") && f.EndsWith(".txt")).Select(File.ReadAllText).ToArray();

        /// <summary>
        /// Takes the last column with that name, so if a grid holds several columns with one name,
        /// the rightmost one is read; Cell instead uses the Cells indexer by name.
        /// </summary>
        private static string Value(DataGridViewRow row, string column) =>
            Convert.ToString(row.Cells[row.DataGridView.Columns.Cast<DataGridViewColumn>().Last(c => c.Name == column).Index].Value);

        /// <summary>
        /// Log and workbook text is parsed invariantly by default; callers pass CurrentCulture for
        /// grid text, which the grid formats for the user's culture.
        /// </summary>
        private static double Number(string text, CultureInfo culture = null) => double.Parse(text, culture ?? CultureInfo.InvariantCulture);

        private static string Cell(DataGridViewRow row, string column) => Convert.ToString(row.Cells[column].Value);

        /// <summary>The usage-log rows of that operation, newest first.</summary>
        private static List<Dictionary<string, string>> Usage(string operation)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            // Helper.GetSaveingUserData supplies the usage-log connection; it is opened here and
            // disposed at the end of the using block.
            using (IDbConnection connection = Helper.GetSaveingUserData())
            {
                connection.Open();
                IDbCommand command = connection.CreateCommand();
                // Sorting by Sysno descending makes First() the newest row, which the tests take
                // as the row their own command wrote.
                command.CommandText = "select * from SavingData where OperationType = @op order by Sysno desc";
                IDbDataParameter op = command.CreateParameter();
                op.ParameterName = "@op";
                op.Value = operation;
                // The operation name goes in as a parameter rather than being pasted into the SQL
                // text.
                command.Parameters.Add(op);
                // Each row becomes a map from column name to text, converted invariantly so it
                // parses with Number's default; a DBNull value becomes an empty string.
                using (IDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture)));
            }
            return rows;
        }

        private static string[] Texts(ISheet sheet)
        {
            List<string> texts = new List<string>();
            // GetRow returns null for rows that were never created, and those are skipped. Every
            // cell of the other rows is turned into its displayed string, so Assert.Contains on
            // the result only matches a cell whose whole text is equal.
            for (int r = 0; r <= sheet.LastRowNum; r++)
                if (sheet.GetRow(r) != null)
                    texts.AddRange(sheet.GetRow(r).Cells.Select(c => c.ToString()));
            return texts.ToArray();
        }

        [Fact]
        public void ProjectDialogPrintsTheDatasheetPackageOfTheSelectedCandidateAndLogsIt()
        {
            // The dialog prints into this folder under the program's start-up directory; deleting
            // it first makes the single .xls found later the one this run wrote.
            string folder = Path.Combine(Application.StartupPath, "Project Saving", "Datasheets");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Open("XG", (main, screen) =>
            {
                DataGridViewRow row = Calculate(screen);
                string name = Cell(row, "clmHeatExchanger");
                // Counted before printing, so that exactly one new Print row can be checked
                // afterwards.
                int before = Usage("Print").Count;
                // Registered before the command, because Report shows the project dialog modally;
                // the timer runs this callback inside that modal loop, and Print ends it.
                Ui.WhenShown<FormProjectDialog>(dialog =>
                {
                    foreach (string box in new[] { "checkBoxproDatesheet", "checkBoxproDimensions", "checkBoxproPunchList", "checkBoxproBOM", "checkBoxproPAD" })
                    {
                        // Each part of the package must be offered for an X External candidate;
                        // the box name becomes the failure message.
                        Assert.True(Get<CheckBox>(dialog, box).Enabled, box);
                        Get<CheckBox>(dialog, box).Checked = true;
                    }
                    Type(dialog, "mtbproFolderName", "Datasheets");
                    Type(dialog, "mtbproCustomer", "Customer A");
                    Get<Button>(dialog, "btnproPrint").PerformClick();
                });
                Ui.Command(main, "reportToolStripMenuItem");
                // Exactly one message box is expected; on failure the message list is shown, so an
                // unexpected box shows what it said.
                Assert.True(Messages.Count == 1, string.Join("; ", Messages));
                string file = Directory.GetFiles(folder, "*.xls").Single();
                // The file name carries the unit name with any '/' replaced by a space, since '/'
                // cannot appear in a Windows file name.
                Assert.Contains(name.Replace("/", " "), file);
                string[] texts;
                using (FileStream stream = File.OpenRead(file))
                {
                    HSSFWorkbook book = new HSSFWorkbook(stream);
                    texts = Texts(book.GetSheetAt(0));
                    // The unit's dimension drawing and its PAD drawing, whose labels are in the picture.
                    Assert.Equal(2, book.GetAllPictures().Count);
                    Bitmap pad = new Bitmap(new MemoryStream(((HSSFPictureData)book.GetAllPictures()[1]).Data));
                    // Scans every pixel, with x = i % width and y = i / width, for one darker than
                    // 0.5 brightness, so a blank PAD image fails.
                    Assert.Contains(Enumerable.Range(0, pad.Width * pad.Height), i => pad.GetPixel(i % pad.Width, i / pad.Width).GetBrightness() < 0.5);
                }
                Assert.Contains("Customer A", texts);
                Assert.Contains(name, texts);
                Assert.Contains(Cell(row, "clmPlateNumber"), texts);

                Dictionary<string, string> usage = Usage("Print").First();
                // Exactly one Print row was added by this command.
                Assert.Equal(before + 1, Usage("Print").Count);
                Assert.Equal(name, usage["HeatExchanger"]);
                // The 100 kW typed in Calculate, compared to one decimal place.
                Assert.Equal(100, Number(usage["HeatLoad"]), 1);
                // Grid text is parsed in the current culture and log text invariantly, then both
                // are rounded to one decimal place.
                Assert.Equal(Number(Cell(row, "clmMargin"), CultureInfo.CurrentCulture), Number(usage["SurfaceMargin"]), 1);
                Assert.Equal(Number(Cell(row, "clmPressureDrop1"), CultureInfo.CurrentCulture), Number(usage["TotalPressureDrop1"]), 1);
            });
        }
    
        [Fact]
        public void SaveInExcelAppendsEachSelectedCandidateToTheLogWorkbookAndLogsIt()
        {
            string file = Path.Combine("Saving in Excel", "SinglePhaseSaving.xlsx");
            // Relative to the working directory; deleting the workbook first leaves only this
            // test's saves in it.
            File.Delete(file);
            Open("XB", (main, screen) =>
            {
                DataGridViewRow last = Calculate(screen);
                // The first candidate is saved, then the last, so the workbook gains two rows in
                // that order.
                DataGridViewRow first = Select(screen, last.DataGridView.Rows[0]);
                Ui.Command(main, "savingInExcelToolStripMenuItem");
                Select(screen, last);
                Ui.Command(main, "savingInExcelToolStripMenuItem");
                // Each save shows one box captioned Save in Excel, and Messages entries begin with
                // the caption.
                Assert.True(Messages.Count(m => m.StartsWith("Save in Excel")) == 2, string.Join("; ", Messages));

                // The stand-in's workbook: a header row, then one row per save.
                string[][] rows = File.ReadAllLines(file).Where(l => !l.StartsWith("#")).Select(l => l.Split('\t')).ToArray();
                Assert.Equal(3, rows.Length);
                // Columns are found by their header text rather than by position; the margin
                // header is matched by its prefix only.
                int name = Array.IndexOf(rows[0], "Heat exchanger"), margin = Array.FindIndex(rows[0], c => c.StartsWith("Margin"));
                Assert.Equal(new[] { Cell(first, "clmHeatExchanger"), Cell(last, "clmHeatExchanger") }, rows.Skip(1).Select(r => r[name]));
                Assert.Equal(Number(Cell(last, "clmMargin"), CultureInfo.CurrentCulture), Number(rows[2][margin]), 1);

                Dictionary<string, string> usage = Usage("SaveInExcel").First();
                Assert.Equal(Cell(last, "clmHeatExchanger"), usage["HeatExchanger"]);
                // The log and the workbook are compared for the same save, both parsed
                // invariantly.
                Assert.Equal(Number(rows[2][margin]), Number(usage["SurfaceMargin"]), 1);
            });
        }
    
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BatchFromItsTemplateRunsEachRowWritesItsDatasheetAndExportsTheResults(bool twoStage)
        {
            // Resolved against the working directory once, so one absolute name is deleted,
            // written, read back and given to the file dialog.
            string template = Path.GetFullPath(Path.Combine("Project Saving", "MultiCalcTemplate.xlsx"));
            // Runs started in the same second share their datasheet folder.
            foreach (DirectoryInfo folder in Directory.CreateDirectory("Project Saving").GetDirectories("MultiCalc*")) folder.Delete(true);
            // Filled by the dialog callback on the UI thread and read only after Run has returned.
            List<DataGridViewRow> rows = null;
            // Shown covers the whole screen, so the text of every workbook the commands display
            // comes back in shown.
            string[] shown = Shown(() => Open("XB", (main, screen) =>
            {
                if (twoStage) Duty2AC(screen); else Calculate(screen);
                Ui.WhenShown<FormMultiCalcNew>(batch =>
                {
                    // The user adds a second duty to the template: more load, or more tap water in two stages.
                    Ui.ImportTemplateWithSecondDuty(batch, template, (sheet, second) => second.GetCell(twoStage ? 38 : 13).SetCellValue(twoStage ? "1800" : "150"));
                    Get<Button>(batch, "buttonRunAndReportOut").PerformClick();
                    Get<Button>(batch, "buttonExport").PerformClick();
                    // The rows are captured before Close; the asserts below read their cell values
                    // after the screen is gone.
                    rows = batch.ShownGrid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                    batch.Close();
                });
                // The command shows the batch dialog; the callback above drives it and closes it,
                // which lets the command return.
                Ui.Command(main, "multiCalcToolStripMenuItem");
            }));

            Assert.Equal(2, rows.Count);
            // Sorted by name, so the datasheets line up with the rows through their '1. ' and '2.
            // ' prefixes.
            string[] sheets = Directory.GetFiles(Path.Combine("Project Saving", FormMultiCalcNew.ReportOutFolder), "*.xls").OrderBy(f => f).ToArray();
            Assert.Equal(2, sheets.Length);
            for (int i = 0; i < 2; i++)
            {
                string name = Value(rows[i], "clmHeatExchanger");
                // A two-stage row shows both stage loads joined by '/', such as 47.0/31.4; a
                // single stage shows one value.
                double[] loads = Value(rows[i], "clmHeatLoad").Split('/').Select(l => Number(l, CultureInfo.CurrentCulture)).ToArray();
                if (twoStage)
                {
                    // Both stages heat the tap water 10 -> 55 °C, the second one 40 % of it.
                    double flow2 = i == 0 ? 1500 : 1800;
                    // First row: 1500 kg/h × 4.18 × 45 K / 3600 = 78.4 kW, within 0.45 kW. Second
                    // row: 1800 kg/h gives 94.05 kW, within 0.54 kW.
                    Assert.Equal(flow2 * 4.18 * 45 / 3600, loads.Sum(), flow2 * 0.0003);
                    // The second stage's share of the total must be 0.40 to two decimal places.
                    Assert.Equal(0.4, loads[1] / loads.Sum(), 2);
                    Assert.Equal(flow2, Number(Value(rows[i], "clmMassFlowRate-2"), CultureInfo.CurrentCulture), flow2 * 0.01);
                }
                else
                {
                    // 100 kW from Calculate; 150 kW is written into column 13 of the second row.
                    double load = i == 0 ? 100 : 150;
                    Assert.Equal(load, loads.Single(), 1);
                    // Side 1 cools 60 -> 40 °C, a 20 K span: 100 kW × 3600 / 4.18 / 20 ≈ 4306 kg/h
                    // and 150 kW ≈ 6459 kg/h, each within 1 %.
                    Assert.Equal(load * 3600 / 4.18 / 20, Number(Value(rows[i], "clmMassFlowRate-1"), CultureInfo.CurrentCulture), load * 3600 / 4.18 / 20 * 0.01);
                }
                // The datasheet is the (first) unit's: names of XB units hold no "/", two stages are joined by it.
                string unit = name.Split('/')[0];
                // Datasheets are numbered by row, starting from 1.
                Assert.StartsWith((i + 1) + ". Datasheet - " + unit, Path.GetFileName(sheets[i]));
                using (FileStream stream = File.OpenRead(sheets[i])) Assert.Contains(unit, Texts(new HSSFWorkbook(stream).GetSheetAt(0)));
                // Some displayed workbook must be the results sheet, and it must name the row's
                // full unit, both stages included.
                Assert.Contains(shown, text => text.StartsWith("#sheet\tResults") && text.Contains(name));
            }
        }

        [Theory]
        [InlineData(false, "clmLoad", "abc")]
        [InlineData(true, "clmHex2HeatLoad", "abc")]
        [InlineData(false, "clmallowMixed", "1")]
        [InlineData(true, "clmallowMixed", "1")]
        public void BatchRowWithAnInputTheScreenRefusesIsMarkedAndTheOtherRowsRun(bool twoStage, string column, string text)
        {
            string template = Path.GetFullPath(Path.Combine("Project Saving", "MultiCalcTemplate.xlsx"));
            string[] headers = null, loads = null;
            // Shown keeps any workbook the commands display inside this test's folder; its result
            // is not used here.
            Shown(() => Open("XB", (main, screen) =>
            {
                if (twoStage) Duty2AC(screen); else Calculate(screen);
                // The XB screen does not offer mixed channels, which the clmallowMixed cases rely
                // on when the batch row asks for them.
                Assert.False(Get<CheckBox>(screen, "checkBoxMixedAllowed").Enabled);
                Ui.WhenShown<FormMultiCalcNew>(batch =>
                {
                    // The second row is left as copied from the first, so the two rows differ only
                    // in the edited cell.
                    Ui.ImportTemplateWithSecondDuty(batch, template, (sheet, second) => { });
                    List<DataGridViewRow> rows = batch.ShownGrid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                    // The user types a word instead of a number into the first row's load, or asks for mixed
                    // channels, which the XB plates do not offer.
                    rows[0].Cells[column].Value = text;
                    // Run alone, without the report output, so no datasheets are written.
                    Get<Button>(batch, "buttonRun").PerformClick();
                    // Read right after the run: a refused row carries a non-empty header mark and
                    // no load.
                    headers = rows.Select(r => Convert.ToString(r.HeaderCell.Value)).ToArray();
                    loads = rows.Select(r => Value(r, "clmHeatLoad")).ToArray();
                    batch.Close();
                });
                Ui.Command(main, "multiCalcToolStripMenuItem");
            }));
            // If the dialog never showed or its callback failed, headers stays null and the
            // message boxes become the failure text.
            Assert.True(headers != null && headers.Length == 2, string.Join("; ", Messages));
            Assert.NotEqual("", headers[0]);
            Assert.Equal("", loads[0]);
            Assert.Equal("", headers[1]);
            Assert.NotEqual("", loads[1]);
        }

        [Fact]
        public void PressureDropAgainstFlowOfAnXRangePlateAndItsExport()
        {
            // Read after the dialog has closed; its cells still hold the computed values.
            DataGridView grid = null;
            string[] shown = Shown(() => Open("XB", (main, screen) =>
            {
                Calculate(screen);
                Ui.WhenShown<FormPressureDrop>(dialog =>
                {
                    TreeView tree = Get<TreeView>(dialog, "treeViewHeatExchanger");
                    // Plates sit at the second level of the tree, and XB51 is picked from the
                    // children of all groups.
                    TreeNode plate = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "XB51");
                    // The node click is raised through the protected handler, with the left button
                    // and one click, as a mouse selection would raise it.
                    Ui.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(plate, MouseButtons.Left, 1, 0, 0));
                    Type(dialog, "textBoxChannelNumber", "10");
                    Get<Button>(dialog, "buttonCalc").PerformClick();
                    Get<Button>(dialog, "buttonExport").PerformClick();
                    grid = Get<DataGridView>(dialog, "dataGridViewResults");
                    // Every cell's column must be at least as wide as its formatted text in the
                    // cell's font.
                    Assert.All(grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()), Ui.Readable);
                    dialog.Close();
                });
                Ui.Command(main, "pressureDropToolStripMenuItem");
            }));

            // Rows: total pressure drop, flow rate, channel and port pressure drops, one column per total.
            double[][] values = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToDouble(c.Value)).ToArray()).ToArray();
            // More than five flow points per row.
            Assert.True(values[0].Length > 5);
            for (int i = 0; i < values[0].Length; i++)
            {
                // Total drop must equal channel drop plus port drop within 1 % plus 0.01, for
                // example 40.0 against 35.2 + 4.8; the 0.01 keeps a zero total from failing on
                // rounding.
                Assert.Equal(values[0][i], values[2][i] + values[3][i], values[0][i] * 0.01 + 0.01);
                // Flows rise strictly from column to column.
                if (i > 0) Assert.True(values[1][i] > values[1][i - 1], string.Join(" ", values[1]));
            }
            // The export: the inputs, then the four rows as the grid shows them.
            string export = shown.Single(text => text.StartsWith("#sheet\tResults"));
            Assert.Contains("XB51", export);
            // The flow row is searched for as tab-joined invariant text, so the export must hold
            // the grid's values in the same order.
            Assert.Contains(string.Join("\t", values[1].Select(v => v.ToString(CultureInfo.InvariantCulture))), export);
        }
    }
}
