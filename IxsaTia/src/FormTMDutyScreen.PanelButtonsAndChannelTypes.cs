/*
 * Drives the duty screen's panel toggles, its calculation-mode switches and the exchanger's
 * channel-type, pass-number and plate-number choices. Show/hide buttons flip split-container
 * panels and hand the new collapsed state to the ShoworHide helpers. Leaving design mode copies
 * the selected result's channel types and counts into the configuration controls;
 * followChangewithrdbDesign is raised meanwhile, so SetPassNumberComboBox can take its pass number
 * from that result. Choosing an exchanger sets isDCS and wPrice1, then SetChannelTypeList refills
 * the channel-type combos from the plate query services and SetPlateNumberDEN refills plate
 * numbers from the current type and pass choices. Performance mode decides which duty inputs stay
 * editable.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.ServiceModel;
using System.Drawing;
using eQuotation;
using System.Linq;
using System.Linq.Expressions;
using System.Media;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Expands or toggles the temperature-graph panel. It redraws the profile only when the
        /// panel ends up shown, then passes the final collapsed state to ShoworHideTemp.
        /// </summary>
        private void btnShoworhideTempGraph_Click(object sender, EventArgs e)
        {

            // A panel that is already shown stays shown while the first panel of the options or
            // inputs container is collapsed; only otherwise does the click flip it. Example: graph
            // shown and inputs panel 1 collapsed leaves Panel1Collapsed false.
            if (splitContainerTempOption.Panel1Collapsed == false && (splitContainerOptions.Panel1Collapsed == true || splitContainerInputs.Panel1Collapsed == true))
            {
                splitContainerTempOption.Panel1Collapsed = false;
            }
            else
            {
                splitContainerTempOption.Panel1Collapsed = !splitContainerTempOption.Panel1Collapsed;
            }

            // The profile is drawn before ShoworHideTemp, so it is current when the panel appears;
            // a collapsed panel is not redrawn.
            if (splitContainerTempOption.Panel1Collapsed == false)
            {
                ShowTempProfileSingleDEN();
            }

            ShoworHideTemp(splitContainerTempOption.Panel1Collapsed);
        }

        /// <summary>
        /// Same keep-shown rule as the graph button, applied to the second panel of the same
        /// container, so the graph and options panels are toggled independently.
        /// </summary>
        private void btnShoworHideOptions_Click(object sender, EventArgs e)
        {
            if (splitContainerTempOption.Panel2Collapsed == false && (splitContainerOptions.Panel1Collapsed == true || splitContainerInputs.Panel1Collapsed == true))
            {
                splitContainerTempOption.Panel2Collapsed = false;
            }
            else
            {
                splitContainerTempOption.Panel2Collapsed = !splitContainerTempOption.Panel2Collapsed;
            }

            ShoworHideOptions(splitContainerTempOption.Panel2Collapsed);
        }

        private void btnShoworHideConfig_Click(object sender, EventArgs e)
        {
            // Unlike the graph and options buttons, this test looks at the second panel of the
            // inputs container.
            if (splitContainerConfig2AC.Panel1Collapsed == false && (splitContainerOptions.Panel1Collapsed == true || splitContainerInputs.Panel2Collapsed == true))
            {
                splitContainerConfig2AC.Panel1Collapsed = false;
            }
            else
            {
                splitContainerConfig2AC.Panel1Collapsed = !splitContainerConfig2AC.Panel1Collapsed;
            }
            ShoworHideConfig(splitContainerConfig2AC.Panel1Collapsed);
        }

        private void btnShoworHideResults_Click(object sender, EventArgs e)
        {
            // A collapsed results panel is expanded by the toggle; an expanded one is left as it
            // is.
            if (splitContainerOptions.Panel2Collapsed == false)
            {
                splitContainerOptions.Panel2Collapsed = false;
            }
            else
            {
                splitContainerOptions.Panel2Collapsed = !splitContainerOptions.Panel2Collapsed;
            }

            ShoworHideResult(splitContainerOptions.Panel2Collapsed);
        }

        private void btnShoworHide2AC_Click(object sender, EventArgs e)
        {
            // Same keep-shown rule as the config button, for the second panel of the config
            // container.
            if (splitContainerConfig2AC.Panel2Collapsed == false && (splitContainerOptions.Panel1Collapsed == true || splitContainerInputs.Panel2Collapsed == true))
            {
                splitContainerConfig2AC.Panel2Collapsed = false;
            }
            else
            {
                splitContainerConfig2AC.Panel2Collapsed = !splitContainerConfig2AC.Panel2Collapsed;
            }

            ShoworHide2AC(splitContainerConfig2AC.Panel2Collapsed);
        }

        /// <summary>
        /// Restores SystemColors.Control. The cast means the handler may only be attached to Button
        /// controls; any other sender throws InvalidCastException.
        /// </summary>
        private void btnLeave(object sender, EventArgs e)
        {
            Button BUTTON = (Button)sender;
            BUTTON.BackColor = SystemColors.Control;
        }

        private void btnEnter(object sender, EventArgs e)
        {
            // Paints the sender light blue; btnLeave puts the default color back. The same
            // Button-only cast applies.
            Button BUTTON = (Button)sender;
            BUTTON.BackColor = Color.LightBlue;
        }

        //calculation mode

        private void rdbDesign_CheckedChanged(object sender, EventArgs e)
        {
            // Raised for the whole handler and lowered at its end. SetPassNumberComboBox checks it
            // to take the pass number from the selected result instead of from the combo.
            followChangewithrdbDesign = true;
            // During form initialisation the mode refresh and the 2AC checkbox sync are skipped;
            // the result copy below still runs.
            if (!initialForm)
            {
                DesignModeChange();
                SetPassPlateType(false);

                // Leaving design mode with the 2AC configuration keeps one exchanger only if the
                // 1HEX box is enabled and checked and the selected result is for exchanger 1;
                // otherwise the 2HEX box wins. The last line keeps the two boxes mutually
                // exclusive.
                if (!rdbDesign.Checked && rdbConfig2AC.Checked)
                {
                    if (checkBoxConfig2AC1HEX.Enabled && checkBoxConfig2AC1HEX.Checked && selectedReHexNo == 1)
                    {
                        checkBoxConfig2AC2HEX.Checked = false;
                    }
                    else
                    {
                        checkBoxConfig2AC2HEX.Checked = true;
                    }
                    checkBoxConfig2AC1HEX.Checked = !checkBoxConfig2AC2HEX.Checked;
                }
            }

            // The selected result is copied into the configuration controls only when leaving
            // design mode and a result plate type exists.
            if (!rdbDesign.Checked && selectedRePlateType != "")
            {
                string ch1Type1 =  selectedReChannelType;
                string ch1Type2 = selectedReChannelType;
                string ch2Type1 = selectedReChannelType2;
                string ch2Type2 = selectedReChannelType2;
                // A channel-type code of two or more characters is split into its first character
                // and the rest, except H+, M1 and M2, which stay whole. Example: LH gives L and H;
                // L stays L for both halves; H+ stays H+ for both.
                if (selectedReChannelType.Length >= 2 && selectedReChannelType != "H+" && selectedReChannelType != "M1" && selectedReChannelType != "M2")
                {
                    ch1Type1 = selectedReChannelType.Substring(0, 1);
                    ch1Type2 = selectedReChannelType.Substring(1);
                }
                // The second exchanger's code is split the same way. The mixed-type radio is then
                // checked only when it is enabled and either exchanger 1's halves differ or
                // exchanger 2's halves are both non-empty and differ. An empty second code
                // therefore never makes the type mixed.
                if (selectedReChannelType2.Length >= 2 && selectedReChannelType2 != "H+" && selectedReChannelType2 != "M1" && selectedReChannelType2 != "M2")
                {
                    ch2Type1 = selectedReChannelType2.Substring(0, 1);
                    ch2Type2 = selectedReChannelType2.Substring(1);
                }

                //1Hex
                rdbConfigMixedChType.Checked = rdbConfigMixedChType.Enabled && ((ch1Type1 != ch1Type2) || ((ch2Type1 != "" && ch2Type2 != "") && (ch2Type1 != ch2Type2))) ? true : false;
                // The result counts are read by index: 0 and 1 fill the side 1 and side 2 boxes of
                // channel 1, and 2 and 3 fill those of channel 2.
                mtbConfigHEX1Side1Ch1.Text = selectedReChannelNum[0].ToString();
                mtbConfigHEX1Side2Ch1.Text = selectedReChannelNum[1].ToString();
                // A non-zero third count means a second channel exists, so the configuration
                // becomes asymmetric unless it is already mixed. A zero count selects the standard
                // radio and leaves the channel-2 boxes as they were.
                if (selectedReChannelNum[2] != 0)
                {
                    if (!rdbConfigMixedChType.Checked)
                    {
                        rdbConfigAsyChType.Checked = true;
                    }
                    mtbConfigHEX1Side1Ch2.Text = selectedReChannelNum[2].ToString();
                    mtbConfigHEX1Side2Ch2.Text = selectedReChannelNum[3].ToString();
                }
                else
                {
                    rdbConfigStChType.Checked = true;
                }

                // A type combo is set only when it is enabled, visible and already lists the code.
                // A code the current list does not offer leaves the old text.
                if (cbConfigHEX1Side1Type1.Enabled && cbConfigHEX1Side1Type1.Visible)
                {
                    if (cbConfigHEX1Side1Type1.Items.Contains(ch1Type1))
                    {
                        cbConfigHEX1Side1Type1.Text = ch1Type1;
                    }
                }

                if (cbConfigHEX1Side1Type2.Enabled && cbConfigHEX1Side1Type2.Visible)
                {
                    if (cbConfigHEX1Side1Type2.Items.Contains(ch1Type2))
                    {
                        cbConfigHEX1Side1Type2.Text = ch1Type2;
                    }
                }

                //2Hex
                if (selectedRePlateType2 != "")
                {
                    // The second exchanger is filled only when the result has a second plate type;
                    // its counts use the same four-index layout.
                    mtbConfigHEX2Side1Ch1.Text = selectedReChannelNum2[0].ToString();
                    mtbConfigHEX2Side2Ch1.Text = selectedReChannelNum2[1].ToString();
                    if (selectedReChannelNum2[2] != 0)
                    {
                        mtbConfigHEX2Side1Ch2.Text = selectedReChannelNum2[2].ToString();
                        mtbConfigHEX2Side2Ch2.Text = selectedReChannelNum2[3].ToString();
                    }

                    if (cbConfigHEX2Side1Type1.Enabled && cbConfigHEX2Side1Type1.Visible)
                    {
                        if (cbConfigHEX2Side1Type1.Items.Contains(ch2Type1))
                        {
                            cbConfigHEX2Side1Type1.Text = ch2Type1;
                        }
                    }

                    if (cbConfigHEX2Side1Type2.Enabled && cbConfigHEX2Side1Type2.Visible)
                    {
                        if (cbConfigHEX2Side1Type2.Items.Contains(ch2Type2))
                        {
                            cbConfigHEX2Side1Type2.Text = ch2Type2;
                        }
                    }
                }
            }

            // checkBox2ACeachDP and checkBox2ACeachMargin are usable only in design mode.
            checkBox2ACeachDP.Enabled = rdbDesign.Checked;
            checkBox2ACeachMargin.Enabled = rdbDesign.Checked;
            // Lowered, so later SetPassNumberComboBox calls read the combo again.
            followChangewithrdbDesign = false;
        }

        /// <summary>
        /// Returns true when getPlateListOrg, called with the current filter fields and a fixed 2,
        /// yields at least one plate. With cbhexType true, a selected product that starts with X or
        /// contains XBDW is passed as the product; otherwise Auto is passed.
        /// </summary>
        private bool Have2PassHexType(bool cbhexType)
        {
            List<string> platelist = new List<string>();
            bool have2Pass = false;
            string hexProduct = "Auto";
            if (cbhexType && cbHeatExchanger.Text != "")
            {
                if (cbHeatExchanger.Text.Substring(0, 1) == "X" || cbHeatExchanger.Text.Contains("XBDW"))
                {
                    hexProduct = cbHeatExchanger.Text;
                }
            }
            // For DCS products no query is made, so the list stays empty and the result is false.
            if (!isDCS)
            {
                // For XBXG an XB or XG option is derived. In Auto it comes from the combo text
                // containing XG; otherwise it comes from whether the product name contains XB.
                // With no option found, XB is tried first and XG only if XB returns nothing.
                if (HeatExchangerType == "XBXG")
                {
                    string optionProduct = "";
                    if (hexProduct == "Auto")
                    {
                        if (cbHeatExchanger.Text != "" && cbHeatExchanger.Text.Contains("XG"))
                        {
                            optionProduct = "XG";
                        }
                    }
                    else
                    {
                        optionProduct = hexProduct.Contains("XB") ? "XB" : "XG" ;
                    }
                    if (optionProduct == "")
                    {
                        platelist = query_DEN.getPlateListOrg(iseQCalc, isStandardCalc, appID, HeatExchangerType, "XB", 2, plateMaterial, hexType, hexProduct, maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAchment, plantName, deConcept, concernPrice, wPrice1);
                        if (platelist.Count == 0)
                        {
                            platelist = query_DEN.getPlateListOrg(iseQCalc, isStandardCalc, appID, HeatExchangerType, "XG", 2, plateMaterial, hexType, hexProduct, maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAchment, plantName, deConcept, concernPrice, wPrice1);
                        }
                    }
                    else
                    {
                        platelist = query_DEN.getPlateListOrg(iseQCalc, isStandardCalc, appID, HeatExchangerType, optionProduct, 2, plateMaterial, hexType, hexProduct, maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAchment, plantName, deConcept, concernPrice, wPrice1);
                    }
                }
                else
                {
                    // Other exchanger types pass an empty option.
                    platelist = query_DEN.getPlateListOrg(iseQCalc, isStandardCalc, appID, HeatExchangerType, "", 2, plateMaterial, hexType, hexProduct, maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAchment, plantName, deConcept, concernPrice, wPrice1);
                }
            }
            if (platelist.Count > 0)
            {
                have2Pass = true;
            }
            else
            {
                have2Pass = false;
            }

            return have2Pass;
        }

        /// <summary>
        /// Rebuilds both pass-number combos. Two passes are offered only when neither fluid is
        /// known to query_Ref, neither is Steam, and Have2PassHexType finds plates. Design mode
        /// with two passes puts a localized Auto first. Example: design mode, two plain fluids and
        /// plates found give Auto, 1, 2; rating gives 1, 2; a query_Ref fluid gives just 1.
        /// </summary>
        protected virtual void SetPassNumberComboBox(bool isLoadFile)
        {
            int hexPassNumber = 1;
            string cbFluid1Text = cbFluid1.Text;
            string cbFluid2Text = cbFluid2.Text;
            bool isCHENRefRef = false;
            bool isCHENRefF = false;

            if (cbFluid1Text != "")
            {
                // Outside en-US the fluid names are passed through GetFluidLanguage before the
                // query_Ref lookup. The Steam test below also uses these converted names.
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                {
                    cbFluid1Text = GetFluidLanguage(cbFluid1Text, Language.CurrentLanguageSystem);
                }
                if (query_Ref.getRefID(cbFluid1Text) != "")
                {
                    isCHENRefRef = true;
                }
            }
            if (cbFluid2Text != "")
            {
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                {
                    cbFluid2Text = GetFluidLanguage(cbFluid2Text, Language.CurrentLanguageSystem);
                }
                if (query_Ref.getRefID(cbFluid2Text) != "")
                {
                    isCHENRefF = true;
                }
            }
            // The outcome is stored in the have2PassDEN field rather than a local, so it persists
            // after this call.
            if (Have2PassHexType(false) && cbFluid1Text != "Steam" && cbFluid2Text != "Steam")
            {
                have2PassDEN = true;
            }
            else
            {
                have2PassDEN = false;
            }
            if (!isCHENRefRef && !isCHENRefF && have2PassDEN)
            {
                hexPassNumber = 2;
            }
            else
            {
                hexPassNumber = 1;
            }

            List<string> items = new List<string>();
            string autoString;
            if (rdbDesign.Checked && hexPassNumber > 1)
            {
                autoString = resHeat.GetString("Auto");
                items.Add(autoString);
            }
                for (int i = 1; i <= hexPassNumber; i++)
                {
                    items.Add(i.ToString());
                }

            List<ComboBox> comboBoxes = new List<ComboBox>();
            comboBoxes.Add(cbPassNumber1);
            comboBoxes.Add(cbPassNumber2);

            string text1 = "";

            // The previous choice comes from, in order: the loaded file or the saved inputs during
            // initialisation; the selected result while followChangewithrdbDesign is raised
            // outside design mode, forced to 2 when a second-exchanger result exists; otherwise
            // the combo's current selection.
            if (initialForm)
            {
                text1 = isLoadFile ? duty.PassNumber1 : save_Inputs.getInputsValue(AppType, HeatExchangerType, 1, "PassNumber1");
                // Saved text containing neither 1 nor 2 is looked up as a resource key and
                // localized, so it can match the localized combo item.
                if (text1 != "" && !text1.Contains("1") && !text1.Contains("2"))
                {
                    text1 = resHeat.GetString(text1, Language.CurrentLanguageSystem);
                }
            }
            else if (followChangewithrdbDesign && selectedRePassNum != "" && !rdbDesign.Checked)
            {
                text1 = selectedRePassNum;
                if (selectedRePlateType2 != "" && selectedRePassNum2 != "")
                {
                    text1 = "2";
                }
            }
            else
            {
                if (cbPassNumber1.SelectedIndex >= 0)
                {
                    text1 = cbPassNumber1.SelectedItem.ToString();
                }
            }

            // Both combos get identical items and empty text; only cbPassNumber1 gets a value
            // below.
            foreach (ComboBox combox in comboBoxes)
            {
                combox.Items.Clear();
                combox.Text = "";
                for (int i = 0; i < items.Count; i++)
                {
                    combox.Items.Add(items[i]);
                }
            }

            // In the 2AC configurations the selection is left to the 2AC helpers. Otherwise the
            // remembered text is restored if it is listed, or else the first item is used: Auto in
            // design two-pass mode and 1 in every other case.
            if(rdbConfig2AC.Checked || rdbConfig2ACSimple.Checked)
            {
                SetConfigcheckBox1HexEnable();
                SetPassNumberEnablewith2AC();
            }
            else
            { 
                if (cbPassNumber1.Items.Contains(text1))
                {
                    cbPassNumber1.Text = text1;
                }
                else
                {
                    cbPassNumber1.Text = items[0];
                }
            }
        }

        /// <summary>
        /// Refills the plate-number combo of exchanger 1, or of exchanger 2 for any other hexNo,
        /// keeping the previous number when it is still offered. Nothing is refilled while the
        /// exchanger is the Optimum entry or the channel type is Auto.
        /// </summary>
        protected virtual void SetPlateNumberDEN(int hexNo)
        {
            ComboBox cbPlateNumberHex = new ComboBox();
            ComboBox cbHeatExchangerHex = new ComboBox();

            if (hexNo == 1)
            {
                cbPlateNumberHex = cbPlateNumber;
                cbHeatExchangerHex = cbHeatExchanger;
            }
            else
            {
                cbPlateNumberHex = cbPlateNumber2;
                cbHeatExchangerHex = cbHeatExchanger2;
            }

            string plateNumber = cbPlateNumberHex.Text;
            string heatexchangerItem = cbHeatExchangerHex.Text;
            // A localized Optimum entry is blanked, which skips the refresh below.
            if (heatexchangerItem.Contains(resHeat.GetString("Optimum")))
            {
                heatexchangerItem = "";
            }
            // A pass number of 0 from FindPassNumber is resolved from the 2AC boxes: one exchanger
            // counts as 2 and two exchangers as 1. With neither box checked it stays 0.
            int isTwoPass = FindPassNumber(cbPassNumber1);

            if (isTwoPass == 0)
            {
                if (checkBoxConfig2AC1HEX.Checked)
                {
                    isTwoPass = 2;
                }
                else if (checkBoxConfig2AC2HEX.Checked)
                {
                    isTwoPass = 1;
                }
            }

            string selectedChannelType = "";

            // The channel type is the side-1 type, with the second type appended only when it
            // differs. Example: L and H give LH; H and H give H.
            if (hexNo == 1)
            { 
                selectedChannelType = cbConfigHEX1Side1Type1.Text;

                if (selectedChannelType != cbConfigHEX1Side1Type2.Text)
                {
                    selectedChannelType = selectedChannelType + cbConfigHEX1Side1Type2.Text;
                }
            }
            else
            { 
                selectedChannelType = cbConfigHEX2Side1Type1.Text;

                if (selectedChannelType != cbConfigHEX2Side1Type2.Text)
                {
                    selectedChannelType = selectedChannelType + cbConfigHEX2Side1Type2.Text;
                }
            }

            // Any localized Auto inside the combined text collapses it to the literal Auto, which
            // also skips the refresh.
            if (selectedChannelType.Contains(resHeat.GetString("Auto")))
            {
                selectedChannelType = "Auto";
            }

            if (heatexchangerItem != "" && selectedChannelType != "Auto")
            {
                // The product name passed to getPlateNumberList is rebuilt from the exchanger,
                // channel type and pass number.
                heatexchangerItem = query_DEN.getProductName(heatexchangerItem, selectedChannelType, isTwoPass);
                List<string> platenumberlist = new List<string>();
                // The list is cleared even when the query returns no entries. In that case
                // it stays empty and the old text is not reset.
                cbPlateNumberHex.Items.Clear();

                platenumberlist = query_DEN.getPlateNumberList(iseQCalc, appID, HeatExchangerType, heatexchangerItem, allowAsyPlate, conSize, deConcept, conType, maxOpress, plateMaterial, true, true, true);

                // The previous number is reselected if it is listed; if the text is still empty
                // after the loop, the first entry is taken.
                if (platenumberlist.Count > 0)
                {
                    for (int i = 0; i < platenumberlist.Count; i++)
                    {
                        cbPlateNumberHex.Items.Add(platenumberlist[i]);
                        if (plateNumber == platenumberlist[i])
                        {
                            cbPlateNumberHex.Text = platenumberlist[i];
                        }
                    }
                        if (cbPlateNumberHex.Text == "")
                        {
                            cbPlateNumberHex.Text = platenumberlist[0];
                        }
                }
                if (hexNo == 1)
                {
                    cbPlateNumber = cbPlateNumberHex;
                }
                else
                {
                    cbPlateNumber2 = cbPlateNumberHex;
                }
            }
        }

        /// <summary>
        /// Enables the performance-mode selector together with the radio, then rebuilds the 2AC
        /// calculation-mode items.
        /// </summary>
        private void rdbPerformance_CheckedChanged(object sender, EventArgs e)
        {
            SetPerformanceMode();
            Setcb2ACCalcModeItems(false, false);
        }

        protected virtual void SetPerformanceMode()
        {
            lblPerfomanceMode.Enabled = rdbPerformance.Checked;
            cbPerformanceMode.Enabled = rdbPerformance.Checked;

            UpdateInputwithPerformaceMode();
        }

        /// <summary>
        /// Builds a fluid key. A name found by query_Ref gives its ID plus -T, a name found by
        /// query_Bri gives its ID plus -F, and any other name gets -F appended to itself. Example:
        /// an unknown name Steam gives Steam-F.
        /// </summary>
        private string GetFluidName(string fluidName)
        {
            string fluidNameP = fluidName;
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                fluidNameP = GetFluidLanguage(fluidNameP, Language.CurrentLanguageSystem);
            }
            if (query_Ref.getRefID(fluidNameP) != "")
            {
                fluidNameP = query_Ref.getRefID(fluidNameP) + "-T";
            }
            else if (query_Bri.getBriID(fluidNameP) != "")
            {
                fluidNameP = query_Bri.getBriID(fluidNameP) + "-F";
            }
            else
            {
                fluidNameP = fluidNameP + "-F";
            }
            return fluidNameP;
        }

        /// <summary>
        /// Sets which duty inputs are editable. In performance mode, the selected index of
        /// cbPerformanceMode picks the open inputs, and the 2AC configuration swaps the load box
        /// for a flow box. Any index other than 0 to 3 changes nothing after the initial refresh
        /// calls.
        /// </summary>
        private void UpdateInputwithPerformaceMode()
        {
            SetDutyBackColorfor2AC();
            mtbOutletTemp1Enable();
            mtbOutletTemp2Enable();
            if (rdbPerformance.Checked)
            {
                CheckFluidname(isSide1Stream);
                CheckFluidname(isSide2Stream);
                // Mode 0 opens both inlet temperatures and locks side-1 flow. Without 2AC the load
                // is entered and side-2 flow is locked; with 2AC it is the reverse.
                if (cbPerformanceMode.SelectedIndex == 0)
                {
                    EnableTextBox(mtbInletTemp1);
                    DisableTextBox(mtbFlowSide1);
                    EnableTextBox(mtbInletTemp2);
                    if(!rdbConfig2AC.Checked)
                    {
                        EnableTextBox(mtbLoad);
                        DisableTextBox(mtbFlowSide2);
                    }
                    else
                    {
                        DisableTextBox(mtbLoad);
                        EnableTextBox(mtbFlowSide2);
                    }
                }
                else if (cbPerformanceMode.SelectedIndex == 1)
                {
                    // Mode 1 mirrors mode 0 for the other side. Side-2 flow is locked, and the
                    // load or side-1 flow is open depending on 2AC.
                    if(!rdbConfig2AC.Checked)
                    {
                        EnableTextBox(mtbLoad);
                        DisableTextBox(mtbFlowSide1);
                    }
                    else
                    {
                        DisableTextBox(mtbLoad);
                        EnableTextBox(mtbFlowSide1);
                    }
                    EnableTextBox(mtbInletTemp1);
                    EnableTextBox(mtbInletTemp2);
                    DisableTextBox(mtbFlowSide2);
                }
                else if (cbPerformanceMode.SelectedIndex == 2)
                {
                    // Mode 2 opens both inlet temperatures and both flows and locks the load.
                    DisableTextBox(mtbLoad);
                    EnableTextBox(mtbInletTemp1);
                    EnableTextBox(mtbFlowSide1);
                    EnableTextBox(mtbInletTemp2);
                    EnableTextBox(mtbFlowSide2);
                }
                else if (cbPerformanceMode.SelectedIndex == 3)
                {
                    // Mode 3 is like mode 2 but also locks side-2 flow.
                    DisableTextBox(mtbLoad);
                    EnableTextBox(mtbInletTemp1);
                    EnableTextBox(mtbFlowSide1);
                    EnableTextBox(mtbInletTemp2);
                    DisableTextBox(mtbFlowSide2);
                }
            }
            else
            {
                // Outside performance mode all five inputs are opened, except in the 2AC
                // configuration, where they keep the state the earlier calls gave them.
                if (!rdbConfig2AC.Checked)
                {
                    EnableTextBox(mtbLoad);
                    EnableTextBox(mtbInletTemp1);
                    EnableTextBox(mtbFlowSide1);
                    EnableTextBox(mtbInletTemp2);
                    EnableTextBox(mtbFlowSide2);
                }
            }
        }

        private void cbPerformanceMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateInputwithPerformaceMode();
        }

        //Heat Exchanger Selection

        private void cbHeatExchanger_Click(object sender, EventArgs e)
        {
            // Clicking the combo shows the exchanger tree and gives it focus.
            treeViewHeatExchanger.Show();
            treeViewHeatExchanger.Select();
        }

        private void cbHeatExchanger_TextChanged(object sender, EventArgs e)
        {
            if (cbHeatExchanger.Text != "")
            {
                // Because && binds tighter than ||, this reads: the text starts with D and has no
                // XB, or it starts with B3. Example: text starting with D and no XB gives true;
                // text starting with XB gives false.
                isDCS = cbHeatExchanger.Text.Substring(0, 1) == "D" && !cbHeatExchanger.Text.Contains("XB") || cbHeatExchanger.Text.Substring(0, 2) == "B3" ? true : false;
                if (concernPrice)
                {
                    // When prices matter, wPrice1 is 0 if the selected node's parent text contains
                    // " wo/ Prices" and 1 otherwise; the exchanger-1 queries use it.
                    wPrice1 = treeViewHeatExchanger.SelectedNode.Parent.ToString().Contains(" wo/ Prices") ? 0 : 1;
                }
                SetChannelTypeList(treeViewHeatExchanger, cbHeatExchanger);
                SetSizeLimitation();
                // hex1ChannelTypeChanged suppresses the plate-number refresh for exactly one text
                // change and is then cleared.
                if (cbPlateNumber.Visible && !hex1ChannelTypeChanged)
                {
                    SetPlateNumberDEN(1);
                }
                if (hex1ChannelTypeChanged)
                {
                    hex1ChannelTypeChanged = !hex1ChannelTypeChanged;
                }
                UpdateCheckBoxMixedAllowed();
                UpdateCheckBoxStandardPN();
                // During initialisation the connection, gap and config enable updates and the 2AC
                // mode items are skipped.
                if (!initialForm)
                {

                    UpdatecheckBoxHasBiggerConn(false, false);
                    UpdatecheckBoxHasBiggerGap(false, false);
                    SetConfigMainrdbsEnable();
                    SetConfigrdbAsyEnable();
                    SetConfigrdbMixedEnable();
                    Setcb2ACCalcModeItems(false, false);
                    SetbtnRealOutCalcVisible();
                }
                // When followcbHeatExchangerMouseClick is set, the config panel is shown, since
                // ShoworHideConfig takes a collapsed flag.
                if (followcbHeatExchangerMouseClick)
                {
                    ShoworHideConfig(false);
                }
            }
        }

        /// <summary>
        /// Reads the plate type from the combo and passes the localized Optimum label, so the DEN
        /// routine can recognise the optimum entry.
        /// </summary>
        protected virtual void SetChannelTypeList(TreeView tvHex, ComboBox cbHex)
        {
            string platetype = cbHex.Text;
            string optimumName = resHeat.GetString("Optimum");
            SetChannelTypeListDEN(tvHex, platetype, optimumName);
        }
        /// <summary>
        /// Refills the four channel-type combos of one exchanger and restores the side-1
        /// selections. A tree named treeViewHeatExchanger2 selects exchanger 2; any other tree
        /// selects exchanger 1. Plain types go to all four combos, while mixed pairs split into the
        /// Type1 and Type2 combos when the mixed radio is on.
        /// </summary>
        protected virtual void SetChannelTypeListDEN(TreeView tvHex, string plateType, string optimumName)
        {
            List<string> chType = new List<string>();
            List<string> chTypeCh1Side1 = new List<string>();
            List<string> chTypeCh1Side2 = new List<string>();
            string selectedChType1Side1 = "";
            string selectedChType1Side2 = "";
            bool ishex1 = true;
            int wPriceP = wPrice1;
            if (tvHex.Name == "treeViewHeatExchanger2")
            {
                ishex1 = false;
                wPriceP = wPrice2;
            }
            string autoString = resHeat.GetString("Auto");
            // The current side-1 selections are remembered before the items are cleared; a
            // disabled combo remembers nothing and later falls back to index 0.
            if (ishex1)
            {
                if (cbConfigHEX1Side1Type1.Enabled)
                {
                    selectedChType1Side1 = cbConfigHEX1Side1Type1.Text;
                }
                if (cbConfigHEX1Side1Type2.Enabled)
                {
                    selectedChType1Side2 = cbConfigHEX1Side1Type2.Text;
                }
                cbConfigHEX1Side1Type1.Items.Clear();
                cbConfigHEX1Side2Type1.Items.Clear();
                cbConfigHEX1Side1Type2.Items.Clear();
                cbConfigHEX1Side2Type2.Items.Clear();
            }
            else
            {
                if (cbConfigHEX2Side1Type1.Enabled)
                {
                    selectedChType1Side1 = cbConfigHEX2Side1Type1.Text;
                }
                if (cbConfigHEX2Side1Type2.Enabled)
                {
                    selectedChType1Side2 = cbConfigHEX2Side1Type2.Text;
                }
                cbConfigHEX2Side1Type1.Items.Clear();
                cbConfigHEX2Side2Type1.Items.Clear();
                cbConfigHEX2Side1Type2.Items.Clear();
                cbConfigHEX2Side2Type2.Items.Clear();
            }
            int isHexTwoPass = FindPassNumber(cbPassNumber1);
            
            // A pass number of 0 from FindPassNumber becomes 2 for the simple 2AC layout or for
            // 2AC with only the 1HEX box, and 1 otherwise.
            if (isHexTwoPass == 0)
            {
                if (rdbConfig2ACSimple.Checked || (rdbConfig2AC.Checked && checkBoxConfig2AC1HEX.Checked && !checkBoxConfig2AC2HEX.Checked))
                {
                    isHexTwoPass = 2;
                }
                else
                {
                    isHexTwoPass = 1;
                }
            }
            TreeNode selectedNode = tvHex.SelectedNode;
            // With no tree selection the combos stay empty after the clears above, but the display
            // refresh at the end still runs.
            if (selectedNode != null)
            {
                // Design mode seeds every list with Auto. The lists are cleared again below when
                // only one real option exists, so Auto appears only next to a real choice.
                if (rdbDesign.Checked)
                {
                    chType.Add(autoString);
                    chTypeCh1Side1.Add(autoString);
                    chTypeCh1Side2.Add(autoString);
                }
                    // An Optimum entry disables all four combos and adds no query results. Whether
                    // mixed channels exist is then read from the tree, except for XGC, which sets
                    // both flags false.
                    if (plateType.IndexOf(optimumName) >= 0)
                    {
                        if (ishex1)
                        {
                            cbConfigHEX1Side1Type1.Enabled = false;
                            cbConfigHEX1Side2Type1.Enabled = false;
                            cbConfigHEX1Side1Type2.Enabled = false;
                            cbConfigHEX1Side2Type2.Enabled = false;
                        }
                        else
                        {
                            cbConfigHEX2Side1Type1.Enabled = false;
                            cbConfigHEX2Side2Type1.Enabled = false;
                            cbConfigHEX2Side1Type2.Enabled = false;
                            cbConfigHEX2Side2Type2.Enabled = false;
                        }
                        if (HeatExchangerType == "XGC")
                        {
                            haveMixedChannel = false;
                            haveMixedChannel2 = false;
                        }
                        else if (ishex1)
                        {
                            haveMixedChannel = haveMixedChannelofHex(treeViewHeatExchanger);
                        }
                        else
                        {
                            haveMixedChannel2 = haveMixedChannelofHex(treeViewHeatExchanger2);
                        } 
                    }
                    else
                    {
                        if (ishex1)
                        {
                            haveMixedChannel = false;
                        }
                        else
                        {
                            haveMixedChannel2 = false;
                        }

                        // DCS plates ask query_RC, with brand MPHE for names starting with D and
                        // BPHE otherwise. Other plates ask query_DEN with the full filter set, the
                        // pass number found above and this exchanger's price flag.
                        string brand = isDCS ? plateType.Substring(0, 1) == "D" ? "MPHE" : "BPHE" : "";
                        List<string> channelType = isDCS ? query_RC.GetChannelType("", plateType, false, brand) : query_DEN.getChannelList(iseQCalc, isStandardCalc, appID, HeatExchangerType, plateType, isHexTwoPass, plateMaterial, hexType, productType, maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAchment, plantName, deConcept, true, concernPrice, wPriceP);
                        if (channelType != null)
                        {
                            List<string> chTypetemp = new List<string>();
                            List<string> chTypetemp2 = new List<string>();
                            // A combined LH entry is taken out of the plain list and turned into
                            // the mixed pair L on Type1 and H on Type2.
                            if (channelType.Contains("LH"))
                            {
                                channelType.Remove("LH");
                                chTypetemp.Add("L");
                                chTypetemp2.Add("H");
                            }
                            // Example: the query returns L, H and LH. LH is removed, leaving L and
                            // H, so design-mode chType becomes Auto, L, H. Had only L remained,
                            // chType would be cleared to just L.
                            if (channelType.Count <= 1)
                            {
                                chType.Clear();
                            }
                            chType.AddRange(channelType);
                        
                            // The extra mixed pairs H/M and M/L are offered for fishbone plates or
                            // XGM050, but only when checkBoxStandardPN is unchecked, at least two
                            // types exist and the plate is not DCS. Fishbone is looked up for the
                            // product built from the first channel type and one pass.
                            if (!checkBoxStandardPN.Checked && channelType.Count >= 2 && !isDCS)
                            {
                                bool isFishbone = query_DENCh.getValueformCharactInfoBool(plantName, query_DEN.getProductName(plateType, channelType[0], 1), "isFishBone");
                                if (isFishbone || plateType.Contains("XGM050"))
                                {
                                    if (channelType.Contains("M"))
                                    {
                                        if (channelType.Contains("H"))
                                        {
                                            chTypetemp.Add("H");
                                            chTypetemp2.Add("M");
                                        }
                                        if (channelType.Contains("L"))
                                        {
                                            chTypetemp.Add("M");
                                            chTypetemp2.Add("L");
                                        }
                                    }
                                }
                            }
                            // A single mixed pair drops Auto from the side lists, mirroring the
                            // chType rule. Any pair found marks this exchanger as having mixed
                            // channels.
                            if (chTypetemp.Count <= 1)
                            {
                                chTypeCh1Side1.Clear();
                                chTypeCh1Side2.Clear();
                            }
                            if (chTypetemp != null && chTypetemp.Count > 0)
                            {
                                chTypeCh1Side1.AddRange(chTypetemp);
                                chTypeCh1Side2.AddRange(chTypetemp2);
                                if (ishex1)
                                {
                                    haveMixedChannel = true;
                                }
                                else
                                {
                                    haveMixedChannel2 = true;
                                }
                            }
                        }
                    }
                   // Exchanger 1 uses the mixed lists when mixed channels exist and the mixed
                   // radio is on, and the plain list otherwise. Combos are enabled only with more
                   // than one entry, and mixed pairs are added only when checkBoxMixedAllowed is
                   // checked.
                   if (ishex1) 
                    {
                        if (haveMixedChannel && rdbConfigMixedChType.Checked)
                        {
                            if (chTypeCh1Side1.Count <= 1)
                            {
                                cbConfigHEX1Side1Type1.Enabled = false;
                                cbConfigHEX1Side2Type1.Enabled = false;
                                cbConfigHEX1Side1Type2.Enabled = false;
                                cbConfigHEX1Side2Type2.Enabled = false;
                            }
                            else
                            {
                                cbConfigHEX1Side1Type1.Enabled = true;
                                cbConfigHEX1Side2Type1.Enabled = true;
                                cbConfigHEX1Side1Type2.Enabled = true;
                                cbConfigHEX1Side2Type2.Enabled = true;
                            }

                            if (chTypeCh1Side1.Count > 0 && checkBoxMixedAllowed.Checked)
                            {
                                for (int i = 0; i < chTypeCh1Side1.Count; i++)
                                {
                                    cbConfigHEX1Side1Type1.Items.Add(chTypeCh1Side1[i]);
                                    cbConfigHEX1Side2Type1.Items.Add(chTypeCh1Side1[i]);
                                }
                                for (int i = 0; i < chTypeCh1Side2.Count; i++)
                                {
                                    cbConfigHEX1Side1Type2.Items.Add(chTypeCh1Side2[i]);
                                    cbConfigHEX1Side2Type2.Items.Add(chTypeCh1Side2[i]);
                                }
                            }
                        }
                        else
                        {
                            if (chType.Count <= 1)
                            {
                                cbConfigHEX1Side1Type1.Enabled = false;
                                cbConfigHEX1Side2Type1.Enabled = false;
                                cbConfigHEX1Side1Type2.Enabled = false;
                                cbConfigHEX1Side2Type2.Enabled = false;
                            }
                            else
                            {
                                cbConfigHEX1Side1Type1.Enabled = true;
                                cbConfigHEX1Side2Type1.Enabled = true;
                                cbConfigHEX1Side1Type2.Enabled = true;
                                cbConfigHEX1Side2Type2.Enabled = true;
                            }

                            for (int i = 0; i < chType.Count; i++)
                            {
                                cbConfigHEX1Side1Type1.Items.Add(chType[i]);
                                cbConfigHEX1Side2Type1.Items.Add(chType[i]);
                                cbConfigHEX1Side1Type2.Items.Add(chType[i]);
                                cbConfigHEX1Side2Type2.Items.Add(chType[i]);
                            }
                        }

                        // Only the side-1 combos get a selection: the remembered type if it is
                        // still listed, else the first entry. The side-2 combos receive items but
                        // no selection here.
                        if (cbConfigHEX1Side1Type1.Items.Count > 0)
                        {
                            if (cbConfigHEX1Side1Type1.Items.Contains(selectedChType1Side1))
                            {
                                cbConfigHEX1Side1Type1.SelectedItem = selectedChType1Side1;
                            }
                            else
                            {
                                cbConfigHEX1Side1Type1.SelectedIndex = 0;
                            }
                        }

                        if (cbConfigHEX1Side1Type2.Items.Count > 0)
                        {
                            if (cbConfigHEX1Side1Type2.Items.Contains(selectedChType1Side2))
                            {
                                cbConfigHEX1Side1Type2.SelectedItem = selectedChType1Side2;
                            }
                            else
                            {
                                cbConfigHEX1Side1Type2.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // Exchanger 2 follows the same rules, but checkBoxConfig2AC2HEX must also
                        // be checked both to enable and to fill its combos.
                        if (haveMixedChannel2 && rdbConfigMixedChType.Checked)
                        {
                            if (checkBoxConfig2AC2HEX.Checked && chTypeCh1Side1.Count > 1)
                            {
                                cbConfigHEX2Side1Type1.Enabled = true;
                                cbConfigHEX2Side2Type1.Enabled = true;
                                cbConfigHEX2Side1Type2.Enabled = true;
                                cbConfigHEX2Side2Type2.Enabled = true;
                            }
                            else
                            {
                                cbConfigHEX2Side1Type1.Enabled = false;
                                cbConfigHEX2Side2Type1.Enabled = false;
                                cbConfigHEX2Side1Type2.Enabled = false;
                                cbConfigHEX2Side2Type2.Enabled = false;
                            }

                            if (chTypeCh1Side1.Count > 0 && checkBoxMixedAllowed.Checked && checkBoxConfig2AC2HEX.Checked)
                            {
                                for (int i = 0; i < chTypeCh1Side1.Count; i++)
                                {
                                    cbConfigHEX2Side1Type1.Items.Add(chTypeCh1Side1[i]);
                                    cbConfigHEX2Side2Type1.Items.Add(chTypeCh1Side1[i]);
                                }
                                for (int i = 0; i < chTypeCh1Side2.Count; i++)
                                {
                                    cbConfigHEX2Side1Type2.Items.Add(chTypeCh1Side2[i]);
                                    cbConfigHEX2Side2Type2.Items.Add(chTypeCh1Side2[i]);
                                }
                            }
                        }
                        else
                        {
                            if (checkBoxConfig2AC2HEX.Checked && chType.Count > 1)
                            {
                                cbConfigHEX2Side1Type1.Enabled = true;
                                cbConfigHEX2Side2Type1.Enabled = true;
                                cbConfigHEX2Side1Type2.Enabled = true;
                                cbConfigHEX2Side2Type2.Enabled = true;
                            }
                            else
                            {
                                cbConfigHEX2Side1Type1.Enabled = false;
                                cbConfigHEX2Side2Type1.Enabled = false;
                                cbConfigHEX2Side1Type2.Enabled = false;
                                cbConfigHEX2Side2Type2.Enabled = false;
                            }

                            if (checkBoxConfig2AC2HEX.Checked)
                            {
                                for (int i = 0; i < chType.Count; i++)
                                {
                                    cbConfigHEX2Side1Type1.Items.Add(chType[i]);
                                    cbConfigHEX2Side2Type1.Items.Add(chType[i]);
                                    cbConfigHEX2Side1Type2.Items.Add(chType[i]);
                                    cbConfigHEX2Side2Type2.Items.Add(chType[i]);
                                }
                            }
                        }

                        if (cbConfigHEX2Side1Type1.Items.Count > 0)
                        {
                            if (cbConfigHEX2Side1Type1.Items.Contains(selectedChType1Side1))
                            {
                                cbConfigHEX2Side1Type1.SelectedItem = selectedChType1Side1;
                            }
                            else
                            {
                                cbConfigHEX2Side1Type1.SelectedIndex = 0;
                            }
                        }

                        if (cbConfigHEX2Side1Type2.Items.Count > 0)
                        {
                            if (cbConfigHEX2Side1Type2.Items.Contains(selectedChType1Side2))
                            {
                                cbConfigHEX2Side1Type2.SelectedItem = selectedChType1Side2;
                            }
                            else
                            {
                                cbConfigHEX2Side1Type2.SelectedIndex = 0;
                            }
                        }
                    }
             }
            // Runs whether or not a node was selected, so the display follows the cleared or
            // refilled combos.
            SetConfigHexDisplay();
            SetConfigmtbDisplay();
        }

        /// <summary>
        /// Depth-first, pre-order search that returns the first node whose text equals strValue
        /// exactly, tnParent itself included. It returns null when nothing matches or tnParent is
        /// null.
        /// </summary>
        protected TreeNode FindNode(TreeNode tnParent, string strValue)
        {
            if (tnParent == null) return null;

            if (tnParent.Text == strValue) return tnParent;

            TreeNode tnRet = null;
            foreach (TreeNode tn in tnParent.Nodes)
            {
                tnRet = FindNode(tn, strValue);
                if (tnRet != null) break;
            }
            return tnRet;
        }

    }
}
