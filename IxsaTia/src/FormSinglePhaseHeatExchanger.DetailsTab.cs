/*
 * Fills the details grid for the exchanger picked in the selection grid, using five columns:
 * label, display unit, side 1 value, a middle column for values shared by both sides, and side 2
 * value. Most figures come from the selected result object in base units and are converted through
 * FormUnits into the active unit system. Some rows instead echo the text still present in the
 * input controls. Rows are appended in a fixed order and addressed by a running index. Cells that
 * exceed a limit are painted red and given an explanatory tooltip. The base implementation runs
 * first, and this part only appends rows after it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Data.OleDb;
using System.Diagnostics.Eventing;
using System.Resources;
using System.Drawing.Drawing2D;
using CalculationLibrary;
using eQuotation;



namespace IxsaTia
{
    public partial class FormSinglePhaseHeatExchanger : FormHeatExchanger
    {
        #region Details
        /// <summary>
        /// The flag is passed straight to the base implementation. This override adds nothing when
        /// the selected row's second cell is null. Otherwise it requires SelectedResult to be a
        /// SinglePhaseHeatExchangerResults, because the cast below throws for any other result
        /// type.
        /// </summary>
        protected override void UpdateTabControlDetails(bool showWarning)
        {
            // The base call must finish before any rows are added here. The running index below
            // starts from zero, so the rows written in this method line up with i only when the
            // grid holds no rows at this point.
            base.UpdateTabControlDetails(showWarning);

            // Reading SelectedRows[0] needs at least one selected row. A null in the second cell
            // means there is no exchanger name to report, so the grid is left as the base call
            // made it.
            if (DataGridViewSelection.SelectedRows[0].Cells[1].Value == null)
                return;

            // Value holds a figure in base units as stored in the result. Qty holds the same
            // figure after ConvertFromBase into Unit, or a parsed input figure. Unit is the
            // display unit of the row being built; each row group reassigns it, and some later
            // rows reuse the previous one.
            double Qty;
            // i always names the last row appended. Every Rows.Add below is paired with i++ except
            // the very first one, so after the opening pair i is 1 and row 0 stays blank above the
            // heading.
            int i = 0;
            double Value = 0;
            string Unit = "";
            // The result is cast once, and nearly every per-side figure below is read from this
            // typed reference.
            SinglePhaseHeatExchangerResults tempresult = (SinglePhaseHeatExchangerResults)SelectedResult;

            // One bold font object is shared by all heading cells in the report.
            Font font = new Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
            DataGridViewDetails.Rows.Add();
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("HeatExchanger");
            // The exchanger name is copied directly from the selection grid cell that was tested
            // for null above.
            DataGridViewDetails.Rows[i].Cells[1].Value = DataGridViewSelection.SelectedRows[0].Cells[1].Value;
            DataGridViewDetails.Rows[i].Cells[2].Value = resHeat.GetString("Units");
            // The unit count is followed by the connection mode in brackets. For example,
            // UnitNumber 2 gives 2 followed by the current text of the connection-mode combo
            // inside parentheses.
            DataGridViewDetails.Rows[i].Cells[3].Value = tempresult.UnitNumber.ToString() + " (" + cbUnitsConnectionMode.SelectedItem.ToString() + ")";
            DataGridViewDetails.Rows[i].Cells[0].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[1].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[2].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[3].Style.Font = font;
            // This empty row separates the heading from the calculation-parameter table. Only i
            // moves, and nothing is written to the row.
            DataGridViewDetails.Rows.Add();
            i++;

            DataGridViewDetails.Rows.Add();
            i++;
            // These are the column headers of the parameter table. Column 3 stays empty and is not
            // bolded, because per-side rows leave it blank and only shared values are written
            // there.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("CalcParameters");
            DataGridViewDetails.Rows[i].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[i].Cells[2].Value = resHeat.GetString("Side1");
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            DataGridViewDetails.Rows[i].Cells[4].Value = resHeat.GetString("Side2");
            DataGridViewDetails.Rows[i].Cells[0].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[1].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[2].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[4].Style.Font = font;


            DataGridViewDetails.Rows.Add();
            i++;
            // The row label is taken from the flow group box caption, so it follows whatever text
            // that control shows.
            DataGridViewDetails.Rows[i].Cells[0].Value = FlowGroupBox.Text;
            DataGridViewDetails.Rows[i].Cells[1].Value = "";
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            // The flow arrangement is a single value, so it goes in the middle column. Any state
            // other than co-current is reported with the counter-current radio button's text.
            if (rdbCoCurrent.Checked)
            {
                DataGridViewDetails.Rows[i].Cells[3].Value = rdbCoCurrent.Text;
            }
            else
            {
                DataGridViewDetails.Rows[i].Cells[3].Value = rdbCounter.Text;
            }
            DataGridViewDetails.Rows[i].Cells[4].Value = "";

            // Temperature
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("InletTemp");
            // Unit is fetched once here and reused for the outlet row below, so both temperature
            // rows share the same display unit.
            Unit = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.InletTempSide1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.InletTempSide2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("OutletTemp");
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.OutletTempSide1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.OutletTempSide2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatTemp);
            // In performance mode, a result message containing Exceeding marks an outlet
            // temperature. The side whose outlet box was left empty is coloured red, with the
            // message as its tooltip. Side 1 is checked first, so when both boxes are empty only
            // side 1 is marked. When neither box is empty, nothing is marked.
            if (rdbPerformance.Checked && tempresult.Message.Contains("Exceeding"))
            {
                if (mtbOutletTemp1.Text == "")
                {
                    DataGridViewDetails[2, i].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, i].ToolTipText = tempresult.Message;
                }
                else if (mtbOutletTemp2.Text == "")
                {
                    DataGridViewDetails[4, i].Style.ForeColor = Color.Red;
                    DataGridViewDetails[4, i].ToolTipText = tempresult.Message;
                }
            }

            // Flowrate
            DataGridViewDetails.Rows.Add();
            i++;
            // The row label joins two resource strings with a space, so the mass and volumetric
            // rows share the Flowrate text.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate");
            Unit = FormUnits.UnitsSystemList["MassFlowRate"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            // Input text is shown when the flow-rate combo selects index 0, the side's box is not
            // empty, and its text colour differs from resultTextBoxForeColor. In that case the
            // text is parsed and shown without ConvertFromBase. Otherwise the result's base value
            // is converted. Text drawn in resultTextBoxForeColor is therefore never echoed here.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0 && mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                Qty = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
            else
            {
                Value = tempresult.MassFlowSide1;
                Qty = FormUnits.ConvertFromBase(Value, Unit);
            }
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatMassFlowRate);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            // Side 2 applies the same test independently, using its own combo and box. One side
            // can therefore show typed input while the other shows a converted result.
            if (comboBoxFlowRateSelection2.SelectedIndex == 0 && mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                Qty = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
            else
            {
                Value = tempresult.MassFlowSide2;
                Qty = FormUnits.ConvertFromBase(Value, Unit);
            }
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatMassFlowRate);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate");
            Unit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            // This row uses the same rule as the mass row but is keyed on combo index 1. A side
            // entered as mass flow falls to the else branch and shows the result's converted
            // volumetric flow instead.
            if (comboBoxFlowRateSelection1.SelectedIndex == 1 && mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                Qty = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
            else
            {
                Value = tempresult.VolumetricFlowSide1;
                Qty = FormUnits.ConvertFromBase(Value, Unit);
            }
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatVolumetricFlowRate);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            if (comboBoxFlowRateSelection2.SelectedIndex == 1 && mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                Qty = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
            else
            {
                Value = tempresult.VolumetricFlowSide2;
                Qty = FormUnits.ConvertFromBase(Value, Unit);
            }
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatVolumetricFlowRate);

            // Pressure
            DataGridViewDetails.Rows.Add();
            i++;
            // The label comes from the maximum-pressure-drop label on the input panel rather than
            // from the resource file.
            DataGridViewDetails.Rows[i].Cells[0].Value = lblMaxPressDrop.Text;
            Unit = FormUnits.UnitsSystemList["PressureDrop"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            // The allowed pressure drop is echoed from the input boxes only in design mode, as raw
            // text with no unit conversion. In every other mode both side columns show --.
            if (rdbDesign.Checked)
            {
                DataGridViewDetails.Rows[i].Cells[2].Value = mtbPressDrop1.Text;
                DataGridViewDetails.Rows[i].Cells[4].Value = mtbPressDrop2.Text;
            }
            else
            {
                DataGridViewDetails.Rows[i].Cells[2].Value ="--";
                DataGridViewDetails.Rows[i].Cells[4].Value = "--";
            }
            DataGridViewDetails.Rows[i].Cells[3].Value = "";

            DataGridViewDetails.Rows.Add();
            i++;
            // In the outlet saturation pressure row, each side shows its gas-pressure box text
            // exactly as typed, or -- when that box is empty.
            DataGridViewDetails.Rows[i].Cells[0].Value = string.Format("Abs.{0}", resHeat.GetString("SatPressure")) + " - " + resHeat.GetString("Outlet");
            Unit = FormUnits.UnitsSystemList["Pressure"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;

            if (mtbGasPressure1.Text != "")
            {
                DataGridViewDetails.Rows[i].Cells[2].Value = mtbGasPressure1.Text;
            }
            else
            {
                DataGridViewDetails.Rows[i].Cells[2].Value = "--";
            }
            if (mtbGasPressure2.Text != "")
            {
                DataGridViewDetails.Rows[i].Cells[4].Value = mtbGasPressure2.Text;
            }
            else
            {
                DataGridViewDetails.Rows[i].Cells[4].Value = "--";
            }
            DataGridViewDetails.Rows[i].Cells[3].Value = "";

            //Heat Load and Area
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("Technical");
            DataGridViewDetails.Rows[i].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[i].Cells[2].Value = resHeat.GetString("Side1");
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            DataGridViewDetails.Rows[i].Cells[4].Value = resHeat.GetString("Side2");
            DataGridViewDetails.Rows[i].Cells[0].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[1].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[2].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[4].Style.Font = font;
            DataGridViewDetails.Rows.Add();
            i++;
            // Heat load, total area, MTD, coefficients and heat flux belong to the exchanger as a
            // whole. Each of these rows writes only the middle column and leaves both side columns
            // empty.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("HeatLoad");
            Unit = FormUnits.UnitsSystemList["Load"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            Value = tempresult.HeatExchangerLoad;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[3].Value = Qty.ToString(FormUnits.FormatLoad);
            DataGridViewDetails.Rows[i].Cells[4].Value = "";
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("TotalArea");
            Unit = FormUnits.UnitsSystemList["Area"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            Value = tempresult.HeatExchangerArea;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[3].Value = Qty.ToString(FormUnits.FormatArea);
            DataGridViewDetails.Rows[i].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = "MTD";
            // MTD is converted with the TempDiff unit, which differs from the Temp unit, but it is
            // formatted with the temperature format string.
            Unit = FormUnits.UnitsSystemList["TempDiff"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            Value = tempresult.MTD;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[3].Value = Qty.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[4].Value = "";
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("HTC(A/R)");
            Unit = FormUnits.UnitsSystemList["HTC"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            // The available and required coefficients are each converted separately and joined
            // with a slash in one cell, available first. Both are read from SelectedResult, which
            // is the same object tempresult refers to.
            Value = SelectedResult.AvailableHeatTransferCoefficient;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            string temp = Qty.ToString(FormUnits.FormatRe) + "/";
            Value = SelectedResult.RequiredHeatTransferCoefficient;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[3].Value = temp + Qty.ToString(FormUnits.FormatRe);
            DataGridViewDetails.Rows[i].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("HeatFlux");
            Unit = FormUnits.UnitsSystemList["HeatFlux"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            Value = tempresult.HeatFlux;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[3].Value = Qty.ToString(FormUnits.FormatHeatFlux);
            DataGridViewDetails.Rows[i].Cells[4].Value = "";

            // Pressure Drops.
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("TotalDP");
            // This PressureDrop unit stays in Unit for the channel and port pressure-drop rows
            // that follow, because neither of those rows reassigns it.
            Unit = FormUnits.UnitsSystemList["PressureDrop"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.PressureDropSide1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.PressureDropSide2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatPressure);
            // Side 1 is flagged only for plate types whose first character is X or that contain
            // XBDW. The test divides connection pressure drop by total pressure drop in base units
            // and scales by 100. For example, 30 over 100 gives 30, which is above the limit of
            // 25, so the side 1 cell turns red and its tooltip quotes 30 with a percent sign.
            if (tempresult.PlateType.Substring(0, 1) == "X" || tempresult.PlateType.Contains("XBDW"))
            {
                if ((tempresult.ConnectionPressureDrop1 / tempresult.PressureDropSide1) * 100 > 25)
                {
                    Value = (tempresult.ConnectionPressureDrop1 / tempresult.PressureDropSide1) * 100;
                    temp = Value.ToString(FormUnits.FormatRe);

                    DataGridViewDetails[2, i].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, i].ToolTipText = resHeat.GetString("warningDP3") + " " + temp + "%" + " " + resHeat.GetString("warningDP2");
                }

            }
            // Side 2 uses the same 25 percent ratio test, regardless of plate type. It is flagged
            // only when query_Bri reports the side 2 fluid name as a brine.
            if ((tempresult.ConnectionPressureDrop2 / tempresult.PressureDropSide2) * 100 > 25 && query_Bri.IsBrine(tempresult.Side2FluidName))
            {
                Value = (tempresult.ConnectionPressureDrop2 / tempresult.PressureDropSide2) * 100;
                temp = Value.ToString(FormUnits.FormatRe);

                DataGridViewDetails[4, i].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, i].ToolTipText = resHeat.GetString("warningDP1") + " " + temp + "%" + " " + resHeat.GetString("warningDP2");
            }

            DataGridViewDetails.Rows.Add();
            i++;
            // The channel pressure drop row keeps the PressureDrop unit set for the total row, so
            // moving these rows above it would leave the wrong unit in Unit.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("ChannelDP");
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.ChannelPressureDrop1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.ChannelPressureDrop2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatPressure);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("PortDP");
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            // The port pressure drop is the same ConnectionPressureDrop value used as the
            // numerator in the ratio warnings.
            Value = tempresult.ConnectionPressureDrop1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.ConnectionPressureDrop2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatPressure);
            // The same two ratio checks are repeated here, so the port pressure-drop cells carry
            // the red warning as well as the total pressure-drop cells.
            if (tempresult.PlateType.Substring(0, 1) == "X" || tempresult.PlateType.Contains("XBDW"))
            {
                if ((tempresult.ConnectionPressureDrop1 / tempresult.PressureDropSide1) * 100 > 25)
                {
                    Value = (tempresult.ConnectionPressureDrop1 / tempresult.PressureDropSide1) * 100;
                    temp = Value.ToString(FormUnits.FormatRe);

                    DataGridViewDetails[2, i].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, i].ToolTipText = resHeat.GetString("warningDP3") + " " + temp + "%" + " " + resHeat.GetString("warningDP2");
                }

            }
            if ((tempresult.ConnectionPressureDrop2 / tempresult.PressureDropSide2) * 100 > 25 && query_Bri.IsBrine(tempresult.Side2FluidName))
            {
                Value = (tempresult.ConnectionPressureDrop2 / tempresult.PressureDropSide2) * 100;
                temp = Value.ToString(FormUnits.FormatRe);
                DataGridViewDetails[4, i].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, i].ToolTipText = resHeat.GetString("warningDP1") + " " + temp + "%" + " " + resHeat.GetString("warningDP2");
            }
            // Port Diameter.
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("PortDia");
            // Port diameter uses the Lengthmm unit together with its own format string.
            Unit = FormUnits.UnitsSystemList["Lengthmm"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.portDiameter1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatLengthmm);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.portDiameter2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatLengthmm);
            //Velocity.
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("PortVel");
            Unit = FormUnits.UnitsSystemList["Velocity"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.PortVelocity1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatVelocity);
            // The limit of 7 is compared with the velocity in base units, not with the converted
            // Qty. The tooltip, however, quotes the converted Qty followed by the unit name. Side
            // 1 again requires the X plate-type test.
            if (tempresult.PlateType.Substring(0, 1) == "X" || tempresult.PlateType.Contains("XBDW"))
            {
                if (tempresult.PortVelocity1 > 7)
                {
                    DataGridViewDetails[2, i].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, i].ToolTipText = resHeat.GetString("warningVel3") + " " + Qty.ToString(FormUnits.FormatVelocity) + Unit + ", " + resHeat.GetString("warningVel2");

                }
            }
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.PortVelocity2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatVelocity);
            // Side 2 velocity is flagged only when the side 2 fluid is a brine, using the same
            // limit of 7 in base units.
            if (tempresult.PortVelocity2 > 7 && query_Bri.IsBrine(tempresult.Side2FluidName))
            {

                DataGridViewDetails[4, i].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, i].ToolTipText = resHeat.GetString("warningVel1") + " " + Qty.ToString(FormUnits.FormatVelocity) + Unit + ", " + resHeat.GetString("warningVel2");

            }

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("ChannelVel");
            // Channel velocity reuses the Velocity unit that was set for the port row.
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.ChannelVelocity1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatVelocity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.ChannelVelocity2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatVelocity);

            // Film Coefficients.
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("FilmCoeff");
            // Film coefficients fetch the HTC unit again and use FormatHTC, unlike the combined
            // coefficient row, which uses FormatRe.
            Unit = FormUnits.UnitsSystemList["HTC"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.FilmHTC1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatHTC);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.FilmHTC2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatHTC);

            // NTU.
            DataGridViewDetails.Rows.Add();
            i++;
            // NTU has no unit, so the unit cell is empty. The base value is printed without
            // conversion, using the thermal-conductivity format string.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("NTU");
            DataGridViewDetails.Rows[i].Cells[1].Value = "";
            Value = tempresult.NTU1;
            DataGridViewDetails.Rows[i].Cells[2].Value = Value.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.NTU2;
            DataGridViewDetails.Rows[i].Cells[4].Value = Value.ToString(FormUnits.FormatThermalConductivity);

            // Properties
            DataGridViewDetails.Rows.Add();
            i++;
            // A blank row comes first, then the header of the fluid-properties table.
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("PropertiesFluid");
            DataGridViewDetails.Rows[i].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[i].Cells[2].Value = resHeat.GetString("Side1");
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            DataGridViewDetails.Rows[i].Cells[4].Value = resHeat.GetString("Side2");
            DataGridViewDetails.Rows[i].Cells[0].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[1].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[2].Style.Font = font;
            DataGridViewDetails.Rows[i].Cells[4].Style.Font = font;
            DataGridViewDetails.Rows.Add();
            i++;
            // Each side's fluid cell appends at most one qualifier in brackets, chosen in order:
            // gas pressure, then Ts, then concentration. The qualifier is followed by the text of
            // its unit label. For example, with empty gas-pressure and Ts boxes, concentration
            // text 30 and a label reading %, the cell shows the fluid name followed by (30%). With
            // all three boxes empty, only the fluid name is shown.
            DataGridViewDetails.Rows[i].Cells[0].Value = lblFluid.Text;
            DataGridViewDetails.Rows[i].Cells[1].Value = "";
            if (mtbGasPressure1.Text != "")
            {
                DataGridViewDetails.Rows[i].Cells[2].Value = cbSide1Fluid.Text + "(" + mtbGasPressure1.Text + lblGasPressure1Unit.Text + ")";
            }
            else if (mtbTs1.Text != "")
            {
                DataGridViewDetails.Rows[i].Cells[2].Value = cbSide1Fluid.Text + "(" + mtbTs1.Text + lblTs1Unit.Text + ")";
            }
            else if (mtbSide1FluidConcentration.Text != "")
            {
                DataGridViewDetails.Rows[i].Cells[2].Value =  cbSide1Fluid.Text + "(" + mtbSide1FluidConcentration.Text + lblSide1Concentration.Text + ")";
            }
            else
            {
                DataGridViewDetails.Rows[i].Cells[2].Value =  cbSide1Fluid.Text;
            }
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            // Side 2 follows the same priority using its own boxes and labels, so the two sides
            // may show different kinds of qualifier.
            if (mtbGasPressure2.Text != "")
            {
                DataGridViewDetails.Rows[i].Cells[4].Value = cbSide2Fluid.Text + "(" + mtbGasPressure2.Text + lblGasPressure2Unit.Text + ")";
            }
            else if (mtbTs2.Text != "")
            {
                DataGridViewDetails.Rows[i].Cells[4].Value = cbSide2Fluid.Text + "(" + mtbTs2.Text + lblTs2Unit.Text + ")";
            }
            else if (mtbSide2FluidConcentration.Text != "")
            {
                DataGridViewDetails.Rows[i].Cells[4].Value = cbSide2Fluid.Text + "(" + mtbSide2FluidConcentration.Text + lblSide2Concentration.Text + ")";
            }
            else
            {
                DataGridViewDetails.Rows[i].Cells[4].Value = cbSide2Fluid.Text;
            }

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("ReyNumber");
            DataGridViewDetails.Rows[i].Cells[1].Value = "";
            // Reynolds numbers are dimensionless and are printed straight from the result without
            // conversion.
            DataGridViewDetails.Rows[i].Cells[2].Value = tempresult.Re1.ToString(FormUnits.FormatRe);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            DataGridViewDetails.Rows[i].Cells[4].Value = tempresult.Re2.ToString(FormUnits.FormatRe);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("RefTemp");
            // The reference temperature row fetches the Temp unit again, because Unit was last set
            // to HTC for the film coefficient row.
            Unit = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.ReferTemp1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.ReferTemp2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("AveWallTemp");
            Unit = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            // The wall temperature uses the same Temp unit and format as the reference temperature
            // row above it.
            Value = tempresult.WallTempAve1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.WallTempAve2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("Viscosity");
            // Bulk viscosity and wall viscosity, in the next row, each fetch the Viscosity unit
            // and share the same format string.
            Unit = FormUnits.UnitsSystemList["Viscosity"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.Viscosity1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.Viscosity2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatViscosity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("ViscosityWall");
            Unit = FormUnits.UnitsSystemList["Viscosity"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.WallViscosity1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.WallViscosity2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatViscosity);

            DataGridViewDetails.Rows.Add();
            i++;
            // Density, specific heat and thermal conductivity all follow the same pattern: fetch
            // the unit, convert each side's base value, and format it with the matching FormUnits
            // string.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("Density");
            Unit = FormUnits.UnitsSystemList["Density"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.Density1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatDensity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.Density2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatDensity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("HeatCp");
            Unit = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.Cp1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatHeatCapacity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.Cp2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatHeatCapacity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("ThermCond");
            Unit = FormUnits.UnitsSystemList["ThermalConductivity"];
            DataGridViewDetails.Rows[i].Cells[1].Value = Unit;
            Value = tempresult.ThermalConductivity1;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[2].Value = Qty.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            Value = tempresult.ThermalConductivity2;
            Qty = FormUnits.ConvertFromBase(Value, Unit);
            DataGridViewDetails.Rows[i].Cells[4].Value = Qty.ToString(FormUnits.FormatThermalConductivity);

            // Clearing the selection after all rows are written leaves no cell highlighted in the
            // finished grid.
            DataGridViewDetails.ClearSelection();
        }
        #endregion Details
    }
}
