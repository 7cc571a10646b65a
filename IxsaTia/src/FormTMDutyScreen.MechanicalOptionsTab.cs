/*
 * Fills the mechanical-options tab of the duty screen from the selected calculation result. With
 * no selected row it hides the panel; otherwise it copies the title row from the details grid,
 * loads each combo box from the result's option lists and selects the result's current value.
 * Plate types containing "XB" turn off the gasket, design pressure and painting choices, and heat
 * exchanger type "XB" limits thickness and extension. Connection types are shown through
 * getConnTypeName, which looks each part up in the resHeat resources. ClearTabDimension separately
 * resets the dimension tab.
 */
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Turns a raw connection type into display text through resHeat lookups, for example
        /// "Flange/Thread" becomes GetString("Flange") + " / " + GetString("Thread"), while a value
        /// without a slash is looked up whole.
        /// </summary>
        private string getConnTypeName(string orgConnType)
        {
            string resConnType = "";

            if (orgConnType.Contains("/"))
            {
                // "Flange w/linings" contains a slash but is one term, so it is tested before
                // splitting; splitting it would give the halves "Flange w" and "linings".
                if (orgConnType.Contains("Flange w/linings"))
                {
                    resConnType = resHeat.GetString("Flange w/linings");
                }
                else
                {
                    // Only the first two segments are used, so any text after a second slash is
                    // dropped from the display name.
                    string[] ConnType = orgConnType.Split('/');
                    resConnType = resHeat.GetString(ConnType[0].Trim()) + " / " + resHeat.GetString(ConnType[1].Trim());
                }
            }
            else
            {
                resConnType = resHeat.GetString(orgConnType);
            }
            return resConnType;
        }

        /// <summary>
        /// Shows the mechanical-options panel only when DataGridViewSelection has a selected row,
        /// then rebuilds every control on it from one result object.
        /// </summary>
        protected virtual void UpdateTabControlMC()
        {
            if (this.DataGridViewSelection.SelectedRows.Count < 1)
            {
                this.panelMC.Visible = false;
                return;
            }
            else
            {
                CalculationLibrary.SinglePhaseHeatExchangerResults result = new CalculationLibrary.SinglePhaseHeatExchangerResults();

                // A dgvSelectIndex of 1 takes SelectedResult, and any other value takes
                // SelectedResult1.
                if (dgvSelectIndex == 1)
                    result = SelectedResult;
                else
                    result = SelectedResult1;

                this.panelMC.Visible = true;

                System.Drawing.Font font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);

                this.dataGridViewMCTitle.Rows.Clear();
                this.dataGridViewMCTitle.Rows.Add();

                // The title grid mirrors the first six cells of the first details row, so
                // DataGridViewDetails must already hold a row with at least six cells.
                this.dataGridViewMCTitle.Rows[0].Cells[0].Value = this.DataGridViewDetails.Rows[0].Cells[0].Value;
                this.dataGridViewMCTitle.Rows[0].Cells[1].Value = this.DataGridViewDetails.Rows[0].Cells[1].Value;
                this.dataGridViewMCTitle.Rows[0].Cells[2].Value = this.DataGridViewDetails.Rows[0].Cells[2].Value;
                this.dataGridViewMCTitle.Rows[0].Cells[3].Value = this.DataGridViewDetails.Rows[0].Cells[3].Value;
                this.dataGridViewMCTitle.Rows[0].Cells[4].Value = this.DataGridViewDetails.Rows[0].Cells[4].Value;
                this.dataGridViewMCTitle.Rows[0].Cells[5].Value = this.DataGridViewDetails.Rows[0].Cells[5].Value;

                // Only the even-index cells 0, 2 and 4 get the bold Tahoma 9 font.
                this.dataGridViewMCTitle.Rows[0].Cells[0].Style.Font = font;
                this.dataGridViewMCTitle.Rows[0].Cells[2].Style.Font = font;
                this.dataGridViewMCTitle.Rows[0].Cells[4].Style.Font = font;

                //Read Details from  results
                List<string> list = new List<string>();
                string color = "";
                string standardColor = "";
                string extension10 = "";
                string extension20 = "";
                string extension30 = "";
                string platetype1 = result.PlateType;
                bool isStandardCalc = result.isstandardCalc;


                string channeltype1 = result.ChannelType;
                int side1 = result.Side1PassNumber;
                string concept = result.DEConcept;
                string platenum1 = result.PlateNumber.ToString();
                string platenum2 = result.PlateNumber2.ToString();
                string sMaterial = result.plateMaterial;
                string sPlateThickness = result.plateThickness;
                string sGasketMaterial = result.gasketMaterial;
                string sGasketAchment = result.gasketAchment;
                string orgConnType = result.connType;
                string sConnSize = result.connSize;
                double frameColorID = result.frameColorID;
                string sFrameColor = result.frameColor;
                double frameExtenByInput = result.frameExtention;

                string channeltype = channeltype1;

                // Skipped when a file with a solution was loaded. Because && binds tighter than
                // ||, the test reads (H and (M or (L and non-standard))) or (M and L). For example
                // "HM" and "ML" are cut to "H" and "M", while "HL" in a standard calculation stays
                // "HL".
                if (!isLoadFileWithSolution)
                {
                    if (channeltype1.Contains("H") && (channeltype1.Contains("M") || (channeltype1.Contains("L") && !isStandardCalc)) || channeltype1.Contains("M") && channeltype1.Contains("L"))
                    {
                        channeltype = channeltype1.Substring(0, 1);
                    }
                    query_DEN.getProductName(platetype1, channeltype, side1);
                }

                // Setting Text after the list is loaded makes the combo show the result's current
                // value, and the same pattern repeats for the other combos below.
                cbMCPlateMaterial.Items.Clear();
                AddComboBoxList(cbMCPlateMaterial, result.plateMaterialList);
                cbMCPlateMaterial.Text = sMaterial;

                // For plate types containing "XB" the gasket combos are emptied and disabled;
                // otherwise they are re-enabled, refilled and set back to the result's values.
                if (platetype1.Contains("XB"))
                {
                    cbMCGasketMaterial.Items.Clear();
                    cbMCGasketMaterial.Enabled = false;
                    cbMCGasketAttachment.Items.Clear();
                    cbMCGasketAttachment.Enabled = false;
                }
                else
                {
                    cbMCGasketMaterial.Enabled = true;
                    cbMCGasketAttachment.Enabled = true;
                    cbMCGasketMaterial.Items.Clear();
                    AddComboBoxList(cbMCGasketMaterial, result.gasketMaterialList);
                    cbMCGasketAttachment.Items.Clear();
                    AddComboBoxList(cbMCGasketAttachment, result.gasketAttachmentList);
                    cbMCGasketMaterial.Text = sGasketMaterial;
                    cbMCGasketAttachment.Text = sGasketAchment;
                }
                this.cbMCConnType.Items.Clear();
                int connTypeSelect = 0;
                List<string> listConnTypeName = new List<string>();
                // Records the index of the entry equal to result.connType, and if several match,
                // the last one wins. If none matches, connTypeSelect stays 0 and the first entry
                // is selected.
                for (int i = 0; i < result.connTypeList.Count; i++)
                {
                    string resConnType = result.connTypeList[i];

                    if (result.connType == resConnType)
                    {
                        connTypeSelect = i;
                    }
                    // Display names are added in the same order as connTypeList, so the recorded
                    // index points at the matching translated entry.
                    listConnTypeName.Add(getConnTypeName(resConnType));
                }
                AddComboBoxList(cbMCConnType, listConnTypeName);

                cbMCConnType.SelectedIndex = connTypeSelect;

                cbMCConnSize.Items.Clear();
                AddComboBoxList(cbMCConnSize, result.connSizeList);
                cbMCConnSize.Text = sConnSize;

                if (!platetype1.Contains("XB"))
                {
                    cbMCDesignPressure.Items.Clear();
                    cbMCDesignPressure.Enabled = true;
                    AddComboBoxList(cbMCDesignPressure, result.maxOpressListMCF);
                    cbMCDesignPressure.Text = result.maxOpressMCF;

                    list.Clear();

                    // Plate types starting with "XGC" get the RAL5012 standard colour, and all
                    // others get RAL7016; the second entry is always the customized colour.
                    if (platetype1.Substring(0, 3) == "XGC")
                    {
                        color = resHeat.GetString("StandardColor") + " RAL5012";
                    }
                    else
                    {
                        color = resHeat.GetString("StandardColor") + " RAL7016";
                    }
                    standardColor = resHeat.GetString("CustomizedColor");
                    list.Add(color);
                    list.Add(standardColor);

                    cbMCPainting.Items.Clear();
                    cbMCPainting.Enabled = true;
                    AddComboBoxList(cbMCPainting, list);
                    // A frameColorID of 0 selects the standard colour. Any other value selects the
                    // customized entry and builds the customer painting text followed by the combo
                    // text in parentheses.
                    if (frameColorID == 0)
                    {
                        cbMCPainting.SelectedIndex = 0;
                        sFrameColor = cbMCPainting.Text;
                    }
                    else
                    {
                        cbMCPainting.SelectedIndex = 1;
                        sFrameColor = this.mtbMCCustomerPainting.Text + "(" + cbMCPainting.Text + ")";
                    }

                    // The list is reused for the extension choices below, so it is emptied here.
                    // In the "XB" branch it was never filled.
                    list.Clear();
                }
                else
                {
                    cbMCDesignPressure.Items.Clear();
                    cbMCDesignPressure.Enabled = false;
                    cbMCPainting.Items.Clear();
                    cbMCPainting.Enabled = false;
                    this.mtbMCCustomerPainting.Visible = false;
                }

                this.cbMCPlateThickness.Items.Clear();

                // Thickness choices are loaded unless HeatExchangerType is "XB" and
                // showPlateThicknessBPHE is false.
                if (this.showPlateThicknessBPHE || this.HeatExchangerType != "XB")
                {
                    AddComboBoxList(cbMCPlateThickness, result.plateThicknessList);
                    cbMCPlateThickness.Text = sPlateThickness;
                }
                else
                {
                    cbMCPlateThickness.Enabled = false;
                }


                // Frame extension is offered only for non-"XB" exchangers whose result has a BOM.
                if (this.HeatExchangerType != "XB" && result.resultHasBOM)
                {
                    this.cbMCExtension.Enabled = true;
                }
                else
                {
                    this.cbMCExtension.Enabled = false;
                }

                if (this.cbMCExtension.Enabled)
                {
                    //"Fits actual number of plates", "10% extension", "20% extension", "30% extension"
                    extension10 = resHeat.GetString("FitsActualNum");
                    // The four entries are, in order, fits actual number of plates, then 10%, 20%
                    // and 30% extension, matching indices 0 to 3 below.
                    extension20 = resHeat.GetString("10%Extension");
                    extension30 = resHeat.GetString("20%Extension");
                    string extension40 = resHeat.GetString("30%Extension");

                    list.Add(extension10);
                    list.Add(extension20);
                    list.Add(extension30);
                    list.Add(extension40);

                    this.cbMCExtension.Items.Clear();
                    AddComboBoxList(cbMCExtension, list);

                    // The extension factor is compared exactly, so 1.0, 1.1, 1.2 and 1.3 select
                    // indices 0 to 3; for example 1.2 selects the 20% entry. Any other factor
                    // leaves the freshly cleared combo with no selection.
                    if (frameExtenByInput == 1.0)
                    {
                        this.cbMCExtension.SelectedIndex = 0;
                    }
                    else if (frameExtenByInput == 1.1)
                    {
                        this.cbMCExtension.SelectedIndex = 1;
                    }
                    else if (frameExtenByInput == 1.2)
                    {
                        this.cbMCExtension.SelectedIndex = 2;
                    }
                    else if (frameExtenByInput == 1.3)
                    {
                        this.cbMCExtension.SelectedIndex = 3;
                    }
                }
                else
                {
                    this.cbMCExtension.Items.Clear();
                    this.cbMCExtension.Enabled = false;
                }

                // An empty frameMaterial hides both the frame material combo and its label.
                if (result.frameMaterial != "")
                {
                    cbMCFrameMaterial.Visible = true;
                    lblMCFrameMaterial.Visible = true;
                    cbMCFrameMaterial.Items.Clear();
                    AddComboBoxList(cbMCFrameMaterial, result.frameMaterialList);
                    cbMCFrameMaterial.Text = result.frameMaterial;
                }
                else
                {
                    cbMCFrameMaterial.Visible = false;
                    lblMCFrameMaterial.Visible = false;
                }

                // Packing is shown only for "XGS" plate types whose producing area is set and is
                // not "Anshan". An empty or null packing list disables the combo and raises a
                // warning box on every refresh.
                if (result.PlateType.Contains("XGS") && result.producingArea != "" && result.producingArea != "Anshan")
                {
                    cbMCPackingType.Visible = true;
                    lblMCPackingType.Visible = true;
                    lblPacking.Visible = true;
                    cbMCPackingType.Items.Clear();
                    if (result.packingList != null && result.packingList.Count() > 0)
                    {
                        cbMCPackingType.Enabled = true;
                        AddComboBoxList(cbMCPackingType, result.packingList);
                        cbMCPackingType.Text = result.packing;
                    }
                    else
                    {
                        cbMCPackingType.Enabled = false;
                        MessageBox.Show(resHeat.GetString("XGSNoPacking"), resHeat.GetString("Warning"), MessageBoxButtons.OK);
                    }
                }
                else
                {
                    cbMCPackingType.Visible = false;
                    lblMCPackingType.Visible = false;
                    lblPacking.Visible = false;
                }

                // Kamnik XG units show the unit design pressure, in its own row below the frame
                // material.
                if (result.plantName.Contains("Kamnik") && result.HeatExchangerType == "XG")
                {
                    this.lblMCUnitDP.Visible = true;
                    this.mtbMCUnitDP.Visible = true;
                    // This uses result.maxOpress, while the design pressure combo above uses
                    // maxOpressMCF.
                    mtbMCUnitDP.Text = result.maxOpress;
                }
                else
                {
                    this.lblMCUnitDP.Visible = false;
                    this.mtbMCUnitDP.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides the dimension panel and empties both dimension grids and the picture, leaving the
        /// tab blank until it is filled again.
        /// </summary>
        private void ClearTabDimension()
        {
            this.panelDimData.Visible = false;
            this.dataGridViewDimData.Rows.Clear();
            this.pictureBoxDimension.Image = null;
            this.dataGridViewDimTitle.Rows.Clear();
        }
    }
}
