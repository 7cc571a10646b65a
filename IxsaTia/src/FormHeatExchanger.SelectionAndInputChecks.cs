/*
 * Builds the Selection tab's result grid and warning text, and runs the input panel:
 * calculation-mode radio buttons, fluid combo boxes, size limits, layout on resize, and cleanup of
 * numeric text boxes. UpdateSelectionList walks HeatExchangerResultsList and skips entries with an
 * empty PlateType. For every other entry it can merge in rule-based warnings from
 * UpdateSelectionWarning, stores rated pressures and port diameters on the item, and fills grid
 * cells with values converted from base units through FormUnits. The fluid handlers use a naming
 * rule from GetFluidName: the name ends in "-T" for a refrigerant ID and "-F" otherwise, and
 * callers test the last character and then strip two. The Leave handlers tidy typed values with
 * the TextBox*Check helpers, which empty the box when the text does not parse as a number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using eQuotation;
using CalculationLibrary;
using System.Linq;
using IxsaTia.Properties;
using System.Net.NetworkInformation;

namespace IxsaTia
{
    /// <summary>
    /// Allows some calculation of BPHE or MPHE
    /// </summary>
    public partial class FormHeatExchanger : Form
    {
        /// <summary>
        /// Update the warnings in Selection tab
        /// </summary>
        /// <param name="tmpResultsItem">Single result item (HeatExchangerResults)</param>
        /// <returns>List of warning messages</returns>
        public virtual String UpdateSelectionWarning(HeatExchangerResults tmpResultsItem)
        {
            Double tmpSpeedValue;
            Double tmpSpeedValue_Converted;
            String tmpSpeedUnit = "";
            // The first rule that fires sets warning; each later one appends after "\r\n" and a
            // space. The result is therefore empty exactly when no rule fired, and
            // UpdateSelectionList tests for that.
            String warning = "";

            // Applies only to evaporators whose plate type starts with "B3", does not contain "Q",
            // and has more than 30 plates. PlateType needs at least two characters for the
            // Substring call.
            if (HeatExchangerType == "Evaporator" && tmpResultsItem.PlateType.Substring(0, 2) == "B3" && !tmpResultsItem.PlateType.Contains("Q") && tmpResultsItem.PlateNumber > 30)
            {
                warning = resHeat.GetString("warningB3PlateNumber30");
            }

            // Side-2 brine port velocity is compared with 7 in base units. The message shows the
            // actual velocity converted to the current unit system, followed by the unit string
            // from UnitsSystemList.
            if (tmpResultsItem.PortVelocity2 > 7 && query_Bri.IsBrine(tmpResultsItem.Side2FluidName))
            {
                tmpSpeedUnit = FormUnits.UnitsSystemList["Velocity"];
                tmpSpeedValue = tmpResultsItem.PortVelocity2;
                tmpSpeedValue_Converted = FormUnits.ConvertFromBase(tmpSpeedValue, tmpSpeedUnit);
                tmpSpeedValue = FormUnits.ConvertFromBase(7, tmpSpeedUnit);
                String newWarning = resHeat.GetString("warningVel1") + " " + tmpSpeedValue_Converted.ToString(FormUnits.FormatVelocity) + tmpSpeedUnit
                    + ", " + resHeat.GetString("warningVel2");
                warning = warning != "" ? string.Format("{0} \r\n {1}", warning, newWarning) : newWarning;
            }

            else if (tmpResultsItem.ConnectionPressureDrop2 / tmpResultsItem.PressureDropSide2 * 100 > 25 && query_Bri.IsBrine(tmpResultsItem.Side2FluidName))
            {
                // Reached only when the velocity rule above did not fire, so at most one of these
                // two side-2 brine warnings appears. The value is the connection's share of the
                // side-2 pressure drop: a connection drop of 30 over a total of 100 gives 30,
                // which is above 25 and is shown with FormatRe and a percent sign.
                tmpSpeedValue = (tmpResultsItem.ConnectionPressureDrop2 / tmpResultsItem.PressureDropSide2) * 100;
                String newWarning = resHeat.GetString("warningDP1") + " " + tmpSpeedValue.ToString(FormUnits.FormatRe) + "% "
                    + resHeat.GetString("warningDP2");
                warning = warning != "" ? string.Format("{0} \r\n {1}", warning, newWarning) : newWarning;
            }

            // Plate types containing "EP" warn when heat flux falls outside 2000 to 4000 in base
            // units, for example 4100 or 1900. The message shows the actual flux in the current
            // unit.
            if (tmpResultsItem.PlateType.Contains("EP"))
            {
                if (tmpResultsItem.HeatFlux > 4000 || tmpResultsItem.HeatFlux < 2000)
                {
                    tmpSpeedUnit = FormUnits.UnitsSystemList["HeatFlux"];
                    tmpSpeedValue = tmpResultsItem.HeatFlux;
                    tmpSpeedValue_Converted = FormUnits.ConvertFromBase(tmpSpeedValue, tmpSpeedUnit);
                    tmpSpeedValue = FormUnits.ConvertFromBase(4500, tmpSpeedUnit);
                    double tmpConvertedValue = FormUnits.ConvertFromBase(2200, tmpSpeedUnit);
                    String newWarning = resHeat.GetString("warningHeatfluxEP1") + " " + tmpSpeedValue_Converted.ToString(FormUnits.FormatHeatFlux) + tmpSpeedUnit +
                        ", " + resHeat.GetString("warningHeatfluxEP2");
                    warning = warning != "" ? string.Format("{0} \r\n {1}", warning, newWarning) : newWarning;
                }

            }

            // Any duty other than "Single phase" warns above 20000 heat flux, unless the plate
            // type contains "B3".
            if (HeatExchangerType != "Single phase" && tmpResultsItem.HeatFlux > 20000 && !(tmpResultsItem.PlateType.Contains("B3")))
            {
                String newWarning = resHeat.GetString("warningHeatfluxL20");
                warning = warning != "" ? string.Format("{0} \r\n {1}", warning, newWarning) : newWarning;
            }

            // In rating or performance mode an evaporator result is cast to EvaporatorResults,
            // which throws if the item is another type. The side-1 saturation pressure is computed
            // at the side-2 outlet temperature. The warning fires when the side-1 channel pressure
            // drop exceeds the gap between that pressure and PEvap. Example: saturation 500 and
            // PEvap 450 leave a gap of 50, so a channel drop of 60 triggers it.
            if (HeatExchangerType == "Evaporator")
            {
                if (rdbRating.Checked || rdbPerformance.Checked)
                {
                    EvaporatorResults tmpResultsItem_converted = (EvaporatorResults)tmpResultsItem;
                    double Liqtemp = tmpResultsItem_converted.OutletTempSide2;
                    int kind = 1;
                    double fluidPressure = PropertiesRef.SaturationPressureT(tmpResultsItem_converted.Side1FluidName, ref Liqtemp, ref kind, tmpResultsItem_converted.Side1FluidName.Length);
                    if (tmpResultsItem_converted.ChannelPressureDrop1 > fluidPressure - tmpResultsItem_converted.PEvap)
                    {
                        String newWarning = resHeat.GetString("TempCrossRefHighPressDrop");
                        warning = warning != "" ? string.Format("{0} \r\n {1}", warning, newWarning) : newWarning;
                    }
                }
            }
            if (HeatExchangerType == "Evaporator")
            {
                // Only the three listed plate types are checked, and they warn when heat flux is
                // below 4500.
                if (tmpResultsItem.PlateType == "C62-EZ" || tmpResultsItem.PlateType == "C62-EZ-B" || tmpResultsItem.PlateType == "C118-EZ")
                {
                    EvaporatorResults tmpResultsItem_converted = (EvaporatorResults)tmpResultsItem;
                    if (tmpResultsItem_converted.HeatFlux < 4500)
                    {
                        String newWarning = resHeat.GetString("OutMainWorkingRange");
                        warning = warning != "" ? string.Format("{0} \r\n {1}", warning, newWarning) : newWarning;
                    }

                }
            }

            // && binds tighter than ||, so each side is tested on its own, and a Reynolds number
            // of exactly zero is ignored. Re1 = 0 with Re2 = 80 warns; Re1 = 0 with Re2 = 0 does
            // not.
            if (tmpResultsItem.Re1 != 0 && tmpResultsItem.Re1 < 100 || tmpResultsItem.Re2 != 0 && tmpResultsItem.Re2 < 100)
            {
                String newWarning = resHeat.GetString("warningRe100");
                warning = warning != "" ? string.Format("{0} \r\n {1}", warning, newWarning) : newWarning;
            }

            return warning;
        }

        /// <summary>
        /// Update the selection result list on Selection tab
        /// </summary>
        /// <param name="showWarning">If need to show warning or not</param>
        private void UpdateSelectionList(bool showWarning)
        {
            HeatExchangerResults tmpResultsItem;
            // One font instance is shared by every status cell, which shows a large dot coloured
            // by status.
            Font warningFont = new Font("Tahoma", 12, FontStyle.Regular);


            Double tmpSpeedValue;
            Double tmpSpeedValue_Converted;
            String tmpSpeedUnit = "";
            String tmpDisplayValue = "";
            String ErrorMessage = "";
            String phei = "";

            // The grid is rebuilt from scratch on each call, so row indices match only the valid
            // results added in this pass.
            DataGridViewSelection.Rows.Clear();

            for (int i = 0; i < HeatExchangerResultsList.Count; i++)
            {
                // A grid row is added only for a valid result, and the cells below address that
                // row by the index returned when it is added.
                tmpResultsItem = (HeatExchangerResults)HeatExchangerResultsList[i];

                // An empty PlateType marks a result with no selection, and no row is added for it.
                // The error box is shown only when this is the last item and the grid is still
                // empty, meaning no item produced a row.
                if (tmpResultsItem.PlateType.Length < 1)
                {
                    if (i == HeatExchangerResultsList.Count - 1 && DataGridViewSelection.Rows.Count < 1)
                    {
                        // The message comes from the first result, not the current one. It is
                        // mapped to a localized text by substring; any other text falls back to
                        // "liqTempbig".
                        ErrorMessage = ((HeatExchangerResults)HeatExchangerResultsList[0]).Message;
                        if (ErrorMessage.Contains("failed to find"))
                        {
                            ErrorMessage = resHeat.GetString("failedToFind");
                        }
                        else if (ErrorMessage.Contains("Too many plates"))
                        {
                            ErrorMessage = resHeat.GetString("needMorePlate");
                        }
                        else if (ErrorMessage.Contains("Heat exchanger type"))
                        {
                            ErrorMessage = resHeat.GetString("errType");
                        }
                        else
                        {
                            ErrorMessage = resHeat.GetString("liqTempbig");
                        }
                        MessageBox.Show(ErrorMessage, resHeat.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning here skips SetReportButton and the evaporator-to-condenser
                        // update at the end.
                        return;
                    }
                }
                else
                {
                    int row = DataGridViewSelection.Rows.Add();

                    // When showWarning is set and a rule fires, Status is forced to Warning and
                    // Message is replaced with the warning text. With no warning the item keeps
                    // its existing Status and Message.
                    if (showWarning)
                    {
                        String warning = UpdateSelectionWarning(tmpResultsItem);
                        if (warning != "")
                        {
                            tmpResultsItem.Status = SelectionStatus.Warning;
                            tmpResultsItem.Message = warning;
                        }
                    }

                    DataGridViewCell status = DataGridViewSelection.Rows[row].Cells["clmStatus"];
                    status.Value = "●";
                    status.Style.Font = warningFont;
                    status.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Any status outside these three cases leaves the cell with its default colour
                    // and no tooltip.
                    switch (tmpResultsItem.Status)
                    {
                        case SelectionStatus.NoWarning:
                            status.Style.ForeColor = Color.LimeGreen;//ForeColor
                            status.ToolTipText = resHeat.GetString("NoWarning");
                            break;
                        case SelectionStatus.Warning:
                            status.Style.ForeColor = Color.Yellow;
                            status.ToolTipText = resHeat.GetString("Warning");
                            break;
                        case SelectionStatus.Error:
                            status.Style.ForeColor = Color.Red;
                            status.ToolTipText = resHeat.GetString("error");
                            break;
                    }
                    String heatExchangerName = GetHeatExchangerName(tmpResultsItem.isHighPressFluid, tmpResultsItem.PlateType, tmpResultsItem.ChannelType, 
                        tmpResultsItem.PlateNumber, tmpResultsItem.PlateNumber2);

                    // phei keeps its value from the previous row when the type is neither of the
                    // two; it starts out empty. The port diameters are read from plate info for
                    // that plate type and category.
                    if (HeatExchangerInputsObj.HeatExchangerType == PlateHeatExchangerType.BPHE)
                    {
                        phei = "BPHE";
                    }else if (HeatExchangerInputsObj.HeatExchangerType == PlateHeatExchangerType.MPHE)
                    {
                        phei = "MPHE";
                    }
                    tmpResultsItem.portDiameter1 = query_RC.getPlateInfoDouble(tmpResultsItem.PlateType, phei, "portDia1");
                    tmpResultsItem.portDiameter2 = query_RC.getPlateInfoDouble(tmpResultsItem.PlateType, phei, "portDia2");

                    // Rated pressures are set on the result itself. Plate types containing
                    // "B3-260B" get 2000 and 3000 whatever the fluid. Other plates get 4500 and
                    // 5600 with a high-pressure fluid, and 3000 and 4500 otherwise. maxOpress is
                    // stored as text.
                    if (tmpResultsItem.isHighPressFluid)
                    {
                        if (tmpResultsItem.PlateType.Contains("B3-260B"))
                        {
                            tmpResultsItem.maxOpress = 2000.ToString();
                            tmpResultsItem.TestPress = 3000;
                        }
                        else
                        {
                            tmpResultsItem.maxOpress = 4500.ToString();
                            tmpResultsItem.TestPress = 5600;
                        }
                    }
                    else
                    {
                        if (tmpResultsItem.PlateType.Contains("B3-260B"))
                        {
                            tmpResultsItem.maxOpress = 2000.ToString();
                            tmpResultsItem.TestPress = 3000;
                        }
                        else
                        {
                            tmpResultsItem.maxOpress = 3000.ToString();
                            tmpResultsItem.TestPress = 4500;
                        }
                    }

                    tmpResultsItem.HeatExchangerName = heatExchangerName;
                    tmpResultsItem.CoCurrent = HeatExchangerInputsObj.CoCurrent;
                    DataGridViewSelection.Rows[row].Cells["clmHeatExchanger"].Value = tmpResultsItem.HeatExchangerName;
                    DataGridViewSelection.Rows[row].Cells["clmMargin"].Value = strHelp.stringConverttoDouble(tmpResultsItem.HeatExchangerMargin.ToString(FormUnits.FormatMargin));
                    // In performance mode a margin beyond ±0.02 is shown in red with a tooltip. A
                    // margin of -0.03 has an absolute value of 0.03, so it is flagged.
                    if (rdbPerformance.Checked && Math.Abs(tmpResultsItem.HeatExchangerMargin) > 0.02)
                    {
                        DataGridViewSelection["clmMargin", row].Style.ForeColor = Color.Red;
                        DataGridViewSelection["clmMargin", row].ToolTipText = resHeat.GetString("warningMargin");
                    }

                    // A positive PlateNumber2 means a second plate count, and the cell shows the
                    // sum of both counts.
                    if (tmpResultsItem.PlateNumber2 > 0)
                    {
                        DataGridViewSelection.Rows[row].Cells["clmPlateNumber"].Value = strHelp.stringConverttoDouble((tmpResultsItem.PlateNumber + tmpResultsItem.PlateNumber2).ToString());
                    }
                    else
                    {
                        DataGridViewSelection.Rows[row].Cells["clmPlateNumber"].Value = strHelp.stringConverttoDouble(tmpResultsItem.PlateNumber.ToString());
                    }

                    DataGridViewSelection.Rows[row].Cells["clmChannels"].Value = GetResultsChannels(tmpResultsItem.Side1Channels, tmpResultsItem.Side2Channels, tmpResultsItem.ChannelType);
                    DataGridViewSelection.Rows[row].Cells["clmUnitNumber"].Value = strHelp.stringConverttoDouble(tmpResultsItem.UnitNumber.ToString());
                    DataGridViewSelection.Rows[row].Cells["clmUnitNumber"].ToolTipText = (tmpResultsItem.UnitConnection).ToString();

                    // Each physical value is converted from base units into the current unit
                    // system, formatted with its FormUnits format, and passed through
                    // strHelp.stringConverttoDouble before it is stored in the cell.
                    tmpSpeedUnit = FormUnits.UnitsSystemList["Area"];
                    tmpSpeedValue = tmpResultsItem.HeatExchangerArea;
                    tmpSpeedValue_Converted = FormUnits.ConvertFromBase(tmpSpeedValue, tmpSpeedUnit);
                    DataGridViewSelection.Rows[row].Cells["clmTotalArea"].Value = strHelp.stringConverttoDouble(tmpSpeedValue_Converted.ToString(FormUnits.FormatArea));

                    // The overall HTC cell shows available and required values as one text,
                    // "available/required", with both values in the same unit.
                    tmpSpeedUnit = FormUnits.UnitsSystemList["HTC"];
                    tmpSpeedValue = tmpResultsItem.AvailableHeatTransferCoefficient;
                    tmpSpeedValue_Converted = FormUnits.ConvertFromBase(tmpSpeedValue, tmpSpeedUnit);
                    tmpDisplayValue = tmpSpeedValue_Converted.ToString(FormUnits.FormatHTC) + "/";
                    tmpSpeedValue = tmpResultsItem.RequiredHeatTransferCoefficient;
                    tmpSpeedValue_Converted = FormUnits.ConvertFromBase(tmpSpeedValue, tmpSpeedUnit);
                    DataGridViewSelection.Rows[row].Cells["clmOverallHTC"].Value = (tmpDisplayValue + tmpSpeedValue_Converted.ToString(FormUnits.FormatHTC));

                    tmpSpeedUnit = FormUnits.UnitsSystemList["PressureDrop"];
                    tmpSpeedValue = tmpResultsItem.PressureDropSide1;
                    tmpSpeedValue_Converted = FormUnits.ConvertFromBase(tmpSpeedValue, tmpSpeedUnit);
                    DataGridViewSelection.Rows[row].Cells["clmPressureDrop1"].Value = strHelp.stringConverttoDouble(tmpSpeedValue_Converted.ToString(FormUnits.FormatPressure));
                    tmpSpeedValue = tmpResultsItem.PressureDropSide2;
                    tmpSpeedValue_Converted = FormUnits.ConvertFromBase(tmpSpeedValue, tmpSpeedUnit);
                    DataGridViewSelection.Rows[row].Cells["clmPressureDrop2"].Value = strHelp.stringConverttoDouble(tmpSpeedValue_Converted.ToString(FormUnits.FormatPressure));

                    tmpSpeedUnit = FormUnits.UnitsSystemList["Foul"];
                    tmpSpeedValue = tmpResultsItem.FoulingFactor;
                    tmpSpeedValue_Converted = FormUnits.ConvertFromBase(tmpSpeedValue, tmpSpeedUnit);
                    DataGridViewSelection.Rows[row].Cells["clmFoul"].Value = strHelp.stringConverttoDouble(tmpSpeedValue_Converted.ToString(FormUnits.FormatFoul));

                    tmpSpeedValue = tmpResultsItem.TotalCost;
                    // Visibility depends only on the list count, so every row sets the quotation
                    // column to the same state. The cost value is not unit-converted.
                    if (HeatExchangerResultsList.Count > 1)//大于1个的时候才显示列
                    {
                        clmQuotation.Visible = true;
                        DataGridViewSelection.Rows[row].Cells["clmQuotation"].Value = strHelp.stringConverttoDouble(tmpSpeedValue.ToString(FormUnits.FormatCost));
                    }
                    else
                    {//如果只有一个或者所有PlateType=""时，都不显示这一列
                        clmQuotation.Visible = false;
                    }

                    // The type-code column appears only when the heat exchanger combo text
                    // contains either of the two localized option names.
                    String OptimumStandardReplaceResourceString = resHeat.GetString("Optimum-Standard");
                    String OptimumNamStdReplaceResourceString = resHeat.GetString("Optimum-NAM Std");

                    if(this.cbHeatExchanger.Text.Contains(OptimumStandardReplaceResourceString) || this.cbHeatExchanger.Text.Contains(OptimumNamStdReplaceResourceString))
                    {
                        clmDorreviaCode.Visible = true;
                        DataGridViewSelection.Rows[row].Cells["clmDorreviaCode"].Value = tmpResultsItem.DENTypeCode;
                    }
                    else
                    {
                        clmDorreviaCode.Visible = false;
                    }

                }
            }

            SetReportButton();

            // Evaporator-to-condenser transfer is offered only for evaporator duties that have a
            // selected result passing CondenserPerformanceAvalid. tmpTransferInfo is captured only
            // then. The cast assumes the form is hosted in a FormMain parent.
            if (this.HeatExchangerType.Contains("Evap") && this.SelectedResult != null && this.CondenserPerformanceAvalid(SelectedResult.HeatExchangerName))
            {
                etoCAvailable = true;
                tmpTransferInfo = saveTransferInfo();
            }
            else
            {
                etoCAvailable = false;
            }
            ((FormMain)this.ParentForm).updateEvapToCond(etoCAvailable);
        }

        //Resize event handler
        private void HeatExchangerForm_Resize(object sender, EventArgs e)
        {
            HeatExchangerFormSizeChanged();
        }

        /// <summary>
        /// Resize every panel when form size is changed
        /// </summary>
        protected virtual void HeatExchangerFormSizeChanged()
        {
            // A minimized window is skipped, so its client size is never applied to the split
            // container.
            if (WindowState == FormWindowState.Minimized)
                return;

            this.HeatExchangerSplitContainer.Size = this.ClientSize;
            int splitterDist = 480;
            int controlsMargin = 15;
            // The inputs panel height runs from the top of ModeGroupBox, less its top margin, down
            // to the bottom of mtbPlateNumber.
            int panelInputsHeight = mtbPlateNumber.Top + mtbPlateNumber.Height - (ModeGroupBox.Top - ModeGroupBox.Margin.Top);
            int panelButtonsHeight = btnCalc.Height + btnCalc.Margin.Top + btnCalc.Margin.Bottom;
            // When the inputs and the button row do not fit, the inputs panel is shrunk to leave
            // room for the button and the splitter moves 15 pixels. Example: container height 600,
            // inputs 620 and buttons 40 give 660 > 600, so the inputs become 560 and the splitter
            // 495.
            if (panelInputsHeight + panelButtonsHeight > HeatExchangerSplitContainer.Height)
            {
                splitterDist += controlsMargin;
                panelInputsHeight = HeatExchangerSplitContainer.Height - panelButtonsHeight;
            }
            HeatExchangerSplitContainer.SplitterDistance = splitterDist;
            this.panelInputs.Height = panelInputsHeight;
            // The Calculate button is placed directly under the inputs panel, offset by its top
            // margin.
            btnCalc.Top = this.panelInputs.Location.Y + this.panelInputs.Height + btnCalc.Margin.Top;
        }

        /// <summary>
        /// Swith object status
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event argument</param>
        private void rdbDesign_CheckedChanged(object sender, EventArgs e)
        {
            // The flag stays set while the mode change rebuilds controls and is cleared at the end
            // of the handler. This lets the plate-type tree restore the earlier selection outside
            // design mode.
            followChangewithrdbDesign = true;
            DesignModeChange();
            SetPassNumberComboBox();
            String tmp = "";
            // Outside design mode, the previously chosen plate type is passed to SetPlateTypeTree.
            // An empty string is passed otherwise.
            if (followChangewithrdbDesign && !rdbDesign.Checked && selectedRePlateType != "")
            {
                tmp = selectedRePlateType;
            }
            SetPlateTypeTree(tmp);
            // Outside design mode, the previously chosen plate count is restored and its colour
            // reset.
            if (!rdbDesign.Checked && selectedRePlateNum != "")
            {
                mtbPlateNumber.Text = selectedRePlateNum;
                ResetTextBoxForeColor(mtbPlateNumber);
            }
            followChangewithrdbDesign = false;
        }

        private void rdbRating_CheckedChanged(object sender, EventArgs e)
        {
            // The fouling factor can be edited only in performance or design mode; rating mode
            // disables it.
            if (rdbPerformance.Checked || rdbDesign.Checked)
            {
                EnableTextBox(mtbFoulingFactor);
            }
            else
            {
                DisableTextBox(mtbFoulingFactor);
            }
        }

        protected virtual void DesignModeChange()
        {

            // In design mode the label reads "MaxUnitsIn", otherwise "UnitsIn".
            if (rdbDesign.Checked)
            {
                lblUnitsConnection.Text = resHeat.GetString("MaxUnitsIn");
            }
            else
            {
                lblUnitsConnection.Text = resHeat.GetString("UnitsIn");
            }

            // The size-limit checkbox is usable only in design mode. Its height, width and label
            // controls follow the checkbox state.
            cbSizeLimitation.Enabled = rdbDesign.Checked;
            mtbHeightLimitation.Enabled = cbSizeLimitation.Checked;
            lblSizeLimitationXSign.Enabled = cbSizeLimitation.Checked;
            mtbWidthLimitation.Enabled = cbSizeLimitation.Checked;
            lblLengthUnit.Enabled = cbSizeLimitation.Checked;

            // Design mode sets the margin to zero in FormatMargin, clears and disables the plate
            // count, and makes both pressure-drop limits editable.
            if (rdbDesign.Checked)
            {
                EnableTextBox(mtbMargin);
                mtbMargin.Text = 0.ToString(FormUnits.FormatMargin);
                mtbPlateNumber.Text = "";
                EnableTextBox(mtbPressDrop1);
                EnableTextBox(mtbPressDrop2);
                DisableTextBox(mtbPlateNumber);
            }
            else
            {
                // Unchecking the size limit raises CheckedChanged if it was checked. The other
                // modes then lock the margin and pressure drops and unlock the plate count.
                cbSizeLimitation.Checked = false;
                DisableTextBox(mtbMargin);
                DisableTextBox(mtbPressDrop1);
                DisableTextBox(mtbPressDrop2);
                EnableTextBox(mtbPlateNumber);
            }

            if (rdbPerformance.Checked || rdbDesign.Checked)
            {
                EnableTextBox(mtbFoulingFactor);
            }
            else
            {
                DisableTextBox(mtbFoulingFactor);
            }
        }

        private void cbSizeLimitation_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSizeLimitation.Checked)
            {
                EnableTextBox(mtbHeightLimitation);
                EnableTextBox(mtbWidthLimitation);
                lblSizeLimitationXSign.Enabled = true;
                lblLengthUnit.Enabled = true;
            }
            else
            {
                DisableTextBox(mtbHeightLimitation);
                DisableTextBox(mtbWidthLimitation);
                lblSizeLimitationXSign.Enabled = false;
                lblLengthUnit.Enabled = false;
            }
        }

        /// <summary> 
        /// Set liquid temperature profile for every refrigerant
        /// </summary>
        protected virtual void SetTempProfile()
        {
            // The base implementation does nothing.
            return;
        }

        private void cbSide1Fluid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetFluidName appends "-T" for a refrigerant ID and "-F" otherwise. The last
            // character therefore sets isRef, and removing two characters leaves the bare name.
            // Example: "ABC-T" gives isRef true and "ABC".
            string fluidName = ((ComboBox)sender).Text;
            bool isRef = false;
            fluidName = GetFluidName(fluidName);
            if (fluidName.Substring(fluidName.Length - 1) == "T")
            {
                isRef = true;
            }
            fluidName = fluidName.Substring(0, fluidName.Length - 2);

            // isSide1Stream is set from the steam check and passed to checkFluidname below.
            if (query_Bri.IsSteam(fluidName))
            {
                isSide1Stream = true;
            }
            else
            {
                isSide1Stream = false;
            }

            // The flow-rate selection is disabled for refrigerants and enabled for other fluids.
            if (isRef)
            {
                comboBoxFlowRateSelection1.Enabled = false;
            }
            else
            {
                comboBoxFlowRateSelection1.Enabled = true;
            }

            // Phase state, fluid inputs and pass numbers are refreshed only when a name remains
            // after the suffix is removed.
            if (fluidName.Length > 0)
            {
                checkFluidname(isSide1Stream);
                SetSide1State(fluidName, isRef);
                SetSide1Fluid();
                SetPassNumberComboBox();
            }

            CheckHighViscousFluid(fluidName);
            // Side 2 is passed as the raw combo text, not the converted ID.
            CheckHighPressFluid(fluidName, cbSide2Fluid.Text);
        }

        private void CheckHighPressFluid(string fluidName1, string fluidName2)
        {
            // Only the part before the first '.' is matched against highPressFluidList. Either
            // side matching sets isHighPressFluid, which raises maxOpressFluid from 30 to 45. The
            // plate-type tree is then rebuilt.
            isHighPressFluid = (fluidName1 != "" && highPressFluidList.Contains(fluidName1.Split('.')[0])) || (fluidName2 != "" && highPressFluidList.Contains(fluidName2.Split('.')[0]));
            maxOpressFluid = isHighPressFluid ? 45 : 30;
            String tmp = "";
            if (followChangewithrdbDesign && !rdbDesign.Checked && selectedRePlateType != "")
            {
                tmp = selectedRePlateType;
            }
            SetPlateTypeTree(tmp);
        }

        protected virtual void SetSide1State(String FluidName, Boolean isRefFld)
        {
            // The base implementation only empties the phase list.
            cbPhaseSide1.Items.Clear();
        }

        protected virtual void SetSide2State(String FluidName, Boolean isRefFld)
        {
            // The base implementation only empties the phase list.
            cbPhaseSide2.Items.Clear();
        }

        protected virtual void SetSide1Fluid()
        {

            // Works out isRef and the bare name with the same "-T"/"-F" rule as the combo handler.
            string fluidName = cbSide1Fluid.Text;
            string phase = cbPhaseSide1.Text;
            bool isRef = false;
            fluidName = GetFluidName(fluidName);
            if (fluidName.Substring(fluidName.Length - 1) == "T")
            {
                isRef = true;
            }
            fluidName = fluidName.Substring(0, fluidName.Length - 2);

            // When the language setting is not plain English, the phase text is looked up as a
            // resource key in the current language before the "Gas" and "Liquid" tests.
            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                if (phase != "")
                {
                    phase = resHeat.GetString(phase, Language.CurrentLanguageSystem);
                }
            }

            // Statuses are reset before the enable and disable calls below, so only the current
            // phase's rules apply.
            ResetTextBoxStatus(mtbGasPressure1);
            ResetTextBoxStatus(mtbTs1);
            ResetTextBoxStatus(mtbSide1FluidConcentration);

            if (phase != null)
            {
                // For a gas, concentration is disabled. Steam locks both pressure and saturation
                // temperature. Otherwise the P1 and Ts1 radios decide which one is editable. If
                // neither radio is checked, both keep their reset state.
                if (phase.Contains("Gas"))
                {
                    DisableTextBox(mtbSide1FluidConcentration);
                    if (query_Bri.IsSteam(fluidName))
                    {
                        DisableTextBox(mtbGasPressure1);
                        DisableTextBox(mtbTs1);
                    }
                    else if (rdbP1.Checked)
                    {
                        EnableTextBox(mtbGasPressure1);
                        DisableTextBox(mtbTs1);
                    }
                    else if (rdbTs1.Checked)
                    {
                        DisableTextBox(mtbGasPressure1);
                        EnableTextBox(mtbTs1);
                    }
                }
                else if (phase.Contains("Liquid"))
                {
                    // For a liquid, pressure and saturation temperature are locked. Concentration
                    // is editable only for a brine that is also a solution.
                    DisableTextBox(mtbGasPressure1);
                    DisableTextBox(mtbTs1);
                    if(query_Bri.IsBrine(fluidName) && query_Bri.IsSolution(fluidName))
                    {
                        EnableTextBox(mtbSide1FluidConcentration);
                        lblSide1Concentration.Enabled = true;
                    }
                    else
                    {
                        DisableTextBox(mtbSide1FluidConcentration);
                        lblSide1Concentration.Enabled = false;
                    }
                }
            }

            // This runs after the checks above, so the text boxes reflect the radio state on
            // entry. Both branches check P1. Only refrigerants leave the Ts1 option enabled.
            if (isRef)
            {
                rdbTs1.Enabled = true;
                rdbP1.Checked = true;
            }
            else
            {
                rdbP1.Checked = true;
                rdbTs1.Enabled = false;
            }
        }
        
        private void cbSide2Fluid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the side-1 handler: the suffix sets isRef and is removed, and steam
            // detection sets isSide2Stream.
            string fluidName = ((ComboBox)sender).Text;
            bool isRef = false;
            fluidName = GetFluidName(fluidName);
            if (fluidName.Substring(fluidName.Length - 1) == "T")
            {
                isRef = true;
            }
            fluidName = fluidName.Substring(0, fluidName.Length - 2);

            if (query_Bri.IsSteam(fluidName))
            {
                isSide2Stream = true;
            }
            else
            {
                isSide2Stream = false;
            }

            if (isRef)
            {
                comboBoxFlowRateSelection2.Enabled = false;
            }
            else
            {
                comboBoxFlowRateSelection2.Enabled = true;
            }
            
            // Phase state, fluid inputs and pass numbers are refreshed only for a non-empty bare
            // name.
            if (fluidName.Length > 0)
            {
                checkFluidname(isSide2Stream);
                SetSide2State(fluidName, isRef);
                SetSide2Fluid();
                SetPassNumberComboBox();
            }

            CheckHighViscousFluid(fluidName);
            // Side 1 is passed as the raw combo text, and side 2 as the converted name.
            CheckHighPressFluid(cbSide1Fluid.Text, fluidName);
        }

        /// <summary>
        /// Detects possible Lube Oils/Hydraulic Oils and warns that lab data for such high viscous fluids is lacking
        /// </summary>
        /// <param name="fluidName">Name of the fluid</param>
        private void CheckHighViscousFluid(string fluidName)
        {
            // A message box appears each time a fluid whose name starts with either prefix is
            // selected.
            if (fluidName.StartsWith("HyOil ISO") || fluidName.StartsWith("Oil SAE"))
            {
                MessageBox.Show(resHeat.GetString("LackLabDataHighViscousFluid"));
            }
        }

        public String GetFluidName(String fluidName)
        {
            // Outside en-US, the displayed name is first translated back with GetFluidLanguage.
            // The refrigerant lookup runs first: a hit returns its ID plus "-T". Otherwise a brine
            // ID plus "-F" is returned, or the name itself plus "-F". Callers depend on the suffix
            // being exactly two characters.
            string temp = fluidName;

            //判断是由语言造成的
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                temp = GetFluidLanguage(temp, Language.CurrentLanguageSystem);
            }
            string tmpResult = query_Ref.getRefID(temp);
            if (tmpResult != "")
            {
                temp = tmpResult + "-T";
            }
            else
            {
                string tmpResult2 = query_Bri.getBriID(temp);
                if (tmpResult2 != "")
                {
                    temp = tmpResult2 + "-F";
                }
                else
                {
                    temp = temp + "-F";
                }
            }

            return temp;
        }

        protected virtual void SetPassNumberComboBox()
        {
            // The base implementation does nothing.
            return;
        }

        protected virtual void SetSide2Fluid()
        {
            // Same steps as SetSide1Fluid for side 2, with one difference. In the gas branch, Ts2
            // becomes editable whenever P2 is not checked, with no separate test of rdbTs2.
            string fluidName = cbSide2Fluid.Text;
            string phase = cbPhaseSide2.Text;
            bool isRef = false;
            fluidName = GetFluidName(fluidName);
            if (fluidName.Substring(fluidName.Length - 1) == "T")
            {
                isRef = true;
            }
            fluidName = fluidName.Substring(0, fluidName.Length - 2);

            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                if (phase != "")
                {
                    phase = resHeat.GetString(phase, Language.CurrentLanguageSystem);
                }
            }

            ResetTextBoxStatus(mtbGasPressure2);
            ResetTextBoxStatus(mtbTs2);
            ResetTextBoxStatus(mtbSide2FluidConcentration);

            if (phase != null)
            {
                if (phase.Contains("Gas"))
                {
                    DisableTextBox(mtbSide2FluidConcentration);
                    if (query_Bri.IsSteam(fluidName))
                    {
                        DisableTextBox(mtbGasPressure2);
                        DisableTextBox(mtbTs2);
                    }
                    else if (rdbP2.Checked)
                    {
                        EnableTextBox(mtbGasPressure2);
                        DisableTextBox(mtbTs2);
                    }
                    else
                    {
                        DisableTextBox(mtbGasPressure2);
                        EnableTextBox(mtbTs2);
                    }
                }
                else if (phase.Contains("Liquid"))
                {
                    DisableTextBox(mtbGasPressure2);
                    DisableTextBox(mtbTs2);
                    if (query_Bri.IsBrine(fluidName) && query_Bri.IsSolution(fluidName))
                    {
                        EnableTextBox(mtbSide2FluidConcentration);
                        lblSide2Concentration.Enabled = true;
                    }
                    else
                    {
                        DisableTextBox(mtbSide2FluidConcentration);
                        lblSide2Concentration.Enabled = false;
                    }
                }
            }

            if (isRef)
            {
                rdbTs2.Enabled = true;
                rdbP2.Checked = true;
            }

            else
            {
                rdbP2.Checked = true;
                rdbTs2.Enabled = false;
            }
        }

        protected void SetTextBoxWarning(MaskedTextBox obj, String str)
        {
            // Marks the box with the error background and shows the message as its tooltip.
            obj.BackColor = ErrorBackColor;
            this.ToolTipInputError.SetToolTip(obj, str);
        }

        protected void TextBoxPositiveIntCheck(MaskedTextBox tmpBox)
        {
            // The text is parsed as a float and rounded by Convert.ToInt32, which rounds halves to
            // even: 2.5 gives 2 and 3.5 gives 4. Zero, negative, unparseable or overflowing input
            // leaves the box empty; "0.4" rounds to 0 and is cleared.
            string temp = tmpBox.Text;

            try
            {
                Single a = Convert.ToSingle(temp);
                int b = Convert.ToInt32(a);
                temp = "";
                if (b > 0)
                {
                    temp = Convert.ToString(b);
                }
                tmpBox.Text = temp;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        protected void TextBoxPressureDropCheck(MaskedTextBox tmpBox)
        {
            // Decimal places shrink as the value grows: 0.5 gives "0.5000", 5 gives "5.000", 50
            // gives "50.00", 500 gives "500.00", 5000 gives "5000", and 50000 gives "5.000e4".
            // Zero or negative values empty the box.
            string temp = tmpBox.Text;

            try
            {
                Single a = Convert.ToSingle(temp);
                if (a <= 0)
                {
                    temp = "";
                }
                else if (a > 0 && a < 1)
                {
                    temp = a.ToString("0.0000");
                }
                else if (a >= 1 && a < 10)
                {
                    temp = a.ToString("0.000");
                }
                else if (a >= 10 && a < 100)
                {
                    temp = a.ToString("#0.00");
                }
                else if (a >= 100 && a < 1000)
                {
                    temp = a.ToString("##0.00");
                }
                else if (a >= 1000 && a < 10000)
                {
                    temp = a.ToString("###0");
                }
                else
                {
                    temp = a.ToString("0.000e0");
                }
                tmpBox.Text = temp;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }


        protected void TextBoxNoneNegativeFloatCheck(MaskedTextBox tmpBox)
        {
            // Like the pressure-drop check, but zero is kept, shown as "0.0000", and values from
            // 100 up to 1000 get one decimal. Only negative values empty the box.
            string temp = tmpBox.Text;

            try
            {
                Single a = Convert.ToSingle(temp);
                if (a < 0)
                {
                    temp = "";
                }
                else if (a >= 0 && a < 1)
                {
                    temp = a.ToString("0.0000");
                }
                else if (a >= 1 && a < 10)
                {
                    temp = a.ToString("0.000");
                }
                else if (a >= 10 && a < 100)
                {
                    temp = a.ToString("#0.00");
                }
                else if (a >= 100 && a < 1000)
                {
                    temp = a.ToString("##0.0");
                }
                else if (a >= 1000 && a < 10000)
                {
                    temp = a.ToString("###0");
                }
                else
                {
                    temp = a.ToString("0.000e0");
                }
                tmpBox.Text = temp;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        protected void TextBoxPositiveFloatCheck(MaskedTextBox tmpBox)
        {
            // Positive values only, with no exponent form: 250 gives "250.0" and 12345.6 gives
            // "12346". Zero or negative values empty the box.
            string temp = tmpBox.Text;

            try
            {
                Single a = Convert.ToSingle(temp);
                if (a <= 0)
                {
                    temp = "";
                }
                else if (a > 0 && a < 1)
                {
                    temp = a.ToString("0.0000");
                }
                else if (a >= 1 && a < 10)
                {
                    temp = a.ToString("0.000");
                }
                else if (a >= 10 && a < 100)
                {
                    temp = a.ToString("#0.00");
                }
                else if (a >= 100 && a < 1000)
                {
                    temp = a.ToString("##0.0");
                }
                else
                {
                    temp = a.ToString("###0");
                }
                tmpBox.Text = temp;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        protected void TextBoxSuperheatCheck(MaskedTextBox tmpBox)
        {
            // Two decimals are shown below 1000: 0.5 gives "0.50" and 150 gives "150.00". Larger
            // values become integers up to 10000 and exponent form beyond that. Zero or negative
            // values empty the box.
            string temp = tmpBox.Text;

            try
            {
                Single a = Convert.ToSingle(temp);
                if (a <= 0)
                {
                    temp = "";
                }
                else if (a > 0 && a < 1)
                {
                    temp = a.ToString("0.00");
                }
                else if (a >= 1 && a < 10)
                {
                    temp = a.ToString("0.00");
                }
                else if (a >= 10 && a < 100)
                {
                    temp = a.ToString("#0.00");
                }
                else if (a >= 100 && a < 1000)
                {
                    temp = a.ToString("##0.00");
                }
                else if (a >= 1000 && a < 10000)
                {
                    temp = a.ToString("###0");
                }
                else
                {
                    temp = a.ToString("0.000e0");
                }
                tmpBox.Text = temp;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        protected void TextBoxFloatCheck(MaskedTextBox tmpBox, string format)
        {
            // Reformats with the caller's format string; only a parse failure empties the box.
            string temp = tmpBox.Text;
            try
            {
                temp = Convert.ToSingle(temp).ToString(format);
                tmpBox.Text = temp;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        protected void TextBoxPercentageCheck(MaskedTextBox tmpBox)
        {
            // Values from 0 to 100 inclusive are reformatted with FormatPersent. Out-of-range
            // numbers keep their typed text.
            string temp = tmpBox.Text;

            try
            {
                Single a = Convert.ToSingle(temp);
                if (a >= 0 && a <= 100)
                {
                    temp = a.ToString(FormUnits.FormatPersent);
                }
                tmpBox.Text = temp;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        protected void TextBoxPressureCheck(MaskedTextBox tmpBox)
        {
            string temp = tmpBox.Text;

            // Values of 10 or more are reformatted. Smaller ones keep their text and only get a
            // tooltip naming the 10 kPa lower bound; the background is not changed. Unparseable
            // text empties the box.
            try
            {
                Single a = Convert.ToSingle(temp);
                if (a >= 10)
                {
                    tmpBox.Text = a.ToString(FormUnits.FormatPressure);
                }
                else
                {
                    this.ToolTipInputError.SetToolTip(tmpBox, resHeat.GetString("Pressure") + " " + resHeat.GetString("outRange") + "( > 10 kPa)");
                }
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        protected void TextBoxQualityCheck(MaskedTextBox tmpBox)
        {
            // Quality must lie between 0 and 1 inclusive: 0.35 is reformatted, and 1.2 or -0.1
            // empties the box.
            string temp = tmpBox.Text;

            try
            {
                Single a = Convert.ToSingle(temp);
                if (a >= 0 && a <= 1)
                {
                    temp = a.ToString(FormUnits.FormatQuality);
                }
                else
                {
                    temp = "";
                }
                tmpBox.Text = temp;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        private void mtbLoad_Leave(object sender, EventArgs e)
        {
            // Restores the normal background, tidies the value as a positive float, and
            // recalculates LMTD when LMTDcalc is set.
            mtbLoad.BackColor = NormalTextBoxBackColor;
            MaskedTextBox tmpBox = (MaskedTextBox)sender;
            TextBoxPositiveFloatCheck(tmpBox);
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void mtbLoad_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tmpBox = (MaskedTextBox)sender;
            // The fore colour is reset only while colorChange is set.
            if (colorChange)
            {
                ResetTextBoxForeColor(tmpBox);
            }

            ResetFluidTextBoxes();
            // GivenLoad is true only when the box has text and its fore colour differs from
            // resultTextBoxForeColor, so text shown in that colour does not count as a given load.
            // Fluid text boxes are reset on every change.
            if (mtbLoad.Text.Length > 0 && mtbLoad.ForeColor != resultTextBoxForeColor)
            {
                GivenLoad = true;
            }
            else
            {
                GivenLoad = false;
            }
        }

        private void mtbMargin_Leave(object sender, EventArgs e)
        {
            // Restores the normal background and reformats the margin with FormatMargin.
            mtbMargin.BackColor = NormalTextBoxBackColor;
            MaskedTextBox tmpBox = (MaskedTextBox)sender;
            TextBoxFloatCheck(tmpBox, FormUnits.FormatMargin);
        }

        private void mtbMargin_TextChanged(object sender, EventArgs e)
        {
            // Each edit can reset the fore colour, depending on colorChange, and then resets the
            // box status.
            MaskedTextBox tmpBox = (MaskedTextBox)sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(tmpBox);
            }
            ResetTextBoxStatus(tmpBox);
        }
    }
}
