/*
 * Handles edits to the connection type, connection size and painting of the selected heat
 * exchanger result, checks entered temperatures against product limits, opens the tau calculation
 * dialog, and prepares the 2AC inputs and calculation-mode list. The two connection handlers work
 * on the result picked in the first or second grid, chosen by dgvSelectIndex. They ask query_DEN
 * which combinations are valid for the product. They then either revert the combo box with a
 * warning, or write the new value into that result and refresh the cost and the dependent tabs.
 * They share the mcConTypevsConSize flag: each sets it while changing the other's combo box, so
 * the other handler skips its lookups if that change raises its event.
 */
using System;
using System.Linq;
using System.Text;
using System.Resources;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using Excel = Microsoft.Office.Interop.Excel;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : System.Windows.Forms.Form
    {  
        /// <summary>
        /// Runs when the connection type combo changes. getConTypeValue maps the shown name to the
        /// stored code. Nothing happens when that code equals the result's current type or when the
        /// exchanger type is XGC. Otherwise the combination is checked and a size may be chosen.
        /// Both are written into the result, and for XG plates other than XGC, or for standard
        /// calculations, cost and tabs are refreshed.
        /// </summary>
        private void cbMCConnType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // dgvSelectIndex 1 selects the first grid's result and any other value the second's.
            // The new instance is replaced in both branches, so cNode refers to the stored result
            // and every change below persists in it.
            SinglePhaseHeatExchangerResults cNode = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
                cNode = SelectedResult;
            else
                cNode = SelectedResult1;
            // cSize keeps the current size unless the size lookup returns a list that lacks the
            // size shown in the combo.
            string sNew = getConTypeValue(cbMCConnType.Text);
            string cSize = cNode.connSize;
            if (cNode.connType != sNew & this.HeatExchangerType != "XGC")
            {
                bool find = true; 
                string ct = cNode.ChannelType;
                // Mixed channel codes are cut to their first character before the product lookup:
                // H with M, L with M, and H with L when the result is not a standard calculation.
                // For example HL in a non-standard result becomes H, while HL in a standard result
                // is passed whole.
                if ((ct.Contains("H") && (ct.Contains("L") && !cNode.isstandardCalc || ct.Contains("M"))) || (ct.Contains("L") && ct.Contains("M")))
                    ct = ct.Substring(0, 1);
                string productName = query_DEN.getProductName(cNode.PlateType, ct, cNode.Side1PassNumber);
                // For these two product families the maximum-pressure lookup with the new type
                // serves as an availability check. An empty list, or a null or empty first entry,
                // marks the combination as not found.
                if (productName.Contains("XGM050") | productName.Contains("TRM050"))
                {
                    List<string> temp = query_DEN.getResultValueList(iseQCalc, cNode.isstandardCalc, appID, HeatExchangerType, plantName, "HexMaxOpress", productName, cNode.PlateNumber, cNode.PlateNumber2, cNode.DEConcept, cNode.maxOpress, cNode.plateThickness, cNode.plateMaterial, cNode.gasketMaterial, sNew, conSize, "Auto", true, cNode.concernPrice, cNode.wPrice, true);
                    if (temp == null || temp.Count == 0 || temp[0] == null || temp[0] == "")
                    {
                        find = false;                        
                    }
                }
                // These lookups run only when the user made the change. While mcConTypevsConSize
                // is raised, the size handler is setting this combo and has chosen the pair
                // itself.
                if (!mcConTypevsConSize)
                {
                    if (cNode.DEConcept == "Service")
                    {
                        if (cNode.PlateType.Contains("XB10") || cNode.PlateType.Contains("XB20") || cNode.PlateType.Contains("XB30") || cNode.PlateType.Contains("XB40"))
                        {
                            // For Service results on these plate types, the first returned maximum
                            // pressure replaces cNode.maxOpress, so the size lookup that follows
                            // is filtered by the updated value. An empty list leaves the pressure
                            // unchanged.
                            List<string> temp = query_DEN.getResultValueList(iseQCalc, cNode.isstandardCalc, appID, HeatExchangerType, plantName, "HexMaxOpress", productName, cNode.PlateNumber, cNode.PlateNumber2, cNode.DEConcept, maxOpress, cNode.plateThickness, cNode.plateMaterial, cNode.gasketMaterial, sNew, conSize, "Auto", true, cNode.concernPrice, cNode.wPrice, true);
                            if (temp != null && temp.Count > 0)
                            {
                                cNode.maxOpress = temp[0];
                            }
                        }
                    }
                }
                if (!mcConTypevsConSize)
                {
                    // Because && binds tighter than ||, XGM050 and TRM050 products enter this
                    // block whatever their DEConcept, while the XB entries need a Service result.
                    if (cNode.DEConcept == "Service" && (productName.Contains("XB51") && productName.Contains("SB") || productName.Contains("XB10") || productName.Contains("XB20") || productName.Contains("XB30") || productName.Contains("XB40")) || productName.Contains("XGM050") || productName.Contains("TRM050"))
                    {
                        // Asks for the sizes valid with the new type. No size means not found. If
                        // sizes exist but the size shown is not among them, the first is taken;
                        // for example, a list of 50 and 65 with 40 shown gives cSize 50.
                        List<string> temp = query_DEN.getResultValueList(iseQCalc, cNode.isstandardCalc, appID, HeatExchangerType, plantName, "ConSize", productName, cNode.PlateNumber, cNode.PlateNumber2, cNode.DEConcept, cNode.maxOpress, cNode.plateThickness, cNode.plateMaterial, cNode.gasketMaterial, sNew, conSize, "Auto", true, cNode.concernPrice, cNode.wPrice, true);
                        if (temp == null || temp.Count == 0 || temp[0] == null || temp[0] == "")
                        {
                            find = false; 
                        }
                        else if (!temp.Contains(cbMCConnSize.Text))
                        {
                            cSize = temp[0];
                        }
                    }
                }
                // On failure the warning quotes the current thickness, material and pressure
                // selections, and the combo goes back to the name of the stored type, so the
                // result is left as it was.
                if (!find)
                {
                    string Nostr0 = string.Format("No this combination of this product with the plate thickness = {0}, plate material = {1} and Design pressure = {2}", cbMCPlateThickness.Text, cbMCPlateMaterial.Text, cbMCDesignPressure.Text);
                    System.Windows.Forms.MessageBox.Show(Nostr0, resHeat.GetString("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    cbMCConnType.Text = this.getConnTypeName(cNode.connType);
                    return;
                }
                    
                // The type is stored before the size combo is touched, so the size handler sees
                // the new type if it runs.
                cNode.connType = sNew;
                if (!mcConTypevsConSize)
                {
                    // The size combo is set with the flag raised so its handler skips its lookups.
                    // The flag is then cleared, and the result takes whatever text the combo ended
                    // up showing.
                    mcConTypevsConSize = true;
                    cbMCConnSize.Text = cSize;
                    mcConTypevsConSize = false;
                    cNode.connSize = cbMCConnSize.Text;
                }

                // Cost and tabs are refreshed only for XG plates other than XGC, or for standard
                // calculations. BOM and dimension tabs need resultHasBOM, the accessories tab
                // needs resultHasAcc, and none is touched while a file with a solution is loading.
                if (cNode.PlateType.Contains("XG") && !cNode.PlateType.Contains("XGC") || cNode.isstandardCalc)
                {
                    UpdateTotalCostFollowMC(cNode, true);
                    if (!isLoadFileWithSolution)
                    {
                        if (cNode.resultHasBOM)
                        {
                            UpdateTabControlBOM();
                            UpdateTabControlDimension();
                        }
                        if (cNode.resultHasAcc)
                        {
                            UpdateTabControlAccessories();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the connection size combo changes to text that differs from the stored size.
        /// It checks the product for this size and may adjust the type. It then stores the size,
        /// rebuilds the exchanger name in the grid row for some products, recomputes DENTypeCode,
        /// copies it into the detail grids and refreshes tabs.
        /// </summary>
        private void cbMCConnSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SinglePhaseHeatExchangerResults cNode = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
                cNode = SelectedResult;
            else
                cNode = SelectedResult1;
            if (cNode.connSize != cbMCConnSize.Text)
            {
                string sNew = cbMCConnSize.Text;
                bool find = true; 
                string ct = cNode.ChannelType;
                if ((ct.Contains("H") && (ct.Contains("L") && !cNode.isstandardCalc || ct.Contains("M"))) || (ct.Contains("L") && ct.Contains("M")))
                    ct = ct.Substring(0, 1);
                string productName = query_DEN.getProductName(cNode.PlateType, ct, cNode.Side1PassNumber);
                // As in the type handler, both lookups are skipped while the type handler is
                // setting this combo.
                if (!mcConTypevsConSize)
                {
                    if (cNode.DEConcept == "Service")
                    {
                        if (cNode.PlateType.Contains("XB10") || cNode.PlateType.Contains("XB20") || cNode.PlateType.Contains("XB30") || cNode.PlateType.Contains("XB40"))
                        {
                            // Here the type argument is the conType field and the size is the new
                            // combo text.
                            List<string> temp = query_DEN.getResultValueList(iseQCalc, cNode.isstandardCalc, appID, HeatExchangerType, plantName, "HexMaxOpress", productName, cNode.PlateNumber, cNode.PlateNumber2, cNode.DEConcept, maxOpress, cNode.plateThickness, cNode.plateMaterial, cNode.gasketMaterial, conType, sNew, "Auto", true, cNode.concernPrice, cNode.wPrice, true);
                            if (temp != null && temp.Count > 0)
                            {
                                cNode.maxOpress = temp[0];
                            }
                        }
                    }
                }
                if (!mcConTypevsConSize)
                {
                    if (cNode.DEConcept == "Service" && (productName.Contains("XB51") && productName.Contains("SB") || productName.Contains("XB10") || productName.Contains("XB20") || productName.Contains("XB30") || productName.Contains("XB40")) || productName.Contains("XGM050") || productName.Contains("TRM050"))
                    {
                        // Asks for the connection types valid with the new size. When some exist,
                        // the size is stored at once. If the shown type is not in the list, the
                        // first type is shown in the combo under the raised flag and then stored
                        // in the result.
                        List<string> temp = query_DEN.getResultValueList(iseQCalc, cNode.isstandardCalc, appID, HeatExchangerType, plantName, "ConType", productName, cNode.PlateNumber, cNode.PlateNumber2, cNode.DEConcept, cNode.maxOpress, cNode.plateThickness, cNode.plateMaterial, cNode.gasketMaterial, conType, sNew, "Auto", true, cNode.concernPrice, cNode.wPrice, true);
                        if (temp == null || temp.Count == 0 || temp[0] == null || temp[0] == "")
                        {
                            find = false; 
                        }
                        else
                        {
                            cNode.connSize = sNew;
                            if (!temp.Contains(cbMCConnType.Text))
                            {
                                mcConTypevsConSize = true;
                                cbMCConnType.Text = this.getConnTypeName(temp[0]);
                                mcConTypevsConSize = false;
                                cNode.connType = temp[0];
                            }
                        }
                    }
                }
                if (!find)
                {
                    // On failure the size combo is set back to the stored size, which this path
                    // has not changed.
                    string Nostr0 = string.Format("No this combination of this product with the plate thickness = {0}, plate material = {1} and Design pressure = {2}", cbMCPlateThickness.Text, cbMCPlateMaterial.Text, cbMCDesignPressure.Text);
                    System.Windows.Forms.MessageBox.Show(Nostr0, resHeat.GetString("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    cbMCConnSize.Text = cNode.connSize;
                    return;
                }
                cNode.connSize = sNew;
                // k is the grid row that shows the selected result. In the first grid, a selected
                // row whose clmHexNo cell reads 2Hex makes k move to the following row.
                int k = 0;

                if (dgvSelectIndex == 2)
                    k = DataGridViewSelection1.SelectedRows[0].Index;
                if (dgvSelectIndex == 1)
                {
                    k = DataGridViewSelection.SelectedRows[0].Index;
                    if (DataGridViewSelection.Rows[k].Cells["clmHexNo"].Value.ToString() == "2Hex")
                        k = k + 1;
                }
                // For XB12 products the connection length is looked up for the new size. The name
                // cell is rebuilt from its first space-separated word, the size and the length, so
                // "P 40 (100mm)" with size 50 and length 120 becomes "P 50 (120mm)". The new name
                // is also copied into HeatExchangerName.
                if (productName.Contains("XB12"))
                {
                    cNode.connL = query_DEN.getValueformSTFilterConnSize(productName, cNode.connSize, "ConLength");
                    string str = "";
                    if (dgvSelectIndex == 1)
                    {
                        str = DataGridViewSelection.Rows[k].Cells["clmHeatExchanger"].Value.ToString();
                        string[] myarray = str.Split(' ');
                        DataGridViewSelection.Rows[k].Cells["clmHeatExchanger"].Value = myarray[0] + " " + cNode.connSize + " (" + cNode.connL + "mm)";
                        cNode.HeatExchangerName = DataGridViewSelection.Rows[k].Cells["clmHeatExchanger"].Value.ToString();
                    }
                    else
                    {
                        str = DataGridViewSelection1.Rows[k].Cells["clmHeatExchanger1"].Value.ToString();
                        string[] myarray = str.Split(' ');
                        DataGridViewSelection1.Rows[k].Cells["clmHeatExchanger1"].Value = myarray[0] + " " + cNode.connSize + " (" + cNode.connL + "mm)";
                        cNode.HeatExchangerName = DataGridViewSelection1.Rows[k].Cells["clmHeatExchanger1"].Value.ToString();
                    }
                }
                // For Service results on XB10, XB20, XB30 or XB40 products the name keeps its
                // first word followed only by the size, without a length.
                if (cNode.DEConcept == "Service")
                {
                    if (productName.Contains("XB10") || productName.Contains("XB20") || productName.Contains("XB30") || productName.Contains("XB40"))
                    {
                        string str = "";
                        if (dgvSelectIndex == 1)
                        {
                            str = DataGridViewSelection.Rows[k].Cells["clmHeatExchanger"].Value.ToString();
                            string[] myarray = str.Split(' ');
                            DataGridViewSelection.Rows[k].Cells["clmHeatExchanger"].Value = myarray[0] + " " + cNode.connSize;
                            cNode.HeatExchangerName = DataGridViewSelection.Rows[k].Cells["clmHeatExchanger"].Value.ToString();
                        }
                        else
                        {
                            str = DataGridViewSelection1.Rows[k].Cells["clmHeatExchanger1"].Value.ToString();
                            string[] myarray = str.Split(' ');
                            DataGridViewSelection1.Rows[k].Cells["clmHeatExchanger1"].Value = myarray[0] + " " + cNode.connSize;
                            cNode.HeatExchangerName = DataGridViewSelection1.Rows[k].Cells["clmHeatExchanger1"].Value.ToString();
                        }
                    }
                }
                // The previous code is kept so that the grids are written only when the recomputed
                // code differs. The lookup's first entry is used, so it has to return at least
                // one.
                string DENCode = cNode.DENTypeCode;
                cNode.DENTypeCode = query_DEN.getSTDorreviaCode(false, cNode.isstandardCalc, true, appID, HeatExchangerType, productName, cNode.PlateNumber, cNode.PlateNumber2, cNode.plateMaterial, cNode.connSize, cNode.connL, cNode.maxOpress)[0];
                // Products whose name starts with TR skip the code copy and the tab refresh
                // entirely.
                if (productName.Substring(0, 2) != "TR")
                {
                    if (DENCode != cNode.DENTypeCode)
                    {
                        string str = resHeat.GetString("DorreviaCode");
                        // A code cell is overwritten only if its row is labelled with the
                        // DorreviaCode text. This guards against grids whose layout differs. In
                        // the punch and BOM grids the code sits in row 1.
                        if (DataGridViewDetails.Rows.Count > 0 && DataGridViewDetails.Rows[0].Cells[2].Value.ToString() == str)
                            DataGridViewDetails.Rows[0].Cells[3].Value = cNode.DENTypeCode;
                        if (dataGridViewMCTitle.Rows.Count > 0 && dataGridViewMCTitle.Rows[0].Cells[2].Value.ToString() == str)
                            dataGridViewMCTitle.Rows[0].Cells[3].Value = cNode.DENTypeCode;
                        if (dataGridViewPunch.Rows.Count > 1 && dataGridViewPunch.Rows[1].Cells[2].Value.ToString() == str)
                            dataGridViewPunch.Rows[1].Cells[3].Value = cNode.DENTypeCode;
                        if (dataGridViewBOM.Rows.Count > 1 && dataGridViewBOM.Rows[1].Cells[2].Value.ToString() == str)
                            dataGridViewBOM.Rows[1].Cells[3].Value = cNode.DENTypeCode;
                        if (dataGridViewPAD.Rows.Count > 0 && dataGridViewPAD.Rows[0].Cells[2].Value.ToString() == str)
                            dataGridViewPAD.Rows[0].Cells[3].Value = cNode.DENTypeCode;
                    }
                    // Only the dimension tab is refreshed here, plus accessories when resultHasAcc
                    // is set; the BOM tab is not touched by a size change.
                    if (!isLoadFileWithSolution)
                    {
                        UpdateTabControlDimension();
                        if (cNode.resultHasAcc)
                        {
                            UpdateTabControlAccessories();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the painting box loses focus its normal colour is restored. The text is stored as
        /// the frame colour of the selected result in the form text(text); for example, blue gives
        /// "blue(blue)".
        /// </summary>
        private void mtbMCCustomerPainting_Leave(object sender, System.EventArgs e)
        {
            mtbMCCustomerPainting.BackColor = NormalTextBoxBackColor;
            string frameColor = mtbMCCustomerPainting.Text;
            if (dgvSelectIndex == 1)
                SelectedResult.frameColor = string.Format("{0}({1})", frameColor, frameColor);
            else
                SelectedResult1.frameColor = string.Format("{0}({1})", frameColor, frameColor);
        }

        /// <summary>
        /// Checks the four temperature boxes against the allowed range for the chosen product and
        /// gasket. It returns true without checking when no exchanger is chosen or isDCS is set.
        /// Otherwise each enabled, non-empty box is converted to base units and compared, and a
        /// value outside the range or one that fails to convert makes the result false.
        /// </summary>
        private bool CheckTempMaxMin()
        {
            bool ret = true;
            if (cbHeatExchanger.Text != "" && !isDCS)
            {
                double maxTemp = 0;
                double minTemp = 0;
                string productName = cbHeatExchanger.Text;
                // A name with a dash, whose first part is the resource text for Optimum and which
                // does not start with X, is rewritten as Optimum- plus its second part. Lookups
                // then see the literal word Optimum whatever the resource text is.
                string[] productNames = productName.Split('-');
                if (productNames.Count() > 1)
                {
                    if (productNames[0] == resHeat.GetString("Optimum") && productName.Substring(0, 1) != "X")
                        productName = string.Format("Optimum-{0}", productNames[1]);
                }
                string pType = "";
                bool bothtemps = false;
                // For XBXG the plate family is read from the name. An Optimum name containing XG
                // means XG; otherwise XB. An Optimum name with neither XB nor XG sets bothtemps,
                // so the limits of both families are combined. For other exchanger types pType
                // stays empty.
                if (this.HeatExchangerType == "XBXG")
                {
                    if (productName.Contains("Optimum"))
                    {
                        if (productName.Contains("XG"))
                            pType = "XG";
                        else
                        {
                            pType = "XB";
                            if (productName.Contains("XB"))
                                bothtemps = false;
                            else
                                bothtemps = true;
                        }
                    }
                    else if (productName.Contains("XG"))
                    {
                        pType = "XG";
                    }
                    else
                    {
                        pType = "XB";
                    }
                }
                // A maximum entered as a number replaces the lookup; only values containing Auto
                // are read from product data. With bothtemps the larger maximum is kept, so XB 150
                // and XG 180 give 180.
                if (!maxOtemp.Contains("Auto"))
                {
                    maxTemp = strHelp.stringConverttoDouble(maxOtemp);
                }
                else
                {
                    maxTemp = query_DEN.getMaxMinOTemp(isStandardCalc, this.HeatExchangerType, plantName, productName, "MaxOtemp", pType, gasketMaterial);
                    if (bothtemps)
                        maxTemp = Math.Max(maxTemp, query_DEN.getMaxMinOTemp(isStandardCalc, this.HeatExchangerType, plantName, productName, "MaxOtemp", "XG", gasketMaterial));
                }
                // Likewise for the minimum, where bothtemps keeps the smaller of the two families'
                // values, widening the range.
                if (!minOtemp.Contains("Auto"))
                {
                    minTemp = strHelp.stringConverttoDouble(minOtemp);
                }
                else
                {
                    minTemp = query_DEN.getMaxMinOTemp(isStandardCalc, HeatExchangerType, plantName, productName, "MinOtemp", pType, gasketMaterial);
                    if (bothtemps)
                        minTemp = Math.Min(minTemp, query_DEN.getMaxMinOTemp(isStandardCalc, this.HeatExchangerType, plantName, productName, "MinOtemp", "XG", gasketMaterial));
                }
                // Each of the four boxes follows the same pattern with its own unit label. A value
                // equal to a limit passes, and the tooltip says whether the value is too high or
                // too low. A disabled or empty box gets the normal colour back.
                if (mtbInletTemp1.Enabled && mtbInletTemp1.Text !="")
                {
                    try
                    {
                        double in_temp = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbInletTemp1.Text), this.lblInletTemp1Unit.Text);
                        if (in_temp > maxTemp | in_temp < minTemp)
                        {
                            mtbInletTemp1.BackColor = WarningBackColor;
                            if (in_temp > maxTemp)
                                this.ToolTipInputError.SetToolTip(mtbInletTemp1, resHeat.GetString("Temperature is too high"));
                            else
                                this.ToolTipInputError.SetToolTip(mtbInletTemp1, resHeat.GetString("Temperature is too low"));
                            ret = false;
                        }
                    }
                    catch
                    {
                        // A conversion failure counts as invalid but leaves the box colour and
                        // tooltip as they were.
                        ret = false;
                    }
                }
                else
                {
                    mtbInletTemp1.BackColor = NormalTextBoxBackColor;
                }
                if (mtbInletTemp2.Enabled && mtbInletTemp2.Text !="")
                {
                    try
                    {
                        double in_temp = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbInletTemp2.Text), this.lblInletTemp2Unit.Text);
                        if (in_temp > maxTemp | in_temp < minTemp)
                        {
                            mtbInletTemp2.BackColor = WarningBackColor;
                            if (in_temp > maxTemp)
                                this.ToolTipInputError.SetToolTip(mtbInletTemp2, resHeat.GetString("Temperature is too high"));
                            else
                                this.ToolTipInputError.SetToolTip(mtbInletTemp2, resHeat.GetString("Temperature is too low"));
                            ret = false;
                        }
                    }
                    catch
                    {
                        ret = false;
                    }
                }
                else
                {
                    mtbInletTemp2.BackColor = NormalTextBoxBackColor;
                }
                if (mtbOutletTemp1.Enabled && mtbOutletTemp1.Text !="")
                {
                    try
                    {
                        double in_temp = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbOutletTemp1.Text), this.lblOutletTemp1Unit.Text);
                        if (in_temp > maxTemp | in_temp < minTemp)
                        {
                            mtbOutletTemp1.BackColor = WarningBackColor;
                            if (in_temp > maxTemp)
                                this.ToolTipInputError.SetToolTip(mtbOutletTemp1, resHeat.GetString("Temperature is too high"));
                            else
                                this.ToolTipInputError.SetToolTip(mtbOutletTemp1, resHeat.GetString("Temperature is too low"));
                            ret = false;
                        }
                    }
                    catch
                    {
                        ret = false;
                    }
                }
                else
                {
                    mtbOutletTemp1.BackColor = NormalTextBoxBackColor;
                }
                if (mtbOutletTemp2.Enabled && mtbOutletTemp2.Text !="")
                {
                    try
                    {
                        double in_temp = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbOutletTemp2.Text), this.lblOutletTemp2Unit.Text);
                        if (in_temp > maxTemp | in_temp < minTemp)
                        {
                            mtbOutletTemp2.BackColor = WarningBackColor;
                            if (in_temp > maxTemp)
                                this.ToolTipInputError.SetToolTip(mtbOutletTemp2, resHeat.GetString("Temperature is too high"));
                            else
                                this.ToolTipInputError.SetToolTip(mtbOutletTemp2, resHeat.GetString("Temperature is too low"));
                            ret = false;
                        }
                    }
                    catch
                    {
                        ret = false;
                    }
                }
                else
                {
                    mtbOutletTemp2.BackColor = NormalTextBoxBackColor;
                }
            }
            return ret;
        }

        /// <summary>
        /// A click on the panel background closes the exchanger tree and both fluid panels if any
        /// of them is open.
        /// </summary>
        private void panelInputs_Click(object sender, System.EventArgs e)
        {
            if (this.treeViewHeatExchanger.Visible)
            {
                this.treeViewHeatExchanger.Hide();
            }
            if (this.panelFluid1.Visible)
            {
                this.panelFluid1.Hide();
            }
            if (this.panelFluid2.Visible)
            {
                this.panelFluid2.Hide();
            }
        }

        /// <summary>
        /// Gives clicks on the duty screen panel the same closing behaviour.
        /// </summary>
        private void panelDutyScreen_Click(object sender, System.EventArgs e)
        {
            if (this.treeViewHeatExchanger.Visible)
            {
                this.treeViewHeatExchanger.Hide();
            }
            if (this.panelFluid1.Visible)
            {
                this.panelFluid1.Hide();
            }
            if (this.panelFluid2.Visible)
            {
                this.panelFluid2.Hide();
            }
        }

        /// <summary>
        /// Collects the four temperatures, the load and both pressure drops from the text boxes,
        /// with an empty box read as 0. It sets water on both sides with a fixed area and
        /// connection size, and opens the tau dialog modally. double.Parse is applied directly to
        /// non-empty text.
        /// </summary>
        private void btnTauCalc_Click(object sender, System.EventArgs e)
        {
            TauCalculation item = new TauCalculation();
            item.TAi = mtbInletTemp1.Text == "" ? 0 : double.Parse(mtbInletTemp1.Text);
            item.TAo = mtbOutletTemp1.Text == "" ? 0 : double.Parse(mtbOutletTemp1.Text);
            item.TBo = mtbOutletTemp2.Text == "" ? 0 : double.Parse(mtbOutletTemp2.Text);
            item.TBi = mtbInletTemp2.Text == "" ? 0 : double.Parse(mtbInletTemp2.Text);
            item.Power = mtbLoad.Text == "" ? 0 : double.Parse(mtbLoad.Text);
            item.MaxDPA = mtbPressDrop1.Text == "" ? 0 : double.Parse(mtbPressDrop1.Text);
            item.MaxDPB = mtbPressDrop2.Text == "" ? 0 : double.Parse(mtbPressDrop2.Text);
            item.FluidA = "Water";
            item.FluidB = "Water";
            item.Area = 318;
            item.Connectionsize = 32;
            List<string> list = new List<string>();
            List<string> listA = new List<string>();
            int index = 0;
            // Builds the exchanger list from the children of the tree's first node and remembers
            // the position of the one shown in cbHeatExchanger, or 0 if none matches. When the
            // design option is not checked, *Custom* is inserted before the first name.
            for (int i = 0; i <= treeViewHeatExchanger.Nodes[0].Nodes.Count - 1; i++)
            {
                if (i == 0 && !rdbDesign.Checked)
                {
                    list.Add("*Custom*");
                }
                string strName = treeViewHeatExchanger.Nodes[0].Nodes[i].Text;
                list.Add(strName);
                if (strName == cbHeatExchanger.Text)
                {
                    index = i;
                }
            }
            // The first entry is forced to *Custom*. In design mode this replaces the first tree
            // name; otherwise it is already *Custom*. listA holds only *Custom*.
            list[0] = "*Custom*";
            listA.Add("*Custom*");
            item.list = list;
            item.list2 = listA;
            FormForTau ftau = new FormForTau(item);
            // In design mode the dialog opens on test results with the full list and the matching
            // index. Otherwise it opens the test calculation with only the custom entry.
            if (rdbDesign.Checked)
            {
                ftau.Mode = FormForTau.TauMode.TestResults;
                ftau.SetHeatExchangerList(list, index);
            }
            else
            {
                ftau.Mode = FormForTau.TauMode.TestCalc;
                ftau.SetHeatExchangerList(listA, 0);
            }
            ftau.ShowDialog();
        }

        /// <summary>
        /// Only makes the tau button visible; no input or result state is changed.
        /// </summary>
        public void EnableTauCalculation()
        {
            this.btnTauCalc.Visible = true;
        }

        /// <summary>
        /// Copies fluid names, gas pressures and concentrations into the hot (H) and cold (C)
        /// fields, taking side 1 or side 2 for each according to side1isHotter. A gas pressure is
        /// read only from an enabled box whose colour is not the result colour, so calculated
        /// values are not taken as input. Fields whose box is skipped keep their earlier values.
        /// </summary>
        private void UpdateInitialForm2AC()
        {
            if (this.side1isHotter)
            {
                fluidNameH = cbFluid1.Text;
                if (mtbGasPressure1.Enabled && mtbGasPressure1.ForeColor != resultTextBoxForeColor && mtbGasPressure1.Text.Length > 0)
                {
                    pfldH = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbGasPressure1.Text), lblGasPressure1Unit.Text);
                }
                if (mtbConcentration1.Enabled && mtbConcentration1.Text.Length > 0)
                {
                    concH = strHelp.stringConverttoDouble(mtbConcentration1.Text);
                }
                fluidNameC = cbFluid2.Text;
                if (mtbGasPressure2.Enabled && mtbGasPressure2.ForeColor != resultTextBoxForeColor && mtbGasPressure2.Text.Length > 0)
                {
                    pfldC = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbGasPressure2.Text), lblGasPressure2Unit.Text);
                }
                if (mtbConcentration2.Enabled && mtbConcentration2.Text.Length > 0)
                {
                    concC = strHelp.stringConverttoDouble(mtbConcentration2.Text);
                }
            }
            else
            {
                fluidNameH = cbFluid2.Text;
                if (mtbGasPressure2.Enabled && mtbGasPressure2.ForeColor != resultTextBoxForeColor && mtbGasPressure2.Text.Length > 0)
                {
                    pfldH = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbGasPressure2.Text), lblGasPressure2Unit.Text);
                }
                if (mtbConcentration2.Enabled && mtbConcentration2.Text.Length > 0)
                {
                    concH = strHelp.stringConverttoDouble(mtbConcentration2.Text);
                }
                fluidNameC = cbFluid1.Text;
                if (mtbGasPressure1.Enabled && mtbGasPressure1.ForeColor != resultTextBoxForeColor && mtbGasPressure1.Text.Length > 0)
                {
                    pfldC = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbGasPressure1.Text), lblGasPressure1Unit.Text);
                }
                if (mtbConcentration1.Enabled && mtbConcentration1.Text.Length > 0)
                {
                    concC = strHelp.stringConverttoDouble(mtbConcentration1.Text);
                }
            }
            // The name from GetFluidName loses its last two characters, so a 10-character name
            // keeps 8. lnH and lnC hold the trimmed lengths.
            fluidNameH = GetFluidName(fluidNameH);
            fluidNameH = fluidNameH.Substring(0, fluidNameH.Length - 2);
            fluidNameC = GetFluidName(fluidNameC);
            fluidNameC = fluidNameC.Substring(0, fluidNameC.Length - 2);
            lnH = fluidNameH.Length;
            lnC = fluidNameC.Length;
            // Four 2AC temperature boxes are disabled and styled as results. The HEX1 cold and
            // HEX2 hot flow outputs only get the result colour and keep their enabled state.
            mtb2ACHEX2CTout.Enabled = false;
            mtb2ACHEX2HTin.Enabled = false;
            mtb2ACHEX1CTin.Enabled = false;
            mtb2ACHEX1HTout.Enabled = false;
            mtb2ACHEX2CTout.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX2HTin.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX1CTin.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX1HTout.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX1CGout.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX2HGout.ForeColor = resultTextBoxForeColor;
            // Flow units follow the hot and cold sides, so with side 2 hotter the hot-side labels
            // show side 2's unit. Every temperature label uses side 1's inlet unit and every
            // pressure-drop label side 1's unit.
            string sh_qUnit = side1isHotter ? lblFlowSide1Unit.Text : lblFlowSide2Unit.Text;
            string sc_qUnit = side1isHotter ? lblFlowSide2Unit.Text : lblFlowSide1Unit.Text;
            lbl2ACCenterHeatingGinUnit.Text = sh_qUnit;
            lbl2ACHEX1HGinUnit.Text = sh_qUnit;
            lbl2ACHEX2HGoutUnit.Text = sh_qUnit;
            lbl2ACHEX1CGoutUnit.Text = sc_qUnit;
            lbl2ACHEX2CGinUnit.Text = sc_qUnit;
            lbl2ACCirculHWGinUnit.Text = sc_qUnit;
            TunitH = lblInletTemp1Unit.Text;
            lbl2ACCirculHWTinUnit.Text = TunitH;
            lbl2ACHEX1HTinUnit.Text = TunitH;
            lbl2ACHEX1HToutUnit.Text = TunitH;
            lbl2ACHEX1CTinUnit.Text = TunitH;
            lbl2ACHEX1HToutUnit.Text = TunitH;
            lbl2ACHEX2HTinUnit.Text = TunitH;
            lbl2ACHEX2HToutUnit.Text = TunitH;
            lbl2ACHEX2CTinUnit.Text = TunitH;
            lbl2ACHEX2CToutUnit.Text = TunitH;
            lbl2ACCenterHeatingTinUnit.Text = TunitH;
            string dpUnit = lblDp1Unit.Text;
            lbl2ACHEX1HmaxDPUnit.Text = dpUnit;
            lbl2ACHEX1CmaxDPUnit.Text = dpUnit;
            lbl2ACHEX2HmaxDPUnit.Text = dpUnit;
            lbl2ACHEX2CmaxDPUnit.Text = dpUnit;
            // Selection index 1 clears the mass-flow flag; any other index, including -1 for no
            // selection, sets it.
            if (side1isHotter)
            {
                if (cbFlowRate1.SelectedIndex == 1) isMassFlowH = false; else isMassFlowH = true;
                if (cbFlowRate2.SelectedIndex == 1) isMassFlowC = false; else isMassFlowC = true;
            }
            else
            {
                if (cbFlowRate2.SelectedIndex == 1) isMassFlowH = false; else isMassFlowH = true;
                if (cbFlowRate1.SelectedIndex == 1) isMassFlowC = false; else isMassFlowC = true;
            }
        }

        /// <summary>
        /// Fills the 2AC calculation mode combo. Outside Performance mode the first two modes are
        /// always offered. Full flexible is added when the first exchanger name starts with X or TR
        /// or contains XBDW, and the second exchanger is hidden or named the same way. In
        /// Performance mode the combo is disabled and emptied, and Set2ACHeatLoadPerEnable is
        /// called.
        /// </summary>
        private void Setcb2ACCalcModeItems(bool includeIndex, bool isLoadFile)
        {
            if (!rdbPerformance.Checked)
            {
                cb2ACCalcMode.Enabled = true;
                List<string> calcMode = new List<string>();
                string calcModeH = "";
                string calcMode5 = "";
                string calcModeF = "";
                int dsel = 0;
                calcModeH = resHeat.GetString("Heat load per stage");
                calcMode5 = resHeat.GetString("5°C difference");
                calcModeF = resHeat.GetString("Full flexible");
                calcMode.Add(calcModeH);
                calcMode.Add(calcMode5);
                if (cbHeatExchanger.Text.Length > 0)
                {
                    if (cbHeatExchanger.Text.Substring(0, 1) == "X" || cbHeatExchanger.Text.Contains("XBDW") || cbHeatExchanger.Text.Substring(0, 2) == "TR")
                    {
                        if (!cbHeatExchanger2.Visible || cbHeatExchanger2.Text.Length > 0 && (cbHeatExchanger2.Text.Substring(0, 1) == "X" || cbHeatExchanger2.Text.Contains("XBDW") || cbHeatExchanger2.Text.Substring(0, 2) == "TR"))
                        {
                            calcMode.Add(calcModeF);
                        }
                    }
                }
                // On the first fill, or when includeIndex is set, the index comes from the loaded
                // duty or from saved inputs, and blank or unreadable text leaves 0. Otherwise the
                // current selection is carried over.
                if (initialForm || includeIndex)
                {
                    try
                    {
                        string sel = (isLoadFile) ? duty.TwoACCalcMode : save_Inputs.getInputsValue(AppType, HeatExchangerType, 4, "ACcalcMode").Trim();
                        if (sel != "")
                            dsel = Convert.ToInt32(sel);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (cb2ACCalcMode.SelectedIndex >= 0)
                        dsel = cb2ACCalcMode.SelectedIndex;
                }
                // The items are cleared and rebuilt, so the list tracks the exchanger names each
                // time.
                cb2ACCalcMode.Items.Clear();
                AddComboBoxList(cb2ACCalcMode, calcMode);
                // An index past the end of the new list falls back to the last item; for example,
                // a stored 2 with only two modes selects index 1.
                if (cb2ACCalcMode.Items.Count > dsel)
                    cb2ACCalcMode.SelectedIndex = dsel;
                else
                    cb2ACCalcMode.SelectedIndex = cb2ACCalcMode.Items.Count - 1;
                calcMode.Clear();
            }
            else
            {
                cb2ACCalcMode.Enabled = false;
                cb2ACCalcMode.Items.Clear();
                Set2ACHeatLoadPerEnable();
            }

        }

    }
}
