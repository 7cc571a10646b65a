/*
 * Handles changes to the MC combo boxes on the duty screen. Each handler writes the new choice
 * into the selected result and checks it against query_DEN lookups. It then refreshes the unit
 * design pressure, the PED, the price and the dependent tabs. Every handler picks SelectedResult
 * or SelectedResult1 by dgvSelectIndex, so both selection grids share one code path. Some handlers
 * cascade by setting SelectedIndex on another combo, which raises that combo's
 * SelectedIndexChanged inside the current call; mcDesignPFollowingFrameMat and
 * mcFrameMatFollowingDesignP carry state across these nested calls. UpdateTotalCostFollowMC and
 * UpdatePEDFollowMC write the price and PED back into the selected grid row, and tab refreshes are
 * skipped while isLoadFileWithSolution is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        #region 2. MC controls Events

        #region Common functions     
        /// <summary>
        /// Recomputes tmpResult.TotalCost and writes the rounded price into the selected row of the
        /// active grid. It then refreshes the combined price on row dgvSelect2AC, which sums the
        /// prices selected in the two grids.
        /// </summary>
        private void UpdateTotalCostFollowMC(SinglePhaseHeatExchangerResults tmpResult, bool haveCost)
        {
            // A caller's true is only a request. The cost is computed only when the product is a
            // Elnovex product, is a standard calculation, or has a BOM price for this plate,
            // thickness and pressure rating.
            if (haveCost)
                haveCost = (tmpResult.isElnovexProduct || tmpResult.isstandardCalc || query_DEN.hasResultBOMPrice(HeatExchangerType, plantName, tmpResult.PlateType, "wPrice", tmpResult.plateThickness, tmpResult.maxOpressPG));

            // TotalCost is UnitNumber times the per-unit cost from getCost. Any nonzero
            // frameColorID leaves TotalCost at 0, even when a cost is allowed.
            if (haveCost == true && tmpResult.frameColorID == 0)
            {
                // The summed plate count is passed alongside both individual counts; for example,
                // 40 and 12 plates give 52.
                int tmpTotalPlateNumber = tmpResult.PlateNumber + tmpResult.PlateNumber2;

                tmpResult.TotalCost = tmpResult.UnitNumber * query_DEN.getCost(false, appID, HeatExchangerType, tmpResult.isstandardCalc, tmpResult.isFishBone, tmpResult.PlateType, tmpResult.ChannelType, tmpResult.Side1PassNumber, tmpResult.PlateNumber, tmpResult.PlateNumber2, tmpTotalPlateNumber, tmpResult.plantName,
                        tmpResult.plateMaterial, tmpResult.plateThickness, tmpResult.gasketMaterial, tmpResult.gasketAchment, tmpResult.frameExtention, tmpResult.connType, tmpResult.connSize, tmpResult.connL, tmpResult.maxOpressMCF, tmpResult.producingArea, tmpResult.frameMaterial, tmpResult.packing, EURtoRMBValue, tmpResult.DEConcept);
            }
            else
                tmpResult.TotalCost = 0;

            // With dgvSelectIndex 1 the result belongs to DataGridViewSelection; otherwise it
            // belongs to DataGridViewSelection1.
            int iSelectRow = 0;
            if (dgvSelectIndex == 1)
            {
                // Assumes the grid has a selected row; SelectedRows[0] throws when nothing is
                // selected.
                iSelectRow = DataGridViewSelection.SelectedRows[0].Index;

                // When the selected row is marked "2Hex", the price goes to the row directly after
                // it, not to the marked row.
                if (DataGridViewSelection.Rows[iSelectRow].Cells["clmHexNo"].Value.ToString() == "2Hex")
                    iSelectRow = iSelectRow + 1;

                // Formatting with FormUnits.FormatCost and parsing the text back stores the price
                // rounded to the displayed precision. When no cost is allowed, the cell gets 0.
                DataGridViewSelection.Rows[iSelectRow].Cells["clmPrice"].Value = haveCost ? strHelp.stringConverttoDouble(UpdateTotalCost(tmpResult.TotalCost, tmpResult.defaultCurrent).ToString(FormUnits.FormatCost)) : 0;

                // Only rows whose number contains "2-1" also refresh the combined row, as the sum
                // of this price and the price of the row selected in the second grid.
                if (DataGridViewSelection.Rows[iSelectRow].Cells["clmHexNo"].Value.ToString().Contains("2-1"))
                    DataGridViewSelection.Rows[dgvSelect2AC].Cells["clmPrice"].Value = haveCost ? strHelp.stringConverttoDouble(DataGridViewSelection.Rows[iSelectRow].Cells["clmPrice"].Value.ToString()) + strHelp.stringConverttoDouble(DataGridViewSelection1.SelectedRows[0].Cells["clmPrice1"].Value.ToString()) : 0;
            }
            else
            {
                // Second-grid path: the price goes to column clmPrice1 of the row selected in
                // DataGridViewSelection1.
                iSelectRow = DataGridViewSelection1.SelectedRows[0].Index;

                DataGridViewSelection1.Rows[iSelectRow].Cells["clmPrice1"].Value = haveCost ? strHelp.stringConverttoDouble(UpdateTotalCost(tmpResult.TotalCost, tmpResult.defaultCurrent).ToString(FormUnits.FormatCost)) : 0;

                // The matching first-grid row is found the same way, stepping past a "2Hex" row,
                // so its price can be added in.
                int iSelectRow1 = DataGridViewSelection.SelectedRows[0].Index;
                if (DataGridViewSelection.Rows[iSelectRow1].Cells["clmHexNo"].Value.ToString() == "2Hex")
                    iSelectRow1 = iSelectRow1 + 1;

                // On this path the combined row is refreshed without the "2-1" check made on the
                // first-grid path.
                DataGridViewSelection.Rows[dgvSelect2AC].Cells["clmPrice"].Value = haveCost ? strHelp.stringConverttoDouble(DataGridViewSelection.Rows[iSelectRow1].Cells["clmPrice"].Value.ToString()) + strHelp.stringConverttoDouble(DataGridViewSelection1.SelectedRows[0].Cells["clmPrice1"].Value.ToString()) : 0;
            }
        }
        #endregion

        /// <summary>
        /// Reruns the calculation engine with the chosen plate material when the catalogue allows
        /// it with the current thickness and pressure. Otherwise it warns and puts the combo back
        /// to the stored material.
        /// </summary>
        private void cbMCPlateMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new instance is replaced at once by the result of the active grid.
            SinglePhaseHeatExchangerResults tmpResult = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                tmpResult = SelectedResult;
            }
            else
            {
                tmpResult = SelectedResult1;
            }

            string tmphexType = "";
            string tmpPlateMaterial = "";
            tmphexType = tmpResult.PlateType;
            tmpPlateMaterial = tmpResult.plateMaterial;
            bool tmpIsStandardCalc = tmpResult.isstandardCalc;

            // Acts only when the result offers more than one material and the combo differs from
            // the stored one. Resetting the combo to the stored text therefore does not start
            // another check.
            if (tmpResult.plateMaterialList.Count > 1 && tmpPlateMaterial != cbMCPlateMaterial.Text)
            {
                //check if this plate material can be used for this product with the settings of the other drop downs
                if (query_DEN.checkPlatethicknessMaterial(tmpIsStandardCalc, tmpResult.appID, tmpResult.HeatExchangerType, tmpResult.plantName, tmphexType, tmpResult.ChannelType, tmpResult.Side1PassNumber, cbMCPlateThickness.Text, cbMCPlateMaterial.Text, maxOpress))
                {
                    // The engine gets a shallow copy, so tmpResult keeps its old material.
                    // ShowResultsOnInputs runs whether or not the engine found a solution.
                    tmpPlateMaterial = cbMCPlateMaterial.Text;
                    bool canRun = RunCalculationEngineBasedMC(cbMCPlateThickness.Text, tmpPlateMaterial, tmpResult.ShallowCopy());

                    ShowResultsOnInputs();
                    // On failure the combo is set back to the material still stored in tmpResult.
                    if (!canRun)
                    {
                        string noListMessage = string.Format("{0} based on the plate material = {1}", resHeat.GetString("failedToFind"), cbMCPlateMaterial.Text);
                        MessageBox.Show(noListMessage, resHeat.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cbMCPlateMaterial.Text = tmpResult.plateMaterial;
                    }
                }
                else
                {
                    //show warning in a message box
                    string[] structurePlates = new string[] { "XGM032", "XGM050", "XGF100-034", "XGF100-035", "XGF100-050", "XGF100-066" };
                    // The warning normally quotes maxOpress. For the listed structure plates, or
                    // any plate type containing "XGS", it quotes the design pressure combo
                    // instead.
                    string warning_DP = maxOpress;
                    if (structurePlates.Contains(tmphexType) || tmphexType.Contains("XGS"))
                        warning_DP = cbMCDesignPressure.Text;
                    string warningMessage = string.Format("No this combination of this product with the plate thickness = {0}, plate material = {1} and Design pressure >= {2}", cbMCPlateThickness.Text, cbMCPlateMaterial.Text, warning_DP);

                    MessageBox.Show(warningMessage, resHeat.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // tmpPlateMaterial was not reassigned on this path, so the combo returns to
                    // the stored material.
                    cbMCPlateMaterial.Text = tmpPlateMaterial;
                }
            }
        }

        /// <summary>
        /// Same flow as the plate material handler, but for plate thickness: check the combination,
        /// rerun the engine on a copy, and warn and revert on failure.
        /// </summary>
        private void cbMCPlateThickness_SelectedIndexChanged(object sender, EventArgs e)
        {
            SinglePhaseHeatExchangerResults tmpResult = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                tmpResult = SelectedResult;
            }
            else
            {
                tmpResult = SelectedResult1;
            }

            string tmphexType = "";
            string tmpPlateThickness = "";
            tmphexType = tmpResult.PlateType;
            tmpPlateThickness = tmpResult.plateThickness;
            bool tmpIsStandardCalc = tmpResult.isstandardCalc;

            // Nothing happens when the result offers only one thickness.
            if (tmpResult.plateThicknessList.Count > 1)
            {
                // Both thickness strings lose their first two characters and the rest is compared
                // as numbers. Suffixes such as "0.50" and "0.5" therefore count as equal. Strings
                // shorter than two characters make Substring throw.
                string tmpPQP = tmpPlateThickness.Substring(2);
                string tmpPQPMC = cbMCPlateThickness.Text.Substring(2);
                if (strHelp.stringConverttoDouble(tmpPQP) != strHelp.stringConverttoDouble(tmpPQPMC))
                {
                    // The check uses the new thickness together with the current material combo
                    // and maxOpress.
                    if (query_DEN.checkPlatethicknessMaterial(tmpIsStandardCalc, tmpResult.appID, tmpResult.HeatExchangerType, tmpResult.plantName, tmphexType, tmpResult.ChannelType, tmpResult.Side1PassNumber, cbMCPlateThickness.Text, cbMCPlateMaterial.Text, maxOpress))
                    {
                        tmpPlateThickness = cbMCPlateThickness.Text;
                        // The engine runs on a shallow copy with the chosen thickness and the
                        // current material combo text.
                        bool canRun = RunCalculationEngineBasedMC(tmpPlateThickness, cbMCPlateMaterial.Text, tmpResult.ShallowCopy());

                        ShowResultsOnInputs();

                        if (!canRun)
                        {
                            string noListMessage = string.Format("{0} based on the plate thickness = {1}", resHeat.GetString("failedToFind"), cbMCPlateThickness.Text);
                            MessageBox.Show(noListMessage, resHeat.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // On failure the combo returns to the thickness stored in the result.
                            cbMCPlateThickness.Text = tmpResult.plateThickness;
                        }
                    }
                    else
                    {
                        // Same structure-plate rule as for material: these plate types, and any
                        // type containing "XGS", quote the design pressure combo.
                        string[] structurePlates = new string[] { "XGM032", "XGM050", "XGF100-034", "XGF100-035", "XGF100-050", "XGF100-066" };
                        string warning_DP = maxOpress;
                        if (structurePlates.Contains(tmphexType) || tmphexType.Contains("XGS"))
                            warning_DP = cbMCDesignPressure.Text;
                        string warningMessage = string.Format("No this combination of this product with the plate thickness = {0}, plate material = {1} and Design pressure >= {2}", cbMCPlateThickness.Text, cbMCPlateMaterial.Text, warning_DP);

                        MessageBox.Show(warningMessage, resHeat.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // tmpPlateThickness still holds the stored thickness here, so the combo is
                        // restored to it.
                        cbMCPlateThickness.Text = tmpPlateThickness;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a new gasket material on non-standard XG or TR results. It then looks up the
        /// maximum operating pressure allowed with that gasket, updates the unit design pressure
        /// and PED if that changes, and reprices.
        /// </summary>
        private void cbMCGasketMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            SinglePhaseHeatExchangerResults tmpResult = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                tmpResult = SelectedResult;
            }
            else
            {
                tmpResult = SelectedResult1;
            }

            // Standard calculations ignore the change. PlateType must have at least two characters
            // for Substring(0, 2).
            if (tmpResult.isstandardCalc == false)
            {
                if ((tmpResult.PlateType.Substring(0, 2) == "XG" || HeatExchangerType == "TR"))
                {
                    if (tmpResult.gasketMaterial != cbMCGasketMaterial.Text)
                    {
                        // Choosing NBR only shows a note; the change still goes ahead.
                        if (cbMCGasketMaterial.Text == "NBR")
                        {
                            MessageBox.Show(resHeat.GetString("GMaterialvsMaxTemp"), resHeat.GetString("Note"), MessageBoxButtons.OK);
                        }

                        // The value is written into the result held in tmpResult, which the
                        // following queries read.
                        tmpResult.gasketMaterial = cbMCGasketMaterial.Text;

                        string hexType = tmpResult.PlateType;
                        string tmpChannelType = tmpResult.ChannelType;
                        bool IsStandardCalc = tmpResult.isstandardCalc;
                        int Side1PassNumber = tmpResult.Side1PassNumber;
                        int PlateNumber = tmpResult.PlateNumber;
                        int PlateNumber2 = tmpResult.PlateNumber2;

                        // Reduces combined channel types to their first letter before the product
                        // lookup. For example, "LM" becomes "L", and "HL" becomes "H" only for
                        // non-standard calculations.
                        if (tmpChannelType.Contains("H") && ((tmpChannelType.Contains("L")  && IsStandardCalc == false) || tmpChannelType.Contains("M"))
                            || (tmpChannelType.Contains("L") && tmpChannelType.Contains("M")))
                        {
                            tmpChannelType = tmpChannelType.Substring(0, 1);
                        }
                        // The product name built from plate type, channel type and pass count is
                        // the key for the catalogue queries below.
                        string tmpProductName = query_DEN.getProductName(hexType, tmpChannelType, Side1PassNumber);

                        string tmpMaxOpressPG = "";
                        // Queries the HexMaxOpress values for this product with the new gasket
                        // material; only the first entry is used.
                        List<string> tmpMaxOpressList = query_DEN.getResultValueList(iseQCalc, tmpResult.isstandardCalc, appID, tmpResult.HeatExchangerType, plantName, "HexMaxOpress", tmpProductName, PlateNumber, PlateNumber2, tmpResult.DEConcept, maxOpress, tmpResult.plateThickness, tmpResult.plateMaterial, tmpResult.gasketMaterial, tmpResult.connType, tmpResult.connSize, "Auto", true, tmpResult.concernPrice, tmpResult.wPrice, false);
                        // A null or empty list, or an empty first entry, leaves tmpMaxOpressPG as
                        // "". That differs from any stored non-empty value, so "" is stored.
                        if ((tmpMaxOpressList != null) && (tmpMaxOpressList.Count > 0) && (tmpMaxOpressList[0] != null) && (tmpMaxOpressList[0] != ""))
                        {
                            tmpMaxOpressPG = tmpMaxOpressList[0];
                        }

                        if (tmpMaxOpressPG != tmpResult.maxOpressPG)
                        {
                            tmpResult.maxOpressPG = tmpMaxOpressPG;
                            // The old unit pressure is kept so the PED is only recomputed when
                            // setMCUnitDPvalue actually returns a different value.
                            string oldMaxOpress = tmpResult.maxOpress;
                            tmpResult.maxOpress = query_DEN.setMCUnitDPvalue(IsStandardCalc, tmpResult.plantName, hexType, tmpResult.maxOpressPG, tmpResult.maxOpressMCF);

                            //Revise the PED
                            if (oldMaxOpress != tmpResult.maxOpress)
                            {
                                tmpResult.DenPED = UpdatePEDFollowMC(tmpResult);
                            }

                            // The unit design pressure box shows the new value whether or not the
                            // PED changed.
                            mtbMCUnitDP.Text = tmpResult.maxOpress;
                        }

                        // The price is recomputed after the pressure fields are settled, because
                        // getCost takes maxOpressMCF.
                        UpdateTotalCostFollowMC(tmpResult, true);

                        // Tab controls are not refreshed while a file with a saved solution is
                        // being loaded.
                        if (!isLoadFileWithSolution)
                        {
                            UpdateTabControl(false, false, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores a new gasket attachment on non-standard XG or TR results, then reprices and
        /// refreshes the tabs.
        /// </summary>
        private void cbMCGasketAttachment_SelectedIndexChanged(object sender, EventArgs e)
        {
            SinglePhaseHeatExchangerResults tmpResult = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                tmpResult = SelectedResult;
            }
            else
            {
                tmpResult = SelectedResult1;
            }

            // Uses the same gate as the gasket material handler: non-standard calculation with an
            // XG plate type or a TR exchanger.
            if (tmpResult.isstandardCalc == false)
            {
                if ((tmpResult.PlateType.Substring(0, 2) == "XG" || HeatExchangerType == "TR"))
                {
                    if (tmpResult.gasketAchment != cbMCGasketAttachment.Text)
                    {
                        tmpResult.gasketAchment = cbMCGasketAttachment.Text;
                        // Only the price and the tabs change; pressure and PED are left as they
                        // are.
                        UpdateTotalCostFollowMC(tmpResult, true);

                        if (!isLoadFileWithSolution)
                        {
                            UpdateTabControl(false, false, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a new design pressure. For structure plates and XGS types, it first checks that
        /// the current thickness, frame material and connection type are allowed at that pressure
        /// and switches them if needed. For other types, it derives the unit pressure from
        /// maxOpressPG and the new value.
        /// </summary>
        private void cbMCDesignPressure_SelectedIndexChanged(object sender, EventArgs e)
        {
            SinglePhaseHeatExchangerResults tmpResult = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                tmpResult = SelectedResult;
            }
            else
            {
                tmpResult = SelectedResult1;
            }

            string hexType = tmpResult.PlateType;
            string tmpMaxOpressMCF = tmpResult.maxOpressMCF;
            bool tmpIsStandardCalc = tmpResult.isstandardCalc;

            if (tmpIsStandardCalc == false)
            {
                if (hexType.Substring(0, 2) == "XG" || HeatExchangerType == "TR")
                {
                    // Acts only when the combo differs from the stored maxOpressMCF.
                    if (tmpMaxOpressMCF != cbMCDesignPressure.Text)
                    {
                        string[] structurePlates = new string[] { "XGM032", "XGM050", "XGF100-034", "XGF100-035", "XGF100-050", "XGF100-066" };
                        // Only these plate types go through the dependency checks below; all
                        // others take the else branch.
                        if (structurePlates.Contains(hexType) || hexType.Contains("XGS"))
                        {
                            #region// Check if the frame material can be used in this design pressure value for this product
                            string tmpChannelType = "";
                            string tmpConSize = "";
                            int tmpSide1PassNumber = 0;
                            int tmpPlateNumber = 0;
                            int tmpPlateNumber2 = 0;
                            string tmpDEConcept = "";
                            string tmpConType = "";
                            string tmpMaxOpress = "";

                            tmpChannelType = tmpResult.ChannelType;
                            tmpConSize = tmpResult.connSize;
                            tmpSide1PassNumber = tmpResult.Side1PassNumber;
                            tmpPlateNumber = tmpResult.PlateNumber;
                            tmpPlateNumber2 = tmpResult.PlateNumber2;
                            tmpDEConcept = tmpResult.DEConcept;
                            tmpConType = tmpResult.connType;
                            tmpMaxOpress = tmpResult.maxOpress;
                            // Same channel-type reduction as in the other handlers, so the product
                            // name matches the catalogue key.
                            if (tmpChannelType.Contains("H") && ((tmpChannelType.Contains("L") && tmpIsStandardCalc == false) || tmpChannelType.Contains("M"))
                                || (tmpChannelType.Contains("L") && tmpChannelType.Contains("M")))
                            {
                                tmpChannelType = tmpChannelType.Substring(0, 1);
                            }
                            string tmpHexType = query_DEN.getProductName(hexType, tmpChannelType, tmpSide1PassNumber);
                            bool showMess = false;
                            // showMess marks a rejected change that was already reverted.
                            // changeMess marks that a dependent combo was switched and its own
                            // handler took over.
                            bool changeMess = false;
                            //first to check plate thickness
                            if (!mcDesignPFollowingFrameMat)
                            {
                                // The whole check is skipped when the change came from the frame
                                // material handler (mcDesignPFollowingFrameMat). That avoids
                                // bouncing between the two handlers.
                                string tmpPT = "";
                                // Lists the thicknesses allowed at the new pressure; the first
                                // entry, tmpPT, is the one switched to if the current thickness is
                                // not allowed.
                                List<string> tmpPTList = query_DEN.getResultValueList(iseQCalc, tmpIsStandardCalc, appID, HeatExchangerType, plantName, "PlateThickness", tmpHexType, tmpPlateNumber, tmpPlateNumber2, tmpDEConcept, cbMCDesignPressure.Text, plateThickness, tmpResult.plateMaterial, gasketMaterial, conType, conSize, "Auto", true, tmpResult.concernPrice, tmpResult.wPrice, true);
                                if ((tmpPTList != null) && (tmpPTList.Count > 0) && (tmpPTList[0] != null) && (tmpPTList[0] != ""))
                                {
                                    tmpPT = tmpPTList[0];
                                }
                                // When the current thickness stays valid, the frame material and
                                // connection type are checked next.
                                if (tmpPTList.Contains(tmpResult.plateThickness))
                                {
                                    // The frame material is only checked when the result offers
                                    // more than one.
                                    if (tmpResult.frameMaterialList != null && tmpResult.frameMaterialList.Count > 1)
                                    {
                                        tmpPTList = query_DEN.getResultValueList(iseQCalc, tmpIsStandardCalc, appID, HeatExchangerType, plantName, "FrameMaterial", tmpHexType, tmpPlateNumber, tmpPlateNumber2, tmpDEConcept, cbMCDesignPressure.Text, tmpResult.plateThickness, tmpResult.plateMaterial, gasketMaterial, conType, conSize, "Auto", true, tmpResult.concernPrice, tmpResult.wPrice, true);
                                        if ((tmpPTList != null) && (tmpPTList.Count > 0) && (tmpPTList[0] != null) && (tmpPTList[0] != "")
                                            && (!tmpPTList.Contains(tmpResult.frameMaterial)))
                                        {
                                            // Selects the first allowed frame material in its
                                            // combo. Setting SelectedIndex raises that combo's
                                            // handler immediately, so the flag and maxOpress are
                                            // set beforehand.
                                            for (int iFrame = 0; iFrame < cbMCFrameMaterial.Items.Count; iFrame++)
                                            {
                                                if (cbMCFrameMaterial.Items[iFrame].ToString() == tmpPTList[0])
                                                {
                                                    // maxOpress takes the new pressure before the
                                                    // cascade so the triggered handler sees it.
                                                    tmpResult.maxOpress = cbMCDesignPressure.Text;
                                                    changeMess = true;
                                                    mcFrameMatFollowingDesignP = true;
                                                    cbMCFrameMaterial.SelectedIndex = iFrame;
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    //Connection Type
                                    tmpPTList = query_DEN.getResultValueList(iseQCalc, tmpIsStandardCalc, appID, HeatExchangerType, plantName, "ConType", tmpHexType, tmpPlateNumber, tmpPlateNumber2, tmpDEConcept, cbMCDesignPressure.Text, tmpResult.plateThickness, tmpResult.plateMaterial, tmpResult.gasketMaterial, conType, conSize, "Auto", true, tmpResult.concernPrice, tmpResult.wPrice, true);
                                    // Same rule for connection type: if the current type is not
                                    // allowed at the new pressure, the first allowed entry is
                                    // selected in cbMCConnType.
                                    if ((tmpPTList != null) && (tmpPTList.Count > 0) && (tmpPTList[0] != null) && (tmpPTList[0] != "")
                                        && (!tmpPTList.Contains(tmpResult.connType)))
                                    {
                                        for (int iCon = 0; iCon < cbMCConnType.Items.Count; iCon++)
                                        {
                                            if (cbMCConnType.Items[iCon].ToString() == tmpPTList[0])
                                            {
                                                tmpResult.maxOpress = cbMCDesignPressure.Text;
                                                changeMess = true;
                                                cbMCConnType.SelectedIndex = iCon;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty tmpPT means no thickness is allowed at this
                                    // pressure, so the change is rejected.
                                    if (tmpPT != "")
                                    {
                                        // The check passes maxOpress, not the new combo pressure,
                                        // together with the current material combo.
                                        if (query_DEN.checkPlatethicknessMaterial(tmpIsStandardCalc, tmpResult.appID, tmpResult.HeatExchangerType, tmpResult.plantName, hexType, tmpResult.ChannelType, tmpResult.Side1PassNumber, tmpPT, cbMCPlateMaterial.Text, maxOpress))
                                        {
                                            //change Plate thichness value
                                            int[] tmpPlateNumberMaxMin = query_DEN.getPlateNumberMaxMin(iseQCalc, tmpIsStandardCalc, appID, HeatExchangerType, tmpHexType, tmpConSize, tmpConType, tmpDEConcept, cbMCDesignPressure.Text, tmpPT, plantName);
                                            // The first element of the min/max array is used as
                                            // the plate count limit. For example, 48 + 12 = 60
                                            // plates against a limit of 50 rejects the change.
                                            if (tmpPlateNumber + tmpPlateNumber2 > tmpPlateNumberMaxMin[0])
                                            {
                                                showMess = true;
                                                string tmpMess = resHeat.GetString("plateNumberhigh") + " " + tmpPlateNumberMaxMin[0].ToString() + "(" + lblMCDesignPDrop.Text + "=" + cbMCDesignPressure.Text + ")";
                                                string tmpTitleMess = resHeat.GetString("message");
                                                System.Windows.Forms.MessageBox.Show(tmpMess, tmpTitleMess, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                // The design pressure combo is reset to the
                                                // maxOpress held before this change.
                                                cbMCDesignPressure.Text = tmpMaxOpress;
                                            }
                                            else
                                            {
                                                // Selecting the allowed thickness raises the
                                                // thickness handler, which reruns the engine.
                                                for (int iPT = 0; iPT < cbMCPlateThickness.Items.Count; iPT++)
                                                {
                                                    if (cbMCPlateThickness.Items[iPT].ToString() == tmpPT)
                                                    {
                                                        tmpResult.maxOpress = cbMCDesignPressure.Text;
                                                        changeMess = true;
                                                        // If tmpPT is not among the combo items, nothing is
                                                        // selected and changeMess stays false.
                                                        cbMCPlateThickness.SelectedIndex = iPT;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //show warning in a message box
                                            showMess = true;
                                            // The warning quotes the new pressure from the combo,
                                            // then the combo is reset to the previous maxOpress.
                                            string warningMessage = string.Format("No this combination of this product with the plate thickness = {0}, plate material = {1} and Design pressure >= {2}", cbMCPlateThickness.Text, cbMCPlateMaterial.Text, cbMCDesignPressure.Text);

                                            MessageBox.Show(warningMessage, resHeat.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            cbMCDesignPressure.Text = tmpMaxOpress;
                                        }
                                    }
                                    else
                                    {
                                        //show warning in a message box
                                        showMess = true;
                                        string warningMessage = string.Format("No this combination of this product with the plate thickness = {0}, plate material = {1} and Design pressure >= {2}", cbMCPlateThickness.Text, cbMCPlateMaterial.Text, cbMCDesignPressure.Text);

                                        MessageBox.Show(warningMessage, resHeat.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        cbMCDesignPressure.Text = tmpMaxOpress;
                                    }
                                }
                            }
                            // A rejected and reverted change applies nothing further.
                            if (!showMess)
                            {
                                // The pressure is applied here when the frame material handler
                                // started this call, or when no dependent combo was switched.
                                // Otherwise the cascaded handler carries the change.
                                if (mcDesignPFollowingFrameMat || (!changeMess))
                                {
                                    // All three pressure fields take the same combo value for
                                    // these plate types.
                                    tmpResult.maxOpress = cbMCDesignPressure.Text;
                                    tmpResult.maxOpressMCF = tmpResult.maxOpress;
                                    tmpResult.maxOpressPG = tmpResult.maxOpress;
                                    mtbMCUnitDP.Text = tmpResult.maxOpress;

                                    //Revise the PED
                                    tmpResult.DenPED = UpdatePEDFollowMC(tmpResult);
                                    // Repricing happens after the pressure fields are set, because
                                    // getCost reads maxOpressMCF.
                                    UpdateTotalCostFollowMC(tmpResult, true);
                                    if (!isLoadFileWithSolution)
                                    {
                                        // BOM and dimension tabs are only refreshed for results
                                        // that have a BOM.
                                        if (tmpResult.resultHasBOM)
                                        {
                                            UpdateTabControlBOM();
                                            UpdateTabControlDimension();
                                        }

                                        ShowResultsOnInputs();
                                        if (tmpResult.resultHasPAD)
                                        {
                                            UpdateTabControlPAD();
                                        }
                                    }
                                }
                            }
                            // The flag lasts for one call only and is cleared whether or not the
                            // change was applied.
                            mcDesignPFollowingFrameMat = false;
                            #endregion
                        }
                        else
                        {
                            // For the other plate types the combo sets maxOpressMCF, and
                            // setMCUnitDPvalue combines it with maxOpressPG into the unit
                            // pressure.
                            tmpResult.maxOpressMCF = cbMCDesignPressure.Text;
                            string oldMaxOpress = tmpResult.maxOpress;
                            tmpResult.maxOpress = query_DEN.setMCUnitDPvalue(tmpIsStandardCalc, tmpResult.plantName, hexType, tmpResult.maxOpressPG, tmpResult.maxOpressMCF);

                            //Revise the PED
                            if (oldMaxOpress != tmpResult.maxOpress)
                            {
                                // The PED is recomputed only when the unit pressure actually
                                // changed.
                                tmpResult.DenPED = UpdatePEDFollowMC(tmpResult);
                            }
                            mtbMCUnitDP.Text = tmpResult.maxOpress;

                            // The price is recomputed on every accepted change on this path, even
                            // when the unit pressure stayed the same.
                            UpdateTotalCostFollowMC(tmpResult, true);

                            if (!isLoadFileWithSolution)
                            {
                                if (tmpResult.resultHasBOM)
                                {
                                    UpdateTabControlBOM();
                                    UpdateTabControlDimension();
                                }
                                ShowResultsOnInputs();
                                if (tmpResult.resultHasPAD)
                                {
                                    UpdateTabControlPAD();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the PED category from product, channel pressures, unit pressure, temperatures
        /// and thickness. It writes the value to the selected grid row when it changed and returns
        /// it for the caller to store.
        /// </summary>
        private string UpdatePEDFollowMC(SinglePhaseHeatExchangerResults tmpResult)
        {
            string tmpDenPED = tmpResult.DenPED;
            string hexType = tmpResult.PlateType;
            string tmpChannelType = tmpResult.ChannelType;
            int tmpSide1PassNumber = tmpResult.Side1PassNumber;
            bool tmpIsStandardCalc = tmpResult.isstandardCalc;

            // Same channel-type reduction as the handlers, so getProductName receives the
            // catalogue key.
            if (tmpChannelType.Contains("H") && ((tmpChannelType.Contains("L") && tmpIsStandardCalc == false) || tmpChannelType.Contains("M"))
                || (tmpChannelType.Contains("L") && tmpChannelType.Contains("M")))
            {
                tmpChannelType = tmpChannelType.Substring(0, 1);
            }

            string tmpProductName = query_DEN.getProductName(hexType, tmpChannelType, tmpSide1PassNumber);

            string oldDenPED = tmpResult.DenPED;
            //Revise the PED
            bool moreThan110 = Math.Max(Math.Max(tmpResult.InletTempSide1, tmpResult.InletTempSide2), Math.Max(tmpResult.OutletTempSide1, tmpResult.OutletTempSide2)) > 110 ? true : false;

            // moreThan110 is true only when the highest inlet or outlet temperature on either side
            // is strictly above 110. For example, temperatures 95, 60, 112 and 70 give 112, so it
            // is true.
            tmpDenPED = query_DENCh.getDenPEDValue(tmpResult.plantName, tmpProductName, tmpResult.chP1S1, tmpResult.chP1S2, tmpResult.chP2S1, tmpResult.chP2S2, tmpResult.maxOpress, maxOtemp, moreThan110, tmpResult.plateThickness);

            // The grid is only touched when the value differs from the PED stored in the result.
            if (tmpDenPED != oldDenPED)
            {
                // Row lookup mirrors UpdateTotalCostFollowMC: in the first grid a "2Hex" row
                // defers to the next row.
                int iSelectRow = 0;
                if (dgvSelectIndex == 1)
                {
                    iSelectRow = DataGridViewSelection.SelectedRows[0].Index;

                    if (DataGridViewSelection.Rows[iSelectRow].Cells["clmHexNo"].Value.ToString() == "2Hex")
                    {
                        iSelectRow = iSelectRow + 1;
                    }
                }
                else
                {
                    iSelectRow = DataGridViewSelection1.SelectedRows[0].Index;
                }

                if (dgvSelectIndex == 1)
                {
                    // The cell is written only when its text differs from the new value.
                    if (tmpDenPED != DataGridViewSelection.Rows[iSelectRow].Cells["clmPED"].Value.ToString())
                    {
                        DataGridViewSelection.Rows[iSelectRow].Cells["clmPED"].Value = tmpDenPED;
                    }
                }
                else
                {
                    if (tmpDenPED != DataGridViewSelection1.Rows[iSelectRow].Cells["clmPED1"].Value.ToString())
                    {
                        DataGridViewSelection1.Rows[iSelectRow].Cells["clmPED1"].Value = tmpDenPED;
                    }
                }
            }

            // The value is returned even when unchanged, so callers can assign it unconditionally.
            return tmpDenPED;
        }

        /// <summary>
        /// Maps the extension combo to a frame factor. A change is rejected and the combo reverted
        /// when the extended plate count exceeds the product's limit; otherwise the factor is
        /// stored and the price is updated.
        /// </summary>
        private void cbMCExtension_SelectedIndexChanged(object sender, EventArgs e)
        {
            SinglePhaseHeatExchangerResults tmpResult = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                tmpResult = SelectedResult;
            }
            else
            {
                tmpResult = SelectedResult1;
            }

            #region // Check the Extension
            string hexType = "";
            string tmpChannelType = "";
            string tmpConSize = "";
            string tmpDEConcept = "";
            string tmpConType = "";
            int tmpSide1PassNumber = 0;
            int PlateNumber = 0;
            int PlateNumber2 = 0;
            // The stored factor is kept as the old value for the comparison and the revert.
            double tmpFrameExtentionVal = tmpResult.frameExtention;

            hexType = tmpResult.PlateType;
            tmpChannelType = tmpResult.ChannelType;
            tmpConSize = tmpResult.connSize;
            tmpSide1PassNumber = tmpResult.Side1PassNumber;
            PlateNumber = tmpResult.PlateNumber;
            PlateNumber2 = tmpResult.PlateNumber2;
            tmpDEConcept = tmpResult.DEConcept;
            tmpConType = tmpResult.connType;
            bool tmpIsstandardCalc = tmpResult.isstandardCalc;

            double tmpFrameExtentionValOLD = tmpFrameExtentionVal;
            // Indexes 0 to 3 map to factors 1, 1.1, 1.2 and 1.3. Any other index keeps the stored
            // factor, so nothing changes.
            if (cbMCExtension.SelectedIndex == 0)
            {
                tmpFrameExtentionVal = 1;
            }
            else if (cbMCExtension.SelectedIndex == 1)
            {
                tmpFrameExtentionVal = 1.1;
            }
            else if (cbMCExtension.SelectedIndex == 2)
            {
                tmpFrameExtentionVal = 1.2;
            }
            else if (cbMCExtension.SelectedIndex == 3)
            {
                tmpFrameExtentionVal = 1.3;
            }

            bool showEXtention = true;
            // The extended count is rounded up. For example, factor 1.1 with 45 + 0 plates gives
            // 49.5, which becomes 50.
            double tmpExtentionPlateNumber = Math.Ceiling(tmpFrameExtentionVal * (PlateNumber + PlateNumber2));

            string tmpTmpChannelType = tmpChannelType;
            if (tmpChannelType.Contains("H") && ((tmpChannelType.Contains("L") && tmpIsstandardCalc == false) || tmpChannelType.Contains("M"))
                || (tmpChannelType.Contains("L") && tmpChannelType.Contains("M")))
            {
                tmpTmpChannelType = tmpTmpChannelType.Substring(0, 1);
            }
            // The limit is looked up for the current pressure and thickness, using the reduced
            // channel type for the product name.
            int[] tmpPlateNumberMaxMin = query_DEN.getPlateNumberMaxMin(iseQCalc, tmpIsstandardCalc, appID, HeatExchangerType, query_DEN.getProductName(hexType, tmpTmpChannelType, tmpSide1PassNumber), tmpConSize, tmpConType, tmpDEConcept, tmpResult.maxOpress, tmpResult.plateThickness, plantName);
            // Only the first array element, used as the upper limit, is checked.
            if (tmpExtentionPlateNumber > tmpPlateNumberMaxMin[0])
            {
                // An unchanged factor over the limit is not reverted and shows no message.
                if (tmpFrameExtentionValOLD != tmpFrameExtentionVal)
                {
                    // The old factor is compared exactly against the same four literals. A stored
                    // factor outside them leaves the combo on the rejected index, but the message
                    // is still shown.
                    if (tmpFrameExtentionValOLD == 1)
                    {
                        cbMCExtension.SelectedIndex = 0;
                    }
                    else if (tmpFrameExtentionValOLD == 1.1)
                    {
                        cbMCExtension.SelectedIndex = 1;
                    }
                    else if (tmpFrameExtentionValOLD == 1.2)
                    {
                        cbMCExtension.SelectedIndex = 2;
                    }
                    else if (tmpFrameExtentionValOLD == 1.3)
                    {
                        cbMCExtension.SelectedIndex = 3;
                    }

                    // Blocks storing the rejected factor. The nested event raised by the revert
                    // sees an unchanged factor and stores nothing.
                    showEXtention = false;
                    string mess = resHeat.GetString("ExtensionMes");
                    string titleMess = resHeat.GetString("message");
                    MessageBox.Show(mess, titleMess, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            #endregion

            // The factor is stored and the result repriced only when it passed the limit and
            // actually changed.
            if (showEXtention && (tmpFrameExtentionValOLD != tmpFrameExtentionVal))
            {
                tmpResult.frameExtention = tmpFrameExtentionVal;
                UpdateTotalCostFollowMC(tmpResult, true);

                if (!isLoadFileWithSolution)
                {
                    if (tmpResult.resultHasBOM)
                    {
                        UpdateTabControlBOM();
                        UpdateTabControlDimension();
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the customer painting box and stores the chosen painting. Choosing index
        /// 1 prices the result at 0 and shows a note; other choices reprice normally.
        /// </summary>
        private void cbMCPainting_SelectedIndexChanged(object sender, EventArgs e)
        {
            SinglePhaseHeatExchangerResults tmpResult = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                tmpResult = SelectedResult;
            }
            else
            {
                tmpResult = SelectedResult1;
            }

            // The box is visible whenever the stored color ID is nonzero, before any new selection
            // is applied.
            mtbMCCustomerPainting.Visible = tmpResult.frameColorID == 0 ? false : true;

            // The text before the first '(' of the stored color is shown only when the box is
            // visible and frameCode has more than one entry.
            string[] tmpFrameColors = tmpResult.frameColor.Split('(');
            mtbMCCustomerPainting.Text = (mtbMCCustomerPainting.Visible && (frameCode.Count() > 1)) ? tmpFrameColors[0] : "";

            // The rest runs only when the selection differs from the stored color ID.
            if (tmpResult.frameColorID != cbMCPainting.SelectedIndex)
            {
                mtbMCCustomerPainting.Visible = cbMCPainting.SelectedIndex == 0 ? false : true;
                tmpResult.frameColorID = cbMCPainting.SelectedIndex;

                tmpResult.frameColor = cbMCPainting.Text;
                // Index 1 calls the cost update with no cost, so the grid price becomes 0, and
                // then shows the painting message.
                if (cbMCPainting.SelectedIndex == 1)
                {
                    UpdateTotalCostFollowMC(tmpResult, false);

                    MessageBox.Show(resHeat.GetString("PaintingMes"), resHeat.GetString("message"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Other indexes request a cost. UpdateTotalCostFollowMC still sets TotalCost
                    // to 0 for any nonzero color ID, so only index 0 gets a computed cost.
                    UpdateTotalCostFollowMC(tmpResult, true);
                }
            }
        }
        #endregion
    }
}
