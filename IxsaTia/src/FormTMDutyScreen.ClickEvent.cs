/*
 * Copies the heat exchanger solution chosen on the duty screen into the shared Duty object as
 * strings, so that one flat set of fields describes it. SetupSaveSolution first picks a main unit
 * and an optional second unit from SelectedResult and SelectedResult1, depending on which grid
 * dgvSelectIndex marks as active. It then writes the main unit's selection, dimensions,
 * accessories and limits and, when a second unit has a plate type, that unit's selection. List
 * values on the results, and the form's own punch, BOM and PAD lists, are flattened into
 * semicolon-joined strings. All of these form fields are read as they stand at call time, so they
 * need to be filled before the call.
 */
namespace IxsaTia
{
    using System.Windows.Forms;

    using CalculationLibrary;
    using NPOI.HSSF.Util;
    using eQuotation;
    using NPOI.SS.UserModel;
    using NPOI.HSSF.UserModel;
    using System.Data.SQLite;

    using System.Data.SqlClient;
    using System.Security.Cryptography;
    using System.Data.OleDb;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Linq;
    using System.Security.Cryptography.X509Certificates;

    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Does nothing unless the active grid has a selected result with a non-empty PlateType.
        /// Otherwise it overwrites Duty fields but never clears the ones it skips, so any field
        /// whose source is null or empty keeps whatever value it held before.
        /// </summary>
        public void SetupSaveSolution()
        {
            // && binds tighter than ||, so this reads as two alternatives: grid 1 with a usable
            // SelectedResult, or grid 2 with a usable SelectedResult1. Any other dgvSelectIndex,
            // for example 0, skips the whole method.
            if (dgvSelectIndex == 1 && this.SelectedResult != null && this.SelectedResult.PlateType != "" || dgvSelectIndex == 2 && this.SelectedResult1 != null && this.SelectedResult1.PlateType != "")
            {
                // Every write below goes to the object returned by GetInstance, so the values are
                // visible to any other code that fetches the same instance.
                var duty = Duty.GetInstance();

                // Both start as fresh objects. twoHex keeps its fresh value when no second unit
                // applies, and the PlateType check before the Hex2 block decides whether it is
                // written.
                SinglePhaseHeatExchangerResults mainResult = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults twoHex = new SinglePhaseHeatExchangerResults();
                if (dgvSelectIndex == 1)
                {
                    mainResult = this.SelectedResult.ShallowCopy();
                    // With grid 1, a second unit is taken only when the main result is flagged
                    // AC2Hex and SelectedResult1 exists with a plate type.
                    if (mainResult.AC2Hex && this.SelectedResult1 != null && this.SelectedResult1.PlateType != "")
                        twoHex = this.SelectedResult1.ShallowCopy();
                }
                else
                {
                    // With grid 2 chosen, SelectedResult1 is the main unit and SelectedResult is
                    // always taken as the second unit, with no AC2Hex check. A null SelectedResult
                    // leaves the fresh second-unit object in place.
                    mainResult = this.SelectedResult1.ShallowCopy();
                    if (this.SelectedResult != null)
                        twoHex = this.SelectedResult.ShallowCopy();
                }

                // Flags are stored as the strings "1" and "0" rather than as booleans, and the
                // other yes/no fields below follow the same form.
                duty.solutionisROT = mainResult.isRofCalc ? "1" : "0";
                duty.solutionProductName = mainResult.HeatExchangerName;
                duty.solutionProductGPL = mainResult.TotalCost.ToString();
                // Records which grid the solution came from: "1" for grid 1 and "0" for grid 2.
                duty.IsSolutionHex1 = dgvSelectIndex == 1 ? "1" : "0";
                // Stores the main result's AC2Hex flag. With grid 2 this can be "0" even though a
                // second unit is still written from SelectedResult.
                duty.result2Hex = mainResult.AC2Hex ? "1" : "0";

                // Single chosen values are copied here. The matching lists (maxOpressListMCF,
                // connSizeList, frameMaterialList, packingList) are joined further down.
                duty.resultMCPlateMaterial = mainResult.plateMaterial;
                duty.resultMCPlateThickness = mainResult.plateThickness;
                duty.resultMCGasketMaterial = mainResult.gasketMaterial;
                duty.resultMCGasketAttachment = mainResult.gasketAchment;
                duty.resultMCDesignPressure = mainResult.maxOpressMCF;
                // These two numbers use ToString() with the current culture, unlike the invariant
                // formatting used for the second unit and for the dimensions.
                duty.resultMCExtension = mainResult.frameExtention.ToString();
                duty.resultMCPainting = mainResult.frameColorID.ToString();
                duty.resultMCPaintingCustomColor = mainResult.frameColor;
                duty.resultMCConnType = mainResult.connType;
                duty.resultMCConnSize = mainResult.connSize;

                duty.resultMCFrameMaterial = mainResult.frameMaterial;
                duty.resultMCPackingType = mainResult.packing;

                // Add further +
                if (mainResult.maxOpressListMCF != null && mainResult.maxOpressListMCF.Count > 0)
                {
                    // Joins the list with semicolons. A list of "A", "B", "C" gives "A" after this
                    // line, then "A;B", then "A;B;C". A null or empty list skips the block and
                    // leaves the Duty field unchanged. Every joined list below follows this
                    // pattern.
                    duty.resultMaxOpressList = mainResult.maxOpressListMCF[0];
                    for (int i = 1; i < mainResult.maxOpressListMCF.Count; i++)
                        duty.resultMaxOpressList = string.Format("{0};{1}", duty.resultMaxOpressList, mainResult.maxOpressListMCF[i]);
                }

                if (mainResult.connSizeList != null && mainResult.connSizeList.Count > 0)
                {
                    duty.resultConnSizeList = mainResult.connSizeList[0];
                    for (int i = 1; i < mainResult.connSizeList.Count; i++)
                        duty.resultConnSizeList = string.Format("{0};{1}", duty.resultConnSizeList, mainResult.connSizeList[i]);
                }
                if (mainResult.frameMaterialList != null && mainResult.frameMaterialList.Count > 0)
                {
                    duty.resultMCFrameMaterialList = mainResult.frameMaterialList[0];
                    for (int i = 1; i < mainResult.frameMaterialList.Count; i++)
                        duty.resultMCFrameMaterialList = string.Format("{0};{1}", duty.resultMCFrameMaterialList, mainResult.frameMaterialList[i]);
                }
                if (mainResult.packingList != null && mainResult.packingList.Count > 0)
                {
                    duty.resultMCPackingTypeList = mainResult.packingList[0];
                    for (int i = 1; i < mainResult.packingList.Count; i++)
                        duty.resultMCPackingTypeList = string.Format("{0};{1}", duty.resultMCPackingTypeList, mainResult.packingList[i]);
                }

                // Second-unit fields are written only when twoHex has a non-empty PlateType.
                // Otherwise every resultHex2 field is left as it was.
                if (twoHex != null && twoHex.PlateType != "")
                {
                    duty.resultHex2ProductName = twoHex.HeatExchangerName;
                    duty.resultHex2MCPlateMaterial = twoHex.plateMaterial;
                    duty.resultHex2MCPlateThickness = twoHex.plateThickness;
                    duty.resultHex2MCGasketMaterial = twoHex.gasketMaterial;
                    duty.resultHex2MCGasketAttachment = twoHex.gasketAchment;
                    duty.resultHex2MCDesignPressure = twoHex.maxOpressMCF;
                    // Invariant formatting writes numbers such as 12.5 with a period whatever the
                    // machine's regional settings, so the stored text does not depend on the
                    // culture.
                    duty.resultHex2MCExtension = twoHex.frameExtention.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                    duty.resultHex2MCPainting = twoHex.frameColorID.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                    duty.resultHex2MCPaintingCustomColor = twoHex.frameColor;
                    duty.resultHex2MCConnType = twoHex.connType;
                    duty.resultHex2MCConnSize = twoHex.connSize;

                    duty.resultHex2MCFrameMaterial = twoHex.frameMaterial;
                    duty.resultHex2MCPackingType = twoHex.packing;

                    // Add further +
                    if (twoHex.maxOpressListMCF != null && twoHex.maxOpressListMCF.Count > 0)
                    {
                        // The same semicolon joins as for the main unit, written into the
                        // resultHex2 list fields.
                        duty.resultHex2MaxOpressList = twoHex.maxOpressListMCF[0];
                        for (int i = 1; i < twoHex.maxOpressListMCF.Count; i++)
                            duty.resultHex2MaxOpressList = string.Format("{0};{1}", duty.resultHex2MaxOpressList, twoHex.maxOpressListMCF[i]);
                    }

                    if (twoHex.connSizeList != null && twoHex.connSizeList.Count > 0)
                    {
                        duty.resultHex2ConnSizeList = twoHex.connSizeList[0];
                        for (int i = 1; i < twoHex.connSizeList.Count; i++)
                            duty.resultHex2ConnSizeList = string.Format("{0};{1}", duty.resultHex2ConnSizeList, twoHex.connSizeList[i]);
                    }

                    if (twoHex.frameMaterialList != null && twoHex.frameMaterialList.Count > 0)
                    {
                        duty.resultHex2MCFrameMaterialList = twoHex.frameMaterialList[0];
                        for (int i = 1; i < twoHex.frameMaterialList.Count; i++)
                            duty.resultHex2MCFrameMaterialList = string.Format("{0};{1}", duty.resultHex2MCFrameMaterialList, twoHex.frameMaterialList[i]);
                    }
                    if (twoHex.packingList != null && twoHex.packingList.Count > 0)
                    {
                        duty.resultHex2MCPackingTypeList = twoHex.packingList[0];
                        for (int i = 1; i < twoHex.packingList.Count; i++)
                            duty.resultHex2MCPackingTypeList = string.Format("{0};{1}", duty.resultHex2MCPackingTypeList, twoHex.packingList[i]);
                    }

                }
                // Dimension fields come from the main unit only; none of the second unit's
                // dimensions are stored. resultDimHexLmax is filled from HeatExchangerJ, and
                // HeatExchangerC is assigned without a conversion.
                duty.resultDimPicName = mainResult.HeatExchangerPicName;
                // These dimension numbers use invariant formatting, like the second-unit extension
                // and painting values.
                duty.resultDimWeight = mainResult.HeatExchangerWeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultDimHexA = mainResult.HeatExchangerA.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultDimHexB = mainResult.HeatExchangerB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultDimHexC = mainResult.HeatExchangerC;
                duty.resultDimHexD = mainResult.HeatExchangerD.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultDimHexConnL = mainResult.connL.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultDimHexG = mainResult.HeatExchangerG.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultDimHexH = mainResult.HeatExchangerH.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultDimHexLmax = mainResult.HeatExchangerJ.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultDimHexLofPackage = mainResult.LengthOfPackage.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                // Add accessories data
                duty.resultHasAcc = "0";
                // resultHasAcc is reset to "0" first so that it reflects this solution. The code,
                // detail and piece fields are written only when the flag is true, so with no
                // accessories they keep their earlier values.
                if (mainResult.resultHasAcc)
                {
                    duty.resultHasAcc = "1";
                    duty.resultAccCode = mainResult.accessoriesCode;
                    duty.resultAccDetail = mainResult.accessoriesName;

                    // AccPCS is an array, so its Length is checked rather than Count. It is joined
                    // with semicolons in the same way as the lists.
                    if (mainResult.AccPCS != null && mainResult.AccPCS.Length > 0)
                    {
                        duty.resultAccPcs = mainResult.AccPCS[0];
                        for (int i = 1; i < mainResult.AccPCS.Length; i++)
                            duty.resultAccPcs = string.Format("{0};{1}", duty.resultAccPcs, mainResult.AccPCS[i]);
                    }
                    
                }

                // Add punch plate data
                if (punchSummeryCode != null && punchSummeryCode.Count > 0)
                {
                    // Punch data comes from the form's own lists, not from mainResult, and is
                    // written whichever grid is active. Each list is joined on its own, and
                    // nothing here checks that the lists have the same count.
                    duty.resultPunchSumPunchCode = punchSummeryCode[0];
                    for (int i = 1; i < punchSummeryCode.Count; i++)
                        duty.resultPunchSumPunchCode = string.Format("{0};{1}", duty.resultPunchSumPunchCode, punchSummeryCode[i]);
                }
                if (punchSummeryNo != null && punchSummeryNo.Count > 0)
                {
                    duty.resultPunchSumQuantity = punchSummeryNo[0];
                    for (int i = 1; i < punchSummeryNo.Count; i++)
                        duty.resultPunchSumQuantity = string.Format("{0};{1}", duty.resultPunchSumQuantity, punchSummeryNo[i]);
                }
                if (punchSummeryPlate != null && punchSummeryPlate.Count > 0)
                {
                    duty.resultPunchSumPunchProfile = punchSummeryPlate[0];
                    for (int i = 1; i < punchSummeryPlate.Count; i++)
                        duty.resultPunchSumPunchProfile = string.Format("{0};{1}", duty.resultPunchSumPunchProfile, punchSummeryPlate[i]);
                }
                // punchNoList through punchGasketCode fill the resultPunchSpec fields, while the
                // three punchSummery lists above fill the resultPunchSum fields.
                if (punchNoList != null && punchNoList.Count > 0)
                {
                    duty.resultPunchSpecPlateNo = punchNoList[0];
                    for (int i = 1; i < punchNoList.Count; i++)
                        duty.resultPunchSpecPlateNo = string.Format("{0};{1}", duty.resultPunchSpecPlateNo, punchNoList[i]);
                }
                if (punchCodeList != null && punchCodeList.Count > 0)
                {
                    duty.resultPunchSpecPunchCode = punchCodeList[0];
                    for (int i = 1; i < punchCodeList.Count; i++)
                        duty.resultPunchSpecPunchCode = string.Format("{0};{1}", duty.resultPunchSpecPunchCode, punchCodeList[i]);
                }
                if (punchFlowinSide != null && punchFlowinSide.Count > 0)
                {
                    duty.resultPunchSpecFlowinSide = punchFlowinSide[0];
                    for (int i = 1; i < punchFlowinSide.Count; i++)
                        duty.resultPunchSpecFlowinSide = string.Format("{0};{1}", duty.resultPunchSpecFlowinSide, punchFlowinSide[i]);
                }
                if (punchPlateProfile != null && punchPlateProfile.Count > 0)
                {
                    duty.resultPunchSpecPlateProfile = punchPlateProfile[0];
                    for (int i = 1; i < punchPlateProfile.Count; i++)
                        duty.resultPunchSpecPlateProfile = string.Format("{0};{1}", duty.resultPunchSpecPlateProfile, punchPlateProfile[i]);
                }
                if (punchPlateCode != null && punchPlateCode.Count > 0)
                {
                    duty.resultPunchSpecPlateCode = punchPlateCode[0];
                    for (int i = 1; i < punchPlateCode.Count; i++)
                        duty.resultPunchSpecPlateCode = string.Format("{0};{1}", duty.resultPunchSpecPlateCode, punchPlateCode[i]);
                }
                if (punchGasketCode != null && punchGasketCode.Count > 0)
                {
                    duty.resultPunchSpecGasketCode = punchGasketCode[0];
                    for (int i = 1; i < punchGasketCode.Count; i++)
                        duty.resultPunchSpecGasketCode = string.Format("{0};{1}", duty.resultPunchSpecGasketCode, punchGasketCode[i]);
                }
                // Add BOM data
                duty.resultHasBOM = "0";
                // The BOM lists, which are also form fields, are copied only when the main result
                // reports resultHasBOM. With that flag false, resultHasBOM is "0" and the BOM
                // strings keep their earlier values.
                if (mainResult.resultHasBOM)
                {
                    duty.resultHasBOM = "1";
                    // BOMCode, BOMCategory, BOMDescription and BOMQuantity are joined separately
                    // into four strings, with positions matching only as far as the lists
                    // themselves match.
                    if (BOMCode != null && BOMCode.Count > 0)
                    {
                        duty.resultBOMCode = BOMCode[0];
                        for (int i = 1; i < BOMCode.Count; i++)
                            duty.resultBOMCode = string.Format("{0};{1}", duty.resultBOMCode, BOMCode[i]);
                    }
                    if (BOMCategory != null && BOMCategory.Count > 0)
                    {
                        duty.resultBOMProductCategory = BOMCategory[0];
                        for (int i = 1; i < BOMCategory.Count; i++)
                            duty.resultBOMProductCategory = string.Format("{0};{1}", duty.resultBOMProductCategory, BOMCategory[i]);
                    }
                    if (BOMDescription != null && BOMDescription.Count > 0)
                    {
                        duty.resultBOMDescription = BOMDescription[0];
                        for (int i = 1; i < BOMDescription.Count; i++)
                            duty.resultBOMDescription = string.Format("{0};{1}", duty.resultBOMDescription, BOMDescription[i]);
                    }
                    if (BOMQuantity != null && BOMQuantity.Count > 0)
                    {
                        duty.resultBOMQuantity = BOMQuantity[0];
                        for (int i = 1; i < BOMQuantity.Count; i++)
                            duty.resultBOMQuantity = string.Format("{0};{1}", duty.resultBOMQuantity, BOMQuantity[i]);
                    }
                }

                // ADD PAD
                duty.resultHasPAD = "0";
                // PAD drawing lists follow the same rule as BOM, gated by mainResult.resultHasPAD.
                // PADDrawingCommentsList is written to resultPADDrawingCommentList.
                if (mainResult.resultHasPAD)
                {
                    duty.resultHasPAD = "1";
                    if (PADDrawingList != null && PADDrawingList.Count > 0)
                    {
                        duty.resultPADDrawingList = PADDrawingList[0];
                        for (int i = 1; i < PADDrawingList.Count; i++)
                            duty.resultPADDrawingList = string.Format("{0};{1}", duty.resultPADDrawingList, PADDrawingList[i]);
                    }
                    if (PADDrawingCodeList != null && PADDrawingCodeList.Count > 0)
                    {
                        duty.resultPADDrawingCodeList = PADDrawingCodeList[0];
                        for (int i = 1; i < PADDrawingCodeList.Count; i++)
                            duty.resultPADDrawingCodeList = string.Format("{0};{1}", duty.resultPADDrawingCodeList, PADDrawingCodeList[i]);
                    }
                    if (PADDrawingCommentsList != null && PADDrawingCommentsList.Count > 0)
                    {
                        duty.resultPADDrawingCommentList = PADDrawingCommentsList[0];
                        for (int i = 1; i < PADDrawingCommentsList.Count; i++)
                            duty.resultPADDrawingCommentList = string.Format("{0};{1}", duty.resultPADDrawingCommentList, PADDrawingCommentsList[i]);;
                    }
                }

                // Channel volumes and port diameters for both sides of the main unit are stored
                // with invariant formatting. DENTypeCode and the temperature limits below are
                // copied as they are.
                duty.resultChannelVolume1 = mainResult.ChannelVolume1.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultChannelVolume2 = mainResult.ChannelVolume2.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultPortDiameter1 = mainResult.portDiameter1.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultPortDiameter2 = mainResult.portDiameter2.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                duty.resultDENTypeCode = mainResult.DENTypeCode;

                duty.resultmaxOtemp = mainResult.maxOtemp;
                duty.resultminOtemp = mainResult.minOtemp;
                // resultIsMixed and resultAsyChannelXGM050 are the last fields written, again as
                // "1" or "0" from the main result's flags.
                duty.resultIsMixed = mainResult.resultIsMixed ? "1" : "0";
                duty.resultAsyChannelXGM050 = mainResult.resultAsyChannelXGM050 ? "1" : "0";
            }
        }
    }
}
