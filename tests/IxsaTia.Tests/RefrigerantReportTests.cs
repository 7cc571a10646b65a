using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CalculationLibrary;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>
    /// The refrigerant screens' reports and tools as FormMain's Tools commands reach them on a calculated
    /// duty with a selected candidate: Word report, Save in Excel, batch calculation, pressure drop and
    /// stock filter.
    /// </summary>
    public class RefrigerantReportTests
    {
        private static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// The screens as the New dialog opens them, each with the duty typed in before it runs: evaporator
        /// and condenser take their defaults, the cascade condenser and single-phase screen a duty of 60 kW.
        /// </summary>
        private static readonly Dictionary<HeatExchangerFormType, string[]> Duties = new Dictionary<HeatExchangerFormType, string[]>
        {
            { HeatExchangerFormType.Evaporator, new[] { "Chiller", "Evaporator" } },
            { HeatExchangerFormType.Condenser, new[] { "Chiller", "Condenser" } },
            { HeatExchangerFormType.CascadeCondenser, new[] { "General", "Cascade condenser", "mtbLoad", "60", "mtbDewTempEvap", "-10",
                "mtbLiqTempEvap", "40", "mtbSuperheatEvap", "5", "mtbInTempCond", "20", "mtbDewTempCond", "0", "mtbSubcoolCond", "5" } },
            { HeatExchangerFormType.SinglePhase, new[] { "General", "Single phase", "mtbLoad", "60", "mtbInletTemp1", "100", "mtbOutletTemp1", "80",
                "mtbInletTemp2", "40", "mtbOutletTemp2", "50" } },
        };

        /// <summary>Opens a screen with its duty typed in, answers every message box (its first button) and notes its text.</summary>
        private static void Open<T>(HeatExchangerFormType type, Action<FormMain, T> steps) where T : Form
        {
            string[] duty = Duties[type];
            Ui.Screen<T>(type, duty[0], duty[1], Messages, null, (main, screen) =>
            {
                for (int i = 2; i < duty.Length; i += 2) Get<Control>(screen, duty[i]).Text = duty[i + 1];
                steps(main, screen);
            });
        }

        private static T Get<T>(Control form, string name) where T : Control => Ui.Find<T>(form, name);

        /// <summary>Runs the screen's duty and returns the selected candidate's cells by column name.</summary>
        private static Dictionary<string, string> Calculate(Form screen)
        {
            Get<Button>(screen, "btnCalc").PerformClick();
            Ui.Pump();
            DataGridView grid = Get<DataGridView>(screen, "DataGridViewSelection");
            Assert.True(grid.SelectedRows.Count == 1, string.Join("; ", Messages));
            return grid.Columns.Cast<DataGridViewColumn>().ToDictionary(c => c.Name, c => Convert.ToString(grid.SelectedRows[0].Cells[c.Index].Value));
        }

        /// <summary>Runs the steps with the Office stand-ins showing their documents in a folder of their own, and returns those files.</summary>
        private static string[] Shown(Action steps) => Ui.Shown("RefrigerantReportTests", steps);

        private static double Number(string text, CultureInfo culture = null) => double.Parse(text, culture ?? CultureInfo.CurrentCulture);

        /// <summary>What the report put at each bookmark of its template (the stand-in's document is the template with its marks filled).</summary>
        private static Dictionary<string, string> Bookmarks(string template, string report)
        {
            string[] parts = Regex.Split(File.ReadAllText(template), @"\{\{(\w+)\}\}");
            string pattern = string.Concat(parts.Select((p, i) => i % 2 == 0 ? Regex.Escape(p) : "(?<" + p + ">.*?)"));
            Match match = Regex.Match(File.ReadAllText(report), "^" + pattern + "$", RegexOptions.Singleline);
            Assert.True(match.Success, report);
            return parts.Where((p, i) => i % 2 == 1).ToDictionary(p => p, p => match.Groups[p].Value);
        }

        [Theory]
        [InlineData(HeatExchangerFormType.Evaporator, "Evaporator")]
        [InlineData(HeatExchangerFormType.Condenser, "Condenser")]
        [InlineData(HeatExchangerFormType.CascadeCondenser, "CascadeCondenser")]
        [InlineData(HeatExchangerFormType.SinglePhase, "Single")]
        public void ReportFillsEveryBookmarkOfItsTemplateWithTheSelectedCandidate(HeatExchangerFormType type, string name)
        {
            Dictionary<string, string> row = null;
            string[] shown = Shown(() => Open<FormHeatExchanger>(type, (main, screen) =>
            {
                row = Calculate(screen);
                Ui.Command(main, "reportToolStripMenuItem");
            }));
            Dictionary<string, string> marks = Bookmarks(Path.Combine("Template", name + ".dot"), shown.Single());
            // Only a Reynolds number of a two-phase side is left out, and the sub-heading of the template's other layout.
            Assert.Empty(marks.Where(m => m.Value == "" && !m.Key.StartsWith("ReNum") && m.Key != "SubHeading").Select(m => m.Key));
            Assert.EndsWith(row["clmHeatExchanger"], marks["Heading"]);
            Assert.Equal(row["clmPlateNumber"], marks["TotalPlates"]);
            Assert.Equal(Number(row["clmMargin"]), Number(marks["OverSurf"]), 1);
            Assert.Equal(Number(row["clmTotalArea"]), Number(marks["HeatTransArea"]), 2);
            // Heat load = overall coefficient x area x mean temperature difference (W -> kW).
            double htc = Number(row["clmOverallHTC"].Split('/')[0]);
            Assert.Equal(Number(marks["HeatLoad"]), htc * Number(marks["HeatTransArea"]) * Number(marks["LMTD"]) / 1000 / (1 + Number(marks["OverSurf"]) / 100), 0);
            Assert.Contains("Image", marks["Drawing"]);
            if (type == HeatExchangerFormType.Evaporator || type == HeatExchangerFormType.CascadeCondenser)
            {
                // Vaporized flow = evaporating side's mass flow x quality rise (outlet - inlet quality).
                string[] quality = marks["VapourQualityValue1"].Split('/');
                double flow = Number(marks["MFRate1"]);
                Assert.InRange(Number(marks["FluidVaporized1"]) - flow * (Number(quality[1]) - Number(quality[0])), -0.01 * flow - 0.001, 0.01 * flow + 0.001);
            }
        }

        [Theory]
        [InlineData(HeatExchangerFormType.Evaporator, "EvaporatorSaving")]
        [InlineData(HeatExchangerFormType.Condenser, "CondenserSaving")]
        [InlineData(HeatExchangerFormType.CascadeCondenser, "CascadeCondenserSaving")]
        [InlineData(HeatExchangerFormType.SinglePhase, "SinglePhaseSaving")]
        public void SaveInExcelCreatesTheWorkbookOfItsKindAndAppendsEachSave(HeatExchangerFormType type, string workbook)
        {
            string file = Path.Combine("Saving in Excel", workbook + ".xlsx");
            File.Delete(file);
            List<Dictionary<string, string>> saved = new List<Dictionary<string, string>>();
            Open<FormHeatExchanger>(type, (main, screen) =>
            {
                saved.Add(Calculate(screen));
                Ui.Command(main, "savingInExcelToolStripMenuItem");
                MaskedTextBox load = Get<MaskedTextBox>(screen, "mtbLoad");
                load.Text = (Number(load.Text) * 1.5).ToString(CultureInfo.CurrentCulture);
                saved.Add(Calculate(screen));
                Ui.Command(main, "savingInExcelToolStripMenuItem");
            });
            Assert.True(Messages.Count(m => m.StartsWith("Save in Excel")) == 2, string.Join("; ", Messages));

            // The stand-in's workbook: a header row, then one row per save.
            string[][] rows = File.ReadAllLines(file).Where(l => !l.StartsWith("#")).Select(l => l.Split('\t')).ToArray();
            Assert.Equal(3, rows.Length);
            int hex = Array.IndexOf(rows[0], "Heat exchanger"), load = Array.FindIndex(rows[0], c => c.StartsWith("Heat load"));
            int plates = Array.IndexOf(rows[0], "Number of plates"), margin = Array.FindIndex(rows[0], c => c.StartsWith("Margin"));
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(saved[i]["clmHeatExchanger"], rows[i + 1][hex]);
                Assert.Equal(saved[i]["clmPlateNumber"], rows[i + 1][plates]);
                Assert.Equal(Number(saved[i]["clmMargin"]), Number(rows[i + 1][margin], CultureInfo.InvariantCulture), 1);
            }
            // Temperatures are headed by the temperature unit, differences (superheating, subcooling) by theirs.
            Assert.All(rows[0].Where(c => c.Contains("temperature-")), c => Assert.EndsWith("[" + FormUnits.UnitsSystemList["Temp"] + "]", c));
            Assert.Equal(1.5, Number(rows[2][load], CultureInfo.InvariantCulture) / Number(rows[1][load], CultureInfo.InvariantCulture), 3);
            // The cascade's condensing side enters as superheated vapour, above its condensing temperature.
            int inlet = Array.FindIndex(rows[0], c => c.StartsWith("Inlet temperature-condenser side")), dew = Array.FindIndex(rows[0], c => c.StartsWith("Condensing temperature"));
            if (inlet >= 0) Assert.True(Number(rows[1][inlet], CultureInfo.InvariantCulture) > Number(rows[1][dew], CultureInfo.InvariantCulture), string.Join(" ", rows[1]));
        }

        /// <summary>Ticks the result columns of that batch kind in FormMultiCalcSetting (after its defaults) and sets them.</summary>
        private static void ChooseBatchColumns(FormMain main, params string[] items)
        {
            Ui.WhenShown<FormMultiCalcSetting>(dialog =>
            {
                Get<Button>(dialog, "btnMultiDefaultSet").PerformClick();
                foreach (DataGridView grid in new[] { Get<DataGridView>(dialog, "dgvMultiCalcSetting"), Get<DataGridView>(dialog, "dgvMultiCalcSetting2") })
                    foreach (DataGridViewRow row in grid.Rows)
                        if (items.Contains(Convert.ToString(row.Cells[0].Value))) row.Cells[1].Value = true;
                Get<Button>(dialog, "btnMultiSet").PerformClick();
                Get<Button>(dialog, "btnMultiClose").PerformClick();
            });
            Ui.Command(main, "multiCalcSettingsToolStripMenuItem");
        }

        [Theory]
        [InlineData(HeatExchangerFormType.Evaporator)]
        [InlineData(HeatExchangerFormType.Condenser)]
        [InlineData(HeatExchangerFormType.CascadeCondenser)]
        [InlineData(HeatExchangerFormType.SinglePhase)]
        public void BatchFromItsTemplateRunsEachRowAndExportsTheChosenColumns(HeatExchangerFormType type)
        {
            string template = Path.GetFullPath(Path.Combine("Project Saving", "MultiCalcTemplate.xlsx"));
            List<Dictionary<string, string>> rows = null;
            string[] headers = null, lines = null;
            string[] shown = Shown(() => Open<FormHeatExchanger>(type, (main, screen) =>
            {
                Calculate(screen);
                ChooseBatchColumns(main, "LMTD");
                Ui.WhenShown<FormMultiCalcNew>(batch =>
                {
                    // The user adds a second duty to the template: half as much load again.
                    Ui.ImportTemplateWithSecondDuty(batch, template, (sheet, second) =>
                    {
                        int load = sheet.GetRow(0).Cells.First(c => c.StringCellValue.StartsWith("Heat load")).ColumnIndex;
                        second.GetCell(load).SetCellValue((Number(second.GetCell(load).StringCellValue) * 1.5).ToString(CultureInfo.CurrentCulture));
                    });
                    Get<Button>(batch, "buttonRun").PerformClick();
                    Get<Button>(batch, "buttonExport").PerformClick();
                    DataGridView grid = batch.ShownGrid;
                    headers = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText.Replace("\n", "\\n")).ToArray();
                    // By column name; a result column follows the input column of the same name.
                    rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => grid.Columns.Cast<DataGridViewColumn>()
                        .GroupBy(c => c.Name).ToDictionary(g => g.Key, g => Convert.ToString(r.Cells[g.Last().Index].Value))).ToList();
                    lines = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join("\t", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)).TrimEnd('\t')).ToArray();
                    batch.Close();
                });
                Ui.Command(main, "multiCalcToolStripMenuItem");
                ChooseBatchColumns(main);
            }));
            Assert.True(rows != null && rows.Count == 2, string.Join("; ", Messages));
            foreach (Dictionary<string, string> row in rows)
            {
                // The row's duty ran: its load, and load = actual coefficient x area x LMTD less the margin (W -> kW).
                double load = Number(row["clmHeatLoad"]);
                Assert.Equal(Number(row["clmLoad"]), load, 2);
                double htc = Number(row["clmHTC(A/R)"].Split('/')[0]);
                Assert.Equal(load, htc * Number(row["clmTotalArea"]) * Number(row["clmLMTD"]) / 1000 / (1 + Number(row["clmMargin"]) / 100), 0);
            }
            Assert.Equal(1.5, Number(rows[1]["clmHeatLoad"]) / Number(rows[0]["clmHeatLoad"]), 3);
            Assert.Equal(1.5, Number(rows[1]["clmMassFlowRate-2"]) / Number(rows[0]["clmMassFlowRate-2"]), 2);
            // The export: the grid's columns with the chosen LMTD, then its rows.
            string[] export = File.ReadAllLines(shown.Single(f => File.ReadAllText(f).StartsWith("#sheet\tResults")));
            Assert.Contains(headers, h => h.StartsWith("LMTD"));
            Assert.Equal(lines, export.Skip(Array.IndexOf(export, string.Join("\t", headers)) + 1));
        }

        [Fact]
        public void SinglePhasePerformanceBatchTakesEachRowsSide2FlowAndShowsItsOutlets()
        {
            string template = Path.GetFullPath(Path.Combine("Project Saving", "MultiCalcTemplate.xlsx"));
            List<Dictionary<string, string>> rows = null;
            Open<FormHeatExchanger>(HeatExchangerFormType.SinglePhase, (main, screen) =>
            {
                string plates = Calculate(screen)["clmPlateNumber"];
                // Performance of the designed unit for given flows (kg/s): the outlets are worked out.
                Get<RadioButton>(screen, "rdbPerformance").Checked = true;
                Ui.Pump();
                Get<ComboBox>(screen, "comboBoxPerformanceMode").SelectedIndex = 2;
                Get<Control>(screen, "mtbFlowSide1").Text = FormUnits.ConvertFromBase(0.7, Get<Label>(screen, "lblFlowSide1Unit").Text).ToString();
                Get<Control>(screen, "mtbFlowSide2").Text = FormUnits.ConvertFromBase(1.4, Get<Label>(screen, "lblFlowSide2Unit").Text).ToString();
                Get<Control>(screen, "mtbPlateNumber").Text = plates;
                Calculate(screen);
                Ui.WhenShown<FormMultiCalcNew>(batch =>
                {
                    // The user doubles the side 2 flow of the second duty.
                    int flow2 = batch.ShownGrid.Columns["clmMassFlowRate2"].Index;
                    Ui.ImportTemplateWithSecondDuty(batch, template, (sheet, second) =>
                        second.GetCell(flow2).SetCellValue((Number(second.GetCell(flow2).StringCellValue) * 2).ToString(CultureInfo.CurrentCulture)));
                    Get<Button>(batch, "buttonRun").PerformClick();
                    DataGridView grid = batch.ShownGrid;
                    rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => grid.Columns.Cast<DataGridViewColumn>()
                        .GroupBy(c => c.Name).ToDictionary(g => g.Key, g => Convert.ToString(r.Cells[g.First().Index].Value))).ToList();
                    batch.Close();
                });
                Ui.Command(main, "multiCalcToolStripMenuItem");
            });
            Assert.True(rows != null && rows.Count == 2, string.Join("; ", Messages));
            // Each row's worked-out side 2 outlet lies between the side 2 inlet and the side 1 inlet.
            foreach (Dictionary<string, string> row in rows)
                Assert.InRange(Number(row["clmTout2"]), Number(row["clmTin2"]), Number(row["clmTin1"]));
            Assert.Equal(2, Number(rows[1]["clmMassFlowRate2"]) / Number(rows[0]["clmMassFlowRate2"]), 3);
            // Twice the side 2 flow warms side 2 less.
            Assert.True(Number(rows[1]["clmTout2"]) < Number(rows[0]["clmTout2"]));
        }

        [Theory]
        [InlineData(HeatExchangerFormType.Evaporator)]
        [InlineData(HeatExchangerFormType.Condenser)]
        [InlineData(HeatExchangerFormType.CascadeCondenser)]
        [InlineData(HeatExchangerFormType.SinglePhase)]
        public void BatchRowWithTextForItsLoadIsMarkedAndTheOtherRowsRun(HeatExchangerFormType type)
        {
            string template = Path.GetFullPath(Path.Combine("Project Saving", "MultiCalcTemplate.xlsx"));
            string[] headers = null, loads = null;
            Shown(() => Open<FormHeatExchanger>(type, (main, screen) =>
            {
                Calculate(screen);
                ChooseBatchColumns(main);
                Ui.WhenShown<FormMultiCalcNew>(batch =>
                {
                    Ui.ImportTemplateWithSecondDuty(batch, template, (sheet, second) => { });
                    DataGridView grid = batch.ShownGrid;
                    // The user types a word instead of a number into the first row's load.
                    grid.Rows[0].Cells["clmLoad"].Value = "abc";
                    Get<Button>(batch, "buttonRun").PerformClick();
                    headers = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.HeaderCell.Value)).ToArray();
                    loads = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["clmHeatLoad"].Value)).ToArray();
                    batch.Close();
                });
                Ui.Command(main, "multiCalcToolStripMenuItem");
            }));
            Assert.True(headers != null && headers.Length == 2, string.Join("; ", Messages));
            Assert.NotEqual("", headers[0]);
            Assert.Equal("", loads[0]);
            Assert.Equal("", headers[1]);
            Assert.True(Number(loads[1]) > 0);
        }

        [Theory]
        [InlineData(HeatExchangerFormType.Evaporator, 2)]
        [InlineData(HeatExchangerFormType.SinglePhase, 1)]
        [InlineData(HeatExchangerFormType.SinglePhase, 2)]
        public void PressureDropAgainstFlowOfTheCandidatesPlateAndItsExport(HeatExchangerFormType type, int side)
        {
            double[][] values = null;
            double flow = 0, drop = 0;
            string channels = null;
            string[] shown = Shown(() => Open<FormHeatExchanger>(type, (main, screen) =>
            {
                Dictionary<string, string> row = Calculate(screen);
                // The candidate's water side (the evaporator's brine side): its channels as the screen shows them, total pressure
                // drop, mass flow and reference temperature.
                channels = Regex.Matches(row["clmChannels"], @"\((\d+)")[side - 1].Groups[1].Value;
                drop = Number(row["clmPressureDrop" + side]);
                DataGridView details = Get<DataGridView>(screen, "DataGridViewDetails");
                Func<string, string> cell = item => details.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == item).Cells[side * 2].Value.ToString();
                flow = Number(cell("Mass flow rate"));
                Ui.WhenShown<FormPressureDrop>(dialog =>
                {
                    Assert.Equal(row["clmHeatExchanger"].Split('-')[0], Get<ComboBox>(dialog, "comboBoxHeatExchanger").Text);
                    Assert.Equal("Water", Get<ComboBox>(dialog, "comboBoxFluid").Text);
                    Get<TextBox>(dialog, "textBoxChannelNumber").Text = channels;
                    Get<TextBox>(dialog, "textBoxReferenceTemp").Text = cell("Reference temperature");
                    Get<Button>(dialog, "buttonCalc").PerformClick();
                    Get<Button>(dialog, "buttonExport").PerformClick();
                    Func<double[][]> table = () => Get<DataGridView>(dialog, "dataGridViewResults").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToDouble(c.Value)).ToArray()).ToArray();
                    Assert.All(Get<DataGridView>(dialog, "dataGridViewResults").Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()), Ui.Readable);
                    values = table();
                    // A brazed plate of the tree: its channel types; the steeper H channel passes less flow for the same pressure drop than L.
                    TreeView tree = Get<TreeView>(dialog, "treeViewHeatExchanger");
                    TreeNode plate = tree.Nodes["BPHE"].Nodes[0];
                    Ui.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(plate, MouseButtons.Left, 1, 0, 0));
                    ComboBox channel = Get<ComboBox>(dialog, "comboBoxChannelType");
                    Assert.Contains("H", channel.Items.Cast<string>());
                    Assert.Contains("L", channel.Items.Cast<string>());
                    channel.SelectedItem = "H";
                    Get<Button>(dialog, "buttonCalc").PerformClick();
                    double[] high = table()[1];
                    channel.SelectedItem = "L";
                    Get<Button>(dialog, "buttonCalc").PerformClick();
                    double[] low = table()[1];
                    Assert.All(Enumerable.Range(0, high.Length), i => Assert.True(high[i] > 0 && high[i] < low[i], high[i] + " " + low[i]));
                    dialog.Close();
                });
                Ui.Command(main, "pressureDropToolStripMenuItem");
            }));

            // Rows: total pressure drop, flow rate, channel and port pressure drops, one column per total.
            Assert.True(values != null && values[0].Length > 5, string.Join("; ", Messages));
            for (int i = 0; i < values[0].Length; i++)
            {
                Assert.Equal(values[0][i], values[2][i] + values[3][i], values[0][i] * 0.01 + 0.01);
                if (i > 0) Assert.True(values[1][i] > values[1][i - 1], string.Join(" ", values[1]));
            }
            // The candidate's flow lies where the table reaches the candidate's pressure drop (pressure drop ~ flow^n between two points).
            int k = Array.FindIndex(values[0], v => v > drop);
            double interpolated = values[1][k - 1] * Math.Pow(drop / values[0][k - 1], Math.Log(values[1][k] / values[1][k - 1]) / Math.Log(values[0][k] / values[0][k - 1]));
            Assert.Equal(flow, interpolated, flow * 0.03);
            // The export: the inputs, then the four rows as the grid shows them.
            string export = File.ReadAllText(shown.Single());
            Assert.Contains("Number of channels:\t" + channels + "\n", export);
            Assert.Contains(string.Join("\t", values[1].Select(v => v.ToString(CultureInfo.InvariantCulture))), export);
        }

        [Fact]
        public void StockFilterFindsThePlatePacksOfTheScreensPlatesByRegionModelAndPlateCount()
        {
            Open<FormHeatExchanger>(HeatExchangerFormType.Condenser, (main, screen) =>
            {
                Calculate(screen);
                Ui.WhenShown<FormStockFilter>(dialog =>
                {
                    ComboBox region = Get<ComboBox>(dialog, "comboBoxLocation"), model = Get<ComboBox>(dialog, "comboBoxHeatExchanger"), plates = Get<ComboBox>(dialog, "comboBoxPlateNumber");
                    DataGridView grid = Get<DataGridView>(dialog, "dataGridView1");
                    Func<string[][]> find = () =>
                    {
                        Get<Button>(dialog, "buttonFind").PerformClick();
                        return grid.Rows.Cast<DataGridViewRow>().Select(r => Enumerable.Range(0, 4).Select(c => Convert.ToString(r.Cells[c].Value)).ToArray()).ToArray();
                    };
                    // The screen's gasketed plates, each also in its high-pressure (L) form; a chiller's stock is in Europe and North America.
                    Assert.Equal(new[] { "D062", "D062L" }, model.Items.Cast<string>());
                    Assert.Equal(2, region.Items.Count);
                    // All plate counts: one pack each, with its code number, drawing and connections.
                    string[][] europe = find();
                    Assert.Equal(plates.Items.Cast<string>().Skip(1).Select(n => "D062-" + n), europe.Select(r => r[0]));
                    Assert.All(europe, r => Assert.True(r[1] != "" && r[2].EndsWith(r[0]) && r[3] != "", string.Join(" ", r)));
                    plates.SelectedIndex = 2;
                    Assert.Equal(new[] { europe[1] }, find());
                    // North America keeps its own code numbers for the same packs.
                    region.SelectedIndex = 1;
                    string[][] america = find();
                    Assert.Equal(europe.Select(r => r[0]), america.Select(r => r[0]));
                    Assert.Empty(america.Select(r => r[1]).Intersect(europe.Select(r => r[1])));
                    model.SelectedIndex = 1;
                    Assert.Equal(new[] { "D062L-40" }, find().Select(r => r[0]));
                    dialog.Close();
                });
                Ui.Command(main, "stockFilterToolStripMenuItem");
            });
        }
    }
}
