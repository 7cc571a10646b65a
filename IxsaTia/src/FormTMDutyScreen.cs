/*
 * Part of a Windows Forms duty screen: it restores a saved heat exchanger result and sets the
 * form's starting state. SetSavedResultinTabControl reads the saved choices held on `duty`. If
 * plate material or thickness changed, it re-runs the calculation engine, then takes the result
 * from the matching results list. It copies the other changed choices onto that result and
 * recalculates the total cost once. For the selected exchanger it also loads dimension, accessory,
 * punch, BOM and drawing values. InitializeForm raises `initialForm` while ShowDefaultValue and
 * the other setup calls run, then clears it.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Passed to the DEN type-code lookup, and copied into ProfileType during InitializeForm.
        /// </summary>
        protected string HeatExchangerType;
        
        protected string appID;
        protected string ProfileType;
        /// <summary>
        /// Results for the first exchanger. SetSavedResultinTabControl reads from this list when
        /// isHex1 is true, at the given index.
        /// </summary>
        protected ArrayList HeatExchangerResultsList;
        /// <summary>
        /// Results for the second exchanger, used when isHex1 is false.
        /// </summary>
        protected ArrayList HeatExchangerResultsList1;
        /// <summary>
        /// Used to look up the product name, the connection length and the DEN type code after a
        /// saved connection size changes.
        /// </summary>
        protected CalculationLibrary.DENListQuery query_DEN;
        /// <summary>
        /// These punch lists are filled from the saved `;`-separated strings for the selected
        /// exchanger. A list is replaced only when its saved string is non-empty; otherwise it
        /// keeps its earlier contents.
        /// </summary>
        private List<string> punchPlateProfile;
        private List<string> punchCodeList;
        private List<string> punchFlowinSide;
        private List<string> punchPlateCode;
        private List<string> punchGasketCode;
        private List<string> punchNoList;
        private List<string> punchSummeryNo;
        private List<string> punchSummeryCode;
        private List<string> punchSummeryPlate;
        private List<string> PADDrawingList;
        private List<string> PADDrawingCodeList;
        private List<string> PADDrawingCommentsList;
        /// <summary>
        /// BOM lists are loaded only when a saved BOM code string exists. Each one splits its saved
        /// text on `;`.
        /// </summary>
        private List<string> BOMCode;
        private List<string> BOMCategory;
        private List<string> BOMDescription;
        private List<string> BOMQuantity;
        /// <summary>
        /// Reset to false at the start of InitializeForm.
        /// </summary>
        public bool Saved { get; set; }
        protected DataGridView DataGridViewSelection;
        /// <summary>
        /// When the primary exchanger is selected, each of these combo boxes' Enabled state decides
        /// whether the matching saved choice is applied.
        /// </summary>
        private ComboBox cbMCPainting;
        private ComboBox cbMCExtension;
        private ComboBox cbMCDesignPressure;
        private ComboBox cbMCGasketAttachment;
        private ComboBox cbMCGasketMaterial;
        /// <summary>
        /// When checked, InitializeForm skips the LMTD update.
        /// </summary>
        private RadioButton rdbConfig2AC;
        protected DataGridView DataGridViewSelection1;
        /// <summary>
        /// The selection grids find these columns by their names, "clmHexNo" and
        /// "clmHeatExchanger".
        /// </summary>
        private DataGridViewTextBoxColumn clmHexNo;
        private DataGridViewTextBoxColumn clmHeatExchanger;

        /// <summary>
        /// InitializeForm takes a parameter with the same name, and that parameter hides this
        /// property inside the method.
        /// </summary>
        public bool isLoadFile { get; set; }

        #region private functions

        #region -- Get saved information including MC details and ref to Results Tab

            /// <summary>
            /// isSelected chooses between the primary saved fields (resultMC…) and the Hex2 fields.
            /// isHex1 chooses which results list the updated result is read back from. The plate
            /// choices are handled first, because they need an engine re-run. The cheaper choices
            /// follow and share one cost update. Results-tab data is applied only when isSelected
            /// is true.
            /// </summary>
            private void SetSavedResultinTabControl(CalculationLibrary.SinglePhaseHeatExchangerResults savedResult, int resultsListIndex, bool isSelected, bool isHex1)
        {
            /* Re-run the engine to update the subsequent outputs */
            bool runengine = false;

            /* Set MC output from database */
            string plateMaterial = savedResult.plateMaterial;
            string plateThickness = savedResult.plateThickness;
            // `&&` binds tighter than `||`, so this reads as (primary branch) OR (Hex2 branch). A
            // saved plate material counts only if it is non-empty, differs from the result's
            // value, and appears in the result's plateMaterialList.
            if (isSelected && duty.resultMCPlateMaterial != null && duty.resultMCPlateMaterial != "" && duty.resultMCPlateMaterial != savedResult.plateMaterial &&
                 savedResult.plateMaterialList.Contains(duty.resultMCPlateMaterial) || !isSelected && duty.resultHex2MCPlateMaterial != null && duty.resultHex2MCPlateMaterial != "" && duty.resultHex2MCPlateMaterial != savedResult.plateMaterial &&
                 savedResult.plateMaterialList.Contains(duty.resultHex2MCPlateMaterial))
            {
                runengine = true;
                plateMaterial = isSelected ? duty.resultMCPlateMaterial : duty.resultHex2MCPlateMaterial;
            }

            // Thickness follows the same rule as material. If either one changed, a single engine
            // run uses both final values.
            if (isSelected && duty.resultMCPlateThickness != null && duty.resultMCPlateThickness != "" && duty.resultMCPlateThickness != savedResult.plateThickness &&
                savedResult.plateThicknessList.Contains(duty.resultMCPlateThickness) || !isSelected && duty.resultHex2MCPlateThickness != null && duty.resultHex2MCPlateThickness != "" && duty.resultHex2MCPlateThickness != savedResult.plateThickness &&
                 savedResult.plateThicknessList.Contains(duty.resultHex2MCPlateThickness))
            {
                runengine = true;
                plateThickness = isSelected ? duty.resultMCPlateThickness : duty.resultHex2MCPlateThickness;
            }
            if (runengine)
            {
                // The engine gets a shallow copy, so the object passed into this method is not the
                // one handed to the engine.
                RunCalculationEngineBasedMC(plateThickness, plateMaterial, savedResult.ShallowCopy());
            }
            // The result is fetched again from the list at resultsListIndex. All later edits go to
            // whatever object now sits there, including one stored by the engine run.
            savedResult = isHex1 ? (CalculationLibrary.SinglePhaseHeatExchangerResults)HeatExchangerResultsList[resultsListIndex] : (CalculationLibrary.SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[resultsListIndex];

            // Every choice below that changes sets this flag, so the cost is recalculated once at
            // the end rather than once per field.
            bool updateCost = false;

            // On the primary branch, a saved gasket material is applied only while its combo box
            // is enabled. The Hex2 branch has no combo check.
            if (isSelected && cbMCGasketMaterial.Enabled && duty.resultMCGasketMaterial != null && duty.resultMCGasketMaterial != "" && duty.resultMCGasketMaterial != savedResult.gasketMaterial ||
              !isSelected && duty.resultHex2MCGasketMaterial != null && duty.resultHex2MCGasketMaterial != "" && duty.resultHex2MCGasketMaterial != savedResult.gasketMaterial)
            {
                updateCost = true;
                savedResult.gasketMaterial = (isSelected ? duty.resultMCGasketMaterial : duty.resultHex2MCGasketMaterial);
            }

            if (isSelected && cbMCGasketAttachment.Enabled && duty.resultMCGasketAttachment != null && duty.resultMCGasketAttachment != "" && duty.resultMCGasketAttachment != savedResult.gasketAchment ||
              !isSelected && duty.resultHex2MCGasketAttachment != null && duty.resultHex2MCGasketAttachment != "" && duty.resultHex2MCGasketAttachment != savedResult.gasketMaterial)
            {
                updateCost = true;
                savedResult.gasketAchment = (isSelected ? duty.resultMCGasketAttachment : duty.resultHex2MCGasketAttachment);
            }

            if (isSelected && cbMCDesignPressure.Enabled && duty.resultMCDesignPressure != null && duty.resultMCDesignPressure != "" && duty.resultMCDesignPressure != savedResult.maxOpress ||
                !isSelected && duty.resultHex2MCDesignPressure != null && duty.resultHex2MCDesignPressure != "" && duty.resultHex2MCDesignPressure != savedResult.gasketMaterial)
            {
                updateCost = true;
                savedResult.maxOpress = (isSelected ? duty.resultMCDesignPressure : duty.resultHex2MCDesignPressure);
            }

            double extention = (isSelected ? (string.IsNullOrEmpty(duty.resultMCExtension) ? 0 : Convert.ToDouble(duty.resultMCExtension)) : (string.IsNullOrEmpty(duty.resultHex2MCExtension) ? 0 : Convert.ToDouble(duty.resultHex2MCExtension)));
            // The extension is compared as a number, so "150" and "150.0" are treated as equal to
            // a stored 150.
            if (isSelected && cbMCExtension.Enabled && duty.resultMCExtension != null && duty.resultMCExtension != "" && extention != savedResult.frameExtention ||
                !isSelected && duty.resultHex2MCExtension != null && duty.resultHex2MCExtension != "" && extention != savedResult.frameExtention)
            {
                updateCost = true;
                savedResult.frameExtention = extention;
            }

            // The colour ID is compared in text form against frameColorID.ToString(), then
            // converted with Convert.ToInt32. That conversion throws on text that is not an
            // integer.
            if (isSelected && cbMCPainting.Enabled && duty.resultMCPainting != null && duty.resultMCPainting != "" && duty.resultMCPainting != savedResult.frameColorID.ToString() ||
                 !isSelected && duty.resultHex2MCPainting != null && duty.resultHex2MCPainting != "" && duty.resultHex2MCPainting != savedResult.frameColorID.ToString())
            {
                updateCost = true;
                savedResult.frameColorID = (isSelected) ? Convert.ToInt32(duty.resultMCPainting) : Convert.ToInt32(duty.resultHex2MCPainting);
            }

            // Keeps the text before the first "(". For example, "Grey (x)" becomes "Grey " with
            // its trailing space. A colour without "(" gives "", so any non-empty saved custom
            // colour then counts as different.
            string framecolor = (savedResult.frameColor != "" && savedResult.frameColor.Contains("(")) ? savedResult.frameColor.Substring(0, savedResult.frameColor.IndexOf('(')) : "";

            if (isSelected && cbMCExtension.Enabled && duty.resultMCPaintingCustomColor != null && duty.resultMCPaintingCustomColor != "" && duty.resultMCPaintingCustomColor != framecolor ||
                    !isSelected && duty.resultHex2MCPaintingCustomColor != null && duty.resultHex2MCPaintingCustomColor != "" && duty.resultHex2MCPaintingCustomColor != framecolor)
            {
                updateCost = true;
                savedResult.frameColor = (isSelected ? duty.resultMCPaintingCustomColor : duty.resultHex2MCPaintingCustomColor);
            }

            if (isSelected && duty.resultMCConnType != null && duty.resultMCConnType != "" && duty.resultMCConnType != savedResult.connType ||
                 !isSelected && duty.resultHex2MCConnType != null && duty.resultHex2MCConnType != "" && duty.resultHex2MCConnType != savedResult.connType)
            {
                updateCost = true;
                savedResult.connType = (isSelected ? duty.resultMCConnType : duty.resultHex2MCConnType);
            }

            // A saved list replaces the whole list. For example, "a;b;c" becomes three entries. An
            // empty saved list leaves the existing list in place.
            if (isSelected && duty.resultMaxOpressList != null && duty.resultMaxOpressList != "" ||
               !isSelected && duty.resultHex2MaxOpressList != null && duty.resultHex2MaxOpressList != "")
                savedResult.maxOpressListMCF = (isSelected ? duty.resultMaxOpressList : duty.resultHex2MaxOpressList).Split(';').ToList();

            if (isSelected && duty.resultConnSizeList != null && duty.resultConnSizeList != "" ||
               !isSelected && duty.resultHex2ConnSizeList != null && duty.resultHex2ConnSizeList != "")
                savedResult.connSizeList = (isSelected ? duty.resultConnSizeList : duty.resultHex2ConnSizeList).Split(';').ToList();

            // A new connection size also updates the cost. For XB12 plate types it changes the
            // connection length, the displayed name and the type code as well.
            if (isSelected && duty.resultMCConnSize != null && duty.resultMCConnSize != "" && duty.resultMCConnSize != savedResult.connSize ||
                !isSelected && duty.resultHex2MCConnSize != null && duty.resultHex2MCConnSize != "" && duty.resultHex2MCConnSize != savedResult.connSize)
            {
                updateCost = true;
                savedResult.connSize = (isSelected ? duty.resultMCConnSize : duty.resultHex2MCConnSize);
                string ChannelType = savedResult.ChannelType;
                // Reduces a mixed channel type to its first letter before the product lookup. For
                // example, "HM" becomes "H", "LM" becomes "L", and "HL" becomes "H" only when
                // isstandardCalc is false. A standard "HL" stays "HL".
                if (ChannelType.Contains("H") && ((ChannelType.Contains("L") && !savedResult.isstandardCalc) || ChannelType.Contains("M")) ||
                    ChannelType.Contains("L") && ChannelType.Contains("M"))
                {
                    ChannelType = ChannelType.Substring(0, 1);
                }

                string productname = query_DEN.getProductName(savedResult.PlateType, ChannelType, savedResult.Side1PassNumber);
                // Only for XB12 plates does the connection length come from the size lookup, and
                // only for them is the name rebuilt.
                if (savedResult.PlateType.Contains("XB12"))
                {
                    savedResult.connL = query_DEN.getValueformSTFilterConnSize(productname, savedResult.connSize, "ConLength");

                    string[] heatExName = savedResult.HeatExchangerName.Split(' ');
                    // The name's first word is kept and the size and length are rebuilt. For
                    // example, "ABC DN50 (100mm)" with size "DN65" and length 120 becomes "ABC
                    // DN65 (120mm)".
                    savedResult.HeatExchangerName = string.Format("{0} {1} ({2}mm)", heatExName[0], savedResult.connSize, savedResult.connL);
                    int indexRow = 0;
                    // The grid needs a selected row: SelectedRows[0] throws when nothing is
                    // selected. In the first grid, a selected row marked "2Hex" sends the name to
                    // the next row.
                    if (dgvSelectIndex == 1)
                    {
                        indexRow = DataGridViewSelection.SelectedRows[0].Index;
                        if(DataGridViewSelection.Rows[indexRow].Cells["clmHexNo"].Value.ToString() == "2Hex")
                        {
                            indexRow ++;
                        }
                        DataGridViewSelection.Rows[indexRow].Cells["clmHeatExchanger"].Value = savedResult.HeatExchangerName;
                    }
                    else
                    {
                        indexRow = DataGridViewSelection1.SelectedRows[0].Index;
                        DataGridViewSelection1.Rows[indexRow].Cells["clmHeatExchanger"].Value = savedResult.HeatExchangerName;
                    }
                    // The lookup returns several values. Only the first is stored as the type
                    // code.
                    savedResult.DENTypeCode = query_DEN.getSTDorreviaCode(false, savedResult.isstandardCalc, true, appID, HeatExchangerType, productname, savedResult.PlateNumber, savedResult.PlateNumber2, savedResult.plateMaterial, savedResult.connSize, savedResult.connL, savedResult.maxOpress)[0];
                }
            }

            // The frame-material list and the packing list below follow the same rule: replace on
            // a non-empty saved string, otherwise keep.
            if (isSelected && duty.resultMCFrameMaterialList != null && duty.resultMCFrameMaterialList != "" ||
                !isSelected && duty.resultHex2MCFrameMaterialList != null && duty.resultHex2MCFrameMaterialList != "")
                savedResult.frameMaterialList = (isSelected ? duty.resultMCFrameMaterialList : duty.resultHex2MCFrameMaterialList).Split(';').ToList();

            if (isSelected && duty.resultMCFrameMaterial != null && duty.resultMCFrameMaterial != "" && duty.resultMCFrameMaterial != savedResult.frameMaterial ||
               !isSelected && duty.resultHex2MCFrameMaterial != null && duty.resultHex2MCFrameMaterial != "" && duty.resultHex2MCFrameMaterial != savedResult.frameMaterial)
            {
                updateCost = true;
                savedResult.frameMaterial = (isSelected ? duty.resultMCFrameMaterial : duty.resultHex2MCFrameMaterial);
            }

            if (isSelected && duty.resultMCPackingTypeList != null && duty.resultMCPackingTypeList != "" ||
                !isSelected && duty.resultHex2MCPackingTypeList != null && duty.resultHex2MCPackingTypeList != "")
                savedResult.packingList = (isSelected ? duty.resultMCPackingTypeList : duty.resultHex2MCPackingTypeList).Split(';').ToList();

            if (isSelected && duty.resultMCPackingType != null && duty.resultMCPackingType != "" && duty.resultMCPackingType != savedResult.packing ||
                !isSelected && duty.resultHex2MCPackingType != null && duty.resultHex2MCPackingType != "" && duty.resultHex2MCPackingType != savedResult.packing)
            {
                updateCost = true;
                savedResult.packing = (isSelected ? duty.resultMCPackingType : duty.resultHex2MCPackingType);
            }

            //update Total Cost
            if (updateCost) UpdateTotalCostFollowMC(savedResult, true);

            // tab Results assigned value to output
            if (isSelected)
            {
                // dimension tab
                if (duty.resultDimWeight != null && duty.resultDimWeight != "")
                    savedResult.HeatExchangerWeight = Convert.ToDouble(duty.resultDimWeight);

                if (duty.resultDimHexA != null && duty.resultDimHexA != "")
                    savedResult.HeatExchangerA = Convert.ToDouble(duty.resultDimHexA);

                if (duty.resultDimHexB != null && duty.resultDimHexB != "")
                    savedResult.HeatExchangerB = Convert.ToDouble(duty.resultDimHexB);

                // Unlike the other dimensions, C is copied as text without conversion.
                if (duty.resultDimHexC != null && duty.resultDimHexC != "")
                    savedResult.HeatExchangerC = duty.resultDimHexC;

                if (duty.resultDimHexD != null && duty.resultDimHexD != "")
                    savedResult.HeatExchangerD = Convert.ToDouble(duty.resultDimHexD);

                if (duty.resultDimHexConnL != null && duty.resultDimHexConnL != "")
                    savedResult.connL = Convert.ToDouble(duty.resultDimHexConnL);

                if (duty.resultDimHexG != null && duty.resultDimHexG != "")
                    savedResult.HeatExchangerG = Convert.ToDouble(duty.resultDimHexG);

                if (duty.resultDimHexH != null && duty.resultDimHexH != "")
                    savedResult.HeatExchangerH = Convert.ToDouble(duty.resultDimHexH);

                if (duty.resultDimHexLmax != null && duty.resultDimHexLmax != "")
                    savedResult.HeatExchangerJ = Convert.ToDouble(duty.resultDimHexLmax);

                if (duty.resultDimHexLofPackage != null && duty.resultDimHexLofPackage != "")
                    savedResult.LengthOfPackage = Convert.ToDouble(duty.resultDimHexLofPackage);

                if (duty.resultDimPicName != null && duty.resultDimPicName != "")
                    savedResult.HeatExchangerPicName = duty.resultDimPicName;

                // accessories tab
                if (duty.resultAccCode != null && duty.resultAccCode != "")
                {
                    // Only the exact text "1" gives true. Any other value, including an empty one,
                    // gives false. The other saved flags below work the same way.
                    savedResult.resultHasAcc = (duty.resultHasAcc == "1" ? true : false);
                    savedResult.accessoriesCode = duty.resultAccCode;
                    savedResult.accessoriesName = duty.resultAccDetail;
                    if (duty.resultAccPcs != null && duty.resultAccPcs != "")
                        savedResult.AccPCS = duty.resultAccPcs.Split(';');
                }

                // punch tab
                if (duty.resultPunchSumPunchCode != null && duty.resultPunchSumPunchCode != "")
                    punchSummeryCode = duty.resultPunchSumPunchCode.Split(';').ToList();

                // These punch values are stored on the form's fields, not on the result object.
                // They are updated only on the selected path.
                if (duty.resultPunchSumQuantity != null && duty.resultPunchSumQuantity != "")
                    punchSummeryNo = duty.resultPunchSumQuantity.Split(';').ToList();

                if (duty.resultPunchSumPunchProfile != null && duty.resultPunchSumPunchProfile != "")
                    punchSummeryPlate = duty.resultPunchSumPunchProfile.Split(';').ToList();

                if (duty.resultPunchSpecPlateNo != null && duty.resultPunchSpecPlateNo != "")
                    punchNoList = duty.resultPunchSpecPlateNo.Split(';').ToList();

                if (duty.resultPunchSpecPunchCode != null && duty.resultPunchSpecPunchCode != "")
                    punchCodeList = duty.resultPunchSpecPunchCode.Split(';').ToList();

                if (duty.resultPunchSpecFlowinSide != null && duty.resultPunchSpecFlowinSide != "")
                    punchFlowinSide = duty.resultPunchSpecFlowinSide.Split(';').ToList();

                if (duty.resultPunchSpecPlateProfile != null && duty.resultPunchSpecPlateProfile != "")
                    punchPlateProfile = duty.resultPunchSpecPlateProfile.Split(';').ToList();

                if (duty.resultPunchSpecPlateCode != null && duty.resultPunchSpecPlateCode != "")
                    punchPlateCode = duty.resultPunchSpecPlateCode.Split(';').ToList();

                if (duty.resultPunchSpecGasketCode != null && duty.resultPunchSpecGasketCode != "")
                    punchGasketCode = duty.resultPunchSpecGasketCode.Split(';').ToList();

                // special product tab
                if (duty.resultBOMCode != null && duty.resultBOMCode != "")
                {
                    // BOM flags and lists are applied only when a saved BOM code string exists.
                    // Category, description and quantity are then each replaced if present.
                    savedResult.resultHasBOM = (duty.resultHasBOM == "1" ? true : false);
                    BOMCode = duty.resultBOMCode.Split(';').ToList();

                    if (duty.resultBOMProductCategory != null && duty.resultBOMProductCategory != "")
                        BOMCategory = duty.resultBOMProductCategory.Split(';').ToList();

                    if (duty.resultBOMDescription != null && duty.resultBOMDescription != "")
                        BOMDescription = duty.resultBOMDescription.Split(';').ToList();

                    if (duty.resultBOMQuantity != null && duty.resultBOMQuantity != "")
                        BOMQuantity = duty.resultBOMQuantity.Split(';').ToList();
                }

                if (duty.resultPADDrawingList != null && duty.resultPADDrawingList != "")
                {
                    // Drawing codes and comments are loaded only together with a non-empty drawing
                    // list.
                    savedResult.resultHasPAD = (duty.resultHasPAD == "1" ? true : false);
                    PADDrawingList = duty.resultPADDrawingList.Split(';').ToList();
                    if (duty.resultPADDrawingCodeList != null && duty.resultPADDrawingCodeList != "")
                        PADDrawingCodeList = duty.resultPADDrawingCodeList.Split(';').ToList();

                    if (duty.resultPADDrawingCommentList != null && duty.resultPADDrawingCommentList != "")
                        PADDrawingCommentsList = duty.resultPADDrawingCommentList.Split(';').ToList();
                }

                // set property value from saved project
                savedResult.ChannelVolume1 = Convert.ToDouble(duty.resultChannelVolume1);
                // These values, together with the channel volume above, are set without the
                // emptiness checks used elsewhere, so they always overwrite the result's values.
                savedResult.ChannelVolume2 = Convert.ToDouble(duty.resultChannelVolume2);
                savedResult.portDiameter1 = Convert.ToDouble(duty.resultPortDiameter1);
                savedResult.portDiameter2 = Convert.ToDouble(duty.resultPortDiameter2);
                savedResult.DENTypeCode = duty.resultDENTypeCode;
                savedResult.maxOtemp = duty.resultmaxOtemp;
                savedResult.minOtemp = duty.resultminOtemp;
                savedResult.resultIsMixed = (duty.resultIsMixed == "1" ? true : false);
                savedResult.resultAsyChannelXGM050 = (duty.resultAsyChannelXGM050 == "1" ? true : false);
            }
        }

        #endregion

        /// <summary>
        /// Runs the setup steps while initialForm is true and clears it at the end.
        /// </summary>
        protected virtual void InitializeForm(bool isLoadFile)
        {
            this.Saved = false;
            this.initialForm = true;

            // Language and the user-defined fluid list come before ShowDefaultValue, which sets
            // the remaining defaults.
            ShowDefaultLanguage(isLoadFile);
            UpdateUserDefinedFluidList(isLoadFile);
            ShowDefaultValue(isLoadFile);
            // Set ProfileType to HeatExchangerType
            ProfileType = HeatExchangerType;
            // update LMTD
            if (GivenT1Fld1 && GivenT1Fld2 && GivenT2Fld1 && GivenT2Fld2 && !rdbConfig2AC.Checked)
            {
                // LMTD is recalculated only when all four inlet and outlet temperatures are given
                // and the 2AC configuration is not checked.
                UpdateLMTD();
            }

            this.initialForm = false;
        }
        /// <summary>
        /// Sets the defaults in a fixed order: mixed and standard checks, then config, units,
        /// options and duty mode, then the main and sub configuration controls. The enable and
        /// visibility updates for the margin and pressure inputs come last.
        /// </summary>
        protected virtual void ShowDefaultValue(bool isLoadFile)
        {
            // check Standard PN
            UpdateCheckBoxMixedAllowed();
            // Both checkbox updates run before any of the ShowDefault calls below.
            UpdateCheckBoxStandardPN();

            ShowDefaultInConfigMixed(isLoadFile);
            ShowDefaultInConfigSt(isLoadFile);
            ShowDefaultUnit(isLoadFile);
            ShowDefaultInOptions(isLoadFile);
            ShowDefaultInDutyMode(isLoadFile);
            // The design mode is applied after the duty-mode defaults and before the main
            // configuration radio buttons.
            DesignModeChange();
            ShowDefaultConfigMainrdb(isLoadFile);

            // The pass plate type is set before the duty defaults are shown.
            SetPassPlateType(isLoadFile);
            ShowDefaultInDuty(isLoadFile);

            // The 2AC form is prepared first, then its defaults are shown, then its values are set
            // from the inputs.
            UpdateInitialForm2AC();
            ShowDefaultIn2AC(isLoadFile);
            Set2ACValueswithInput(true);
            UpdateInitialFormConfigcb(isLoadFile, true);

            // The sub radio buttons come before SetConfigHex, the pass-number values and the
            // exchanger info defaults.
            ShowDefaultConfigSubrdb(isLoadFile);
            SetConfigHex();
            SetConfigPassNumberValue();
            ShowDefaultConfigHexinfo(isLoadFile);
            // These enable and visibility updates run last, after every other call above has set
            // its values.
            SetmtbMarginEnable();
            SetmtbmaxPressEnable();
            Check2ACmtbeachMarginEnable();
            Check2ACmtbeachDPVisible();
        }
        #endregion
    }
}
