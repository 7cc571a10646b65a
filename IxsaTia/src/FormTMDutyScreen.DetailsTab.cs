/*
 * Fills the details grid with a report on the heat exchanger picked in one of two selection grids,
 * using that result object and the current input controls. UpdateTabControlDM clears the grid and
 * checks that the active grid has a selected row. It then uses dgvSelectIndex to pick the result
 * object, the grid row and an orientation flag for the paired-unit layout. It writes four blocks
 * in a fixed order: a header, calculation parameters, fluid properties and technical data. Most
 * numbers are converted from base units with FormUnits.ConvertFromBase into the unit named in
 * FormUnits.UnitsSystemList, then formatted with the matching FormUnits format string. Values past
 * a limit turn red and get a tooltip, and design-mode warnings are passed to
 * UpdateSelectionWarning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Rebuilds every row of DataGridViewDetails from scratch on each call. When dgvSelectIndex
        /// is 1 it reads SelectedResult and DataGridViewSelection; for any other value it reads
        /// SelectedResult1 and DataGridViewSelection1. Each row is filled at the position held in
        /// index, and then Rows.Add appends the row the next block writes to. Cells that are
        /// written are set from column 0 through column 4, plus column 5 in the header row when
        /// there is a type code. The two sides always go in columns 2 and 4, and single values such
        /// as load and margin go in column 3.
        /// </summary>
        protected virtual void UpdateTabControlDM()
        {
            // The grid is cleared before the selection check, so with no selected row the details
            // grid is left empty instead of showing the last exchanger.
            DataGridViewDetails.Rows.Clear();
            double valueMetric = 0;
            double valueEnglish = 0;
            string strUnits = "";
            string strValue = "";

            // Only the active grid's selection is tested here. That grid is read at index 0 of its
            // selected rows further down.
            if ((dgvSelectIndex == 1 ? DataGridViewSelection : DataGridViewSelection1).SelectedRows.Count < 1)
            {
                // An early return here skips every row, the warning call and all the styling
                // below.
                return;
            }

            int selectedIndex = 0;
            // True only for a "1-1" row in the popular grid while is2AC is set. In that case the
            // flow rows show each unit's own figure as "unit1/unit2" instead of one total.
            Boolean eachHX = false;
            // Holds true for the popular grid and false for the other grid. Later conditions
            // compare it with side1isHotter to decide which side's specified and actual outlet
            // values are shown in the paired-unit case.
            Boolean side1HotterNot2HotterAC = true;
            // This placeholder object is always replaced by one of the two stored results below,
            // because both branches assign resultsRow.
            SinglePhaseHeatExchangerResults resultsRow = new SinglePhaseHeatExchangerResults();

            if (dgvSelectIndex==1)
            {//1: Popular selection result, 2: All selection result

                resultsRow = SelectedResult;//select popular selection

                // Only the first selected row is used, so a multi-row selection shows the details
                // of one exchanger.
                selectedIndex = DataGridViewSelection.SelectedRows[0].Index;

                // For a "2Hex" summary row the report reads the row just below it instead. For
                // example, a selected "2Hex" row at index 4 makes rows 4 and 5 map to index 5,
                // which supplies the name, the status colour and the "1-1" test that follows.
                if (DataGridViewSelection.Rows[selectedIndex].Cells["clmHexNo"].Value.ToString() == "2Hex")
                {
                    selectedIndex += 1;
                }

                // This test runs on the row that may have been shifted, so it matches the detail
                // row under a "2Hex" row as well as a "1-1" row picked directly.
                if (DataGridViewSelection.Rows[selectedIndex].Cells["clmHexNo"].Value.ToString() == "1-1" && is2AC)
                {
                    eachHX = true;
                }
            }
            else
            {//select at selection result

                // The other grid never sets eachHX, so its flow rows always show single values.
                side1HotterNot2HotterAC = false;
                resultsRow = SelectedResult1;//select at selection
                selectedIndex = DataGridViewSelection1.SelectedRows[0].Index;
            }

            double portVel1 = 0;
            double portVel2 = 0;
            double connDP1 = 0;
            double connDP2 = 0;
            double channelDP1 = 0;
            double channelDP2 = 0;
            double mtd = 0;

            // These values are read once and used for the design warning and for the pressure-drop
            // and port-velocity checks further down. All of them are in base units.
            string side2FluidName = resultsRow.Side2FluidName;
            string resultPlateType = "";
            resultPlateType = resultsRow.PlateType;
            portVel1 = resultsRow.PortVelocity1;
            portVel2 = resultsRow.PortVelocity2;
            connDP1 = resultsRow.ConnectionPressureDrop1;
            connDP2 = resultsRow.ConnectionPressureDrop2;
            channelDP1 = resultsRow.PressureDropSide1;
            channelDP2 = resultsRow.PressureDropSide2;
            mtd = resultsRow.MTD;

            //Message
            if (dgvSelectIndex == 1)
            {
                // The design warning fires only in design mode and only when the chosen row's
                // status cell is drawn in yellow. Other colours and performance mode skip it.
                if (rdbDesign.Checked && DataGridViewSelection.Rows[selectedIndex].Cells["clmStatus"].Style.ForeColor == Color.Yellow)
                {
                    UpdateSelectionWarning(resultPlateType, side2FluidName, portVel1, portVel2, connDP1, channelDP1, connDP2, channelDP2, mtd);
                }
            }
            else
            {
                if (rdbDesign.Checked && DataGridViewSelection1.Rows[selectedIndex].Cells["clmStatus1"].Style.ForeColor == Color.Yellow)
                {
                    UpdateSelectionWarning(resultPlateType, side2FluidName, portVel1, portVel2, connDP1, channelDP1, connDP2, channelDP2, mtd);
                }
            }

            // One bold font object is shared by every header cell that this call styles.
            Font fontBold = new Font("Tahoma", 9, FontStyle.Bold);

            //Header row
            //空行
            DataGridViewDetails.Rows.Add();
            // The first Rows.Add sets up row 0. From here on, each block fills row index and then
            // calls Rows.Add and index += 1 to reach the next row, so the order of the blocks is
            // the order of the rows.
            int index = 0;
            DataGridViewDetails.Rows[index].Cells[0].Value = clmHeatExchanger.HeaderText;
            if (dgvSelectIndex == 1)
            {//得到选出来的热交换器名
                // The exchanger name is taken from column 2 of the chosen selection row, not from
                // the result object.
                DataGridViewDetails.Rows[index].Cells[1].Value = DataGridViewSelection.Rows[selectedIndex].Cells[2].Value;
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[1].Value = DataGridViewSelection1.Rows[selectedIndex].Cells[2].Value;
            }
            // With a type code, the header spreads over six columns: code label and code in
            // columns 2–3, and unit label and unit text in columns 4–5. Without one, the unit
            // label and text sit in columns 2–3. For example, UnitNumber 2 and a selected
            // connection mode shown as "M" give "2 (M)".
            if (resultsRow.DENTypeCode != "")
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = resHeat.GetString("DorreviaCode");
                strValue = resultsRow.DENTypeCode;
                DataGridViewDetails.Rows[index].Cells[3].Value = strValue;
                //单元
                DataGridViewDetails.Rows[index].Cells[4].Value = clmUnitNumber.HeaderText;
                // cbUnitsConnectionMode.SelectedItem has ToString called on it in both branches,
                // so a connection mode must be selected before this method runs.
                int unitnumtemp = resultsRow.UnitNumber;
                strValue = unitnumtemp.ToString();
                //单元连接
                DataGridViewDetails.Rows[index].Cells[5].Value = strValue + " (" + cbUnitsConnectionMode.SelectedItem.ToString()+")";
                DataGridViewDetails.Rows[index].Cells[4].Style.Font = fontBold;
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = clmUnitNumber.HeaderText;
                //单元
                strValue = resultsRow.UnitNumber.ToString();
                DataGridViewDetails.Rows[index].Cells[3].Value = strValue + " (" + cbUnitsConnectionMode.SelectedItem.ToString() + ")";
            }
            DataGridViewDetails.Rows[index].Cells[0].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[2].Style.Font = fontBold;

            // Row 1 is added but never written, so it stays as an empty spacer under the header.
            // The row added next holds the calculation-parameter headings.
            DataGridViewDetails.Rows.Add();
            index += 1;

            //空行
            DataGridViewDetails.Rows.Add();
            index += 1;
            //
            //calculation parameters row

            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("CalcParameters");
            // A section heading row: column 1 holds the unit caption, the side labels go in
            // columns 2 and 4, and column 3 stays empty.
            DataGridViewDetails.Rows[index].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[index].Cells[2].Value = lblSide1.Text;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            DataGridViewDetails.Rows[index].Cells[4].Value = lblSide2.Text;
            DataGridViewDetails.Rows[index].Cells[0].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[1].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[2].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[4].Style.Font = fontBold;

            DataGridViewDetails.Rows.Add();
            index += 1;

            //Flow Arrangement
            DataGridViewDetails.Rows[index].Cells[0].Value = lblFlowType.Text;
            DataGridViewDetails.Rows[index].Cells[1].Value = "";
            DataGridViewDetails.Rows[index].Cells[2].Value = "";
            // The flow arrangement text is the counter-flow radio button's caption when it is
            // checked, and otherwise the co-current caption.
            DataGridViewDetails.Rows[index].Cells[3].Value = (rdbCounter.Checked) ? rdbCounter.Text : rdbCoCurrent.Text;
            DataGridViewDetails.Rows[index].Cells[4].Value = "";
            DataGridViewDetails.Rows.Add();
            index += 1;

            //load
            DataGridViewDetails.Rows[index].Cells[0].Value = lblLoad.Text;
            // Load is a single value, so it goes in the middle column. Like most rows, it converts
            // the base-unit result into the unit currently named for "Load".
            strUnits = FormUnits.UnitsSystemList["Load"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            DataGridViewDetails.Rows[index].Cells[2].Value = "";
            valueMetric = resultsRow.HeatExchangerLoad;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatLoad);
            DataGridViewDetails.Rows[index].Cells[3].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[4].Value = "";
            DataGridViewDetails.Rows.Add();
            index += 1;

            //inlet temp
            DataGridViewDetails.Rows[index].Cells[0].Value = lblInletTemp.Text;
            // strUnits keeps this temperature unit for the specified and actual outlet rows that
            // follow, which do not look it up again.
            strUnits = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            //side1
            valueMetric = resultsRow.InletTempSide1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            DataGridViewDetails.Rows[index].Cells[2].Value = valueEnglish.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            //side2
            valueMetric = resultsRow.InletTempSide2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            DataGridViewDetails.Rows[index].Cells[4].Value = valueEnglish.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows.Add();
            index += 1;

            //指定出口温度
            DataGridViewDetails.Rows[index].Cells[0].Value = lblOutletTemp.Text + " (" + resHeat.GetString("Specified") + ")";
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;

            // Decides whether side 1's specified outlet is shown. It is shown when is2AC is off,
            // when eachHX is set, when the other grid is used and side 1 is hotter, or when the
            // popular grid is used, side 1 is colder and eachHX is off. For example, is2AC on,
            // dgvSelectIndex 2 and side1isHotter true gives true.
            if (!is2AC || (is2AC && eachHX != false ||
                               (!side1HotterNot2HotterAC && side1isHotter) || (side1HotterNot2HotterAC && side1isHotter == false && !eachHX)))
            {
                // Text drawn in resultTextBoxForeColor counts as a calculated value written back
                // into the box rather than user input, so it is treated the same as an empty box.
                if (mtbOutletTemp1.Text != "" && mtbOutletTemp1.ForeColor != resultTextBoxForeColor)
                {
                    // The typed value is shown without conversion, because the text box already
                    // holds it in display units.
                    valueEnglish = strHelp.stringConverttoDouble(mtbOutletTemp1.Text);
                }
                else
                {
                    valueEnglish = 0;
                }
            }
            else
            {
                valueEnglish = 0;
            }
            // A value of zero cannot be told apart from "not specified" here, so an entered 0 also
            // shows "--".
            if (valueEnglish == 0)
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = "--";
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = valueEnglish.ToString(FormUnits.FormatTemp);
            }
            DataGridViewDetails.Rows[index].Cells[3].Value = "";

            // Side 2 mirrors the side 1 rule with the grid cases swapped. With is2AC on and eachHX
            // off, the popular grid shows side 2 when side 1 is hotter, and the other grid shows
            // it when side 1 is colder.
            if ((!is2AC) || (is2AC && (eachHX != false || (side1HotterNot2HotterAC && side1isHotter && !eachHX)
                || (!side1HotterNot2HotterAC && side1isHotter == false))))
            {
                if (mtbOutletTemp2.Text != "" && mtbOutletTemp2.ForeColor != resultTextBoxForeColor)
                {
                    valueEnglish = strHelp.stringConverttoDouble(mtbOutletTemp2.Text);
                }
                else
                {
                    valueEnglish = 0;
                }
            }
            else
            {
                valueEnglish = 0;
            }
            if (valueEnglish == 0)
            {
                DataGridViewDetails.Rows[index].Cells[4].Value = "--";
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[4].Value = valueEnglish.ToString(FormUnits.FormatTemp);
            }

            DataGridViewDetails.Rows.Add();
            index += 1;

            //出口温度
            DataGridViewDetails.Rows[index].Cells[0].Value = lblOutletTemp.Text+" ("+resHeat.GetString("Actual")+")";
            // The same temperature unit is still in strUnits from the inlet row.
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            bool valid;
            // Shows the calculated side 1 outlet when the grid and hotter-side case allow it and
            // either isRofCalc applies or no user value was entered for side 1. A separate is2AC
            // term also shows it when side 1 is hotter and either the other grid is used or eachHX
            // is off. For example, is2AC off with an empty mtbOutletTemp1 shows the result, while
            // a typed value there shows "--".
            if ((!is2AC || (is2AC && eachHX != false || side1isHotter == side1HotterNot2HotterAC)) &&
                ((resultsRow.isRofCalc && ((is2AC && side1isHotter)
                                          || (!is2AC))) ||
                                          (mtbOutletTemp1.Text == "" || mtbOutletTemp1.ForeColor == resultTextBoxForeColor)) ||
                                          (is2AC && ((side1isHotter && side1HotterNot2HotterAC == false) ||
                                          (side1isHotter && side1HotterNot2HotterAC != false && !eachHX))))
            {
                valueMetric = resultsRow.OutletTempSide1;
                valid = true;
            }
            else
            {
                valueMetric = 0;
                valid = false;
            }
            // Only a valid value is converted. Unlike the specified row, a valid outlet of exactly
            // zero is still printed as a number.
            valueEnglish = (valid) ? FormUnits.ConvertFromBase(valueMetric, strUnits) : 0;
            if (!valid)
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = "--";
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = valueEnglish.ToString(FormUnits.FormatTemp);
            }
            DataGridViewDetails.Rows[index].Cells[3].Value = "";

            // The side 2 rule has the same shape. Here isRofCalc counts only with is2AC on and
            // side 1 colder, and the extra is2AC term covers a colder side 1 in the popular grid
            // without eachHX, or a hotter side 1 in the other grid.
            if ((!is2AC || (is2AC && (eachHX != false || side1isHotter == side1HotterNot2HotterAC))) &&
                ((resultsRow.isRofCalc && is2AC && side1isHotter == false) ||
                 (mtbOutletTemp2.Text == "" || mtbOutletTemp2.ForeColor == resultTextBoxForeColor)) || (is2AC && ((side1isHotter == false && side1HotterNot2HotterAC != false && !eachHX)
                  || (side1isHotter && side1HotterNot2HotterAC == false))))
            {
                valueMetric = resultsRow.OutletTempSide2;
                valid = true;
            }
            else
            {
                valueMetric = 0;
                valid = false;
            }
            valueEnglish = (valid) ? FormUnits.ConvertFromBase(valueMetric, strUnits) : 0;
            if (!valid)
            {
                DataGridViewDetails.Rows[index].Cells[4].Value = "--";
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[4].Value = valueEnglish.ToString(FormUnits.FormatTemp);
            }

            //Message only on the performance mode when exceeding the target
            //仅当性能模式选出的热交换器出口实际温度大于目标温度时
            if (rdbPerformance.Checked)
            {
                // An "Exceeding" message greys the actual outlet of the side the user left empty
                // and puts the message in its tooltip. Side 1 is checked first, and side 2 is
                // marked only when side 1 had an entry, so at most one cell is marked.
                if (resultsRow.Message.Contains("Exceeding"))
                {
                    if (mtbOutletTemp1.Text == "")
                    {
                        DataGridViewDetails[2, index].Style.ForeColor = resultTextBoxForeColor;
                        DataGridViewDetails[2, index].ToolTipText = resultsRow.Message;
                    }
                    else
                    {
                        if (mtbOutletTemp2.Text == "")//side2出口温度灰色
                        {
                            DataGridViewDetails[4, index].Style.ForeColor = resultTextBoxForeColor;
                            DataGridViewDetails[4, index].ToolTipText = resultsRow.Message;
                        }
                    }
                }
            }

            DataGridViewDetails.Rows.Add();
            index += 1;

            //质量流量
            if (resultsRow.isRofCalc)
            {
                // When isRofCalc is set, "(Actual)" is added to the label, since the flow shown
                // then comes from the results.
                DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("MassFlowRate") + " (" + resHeat.GetString("Actual") + ")";
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("MassFlowRate");
            }
            strUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            //side1
            if (eachHX)
            {
                // For a paired "1-1" selection both units' flows are joined into one cell. For
                // example, unit flows of 1200 and 800 become "1200/800" after each is converted
                // and formatted.
                valueMetric = resultsRow.ACHEX1MassFlow1;
                valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                strValue = valueEnglish.ToString(FormUnits.FormatMassFlowRate);
                valueMetric = resultsRow.ACHEX2MassFlow1;
                valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                strValue += "/" + valueEnglish.ToString(FormUnits.FormatMassFlowRate);
            }
            else
            {
                // A typed side 1 flow is shown only when cbFlowRate1 index 0 is chosen, meaning
                // the flow was entered as a mass flow, and the text is user input rather than
                // result-coloured. The hotter-side terms in the first group do not test is2AC, so
                // they can also pass when is2AC is off.
                if (((!is2AC && !resultsRow.isRofCalc) || (is2AC && eachHX != false) || (side1isHotter && side1HotterNot2HotterAC && !eachHX) || (!side1HotterNot2HotterAC && side1isHotter == false))
                    && cbFlowRate1.SelectedIndex == 0 && mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                {
                    // The typed flow is shown as entered, without conversion, the same way as the
                    // specified outlet temperature.
                    valueEnglish = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
                }
                else
                {
                    // If no user mass flow applies, the calculated base-unit mass flow is
                    // converted instead.
                    valueMetric = resultsRow.MassFlowSide1;
                    valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                }
                strValue = valueEnglish.ToString(FormUnits.FormatMassFlowRate);
            }
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            //side2
            if (eachHX)
            {
                valueMetric = resultsRow.ACHEX1MassFlow2;
                valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                strValue = valueEnglish.ToString(FormUnits.FormatMassFlowRate);
                valueMetric = resultsRow.ACHEX2MassFlow2;
                valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                strValue += "/" + valueEnglish.ToString(FormUnits.FormatMassFlowRate);
            }
            else
            {
                // Side 2 follows the side 2 hotter/colder grid rule used for the specified outlet,
                // again only for a mass-flow entry at cbFlowRate2 index 0.
                if (((!is2AC) || (is2AC && (eachHX != false || (!side1HotterNot2HotterAC && side1isHotter) || (side1HotterNot2HotterAC && side1isHotter == false && !eachHX))))
                    && cbFlowRate2.SelectedIndex == 0 && mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                {
                    valueEnglish = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
                }
                else
                {
                    valueMetric = resultsRow.MassFlowSide2;
                    valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                }
                strValue = valueEnglish.ToString(FormUnits.FormatMassFlowRate);
            }
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //体积流量
            if (resultsRow.isRofCalc)
            {
                // This row uses the same layout and rules as the mass-flow row, but for volumetric
                // flow.
                DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("VolumetricFlowRate") + " (" + resHeat.GetString("Actual") + ")";
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("VolumetricFlowRate");
            }

            strUnits = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            //side1
            if (eachHX)
            {
                valueMetric = resultsRow.ACHEX1VolmetricFlow1;
                valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                strValue = valueEnglish.ToString(FormUnits.FormatVolumetricFlowRate);
                valueMetric = resultsRow.ACHEX2VolmetricFlow1;
                valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                strValue += "/" + valueEnglish.ToString(FormUnits.FormatVolumetricFlowRate);
            }
            else
            {
                // Here the typed side 1 value is used only when cbFlowRate1 index is 1. Exactly
                // one of the two flow rows can show the user's own entry, and the other always
                // comes from the results.
                if (((!is2AC && !resultsRow.isRofCalc) || (is2AC && eachHX != false) || (side1isHotter && side1HotterNot2HotterAC && !eachHX)
                                                               || (!side1HotterNot2HotterAC && side1isHotter == false)) && cbFlowRate1.SelectedIndex == 1 &&
                    mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                {
                    valueEnglish = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
                }
                else
                {
                    valueMetric = resultsRow.VolumetricFlowSide1;
                    valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                }
                strValue = valueEnglish.ToString(FormUnits.FormatVolumetricFlowRate);
            }
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            //side2
            if (eachHX)
            {
                valueMetric = resultsRow.ACHEX1VolmetricFlow2;
                valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                strValue = valueEnglish.ToString(FormUnits.FormatVolumetricFlowRate);
                valueMetric = resultsRow.ACHEX2VolmetricFlow2;
                valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                strValue += "/" + valueEnglish.ToString(FormUnits.FormatVolumetricFlowRate);
            }
            else
            {
                // The side 2 volumetric entry is used only with cbFlowRate2 at index 1, under the
                // same grid and hotter-side rule as the side 2 mass flow.
                if (((!is2AC) || (is2AC && (eachHX != false || (!side1HotterNot2HotterAC && side1isHotter)
                || (side1HotterNot2HotterAC && side1isHotter == false && !eachHX)))) && cbFlowRate2.SelectedIndex == 1 &&
                    mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                {
                    valueEnglish = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
                }
                else
                {
                    valueMetric = resultsRow.VolumetricFlowSide2;
                    valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                }
                strValue = valueEnglish.ToString(FormUnits.FormatVolumetricFlowRate);
            }
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //margin
            DataGridViewDetails.Rows[index].Cells[0].Value = lblMargin.Text;
            DataGridViewDetails.Rows[index].Cells[1].Value = "%";
            DataGridViewDetails.Rows[index].Cells[2].Value = "";
            // Margin is shown without unit conversion, because its unit cell is a fixed "%".
            valueMetric = resultsRow.HeatExchangerMargin;
            strValue = valueMetric.ToString(FormUnits.FormatMargin);
            DataGridViewDetails.Rows[index].Cells[3].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[4].Value = "";
            DataGridViewDetails.Rows.Add();
            index += 1;

            //LMTD
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("LMTD");
            // The "TempDiff" unit converts MTD as a temperature difference, not an absolute
            // temperature. For example, a difference of 10 K converts to 18 °F, not 50 °F.
            strUnits = FormUnits.UnitsSystemList["TempDiff"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            DataGridViewDetails.Rows[index].Cells[2].Value = "";
            valueMetric = resultsRow.MTD;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[index].Cells[3].Value = valueEnglish.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[index].Cells[4].Value = "";
            DataGridViewDetails.Rows.Add();
            index += 1;

            //HTC
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("HTC(A/R)");
            strUnits = FormUnits.UnitsSystemList["HTC"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            DataGridViewDetails.Rows[index].Cells[2].Value = "";
            // Available and required coefficients share one cell as "available/required". For
            // example, 3500 and 3200 show as "3500/3200" in the HTC unit, both formatted with
            // FormUnits.FormatRe.
            valueMetric = resultsRow.AvailableHeatTransferCoefficient;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatRe);
            strValue += "/";
            valueMetric = resultsRow.RequiredHeatTransferCoefficient;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue += valueEnglish.ToString(FormUnits.FormatRe);
            DataGridViewDetails.Rows[index].Cells[3].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[4].Value = "";
            DataGridViewDetails.Rows.Add();
            index += 1;

            //total pressure drop
            if (gb2ACSimple.Visible)
            {
                // When gb2ACSimple is visible, both the label and the side 1 cell get an "(AC)"
                // part added.
                DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("TotalDP") + "+(AC)";
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("TotalDP");
            }

            strUnits = FormUnits.UnitsSystemList["PressureDrop"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            //side1
            valueMetric = resultsRow.PressureDropSide1;
            // The side 1 total is PressureDropSide1, which is the same figure held in channelDP1
            // and used in the ratio checks below.
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatPressure);
            if (gb2ACSimple.Visible)
            {
                // The AC drop is converted to display units before it is compared, so
                // mtbMaxPressDropAC must be read in the display unit too.
                valueMetric = resultsRow.dpfldAC;
                valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
                DataGridViewDetails.Rows[index].Cells[2].Value = strValue + " + " + valueEnglish.ToString(FormUnits.FormatPressure) + "(AC)";
                // A blank maximum is treated as out of range, so an empty mtbMaxPressDropAC always
                // turns the cell red.
                if (mtbMaxPressDropAC.Text.Length > 0)
                {
                    if (valueEnglish > strHelp.stringConverttoDouble(mtbMaxPressDropAC.Text))
                    {
                        DataGridViewDetails[2, index].Style.ForeColor = Color.Red;
                        DataGridViewDetails[2, index].ToolTipText = resHeat.GetString("outRange");
                    }
                }
                else
                {
                    DataGridViewDetails[2, index].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, index].ToolTipText = resHeat.GetString("outRange");
                }
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            }
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            //side2
            valueMetric = resultsRow.PressureDropSide2;
            // Side 2 shows only its total drop, with no AC part.
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;

            // The side 1 ratio warning applies only to plate types that start with "X" or contain
            // "XBDW".
            if (resultPlateType.Substring(0, 1) == "X" || resultPlateType.Contains("XBDW"))
            {
                // Connection drop is taken as a percentage of the side total. For example, connDP1
                // 30 and channelDP1 100 give 30, which is above 25, so the cell turns red and the
                // tooltip shows the formatted 30%.
                if (connDP1 / channelDP1 * 100 > 25)
                {
                    valueEnglish = connDP1 / channelDP1 * 100;
                    DataGridViewDetails[2, index].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, index].ToolTipText = resHeat.GetString("warningDP3") + " " + valueEnglish.ToString(FormUnits.FormatRe) + "% " + resHeat.GetString("warningDP2");
                }
            }
            // The side 2 warning uses the same 25 percent test, gated on query_Bri.IsBrine for
            // side 2's fluid instead of on the plate type.
            if (connDP2 / channelDP2 * 100 > 25 && query_Bri.IsBrine(side2FluidName))
            {
                valueEnglish = connDP2 / channelDP2 * 100;
                DataGridViewDetails[4, index].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, index].ToolTipText = resHeat.GetString("warningDP1") + " " + valueEnglish.ToString(FormUnits.FormatRe) + "% " + resHeat.GetString("warningDP2");
            }

            DataGridViewDetails.Rows.Add();
            index += 1;

            //port pressure drop
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("PortDP");
            // strUnits still holds the pressure-drop unit set for the total row, so this row
            // reuses it.
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            //side1
            valueMetric = connDP1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            //side2
            valueMetric = connDP2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;

            // These checks repeat the total row's tests on this row, so the port cells are flagged
            // too, with the same tooltips.
            if (resultPlateType.Substring(0, 1) == "X" || resultPlateType.Contains("XBDW"))
            {
                if (connDP1 / channelDP1 * 100 > 25)
                {
                    valueEnglish = connDP1 / channelDP1 * 100;
                    DataGridViewDetails[2, index].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, index].ToolTipText = resHeat.GetString("warningDP3") + " " + valueEnglish.ToString(FormUnits.FormatRe) + "% " + resHeat.GetString("warningDP2");
                }
            }
            if (connDP2 / channelDP2 * 100 > 25 && query_Bri.IsBrine(side2FluidName))
            {
                valueEnglish = connDP2 / channelDP2 * 100;
                DataGridViewDetails[4, index].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, index].ToolTipText = resHeat.GetString("warningDP1") + " " + valueEnglish.ToString(FormUnits.FormatRe) + "% " + resHeat.GetString("warningDP2");
            }

            DataGridViewDetails.Rows.Add();
            index += 1;
            //port velocity
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("PortVel");
            // This block sets strUnits to the velocity unit, which the tooltips below also add
            // after the converted value.
            strUnits = FormUnits.UnitsSystemList["Velocity"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = portVel1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            DataGridViewDetails.Rows[index].Cells[2].Value = valueEnglish.ToString(FormUnits.FormatVelocity);

            if (resultPlateType.Substring(0, 1) == "X" || resultPlateType.Contains("XBDW"))
            {
                // The limit is checked against the base-unit velocity portVel1, while the tooltip
                // shows the converted value. The warning appears in any display unit.
                if (portVel1 > 7)
                {
                    DataGridViewDetails[2, index].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, index].ToolTipText = resHeat.GetString("warningVel3") + " " + valueEnglish.ToString(FormUnits.FormatVelocity) + strUnits + ", " + resHeat.GetString("warningVel2");
                }
            }

            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = portVel2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            DataGridViewDetails.Rows[index].Cells[4].Value = valueEnglish.ToString(FormUnits.FormatVelocity);

            // The side 2 velocity warning is gated on IsBrine rather than on the plate type, with
            // the same base-unit limit.
            if (portVel2 > 7 && query_Bri.IsBrine(side2FluidName))
            {
                DataGridViewDetails[4, index].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, index].ToolTipText = resHeat.GetString("warningVel1") + " " + valueEnglish.ToString(FormUnits.FormatVelocity) + strUnits + ", " + resHeat.GetString("warningVel2");
            }

            DataGridViewDetails.Rows.Add();
            index += 1;

            //空行
            DataGridViewDetails.Rows.Add();
            index += 1;
            //
            //Properties of fluid row
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("PropertiesFluid");
            DataGridViewDetails.Rows[index].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[index].Cells[2].Value = lblSide1.Text;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            DataGridViewDetails.Rows[index].Cells[4].Value = lblSide2.Text;
            DataGridViewDetails.Rows[index].Cells[0].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[1].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[2].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[4].Style.Font = fontBold;

            DataGridViewDetails.Rows.Add();
            index += 1;

            //fluid
            DataGridViewDetails.Rows[index].Cells[0].Value = lblFluid.Text;
            DataGridViewDetails.Rows[index].Cells[1].Value = "";
            // A concentration is shown as "Name(40%)" and takes precedence over a gas pressure.
            // Empty text and "0" both count as not given.
            if (mtbConcentration1.Text != "" && mtbConcentration1.Text != "0")
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = cbFluid1.Text + "(" + mtbConcentration1.Text + "%)";
            }
            else if (mtbGasPressure1.Text != "" && mtbGasPressure1.Text != "0")
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = cbFluid1.Text + "(" + mtbGasPressure1.Text
                                                                 + lblGasPressure1Unit + ")";

            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[2].Value = cbFluid1.Text;
            }
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            // Side 2's fluid label follows the same precedence as side 1.
            if (mtbConcentration2.Text != "" && mtbConcentration2.Text != "0")
            {
                DataGridViewDetails.Rows[index].Cells[4].Value = cbFluid2.Text + "(" + mtbConcentration2.Text + "%)";
            }
            else if (mtbGasPressure2.Text != "" && mtbGasPressure2.Text != "0")
            {
                DataGridViewDetails.Rows[index].Cells[4].Value = cbFluid2.Text + "(" + mtbGasPressure2.Text
                                                                 + lblGasPressure2Unit + ")";
            }
            else
            {
                DataGridViewDetails.Rows[index].Cells[4].Value = cbFluid2.Text;
            }
            DataGridViewDetails.Rows.Add();
            index += 1;

            //viscosity
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("Viscosity");
            // The property rows from here on use the same pattern: a base-unit value for each
            // side, converted to the current unit and formatted with that property's format
            // string.
            strUnits = FormUnits.UnitsSystemList["Viscosity"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.Viscosity1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.Viscosity2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //density
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("Density");
            strUnits = FormUnits.UnitsSystemList["Density"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.Density1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatDensity);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.Density2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatDensity);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;

            DataGridViewDetails.Rows.Add();
            index += 1;

            //cp
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("HeatCp");
            strUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.Cp1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatHeatCapacity);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.Cp2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatHeatCapacity);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //thermalconductivity
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("ThermCond");
            strUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.ThermalConductivity1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.ThermalConductivity2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //空行
            DataGridViewDetails.Rows.Add();
            index += 1;
            //
            //technical data row

            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("Technical");
            DataGridViewDetails.Rows[index].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[index].Cells[2].Value = lblSide1.Text;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            DataGridViewDetails.Rows[index].Cells[4].Value = lblSide2.Text;
            DataGridViewDetails.Rows[index].Cells[0].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[1].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[2].Style.Font = fontBold;
            DataGridViewDetails.Rows[index].Cells[4].Style.Font = fontBold;

            DataGridViewDetails.Rows.Add();
            index += 1;

            //channel pressure drop
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("ChannelDP");
            // Channel drop reads ChannelPressureDrop1/2, a separate result from the
            // PressureDropSide totals above.
            strUnits = FormUnits.UnitsSystemList["PressureDrop"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.ChannelPressureDrop1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.ChannelPressureDrop2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;

            DataGridViewDetails.Rows.Add();
            index += 1;
            //channel velocity
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("ChannelVel");
            strUnits = FormUnits.UnitsSystemList["Velocity"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.ChannelVelocity1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatVelocity);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.ChannelVelocity2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatVelocity);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //reynolds number
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("ReyNumber");
            // The Reynolds number has no unit, so it is formatted without conversion and its unit
            // cell shows "---".
            DataGridViewDetails.Rows[index].Cells[1].Value = "---";
            valueMetric = resultsRow.Re1;
            strValue = valueMetric.ToString(FormUnits.FormatRe);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.Re2;
            strValue = valueMetric.ToString(FormUnits.FormatRe);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //film heat transfer coefficient
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("FilmCoeff");
            // Film coefficients use the overall HTC unit but FormUnits.FormatHTC, while the
            // overall row above used FormatRe.
            strUnits = FormUnits.UnitsSystemList["HTC"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.FilmHTC1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatHTC);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.FilmHTC2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatHTC);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //Viscoity at the wall temperature
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("ViscosityWall");
            strUnits = FormUnits.UnitsSystemList["Viscosity"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.WallViscosity1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.WallViscosity2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //reference temp
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("RefTemp");
            // strUnits is reset to the temperature unit here because the last lookup was for
            // viscosity.
            strUnits = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.ReferTemp1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.ReferTemp2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //average wall temp
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("AveWallTemp");
            // Average wall temperature reuses the temperature unit from the reference-temperature
            // row, so that lookup must stay before this row.
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.WallTempAve1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.WallTempAve2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
            DataGridViewDetails.Rows.Add();
            index += 1;

            //channel volume
            DataGridViewDetails.Rows[index].Cells[0].Value = resHeat.GetString("Volume");
            // This is the last row, and no Rows.Add follows it, so the grid ends without a
            // trailing empty row.
            strUnits = FormUnits.UnitsSystemList["Volume"];
            DataGridViewDetails.Rows[index].Cells[1].Value = strUnits;
            valueMetric = resultsRow.ChannelVolume1;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatVolume);
            DataGridViewDetails.Rows[index].Cells[2].Value = strValue;
            DataGridViewDetails.Rows[index].Cells[3].Value = "";
            valueMetric = resultsRow.ChannelVolume2;
            valueEnglish = FormUnits.ConvertFromBase(valueMetric, strUnits);
            strValue = valueEnglish.ToString(FormUnits.FormatVolume);
            DataGridViewDetails.Rows[index].Cells[4].Value = strValue;
        }
    }
}
