/*
 * Drives the X-range duty screen through Ui.Screen, one screen per test. Each test types fields as
 * text, sets radio buttons, checkboxes and combos directly, clicks buttons, and then reads back
 * the selection, details, punch, PAD, accessory and BOM grids. Those results are checked against
 * heat-balance figures worked out in the test. Every test runs its steps inside the callback
 * passed to Open. The static Messages list goes to every screen, and only one test clears it.
 * Tests that save defaults change what later screens start from, so they restore those defaults in
 * a finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalculationLibrary;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>
    /// The X-range screen (FormTMDutyScreen) as FormMain opens it after the New dialog: a water/water
    /// duty typed into its inputs, commands pressed, results read from its grids.
    /// </summary>
    public class XRangeScreenTests
    {
        /// <summary>
        /// Every screen this class opens shares this list. Because it is static, it still holds
        /// texts from earlier tests. A check on its exact contents must clear it first, as the
        /// size-limit test does before its failing calculation.
        /// </summary>
        private static readonly List<string> Messages = new List<string>();

        /// <summary>Opens the screen, answers every message box it shows ("No" where asked) and notes its text.</summary>
        private static void Open(string product, Action<FormMain, FormTMDutyScreen> steps) => Open(product, "X External", steps);

        /// <summary>
        /// Every screen uses the single-phase duty form type; only the product line and the
        /// application type vary, and the three-argument overload fixes the application to X
        /// External.
        /// </summary>
        private static void Open(string product, string appType, Action<FormMain, FormTMDutyScreen> steps) =>
            Ui.Screen(HeatExchangerFormType.DENSinglePhase, appType, product, Messages, "No", steps);

        /// <summary>
        /// Looks a control up by its designer name; the type argument lets callers work with
        /// combos, checkboxes and grids without casting.
        /// </summary>
        private static T Get<T>(Control screen, string name) where T : Control => Ui.Find<T>(screen, name);

        /// <summary>
        /// Sets Text directly, so masked boxes receive the raw string; an empty string clears the
        /// field.
        /// </summary>
        private static void Type(Control screen, string name, string text) => Get<Control>(screen, name).Text = text;

        /// <summary>
        /// Reads a field in the current culture, the same culture Duty types with; an empty or
        /// non-numeric field makes double.Parse throw, so call it only on fields a calculation has
        /// filled.
        /// </summary>
        private static double Number(Control screen, string name) => double.Parse(Get<Control>(screen, name).Text, CultureInfo.CurrentCulture);

        /// <summary>
        /// Each command goes through PerformClick and then Ui.Pump before any result is read from
        /// the screen.
        /// </summary>
        private static void Press(Control screen, string button)
        {
            Get<Button>(screen, button).PerformClick();
            Ui.Pump();
        }

        /// <summary>Opens the configuration panel unless its buttons already show; its toggle would hide them.</summary>
        private static void ShowConfig(Control screen)
        {
            // Checking visibility first makes repeated calls harmless: a second ShowConfig in the
            // same test leaves the open panel as it is.
            if (!Get<Button>(screen, "btnConfigSaveAsDefault").Visible) Press(screen, "btnShoworHideConfig");
        }

        /// <summary>Clicks the plate combo and then the plate in the tree it opens.</summary>
        internal static void Pick(Control screen, string plate)
        {
            // The combo's click handler is raised by name before the node search, as a user would
            // click the combo before the tree.
            Ui.Raise(Get<ComboBox>(screen, "cbHeatExchanger"), "OnClick", EventArgs.Empty);
            TreeView tree = Get<TreeView>(screen, "treeViewHeatExchanger");
            // Searches the whole tree, children included; First throws when no node has exactly
            // that text, so a plate the product line does not offer fails the test here.
            TreeNode node = Flat(tree.Nodes).First(n => n.Text == plate);
            // Raises the node click as a single left mouse click would, with a click count of 1.
            Ui.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// Walks depth-first, each parent before its children, lazily through yield, so the search
        /// in Pick stops at the first match.
        /// </summary>
        private static IEnumerable<TreeNode> Flat(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Flat(node.Nodes)) yield return child;
            }
        }

        /// <summary>Side 1 water 60 -> 40 °C, side 2 water 20 -> 30 °C, load in kW, 50 kPa allowed on each side.</summary>
        private static void Duty(Control screen, string mode, double load)
        {
            // The mode radio is set first; the fields after it give a complete duty of four
            // temperatures and a load, clear both flows, and allow 50 kPa on each side.
            Get<RadioButton>(screen, mode).Checked = true;
            Type(screen, "mtbInletTemp1", "60");
            Type(screen, "mtbOutletTemp1", "40");
            Type(screen, "mtbInletTemp2", "20");
            Type(screen, "mtbOutletTemp2", "30");
            // Typed in the current culture so the decimal separator matches what Number and Cell
            // parse back.
            Type(screen, "mtbLoad", load.ToString(CultureInfo.CurrentCulture));
            Type(screen, "mtbFlowSide1", "");
            Type(screen, "mtbFlowSide2", "");
            Type(screen, "mtbPressDrop1", "50");
            Type(screen, "mtbPressDrop2", "50");
            // The margin is left empty; after a rating, the rating test reads the computed margin
            // back from this field.
            Type(screen, "mtbMargin", "");
        }

        /// <summary>Rates an XB51 of 19/20 channels (40 plates) for the 100 kW duty.</summary>
        private static void RateXB51(Control screen)
        {
            // Sets the duty, then the plate, then its channel counts: 19 on side 1 and 20 on side
            // 2 make 39 channels between the 40 plates the rating test expects.
            Duty(screen, "rdbRating", 100);
            Pick(screen, "XB51");
            Type(screen, "mtbConfigHEX1Side1Ch1", "19");
            Type(screen, "mtbConfigHEX1Side2Ch1", "20");
            Press(screen, "btnCalc");
        }

        /// <summary>
        /// Drops the grid's blank new-row placeholder so counts, Single and Last see only real
        /// candidates; the second two-stage list is read by passing its grid name.
        /// </summary>
        private static List<DataGridViewRow> Candidates(Control screen, string grid = "DataGridViewSelection")
        {
            return Get<DataGridView>(screen, grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
        }

        /// <summary>
        /// Cells hold objects, so each is converted to a string and parsed in the current culture;
        /// a null cell becomes an empty string and makes the parse throw.
        /// </summary>
        private static double Cell(DataGridViewRow row, string column) => double.Parse(Convert.ToString(row.Cells[column].Value), CultureInfo.CurrentCulture);

        /// <summary>The value in the details grid's row of that label, in the given column (2 side 1, 3 unit, 4 side 2).</summary>
        private static string Detail(Control screen, string label, int column)
        {
            // Rows are matched on the text of their first cell; First throws when no row carries
            // the label, so a renamed label fails the test at this call.
            DataGridViewRow row = Get<DataGridView>(screen, "DataGridViewDetails").Rows.Cast<DataGridViewRow>()
                .First(r => Convert.ToString(r.Cells[0].Value) == label);
            return Convert.ToString(row.Cells[column].Value);
        }

        /// <summary>
        /// kW divided by kJ/(kg·K) and by K gives kg/s, and times 3600 gives kg/h; for 100 kW, cp
        /// 4.18 and 20 K that is 100 / 4.18 / 20 * 3600 ≈ 4306 kg/h.
        /// </summary>
        private static double MassFlow(double loadKW, double cp, double dT) => loadKW / cp / dT * 3600;

        /// <summary>
        /// One case per product line, plus XG under a second application type; every case must list
        /// at least one candidate.
        /// </summary>
        [Theory]
        [InlineData("XB", "X External")]
        [InlineData("XG", "X External")]
        [InlineData("XGC", "X External")]
        [InlineData("XGS", "X External")]
        [InlineData("TR", "X External")]
        [InlineData("XG", "X China")]
        public void DesignListsCandidatesWithinThePressureDropsAndTheFlowsOfTheHeatBalance(string product, string application)
        {
            Open(product, application, (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                Press(screen, "btnCalc");
                List<DataGridViewRow> rows = Candidates(screen);
                Assert.NotEmpty(rows);
                foreach (DataGridViewRow row in rows)
                {
                    // The margin must lie from 0 to 2000, and both pressure drops must be positive
                    // and no higher than the 50 kPa that Duty allowed.
                    Assert.InRange(Cell(row, "clmMargin"), 0, 2000);
                    Assert.InRange(Cell(row, "clmPressureDrop1"), 0.01, 50);
                    Assert.InRange(Cell(row, "clmPressureDrop2"), 0.01, 50);
                    // Ui.Readable checks the unit-name cell; the same name serves as the price
                    // assertion's message, so a failure names the unit.
                    Ui.Readable(row.Cells["clmHeatExchanger"]);
                    // Standard and tailor-made gasketed and brazed units carry a price (TR tailor-made is not costed).
                    if (product != "TR") Assert.True(Cell(row, "clmPrice") > 0, Convert.ToString(row.Cells["clmHeatExchanger"].Value));
                }
                // Water cp is bracketed by 4.19 and 4.17 with 2 % slack: side 1 over 20 K must
                // fall between about 4210 and 4403 kg/h, and side 2 over 10 K between about 8420
                // and 8806 kg/h.
                Assert.InRange(Number(screen, "mtbFlowSide1"), MassFlow(100, 4.19, 20) * 0.98, MassFlow(100, 4.17, 20) * 1.02);
                Assert.InRange(Number(screen, "mtbFlowSide2"), MassFlow(100, 4.19, 10) * 0.98, MassFlow(100, 4.17, 10) * 1.02);
            });
        }

        [Fact]
        public void RatingOfAChosenModelGivesItsMarginAndPerformanceItsOutletsByTheHeatBalance()
        {
            Open("XB", (main, screen) =>
            {
                RateXB51(screen);
                // Rating a fixed unit must leave exactly one candidate row; Single throws
                // otherwise.
                DataGridViewRow rated = Candidates(screen).Single();
                // The 40 plates follow from the 19/20 channels that RateXB51 types.
                Assert.Equal(40, Cell(rated, "clmPlateNumber"));
                double margin = Cell(rated, "clmMargin");
                Assert.True(margin > 0 && margin < 1000, margin.ToString());
                // The margin field must show the rated row's margin, with both values rounded to
                // one decimal.
                Assert.Equal(margin, Number(screen, "mtbMargin"), 1);
                Assert.InRange(Cell(rated, "clmPressureDrop1"), 0.01, 50);

                // The same unit with the flows of the duty: both outlets move beyond the specified ones by the margin.
                double flow1 = Number(screen, "mtbFlowSide1"), flow2 = Number(screen, "mtbFlowSide2");
                // Performance mode with mode index 2: the outlets and the load are cleared and the
                // flows found by the rating are typed back, so the outlets must come from the unit
                // and the flows alone.
                Get<RadioButton>(screen, "rdbPerformance").Checked = true;
                Get<ComboBox>(screen, "cbPerformanceMode").SelectedIndex = 2;
                Type(screen, "mtbMargin", "");
                Type(screen, "mtbLoad", "");
                Type(screen, "mtbOutletTemp1", "");
                Type(screen, "mtbOutletTemp2", "");
                Type(screen, "mtbFlowSide1", flow1.ToString(CultureInfo.CurrentCulture));
                Type(screen, "mtbFlowSide2", flow2.ToString(CultureInfo.CurrentCulture));
                Press(screen, "btnCalc");
                Assert.Single(Candidates(screen));
                double out1 = Number(screen, "mtbOutletTemp1"), out2 = Number(screen, "mtbOutletTemp2");
                // With a positive margin, side 1 leaves below its specified 40 °C but above side
                // 2's 20 °C inlet, and side 2 leaves above 30 °C but below side 1's 60 °C inlet.
                Assert.InRange(out1, 20, 40);
                Assert.InRange(out2, 30, 60);
                // Both sides are water, so cp cancels: flow1 times side 1's drop equals flow2
                // times side 2's rise, within 0.3 K of side 1's temperature change.
                Assert.Equal(flow1 * (60 - out1), flow2 * (out2 - 20), flow1 * 0.3);
                // The load field must match side 1's heat balance with cp 4.18, within 1.5 kW.
                Assert.Equal(flow1 * 4.18 * (60 - out1) / 3600, Number(screen, "mtbLoad"), 1.5);
            });
        }

        [Fact]
        public void TwoUnitsInParallelShareTheFlowsAndInSeriesEachTakesTheWholeFlow()
        {
            Open("XB", (main, screen) =>
            {
                RateXB51(screen);
                // The single unit's side 1 pressure drop is the reference for both connection
                // modes.
                double single = Cell(Candidates(screen).Single(), "clmPressureDrop1");
                // The unit count is chosen by its string item; from here on, only the connection
                // mode changes between the two calculations.
                Get<ComboBox>(screen, "cbUnitNumber").SelectedItem = "2";
                Func<string, double> twoUnits = connection =>
                {
                    Get<ComboBox>(screen, "cbUnitsConnectionMode").SelectedItem = connection;
                    Press(screen, "btnCalc");
                    return Cell(Candidates(screen).Single(), "clmPressureDrop1");
                };
                // In parallel the flow is shared, so the listed drop falls below the single
                // unit's; in series the whole flow passes through, so it rises above it.
                Assert.True(twoUnits("Parallel") < single);
                Assert.True(twoUnits("Series") > single);
            });
        }

        [Fact]
        public void RealOutletRecalculationGivesTheOutletsOfTheChosenUnit()
        {
            Open("XB", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                Press(screen, "btnCalc");
                // The real-outlet command must be visible once a design calculation has listed
                // candidates.
                Assert.True(Get<Button>(screen, "btnRealOutCalc").Visible);
                Press(screen, "btnRealOutCalc");
                // Each unit's surplus goes into side 1: less flow, cooled further, the load kept, no margin left.
                foreach (DataGridViewRow row in Candidates(screen)) Assert.Equal(0, Cell(row, "clmMargin"), 1);
                // Column 2 of the details grid holds side 1's values, as Detail describes.
                double out1 = double.Parse(Detail(screen, "Outlet temperature (actual)", 2), CultureInfo.CurrentCulture);
                double flow1 = double.Parse(Detail(screen, "Mass flow rate (actual)", 2), CultureInfo.CurrentCulture);
                // Side 1's actual outlet must lie at least 0.1 K below the specified 40 °C and
                // above side 2's 20 °C inlet; its flow must exceed 100 kg/h and stay at least 0.1
                // % under the duty flow of about 4306 kg/h.
                Assert.InRange(out1, 20, 39.9);
                Assert.InRange(flow1, 100, MassFlow(100, 4.18, 20) * 0.999);
                // The smaller flow times the larger temperature drop must still give the 100 kW
                // load, within 1.5 kW.
                Assert.Equal(100, flow1 * 4.18 * (60 - out1) / 3600, 1.5);
            });
        }

        [Fact]
        public void LeavingAFieldFillsTheMissingFlowAndTemperatureAndTheGraphIsDrawn()
        {
            Open("XB", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                // Duty typed side 2's outlet and cleared its flow; this test swaps them, so side
                // 2's outlet becomes the unknown.
                Type(screen, "mtbOutletTemp2", "");
                Type(screen, "mtbFlowSide2", "8000");
                // The field's Leave handler is raised directly because the test moves no focus.
                Ui.Raise(Get<Control>(screen, "mtbFlowSide2"), "OnLeave", EventArgs.Empty);
                // Load, three temperatures and one flow given: side 1's flow and side 2's outlet follow.
                Assert.Equal(MassFlow(100, 4.18, 20), Number(screen, "mtbFlowSide1"), MassFlow(100, 4.18, 20) * 0.01);
                // Side 2 rises by 100 × 3600 / 8000 / 4.18 ≈ 10.77 K, so its outlet is about 30.77
                // °C, within 0.1 K.
                Assert.Equal(20 + 100 * 3600 / 8000.0 / 4.18, Number(screen, "mtbOutletTemp2"), 0.1);

                // Drawing the temperature graph must leave Messages empty; the list is joined into
                // the failure text so any shown message is named.
                Press(screen, "btnShoworHideTempGraph");
                Assert.True(Messages.Count == 0, string.Join("; ", Messages));
            });
        }

        [Fact]
        public void SelectingACandidateFillsDetailsAccessoriesPunchListBomAndPad()
        {
            Open("XG", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                Press(screen, "btnCalc");
                DataGridView grid = Get<DataGridView>(screen, "DataGridViewSelection");
                // The last candidate is selected and a cell click is raised on it at column 2, as
                // a user clicking that row would.
                DataGridViewRow last = Candidates(screen).Last();
                grid.ClearSelection();
                last.Selected = true;
                Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(2, last.Index));
                Ui.Pump();
                string name = Convert.ToString(last.Cells["clmHeatExchanger"].Value);
                // Column 1 of the details grid's Heat exchanger row must hold the selected unit's
                // name.
                Assert.Equal(name, Detail(screen, "Heat exchanger", 1));
                // The punch-list and PAD grids must each carry the unit name in column 1 of some
                // row, and the accessory grid must list at least two rows.
                foreach (string g in new[] { "dataGridViewPunch", "dataGridViewPAD" })
                    Assert.Contains(name, Get<DataGridView>(screen, g).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
                Assert.True(Get<DataGridView>(screen, "DataGridViewAccessories").Rows.Count > 1);
                // BOM rows are flattened to strings built from columns 2 and 4, such as Frame:1,
                // so each part and its count are matched together.
                string[] bom = Get<DataGridView>(screen, "dataGridViewBOM").Rows.Cast<DataGridViewRow>()
                    .Select(r => Convert.ToString(r.Cells[2].Value) + ":" + Convert.ToString(r.Cells[4].Value)).ToArray();
                // One frame, and one gasket per plate and one more: the counts follow the chosen unit.
                int plates = (int)Cell(last, "clmPlateNumber");
                Assert.Contains("Frame:1", bom);
                Assert.Contains("Gasket:" + (plates + 1), bom);
                Assert.Contains(bom, b => b.StartsWith("Plate:"));
            });
        }
    
        /// <summary>
        /// Rates a two-pass XG10 of the given channel counts (side 1 and side 2, first and second group): standard
        /// channels, or asymmetric ones with H in the first group and L in the second.
        /// </summary>
        private static void RateTwoPassXG10(Control screen, bool asymmetric, string side1, string side2, string side1Second, string side2Second)
        {
            // Side 1 gets two passes before the channel type is chosen; in the standard case the
            // empty second-group counts are still typed, which clears those fields.
            Duty(screen, "rdbRating", 100);
            Pick(screen, "XG10");
            Get<ComboBox>(screen, "cbPassNumber1").SelectedItem = "2";
            Get<RadioButton>(screen, asymmetric ? "rdbConfigAsyChType" : "rdbConfigStChType").Checked = true;
            if (asymmetric)
            {
                // Side 1's first group takes H and its second group L, the only pair these tests
                // use.
                Get<ComboBox>(screen, "cbConfigHEX1Side1Type1").Text = "H";
                Get<ComboBox>(screen, "cbConfigHEX1Side1Type2").Text = "L";
            }
            Type(screen, "mtbConfigHEX1Side1Ch1", side1);
            Type(screen, "mtbConfigHEX1Side2Ch1", side2);
            Type(screen, "mtbConfigHEX1Side1Ch2", side1Second);
            Type(screen, "mtbConfigHEX1Side2Ch2", side2Second);
            Press(screen, "btnCalc");
        }

        /// <summary>The plates the BOM grid lists, all kinds together.</summary>
        private static int BomPlates(Control screen) => Get<DataGridView>(screen, "dataGridViewBOM").Rows.Cast<DataGridViewRow>()
            .Where(r => Convert.ToString(r.Cells[2].Value) == "Plate").Sum(r => int.Parse(Convert.ToString(r.Cells[4].Value)));

        [Fact]
        public void BomOfATwoPassUnitListsEachOfItsPlates()
        {
            Open("XG", (main, screen) =>
            {
                // Standard channels, ten on each side, with the second-group counts left empty.
                RateTwoPassXG10(screen, false, "10", "10", "", "");
                // Plate 1, the four-hole plates and the two-hole plates that end each pass.
                Assert.Equal(41, Cell(Candidates(screen).Single(), "clmPlateNumber"));
                // The BOM's plate quantities, summed over all kinds, must equal the unit's plate
                // count.
                Assert.Equal(41, BomPlates(screen));
            });
        }

        [Fact]
        public void TwoPassUnitWithTheMoreChannelsOnSide1ShowsItsPunchListAndBom()
        {
            Open("XG", (main, screen) =>
            {
                // Asymmetric H/L channels, 10/9 in the first group and 10/10 in the second.
                RateTwoPassXG10(screen, true, "10", "9", "10", "10");
                // The hanging list runs to the unit's last plate, and the BOM is built.
                int plates = (int)Cell(Candidates(screen).Single(), "clmPlateNumber");
                // Rows whose first cell is empty are skipped; the last numbered row must carry the
                // plate count.
                DataGridViewRow last = Get<DataGridView>(screen, "dataGridViewPunch").Rows.Cast<DataGridViewRow>().Last(r => Convert.ToString(r.Cells[0].Value) != "");
                Assert.Equal(plates.ToString(), Convert.ToString(last.Cells[0].Value));
                Assert.Contains(Get<DataGridView>(screen, "dataGridViewBOM").Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[2].Value) == "Frame");
            });
        }

        /// <summary>
        /// Grouping strings give each side's channel layout, such as 1*7L/1*8L.
        /// </summary>
        private static string[] Groupings(Control screen) => Candidates(screen).Select(r => Convert.ToString(r.Cells["clmGrouping"].Value)).ToArray();

        [Fact]
        public void TwoStageInstallationWithOneAndWithTwoExchangers()
        {
            Open("XB", (main, screen) =>
            {
                // The two-stage configuration is chosen after design mode; the inputs below give
                // both flows and leave side 1's outlet and the load empty.
                Get<RadioButton>(screen, "rdbDesign").Checked = true;
                Get<RadioButton>(screen, "rdbConfig2AC").Checked = true;
                // District water 70 °C, 3000 kg/h heats 1500 kg/h tap water 10 -> 55 °C; stage 2 takes 40 % of the load.
                Type(screen, "mtbInletTemp1", "70");
                Type(screen, "mtbOutletTemp1", "");
                Type(screen, "mtbInletTemp2", "10");
                Type(screen, "mtbOutletTemp2", "55");
                Type(screen, "mtbLoad", "");
                Type(screen, "mtbMargin", "");
                Type(screen, "mtbFlowSide1", "3000");
                Type(screen, "mtbFlowSide2", "1500");
                Type(screen, "mtbPressDrop1", "50");
                Type(screen, "mtbPressDrop2", "50");
                Type(screen, "mtb2ACHeatLoad2Per", "40");
                // At first only the one-exchanger option is checked.
                Get<CheckBox>(screen, "checkBoxConfig2AC1HEX").Checked = true;
                Get<CheckBox>(screen, "checkBoxConfig2AC2HEX").Checked = false;
                Press(screen, "btnCalc");
                // Whole-duty balance with equal cp: 1500 kg/h rises 45 K, so 3000 kg/h falls 1500
                // × 45 / 3000 = 22.5 K, from 70 to 47.5 °C, within 0.1 K.
                Assert.Equal(70 - 1500 * 45 / 3000.0, Number(screen, "mtb2ACHEX2HTout"), 0.1);
                // One exchanger takes both stages: a two-pass unit.
                List<DataGridViewRow> one = Candidates(screen);
                Assert.NotEmpty(one);
                // Every row must be numbered 1-1, and every grouping must join its two parts with
                // a plus sign.
                Assert.All(one, r => Assert.Equal("1-1", Convert.ToString(r.Cells["clmHexNo"].Value)));
                Assert.All(one, r => Assert.Contains("+", Convert.ToString(r.Cells["clmGrouping"].Value)));
                Assert.All(one, r => Ui.Readable(r.Cells["clmHeatExchanger"]));

                // The first option stays checked, so both options are requested together.
                Get<CheckBox>(screen, "checkBoxConfig2AC2HEX").Checked = true;
                Press(screen, "btnCalc");
                // Two exchangers: stage 1 units in the first list, stage 2 units in the second.
                Assert.Contains(Candidates(screen), r => Convert.ToString(r.Cells["clmHexNo"].Value) == "2-1");
                // Second-stage units appear in DataGridViewSelection1, whose columns carry a 1
                // suffix; none of their margins may be negative.
                List<DataGridViewRow> second = Candidates(screen, "DataGridViewSelection1");
                Assert.NotEmpty(second);
                Assert.All(second, r => Assert.Equal("2-2", Convert.ToString(r.Cells["clmHexNo1"].Value)));
                Assert.All(second, r => Assert.True(Cell(r, "clmMargin1") >= 0));
                Assert.All(Candidates(screen), r => Ui.Readable(r.Cells["clmHeatExchanger"]));
                Assert.All(second, r => Ui.Readable(r.Cells["clmHeatExchanger1"]));

                // The second exchanger alone: its plate list is filled when it shows, so both stages list units again.
                Get<CheckBox>(screen, "checkBoxConfig2AC1HEX").Checked = false;
                Press(screen, "btnCalc");
                // With the one-exchanger option unchecked, no 1-1 row may remain.
                Assert.DoesNotContain(Candidates(screen), r => Convert.ToString(r.Cells["clmHexNo"].Value) == "1-1");
                Assert.Contains(Candidates(screen), r => Convert.ToString(r.Cells["clmHexNo"].Value) == "2-1");
                Assert.NotEmpty(Candidates(screen, "DataGridViewSelection1"));
            });
        }

        [Fact]
        public void TwoStageRatingOfOneExchangerListsItWithItsPriceMarginAndLoad()
        {
            Open("XB", (main, screen) =>
            {
                // Rating a single two-stage exchanger: the unit is fixed by picking XB51 and
                // typing 20/20 into the plate-number combo.
                Get<RadioButton>(screen, "rdbRating").Checked = true;
                Get<RadioButton>(screen, "rdbConfig2AC").Checked = true;
                Get<CheckBox>(screen, "checkBoxConfig2AC1HEX").Checked = true;
                Get<CheckBox>(screen, "checkBoxConfig2AC2HEX").Checked = false;
                Pick(screen, "XB51");
                Get<ComboBox>(screen, "cbPlateNumber").Text = "20/20";
                // District water 74 °C, 2400 kg/h heats 1200 kg/h tap water 9 -> 52 °C; stage 2 takes 35 % of the load.
                foreach (var input in new[] { ("mtbInletTemp1", "74"), ("mtbOutletTemp1", ""), ("mtbInletTemp2", "9"), ("mtbOutletTemp2", "52"), ("mtbLoad", ""),
                    ("mtbFlowSide1", "2400"), ("mtbFlowSide2", "1200"), ("mtbPressDrop1", "50"), ("mtbPressDrop2", "50"), ("mtbMargin", ""), ("mtb2ACHeatLoad2Per", "35") })
                    Type(screen, input.Item1, input.Item2);
                // All inputs are set by the tuple loop above; side 1's outlet and the load were
                // left empty.
                Press(screen, "btnCalc");
                // Both stages in the one two-pass unit, priced as that catalogue unit.
                DataGridViewRow rated = Candidates(screen).Single();
                // The name and the price are exact values for this catalogue unit.
                Assert.Equal("XB51H-2-20/20", Convert.ToString(rated.Cells["clmHeatExchanger"].Value));
                Assert.Equal(355, Cell(rated, "clmPrice"));
                Assert.True(Cell(rated, "clmMargin") > 0);
                // Detail column 3 is the unit column; 1200 kg/h heated by 43 K with cp near 4.18
                // gives about 59.9 kW, and the assertion compares both values rounded to two
                // decimals.
                Assert.Equal(59.88, double.Parse(Detail(screen, "Load", 3), CultureInfo.CurrentCulture), 2);
            });
        }

        [Fact]
        public void ChannelStrategiesShapeTheCandidates()
        {
            Open("XG", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                Pick(screen, "XG10");
                Press(screen, "btnCalc");
                string[] standard = Groupings(screen);
                // Standard channels: side 2 gets the odd channel.
                Assert.Contains("1*7L/1*8L", standard);

                // The one-channel-more option at index 1 moves the odd channel to side 1, which
                // reverses the grouping to 1*8L/1*7L.
                Get<CheckBox>(screen, "checkBoxOneChannelMore").Checked = true;
                Get<ComboBox>(screen, "cbConfigOneChannelMore").SelectedIndex = 1;
                Press(screen, "btnCalc");
                Assert.Contains("1*8L/1*7L", Groupings(screen));
                // Unchecked again so the standard-plate-number run tests that option alone.
                Get<CheckBox>(screen, "checkBoxOneChannelMore").Checked = false;

                Get<CheckBox>(screen, "checkBoxStandardPN").Checked = true;
                Press(screen, "btnCalc");
                // Standard plate numbers: only the catalogue packs of 20, 40, 60 ... plates.
                Assert.All(Candidates(screen), r => Assert.Equal(0, Cell(r, "clmPlateNumber") % 20));
                Get<CheckBox>(screen, "checkBoxStandardPN").Checked = false;
            });
        }

        [Fact]
        public void AsymmetricChannelsGiveCandidatesOfTheChosenChannelPair()
        {
            Open("XG", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                Pick(screen, "XG10");
                // Passes left on Auto: the plate has no one-pass H+L product, so only two-pass units come.
                Get<RadioButton>(screen, "rdbConfigAsyChType").Checked = true;
                Get<ComboBox>(screen, "cbConfigHEX1Side1Type1").Text = "H";
                Get<ComboBox>(screen, "cbConfigHEX1Side1Type2").Text = "L";
                Press(screen, "btnCalc");
                List<DataGridViewRow> rows = Candidates(screen);
                Assert.NotEmpty(rows);
                foreach (DataGridViewRow row in rows)
                {
                    // Every candidate must be a two-pass XG10 of HL plates, with both pressure
                    // drops within the 50 kPa given.
                    Assert.StartsWith("XG10HL-2-", Convert.ToString(row.Cells["clmHeatExchanger"].Value));
                    Assert.Contains("HL", Convert.ToString(row.Cells["clmGrouping"].Value));
                    Assert.InRange(Cell(row, "clmPressureDrop1"), 0.01, 50);
                    Assert.InRange(Cell(row, "clmPressureDrop2"), 0.01, 50);
                }
            });
        }

        /// <summary>
        /// Tailor-made XB (not standard plate numbers) needs the licence's mixed-channel right, which
        /// FormMain hands to the screen; then the plate is picked from the tree that lists.
        /// </summary>
        private static void TailorMade(Control screen, string plate)
        {
            ((FormTMDutyScreen)screen).allowedMixedChannel = true;
            Pick(screen, "XB51");
            Get<CheckBox>(screen, "checkBoxStandardPN").Checked = false;
            Pick(screen, plate);
        }

        /// <summary>
        /// Side 1 reads details column 2, and side 2 reads column 4.
        /// </summary>
        private static double Side(Control screen, string label, int side) => double.Parse(Detail(screen, label, side == 1 ? 2 : 4), CultureInfo.CurrentCulture);

        [Fact]
        public void BiggerConnectionOnSide1WidensItsPortsOnly()
        {
            // Under this application type the tailor-made plate B3-027 must yield exactly one
            // candidate, which Single enforces.
            Open("XB", "X Dorrevia", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                TailorMade(screen, "B3-027");
                Press(screen, "btnCalc");
                DataGridViewRow plain = Candidates(screen).Single();
                object unit = plain.Cells["clmHeatExchanger"].Value;
                // The unit name, side 1's pressure drop and both port velocities form the
                // baseline.
                double dp1 = Cell(plain, "clmPressureDrop1"), v1 = Side(screen, "Port velocity", 1), v2 = Side(screen, "Port velocity", 2);

                Get<CheckBox>(screen, "checkBoxHasBiggerConn").Checked = true;
                Get<ComboBox>(screen, "cbConfigHasBiggerConn").SelectedIndex = 1;
                // Index 1 of the bigger-connection combo must name side 1, matching the text of
                // the side 1 label.
                Assert.Equal(Get<Control>(screen, "lblSide1").Text, Get<ComboBox>(screen, "cbConfigHasBiggerConn").Text);
                Press(screen, "btnCalc");
                DataGridViewRow bigger = Candidates(screen).Single();
                Assert.Equal(unit, bigger.Cells["clmHeatExchanger"].Value);
                // Side 1's port velocity must fall by at least 20 % while staying above 0.1; side
                // 2's is compared exactly, so it must not change; side 1's pressure drop must fall
                // with it.
                Assert.InRange(Side(screen, "Port velocity", 1), 0.1, v1 * 0.8);
                Assert.Equal(v2, Side(screen, "Port velocity", 2));
                Assert.True(Cell(bigger, "clmPressureDrop1") < dp1);
            });
        }

        [Fact]
        public void BiggerGapOnSide1DeepensItsChannelsAndFlattensSide2()
        {
            Open("XB", "Pre Released", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                TailorMade(screen, "XB51");
                // With the plate's default channel type, the bigger-gap checkbox starts disabled.
                Assert.False(Get<CheckBox>(screen, "checkBoxHasBiggerGap").Enabled);
                // The gap is offered for X channels.
                Get<ComboBox>(screen, "cbConfigHEX1Side1Type1").Text = "X";
                Press(screen, "btnCalc");
                double[] plain = Flows(screen);

                // Index 1 puts the bigger gap on side 1; the same duty is then recalculated.
                Get<CheckBox>(screen, "checkBoxHasBiggerGap").Checked = true;
                Get<ComboBox>(screen, "cbConfigHasBiggerGap").SelectedIndex = 1;
                Press(screen, "btnCalc");
                double[] gap = Flows(screen);
                // The same flows through deeper side 1 and flatter side 2 channels: velocity x channels
                // (flow per channel depth) falls on side 1 and rises on side 2.
                Assert.True(gap[0] < plain[0] * 0.9, gap[0] + " " + plain[0]);
                Assert.True(gap[1] > plain[1] * 1.1, gap[1] + " " + plain[1]);
            });
        }

        /// <summary>Channel velocity times channel count of each side of the first X-channel candidate.</summary>
        private static double[] Flows(Control screen)
        {
            // The first candidate must be a one-pass XB51 with X channels, so its grouping holds X
            // channel counts.
            DataGridViewRow row = Candidates(screen).First();
            Assert.StartsWith("XB51X-1-", Convert.ToString(row.Cells["clmHeatExchanger"].Value));
            // Captures the digits directly before each X: a grouping such as 1*20X/1*19X yields 20
            // and then 19, side 1 first.
            int[] channels = System.Text.RegularExpressions.Regex.Matches(Convert.ToString(row.Cells["clmGrouping"].Value), @"(\d+)X")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
            // Each side's channel velocity from the details grid is multiplied by that side's
            // channel count.
            return new[] { Side(screen, "Channel velocity", 1) * channels[0], Side(screen, "Channel velocity", 2) * channels[1] };
        }

        [Fact]
        public void OptionsAndLimitsNarrowTheCandidates()
        {
            Open("XG", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                // EPDM gaskets and a width-and-height limit both narrow the search.
                Get<ComboBox>(screen, "cbGasketMaterial").Text = "EPDM";
                Get<CheckBox>(screen, "checkBoxSizeLimitation").Checked = true;
                // XG10 plates are 0.72 m long and 0.24 m wide: they fit 800 x 300 mm, not 700 mm.
                Type(screen, "mtbLimitWidth", "300");
                Type(screen, "mtbLimitHeight", "800");
                Press(screen, "btnCalc");
                Assert.NotEmpty(Candidates(screen));
                // BOM column 3 holds item descriptions; the gasket line must name the chosen EPDM,
                // not NBR.
                string[] bom = Get<DataGridView>(screen, "dataGridViewBOM").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[3].Value)).ToArray();
                Assert.Contains("GASKET XG10 EPDM CLIP", bom);
                Assert.DoesNotContain("GASKET XG10 NBR CLIP", bom);

                // 700 mm is shorter than the 0.72 m plate, so no unit fits.
                Type(screen, "mtbLimitHeight", "700");
                // Cleared so that only the messages of this calculation are compared.
                Messages.Clear();
                Press(screen, "btnCalc");
                Assert.Empty(Candidates(screen));
                // The expected sequence is exactly one error message and nothing else.
                Assert.Equal(new[] { "Error: No heat exchanger was found for the duty." }, Messages);
            });
        }

        [Fact]
        public void DefaultOptionsConfigurationAnd2ACSettingsAreSavedAndUsedAgain()
        {
            // Saved defaults outlast the screen, so finally resets gasket Auto and the
            // one-channel-more option to unchecked, even when an assertion fails.
            try
            {
                Open("XG", (main, screen) =>
                {
                    Get<ComboBox>(screen, "cbGasketMaterial").Text = "EPDM";
                    Get<CheckBox>(screen, "checkBoxOneChannelMore").Checked = true;
                    Get<ComboBox>(screen, "cbConfigOneChannelMore").SelectedIndex = 1;
                    Type(screen, "mtb2ACHeatLoad2Per", "35");
                    // Each panel's toggle is pressed before its save button; the configuration
                    // panel goes through ShowConfig instead.
                    Press(screen, "btnShoworHideOptions");
                    Press(screen, "btnOptionsSaveAsDefault");
                    ShowConfig(screen);
                    Press(screen, "btnConfigSaveAsDefault");
                    Press(screen, "btnShoworHide2AC");
                    Press(screen, "btn2ACSaveAsDefault");
                    // The settings are then changed away from the saved ones, and each panel's
                    // use-default button must bring all three back.
                    Get<ComboBox>(screen, "cbGasketMaterial").Text = "NBR";
                    Get<CheckBox>(screen, "checkBoxOneChannelMore").Checked = false;
                    Type(screen, "mtb2ACHeatLoad2Per", "50");
                    Press(screen, "btnShoworHideOptions");
                    Press(screen, "btnOptionsUsetheDefault");
                    ShowConfig(screen);
                    Press(screen, "btnConfigUsetheDefault");
                    Press(screen, "btnShoworHide2AC");
                    Press(screen, "btn2ACUsetheDefault");
                    Assert.Equal("EPDM", Get<ComboBox>(screen, "cbGasketMaterial").Text);
                    Assert.True(Get<CheckBox>(screen, "checkBoxOneChannelMore").Checked);
                    Assert.Equal("35", Get<Control>(screen, "mtb2ACHeatLoad2Per").Text);
                });
                // A new screen of the same application starts from the saved defaults (UsersDatabase).
                Open("XG", (main, screen) =>
                {
                    Assert.Equal("EPDM", Get<ComboBox>(screen, "cbGasketMaterial").Text);
                    // Index 1 of the one-channel-more combo survives into the new screen and still
                    // reverses the grouping, as in the channel-strategy test.
                    Assert.Equal(1, Get<ComboBox>(screen, "cbConfigOneChannelMore").SelectedIndex);
                    Duty(screen, "rdbDesign", 100);
                    Press(screen, "btnCalc");
                    Assert.Contains("1*8L/1*7L", Groupings(screen));
                });
            }
            finally
            {
                // A fresh screen saves gasket Auto and the unchecked option as defaults, replacing
                // the first save.
                Open("XG", (main, screen) =>
                {
                    Get<ComboBox>(screen, "cbGasketMaterial").Text = "Auto";
                    Get<CheckBox>(screen, "checkBoxOneChannelMore").Checked = false;
                    Press(screen, "btnShoworHideOptions");
                    Press(screen, "btnOptionsSaveAsDefault");
                    ShowConfig(screen);
                    Press(screen, "btnConfigSaveAsDefault");
                });
            }
        }

        [Fact]
        public void TheChosenChannelTypesAreSavedAsDefaultConfiguration()
        {
            try
            {
                // The finally block saves standard channels as the configuration default again.
                Open("XG", (main, screen) =>
                {
                    Duty(screen, "rdbDesign", 100);
                    Pick(screen, "XG10");
                    Get<RadioButton>(screen, "rdbConfigAsyChType").Checked = true;
                    Get<ComboBox>(screen, "cbConfigHEX1Side1Type1").Text = "H";
                    Get<ComboBox>(screen, "cbConfigHEX1Side1Type2").Text = "L";
                    ShowConfig(screen);
                    Press(screen, "btnConfigSaveAsDefault");
                    // The first type is changed to L; using the default must bring back H and L.
                    Get<ComboBox>(screen, "cbConfigHEX1Side1Type1").Text = "L";
                    // ShowConfig is called again because the panel may already be open; the second
                    // call leaves it open.
                    ShowConfig(screen);
                    Press(screen, "btnConfigUsetheDefault");
                    Assert.Equal("H", Get<ComboBox>(screen, "cbConfigHEX1Side1Type1").Text);
                    Assert.Equal("L", Get<ComboBox>(screen, "cbConfigHEX1Side1Type2").Text);
                });
            }
            finally
            {
                Open("XG", (main, screen) =>
                {
                    Get<RadioButton>(screen, "rdbConfigStChType").Checked = true;
                    ShowConfig(screen);
                    Press(screen, "btnConfigSaveAsDefault");
                });
            }
        }

        [Fact]
        public void ChangingTheSelectedUnitsMaterialReRatesAndRePricesItAndAccessoryCountsAreKept()
        {
            Open("XG", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                // Plate material Auto lets candidates come in either plate material.
                Get<ComboBox>(screen, "cbPlateMaterial").Text = "Auto";
                // EPDM gaskets: the catalogue has XG10 packs in both plate materials with them.
                Get<ComboBox>(screen, "cbGasketMaterial").Text = "EPDM";
                Press(screen, "btnCalc");
                DataGridView grid = Get<DataGridView>(screen, "DataGridViewSelection");
                // The last candidate is selected by a raised cell click; its price and margin are
                // noted before the material changes.
                DataGridViewRow row = Candidates(screen).Last();
                grid.ClearSelection();
                row.Selected = true;
                Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(2, row.Index));
                Ui.Pump();
                double price = Cell(row, "clmPrice"), margin = Cell(row, "clmMargin");
                ComboBox material = Get<ComboBox>(screen, "cbMCPlateMaterial");
                // Only the combo text is set; Ui.Pump runs before the grid is read again.
                material.Text = "EN1.4301(AISI304)";
                Ui.Pump();
                // The row is read again by its index so its cells reflect the re-rating.
                row = Candidates(screen)[row.Index];
                // Re-rated with the other plate material, and AISI304 plates cost less than AISI316 ones.
                Assert.NotEqual(margin, Cell(row, "clmMargin"));
                // The new price must be at least 1 and at least 0.01 below the old one.
                Assert.InRange(Cell(row, "clmPrice"), 1, price - 0.01);

                DataGridView accessories = Get<DataGridView>(screen, "DataGridViewAccessories");
                // Row 1, column 3 is edited and its end-edit event is raised; the fractional 2.6
                // must end as the whole count 3.
                accessories.Rows[1].Cells[3].Value = "2.6";
                Ui.Raise(accessories, "OnCellEndEdit", new DataGridViewCellEventArgs(3, 1));
                Assert.Equal("3", Convert.ToString(accessories.Rows[1].Cells[3].Value));
            });
        }

        [Fact]
        public void TauCalculationComputesAndShowsItsResults()
        {
            Open("XG", (main, screen) =>
            {
                // Hidden on a new screen; FormMain shows it when the licence sets TauEnable.
                Assert.False(Get<Button>(screen, "btnTauCalc").Visible);
                // After EnableTauCalculation, the tau button must be visible.
                screen.EnableTauCalculation();
                Assert.True(Get<Button>(screen, "btnTauCalc").Visible);
                Duty(screen, "rdbRating", 100);
                object tau = null;
                // The handler is registered before the click that shows the tau form; it clicks
                // the form's only button, keeps the property grid's object and closes the form.
                Ui.WhenShown<FormForTau>(form =>
                {
                    form.Controls.OfType<Button>().Single().PerformClick();
                    tau = form.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    form.Close();
                });
                Press(screen, "btnTauCalc");
                // IsType fails when nothing was captured or the object is not a TauCalculation.
                TauCalculation result = Assert.IsType<TauCalculation>(tau);
                // Rating mode searches plates and taus for the duty; the flows follow its load (kg/s).
                Assert.True(result.NoP > 0);
                // Mass flows are in kg/s: 100 / 4.18 / 20 ≈ 1.196 on side A and 100 / 4.18 / 10 ≈
                // 2.392 on side B, within 0.02 and 0.04.
                Assert.Equal(100 / 4.18 / 20, result.MassflowA, 0.02);
                Assert.Equal(100 / 4.18 / 10, result.MassflowB, 0.04);
            });
        }

        [Fact]
        public void WithTaiAutomaticASideBOutletAtOrBelowItsInletKeepsTheLoad()
        {
            Open("XG", (main, screen) =>
            {
                screen.EnableTauCalculation();
                Duty(screen, "rdbRating", 100);
                // Unlike the previous test, the form's button is not clicked; the handler only
                // changes inputs and closes the form, and the captured object is checked
                // afterwards.
                TauCalculation tau = null;
                Ui.WhenShown<FormForTau>(form =>
                {
                    tau = (TauCalculation)form.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    // The flags are copied, the Tai flag is set, and the whole array is assigned
                    // back instead of writing into the array the getter returned.
                    bool[] auto = (bool[])tau.IsAutoFields.Clone();
                    auto[(int)CalculationField.Tai] = true;
                    tau.IsAutoFields = auto;
                    // Side B would then give no load (or a negative one): the load entered stays.
                    tau.TBo = 15;
                    form.Close();
                });
                Press(screen, "btnTauCalc");
                // Power must stay at the 100 kW typed into the screen, to six decimals, and side
                // A's flow must still follow it: 100 / 4.18 / 20 ≈ 1.196 kg/s.
                Assert.Equal(100, tau.Power, 6);
                Assert.Equal(100 / 4.18 / 20, tau.MassflowA, 0.02);
            });
        }

        [Fact]
        public void AMarginOutOfRangeIsMarkedWithItsMessageAndNothingIsCalculated()
        {
            Open("XB", (main, screen) =>
            {
                Duty(screen, "rdbDesign", 100);
                // 300 lies outside the accepted margin range, so the calculation must list no
                // candidates.
                Type(screen, "mtbMargin", "300");
                Press(screen, "btnCalc");
                Assert.Empty(Candidates(screen));
                MaskedTextBox margin = Get<MaskedTextBox>(screen, "mtbMargin");
                // The tooltip field is private, so it is read by reflection; if the field is
                // renamed, GetField returns null and the test fails.
                ToolTip tip = (ToolTip)typeof(FormTMDutyScreen).GetField("ToolTipInputError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                Assert.Equal("Outside the range(-50 - 200)", tip.GetToolTip(margin));
            });
        }
    }
}
