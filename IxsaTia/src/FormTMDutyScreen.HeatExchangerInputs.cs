/*
 * Copies the duty screen's control values and form fields into TailorModeObj.Inputs before a heat
 * exchanger calculation, and checks them along the way. SetHeatExchangerInputs fills the general
 * settings, clears every plate and channel field, then calls SetHeatExchangerInputsPlate for
 * exchanger 1 and, depending on the two second-exchanger check boxes, either again for exchanger 2
 * or fills exchanger 2 with optimum defaults. SetHeatExchangerInputsPlate resolves the plate type
 * text, channel type, plate code and grouping mode, reads channel counts in rating and performance
 * modes, and finally calls SetHeatExchangerInputsProperties. A failed check does not throw: it
 * colours the control with ErrorBackColor, often sets a tooltip, and sets the shared InputsOK flag
 * to false. Nothing here sets InputsOK back to true, so the caller has to set it to true before
 * the call for it to mean anything afterwards.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;
using Microsoft.Office.Interop.Excel;
using System.Resources;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

using System.Linq;


namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        #region 设置热交换器参数
        /// <summary>
        /// 设置热交换器参数
        /// </summary>
        protected virtual void SetHeatExchangerInputs()
        {
            // The assignments down to iseQCalc copy form-level fields unchanged and do no checking
            // of their own.
            TailorModeObj.Inputs.AppType = AppType;

            TailorModeObj.Inputs.compType = HeatExchangerType;

            TailorModeObj.Inputs.appTypeID = appTypeID;

            TailorModeObj.Inputs.appID = appID;

            TailorModeObj.Inputs.concernPrice = concernPrice;//是否计算自商价格;

            TailorModeObj.Inputs.wPrice = wPrice1;

            TailorModeObj.Inputs.wPrice1 = wPrice1;

            TailorModeObj.Inputs.wPrice2 = wPrice2;

            TailorModeObj.Inputs.isDCS = isDCS;

            TailorModeObj.Inputs.EURtoRMBValue = EURtoRMBValue;

            TailorModeObj.Inputs.UserCustomer = userCustomer;

            TailorModeObj.Inputs.UserReference = userReference;

            TailorModeObj.Inputs.UserDorreviaRef = userDorreviaRef;

            // The flag is true when the type is XBXG, the first plate box text contains "XB", and
            // the second box is either hidden or also contains "XB". Otherwise the isStandardCalc
            // field decides. Example: XBXG, first box "XB...", second box visible with "XG..."
            // gives false for the first part, so the result equals isStandardCalc.
            TailorModeObj.Inputs.isstandardCalc = (HeatExchangerType == "XBXG" && ((cbHeatExchanger.Text.Contains("XB") && !cbHeatExchanger2.Visible) || (cbHeatExchanger.Text.Contains("XB") && cbHeatExchanger2.Visible && cbHeatExchanger2.Text.Contains("XB"))))
                || isStandardCalc;

            TailorModeObj.Inputs.allowedmixedChannel = isAllowMixedChannel;

            TailorModeObj.Inputs.hexType = hexType;

            TailorModeObj.Inputs.productType = productType;

            TailorModeObj.Inputs.plantName = plantName;

            TailorModeObj.Inputs.iseQCalc = iseQCalc;

            // The type string is mapped onto the library enum. A string outside these six leaves
            // Inputs.HeatExchangerType at the value it already held, because there is no final
            // else.
            if (HeatExchangerType == "XB")
            {
                TailorModeObj.Inputs.HeatExchangerType = CalculationLibrary.PlateHeatExchangerType.XB;
            }
            else if (HeatExchangerType == "XG")
            {
                TailorModeObj.Inputs.HeatExchangerType = CalculationLibrary.PlateHeatExchangerType.XG;
            }
            else if (HeatExchangerType == "XGC")
            {
                TailorModeObj.Inputs.HeatExchangerType = CalculationLibrary.PlateHeatExchangerType.XGC;
            }
            else if (HeatExchangerType == "TR")
            {
                TailorModeObj.Inputs.HeatExchangerType = CalculationLibrary.PlateHeatExchangerType.TR;
            }
            else if (HeatExchangerType == "XGS")
            {
                TailorModeObj.Inputs.HeatExchangerType = CalculationLibrary.PlateHeatExchangerType.XGS;
            }
            else if (HeatExchangerType == "XBXG")
            {
                TailorModeObj.Inputs.HeatExchangerType = CalculationLibrary.PlateHeatExchangerType.XBXG;
            }


            //针对XGC设置最大端口流速
            if (mtbMaxPortVel.Text != "")
                TailorModeObj.Inputs.portMaxVel = strHelp.stringConverttoDouble(mtbMaxPortVel.Text);

            // Exactly one of the three mode buttons must be checked. In any other case the mode
            // group box is flagged, InputsOK is cleared, and CalcMode keeps its earlier value.
            if (rdbDesign.Checked == true && rdbRating.Checked == false && rdbPerformance.Checked == false)
            {
                TailorModeObj.Inputs.CalcMode = CalculationLibrary.CalculationMode.DesignMode;
            }
            else if (rdbDesign.Checked == false && rdbRating.Checked == true && rdbPerformance.Checked == false)
            {
                TailorModeObj.Inputs.CalcMode = CalculationLibrary.CalculationMode.RatingMode;
            }
            else if (rdbDesign.Checked == false && rdbRating.Checked == false && rdbPerformance.Checked == true)
            {
                TailorModeObj.Inputs.CalcMode = CalculationLibrary.CalculationMode.PerformanceMode;
            }
            else
            {
                gbInputMode.BackColor = ErrorBackColor;
                InputsOK = false;
            }

            // Index 0 means parallel and index 1 means series. Any other index, such as -1 when
            // nothing is selected, only colours the combo box here and leaves InputsOK unchanged.
            if (cbUnitsConnectionMode.SelectedIndex == 0)
            {
                TailorModeObj.Inputs.UnitConnection = CalculationLibrary.UnitConnectionType.Parallel;
            }
            else if (cbUnitsConnectionMode.SelectedIndex == 1)
            {
                TailorModeObj.Inputs.UnitConnection = CalculationLibrary.UnitConnectionType.Series;
            }
            else
            {
                cbUnitsConnectionMode.BackColor = ErrorBackColor;
            }

            if (cbUnitNumber.Text.Length > 0)
            {
                // Only an empty text is guarded against. Convert.ToInt32 throws FormatException on
                // text that is not an integer.
                TailorModeObj.Inputs.UnitConnectNumber = Convert.ToInt32(cbUnitNumber.Text);
            }

            // Size limits apply only in design mode with the check box ticked. Each entered value
            // is scaled by 0.001, so 500 becomes 0.5, and an empty box gives 0.
            if (rdbDesign.Checked == true && checkBoxSizeLimitation.Checked == true)
            {
                TailorModeObj.Inputs.SizeLimitationEnable = true;

                if (mtbLimitWidth.Text.Length > 0)
                {
                    TailorModeObj.Inputs.WidthLimitation = strHelp.stringConverttoDouble(mtbLimitWidth.Text) * 0.001;
                }
                else
                {
                    TailorModeObj.Inputs.WidthLimitation = 0;
                }

                if (mtbLimitHeight.Text.Length > 0)
                {
                    TailorModeObj.Inputs.HeightLimitation = strHelp.stringConverttoDouble(mtbLimitHeight.Text) * 0.001;
                }
                else
                {
                    TailorModeObj.Inputs.HeightLimitation = 0;
                }
            }
            else
            {
                // When limits are off, both sizes are zeroed so that values from an earlier run
                // are not left on the shared Inputs object.
                TailorModeObj.Inputs.SizeLimitationEnable = false;
                TailorModeObj.Inputs.WidthLimitation = 0;
                TailorModeObj.Inputs.HeightLimitation = 0;
            }

            //逆流顺流类型
            if (rdbCounter.Checked == true || rdbCoCurrent.Checked == true)
            {
                // CoCurrent is true only for the co-current button. A checked counter-current
                // button stores false.
                TailorModeObj.Inputs.CoCurrent = rdbCoCurrent.Checked;
            }
            else
            {
                lblFlowType.BackColor = ErrorBackColor;
                InputsOK = false;
            }

            //裕量
            if (rdbDesign.Checked == true)
            {
                if (mtbMargin.Text.Length > 0)
                {
                    // The margin may range from -50 to 200 inclusive. An out-of-range value is
                    // still stored below, but InputsOK is cleared so the run should not go ahead.
                    double mg = strHelp.stringConverttoDouble(mtbMargin.Text);
                    if (mg < -50 || mg > 200)
                    {
                        mtbMargin.BackColor = ErrorBackColor;
                        ToolTipInputError.SetToolTip(mtbMargin, resHeat.GetString("outRange") + "(-50 - 200)");
                        InputsOK = false;
                    }
                    TailorModeObj.Inputs.HeatExchangerMargin = mg;
                }
                else
                {
                    TailorModeObj.Inputs.HeatExchangerMargin = 0;
                }
            }

            // In rating or performance mode any margin text is an error. The user has to empty the
            // field, not set it to zero.
            if (rdbRating.Checked == true || rdbPerformance.Checked == true)
            {
                if (mtbMargin.Text.Length > 0)
                {
                    ToolTipInputError.SetToolTip(mtbMargin, resHeat.GetString("remove1Inputs") + " " + lblMargin.Text);

                    mtbMargin.BackColor = ErrorBackColor;
                    InputsOK = false;
                }
            }

            //污垢系数
            double fs1 = 0, fs2 = 0;
            // Each side is converted to base units with the one unit label lblFoulingFactorUnit
            // and then checked against 0 to 2. An empty box leaves that side at 0.
            if (mtbFoulingFactor.Text.Length > 0)
            {
                fs1 = strHelp.stringConverttoDouble(mtbFoulingFactor.Text);
                fs1 = FormUnits.ConvertToBase(fs1, lblFoulingFactorUnit.Text);
                if (fs1 < 0 || fs1 > 2)
                {
                    mtbFoulingFactor.BackColor = ErrorBackColor;
                    ToolTipInputError.SetToolTip(mtbFoulingFactor, resHeat.GetString("outRange") + "(0 - 2)");
                    InputsOK = false;
                }
            }
            if (mtbFoulingFactor2.Text.Length > 0)
            {
                fs2 = strHelp.stringConverttoDouble(mtbFoulingFactor2.Text);
                fs2 = FormUnits.ConvertToBase(fs2, lblFoulingFactorUnit.Text);
                if (fs2 < 0 || fs2 > 2)
                {
                    mtbFoulingFactor2.BackColor = ErrorBackColor;
                    ToolTipInputError.SetToolTip(mtbFoulingFactor2, resHeat.GetString("outRange") + "(0 - 2)");
                    InputsOK = false;
                }
            }
            // The total is the plain sum of both sides, for example 0.1 + 0.05 = 0.15, stored next
            // to each side's own value.
            TailorModeObj.Inputs.HeatExchangerFouling = fs1 + fs2;
            TailorModeObj.Inputs.HeatExchangerFouling1 = fs1;
            TailorModeObj.Inputs.HeatExchangerFouling2 = fs2;

            //介质类型
            string phaseOfGas = resHeat.GetString("Gas");
            // A phase counts as gas when the combo text contains the resource text for "Gas". The
            // test depends on the combo entries and the resource strings being in the same
            // language.
            TailorModeObj.Inputs.IsGas1 = cbPhase1.Text.Contains(phaseOfGas);

            TailorModeObj.Inputs.IsGas2 = cbPhase2.Text.Contains(phaseOfGas);

            //流量
            if (cbFlowRate1.SelectedIndex == 0)
            {
                // Flow combo index 0 sets the flag to true. Any other index, including -1, sets it
                // to false.
                TailorModeObj.Inputs.ismflowside1 = true;
            }
            else
            {
                TailorModeObj.Inputs.ismflowside1 = false;
            }

            //配置为两并联增加的2AC数据 
            if (gb2ACSimple.Visible == true)
            {
                // The flow and the maximum pressure drop are read only while gb2ACSimple is
                // visible. An empty box is taken as 0 before unit conversion, so 0 in any unit
                // stays 0.
                double flow_AC;
                if (mtbFlowRateAC.Text.Length > 0)
                {
                    flow_AC = strHelp.stringConverttoDouble(mtbFlowRateAC.Text);
                }
                else
                {
                    flow_AC = 0;
                }
                string flowUnits_AC = lblFlowRateACUnits.Text;

                flow_AC = FormUnits.ConvertToBase(flow_AC, flowUnits_AC);

                TailorModeObj.Inputs.flowAC = flow_AC;

                if (cbFlowRateAC.SelectedIndex == 0)
                {
                    TailorModeObj.Inputs.ismflowAC = true;
                }
                else
                {
                    TailorModeObj.Inputs.ismflowAC = false;
                }

                double press_drop_AC;
                if (mtbMaxPressDropAC.Text.Length > 0)
                {
                    press_drop_AC = strHelp.stringConverttoDouble(mtbMaxPressDropAC.Text);
                }
                else
                {
                    press_drop_AC = 0;
                }
                string pressUnits_AC = lblMaxPressDropACUnits.Text;
                press_drop_AC = FormUnits.ConvertToBase(press_drop_AC, pressUnits_AC);
                TailorModeObj.Inputs.MaxPressureDropAC = press_drop_AC;
            }
            else
            {
                // When the 2AC group is hidden, both values are zeroed so that earlier entries do
                // not carry over.
                TailorModeObj.Inputs.flowAC = 0;
                TailorModeObj.Inputs.MaxPressureDropAC = 0;
            }

            // Setting iseQCalc forces the real-outlet calculation on, even when isRealOutletCalc
            // is false.
            if (iseQCalc == true || isRealOutletCalc == true)
            {
                TailorModeObj.Inputs.isRealOutletCalc = true;
            }
            else
            {
                TailorModeObj.Inputs.isRealOutletCalc = false;
            }

            //流程
            int pass1 = FindPassNumber(cbPassNumber1);
            // In the 2AC configuration both sides are fixed to two passes, whatever cbPassNumber1
            // shows. Otherwise both sides take the same count found from cbPassNumber1.
            if (rdbConfig2AC.Checked)
            {
                TailorModeObj.Inputs.PassNumber1 = 2;
                TailorModeObj.Inputs.PassNumber2 = 2;
            }
            else
            {
                TailorModeObj.Inputs.PassNumber1 = pass1;
                TailorModeObj.Inputs.PassNumber2 = pass1;
            }

            //配置为两并联增加的2AC数据 
            if (rdbConfig2AC.Checked)
            {
                // The 2AC configuration switches the calculation to Ratio2AC and copies the two
                // exchanger check boxes into AC1hex and AC2hex.
                TailorModeObj.Inputs.DENCalcModeNum = DENCalcMode.Ratio2AC;
                if (checkBoxConfig2AC1HEX.Checked)//20201221 add select HEX1 and HEX2
                {
                    TailorModeObj.Inputs.AC1hex = true;
                }
                else
                {
                    TailorModeObj.Inputs.AC1hex = false;
                }
                if (checkBoxConfig2AC2HEX.Checked)//20201221 add select HEX1 and HEX2
                {
                    TailorModeObj.Inputs.AC2hex = true;
                }
                else
                {
                    TailorModeObj.Inputs.AC2hex = false;
                }
            }
            else
            {
                TailorModeObj.Inputs.DENCalcModeNum = DENCalcMode.Ratio;
            }

            //板片类型、通道类型、板片总数、流路设置，含内部流路设置的物性参数不变
            TailorModeObj.Inputs.PlateType = "";

            // The exchanger-2 plate type and channel type must be blank before
            // SetHeatExchangerInputsPlate(1) runs. The grouping-mode test there reads
            // ACHEX2ChannelType and ACHEX2PlateType from Inputs.
            TailorModeObj.Inputs.ACHEX2PlateType = "";

            TailorModeObj.Inputs.ChannelType = "";

            TailorModeObj.Inputs.ACHEX2ChannelType = "";

            // Plate numbers and channel counts are zeroed here. In design mode they stay zero,
            // because SetHeatExchangerInputsPlate writes channel counts only in rating or
            // performance mode.
            TailorModeObj.Inputs.PlateNumber = 0;

            TailorModeObj.Inputs.PlateNumber2 = 0;
            TailorModeObj.Inputs.ACHEX2PlateNumber = 0;

            TailorModeObj.Inputs.ACHEX2PlateNumber2 = 0;

            TailorModeObj.Inputs.chP1S1 = 0;

            TailorModeObj.Inputs.chP1S2 = 0;

            TailorModeObj.Inputs.chP2S1 = 0;

            TailorModeObj.Inputs.chP2S2 = 0;

            TailorModeObj.Inputs.ACHEX2chP1S1 = 0;

            TailorModeObj.Inputs.ACHEX2chP1S2 = 0;

            TailorModeObj.Inputs.ACHEX2chP2S1 = 0;

            TailorModeObj.Inputs.ACHEX2chP2S2 = 0;

            // The form's thickness and material are kept as the original values.
            // SetHeatExchangerInputsPlate later passes the same fields to the properties call.
            TailorModeObj.Inputs.plateThicknessOrg = plateThickness;
            TailorModeObj.Inputs.plateMaterialOrg = plateMaterial;

            // Exchanger 1 is configured before exchanger 2. The branch below copies
            // side1MoreChannel, which this call sets, into the exchanger-2 field.
            SetHeatExchangerInputsPlate(1);

            //配置为两个交换器串联时增加的有关数据 
            if (checkBoxConfig2AC2HEX.Checked)
            {
                // When only the second-exchanger box is ticked, exchanger 2 is read from its own
                // controls through SetHeatExchangerInputsPlate(2). When both boxes are ticked,
                // exchanger 2 is not read from the form. It gets "Optimum-" plus the type (for
                // example "Optimum-XB"), an Auto channel type, zero channel counts, and exchanger
                // 1's side flag, thickness and material.
                if (!checkBoxConfig2AC1HEX.Checked)
                {
                    SetHeatExchangerInputsPlate(2);
                }
                else
                {
                    TailorModeObj.Inputs.ACHEX2PlateType = $"Optimum-{HeatExchangerType}";
                    TailorModeObj.Inputs.ACHEX2ChannelType = $"Auto";
                    TailorModeObj.Inputs.ACHEX2chP1S1 = 0;
                    TailorModeObj.Inputs.ACHEX2chP1S2 = 0;
                    TailorModeObj.Inputs.ACHEX2chP2S1 = 0;
                    TailorModeObj.Inputs.ACHEX2chP2S2 = 0;
                    TailorModeObj.Inputs.ACHEX2side1MoreChannel = TailorModeObj.Inputs.side1MoreChannel;

                    TailorModeObj.Inputs.plateThicknessACHEX2 = plateThickness;
                    TailorModeObj.Inputs.plateMaterialACHEX2 = plateMaterial;
                }
            }
        }
        /// <summary>
        /// 设置热交换器板片参数
        /// </summary>
        /// <param name="hexNo">1为设置热交换器1的板片有关参数</param>
        protected virtual void SetHeatExchangerInputsPlate(int hexNo)
        {
            //板片类型
            string plateType = "";
            // The second plate box is read only for exchanger 2 while that box is visible. If the
            // box is hidden, exchanger 2 takes the first box's selection.
            if (hexNo == 1 || !cbHeatExchanger2.Visible)
            {
                plateType = cbHeatExchanger.Text;
            }
            else
            {
                plateType = cbHeatExchanger2.Text;
            }

            // An empty selection shows the error box and returns at once. Channel type, plate
            // code, channel counts and properties are then left as SetHeatExchangerInputs reset
            // them.
            if (plateType == "")
            {
                InputsOK = false;
                MessageBox.Show(resHeat.GetString("failedToFind"),
                    resHeat.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }
            // Both labels are localized resource texts. The standard label is tested first, so
            // when both could match, the standard split is the one used.
            string optimum = resHeat.GetString("Optimum");
            string optimumS = resHeat.GetString("Optimum-Standard");

            string pieceType = "";
            string pieceType1 = "";
            if (plateType.Contains(optimumS))
            {
                // The text is split into the leading label and the rest. For example, a label of
                // length 7 followed by "-XB" gives the label and the suffix "-XB".
                pieceType = plateType.Substring(0, optimumS.Length);
                pieceType1 = plateType.Substring(optimumS.Length);
            }
            else if (plateType.Contains(optimum))
            {
                pieceType = plateType.Substring(0, optimum.Length);
                pieceType1 = plateType.Substring(optimum.Length);
                // Any suffix containing the localized "All" text is replaced by the fixed text
                // "-All".
                if (pieceType1.Contains(resHeat.GetString("All")))
                    pieceType1 = "-All";
            }
            // The plate type is rebuilt only when the suffix contains "X" or "TR" or equals
            // "-All". In that case the label text itself is used as a resource key and the suffix
            // is appended. If neither label matched, both pieces stay empty and plateType keeps
            // the combo text.
            if (pieceType1.Contains("X") || pieceType1.Contains("TR") || pieceType1 == "-All")
            {
                plateType = resHeat.GetString(pieceType) + pieceType1;
            }

            if (hexNo == 1)
            {
                TailorModeObj.Inputs.PlateType = plateType;
            }
            else
            {
                TailorModeObj.Inputs.ACHEX2PlateType = plateType;
            }

            //通道类型
            string channelType = "";
            // The channel type joins the two combo texts. The second text is added only when it is
            // non-empty, differs from the first, and standard grouping is not checked. For example
            // "L" and "H" give "LH", and "L" and "L" give "L".
            if (hexNo == 1)
            {
                if (cbConfigHEX1Side1Type1.Text != "")
                {
                    channelType = cbConfigHEX1Side1Type1.Text;
                }
                if (cbConfigHEX1Side1Type2.Text != "" && cbConfigHEX1Side1Type2.Text != cbConfigHEX1Side1Type1.Text && !rdbConfigStChType.Checked)//20190325 因为starp的区别，通道中otherchanneltype没有选择需要的
                {
                    channelType += cbConfigHEX1Side1Type2.Text;
                }
            }
            else
            {
                if (cbConfigHEX2Side1Type1.Text != "")
                {
                    channelType = cbConfigHEX2Side1Type1.Text;
                }
                if (cbConfigHEX2Side1Type2.Text != "" && cbConfigHEX2Side1Type1.Text != cbConfigHEX2Side1Type2.Text && !rdbConfigStChType.Checked)
                {
                    channelType += cbConfigHEX2Side1Type2.Text;
                }
            }

            // pieceType is reused for the localized "Auto" text. Any channel text containing it
            // becomes the fixed text "Auto", which the checks below compare against.
            pieceType = resHeat.GetString("Auto");
            if (channelType.Contains(pieceType))
            {
                channelType = "Auto";
            }

            //除DCS需要plateCode的参数外，其他均由PlatteType和Channeltype计算，
            //DCS计算，直接添加plateCode计算
            string corrugation = "";
            string productName = "";
            // A plate code is looked up only when the plate type does not contain the text
            // "Optimum". In DCS mode, a type starting with "B3" is queried as "BPHE" and any other
            // type as "MPHE".
            if (!plateType.Contains("Optimum"))
            {
                if (isDCS)
                {
                    corrugation = query_RC.getPlateCode(plateType, false, plateType.Substring(0, 2) == "B3" ? "BPHE" : "MPHE", false);
                }
                else
                {
                    //读取板片Corrugation
                    if (channelType != "Auto")
                    {
                        string side1Channel = channelType;
                        // For a mixed channel type, meaning H together with L or M, or L together
                        // with M, only the first letter is used for the product lookup. For
                        // example "LH" gives "L". An Auto channel type skips the lookup, so the
                        // plate code stays empty.
                        if ((channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M"))) || (channelType.Contains("L") && channelType.Contains("M")))
                        {
                            side1Channel = channelType.Substring(0, 1);
                        }
                        // The pass count used for the product lookup is 1 when PassNumber1 is 0,
                        // for exchanger 2, or in 2AC with only the second-exchanger box ticked.
                        // Otherwise it is PassNumber1. The product name found then keys the
                        // PlateCode lookup for plantName.
                        int strp = (TailorModeObj.Inputs.PassNumber1 == 0 || hexNo == 2 || (rdbConfig2AC.Checked && checkBoxConfig2AC2HEX.Checked && !checkBoxConfig2AC1HEX.Checked)) ? 1 : TailorModeObj.Inputs.PassNumber1;
                        productName = query_DEN.getProductName(plateType, side1Channel, strp);
                        corrugation = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "PlateCode");
                    }
                }
            }

            if (hexNo == 1)
            {
                TailorModeObj.Inputs.ChannelType = channelType;

                TailorModeObj.Inputs.PlateCode = corrugation;
                // resultIsMixed uses the same mixed-letter test as above. Block mixed needs
                // exactly "LH" with the mixed radio button, so "HL" is mixed but not block mixed.
                TailorModeObj.Inputs.resultIsMixed = ((channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M"))) || (channelType.Contains("L") && channelType.Contains("M"))) ? true : false;
                TailorModeObj.Inputs.resultIsBlockMixed = (channelType == "LH" && rdbConfigMixedChType.Checked) ? true : false;
            }
            else
            {
                TailorModeObj.Inputs.ACHEX2ChannelType = channelType;
                TailorModeObj.Inputs.plateCodeACHEX2 = corrugation;
                TailorModeObj.Inputs.resultIsMixedACHEX2 = ((channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M"))) || (channelType.Contains("L") && channelType.Contains("M"))) ? true : false;
                TailorModeObj.Inputs.resultIsBlockMixedACHEX2 = (channelType == "LH" && rdbConfigMixedChType.Checked) ? true : false;
            }

            // Standard grouping wins when its button is checked or a channel type is Auto; after
            // that comes asymmetric, and then mixed. The test reads Inputs, so on the call for
            // exchanger 2 it also sees exchanger 1's stored channel type, and that second call
            // overwrites the mode set by the first.
            if (rdbConfigStChType.Checked || TailorModeObj.Inputs.ChannelType == "Auto" || (TailorModeObj.Inputs.ACHEX2ChannelType == "Auto" && TailorModeObj.Inputs.ACHEX2PlateType != ""))
            {
                TailorModeObj.Inputs.DENGroupingModeNum = DENGroupingMode.StandardMode;
            }
            else if (rdbConfigAsyChType.Checked)
            {
                TailorModeObj.Inputs.DENGroupingModeNum = DENGroupingMode.AsymetricalMode;
            }
            else
            {
                TailorModeObj.Inputs.DENGroupingModeNum = DENGroupingMode.MixedChannelMode;
            }

            // Channel counts are read only in rating and performance modes. In design mode only
            // the side flag is set, from the form field.
            if (rdbRating.Checked || rdbPerformance.Checked)
            {
                //根据设置热交换器板片参数时，热交换器配置输入部分的参数
                //通道数量
                MaskedTextBox mtbSide1Ch1 = new MaskedTextBox();
                MaskedTextBox mtbSide2Ch1 = new MaskedTextBox();

                MaskedTextBox mtbSide1Ch2 = new MaskedTextBox();
                MaskedTextBox mtbSide2Ch2 = new MaskedTextBox();
                if (hexNo == 1)
                {
                    //block mixed CHANGE SIDE AND CH
                    if (TailorModeObj.Inputs.ChannelType == "LH" && rdbConfigMixedChType.Checked)
                    {
                        mtbSide1Ch1 = mtbConfigHEX1Side1Ch2;

                        mtbSide2Ch1 = mtbConfigHEX1Side2Ch2;

                        mtbSide1Ch2 = mtbConfigHEX1Side1Ch1;

                        mtbSide2Ch2 = mtbConfigHEX1Side2Ch1;
                    }
                    else
                    {
                        mtbSide1Ch1 = mtbConfigHEX1Side1Ch1;

                        mtbSide2Ch1 = mtbConfigHEX1Side2Ch1;

                        mtbSide1Ch2 = mtbConfigHEX1Side1Ch2;

                        mtbSide2Ch2 = mtbConfigHEX1Side2Ch2;
                    }
                }
                else
                {
                    if (TailorModeObj.Inputs.ACHEX2ChannelType == "LH" && rdbConfigMixedChType.Checked)
                    {
                        mtbSide1Ch1 = mtbConfigHEX2Side1Ch2;

                        mtbSide2Ch1 = mtbConfigHEX2Side2Ch2;

                        mtbSide1Ch2 = mtbConfigHEX2Side1Ch1;

                        mtbSide2Ch2 = mtbConfigHEX2Side2Ch1;
                    }
                    else
                    {
                        mtbSide1Ch1 = mtbConfigHEX2Side1Ch1;

                        mtbSide2Ch1 = mtbConfigHEX2Side2Ch1;

                        mtbSide1Ch2 = mtbConfigHEX2Side1Ch2;

                        mtbSide2Ch2 = mtbConfigHEX2Side2Ch2;
                    }
                }

                // The channel text-changed handler is called directly, with null sender and
                // arguments, before the boxes are read. Any change it makes to them is therefore
                // seen by the reads below.
                mtbTextChangedConfigHexCh(null, null);

                // Empty boxes count as 0. An empty second-channel box takes the first-channel
                // count when the exchanger-1 pass combo for that side shows "2". For example, side
                // 1 with 10 and an empty box gives 10 and 10.
                int sde1ch1 = 0;
                int sde2ch1 = 0;
                int sde1ch2 = 0;
                int sde2ch2 = 0;
                if (mtbSide1Ch1.Text.Length > 0)
                {
                    sde1ch1 = Convert.ToInt32(mtbSide1Ch1.Text);
                }
                if (mtbSide2Ch1.Text.Length > 0)
                {
                    sde2ch1 = Convert.ToInt32(mtbSide2Ch1.Text);
                }
                if (mtbSide1Ch2.Text.Length > 0)
                {
                    sde1ch2 = Convert.ToInt32(mtbSide1Ch2.Text);
                }
                else if (cbConfigHEX1Side1Pass1.Text == "2")
                {
                    sde1ch2 = sde1ch1;
                }
                if (mtbSide2Ch2.Text.Length > 0)
                {
                    sde2ch2 = Convert.ToInt32(mtbSide2Ch2.Text);
                }
                else if (cbConfigHEX1Side2Pass1.Text == "2")
                {
                    sde2ch2 = sde2ch1;
                }

                //校验输入数据
                if (sde1ch1 == 0)
                {
                    ShoworHideConfig(false);
                    mtbSide1Ch1.BackColor = ErrorBackColor;
                    ToolTipInputError.SetToolTip(mtbSide1Ch1, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("ChannelNum"));
                    InputsOK = false;
                }

                if (sde2ch1 == 0)
                {
                    ShoworHideConfig(false);
                    mtbSide2Ch1.BackColor = ErrorBackColor;
                    ToolTipInputError.SetToolTip(mtbSide2Ch1, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("ChannelNum"));
                    InputsOK = false;
                }

                //流路上下端数必须和
                if (!rdbConfigStChType.Checked)
                {
                    // A missing second-channel count is an error only while the side-1
                    // second-channel box of that exchanger is enabled. Both sides test that one
                    // box.
                    if (sde1ch2 == 0)
                    {
                        if ((hexNo == 1 && mtbConfigHEX1Side1Ch2.Enabled) || (hexNo == 2 && mtbConfigHEX2Side1Ch2.Enabled))
                        {
                            ShoworHideConfig(false);
                            mtbSide1Ch2.BackColor = ErrorBackColor;
                            ToolTipInputError.SetToolTip(mtbSide1Ch2, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("ChannelNum"));
                            InputsOK = false;
                        }
                    }

                    if (sde2ch2 == 0)
                    {
                        if ((hexNo == 1 && mtbConfigHEX1Side1Ch2.Enabled) || (hexNo == 2 && mtbConfigHEX2Side1Ch2.Enabled))
                        {
                            ShoworHideConfig(false);
                            mtbSide2Ch2.BackColor = ErrorBackColor;
                            ToolTipInputError.SetToolTip(mtbSide2Ch2, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("ChannelNum"));
                            InputsOK = false;
                        }
                    }

                    // The second-channel counts of the two sides may differ by at most 1. For
                    // example, 5 against 7 differs by 2 and is rejected.
                    if (Math.Abs(sde1ch2 - sde2ch2) > 1)
                    {
                        ShoworHideConfig(false);
                        mtbSide1Ch2.BackColor = ErrorBackColor;
                        mtbSide2Ch2.BackColor = ErrorBackColor;
                        ToolTipInputError.SetToolTip(mtbSide1Ch2, resHeat.GetString("invalidInputs"));
                        ToolTipInputError.SetToolTip(mtbSide2Ch2, resHeat.GetString("invalidInputs"));
                        InputsOK = false;
                    }

                    //判断是否流路是57，5和7
                    bool checkP2Ch = true;
                    // For an XGM050 plate with a two-letter channel type, the per-side total check
                    // below is skipped. The other checks still apply.
                    if ((hexNo == 1 && TailorModeObj.Inputs.PlateType.Contains("XGM050") && TailorModeObj.Inputs.ChannelType.Length == 2) || (hexNo == 2 && TailorModeObj.Inputs.ACHEX2PlateType.Contains("XGM050") && TailorModeObj.Inputs.ACHEX2ChannelType.Length == 2))
                    {
                        checkP2Ch = false;
                    }
                    // The side totals may differ by at most 1. For example, 10+5 against 9+5
                    // differs by 1 and passes, while 10+5 against 8+5 differs by 2 and fails.
                    if (Math.Abs(sde1ch2 + sde1ch1 - sde2ch1 - sde2ch2) > 1)
                    {
                        if (checkP2Ch)
                        {
                            ShoworHideConfig(false);
                            mtbSide1Ch2.BackColor = ErrorBackColor;
                            mtbSide2Ch2.BackColor = ErrorBackColor;
                            ToolTipInputError.SetToolTip(mtbSide1Ch2, resHeat.GetString("invalidInputs"));
                            ToolTipInputError.SetToolTip(mtbSide2Ch2, resHeat.GetString("invalidInputs"));
                            InputsOK = false;
                        }
                    }
                }

                //上下端数必须大小一致或者上端的总数比下端大1或大0
                if (Math.Abs(sde1ch1 - sde2ch1) > 1 || !checkPlateNumberMaxMin(sde1ch1, sde2ch1, sde1ch2, sde2ch2, hexNo))
                {
                    // The first-channel counts may differ by at most 1, and checkPlateNumberMaxMin
                    // must accept all four counts for this exchanger. Both conditions apply in
                    // every grouping mode.
                    ShoworHideConfig(false);
                    mtbSide1Ch1.BackColor = ErrorBackColor;
                    mtbSide2Ch1.BackColor = ErrorBackColor;
                    ToolTipInputError.SetToolTip(mtbSide1Ch1, resHeat.GetString("invalidInputs"));
                    ToolTipInputError.SetToolTip(mtbSide2Ch1, resHeat.GetString("invalidInputs"));
                    InputsOK = false;
                }

                //2程差异化过程中，如果存在内部流路是57获者10，则需要是0，需要steam split
                if (hexNo == 1 && TailorModeObj.Inputs.PassNumber1 == 2 && cbConfigHEX1Side1Pass1.Text != "1")
                {
                    // For exchanger 1 with two passes, a pass combo other than "1", and a mixed
                    // channel type, both sides must match exactly per channel. For example, 10/10
                    // and 5/5 pass, while 10/9 fails.
                    if ((TailorModeObj.Inputs.ChannelType.Contains("H") && (TailorModeObj.Inputs.ChannelType.Contains("L") || TailorModeObj.Inputs.ChannelType.Contains("M"))) || (TailorModeObj.Inputs.ChannelType.Contains("L") && TailorModeObj.Inputs.ChannelType.Contains("M")))
                    {
                        if (sde1ch1 != sde2ch1 || sde1ch2 != sde2ch2)
                        {
                            ShoworHideConfig(false);
                            mtbSide1Ch1.BackColor = ErrorBackColor;
                            mtbSide2Ch1.BackColor = ErrorBackColor;
                            mtbSide1Ch2.BackColor = ErrorBackColor;
                            mtbSide2Ch2.BackColor = ErrorBackColor;
                            ToolTipInputError.SetToolTip(mtbSide1Ch1, resHeat.GetString("invalidInputs"));
                            ToolTipInputError.SetToolTip(mtbSide2Ch1, resHeat.GetString("invalidInputs"));
                            ToolTipInputError.SetToolTip(mtbSide1Ch2, resHeat.GetString("invalidInputs"));
                            ToolTipInputError.SetToolTip(mtbSide2Ch2, resHeat.GetString("invalidInputs"));
                            InputsOK = false;
                        }
                    }
                }

                // InputsOK is shared with SetHeatExchangerInputs, so an earlier failure also stops
                // here. Counts, the side flag, the properties call and the errMessage check are
                // then all skipped.
                if (!InputsOK)
                {
                    return;
                }

                //配置输入部分
                if (hexNo == 1)
                {
                    TailorModeObj.Inputs.chP1S1 = sde1ch1;
                    TailorModeObj.Inputs.chP1S2 = sde2ch1;
                    // For exchanger 1 with pass combo "2" and no mixed grouping, the second-pass
                    // counts repeat the first pass. Exchanger 2 stores its four counts as read.
                    if (cbConfigHEX1Side1Pass1.Text == "2" && !rdbConfigMixedChType.Checked)
                    {
                        TailorModeObj.Inputs.chP2S1 = sde1ch1;
                        TailorModeObj.Inputs.chP2S2 = sde2ch1;
                    }
                    else
                    {
                        TailorModeObj.Inputs.chP2S1 = sde1ch2;
                        TailorModeObj.Inputs.chP2S2 = sde2ch2;
                    }
                }
                else
                {
                    TailorModeObj.Inputs.ACHEX2chP1S1 = sde1ch1;
                    TailorModeObj.Inputs.ACHEX2chP1S2 = sde2ch1;
                    TailorModeObj.Inputs.ACHEX2chP2S1 = sde1ch2;
                    TailorModeObj.Inputs.ACHEX2chP2S2 = sde2ch2;
                }

                //是否side1是多通道端，比较串联路数

                bool side1MoreChannel = side1WithMoreChannel;

                // Side 1 is the larger side only when its total is strictly greater. A tie such as
                // 10+5 against 10+5 gives false. The side1WithMoreChannel start value is always
                // overwritten here.
                if (sde1ch1 + sde1ch2 > sde2ch1 + sde2ch2)
                {
                    side1MoreChannel = true;
                }
                else
                {
                    side1MoreChannel = false;
                }

                if (hexNo == 1)
                {
                    TailorModeObj.Inputs.side1MoreChannel = side1MoreChannel;
                }
                else
                {
                    TailorModeObj.Inputs.ACHEX2side1MoreChannel = side1MoreChannel;
                }
            }
            else
            {
                if (hexNo == 1)
                {
                    TailorModeObj.Inputs.side1MoreChannel = side1WithMoreChannel;
                }
                else
                {
                    TailorModeObj.Inputs.ACHEX2side1MoreChannel = side1WithMoreChannel;
                }
            }


            //set heat exchanger's properties
            TailorModeObj.Inputs.hadCallProperties = false;
            TailorModeObj.Inputs.maxOpressMCF = "Auto";
            SetHeatExchangerInputsProperties(hexNo, plateThickness, plateMaterial, conSize, 0);


            // A non-empty errMessage left by the properties call is itself used as the resource
            // key for the error text, and it clears InputsOK.
            if (TailorModeObj.Inputs.errMessage != "")
            {
                InputsOK = false;
                MessageBox.Show(resHeat.GetString(TailorModeObj.Inputs.errMessage),
                    resHeat.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
    }
}
