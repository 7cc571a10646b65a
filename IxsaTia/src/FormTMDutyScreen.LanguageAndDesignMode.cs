/*
 * Reloads localized text onto the duty form's controls when the display language changes,
 * translates the window title and the selected fluid names from the previous language to the
 * current one, and enables, disables or hides input controls according to the calculation mode.
 * UpdateFormHeatExchangerUILanguage is the entry point: it reapplies the resources and then, once
 * the form is past initial setup, rebuilds the fluid lists and reruns the mode-dependent routines.
 * DesignModeChange fans out in a fixed order to the inputs, options and configuration routines,
 * each of which reads the rdbDesign, rdbConfig2AC and related check boxes. State shared across
 * these methods includes initialForm, languageChanged, the user-defined fluid lists, and the old
 * and current culture held by Language. Localized strings for fluids, titles and labels are looked
 * up through resHeat by key, with a culture where one is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalculationLibrary;
using System.Globalization;
using System.Data;
using System.Resources;



namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
         /// <summary>
         /// Refreshes every localized control, the title and the culture-dependent lists;
         /// languageChanged is true only while the refresh below runs and is set back to false at
         /// the end.
         /// </summary>
         public virtual void UpdateFormHeatExchangerUILanguage()
        {
            // ApplyResources looks up entries named after the given object name plus a property
            // (for example "btnCalc.Text") for the current UI culture, so each name string below
            // must match a resource entry or that control keeps its present text.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTMDutyScreen));

            //Title Language Change of FormHeatExchanger
            string formtext = this.Text;//"B3-92(SiC) Event1-User"
            // The title is parsed as series, then "- ", then user text, then a product code
            // starting at "(", which is the layout rebuilt below; for "Serie- User(X)" pos is 5,
            // the series is "Serie", "(" is at 11, the user text is Substring(7, 4) = "User" and
            // the product code is "(X)".
            int pos = formtext.IndexOf("-");
            string forHexSerieTitle = "";
            string userText = "";
            // A title with no "-" or one that starts with "-" is left untouched, and nothing is
            // translated until an old culture has been recorded, because the title text must first
            // be looked up under that culture.
            if (pos > 0 && Language.OldLanguageSystem != null)
            {
                forHexSerieTitle = formtext.Substring(0, pos);
                int pos2 = formtext.IndexOf("(");
                // Only the last test matters once "(" lies after the dash: it needs at least one
                // character after the "- " separator before "(", otherwise userText stays empty.
                if (pos2 - pos - 1 > 0 && pos + 1 > 0 && pos2 - pos - 2 > 0)
                {
                    userText = formtext.Substring(pos + 2, pos2 - pos - 2);
                }
                // The title is rewritten only when the series text is found as a key under the old
                // culture.
                if (resHeat.GetString(forHexSerieTitle, Language.OldLanguageSystem) != null)
                {
                    // Each part takes two chained lookups: its value under the old culture becomes
                    // the key looked up under the current culture, so the resources must hold
                    // entries in both directions for the translation to complete.
                    forHexSerieTitle = resHeat.GetString(forHexSerieTitle, Language.OldLanguageSystem);
                    forHexSerieTitle = resHeat.GetString(forHexSerieTitle, Language.CurrentLanguageSystem); ;
                    userText = resHeat.GetString(userText, Language.OldLanguageSystem);
                    userText = resHeat.GetString(userText, Language.CurrentLanguageSystem);
                    // If either chained lookup gives null the title keeps its old-language text
                    // instead of being partly translated.
                    if (forHexSerieTitle != null && userText != null)
                    {
                        string productCode = formtext.Substring(pos2);
                        this.Text = forHexSerieTitle + "- " + userText + productCode;
                    }
                }
            }


            //Inputs
            resources.ApplyResources(gbInputMode, "gbInputMode");
            // Each call below reapplies one designer control's localized properties by its own
            // name; a control added to the form later needs its own call here to follow language
            // changes.
            resources.ApplyResources(rdbDesign, "rdbDesign");
            resources.ApplyResources(rdbRating, "rdbRating");
            resources.ApplyResources(rdbPerformance, "rdbPerformance");
            resources.ApplyResources(lblPerfomanceMode, "lblPerfomanceMode");
            resources.ApplyResources(lblHeatExchangerType, "lblHeatExchangerType");
            resources.ApplyResources(cbHeatExchanger, "cbHeatExchanger");
            resources.ApplyResources(cbHeatExchanger2, "cbHeatExchanger2");

            resources.ApplyResources(lblLoad, "lblLoad");
            resources.ApplyResources(lblMargin, "lblMargin");
            resources.ApplyResources(lblSide1, "lblSide1");
            resources.ApplyResources(lblSide2, "lblSide2");
            resources.ApplyResources(lblFluid, "lblFluid");
            resources.ApplyResources(lblInletTemp, "lblInletTemp");
            resources.ApplyResources(lblOutletTemp, "lblOutletTemp");
            resources.ApplyResources(lblFlowRate, "lblFlowRate");
            resources.ApplyResources(lblMaxPressDrop, "lblMaxPressDrop");
            resources.ApplyResources(lblPassNumber, "lblPassNumber");
            resources.ApplyResources(lblPlateNumber, "lblPlateNumber");
            resources.ApplyResources(lblPhase1, "lblPhase1");
            resources.ApplyResources(lblPhase2, "lblPhase2");
            resources.ApplyResources(lblConcentration1, "lblConcentration1");
            resources.ApplyResources(lblConcentration2, "lblConcentration2");
            resources.ApplyResources(lblPressure1, "lblPressure1");
            resources.ApplyResources(lblPressure2, "lblPressure2");

            resources.ApplyResources(btnCalc, "btnCalc");
            resources.ApplyResources(btnRealOutCalc, "btnRealOutCalc");
            resources.ApplyResources(btnShoworHideTempGraph, "btnShoworHideTempGraph");
            resources.ApplyResources(btnShoworHideOptions, "btnShoworHideOptions");
            resources.ApplyResources(btnShoworHideConfig, "btnShoworHideConfig");
            resources.ApplyResources(btnShoworHideResults, "btnShoworHideResults");
            resources.ApplyResources(btnShoworHide2AC, "btnShoworHide2AC");
            resources.ApplyResources(cbPassNumber1, "cbPassNumber1");
            resources.ApplyResources(cbPassNumber2, "cbPassNumber2");
            resources.ApplyResources(cbPerformanceMode, "cbPerformanceMode");
            resources.ApplyResources(cbFluid1, "cbFluid1");
            resources.ApplyResources(cbFluid2, "cbFluid2");

            resources.ApplyResources(lblTempProfile, "lblTempProfile"); ;
            resources.ApplyResources(lblPricelist, "lblPricelist");
            resources.ApplyResources(lblFoulingFactor, "lblFoulingFactor");
            resources.ApplyResources(lblFlowType, "lblFlowType");
            resources.ApplyResources(rdbCounter, "rdbCounter");
            resources.ApplyResources(rdbCoCurrent, "rdbCoCurrent");
            resources.ApplyResources(lblMaxUnits, "lblMaxUnits");
            resources.ApplyResources(checkBoxSizeLimitation, "checkBoxSizeLimitation");
            resources.ApplyResources(lblPlateMaterial, "lblPlateMaterial");
            resources.ApplyResources(checkBoxPlateThickness, "checkBoxPlateThickness");
            resources.ApplyResources(lblGasketMaterial, "lblGasketMaterial");
            resources.ApplyResources(lblDeliveryCon, "lblDeliveryCon");
            resources.ApplyResources(lblCertification, "lblCertification");
            resources.ApplyResources(gbDesignConditions, "gbDesignConditions");
            resources.ApplyResources(lblDesignPressure, "lblDesignPressure");
            resources.ApplyResources(lblDesignTemp, "lblDesignTemp");
            resources.ApplyResources(lblMaxPortVel, "lblMaxPortVel");
            resources.ApplyResources(lblConnectionType, "lblConnectionType");
            resources.ApplyResources(lblConnectionSize, "lblConnectionSize");
            resources.ApplyResources(btnOptionsSaveAsDefault, "btnOptionsSaveAsDefault");
            resources.ApplyResources(btnOptionsUsetheDefault, "btnOptionsUsetheDefault");

            //configuration
            resources.ApplyResources(rdbConfigNormalCalc, "rdbConfigNormalCalc");
            // Configuration radio buttons, group boxes, labels, combo boxes and masked text boxes
            // for both exchangers are reloaded by name in the same way.
            resources.ApplyResources(rdbConfig2ACSimple, "rdbConfig2ACSimple");
            resources.ApplyResources(rdbConfig2AC, "rdbConfig2AC");
            resources.ApplyResources(rdbConfigAsyChType, "rdbConfigAsyChType");
            resources.ApplyResources(rdbConfigStChType, "rdbConfigStChType");
            resources.ApplyResources(rdbConfigMixedChType, "rdbConfigMixedChType");

            resources.ApplyResources(checkBoxConfig2AC1HEX, "checkBoxConfig2AC1HEX");
            resources.ApplyResources(checkBoxConfig2AC2HEX, "checkBoxConfig2AC2HEX");

            resources.ApplyResources(gbConfigChType, "gbConfigChType");
            resources.ApplyResources(gbConfigHex1, "gbConfigHex1");
            resources.ApplyResources(gbConfigHex2, "gbConfigHex2");

            resources.ApplyResources(lblConfigHEX1PassNo1, "lblConfigHEX1PassNo1");
            resources.ApplyResources(lblConfigHEX1Mult1, "lblConfigHEX1Mult1");
            resources.ApplyResources(lblConfigHEX1Ch1, "lblConfigHEX1Ch1");
            resources.ApplyResources(lblConfigHEX1Type1, "lblConfigHEX1Type1");
            resources.ApplyResources(lblConfigHEX1Add, "lblConfigHEX1Add");
            resources.ApplyResources(lblConfigHEX1PassNo2, "lblConfigHEX1PassNo2");
            resources.ApplyResources(lblConfigHEX1Mult2, "lblConfigHEX1Mult2");
            resources.ApplyResources(lblConfigHEX1Ch2, "lblConfigHEX1Ch2");
            resources.ApplyResources(lblConfigHEX1Type2, "lblConfigHEX1Type2");

            resources.ApplyResources(lblConfigHEX1Side1, "lblConfigHEX1Side1");
            resources.ApplyResources(lblConfigHEX1Side2, "lblConfigHEX1Side2");

            resources.ApplyResources(cbConfigHEX1Side1Pass1, "cbConfigHEX1Side1Pass1");
            resources.ApplyResources(cbConfigHEX1Side1Type1, "cbConfigHEX1Side1Type1");
            resources.ApplyResources(cbConfigHEX1Side1Pass2, "cbConfigHEX1Side1Pass2");
            resources.ApplyResources(cbConfigHEX1Side1Type2, "cbConfigHEX1Side1Type2");
            resources.ApplyResources(cbConfigHEX1Side2Pass1, "cbConfigHEX1Side2Pass1");
            resources.ApplyResources(cbConfigHEX1Side2Type1, "cbConfigHEX1Side2Type1");
            resources.ApplyResources(cbConfigHEX1Side2Pass2, "cbConfigHEX1Side2Pass2");
            resources.ApplyResources(cbConfigHEX1Side2Type2, "cbConfigHEX1Side2Type2");
            resources.ApplyResources(mtbConfigHEX1Side1Ch1, "mtbConfigHEX1Side1Ch1");
            resources.ApplyResources(mtbConfigHEX1Side1Ch2, "mtbConfigHEX1Side1Ch2");
            resources.ApplyResources(mtbConfigHEX1Side2Ch1, "mtbConfigHEX1Side2Ch1");
            resources.ApplyResources(mtbConfigHEX1Side2Ch2, "mtbConfigHEX1Side2Ch2");


            resources.ApplyResources(lblConfigHEX2PassNo1, "lblConfigHEX2PassNo1");
            resources.ApplyResources(lblConfigHEX2Mult1, "lblConfigHEX2Mult1");
            resources.ApplyResources(lblConfigHEX2Ch1, "lblConfigHEX2Ch1");
            resources.ApplyResources(lblConfigHEX2Type1, "lblConfigHEX2Type1");
            resources.ApplyResources(lblConfigHEX2Add, "lblConfigHEX2Add");
            resources.ApplyResources(lblConfigHEX2PassNo2, "lblConfigHEX2PassNo2");
            resources.ApplyResources(lblConfigHEX2Mult2, "lblConfigHEX2Mult2");
            resources.ApplyResources(lblConfigHEX2Ch2, "lblConfigHEX2Ch2");
            resources.ApplyResources(lblConfigHEX2Type2, "lblConfigHEX2Type2");

            resources.ApplyResources(lblConfigHEX2Side1, "lblConfigHEX2Side1");
            resources.ApplyResources(lblConfigHEX2Side2, "lblConfigHEX2Side2");

            resources.ApplyResources(cbConfigHEX2Side1Pass1, "cbConfigHEX2Side1Pass1");
            resources.ApplyResources(cbConfigHEX2Side1Type1, "cbConfigHEX2Side1Type1");
            resources.ApplyResources(cbConfigHEX2Side1Pass2, "cbConfigHEX2Side1Pass2");
            resources.ApplyResources(cbConfigHEX2Side1Type2, "cbConfigHEX2Side1Type2");
            resources.ApplyResources(cbConfigHEX2Side2Pass1, "cbConfigHEX2Side2Pass1");
            resources.ApplyResources(cbConfigHEX2Side2Type1, "cbConfigHEX2Side2Type1");
            resources.ApplyResources(cbConfigHEX2Side2Pass2, "cbConfigHEX2Side2Pass2");
            resources.ApplyResources(cbConfigHEX2Side2Type2, "cbConfigHEX2Side2Type2");
            resources.ApplyResources(mtbConfigHEX2Side1Ch1, "mtbConfigHEX2Side1Ch1");
            resources.ApplyResources(mtbConfigHEX2Side1Ch2, "mtbConfigHEX2Side1Ch2");
            resources.ApplyResources(mtbConfigHEX2Side2Ch1, "mtbConfigHEX2Side2Ch1");
            resources.ApplyResources(mtbConfigHEX2Side2Ch2, "mtbConfigHEX2Side2Ch2");


            resources.ApplyResources(checkBoxStandardPN, "checkBoxStandardPN");
            resources.ApplyResources(checkBoxMixedAllowed, "checkBoxMixedAllowed");
            resources.ApplyResources(checkBoxOneChannelMore, "checkBoxOneChannelMore");
            resources.ApplyResources(checkBoxHasBiggerConn, "checkBoxHasBiggerConn");
            resources.ApplyResources(checkBoxHasBiggerGap, "checkBoxHasBiggerGap");
            resources.ApplyResources(btnConfigSaveAsDefault, "btnConfigSaveAsDefault");
            resources.ApplyResources(btnConfigUsetheDefault, "btnConfigUsetheDefault");

            //two-cir-heating
            resources.ApplyResources(gb2ACSimple, "gb2ACSimple");
            resources.ApplyResources(gb2ACeachMargin, "gb2ACeachMargin");
            resources.ApplyResources(gb2ACCalcMode, "gb2ACCalcMode");
            resources.ApplyResources(lblFlowRateAC, "lblFlowRateAC");
            resources.ApplyResources(lblMaxPressDropAC, "lblMaxPressDropAC");
            resources.ApplyResources(checkBox2ACeachDP, "checkBox2ACeachDP");
            resources.ApplyResources(checkBox2ACeachMargin, "checkBox2ACeachMargin");

            resources.ApplyResources(lbl2ACCalMode, "lbl2ACCalMode");
            resources.ApplyResources(lbl2ACCenterHeating, "lbl2ACCenterHeating");
            resources.ApplyResources(lbl2ACCenterHeatingGin, "lbl2ACCenterHeatingGin");
            resources.ApplyResources(lbl2ACCenterHeatingGinUnit, "lbl2ACCenterHeatingGinUnit");
            resources.ApplyResources(lbl2ACCenterHeatingTin, "lbl2ACCenterHeatingTin");
            resources.ApplyResources(lbl2ACCenterHeatingTinUnit, "lbl2ACCenterHeatingTinUnit");
            resources.ApplyResources(lbl2ACCirculHW, "lbl2ACCirculHW");
            resources.ApplyResources(lbl2ACCirculHWGin, "lbl2ACCirculHWGin");
            resources.ApplyResources(lbl2ACCirculHWGinPer, "lbl2ACCirculHWGinPer");
            resources.ApplyResources(lbl2ACCirculHWGinUnit, "lbl2ACCirculHWGinUnit");
            resources.ApplyResources(lbl2ACCirculHWTin, "lbl2ACCirculHWTin");
            resources.ApplyResources(lbl2ACCirculHWTinUnit, "lbl2ACCirculHWTinUnit");
            resources.ApplyResources(lbl2ACeachMargin1, "lbl2ACeachMargin1");
            resources.ApplyResources(lbl2ACeachMargin1Unit, "lbl2ACeachMargin1Unit");
            resources.ApplyResources(lbl2ACeachMargin2, "lbl2ACeachMargin2");
            resources.ApplyResources(lbl2ACeachMargin2Unit, "lbl2ACeachMargin2Unit");
            resources.ApplyResources(lbl2ACHeatLoad1, "lbl2ACHeatLoad1");
            resources.ApplyResources(lbl2ACHeatLoad1Per, "lbl2ACHeatLoad1Per");
            resources.ApplyResources(lbl2ACHeatLoad2, "lbl2ACHeatLoad2");
            resources.ApplyResources(lbl2ACHeatLoad2Per, "lbl2ACHeatLoad2Per");
            resources.ApplyResources(lbl2ACHEX2CGinUnit, "lbl2ACHEX2CGinUnit");
            resources.ApplyResources(lbl2ACHEX2CmaxDP, "lbl2ACHEX2CmaxDP");
            resources.ApplyResources(lbl2ACHEX2CmaxDPUnit, "lbl2ACHEX2CmaxDPUnit");
            resources.ApplyResources(lbl2ACHEX2CTinUnit, "lbl2ACHEX2CTinUnit");
            resources.ApplyResources(lbl2ACHEX2CToutUnit, "lbl2ACHEX2CToutUnit");
            resources.ApplyResources(lbl2ACHEX2HGoutUnit, "lbl2ACHEX2HGoutUnit");
            resources.ApplyResources(lbl2ACHEX2HmaxDP, "lbl2ACHEX2HmaxDP");
            resources.ApplyResources(lbl2ACHEX2HmaxDPUnit, "lbl2ACHEX2HmaxDPUnit");
            resources.ApplyResources(lbl2ACHEX2HTinUnit, "lbl2ACHEX2HTinUnit");
            resources.ApplyResources(lbl2ACHEX2HToutUnit, "lbl2ACHEX2HToutUnit");
            resources.ApplyResources(lbl2ACHEX2Name, "lbl2ACHEX2Name");

            resources.ApplyResources(lbl2ACHEX1CGoutUnit, "lbl2ACHEX1CGoutUnit");
            resources.ApplyResources(lbl2ACHEX1CmaxDP, "lbl2ACHEX1CmaxDP");
            resources.ApplyResources(lbl2ACHEX1CmaxDPUnit, "lbl2ACHEX1CmaxDPUnit");
            resources.ApplyResources(lbl2ACHEX1CTinUnit, "lbl2ACHEX1CTinUnit");
            resources.ApplyResources(lbl2ACHEX1CToutUnit, "lbl2ACHEX1CToutUnit");
            resources.ApplyResources(lbl2ACHEX1HGinUnit, "lbl2ACHEX1HGinUnit");
            resources.ApplyResources(lbl2ACHEX1HmaxDP, "lbl2ACHEX1HmaxDP");
            resources.ApplyResources(lbl2ACHEX1HmaxDPUnit, "lbl2ACHEX1HmaxDPUnit");
            resources.ApplyResources(lbl2ACHEX1HTinUnit, "lbl2ACHEX1HTinUnit");
            resources.ApplyResources(lbl2ACHEX1HToutUnit, "lbl2ACHEX1HToutUnit");
            resources.ApplyResources(lbl2ACHEX1Name, "lbl2ACHEX1Name");

            resources.ApplyResources(btn2ACSaveAsDefault, "btn2ACSaveAsDefault");
            resources.ApplyResources(btn2ACUsetheDefault, "btn2ACUsetheDefault");


            //TabControlDetails
            foreach (TabPage tabPage in this.TabControlDetails.TabPages)
                resources.ApplyResources(tabPage, (string)tabPage.Name);

            //dataGridViewSelection
            foreach (DataGridViewTextBoxColumn dataGridViewCol in this.DataGridViewSelection.Columns)
            {
                // Grid column headers are keyed by the column's Name, so renaming a column also
                // requires renaming its resource entries.
                resources.ApplyResources(dataGridViewCol, dataGridViewCol.Name);
            }

            // Runs after the selection grid's headers are reloaded, so whatever it sets on those
            // columns is not overwritten by the resource pass above.
            SetclmTextinSelectionList();

            //dataGridViewMCTitile
            resources.ApplyResources(lblMCTop, "lblMCTop");
            foreach (DataGridViewTextBoxColumn dataGridViewCol in this.dataGridViewMCTitle.Columns)
            {
                resources.ApplyResources(dataGridViewCol, dataGridViewCol.Name);
            }
            resources.ApplyResources(lblMCPlates, "lblMCPlates");
            resources.ApplyResources(lblMCPlateMaterial, "lblMCPlateMaterial");
            resources.ApplyResources(lblMCPlateThickness, "lblMCPlateThickness");
            resources.ApplyResources(lblMCGaskets, "lblMCGaskets");
            resources.ApplyResources(lblMCGasketMaterial, "lblMCGasketMaterial");
            resources.ApplyResources(lblMCGasketAttachment, "lblMCGasketAttachment");
            resources.ApplyResources(lblMCFrame, "lblMCFrame");
            resources.ApplyResources(lblMCDesignPDrop, "lblMCDesignPDrop");
            resources.ApplyResources(lblMCExtension, "lblMCExtension");
            resources.ApplyResources(lblMCPainting, "lblMCPainting");
            resources.ApplyResources(lblMCConnections, "lblMCConnections");
            resources.ApplyResources(lblMCConnType, "lblMCConnType");
            resources.ApplyResources(lblMCConnSize, "lblMCConnSize");
            resources.ApplyResources(lblMCUnitDP, "lblMCUnitDP");
            resources.ApplyResources(lblMCPackingType, "lblMCPackingType");
            resources.ApplyResources(lblPacking, "lblPacking");
            resources.ApplyResources(lblMCFrameMaterial, "lblMCFrameMaterial");

            //ttableLayoutPanelMCTopDim
            foreach (DataGridViewTextBoxColumn dataGridViewCol in this.dataGridViewDimTitle.Columns)
            {
                resources.ApplyResources(dataGridViewCol, dataGridViewCol.Name);
            }

            // Raised before the dependent updates so code reached from them can check
            // languageChanged during this refresh.
            languageChanged = true;

            // During initial setup these routines are not run from here; afterwards they rebuild
            // lists and control states so that items and selections take the new language.
            if (!initialForm)
            {
                // Passing false with initialForm false makes the fluid list keep the names
                // currently shown in the combo boxes and translate them, rather than reading saved
                // inputs.
                UpdateUserDefinedFluidList(false);
                UpdateInitialOptionalFixeditems(false);
                UpdateInitialFormInputsTab(false);
                UpdateInitialFormConfigcb(false, false);
                DesignModeChange();

                SetPerformanceMode();

                // The plate type tree is rebuilt unless the exchanger type is XB, XG or XBXG and
                // have2PassDEN is set; for example type "XG" with have2PassDEN false still
                // rebuilds, while "XG" with it true skips.
                if ((HeatExchangerType != "XB" && HeatExchangerType != "XG" && HeatExchangerType != "XBXG") || !have2PassDEN)
                {
                    // followcbHeatExchangerMouseClick is switched off only around the rebuild and
                    // is then set to true, whatever value it held before.
                    followcbHeatExchangerMouseClick = false;
                    SetPlateTypeTree(1, false);
                    followcbHeatExchangerMouseClick = true;
                }
            }
            // The result tabs are refreshed only when a result is selected, since there is nothing
            // to relabel otherwise.
            if (SelectedResult != null)
            {
                UpdateTabControl(true, true, false);
            }
            // The parent form must be a FormMain; its showDesText setting is handed on when the
            // tooltips are reset for the whole form.
            SetToopTipTextforDescription(this, ((FormMain)ParentForm).showDesText);
            languageChanged = false;
        }

        /// <summary>
        /// Rebuilds both fluid combo boxes: decides which names should stay selected, builds a list
        /// whose first four entries stay in order and whose remaining entries plus the user-defined
        /// gas and liquid names are sorted, then refills both boxes and restores the selection or
        /// falls back to the first item.
        /// </summary>
        public virtual void UpdateUserDefinedFluidList(bool isLoadFile)
        {
            // Without an MDI parent the user-defined lists keep whatever they held before this
            // call.
            if (MdiParent != null)
            {
                FormMain vFormMain = (FormMain)MdiParent;
                userDefinedFluidListGas = vFormMain.UserDefinedFluidListGas;
                userDefinedFluidListLiquid = vFormMain.UserDefinedFluidListLiquid;
            }

            if (initialForm)
            {
                // During initial setup the selected fluid comes from the loaded duty when
                // isLoadFile is true, otherwise from the saved inputs for this application and
                // exchanger type at index 1.
                selectedFluidName1 = isLoadFile ? duty.Fluid1 : save_Inputs.getInputsValue(AppType, HeatExchangerType, 1, "Fluid1");
                if (selectedFluidName1 != "")
                {
                    // Stored names are translated into the current language so they can match the
                    // translated combo items; an empty name is kept as is.
                    selectedFluidName1 = GetFluidLanguage(selectedFluidName1, Language.CurrentLanguageSystem);
                }
                selectedFluidName2 = isLoadFile ? duty.Fluid2 : save_Inputs.getInputsValue(AppType, HeatExchangerType, 1, "Fluid2"); ;
                if (selectedFluidName2 != "")
                {
                    selectedFluidName2 = GetFluidLanguage(selectedFluidName2, Language.CurrentLanguageSystem);
                }
            }
            else
            {
                // After setup the combo text is still in the previous language, so it is
                // translated below before being matched against the rebuilt items.
                selectedFluidName1 = cbFluid1.Text;
                selectedFluidName2 = cbFluid2.Text;

                // The name is translated only when a real change of language took place: a lookup
                // under the old culture (skipped for en-US) followed by a lookup of that result
                // under the current culture (also skipped for en-US); switching from en-US runs
                // only the second lookup, using the English text as key.
                if (selectedFluidName1 != "" && (Language.OldLanguageSystem != null) && (Language.OldLanguageSystem != Language.CurrentLanguageSystem))
                {
                    if (Language.OldLanguageSystem.ToString() != "en-US")
                    {
                        selectedFluidName1 = GetFluidLanguage(selectedFluidName1, Language.OldLanguageSystem);
                    }
                    if (Language.CurrentLanguageSystem.ToString() != "en-US")
                    {
                        selectedFluidName1 = GetFluidLanguage(selectedFluidName1, Language.CurrentLanguageSystem);
                    }
                }
                if (selectedFluidName2 != "" && (Language.OldLanguageSystem != null) && (Language.OldLanguageSystem != Language.CurrentLanguageSystem))
                {
                    if (Language.OldLanguageSystem.ToString() != "en-US")
                    {
                        selectedFluidName2 = GetFluidLanguage(selectedFluidName2, Language.OldLanguageSystem);
                    }
                    if (Language.CurrentLanguageSystem.ToString() != "en-US")
                    {
                        selectedFluidName2 = GetFluidLanguage(selectedFluidName2, Language.CurrentLanguageSystem);
                    }
                }
            }


            List<string> fluidListLanguage = new List<string>();
            List<string> fluidList = new List<string>();

            string plateNumberFilter = "DEN";
            // getBriList is called with the "DEN" filter, and its order decides which four entries
            // are pinned at the top.
            fluidList = query_Bri.getBriList(plateNumberFilter);

            // For any culture other than en-US each name is looked up one by one, with names
            // lacking a translation kept unchanged.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < fluidList.Count; i++)
                {
                    fluidListLanguage.Add(GetFluidLanguage(fluidList[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                // For en-US the translated list is the same List object as the source list, not a
                // copy.
                fluidListLanguage = fluidList;
            }

            List<string> fluidListFirst = new List<string>();
            // GetRange returns a new list, so the later AddRange calls leave fluidListLanguage
            // unchanged; it also requires at least four entries, otherwise it throws.
            fluidListFirst = fluidListLanguage.GetRange(0, 4);

            // Everything from index 4 onward is merged with the user-defined names and sorted with
            // the default string comparer; with six base names A to F, A to D stay first in their
            // original order and E, F and the user names follow in sorted order.
            List<string> fluidListLast = fluidListLanguage.GetRange(4, fluidListLanguage.Count - 4);
            fluidListLast.AddRange(userDefinedFluidListGas);
            fluidListLast.AddRange(userDefinedFluidListLiquid);
            fluidListLast.Sort();

            fluidListFirst.AddRange(fluidListLast);

            // Both boxes are cleared first because AddComboBoxList only appends; null and empty
            // names are skipped when filling.
            cbFluid1.Items.Clear();
            AddComboBoxList(cbFluid1, fluidListFirst);

            cbFluid2.Items.Clear();
            AddComboBoxList(cbFluid2, fluidListFirst);

            // The previous selection is restored only when a combo item matches it exactly;
            // otherwise the first item is selected, and an empty box is left without a selection.
            if (cbFluid1.Items.Count > 0)
            {
                if (cbFluid1.Items.Contains(selectedFluidName1))
                {
                    cbFluid1.Text = selectedFluidName1;
                }
                else
                {
                    cbFluid1.SelectedIndex = 0;
                }
            }

            if (cbFluid2.Items.Count > 0)
            {
                if (cbFluid2.Items.Contains(selectedFluidName2))
                {
                    cbFluid2.Text = selectedFluidName2;
                }
                else
                {
                    cbFluid2.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Returns the localized name for a non-en-US culture when the lookup finds one, otherwise
        /// the input unchanged; inside this method the local string named Language hides the
        /// Language class.
        /// </summary>
        private string GetFluidLanguage(string fluidName, System.Globalization.CultureInfo currentCulture)
        {
            string Language = fluidName;
            if (currentCulture.ToString() != "en-US")
            {
                string fluidLanguage = resHeat.GetString(fluidName, currentCulture);
                if (fluidLanguage != null)
                {
                    Language = fluidLanguage;
                }
            }
            return Language;
        }

        /// <summary>
        /// Appends each non-null, non-empty string in order; a null list adds nothing and existing
        /// items are kept, so callers clear the box first.
        /// </summary>
        private void AddComboBoxList(ComboBox BoxObject, List<string> strList)
        {
            if (strList != null)
            {
                for (int i = 0; i < strList.Count; i++)
                {
                    if (strList[i] != null && strList[i] != "")
                    {
                        BoxObject.Items.Add(strList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the inputs, options and configuration updates in that order, each reading the
        /// current mode radio buttons.
        /// </summary>
        protected virtual void DesignModeChange()
        {
            DesignModeChangeinInputs();
            DesignModeChangeinOptions();
            DesignModeChangeinConfig();
        }

        /// <summary>
        /// Hidden outside design mode; in design mode shown when the two-circuit configuration is
        /// off, the second-exchanger check box is off, or the exchanger names qualify.
        /// </summary>
        private void SetbtnRealOutCalcVisible()
        {
            if (rdbDesign.Checked)
            {
                // Because && binds tighter than ||, the name test is one clause: the first name
                // must start with "X" or "TR" or contain "XBDW", and the second box must be hidden
                // or pass the same test; with both check boxes on, a name starting "TR" and the
                // second box hidden, the button shows, while an empty first name hides it.
                if (!rdbConfig2AC.Checked || !checkBoxConfig2AC2HEX.Checked || (cbHeatExchanger.Text.Length > 0) && ((cbHeatExchanger.Text.Substring(0, 1) == "X") || (cbHeatExchanger.Text.Substring(0, 2) == "TR") || cbHeatExchanger.Text.Contains("XBDW")) && (!cbHeatExchanger2.Visible || (cbHeatExchanger2.Text.Length > 0) && ((cbHeatExchanger2.Text.Substring(0, 1) == "X") || (cbHeatExchanger2.Text.Substring(0, 2) == "TR") || cbHeatExchanger2.Text.Contains("XBDW"))))
                {
                    btnRealOutCalc.Visible = true;
                }
                else
                {
                    btnRealOutCalc.Visible = false;
                }
            }
            else
            {
                btnRealOutCalc.Visible = false;
            }
        }


        /// <summary>
        /// Updates plate number visibility first, then the margin and pressure-drop fields, then
        /// the extra calculation button.
        /// </summary>
        private void DesignModeChangeinInputs()
        {
            SetcbPlateNumber1Visible();
            SetcbPlateNumber2Visible();

            SetmtbMarginEnable();
            SetmtbmaxPressEnable();
            SetbtnRealOutCalcVisible();

        }

        /// <summary>
        /// The margin is editable only in design mode, and there only when the two-circuit
        /// configuration is off or its per-circuit margin option is off; disabling also clears the
        /// field.
        /// </summary>
        private void SetmtbMarginEnable()
        {
            bool marginCanBeInput = rdbDesign.Checked && (!rdbConfig2AC.Checked || (rdbConfig2AC.Checked && !checkBox2ACeachMargin.Checked));
            if (marginCanBeInput)
            {
                EnableTextBox(mtbMargin);
            }
            else
            {
                DisableTextBox(mtbMargin);
            }
        }

        /// <summary>
        /// Both pressure-drop fields follow the same rule using the per-circuit pressure-drop
        /// option, and they are always enabled or disabled together.
        /// </summary>
        private void SetmtbmaxPressEnable()
        {

            bool maxPressDropCanBeInput = rdbDesign.Checked && (!rdbConfig2AC.Checked || (rdbConfig2AC.Checked && !checkBox2ACeachDP.Checked));

            if (maxPressDropCanBeInput)
            {
                EnableTextBox(mtbPressDrop1);
                EnableTextBox(mtbPressDrop2);
            }
            else
            {
                DisableTextBox(mtbPressDrop1);
                DisableTextBox(mtbPressDrop2);
            }
        }

        /// <summary>
        /// The units label text is switched by mode, and outside design mode the size limitation is
        /// unchecked and locked.
        /// </summary>
        private void DesignModeChangeinOptions()
        {
            //PriceList,Delivery condition and certifications tend to keep value.
            if (rdbDesign.Checked)
            {

                lblMaxUnits.Text = resHeat.GetString("MaxUnitsIn");
            }
            else
            {
                lblMaxUnits.Text = resHeat.GetString("UnitsIn");

                //grey the size limitation control.
                checkBoxSizeLimitation.Checked = false;
            }

            // Set after the uncheck above, so the height and width fields read an unchecked box
            // outside design mode and are disabled as well.
            checkBoxSizeLimitation.Enabled = rdbDesign.Checked;

            // The limit fields, their separator and their unit label are enabled only while the
            // size limitation is checked.
            mtbLimitHeight.Enabled = checkBoxSizeLimitation.Checked;
            lblSizeLimitationXSign.Enabled = checkBoxSizeLimitation.Checked;
            mtbLimitWidth.Enabled = checkBoxSizeLimitation.Checked;
            lblSizeLimitUnit.Enabled = checkBoxSizeLimitation.Checked;



        }

        /// <summary>
        /// Outside design mode the configuration panel is closed when its first panel is expanded;
        /// the channel option check is refreshed only after initial setup.
        /// </summary>
        private void DesignModeChangeinConfig()
        {
            // This is only initialForm under another name; true means the form is still being set
            // up.
            bool isLoadFile = initialForm;
            if (!rdbDesign.Checked)
            {

                if (!splitContainerConfig2AC.Panel1Collapsed)
                {
                    ShoworHideConfig(false);
                }
            }

            if (!isLoadFile)
            {
                UpdatecheckBoxOneChannelMore(false, false);
            }
        }

        /// <summary>
        /// Acts only on a disabled box, so an enabled box keeps its text and colour; a box
        /// re-enabled here is empty because disabling clears it.
        /// </summary>
        protected void EnableTextBox(MaskedTextBox obj)
        {
            if (!obj.Enabled)
            {
                obj.Enabled = true;
                obj.BackColor = NormalTextBoxBackColor;
            }
        }
        /// <summary>
        /// Clears the text, paints the box in the input panel's background colour and then disables
        /// it.
        /// </summary>
        protected void DisableTextBox(MaskedTextBox obj)
        {
            obj.Text = "";
            obj.BackColor = this.panelInputs.BackColor;
            obj.Enabled = false;
        }

        /// <summary>
        /// Returns the stored exchanger name for exchanger 1, or for exchanger 2 on any other
        /// hexNo, from the loaded duty or the saved inputs, with an optimum prefix swapped for its
        /// localized text.
        /// </summary>
        private string ShowDefaultInDutycbHex(int hexNo, bool isLoadFile)
        {
            string text = "";
            if (hexNo == 1)
            {
                text = isLoadFile ? duty.HeatExchanger : save_Inputs.getInputsValue(AppType, HeatExchangerType, 1, "HeatExchanger");
            }
            else
            {
                text = isLoadFile ? duty.HeatExchanger2 : save_Inputs.getInputsValue(AppType, HeatExchangerType, 1, "HeatExchanger2");
            }

            // "Standard" is tested first because "Optimum-Standard" also contains "Optimum"; for
            // "Optimum-Standard A" the removal leaves " A" and the localized "Optimum-Standard"
            // text is put in front, while the plain branch would have left "-Standard A".
            if ((text != "") && (text.Contains("Optimum")))
            {
                if (text.Contains("Standard"))
                {
                    text = resHeat.GetString("Optimum-Standard") + text.Replace("Optimum-Standard", "");
                }
                else
                {
                    text = resHeat.GetString("Optimum") + text.Replace("Optimum", "");
                }
            }
            return text;
        }
    }
}
