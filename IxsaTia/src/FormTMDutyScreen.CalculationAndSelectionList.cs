/*
 * Runs the heat exchanger calculation for the tailor-mode duty screen and shows the results as
 * rows in two grids. RunCalculationEngine runs the design, rating or performance calculation
 * through TailorModeObj and copies its outputs into HeatExchangerResultsList and
 * HeatExchangerResultsList1. UpdateSelectionList then rebuilds DataGridViewSelection and
 * DataGridViewSelection1 from those lists only, so it must run after the engine, and
 * UpdateSelectionListItems fills each row and raises threshold warnings.
 * RunCalculationEngineBasedMC recalculates one selected result with a new plate thickness and
 * material, then writes it back into both its grid row and its list entry. It relies on the row
 * layout, dgvSelect2AC and dgvSelectIndex left by UpdateSelectionList. ShowTempProfile derives the
 * hot-side temperatures and the cross flag, then opens a profile dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;

using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        #region Temperature Profile
        /// <summary>
        /// Calls SetTempProfile first so THighLeft, THighRight and IsCross match the current inputs
        /// before they reach the dialog; the low-side and TSat values are passed as they stand.
        /// </summary>
        public void ShowTempProfile(string tempValidationMsg)
        {
            SetTempProfile();

            FormTempProfile frmTemp = new FormTempProfile(TempHighLeft, TempHighRight, TempLowLeft, TempLowRight);

            frmTemp.MessageString = tempValidationMsg;
            Form frmMain = this.ParentForm;
            // Centres the dialog over this form: this.Top and this.Left are relative to the parent
            // form, so the parent's position is added to get screen coordinates.
            frmTemp.Top = frmMain.Top + this.Top + (this.Height - frmTemp.Height) / 2;
            frmTemp.Left = frmMain.Left + this.Left + (this.Width - frmTemp.Width) / 2;
            frmTemp.PaintTempProfile(THighLeft, THighRight, TLowLeft, TLowRight, ProfileType, IsCross, rdbCoCurrent.Checked,
                                     TSat0, TSat1, TSat1Evap);
            // Modal, so this method returns only after the profile dialog is closed.
            frmTemp.ShowDialog();
        }
        /// <summary>
        /// Converts the four base-unit temperatures to the display unit, takes the side whose inlet
        /// is above its outlet as the hot side, and compares end temperature differences to set
        /// IsCross.
        /// </summary>
        private void SetTempProfile()
        {
            string unit = FormUnits.UnitsSystemList["Temp"];
            double inTemp1, outTemp1, inTemp2, outTemp2;
            double tTemp1, tTemp2;
            double dTTemp1, dTTemp2;
            inTemp1 = FormUnits.ConvertFromBase(TailorModeObj.Inputs.InletTemp1, unit);
            outTemp1 = FormUnits.ConvertFromBase(TailorModeObj.Inputs.OutletTemp1, unit);
            inTemp2 = FormUnits.ConvertFromBase(TailorModeObj.Inputs.InletTemp2, unit);
            outTemp2 = FormUnits.ConvertFromBase(TailorModeObj.Inputs.OutletTemp2, unit);
            dTTemp1 = 0.0;
            dTTemp2 = 0.0;
            tTemp1 = 0.0;
            tTemp2 = 0.0;

            // When inTemp1 equals outTemp1 the test fails and side 2 is treated as the hot side.
            if (inTemp1 > outTemp1)
            {
                THighLeft = inTemp1;
                THighRight = outTemp1;
                tTemp1 = inTemp2;
                tTemp2 = outTemp2;
            }
            else
            {
                THighLeft = inTemp2;
                THighRight = outTemp2;
                tTemp1 = inTemp1;
                tTemp2 = outTemp1;
            }
            // Counter-current pairs the hot inlet with the cold outlet; co-current pairs inlet
            // with inlet. Example, counter-current, hot 80→40 and cold 30→60: dT1 = 80−60 = 20 and
            // dT2 = 40−30 = 10, so there is no cross.
            if (rdbCounter.Checked)
            {
                dTTemp1 = THighLeft - tTemp2;
                dTTemp2 = THighRight - tTemp1;
            }
            else
            {
                dTTemp1 = THighLeft - tTemp1;
                dTTemp2 = THighRight - tTemp2;
            }
            // A negative product means the two end differences have opposite signs. With cold
            // 30→90 in the example above, dT1 = −10 and dT2 = 10, so the product is −100 and
            // IsCross is true. A product of exactly zero counts as no cross.
            if (dTTemp1 * dTTemp2 < 0)
            {
                IsCross = true;  //Cross
            }
            else
            {
                IsCross = false; //No cross
            }
        }
        #endregion

        #region SetDimensionsDetails
        private void SetDimensionsDetails()
        {
        }

        #endregion

        #region SetReportButton
        /// <summary>
        /// Enables or disables the report and Excel buttons on the MDI parent according to
        /// IsResultsReady. It does nothing when the form has no MDI parent.
        /// </summary>
        private void SetReportButton()
        {
            FormMain formBase = (FormMain)this.MdiParent;
            if (formBase != null)
            {
                formBase.SetReportButton(this.IsResultsReady());
                formBase.SetSavingInExcelButton(this.IsResultsReady());
            }
        }

        #endregion

        #region RunCalculationEngineBasedMC
        /// <summary>
        /// Copies the settings of tmpResult plus the new thickness and material into
        /// TailorModeObj.Inputs and runs one calculation in the current mode. On success it
        /// replaces the selected grid row and list entry. It returns false, leaving grids and lists
        /// untouched, when there is no output or the first output has an empty PlateType.
        /// TailorModeObj.Inputs stays modified in either case.
        /// </summary>
        private bool RunCalculationEngineBasedMC(string newPThickness, string newPMaterial, SinglePhaseHeatExchangerResults tmpResult)
        {
            // The 2AC path is taken only when the 2AC option is checked and the result is a 2Hex
            // one. Inputs are rebuilt for the side given by dgvSelectIndex, both pass numbers are
            // forced to 1 and the all-plates-given DEN mode is set.
            if (rdbConfig2AC.Checked && tmpResult.AC2Hex)
            {
                TailorModeObj.Inputs = TailorModeObj.TMRatingCalcF2F.Set2AC2HexSeparatedInput(TailorModeObj.Inputs, false, dgvSelectIndex);//2Hex list selectedRow back to 1-1
                TailorModeObj.Inputs.PassNumber1 = 1;
                TailorModeObj.Inputs.PassNumber2 = 1;

                TailorModeObj.Inputs.DENCalcModeNum = DENCalcMode.AllPlatesGiven_Max35;
                TailorModeObj.Inputs.AC2hex = true;
                TailorModeObj.Inputs.AC1hex = false;
            }
            else
            {
                // Single-unit path: the pass numbers come from the chosen result.
                TailorModeObj.Inputs.PassNumber1 = tmpResult.Side1PassNumber;
                TailorModeObj.Inputs.PassNumber2 = tmpResult.Side2PassNumber;

                TailorModeObj.Inputs.AC2hex = false;
                TailorModeObj.Inputs.AC1hex = true;
            }
            TailorModeObj.Inputs.PlateType = tmpResult.PlateType;
            TailorModeObj.Inputs.ChannelType = tmpResult.ChannelType;
            TailorModeObj.Inputs.isRealOutletCalc = tmpResult.isRofCalc;

            TailorModeObj.Inputs.PlateCode = tmpResult.PlateCode;
            // Connection size and length are copied only for plate types containing XB37 or XB12;
            // other types keep whatever is already in Inputs.
            if (TailorModeObj.Inputs.PlateType.Contains("XB37") || TailorModeObj.Inputs.PlateType.Contains("XB12"))
            {
                TailorModeObj.Inputs.conSize = tmpResult.connSize;
                TailorModeObj.Inputs.connL = tmpResult.connL;
            }
            TailorModeObj.Inputs.hadCallProperties = true;
            TailorModeObj.Inputs.plateThickness = newPThickness;
            TailorModeObj.Inputs.plateMaterial = newPMaterial;
            TailorModeObj.Inputs.maxOpressMCF = tmpResult.maxOpressMCF;

            // Stays empty if CalcMode matches none of the cases, and the method then returns
            // false.
            List<SinglePhaseHeatExchangerResults> outputs = new List<SinglePhaseHeatExchangerResults>();

            switch (TailorModeObj.Inputs.CalcMode)
            {
                case CalculationMode.DesignMode:
                    // Asks the design calculation for a single result, unlike
                    // RunCalculationEngine, which passes maxResultNum.
                    TailorModeObj.DesignCalc(1);
                    outputs = TailorModeObj.OutputsList;
                    break;
                case CalculationMode.RatingMode:
                    TailorModeObj.TMRatingCalcF2F.Inputs = TailorModeObj.Inputs;
                    TailorModeObj.TMRatingCalcF2F.RatingCalcToGUI();
                    outputs = TailorModeObj.TMRatingCalcF2F.OutputsList;
                    break;
                case CalculationMode.PerformanceMode:
                    TailorModeObj.TMCalcPerformance.Inputs = TailorModeObj.Inputs;
                    TailorModeObj.TMCalcPerformance.PerformanceCalcToGUI();
                    outputs = TailorModeObj.TMCalcPerformance.OutputsList;
                    break;
            }

            // An empty PlateType is the marker for a failed result, the same test
            // UpdateSelectionList uses to skip rows.
            if (outputs.Count > 0 && outputs[0].PlateType != "")
            {
                // Option lists, frame and packing data are carried over from tmpResult so the
                // recalculated result keeps the same choices for later edits.
                outputs[0].plateMaterialList = tmpResult.plateMaterialList;
                outputs[0].plateThicknessList = tmpResult.plateThicknessList;
                outputs[0].maxOpressListPG = tmpResult.maxOpressListPG;
                outputs[0].maxOpressListMCF = tmpResult.maxOpressListMCF;
                outputs[0].connSizeList = tmpResult.connSizeList;
                outputs[0].frameExtention = tmpResult.frameExtention;
                outputs[0].frameColorID = tmpResult.frameColorID;
                outputs[0].frameColor = tmpResult.frameColor;
                outputs[0].frameMaterialList = tmpResult.frameMaterialList;
                outputs[0].packingList = tmpResult.packingList;

                outputs[0].AC2Hex = tmpResult.AC2Hex;
                int selectedSide = 0;
                // dgvSelectIndex 1 means the first grid is the active one.
                if (dgvSelectIndex == 1)//1-1 Selected
                {
                    // Maps the selected grid row to a list index. In the first grid a "2Hex"
                    // separator row sits before the first 2Hex entry. Example: list [A 1-1, B 2-1]
                    // gives grid rows 0 A, 1 separator, 2 B. Selecting row 1 moves to row 2, and
                    // B's "2-1" label turns it back into list index 1.
                    int selectedRow = DataGridViewSelection.SelectedRows[0].Index;
                    if (DataGridViewSelection.Rows[selectedRow].Cells["clmHexNo"].Value.ToString() == "2Hex")
                    {
                        selectedRow++;
                    }
                    selectedSide = selectedRow;
                    if (DataGridViewSelection.Rows[selectedRow].Cells["clmHexNo"].Value.ToString() == "2-1")
                    {
                        selectedRow--;
                    }
                    //first side result
                    UpdateSelectionListItems(DataGridViewSelection, selectedSide, outputs[0], false);

                    //reSum up the 2-1 price
                    if (DataGridViewSelection.Rows[selectedSide].Cells["clmHexNo"].Value.ToString().Contains("2-1"))
                    {
                        // The separator row's price cell holds the sum of the selected 2-1 price
                        // and the selected 2-2 price, e.g. 1200 + 800 = 2000. Row dgvSelect2AC is
                        // that separator row when every earlier list entry produced a grid row.
                        DataGridViewSelection.Rows[dgvSelect2AC].Cells["clmPrice"].Value =
                            strHelp.stringConverttoDouble(DataGridViewSelection.Rows[selectedSide].Cells["clmPrice"].Value.ToString()) + 
                            strHelp.stringConverttoDouble(DataGridViewSelection1.SelectedRows[0].Cells["clmPrice1"].Value.ToString());
                    }
                    //update corresponding data structure
                    HeatExchangerResultsList.Remove(SelectedResult);
                    // The old entry is removed by reference and the new one is inserted at the
                    // computed list index, so list order keeps matching grid order.
                    HeatExchangerResultsList.Insert(selectedRow, outputs[0].ShallowCopy());
                }
                else//1-2 Selected
                {
                    // In the second grid the row index is used directly as the list index, since
                    // no separator row is added there.
                    selectedSide = DataGridViewSelection1.SelectedRows[0].Index;
                    //second side result
                    UpdateSelectionListItems(DataGridViewSelection1, selectedSide, outputs[0], false);

                    //update the 2-1 price
                    int tmprow = DataGridViewSelection.SelectedRows[0].Index;
                    // Skips the separator so tmprow points at the 2-1 row whose price is added to
                    // the newly selected 2-2 price.
                    if (DataGridViewSelection.Rows[tmprow].Cells["clmHexNo"].Value.ToString() == "2Hex")
                    {
                        tmprow++;
                    }
                    DataGridViewSelection.Rows[dgvSelect2AC].Cells["clmPrice"].Value =
                        strHelp.stringConverttoDouble(DataGridViewSelection.Rows[tmprow].Cells["clmPrice"].Value.ToString()) + 
                        strHelp.stringConverttoDouble(DataGridViewSelection1.SelectedRows[0].Cells["clmPrice1"].Value.ToString());
                    //update corresponding data structure
                    HeatExchangerResultsList1.Remove(SelectedResult1);
                    HeatExchangerResultsList1.Insert(selectedSide, outputs[0].ShallowCopy());
                }
                // The tab control is refreshed unless a saved file with a solution is being
                // loaded.
                if (!isLoadFileWithSolution)
                {
                    UpdateTabControl(true, false, false);
                }

                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region RunCalculationEngine
        /// <summary>
        /// Clears both result lists, runs the calculation for the current mode and refills the
        /// lists from TailorModeObj.OutputsList and OutputsList1. In design mode those lists are
        /// whatever DesignCalc leaves on TailorModeObj.
        /// </summary>
        private void RunCalculationEngine(int maxResultNum)
        {
            //Update HEX List, primary used in selection list
            HeatExchangerResultsList.Clear();
            HeatExchangerResultsList1.Clear();

            switch (TailorModeObj.Inputs.CalcMode)
            {
                case CalculationMode.DesignMode:
                    //Be carefull, resultNum is different between Design and Rating/Performance calc!
                    TailorModeObj.DesignCalc(maxResultNum);
                    break;
                case CalculationMode.RatingMode:
                    TailorModeObj.TMRatingCalcF2F.Inputs = TailorModeObj.Inputs;
                    TailorModeObj.TMRatingCalcF2F.RatingCalcToGUI();

                    // The rating and performance calculators keep their own output lists. They are
                    // copied onto TailorModeObj so the loops below read from one place in every
                    // mode.
                    TailorModeObj.OutputsList = TailorModeObj.TMRatingCalcF2F.OutputsList;
                    TailorModeObj.OutputsList1 = TailorModeObj.TMRatingCalcF2F.OutputsList1;
                    break;
                case CalculationMode.PerformanceMode:
                    TailorModeObj.TMCalcPerformance.Inputs = TailorModeObj.Inputs;
                    TailorModeObj.TMCalcPerformance.PerformanceCalcToGUI();

                    TailorModeObj.OutputsList = TailorModeObj.TMCalcPerformance.OutputsList;
                    TailorModeObj.OutputsList1 = TailorModeObj.TMCalcPerformance.OutputsList1;
                    break;
            }

            int lstLength = TailorModeObj.OutputsList.Count;
            for (int i = 0; i < lstLength; i++)
            {
                HeatExchangerResultsList.Add(TailorModeObj.OutputsList[i]);
            }
            // OutputsList1 may be null, for example when there is no second-side result;
            // HeatExchangerResultsList1 then stays empty.
            if (TailorModeObj.OutputsList1 != null)
            {
                lstLength = TailorModeObj.OutputsList1.Count;
                for (int i = 0; i < lstLength; i++)
                {
                    HeatExchangerResultsList1.Add(TailorModeObj.OutputsList1[i]);
                }
            }
        }
        #endregion

        #region UpdateSelectionWarning
        /// <summary>
        /// Fills one grid row, cell 0 and cells 2 to 12 by index, from a result. The callers set
        /// the HexNo cell themselves. It also writes back onto tmpResult: MTD rounded, Status
        /// possibly set to Warning, HeatExchangerName, CoCurrent and grouping. Callers pass only
        /// results with a non-empty PlateType, which the Substring(0, 1) test needs.
        /// </summary>
        private void UpdateSelectionListItems(DataGridView dgv, int dgvRow, SinglePhaseHeatExchangerResults tmpResult, bool checkPriceVisible, bool isMultiCalc = false)
        {
            Font strFont = new Font("Tahoma", 12, FontStyle.Regular);
            System.Windows.Forms.DataGridViewCell cellStatus;
            string strData = "";
            double tmpPrice = 0.0;
            double dataTransfer = 0.0;
            string strUnit = "";

            double portVel1 = tmpResult.PortVelocity1;
            double portVel2 = tmpResult.PortVelocity2;
            double connDP1 = tmpResult.ConnectionPressureDrop1;
            double connDP2 = tmpResult.ConnectionPressureDrop2;
            double dPSide1 = tmpResult.PressureDropSide1;
            double dPSide2 = tmpResult.PressureDropSide2;
            string fluid2 = tmpResult.Side2FluidName;

            // Rounds MTD through the display format before the threshold test, so MTD <= 1.0
            // compares the value the user sees. With a one-decimal format, 1.04 becomes 1.0 and
            // triggers the warning.
            tmpResult.MTD = System.Convert.ToDouble(tmpResult.MTD.ToString(FormUnits.FormatTemp));

            // Warning when side 2 is brine with port velocity above 7.0 or connection DP above 25%
            // of side DP. It also applies when an X or XBDW plate has the same condition on side
            // 1, or when MTD <= 1.0. Example: connDP1 3 and dPSide1 10 give 30%. A zero side DP
            // divides to infinity (test true) or NaN (test false). Status is never reset to
            // NoWarning here.
            if (((portVel2 > 7.0 || ((connDP2 / dPSide2) * 100) > 25.0) && query_Bri.IsBrine(fluid2)) ||
                (((tmpResult.PlateType.Substring(0, 1) == "X" || tmpResult.PlateType.Contains("XBDW")) &&
                (portVel1 > 7.0 || ((connDP1 / dPSide1) * 100) > 25.0)) || tmpResult.MTD <= 1.0))
            {
                tmpResult.Status = SelectionStatus.Warning;

                // The warning pop-up appears only outside design mode, with exactly one result,
                // and not during a multi-calculation, so a list of results does not open a box per
                // row.
                if (!rdbDesign.Checked && HeatExchangerResultsList.Count == 1 && !isMultiCalc)
                {
                    UpdateSelectionWarning(tmpResult.PlateType, fluid2, portVel1, portVel2, connDP1, dPSide1, connDP2, dPSide2, tmpResult.MTD);
                }
            }

            // Cell 0 shows a status mark coloured and tooltipped by Status; any other status value
            // leaves the style unchanged.
            cellStatus = dgv.Rows[dgvRow].Cells[0];
            cellStatus.Value = "●";
            switch (tmpResult.Status)
            {
                case SelectionStatus.NoWarning:
                    cellStatus.Style.ForeColor = Color.LimeGreen;
                    cellStatus.ToolTipText = resHeat.GetString("NoWarning");
                    break;
                case SelectionStatus.Warning:
                    cellStatus.Style.ForeColor = Color.Yellow;
                    cellStatus.ToolTipText = resHeat.GetString("Warning");
                    break;
                case SelectionStatus.Error:
                    cellStatus.Style.ForeColor = Color.Red;
                    cellStatus.ToolTipText = resHeat.GetString("error");
                    break;
            }

            bool isStdPnChecked = (tmpResult.DENGroupingModeNum == DENGroupingMode.StandardMode) ? true : false;
            
            // Name and CoCurrent are recomputed only when the form's iseQCalc is false; otherwise
            // the result keeps its existing HeatExchangerName.
            if (!iseQCalc)
            {
                tmpResult.HeatExchangerName = query_DEN.GetResultHeatExchangerName(tmpResult.iseQCalc, tmpResult.isstandardCalc, isStdPnChecked, tmpResult.PlateType,
                    tmpResult.ChannelType, tmpResult.Side1PassNumber, tmpResult.PlateNumber, tmpResult.PlateNumber2, tmpResult.connSize, tmpResult.connL);
                tmpResult.CoCurrent = TailorModeObj.Inputs.CoCurrent;
            }

            dgv.Rows[dgvRow].Cells[2].Value = tmpResult.HeatExchangerName;
            // The unit number goes through stringConverttoDouble so the cell holds a number, which
            // matters for column sorting.
            dgv.Rows[dgvRow].Cells[3].Value = strHelp.stringConverttoDouble(tmpResult.UnitNumber.ToString());
            dgv.Rows[dgvRow].Cells[3].ToolTipText = (resHeat.GetString(tmpResult.UnitConnection.ToString()));
            
            // Price column visibility is updated only when asked; RunCalculationEngineBasedMC
            // passes false so a single-row refresh leaves it alone.
            if (checkPriceVisible)
            {
                dgv.Columns[4].Visible = checkQuotation();
            }

            tmpPrice = tmpResult.TotalCost;
            // A zero cost is shown as "0" without going through currency conversion.
            if (tmpPrice != 0.0)
            {
                dataTransfer = UpdateTotalCost(tmpPrice, tmpResult.defaultCurrent);
                dgv.Rows[dgvRow].Cells[4].Value = strHelp.stringConverttoDouble(dataTransfer.ToString(FormUnits.FormatCost));
            }
            else
            {
                dgv.Rows[dgvRow].Cells[4].Value = "0";
            }

            strData = tmpResult.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
            dgv.Rows[dgvRow].Cells[5].Value = strData;
            //Warning of Margin Percentage in Performance mode
            if (rdbPerformance.Checked && Math.Abs(tmpResult.HeatExchangerMargin) > 0.02)
            {
                dgv[5, dgvRow].Style.ForeColor = Color.Red;
                dgv[5, dgvRow].ToolTipText = resHeat.GetString("warningMargin");
            }

            dgv.Rows[dgvRow].Cells[6].Value = tmpResult.totalPlateNumber.ToString();
            // Grouping is recomputed from the channel counts and stored on the result as well as
            // shown.
            tmpResult.grouping = query_DEN.GetGrouping(isStdPnChecked, tmpResult.chP1S1, tmpResult.chP1S2, tmpResult.chP2S1, tmpResult.chP2S2, tmpResult.Side1PassNumber, tmpResult.ChannelType);
            dgv.Rows[dgvRow].Cells[7].Value = tmpResult.grouping;

            // Area and both pressure drops are converted from base units to the chosen display
            // units; tmpPrice and dataTransfer are reused as scratch variables here.
            strUnit = FormUnits.UnitsSystemList["Area"];
            dataTransfer = tmpResult.HeatExchangerArea;
            tmpPrice = FormUnits.ConvertFromBase(dataTransfer, strUnit);
            strData = tmpPrice.ToString(FormUnits.FormatArea);
            dgv.Rows[dgvRow].Cells[8].Value = strData;

            strUnit = FormUnits.UnitsSystemList["PressureDrop"];
            dataTransfer = tmpResult.PressureDropSide1;
            tmpPrice = FormUnits.ConvertFromBase(dataTransfer, strUnit);
            strData = tmpPrice.ToString(FormUnits.FormatPressure);
            dgv.Rows[dgvRow].Cells[9].Value = strData;

            dataTransfer = tmpResult.PressureDropSide2;
            tmpPrice = FormUnits.ConvertFromBase(dataTransfer, strUnit);
            strData = tmpPrice.ToString(FormUnits.FormatPressure);
            dgv.Rows[dgvRow].Cells[10].Value = strData;

            string displayDC;

            // Results flagged isDCS always show "C"; otherwise the delivery concept is looked up
            // from the form settings and the result's build data.
            displayDC = (tmpResult.isDCS) ? "C" : query_DEN.getRealDeleveryConcept(
                                checkBoxStandardPN.Enabled,
                                tmpResult.isstandardCalc,
                                iseQCalc,
                                AppType,
                                HeatExchangerType,
                                appID,
                                plantName,
                                tmpResult.PlateType,
                                tmpResult.ChannelType,
                                tmpResult.Side1PassNumber,
                                deConcept,
                                tmpResult.DEConcept,
                                tmpResult.maxOpress,
                                tmpResult.plateThickness,
                                tmpResult.plateMaterial,
                                tmpResult.gasketMaterial,
                                tmpResult.connType,
                                tmpResult.connSize,
                                tmpResult.frameMaterial,
                                tmpResult.PlateNumber,
                                tmpResult.PlateNumber2
                                );

            dgv.Rows[dgvRow].Cells[11].Value = displayDC;

            dgv.Rows[dgvRow].Cells[12].Value = tmpResult.DenPED;
        }

        /// <summary>
        /// Rebuilds both grids from the result lists. The first grid gets a "2Hex" separator before
        /// the first 2Hex entry and labels rows "1-1" or "2-1". The second grid gets only 2Hex
        /// entries, labelled "2-2". It then aligns column widths, resets the selection to the first
        /// grid and refreshes tabs, inputs view and report buttons. It returns early with an error
        /// box when there is no usable result.
        /// </summary>
        private void UpdateSelectionList(bool isMultiCalc = false)
        {
            SinglePhaseHeatExchangerResults tmpResult;
            string strData;
            int dgvRow = -1, dgvRow1 = -1;

            DataGridViewSelection.Rows.Clear();
            DataGridViewSelection1.Rows.Clear();
            				
			// dgvSelect2AC records the list index of the first 2Hex result. If there is none it
			// keeps its earlier value, but the separator test below also requires AC2Hex, so no
			// separator is added.
			for (int i = 0; i < HeatExchangerResultsList.Count; i++)
            {
                tmpResult = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[i];
                if (tmpResult.AC2Hex)
                {
                    dgvSelect2AC = i;
                    break;
                }
            }

            //update formats
            clmPrice.HeaderText = priceName;
            clmPrice1.HeaderText = priceName;

            //Update Rows
            // 1 side results
            for (int i = 0; i < HeatExchangerResultsList.Count; i++)
            {
                tmpResult = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[i];
                //empyt row
                if (tmpResult.PlateType.Length < 1)
                {
                    if (i == HeatExchangerResultsList.Count - 1 && DataGridViewSelection.Rows.Count < 1)
                    {
                        //Valid message to detect failure cause
                        strData = ((SinglePhaseHeatExchangerResults)HeatExchangerResultsList[0]).Message;
                        if (strData.Contains("failed to find"))
                        {
                            strData = resHeat.GetString("failedToFind");
                        }
                        else if (strData.Contains("Too many plates"))
                        {
                            strData = resHeat.GetString("needMorePlate");
                        }
                        else if (strData.Contains("Heat exchanger type"))
                        {
                            strData = resHeat.GetString("errType");
                        }
                        else if (strData.Contains("mixed channel"))
                        {
                            strData = resHeat.GetString("noMixedBetter");
                        }
                        else if (strData.Contains("Exceeding max numbers of iteration."))
                        {
                            strData = resHeat.GetString("ExceedingPN");
                        }
                        else
                        {
                            strData = resHeat.GetString("liqTempbig");
                        }
                        MessageBox.Show(strData, resHeat.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //no result available, no need to go further
                        return;
                    }
                    continue;
                }

                DataGridViewSelection.Rows.Add();
                dgvRow++;
                
                // The separator is inserted only once, at the first 2Hex index, so from there on
                // grid row indexes are one above list indexes. RunCalculationEngineBasedMC relies
                // on this offset.
                if (i == dgvSelect2AC && tmpResult.AC2Hex)//2Hex separator
                {
                    DataGridViewSelection.Rows[dgvRow].DefaultCellStyle.BackColor = SystemColors.ControlLight;
                    DataGridViewSelection.Rows[dgvRow].Cells["clmHexNo"].Value = "2Hex";

                    DataGridViewSelection.Rows.Add();
                    dgvRow++;
                }

                if (tmpResult.AC2Hex)
                {
                    DataGridViewSelection.Rows[dgvRow].Cells["clmHexNo"].Value = "2-1";
                }
                else
                {
                    DataGridViewSelection.Rows[dgvRow].Cells["clmHexNo"].Value = "1-1";
                }

                UpdateSelectionListItems(DataGridViewSelection, dgvRow, tmpResult, true, isMultiCalc);
                DataGridViewSelection.AutoResizeColumn(clmHeatExchanger.Index);
            }

            //2 side results
            for (int i = 0; i < HeatExchangerResultsList1.Count; i++)
            {
                tmpResult = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[i];
                // Entries of the second list that are not 2Hex produce no row in the second grid.
                if (tmpResult.AC2Hex)
                {
                    DataGridViewSelection1.Rows.Add();
                    dgvRow1++;
                    DataGridViewSelection1.Rows[dgvRow1].Cells["clmHexNo1"].Value = "2-2";
                    // isMultiCalc is not forwarded here, so second-side rows use the default
                    // false.
                    UpdateSelectionListItems(DataGridViewSelection1, dgvRow1, tmpResult, true);
                }
            }
			
            // sync colums widths
            if (HeatExchangerResultsList1 != null && HeatExchangerResultsList1.Count > 0)//2AC
            {
                clmHeatExchanger.SortMode = DataGridViewColumnSortMode.NotSortable;
                clmUnitNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
                clmPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
                clmMargin.SortMode = DataGridViewColumnSortMode.NotSortable;
                clmPlateNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
                clmTotalArea.SortMode = DataGridViewColumnSortMode.NotSortable;
                clmPressureDrop1.SortMode = DataGridViewColumnSortMode.NotSortable;
                clmPressureDrop2.SortMode = DataGridViewColumnSortMode.NotSortable;
                clmDeliveryCon.SortMode = DataGridViewColumnSortMode.NotSortable;

                int tmpWidth = -1, tmpWidth1 = -1;

                // Most paired columns take the narrower of the two widths; the heat exchanger name
                // column below takes the wider so the longest name fits.
                tmpWidth = Math.Min(clmStatus.Width, clmStatus1.Width);
                clmStatus.Width = tmpWidth;
                clmStatus1.Width = clmStatus.Width;

                tmpWidth = Math.Min(clmHexNo.Width, clmHexNo1.Width);
                clmHexNo.Width = tmpWidth;
                clmHexNo1.Width = clmHexNo.Width;

                DataGridViewSelection1.AutoResizeColumn(clmHeatExchanger1.Index);
                tmpWidth = clmHeatExchanger.Width;
                tmpWidth1 = clmHeatExchanger1.Width;
                tmpWidth = Math.Max(tmpWidth, tmpWidth1);
                clmHeatExchanger.Width = tmpWidth;
                clmHeatExchanger1.Width = clmHeatExchanger.Width;


                tmpWidth = Math.Min(clmUnitNumber.Width, clmUnitNumber1.Width);
                clmUnitNumber.Width = tmpWidth;
                clmUnitNumber1.Width = clmUnitNumber.Width;

                tmpWidth = Math.Min(clmMargin.Width, clmMargin1.Width);
                clmMargin.Width = tmpWidth;
                clmMargin1.Width = clmMargin.Width;

                tmpWidth = Math.Min(clmPlateNumber.Width, clmPlateNumber1.Width);
                clmPlateNumber.Width = tmpWidth;
                clmPlateNumber1.Width = clmPlateNumber.Width;

                tmpWidth = Math.Min(clmPrice.Width, clmPrice1.Width);
                clmPrice.Width = tmpWidth;
                clmPrice1.Width = clmPrice.Width;

                tmpWidth = Math.Min(clmGrouping.Width, clmGrouping1.Width);
                clmGrouping.Width = tmpWidth;
                clmGrouping1.Width = clmGrouping.Width;

                tmpWidth = Math.Min(clmTotalArea.Width, clmTotalArea1.Width);
                clmTotalArea.Width = tmpWidth;
                clmTotalArea1.Width = clmTotalArea.Width;

                tmpWidth = Math.Min(clmPressureDrop1.Width, clmPressureDrop11.Width);
                clmPressureDrop1.Width = tmpWidth;
                clmPressureDrop11.Width = clmPressureDrop1.Width;

                tmpWidth = Math.Min(clmPressureDrop2.Width, clmPressureDrop12.Width);
                clmPressureDrop2.Width = tmpWidth;
                clmPressureDrop12.Width = clmPressureDrop2.Width;

                tmpWidth = Math.Min(clmDeliveryCon.Width, clmDeliveryCon1.Width);
                clmDeliveryCon.Width = tmpWidth;
                clmDeliveryCon1.Width = clmDeliveryCon.Width;

                tmpWidth = Math.Min(clmEmpty.Width, clmEmpty1.Width);
                clmEmpty.Width = tmpWidth;
                clmEmpty1.Width = clmEmpty.Width;

                // The delivery-concept columns end with the empty columns' width, replacing the
                // minimum set a few lines above.
                clmDeliveryCon.Width = tmpWidth;
                clmDeliveryCon1.Width = clmDeliveryCon.Width;
            }
            else//1-1 or 2Hex
            {
                clmHeatExchanger.SortMode = DataGridViewColumnSortMode.Automatic;
                clmUnitNumber.SortMode = DataGridViewColumnSortMode.Automatic;
                clmPrice.SortMode = DataGridViewColumnSortMode.Automatic;
                clmMargin.SortMode = DataGridViewColumnSortMode.Automatic;
                clmPlateNumber.SortMode = DataGridViewColumnSortMode.Automatic;
                clmTotalArea.SortMode = DataGridViewColumnSortMode.Automatic;
                clmPressureDrop1.SortMode = DataGridViewColumnSortMode.Automatic;
                clmPressureDrop2.SortMode = DataGridViewColumnSortMode.Automatic;
                clmDeliveryCon.SortMode = DataGridViewColumnSortMode.Automatic;
            }

            //Jump to smaller one in 2AC case
            dgvSelectIndex = 1;
            if (HeatExchangerResultsList != null && HeatExchangerResultsList.Count > 0)
            {
                SinglePhaseHeatExchangerResults tmpOutput = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[0];
                // When the first result is 2Hex, dgvSelect2AC is 0 and grid row 0 is the
                // separator. The current cell is moved to row 1, the first 2-1 row.
                if (tmpOutput.AC2Hex && DataGridViewSelection.Rows.Count >= 2)
                {
                    DataGridViewSelection.ClearSelection();
                    DataGridViewSelection.CurrentCell = DataGridViewSelection.Rows[1].Cells[0];
                }
            }
            else
            {
                //Valid message to detect failure cause

                strData = resHeat.GetString("failedToFind");

                // Reached when the result list is empty, so no grid rows were built.
                MessageBox.Show(strData, resHeat.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                //no result available, no need to go further
                return;
            }

            //Set the hightlight for default selected result table
            DataGridViewSelection.BorderStyle = BorderStyle.Fixed3D;
            DataGridViewSelection.BackgroundColor = SystemColors.Control;
            DataGridViewSelection1.BorderStyle = BorderStyle.None;
            DataGridViewSelection1.BackgroundColor = SystemColors.Window;

            //show tabNav
            UpdateTabControl(true, true, true);

            //Show Results on Inputs/Outputs Tab
            colorChange = false;
            // colorChange is cleared only for the duration of ShowResultsOnInputs and set again
            // afterwards.
            ShowResultsOnInputs();
            colorChange = true;
            //Report Button
            SetReportButton();
        }

        /// <summary>
        /// Shows at most one threshold message, checked in this order: X or XBDW side-1 velocity,
        /// brine side-2 velocity, X or XBDW side-1 DP ratio, brine side-2 DP ratio. The first true
        /// condition wins. Example: an X plate with portVel1 8.0 gets the velocity message even if
        /// its DP ratio is also above 25%. Velocities are converted to display units for the text.
        /// </summary>
        public void UpdateSelectionWarning(string plateType, string side2FluidName, double portVel1, double portVel2,
                                           double connDP1, double dpSide1, double connDp2, double dpSide2, double MTD)
        {
            string msg = ""; //Message to show
            double tmpDP2W = 0.0; //Variable to calculate connDP/dPSide ratio
            double tmpValue = 0.0; //Variable to calculate portVel/dPSide ratio
            string strUnit;

            string msgType = resHeat.GetString("Warning"); //MessageBox Title

            //Warning information for Port Velocity and Connection Pressure Drop of X plate or XBDW.
            if ((plateType.Substring(0, 1) == "X" || plateType.Contains("XBDW")) && portVel1 > 7.0)
            {
                strUnit = FormUnits.UnitsSystemList["Velocity"];
                tmpValue = FormUnits.ConvertFromBase(portVel1, strUnit);
                tmpDP2W = FormUnits.ConvertFromBase(7.0, strUnit);
                msg = resHeat.GetString("warningVel3") + " " + tmpValue.ToString(FormUnits.FormatVelocity) + strUnit +
                        ", " + resHeat.GetString("warningVel2");
            }
            else if ((portVel2 > 7.0) && query_Bri.IsBrine(side2FluidName))
            {
                strUnit = FormUnits.UnitsSystemList["Velocity"];
                tmpValue = FormUnits.ConvertFromBase(portVel2, strUnit);
                tmpDP2W = FormUnits.ConvertFromBase(7.0, strUnit);
                msg = resHeat.GetString("warningVel1") + " " + tmpValue.ToString(FormUnits.FormatVelocity) + strUnit +
                        ", " + resHeat.GetString("warningVel2");
            }
            else if ((plateType.Substring(0, 1) == "X" || plateType.Contains("XBDW")) && ((connDP1 / dpSide1) * 100) > 25.0)
            {
                // The ratio is shown as a percentage, e.g. connDP1 3 over dpSide1 10 gives 30.
                tmpValue = ((connDP1 / dpSide1) * 100);
                msg = resHeat.GetString("warningDP3") + " " + tmpValue.ToString(FormUnits.FormatRe) + "% " +
                        resHeat.GetString("warningDP2");
            }
            else if (((connDp2 / dpSide2) * 100) > 25.0 && (query_Bri.IsBrine(side2FluidName)))
            {
                tmpValue = ((connDp2 / dpSide2) * 100);
                msg = resHeat.GetString("warningDP1") + " " + tmpValue.ToString(FormUnits.FormatRe) + "% " +
                        resHeat.GetString("warningDP2");
            }

            //Warning Display
            if (msg != "")
            {
                MessageBox.Show(msg, msgType, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //Extra Warning information for low MTD and DP.
            if (dpSide1 < 50 && dpSide2 < 50 && MTD <= 1.0)
            {
                msg = resHeat.GetString("malfunctiondp");

                //Extra Warning Display
                if (msg != "")
                {
                    MessageBox.Show(msg, msgType, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Sets isRealOutletCalc and runs the normal calculate handler synchronously. The button is
        /// disabled for the duration of that call and enabled again afterwards.
        /// </summary>
        private void btnRealOutCalc_Click(object sender, EventArgs e)
        {
            isRealOutletCalc = true;

            btnRealOutCalc.Enabled = false;
            btnCalc_Click(null, null);
            btnRealOutCalc.Enabled = true;

        }
        #endregion
    }

}
