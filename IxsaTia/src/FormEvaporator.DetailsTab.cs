/*
 * Fills the evaporator details grid with the currently selected calculation result: general header
 * rows first, then operating parameters, then pressure drops, velocities and fluid properties.
 * Each value comes from the selected EvaporatorResults in base units and is converted through
 * FormUnits into the display unit. Where a value breaks a plate, fluid or limit rule, its cell is
 * turned red and given a localized tooltip. Rows are appended one at a time, and the running index
 * rowCount points at the row just added, so the order of blocks fixes the order of rows. The local
 * variable unit carries over between consecutive rows, so some rows rely on the unit set by the
 * row above them.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;

using CalculationLibrary;

#endregion using
namespace IxsaTia
{
    public partial class FormEvaporator : FormHeatExchanger
    {
        protected override void UpdateTabControlDetails(bool showWarning)
        {
            // The base implementation runs first. Every row below is addressed by rowCount
            // starting from index 0, which only matches the added rows if the grid holds no rows
            // when the first Add below runs.
            base.UpdateTabControlDetails(showWarning);

            // unitValue holds a figure in base units and value holds it after conversion. unit is
            // the current display unit; it is reassigned only when the quantity type changes, so
            // rows that skip the assignment reuse the unit of the row before.
            double unitValue = 0;
            double value = 0;
            string unit = "";
            string textValue = "";

            // Requires at least one selected row in DataGridViewSelection. A selected row with no
            // value in column 1 counts as an empty result, and the method returns with only what
            // the base call produced.
            if (DataGridViewSelection.SelectedRows[0].Cells[1].Value == null) //Skip empty Results
            {
                return;
            }

            // The cast throws InvalidCastException if SelectedResult is not an EvaporatorResults.
            EvaporatorResults hxResults = (EvaporatorResults)SelectedResult;
            // Decides, for each liquid/vapor property pair further down, which one of the two the
            // brine-side column shows.
            bool isFluid2Liquid = hxResults.IsFluid2Liquid;

            // One bold font instance is shared by all header cells that set it.
            Font secondColumnFont = new Font("Tahoma", 9, FontStyle.Bold);

            /* Heat Exchanger results */
            DataGridViewDetails.Rows.Add();
            // The first Add makes a blank spacer row at index 0. From here on, each block calls
            // Add and then increments rowCount, so rowCount always equals the index of the row
            // just added.
            int rowCount = 0;

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Header row: column 1 copies the name shown in the selection grid, and column 3 shows
            // the unit count followed by the connection mode text. cbUnitsConnectionMode must have
            // a selected item for the ToString call.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("HeatExchanger");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = DataGridViewSelection.SelectedRows[0].Cells[1].Value;
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = resHeat.GetString("Units");
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = hxResults.UnitNumber + " (" + cbUnitsConnectionMode.SelectedItem.ToString() + ")";

            DataGridViewDetails.Rows[rowCount].Cells[0].Style.Font = secondColumnFont;
            DataGridViewDetails.Rows[rowCount].Cells[1].Style.Font = secondColumnFont;
            DataGridViewDetails.Rows[rowCount].Cells[2].Style.Font = secondColumnFont;
            DataGridViewDetails.Rows[rowCount].Cells[3].Style.Font = secondColumnFont;

            // Blank spacer row between the two header blocks.
            DataGridViewDetails.Rows.Add();
            rowCount++;

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Column header for the parameter block. Column 2 is the refrigerant side, column 4
            // the brine side, and column 3 is kept for single values that belong to the whole
            // exchanger, such as heat load. Column 3 gets no bold font because it stays empty
            // here.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("CalcParameters");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = resHeat.GetString("RefSide");
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = resHeat.GetString("BriSide");

            DataGridViewDetails.Rows[rowCount].Cells[0].Style.Font = secondColumnFont;
            DataGridViewDetails.Rows[rowCount].Cells[1].Style.Font = secondColumnFont;
            DataGridViewDetails.Rows[rowCount].Cells[2].Style.Font = secondColumnFont;
            DataGridViewDetails.Rows[rowCount].Cells[4].Style.Font = secondColumnFont;

            //warning for EP
            if (hxResults.PlateType.Contains("EP") && !hxResults.Side1FluidName.Contains("R410A"))
            {
                // For EP plates, the refrigerant-side header is flagged unless the side 1 fluid
                // name contains "R410A". Contains is ordinal and case-sensitive, so a name spelled
                // in another case is still flagged.
                DataGridViewDetails[2, rowCount].Style.ForeColor = Color.Red;
                DataGridViewDetails[2, rowCount].ToolTipText = resHeat.GetString("warningFluidRangeEPpri");
            }
            // For EP plates, the brine-side header is flagged unless the side 2 name contains one
            // of the three listed fluids. For example, "Water" is flagged, while "Propylene glycol
            // 30%" passes because it contains an accepted name.
            if (hxResults.PlateType.Contains("EP") && !hxResults.Side2FluidName.Contains("Ethylene glycol") && !hxResults.Side2FluidName.Contains("Propylene glycol") && !hxResults.Side2FluidName.Contains("Ethanol"))
            {
                DataGridViewDetails[4, rowCount].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, rowCount].ToolTipText = resHeat.GetString("warningFluidRangeEPsec");
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Sets unit to the absolute temperature entry. The evaporation row below reuses it
            // without reassigning, so the two rows must stay together in this order.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("InletTemp");
            unit = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.InletTempSide1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.InletTempSide2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Evaporation temperature exists only for the refrigerant side, so columns 3 and 4
            // stay empty.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("EvapTemp");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.TempEvap;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";

            //Exceeding limit message from the calculation
            if (rdbPerformance.Checked && hxResults.Message.Contains("Exceeding") && mtbEvapTemp.Text == "")
            {
                // Flags the evaporation temperature only in performance mode, when the calculation
                // message contains "Exceeding" and the evaporation temperature box is empty. In
                // that case the shown temperature came from the calculation rather than from the
                // user, and the tooltip shows the raw message.
                DataGridViewDetails[2, rowCount].Style.ForeColor = Color.Red;
                DataGridViewDetails[2, rowCount].ToolTipText = hxResults.Message;
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Superheating is converted through the "TempDiff" entry rather than "Temp", so it
            // goes through the conversion for temperature differences. The outlet row below has to
            // switch back.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("SuperHeating");
            unit = FormUnits.UnitsSystemList["TempDiff"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.dTsh;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            rowCount++;
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("OutletTemp");
            // unit must be reset to "Temp" here because the superheating row left it at
            // "TempDiff".
            unit = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.OutletTempSide1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatTemp);

            // check for heat margin //show warning only if not clean
            if (rdbPerformance.Checked && Math.Abs(hxResults.HeatExchangerMargin) > 0.02)
            {
                // Reached only in performance mode when the absolute margin exceeds 0.02. For
                // example, a margin of 0.03 or -0.05 passes, while 0.015 does not. The warning is
                // then shown if the fouling box is empty or parses to a value above 0, so a typed
                // "0" suppresses it. The inner Text != "" test is already implied once the first
                // clause is false.
                if (mtbFoulingFactor.Text == "" || ((mtbFoulingFactor.Text != "") && strHelp.stringConverttoDouble(mtbFoulingFactor.Text) > 0))
                {
                    DataGridViewDetails[2, rowCount].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, rowCount].ToolTipText = resHeat.GetString("warningMargin");
                }
            }

            // The warning block above sets only style and tooltip and leaves unit alone, so
            // OutletTempSide2 is still converted as an absolute temperature.
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.OutletTempSide2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // The label is built from two separate resource strings joined by a space.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate");
            unit = FormUnits.UnitsSystemList["MassFlowRate"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            // When flow entry mode 0 is selected and the box holds text whose fore color differs
            // from resultTextBoxForeColor, the typed number is shown exactly as parsed, with no
            // ConvertFromBase. Otherwise the calculated base-unit flow is converted to the display
            // unit.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0 && mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
            {
                value = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
            }
            else
            {
                unitValue = hxResults.MassFlowSide1;
                value = FormUnits.ConvertFromBase(unitValue, unit);
            }

            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatMassFlowRate);

            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            // Same choice for the brine side, using its own combo box and text box. value is
            // overwritten either way, so nothing leaks from the refrigerant side.
            if (comboBoxFlowRateSelection2.SelectedIndex == 0 && mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                value = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
            }
            else
            {
                unitValue = hxResults.MassFlowSide2;
                value = FormUnits.ConvertFromBase(unitValue, unit);
            }
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatMassFlowRate);

            // check if a volumetric flowrate is there, if yes then show it
            if (hxResults.VolumetricFlowSide1 > 0 || hxResults.VolumetricFlowSide2 > 0)
            {
                // This row is added only if at least one side has a positive volumetric flow.
                // Because rowCount increments inside the block, every later row sits one index
                // lower when it is present.
                DataGridViewDetails.Rows.Add();
                rowCount++;
                DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate");
                unit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
                // A side with zero or negative volumetric flow gets an empty cell rather than a
                // formatted zero.
                if (hxResults.VolumetricFlowSide1 > 0)
                {
                    unitValue = hxResults.VolumetricFlowSide1;
                    value = FormUnits.ConvertFromBase(unitValue, unit);
                    DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatVolumetricFlowRate);
                }
                else
                {
                    DataGridViewDetails.Rows[rowCount].Cells[2].Value = "";
                }
                DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
                if (hxResults.VolumetricFlowSide2 > 0)
                {
                    unitValue = hxResults.VolumetricFlowSide2;
                    value = FormUnits.ConvertFromBase(unitValue, unit);
                    DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatVolumetricFlowRate);
                }
                else
                {
                    DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";
                }
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Heat load is one value for the whole exchanger, so it goes in the shared column 3
            // and both side columns stay empty.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("HeatLoad");
            unit = FormUnits.UnitsSystemList["Load"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = "";
            unitValue = hxResults.HeatExchangerLoad;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = value.ToString(FormUnits.FormatLoad);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // The LMTD label shows hxResults.MTD, converted as a temperature difference.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("LMTD");
            unit = FormUnits.UnitsSystemList["TempDiff"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = "";
            unitValue = hxResults.MTD;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = value.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Heat flux is also a single shared value in column 3.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("HeatFlux");
            unit = FormUnits.UnitsSystemList["HeatFlux"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = "";
            unitValue = hxResults.HeatFlux;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            // The limits 2000, 4000 and 20000 are converted from base into the same display unit
            // as value, so the test matches a comparison in base units. For an EP plate, 5000 or
            // 1500 is outside the 2000–4000 band and gets the EP warning, while 3000 passes. For
            // an EP plate inside the band, the else branch compares against 20000 and cannot fire,
            // so EP plates only ever get the EP warning. For other plates whose type lacks "B3",
            // 25000 exceeds 20000 and gets the general warning.
            if ((value > FormUnits.ConvertFromBase(4000, unit) || value < FormUnits.ConvertFromBase(2000, unit)) && hxResults.PlateType.Contains("EP"))
            {
                DataGridViewDetails[3, rowCount].Style.ForeColor = Color.Red;
                DataGridViewDetails[3, rowCount].ToolTipText = resHeat.GetString("warningHeatfluxEP");
            }
            else if (value > FormUnits.ConvertFromBase(20000, unit) && (!hxResults.PlateType.Contains("B3")))
            {
                DataGridViewDetails[3, rowCount].Style.ForeColor = Color.Red;
                DataGridViewDetails[3, rowCount].ToolTipText = resHeat.GetString("warningHeatflux");
            }

            // The style and tooltip are set before the value. Cell style does not depend on the
            // value, so this order is harmless.
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = value.ToString(FormUnits.FormatHeatFlux);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();

            rowCount++;

            // The label is the localized evaporation pressure text with the "Abs." prefix placed
            // in front of it.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = String.Format("Abs.{0}", resHeat.GetString("EvapPressure"));
            unit = FormUnits.UnitsSystemList["Pressure"];
            // Uses the "Pressure" entry. The pressure drop rows below switch to the separate
            // "PressureDrop" entry.
            unitValue = hxResults.PEvap;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";

            // A blank spacer row, followed by the column header row for the fluid properties
            // block.
            DataGridViewDetails.Rows.Add();
            rowCount++;
            DataGridViewDetails.Rows.Add();
            rowCount++;
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("PropertiesFluid");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = resHeat.GetString("RefSide");
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = resHeat.GetString("BriSide");

            DataGridViewDetails.Rows[rowCount].Cells[0].Style.Font = secondColumnFont;
            DataGridViewDetails.Rows[rowCount].Cells[1].Style.Font = secondColumnFont;
            DataGridViewDetails.Rows[rowCount].Cells[2].Style.Font = secondColumnFont;
            DataGridViewDetails.Rows[rowCount].Cells[4].Style.Font = secondColumnFont;

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Sets unit to "PressureDrop". The channel, port and distributor rows below reuse it
            // without reassigning.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("TotalDP");
            unit = FormUnits.UnitsSystemList["PressureDrop"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.PressureDropSide1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.PressureDropSide2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatPressure);

            //warning warn for every brine when Port Dp crossed 25% of overall pressure drop
            if (hxResults.ConnectionPressureDrop2 / hxResults.PressureDropSide2 * 100 > 25 && query_Bri.IsBrine(hxResults.Side2FluidName))
            {
                // The port share of the brine-side total, as a percentage. For example, a port
                // drop of 6 and a total of 20 give 30, which is above 25, so the cell is flagged
                // and the tooltip shows 30. With doubles, a zero total gives Infinity, which is
                // flagged if the port drop is positive, or NaN when both are zero, which fails the
                // test.
                double per = hxResults.ConnectionPressureDrop2 / hxResults.PressureDropSide2 * 100;
                DataGridViewDetails[4, rowCount].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, rowCount].ToolTipText = resHeat.GetString("warningDP1") + " " + per.ToString(FormUnits.FormatRe) + "% " + resHeat.GetString("warningDP2");
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Channel drop for both sides, using the same pressure drop unit.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("ChannelDP");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.ChannelPressureDrop1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.ChannelPressureDrop2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatPressure);

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Port drop for both sides, using the same pressure drop unit.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("PortDP");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.ConnectionPressureDrop1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.ConnectionPressureDrop2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatPressure);


            //warning warn for every brine when Port Dp crossed 25% of overall pressure drop
            if (hxResults.ConnectionPressureDrop2 / hxResults.PressureDropSide2 * 100 > 25 && query_Bri.IsBrine(hxResults.Side2FluidName))
            {
                // The same test as on the total row, applied again so that the port row's brine
                // cell turns red too. The two rows are always flagged together.
                double per = hxResults.ConnectionPressureDrop2 / hxResults.PressureDropSide2 * 100;
                DataGridViewDetails[4, rowCount].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, rowCount].ToolTipText = resHeat.GetString("warningDP1") + " " + per.ToString(FormUnits.FormatRe) + "% " + resHeat.GetString("warningDP2");
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // The distributor drop comes from dpRefdis and is shown only on the refrigerant side.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("DistributorDP");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.dpRefdis;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Switches unit to "Velocity". The channel velocity row below reuses it.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("PortVel");
            unit = FormUnits.UnitsSystemList["Velocity"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.PortRefinVelocity;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            // The refrigerant cell combines two velocities into one string: PortRefinVelocity
            // tagged as inlet and PortVelocity1 tagged as outlet, for example
            // "1.20(Inlet)/3.40(Outlet)" with localized words.
            textValue = value.ToString(FormUnits.FormatVelocity) + "(" + resHeat.GetString("Inlet") + ")/";
            unitValue = hxResults.PortVelocity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = textValue + value.ToString(FormUnits.FormatVelocity) + "(" + resHeat.GetString("Outlet") + ")";
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            // The brine side shows a single port velocity.
            unitValue = hxResults.PortVelocity2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatVelocity);

            // show warning when port velocity exceeds 7m/s
            if ((hxResults.PortVelocity2 > 7) && query_Bri.IsBrine(hxResults.Side2FluidName))
            {
                // The limit test uses the raw base-unit PortVelocity2 against 7, not the converted
                // figure. The tooltip, however, prints value, which at this point still holds the
                // converted PortVelocity2 from the lines just above, so this block must stay
                // directly after them.
                DataGridViewDetails[4, rowCount].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, rowCount].ToolTipText = resHeat.GetString("warningVel1") + " " + value.ToString(FormUnits.FormatVelocity) + unit + ", " + resHeat.GetString("warningVel2");
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Channel velocity reuses the "Velocity" unit set for the port row.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("ChannelVel");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.ChannelVelocity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatVelocity);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.ChannelVelocity2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatVelocity);

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // The Reynolds number is dimensionless and is shown only for the brine side, so the
            // unit and refrigerant cells are empty.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("ReyNumber");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = hxResults.Re2.ToString(FormUnits.FormatRe);

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Film heat transfer coefficient for both sides, using the "HTC" unit entry.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("FilmCoeff");
            unit = FormUnits.UnitsSystemList["HTC"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.FilmHTC1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatHTC);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.FilmHTC2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatHTC);

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Sets the absolute temperature unit, which the reference temperature row below
            // reuses.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("AveWallTemp");
            unit = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.WallTempAve1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.WallTempAve2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Reference temperatures for both sides, using the "Temp" unit set one row above.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("RefTemp");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.ReferTemp1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.ReferTemp2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // The refrigerant column always shows both the liquid and the vapor value. The brine
            // column fills the liquid row only when isFluid2Liquid is true, and the vapor row only
            // when it is false. Together the two rows show exactly one brine value; the same
            // pattern repeats for density, heat capacity and conductivity.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("LiqViscosity");
            unit = FormUnits.UnitsSystemList["Viscosity"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.LiquidViscosity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            if (isFluid2Liquid)
            {
                unitValue = hxResults.LiquidViscosity2;
                value = FormUnits.ConvertFromBase(unitValue, unit);
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatViscosity);
            }
            else
            {
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("VapViscosity");
            // Reuses the viscosity unit, with the opposite isFluid2Liquid branch from the liquid
            // row above.
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.VaporViscosity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            if (isFluid2Liquid)
            {
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";
            }
            else
            {
                unitValue = hxResults.VaporViscosity2;
                value = FormUnits.ConvertFromBase(unitValue, unit);
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatViscosity);
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Density pair, following the same liquid/vapor rule as viscosity.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("LiqDensity");
            unit = FormUnits.UnitsSystemList["Density"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.LiquidDensity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatDensity);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            if (isFluid2Liquid)
            {
                unitValue = hxResults.LiquidDensity2;
                value = FormUnits.ConvertFromBase(unitValue, unit);
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatDensity);
            }
            else
            {
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Reuses the density unit, with the brine value shown only when side 2 is not liquid.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("VapDensity");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.VaporDensity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatDensity);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            if (isFluid2Liquid)
            {
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";
            }
            else
            {
                unitValue = hxResults.VaporDensity2;
                value = FormUnits.ConvertFromBase(unitValue, unit);
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatDensity);
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Heat capacity pair, using the "SpecificHeatCapacity" unit.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("LiqCp");
            unit = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.LiquidHeatCapacity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatHeatCapacity);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            if (isFluid2Liquid)
            {
                unitValue = hxResults.LiquidHeatCapacity2;
                value = FormUnits.ConvertFromBase(unitValue, unit);
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatHeatCapacity);
            }
            else
            {
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Reuses the heat capacity unit, with the brine value shown only when side 2 is not
            // liquid.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("VapCp");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.VaporHeatCapacity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatHeatCapacity);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            if (isFluid2Liquid)
            {
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";
            }
            else
            {
                unitValue = hxResults.VaporHeatCapacity2;
                value = FormUnits.ConvertFromBase(unitValue, unit);
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatHeatCapacity);
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Thermal conductivity pair, using the "ThermalConductivity" unit.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("LiqThermCond");
            unit = FormUnits.UnitsSystemList["ThermalConductivity"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.LiquidThermalConductivity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            if (isFluid2Liquid)
            {
                unitValue = hxResults.LiquidThermalConductivity2;
                value = FormUnits.ConvertFromBase(unitValue, unit);
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatThermalConductivity);
            }
            else
            {
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Reuses the conductivity unit, with the brine value shown only when side 2 is not
            // liquid.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("VapThermCond");
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.VaporThermalConductivity1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            if (isFluid2Liquid)
            {
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";
            }
            else
            {
                unitValue = hxResults.VaporThermalConductivity2;
                value = FormUnits.ConvertFromBase(unitValue, unit);
                DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatThermalConductivity);
            }

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Latent heat is shown only for the refrigerant side and uses the "SpecificEnergy"
            // unit.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("LatentHeat");
            unit = FormUnits.UnitsSystemList["SpecificEnergy"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.LatenHeat1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatLatenHeat);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            rowCount++;
            // Port diameters for both sides, using the "Lengthmm" unit entry and its format.
            DataGridViewDetails.Rows[rowCount].Cells[0].Value = resHeat.GetString("PortDia");
            unit = FormUnits.UnitsSystemList["Lengthmm"];
            DataGridViewDetails.Rows[rowCount].Cells[1].Value = unit;
            unitValue = hxResults.portDiameter1;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[2].Value = value.ToString(FormUnits.FormatLengthmm);
            DataGridViewDetails.Rows[rowCount].Cells[3].Value = "";
            unitValue = hxResults.portDiameter2;
            value = FormUnits.ConvertFromBase(unitValue, unit);
            DataGridViewDetails.Rows[rowCount].Cells[4].Value = value.ToString(FormUnits.FormatLengthmm);

            // Clears the selection so the freshly filled grid shows no highlighted cell.
            DataGridViewDetails.ClearSelection();

        }
    }
}
