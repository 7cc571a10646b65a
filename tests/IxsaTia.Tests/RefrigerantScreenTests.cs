/*
 * Drives the refrigerant, brine and single-phase screens of the WinForms application as a user
 * would. Fields are typed through Type, a mode radio button is checked and Calculate is clicked,
 * and then the candidate grid, the details tab and the input boxes are read back. Every test opens
 * its screen through Screen, which keeps a timer closing warning boxes while the steps run. Detail
 * and Load convert shown values to base units with the unit text beside them, so heat balances
 * hold whatever units the screen shows. Rating and performance reuse twice the designed plate
 * count.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>
    /// The refrigerant / brine screens, opened as FormMain opens them after the New
    /// dialog, driven through their own inputs and Calculate.
    /// </summary>
    public class RefrigerantScreenTests
    {
        /// <summary>
        /// Types as the user does: each field is on screen (shown, enabled, inside the input
        /// panel, which lies inside its side of the window), takes the focus and the text, and is
        /// left for the next field.
        /// </summary>
        private static void Type(Form screen, params string[] nameAndText)
        {
            // panelInputs is looked up once. Every field must lie inside it, and it inside its
            // parent, or the field counts as out of reach.
            Panel inputs = Ui.Find<Panel>(screen, "panelInputs");
            // nameAndText holds name and text pairs, so the loop steps by two; an odd count would
            // index past the end on the last name.
            for (int i = 0; i < nameAndText.Length; i += 2)
            {
                Control field = Ui.Find<Control>(screen, nameAndText[i]);
                // A hidden, disabled or out-of-view field fails here with its name in the message,
                // before any text is set.
                Assert.True(field.Visible && field.Enabled && inputs.ClientRectangle.Contains(field.Bounds)
                    && inputs.Parent.ClientRectangle.Contains(inputs.Bounds), nameAndText[i] + " is out of the user's reach");
                field.Focus();
                // Focus is taken first, so the text is set while the field holds focus, as when
                // the user types.
                field.Text = nameAndText[i + 1];
                // Moving focus to the next tab stop makes the field lose focus, so its leave and
                // validation handlers run as after a real edit.
                screen.SelectNextControl(field, true, true, true, true);
            }
            Ui.Pump();
        }

        /// <summary>Checks the mode, types the plate number (rating, performance), presses Calculate.</summary>
        private static DataGridView Calculate(Form screen, string mode, int plates = 0)
        {
            Ui.Find<RadioButton>(screen, mode).Checked = true;
            Ui.Pump();
            // Design passes no plate count, so mtbPlateNumber is only typed in rating and
            // performance.
            if (plates > 0) Type(screen, "mtbPlateNumber", plates.ToString());
            // PerformClick raises the button's Click event just as a mouse click does.
            Ui.Find<Button>(screen, "btnCalc").PerformClick();
            Ui.Pump();
            // The candidate grid is returned after the calculation; it holds no rows when the
            // inputs are refused.
            return Ui.Find<DataGridView>(screen, "DataGridViewSelection");
        }

        private static double Cell(DataGridView grid, int row, string column)
        {
            // Cell text is parsed with the current culture, so decimal separators follow the
            // machine's settings; a null Value throws.
            return double.Parse(grid.Rows[row].Cells[column].Value.ToString(), CultureInfo.CurrentCulture);
        }

        /// <summary>The user clicks a candidate row.</summary>
        private static void Pick(DataGridView grid, int row)
        {
            // Setting CurrentCell in column 1 moves the selection to that row, as a click there
            // would.
            grid.CurrentCell = grid.Rows[row].Cells[1];
            Ui.Pump();
        }

        /// <summary>A value of the details tab in base units: column 2 is side 1, column 4 side 2.</summary>
        private static double Detail(Form screen, string item, int column)
        {
            // The first details row whose column 0 starts with item is used. A null label counts
            // as empty, and a missing row makes First throw.
            DataGridViewRow row = Ui.Find<DataGridView>(screen, "DataGridViewDetails").Rows.Cast<DataGridViewRow>()
                .First(r => (r.Cells[0].Value ?? "").ToString().StartsWith(item));
            // Column 1 holds the unit text, which ConvertToBase uses to bring the chosen side's
            // value to base units.
            return FormUnits.ConvertToBase(double.Parse(row.Cells[column].Value.ToString(), CultureInfo.CurrentCulture), row.Cells[1].Value.ToString());
        }

        /// <summary>The typed load in base units.</summary>
        private static double Load(Form screen)
        {
            // double.Parse uses the current culture, and the unit comes from the label next to the
            // load box.
            return FormUnits.ConvertToBase(double.Parse(Ui.Find<MaskedTextBox>(screen, "mtbLoad").Text), Ui.Find<Label>(screen, "lblLoadUnit").Text);
        }

        /// <summary>m cp |t in - t out| of one side of the details tab.</summary>
        private static double SideHeat(Form screen, int column)
        {
            // All four factors come in base units, so the product can be divided by Load; a ratio
            // from 0.98 to 1.02 is a balance within 2 percent.
            return Detail(screen, "Mass flow rate", column) * Detail(screen, "Specific heat", column)
                * Math.Abs(Detail(screen, "Inlet temperature", column) - Detail(screen, "Outlet temperature", column));
        }

        /// <summary>The user clicks a plate in the tree under the plate combo.</summary>
        private static void ChoosePlate(Form screen, string plate)
        {
            TreeView tree = Ui.Find<TreeView>(screen, "treeViewHeatExchanger");
            // Only the second tree level, the plates under each top node, is searched; a missing
            // plate makes First throw.
            TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == plate);
            // TreeView offers no public way to raise a node click, so the protected
            // OnNodeMouseClick is invoked by reflection with a left click at point 0, 0.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
            Ui.Pump();
        }

        /// <summary>Answers OK to the warning boxes (low Reynolds number, ...) a selection shows.</summary>
        private static Timer AnswerWarnings()
        {
            // A Windows Forms timer raises Tick on the UI thread, here every 50 ms while the steps
            // run.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Forms are matched by the type name MessageBoxForm and copied to a list first,
                // because closing a form changes Application.OpenForms while it is being
                // enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close();
            };
            timer.Start();
            // The caller owns the timer, and disposing it ends the answering.
            return timer;
        }

        /// <summary>Opens the screen as FormMain does after the New dialog; warning boxes are answered.</summary>
        private static void Screen<T>(HeatExchangerFormType type, string applicationType, string applicationName, Action<FormMain, T> steps) where T : Form
        {
            Ui.Screen<T>(type, applicationType, applicationName, (main, screen) =>
            {
                // The using block keeps the timer running for exactly the steps and disposes it
                // even when an assertion throws.
                using (AnswerWarnings()) steps(main, screen);
            });
        }

        /// <summary>
        /// Design, then rating and performance of twice the designed plates: rating shows the
        /// surplus of the larger unit, performance balances it (margin 0).
        /// </summary>
        private static void DesignRatePerform(Form screen, int side)
        {
            // Design runs first; its plate count and margin are the base for the rating and
            // performance runs below.
            DataGridView grid = Calculate(screen, "rdbDesign");
            Assert.True(grid.Rows.Count > 0);
            double margin = Cell(grid, 0, "clmMargin");
            int plates = (int)Cell(grid, 0, "clmPlateNumber");
            // Only the top candidate is checked: a non-negative margin, a positive plate count and
            // pressure drops on both sides.
            Assert.True(margin >= 0 && plates > 0 && Cell(grid, 0, "clmPressureDrop1") > 0 && Cell(grid, 0, "clmPressureDrop2") > 0);
            Pick(grid, 0);
            // side is the details column, 2 for side 1 or 4 for side 2, and that side's heat must
            // match the typed load within 2 percent.
            Assert.InRange(SideHeat(screen, side) / Load(screen), 0.98, 1.02);

            grid = Calculate(screen, "rdbRating", 2 * plates);
            Assert.Equal(2 * plates, (int)Cell(grid, 0, "clmPlateNumber"));
            // Twice the plates on the same duty must leave a larger margin than the design had.
            Assert.True(Cell(grid, 0, "clmMargin") > margin);

            grid = Calculate(screen, "rdbPerformance", 2 * plates);
            Assert.InRange(Cell(grid, 0, "clmMargin"), -0.1, 0.1);
            // Picking the row brings the performance result into the details and input boxes,
            // which the callers read afterwards.
            Pick(grid, 0);
        }

        [Fact]
        public void EvaporatorDesignRatingPerformance()
        {
            Screen<FormEvaporator>(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", (main, screen) =>
            {
                // Brine goes from 12 to 7 at a load of 20, evaporating at 2 with superheat 5; the
                // heat balance is checked on column 4, side 2.
                Type(screen, "mtbLoad", "20", "mtbInletTemp", "12", "mtbOutletTemp", "7", "mtbEvapTemp", "2", "mtbSuperheat", "5");
                DesignRatePerform(screen, 4);
                // The larger unit evaporates warmer than the 2 degC it was designed for.
                Assert.True(double.Parse(Ui.Find<MaskedTextBox>(screen, "mtbEvapTemp").Text) > 2.1);
            });
        }

        [Fact]
        public void EconomizerDesignRatingPerformance()
        {
            Screen<FormEconomizer>(HeatExchangerFormType.Economizer, "Chiller", "Economizer", (main, screen) =>
            {
                Type(screen, "mtbLoad", "20", "mtbInletTemp", "40", "mtbOutletTemp", "35", "mtbEvapTemp", "20", "mtbSuperheat", "5");
                DesignRatePerform(screen, 4);
                // As for the evaporator, the performance run with twice the plates must raise the
                // evaporating temperature by more than 0.1 above the 20 typed.
                Assert.True(double.Parse(Ui.Find<MaskedTextBox>(screen, "mtbEvapTemp").Text) > 20.1);
            });
        }

        [Fact]
        public void CondenserDesignRatingPerformance()
        {
            Screen<FormCondenser>(HeatExchangerFormType.Condenser, "Chiller", "Condenser", (main, screen) =>
            {
                // Refrigerant enters at 85 and condenses at 50 with subcooling 5, while side 2 is
                // heated from 40 to 45.
                Type(screen, "mtbLoad", "30", "mtbRefInTemp", "85", "mtbInletTemp", "40", "mtbOutletTemp", "45", "mtbCondTemp", "50", "mtbSubcool", "5");
                DesignRatePerform(screen, 4);
                // The larger unit condenses cooler than the 50 degC it was designed for.
                Assert.True(double.Parse(Ui.Find<MaskedTextBox>(screen, "mtbCondTemp").Text) < 49.9);
            });
        }

        [Fact]
        public void EvaporatorResultCarriedIntoANewCondenser()
        {
            Screen<FormEvaporator>(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", (main, screen) =>
            {
                // R407C is chosen as the side-1 refrigerant, and the condenser must take it over.
                Ui.Find<ComboBox>(screen, "cbSide1Fluid").SelectedItem = "R407C";
                // Optimum-BPHE is chosen in the tree before design, so the candidates come from
                // that plate group.
                ChoosePlate(screen, "Optimum-BPHE");
                DataGridView grid = Calculate(screen, "rdbDesign");
                Pick(grid, 0);
                string unit = grid.Rows[0].Cells["clmHeatExchanger"].Value.ToString();
                // The transfer item sits in the Tools menu of the main window and must be enabled
                // once a candidate is picked.
                ToolStripItem transfer = ((ToolStripMenuItem)main.MainMenuStrip.Items["toolsToolStripMenuItem"]).DropDownItems["evapToCondToolStripMenuItem"];
                Assert.True(transfer.Enabled);
                transfer.PerformClick();
                Ui.Pump();

                // The chosen brazed unit comes over as a condenser to check in performance.
                FormCondenser condenser = Assert.IsType<FormCondenser>(main.ActiveMdiChild);
                // The new condenser is the active child of the main window, titled from the
                // application type and name.
                Assert.StartsWith("Chiller-Condenser", condenser.Text);
                Assert.Equal("R407C", Ui.Find<ComboBox>(condenser, "cbSide1Fluid").Text);
                Assert.True(Ui.Find<RadioButton>(condenser, "rdbPerformance").Checked);
                // The flow arrangement carries over: counter flow in the condenser matches
                // whatever the evaporator had.
                Assert.Equal(Ui.Find<RadioButton>(screen, "rdbCounter").Checked, Ui.Find<RadioButton>(condenser, "rdbCounter").Checked);
                // The unit name in the grid starts with the combo's text, so the combo holds at
                // least its leading part.
                Assert.StartsWith(Ui.Find<ComboBox>(condenser, "cbHeatExchanger").Text, unit);
                // The plate number arrives as text and must equal the grid's count turned back
                // into a string.
                Assert.Equal(Cell(grid, 0, "clmPlateNumber").ToString(), Ui.Find<MaskedTextBox>(condenser, "mtbPlateNumber").Text);
                // btnCalc is pressed directly because the transfer has already set the mode and
                // the plate number.
                Ui.Find<Button>(condenser, "btnCalc").PerformClick();
                Ui.Pump();
                DataGridView result = Ui.Find<DataGridView>(condenser, "DataGridViewSelection");
                Assert.Equal(unit, result.Rows[0].Cells["clmHeatExchanger"].Value);
                // The same unit in performance uses all of its surface, so the margin must be zero
                // within 0.1.
                Assert.InRange(Cell(result, 0, "clmMargin"), -0.1, 0.1);
            });
        }

        [Fact]
        public void CascadeCondenserDesignRatingPerformance()
        {
            Screen<FormCascadeCondenser>(HeatExchangerFormType.CascadeCondenser, "General", "Cascade condenser", (main, screen) =>
            {
                // Evaporating side: dew point -10, liquid at 40, superheat 5. Condensing side:
                // inlet 20, dew point 0, subcooling 5.
                Type(screen, "mtbLoad", "60", "mtbDewTempEvap", "-10", "mtbLiqTempEvap", "40", "mtbSuperheatEvap", "5",
                    "mtbInTempCond", "20", "mtbDewTempCond", "0", "mtbSubcoolCond", "5");
                DataGridView grid = Calculate(screen, "rdbDesign");
                double margin = Cell(grid, 0, "clmMargin");
                int plates = (int)Cell(grid, 0, "clmPlateNumber");
                Assert.True(margin >= 0 && plates > 0);
                Pick(grid, 0);
                // The outlets follow from the dew points: superheated and subcooled by 5 K.
                Assert.Equal(-5, Detail(screen, "Outlet temperature", 2), 2);
                Assert.Equal(-5, Detail(screen, "Outlet temperature", 4), 2);

                Assert.True(Cell(Calculate(screen, "rdbRating", 2 * plates), 0, "clmMargin") > margin);
                grid = Calculate(screen, "rdbPerformance", 2 * plates);
                Assert.InRange(Cell(grid, 0, "clmMargin"), -0.1, 0.1);
                Pick(grid, 0);
                // The larger unit condenses between the evaporating side and the designed 0 degC.
                double condensing = double.Parse(Ui.Find<MaskedTextBox>(screen, "mtbDewTempCond").Text);
                // The condensing point must move off the designed 0 but stay above the -10
                // evaporating point, each by more than 0.1.
                Assert.InRange(condensing, -9.9, -0.1);

                // Find condensing and evaporating temperature from the evaporating side's flow, typed
                // afresh: the flow just found leaves that side 5 K superheated at the same condensing point.
                string flow = Ui.Find<MaskedTextBox>(screen, "mtbFlowSide1").Text;
                // The flow read above is kept so it can be typed back after the performance mode
                // is switched to index 1.
                Ui.Find<ComboBox>(screen, "comboBoxPerformanceMode").SelectedIndex = 1;
                // The field is cleared and then given the flow again, so the screen sees an edit
                // even though the final text is unchanged.
                Type(screen, "mtbFlowSide1", "", "mtbFlowSide1", flow);
                grid = Calculate(screen, "rdbPerformance", 2 * plates);
                Assert.InRange(Cell(grid, 0, "clmMargin"), -0.1, 0.1);
                Pick(grid, 0);
                // The condensing point must come out within 0.1 of the one found before, and the
                // side-1 outlet within 0.5 of -5.
                Assert.InRange(double.Parse(Ui.Find<MaskedTextBox>(screen, "mtbDewTempCond").Text) - condensing, -0.1, 0.1);
                Assert.InRange(Detail(screen, "Outlet temperature", 2), -5.5, -4.5);
            });
        }

        [Fact]
        public void CascadeCondenserTwoParallelUnitsRateAsOneUnitAtHalfTheLoad()
        {
            Screen<FormCascadeCondenser>(HeatExchangerFormType.CascadeCondenser, "General", "Cascade condenser", (main, screen) =>
            {
                Type(screen, "mtbLoad", "30", "mtbDewTempEvap", "-10", "mtbLiqTempEvap", "40", "mtbSuperheatEvap", "5",
                    "mtbInTempCond", "20", "mtbDewTempCond", "0", "mtbSubcoolCond", "5");
                // One unit of 40 plates at a load of 30 gives the reference margin.
                double margin = Cell(Calculate(screen, "rdbRating", 40), 0, "clmMargin");
                Type(screen, "mtbLoad", "60");
                Ui.Find<ComboBox>(screen, "cbUnitsConnectionMode").SelectedItem = "Parallel";
                Ui.Find<ComboBox>(screen, "cbUnitNumber").SelectedItem = "2";
                // At a load of 60, two units of 40 plates in parallel must rate like the single
                // unit at 30, within 0.5.
                Assert.Equal(margin, Cell(Calculate(screen, "rdbRating", 40), 0, "clmMargin"), 0.5);
            });
        }

        [Fact]
        public void SinglePhaseSubcoolerDesuperheaterDesignRatingPerformance()
        {
            // Flows given in kg/s, typed in the units the screen shows.
            Action<FormHeatExchanger, double, double> run = (screen, flow1, flow2) =>
            {
                // run serves the three screens below with the same design, rating and performance
                // sequence, taking the two flows as arguments.
                DataGridView grid = Calculate(screen, "rdbDesign");
                double margin = Cell(grid, 0, "clmMargin");
                int plates = (int)Cell(grid, 0, "clmPlateNumber");
                Assert.True(margin >= 0 && plates > 0);
                Pick(grid, 0);
                Assert.InRange(SideHeat(screen, 2) / Load(screen), 0.98, 1.02);
                // Unlike the refrigerant screens, both sides are checked against the load here.
                Assert.InRange(SideHeat(screen, 4) / Load(screen), 0.98, 1.02);

                Assert.True(Cell(Calculate(screen, "rdbRating", 2 * plates), 0, "clmMargin") > margin);
                // Performance: both outlets found for given flows; the two sides exchange the same heat.
                Ui.Find<RadioButton>(screen, "rdbPerformance").Checked = true;
                Ui.Find<ComboBox>(screen, "comboBoxPerformanceMode").SelectedIndex = 2;
                // Flows in kg/s are converted into the unit beside each flow box and written in
                // the current culture, as the user would type them.
                Type(screen, "mtbFlowSide1", FormUnits.ConvertFromBase(flow1, Ui.Find<Label>(screen, "lblFlowSide1Unit").Text).ToString(),
                    "mtbFlowSide2", FormUnits.ConvertFromBase(flow2, Ui.Find<Label>(screen, "lblFlowSide2Unit").Text).ToString());
                grid = Calculate(screen, "rdbPerformance", 2 * plates);
                Assert.InRange(Cell(grid, 0, "clmMargin"), -0.1, 0.1);
                Pick(grid, 0);
                // With the flows fixed instead of the load, the two sides' heat must still agree
                // within 2 percent.
                Assert.InRange(SideHeat(screen, 2) / SideHeat(screen, 4), 0.98, 1.02);
            };
            Screen<FormSinglePhaseHeatExchanger>(HeatExchangerFormType.SinglePhase, "General", "Single phase", (main, screen) =>
            {
                Type(screen, "mtbLoad", "60", "mtbInletTemp1", "100", "mtbOutletTemp1", "80", "mtbInletTemp2", "40", "mtbOutletTemp2", "50");
                // 0.7 and 1.4 kg/s for the 100 to 80 and 40 to 50 sides: twice the flow for half
                // the temperature change.
                run(screen, 0.7, 1.4);
            });
            Screen<FormSubcooler>(HeatExchangerFormType.Subcooler, "Heat pump", "Subcooler", (main, screen) =>
            {
                Type(screen, "mtbLoad", "10", "mtbInletTemp1", "50", "mtbOutletTemp1", "40", "mtbInletTemp2", "10", "mtbOutletTemp2", "20");
                run(screen, 0.75, 0.24);
            });
            Screen<FormDesuperheater>(HeatExchangerFormType.Desuperheater, "Heat pump", "Desuperheater", (main, screen) =>
            {
                // The desuperheater also takes a side-1 gas pressure, typed before its
                // temperatures.
                Type(screen, "mtbLoad", "10", "mtbGasPressure1", "1000", "mtbInletTemp1", "85", "mtbOutletTemp1", "65", "mtbInletTemp2", "40", "mtbOutletTemp2", "45");
                run(screen, 0.55, 0.48);
            });
            // Side 2 the hot side, end differences 15 and 40 K: the log mean 25 / ln(40 / 15) = 25.5 K and both NTU are positive.
            Screen<FormSinglePhaseHeatExchanger>(HeatExchangerFormType.SinglePhase, "General", "Single phase", (main, screen) =>
            {
                Type(screen, "mtbLoad", "60", "mtbInletTemp1", "20", "mtbOutletTemp1", "30", "mtbInletTemp2", "70", "mtbOutletTemp2", "35");
                // The LMTD box is filled from the typed temperatures before any calculation; the
                // end differences are 70 - 30 = 40 and 35 - 20 = 15.
                Assert.InRange(double.Parse(Ui.Find<MaskedTextBox>(screen, "mtbLMTD").Text), 25.4, 25.6);
                Assert.True(double.Parse(Ui.Find<MaskedTextBox>(screen, "mtbNTU1").Text) > 0 && double.Parse(Ui.Find<MaskedTextBox>(screen, "mtbNTU2").Text) > 0);
            });
        }

        [Fact]
        public void SinglePhasePerformanceFindsTheColdSide1OutletWithUnequalPasses()
        {
            Screen<FormSinglePhaseHeatExchanger>(HeatExchangerFormType.SinglePhase, "General", "Single phase", (main, screen) =>
            {
                // Side 1 is the cold side, one pass against two on the hot side 2.
                Type(screen, "mtbLoad", "60", "mtbInletTemp1", "40", "mtbOutletTemp1", "50", "mtbInletTemp2", "100", "mtbOutletTemp2", "80",
                    "comboBoxPassNumber1", "1", "comboBoxPassNumber2", "2");
                DataGridView grid = Calculate(screen, "rdbDesign");
                // Only the designed plate count is kept; the performance run below doubles it.
                int plates = (int)Cell(grid, 0, "clmPlateNumber");

                // Find the side 1 outlet of the larger unit: it lies between the inlets, beyond 50 degC.
                Ui.Find<RadioButton>(screen, "rdbPerformance").Checked = true;
                Ui.Find<ComboBox>(screen, "comboBoxPerformanceMode").SelectedIndex = 0;
                grid = Calculate(screen, "rdbPerformance", 2 * plates);
                Pick(grid, 0);
                // Twice the plates heat side 1 beyond the designed 50, but never up to the hot
                // inlet of 100.
                Assert.InRange(Detail(screen, "Outlet temperature", 2), 50.1, 99.9);
                Assert.InRange(SideHeat(screen, 2) / SideHeat(screen, 4), 0.98, 1.02);
            });
        }

        [Fact]
        public void ConcentrationOutsideTheFluidRangeIsMarkedNotCalculated()
        {
            Screen<FormEvaporator>(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", (main, screen) =>
            {
                // A size limit of 400 x 200 mm keeps B3-027 (310 x 111 mm) and drops B3-052 (526 x 119 mm).
                ChoosePlate(screen, "Optimum-BPHE");
                // units joins the unit names of all grid rows into one string, so Contains and
                // StartsWith check the list as a whole.
                Func<DataGridView, string> units = g => string.Join(" ", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["clmHeatExchanger"].Value));
                Assert.Contains("B3-052", units(Calculate(screen, "rdbDesign")));
                Ui.Find<CheckBox>(screen, "cbSizeLimitation").Checked = true;
                Type(screen, "mtbHeightLimitation", "400", "mtbWidthLimitation", "200");
                DataGridView grid = Calculate(screen, "rdbDesign");
                Assert.StartsWith("B3-027", units(grid));
                Assert.DoesNotContain("B3-052", units(grid));
                // The size limit is switched off again, so only the concentration decides the next
                // result.
                Ui.Find<CheckBox>(screen, "cbSizeLimitation").Checked = false;

                Ui.Find<ComboBox>(screen, "cbSide2Fluid").Text = "Ethylene glycol";
                // 80 percent glycol lies above the fluid's upper limit of 60.
                Type(screen, "mtbSide2FluidConcentration", "80");
                grid = Calculate(screen, "rdbDesign");
                Assert.Equal(0, grid.Rows.Count);
                MaskedTextBox box = Ui.Find<MaskedTextBox>(screen, "mtbSide2FluidConcentration");
                // The box is marked red, and its tooltip names the allowed range.
                Assert.Equal(Color.Red, box.BackColor);
                // ToolTipInputError is a non-public field of FormHeatExchanger, read through that
                // type because GetField does not return private fields declared on a base class.
                ToolTip tip = (ToolTip)typeof(FormHeatExchanger).GetField("ToolTipInputError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                // The limits of the shipped fluid list.
                Assert.EndsWith("(10 - 60)", tip.GetToolTip(box));
            });
        }

        [Fact]
        public void TemperatureCrossShowsTheProfile()
        {
            Screen<FormEvaporator>(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", (main, screen) =>
            {
                // An evaporating temperature of 14, above the brine inlet of 12, crosses the
                // temperature programme.
                Type(screen, "mtbInletTemp", "12", "mtbOutletTemp", "7", "mtbEvapTemp", "14");
                string message = null, high = null;
                // The callback copies the profile's labels into locals and closes the form, so the
                // assertions can run after Calculate returns.
                Ui.WhenShown<FormTempProfile>(profile =>
                {
                    message = Ui.Find<Label>(profile, "labelMessage").Text;
                    high = Ui.Find<Label>(profile, "labelTempHighLeft").Text + Ui.Find<Label>(profile, "labelTempHighRight").Text;
                    profile.Close();
                });
                DataGridView grid = Calculate(screen, "rdbDesign");
                Assert.Equal(0, grid.Rows.Count);
                Assert.False(string.IsNullOrEmpty(message));
                // The two high-side labels together must show the brine inlet of 12.
                Assert.Contains("12", high);
            });
        }

        [Fact]
        public void SelectedCandidateShowsDetailsDimensionsAndDrawing()
        {
            Screen<FormEvaporator>(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", (main, screen) =>
            {
                // No fields are typed, so design runs on the values the screen opens with.
                DataGridView grid = Calculate(screen, "rdbDesign");
                Pick(grid, 0);
                string unit = grid.Rows[0].Cells["clmHeatExchanger"].Value.ToString();
                DataGridView details = Ui.Find<DataGridView>(screen, "DataGridViewDetails");
                Assert.Contains(details.Rows.Cast<DataGridViewRow>(), r => unit.Equals(r.Cells[1].Value));
                // Column 3 of the heat load row is compared with the typed load in base units, to
                // one decimal.
                Assert.Equal(Load(screen), Detail(screen, "Heat load", 3), 1);

                DataGridView dimensions = Ui.Find<DataGridView>(screen, "dataGridViewDimensions");
                int plates = (int)Cell(grid, 0, "clmPlateNumber");
                // Row 1 of the dimensions grid belongs to the selected pack, and its column 0
                // holds the plate count as text.
                Assert.Equal(plates.ToString(), dimensions.Rows[1].Cells[0].Value);
                // Pack length and weight grow with the plates.
                Assert.True(double.Parse(dimensions.Rows[1].Cells[1].Value.ToString()) > plates);
                Assert.True(double.Parse(dimensions.Rows[1].Cells[3].Value.ToString()) > 0);
                Assert.Equal(unit, Ui.Find<Label>(screen, "labelHeatExchangerName").Text);
                Assert.NotNull(Ui.Find<PictureBox>(screen, "pictureBoxDimension").Image);
            });
        }
    }
}
