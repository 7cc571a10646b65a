/*
 * Builds the saved-duty record from this screen's controls and handles the screen's grid, combo
 * and panel events. SetupSaveDuty reads each input control, turns selections into string codes,
 * and writes them into the object returned by Duty.GetInstance. SaveDuty runs it and then opens
 * the save dialog. GetLanguageLabelFromSaved goes the other way for the language code and also
 * switches the thread's UI culture. The two result grids record which one is active in
 * dgvSelectIndex, and the MC combo handlers use that value to pick SelectedResult or
 * SelectedResult1. The flags LMTDcalc, colorChange, isLoadFileWithSolution and
 * mcFrameMatFollowingDesignP decide which refresh work a handler runs.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.

Forms;
using System.Drawing;

using CalculationLibrary;
using eQuotation;
using System.Runtime.CompilerServices;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.IO.Compression;

using Excel = Microsoft.Office.Interop.Excel;
#endregion
 

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// setup Duty value
        /// </summary>
        public void SetupSaveDuty(bool saveViaDutyFunc)
        {
            // The method fills fields on the object returned by GetInstance and does not clear it
            // first. On branches where a field is not assigned (no mode radio checked, a 2AC box
            // unchecked), that field keeps whatever value the object already had.
            Duty duty = Duty.GetInstance();
            // The flag is stored as a "1"/"0" string, like every other boolean on the record.
            // SaveDuty passes true.
            duty.saveViaDutyFunc = saveViaDutyFunc ? "1" : "0";

            // The duty type is written as "AppType(HeatExchangerType)", for example "A(B)" when
            // AppType is "A" and HeatExchangerType is "B".
            duty.DutyType = string.Format("{0}({1})", this.AppType, this.HeatExchangerType);

            // "0" is the code for any culture that matches none of the listed prefixes, so English
            // and unknown languages both save as "0".
            duty.Language = "0";
            string currenLaguage = Language.CurrentLanguageSystem.ToString();
            string[] 
                languages = new string[]{"zh", "ru", "pl", "hu", "de", "fr", "it", "es", "pt", "ko", "ja", "lt", "uk", "sr", "cs", "sk"};
            // The code is the list position plus one, so "zh" gives "1" and "sk" gives "16". The
            // loop has no break, so if the culture name contains more than one entry, the last
            // match wins. For "de-DE", "de" matches at index 4 and the saved code is "5".
            // GetLanguageLabelFromSaved reads these codes back.
            for (int i = 0; i < languages.Length; i++)
            {
                // The test is Contains, not StartsWith, so a code anywhere in the culture name
                // counts as a match.
                if (currenLaguage.Contains(languages[i]))
                {
                    duty.Language = (i + 1).ToString();
                }
            }

            //save units system
            duty.Unit = ((int)FormUnits.CurrentUnitsSystem).ToString();
            // The unit names come from a new FormUnits instance, so they reflect whichever units
            // system that form reports at the moment of saving.
            FormUnits fu = new FormUnits();
            duty.UnitCollection = new UnitCollection()
            {
                Area = fu.getUnitsName("Area"),
                Density = fu.getUnitsName("Density"),
                FoulingFactor = fu.getUnitsName("Foul"),
                HeatExchangerCoefficient = fu.getUnitsName("HTC"),
                HeatFlux = fu.getUnitsName("HeatFlux"),
                Length = fu.getUnitsName("Length"),
                Load = fu.getUnitsName("Load"),
                MassFlowRate = fu.getUnitsName("MassFlowRate"),
                Pressure = fu.getUnitsName("Pressure"),
                PressureDrop = fu.getUnitsName("PressureDrop"),
                SpecificEnergy = fu.getUnitsName("SpecificEnergy"),
                SpecificHeatCapacity = fu.getUnitsName("SpecificHeatCapacity"),
                Temperature = fu.getUnitsName("Temp"),
                TemperatureDifference = fu.getUnitsName("TempDiff"),
                ThermalConcuctivity = fu.getUnitsName("ThermalConductivity"),
                Velocity = fu.getUnitsName("Velocity"),
                Viscocity = fu.getUnitsName("Viscosity"),
                Volume = fu.getUnitsName("Volume"),
                VolumetricFlowRate = fu.getUnitsName("VolumetricFlowRate"),
                Weight = fu.getUnitsName("Weight")
            };

            //save mode
            if (this.rdbDesign.Checked)
            {
                // The mode codes are Design "0", Rating "1" and Performance "2". They do not
                // follow the order of the checks below.
                duty.Mode = 0.ToString();
            }

            if (this.rdbPerformance.Checked)
            {
                duty.Mode = 2.ToString();
            }
            if (this.rdbRating.Checked)
            {
                duty.Mode = 1.ToString();
            }

            //save configuration

            if (this.rdbConfigNormalCalc.Checked)
            {
                // The configuration code is "0" for the normal calculation, "1" for 2AC and "2"
                // for simple 2AC.
                duty.isNormalor2AC = "0";
            }
            if (this.rdbConfig2AC.Checked)
            {
                duty.isNormalor2AC = "1";

                // The 2AC sub-options are written only as "1" when checked. An unchecked box
                // leaves the existing value on the record untouched.
                if (this.checkBoxConfig2AC1HEX.Checked)
                {
                    duty.One2passHEX = "1";
                }
                if (this.checkBoxConfig2AC2HEX.Checked)
                {
                    duty.Separated1passHex = "1";
                }
            }

            // Simple 2AC stores its own flow-type index and keeps the flow rate and pressure drop
            // only when they are user input, using the same result-colour rule as the temperatures
            // below.
            if (this.rdbConfig2ACSimple.Checked)
            {
                duty.isNormalor2AC = "2";
                // SelectedIndex is -1 when nothing is selected, so "-1" can be saved here. The
                // same holds for every SelectedIndex written in this method.
                duty.isMassFlowAC = this.cbFlowRateAC.SelectedIndex.ToString();

                string flowrateAC = "";
                if (this.mtbFlowRateAC.Text != "" && this.mtbFlowRateAC.ForeColor != resultTextBoxForeColor)
                    flowrateAC = this.mtbFlowRateAC.Text;
                duty.FlowRateAC = flowrateAC;

                string maxDPAC = "";
                if (this.mtbMaxPressDropAC.Text != "" && this.mtbMaxPressDropAC.ForeColor != resultTextBoxForeColor)
                    maxDPAC = this.mtbMaxPressDropAC.Text;
                duty.MaxDPAC = maxDPAC;
            }


            // The channel-type codes are symmetric "0", asymmetric "1" and mixed "2".
            if (this.rdbConfigStChType.Checked)
            {
                duty.CalcChType = "0";
            }
            if (this.rdbConfigAsyChType.Checked)
            {
                duty.CalcChType = "1";
            }
            if (this.rdbConfigMixedChType.Checked)
            {
                duty.CalcChType = "2";
            }

            // A disabled performance-mode combo always saves "0", whatever index it still shows.
            duty.PerformanceMode = "0";

            if (this.cbPerformanceMode.Enabled)
            {
                duty.PerformanceMode = this.cbPerformanceMode.SelectedIndex.ToString();
            }

            //save  Configure
            string HeatExchanger = cbHeatExchanger.Text;
            // The combo shows localized text for the optimum choices. The code splits that text
            // into its localized prefix and a trailing label so the prefix can be looked up again
            // as a resource key.
            string defaultItemName = resHeat.GetString("Optimum");
            string defaultItemStand = resHeat.GetString("Optimum-Standard");
            string defaultItemOri = "";
            string newLabel = "";
            // The standard variant is checked first, so it wins whenever the text contains both
            // localized strings.
            if (HeatExchanger.Contains(defaultItemStand))
            {
                // Substring takes the prefix by length only. For text "P-suffix" with localized
                // prefix "P", defaultItemOri is "P" and newLabel is "-suffix".
                defaultItemOri = HeatExchanger.Substring(0, defaultItemStand.Length);
                newLabel = HeatExchanger.Substring(defaultItemStand.Length);
            }
            else if (HeatExchanger.Contains(defaultItemName))
            {
                defaultItemOri = HeatExchanger.Substring(0, defaultItemName.Length);
                newLabel = HeatExchanger.Substring(defaultItemName.Length);
            }
            // The text is rewritten only when something follows the prefix. A bare optimum entry,
            // or text without either string, is saved exactly as displayed.
            if (newLabel != "")
            {
                HeatExchanger = resHeat.GetString(defaultItemOri) + newLabel;
            }
            // When wPrice1 is 0, ";wp" is appended, so a heat exchanger "N" saves as "N;wp".
            duty.HeatExchanger = wPrice1 == 0 ? string.Format("{0};wp", HeatExchanger) : HeatExchanger; // save weight price for compatiable considergation 

            // Heat exchanger 2 repeats the same split, but it rewrites only when the trailing
            // label contains "X" or "TR". Any other suffix leaves the displayed text unchanged.
            string HeatExchanger2 = cbHeatExchanger2.Text;
            string defaultItemName2 = resHeat.GetString("Optimum");
            string defaultItemStand2 = resHeat.GetString("Optimum-Standard");
            string defaultItemOri2 = "";
            string newLabel2 = "";
            if (HeatExchanger2.Contains(defaultItemStand2))
            {
                defaultItemOri2 = HeatExchanger2.Substring(0, defaultItemStand2.Length);
                newLabel2 = HeatExchanger2.Substring(defaultItemStand2.Length);
            }
            else if (HeatExchanger2.Contains(defaultItemName2))
            {
                defaultItemOri2 = HeatExchanger2.Substring(0, defaultItemName2.Length);
                newLabel2 = HeatExchanger2.Substring(defaultItemName2.Length);
            }
            if (newLabel2.Contains("X") || newLabel2.Contains("TR"))
            {
                HeatExchanger2 = resHeat.GetString(defaultItemOri2) + newLabel2;
            }
            // The second exchanger gets the ";wp" marker on the same rule, but it uses wPrice2.
            duty.HeatExchanger2 = wPrice2 == 0 ? string.Format("{0};wp", HeatExchanger2) : HeatExchanger2; // save weight price for compatiable considergation 

            // The name from GetFluidName must have at least two characters. Otherwise Substring
            // throws ArgumentOutOfRangeException.
            string tempStr = cbFluid1.Text; //get fluid define fluid info
            tempStr = GetFluidName(tempStr);
            // The last two characters are dropped, so "Water(L)" would save as "Water(".
            tempStr = tempStr.Substring(0, tempStr.Length - 2); //delete phase description: (L) or (V)
            duty.Fluid1 = tempStr;

            string tempStr2 = cbFluid2.Text; //get fluid define fluid info
            tempStr2 = GetFluidName(tempStr2);
            tempStr2 = tempStr2.Substring(0, tempStr2.Length - 2); //delete phase description: (L) or (V)
            duty.Fluid2 = tempStr2;

            string tempStr3 = cbPhase1.Text;
            // Translation runs unless the UI is English with no previous language recorded. Empty
            // phase text is never looked up.
            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                if (tempStr3 != "")
                {
                    tempStr3 = resHeat.GetString(tempStr3, Language.CurrentLanguageSystem);
                }
            }

            duty.Phase1 = tempStr3;

            string tempStr4 = cbPhase2.Text;
            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                if (tempStr4 != "")
                {
                    tempStr4 = resHeat.GetString(tempStr4, Language.CurrentLanguageSystem);
                }
            }
            duty.Phase2 = tempStr4;

            duty.Pressure1 = mtbGasPressure1.Text;

            duty.Pressure2 = mtbGasPressure2.Text;

            duty.Concentration1 = mtbConcentration1.Text;

            duty.Concentration2 = mtbConcentration2.Text;

            string tempStr5 = "";

            if (this.mtbLoad.Text != "" && this.mtbLoad.ForeColor != resultTextBoxForeColor)
                tempStr5 = this.mtbLoad.Text;

            duty.Load = tempStr5;

            string tempStr6 = "";
            if (this.mtbMargin.Text != "" && this.mtbMargin.ForeColor != resultTextBoxForeColor)
                tempStr6 = this.mtbMargin.Text.ToString();

            duty.Margin = tempStr6;

            // The temperatures, like Load and the flows, keep only user input. A result-coloured
            // or empty box saves "" and clears the previous value on the record.
            if (this.mtbInletTemp1.Text != "" && this.mtbInletTemp1.ForeColor != resultTextBoxForeColor)
                duty.InletTemp1 = this.mtbInletTemp1.Text;
            else
                duty.InletTemp1 = "";

            if (this.mtbInletTemp2.Text != "" && this.mtbInletTemp2.ForeColor != resultTextBoxForeColor)
                duty.InletTemp2 = this.mtbInletTemp2.Text;
            else
                duty.InletTemp2 = "";

            if (this.mtbOutletTemp1.Text != "" && this.mtbOutletTemp1.ForeColor != resultTextBoxForeColor)
                duty.OutletTemp1 = this.mtbOutletTemp1.Text;
            else
                duty.OutletTemp1 = "";

            if (this.mtbOutletTemp2.Text != "" && this.mtbOutletTemp2.ForeColor != resultTextBoxForeColor)
                duty.OutletTemp2 = this.mtbOutletTemp2.Text;
            else
                duty.OutletTemp2 = "";

            // Both flow-type indices are assigned here, before the 2AC flow-rate fields further
            // down copy them, so this order must be kept.
            duty.IsMassFlowRate1 = this.cbFlowRate1.SelectedIndex.ToString();
            duty.IsMassFlowRate2 = this.cbFlowRate2.SelectedIndex.ToString();

            string tempStr7 = "";
            if (this.mtbFlowSide1.Text != "" && this.mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                tempStr7 = this.mtbFlowSide1.Text;

            duty.FlowRate1 = tempStr7;
            tempStr7 = "";

            if (this.mtbFlowSide2.Text != "" && this.mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                tempStr7 = this.mtbFlowSide2.Text;

            duty.FlowRate2 = tempStr7;

            string tempStr8 = "";

            if (this.mtbPressDrop1.Text != "" && this.mtbPressDrop1.ForeColor != resultTextBoxForeColor)
                tempStr8 = this.mtbPressDrop1.Text;

            duty.MaxDP1 = tempStr8;
            tempStr8 = "";

            if (this.mtbPressDrop2.Text != "" && this.mtbPressDrop2.ForeColor != resultTextBoxForeColor)
                tempStr8 = this.mtbPressDrop2.Text;

            duty.MaxDP2 = tempStr8;

            // Pass-number text containing "1" or "2" is saved as shown. Only other entries,
            // presumably words, are run through the resource lookup in non-English sessions.
            string tempStr10 = cbPassNumber1.Text;
            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                if (!tempStr10.Contains("1") && !tempStr10.Contains("2"))
                {
                    tempStr10 = resHeat.GetString(tempStr10, Language.CurrentLanguageSystem);
                }
            }

            duty.PassNumber1 = tempStr10;

            string tempStr11 = cbPassNumber2.Text;
            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                if (!tempStr11.Contains("1") && !tempStr11.Contains("2"))
                {
                    tempStr11 = resHeat.GetString(tempStr11, Language.CurrentLanguageSystem);
                }
            }

            duty.PassNumber2 = tempStr11;

            // The plate numbers and the HEX channel layout fields below are copied as raw control
            // text, with no result-colour filter and no translation.
            duty.PlateNumber = this.cbPlateNumber.Text;

            duty.PlateNumber2 = this.cbPlateNumber2.Text;

            duty.HEX1Side1Pass1 = this.cbConfigHEX1Side1Pass1.Text;
            duty.HEX1Side1Ch1 = this.mtbConfigHEX1Side1Ch1.Text;
            duty.HEX1Side1Type1 = this.cbConfigHEX1Side1Type1.Text;
            duty.HEX1Side1Pass2 = this.cbConfigHEX1Side1Pass2.Text;
            duty.HEX1Side1Ch2 = this.mtbConfigHEX1Side1Ch2.Text;
            duty.HEX1Side1Type2 = this.cbConfigHEX1Side1Type2.Text;
            duty.HEX1Side2Pass1 = this.cbConfigHEX1Side2Pass1.Text;
            duty.HEX1Side2Ch1 = this.mtbConfigHEX1Side2Ch1.Text;
            duty.HEX1Side2Type1 = this.cbConfigHEX1Side2Type1.Text;
            duty.HEX1Side2Pass2 = this.cbConfigHEX1Side2Pass2.Text;
            duty.HEX1Side2Ch2 = this.mtbConfigHEX1Side2Ch2.Text;
            duty.HEX1Side2Type2 = this.cbConfigHEX1Side2Type2.Text;


            duty.HEX2Side1Pass1 = this.cbConfigHEX2Side1Pass1.Text;
            duty.HEX2Side1Ch1 = this.mtbConfigHEX2Side1Ch1.Text;
            duty.HEX2Side1Type1 = this.cbConfigHEX2Side1Type1.Text;
            duty.HEX2Side1Pass2 = this.cbConfigHEX2Side1Pass2.Text;
            duty.HEX2Side1Ch2 = this.mtbConfigHEX2Side1Ch2.Text;
            duty.HEX2Side1Type2 = this.cbConfigHEX2Side1Type2.Text;
            duty.HEX2Side2Pass1 = this.cbConfigHEX2Side2Pass1.Text;
            duty.HEX2Side2Ch1 = this.mtbConfigHEX2Side2Ch1.Text;
            duty.HEX2Side2Type1 = this.cbConfigHEX2Side2Type1.Text;
            duty.HEX2Side2Pass2 = this.cbConfigHEX2Side2Pass2.Text;
            duty.HEX2Side2Ch2 = this.mtbConfigHEX2Side2Ch2.Text;
            duty.HEX2Side2Type2 = this.cbConfigHEX2Side2Type2.Text;

            // The 2AC calculation mode is saved as an index. The heat-load percentages and per-HEX
            // margins are copied as raw text, even when empty.
            duty.TwoACCalcMode = this.cb2ACCalcMode.SelectedIndex.ToString();
            duty.TwoACHeatLoad1Per = this.mtb2ACHeatLoad1Per.Text;
            duty.TwoACHeatLoad2Per = this.mtb2ACHeatLoad2Per.Text;

            // The checkbox EnabledChanged handlers further down clear this box whenever it is
            // disabled, so a disabled option always saves "0".
            duty.is2ACeachMargin = this.checkBox2ACeachMargin.Checked ? "1" : "0";

            duty.TwoACeachMargin1 = this.mtb2ACeachMargin1.Text;
            duty.TwoACeachMargin2 = this.mtb2ACeachMargin2.Text;

            duty.is2ACeachDP = this.checkBox2ACeachDP.Checked ? "1" : "0";
            duty.TwoACHex1maxDPH = this.mtb2ACHEX1HmaxDP.Text;
            duty.TwoACHex1maxDPC = this.mtb2ACHEX1CmaxDP.Text;
            duty.TwoACHex2maxDPH = this.mtb2ACHEX2HmaxDP.Text;
            duty.TwoACHex2maxDPC = this.mtb2ACHEX2CmaxDP.Text;

            duty.TwoACCirculHWTin = this.mtb2ACCirculHWTin.Text;
            duty.TwoACCirculHWGin = this.mtb2ACCirculHWGin.Text;
            duty.TwoACCirculHWGinPer = this.mtb2ACCirculHWGinPer.Text;
            duty.TwoACCenterHeatingTin = this.mtb2ACCenterHeatingTin.Text;
            duty.TwoACCenterHeatingGin = this.mtb2ACCenterHeatingGin.Text;
            // The hotter side's mass-or-volume choice goes to central heating and the other side's
            // choice goes to circulation. When side1isHotter is false, side 2 supplies the
            // central-heating value.
            duty.TwoACCenterHeatingFlowRate = this.side1isHotter ? duty.IsMassFlowRate1 : duty.IsMassFlowRate2;
            duty.TwoACCirculationFlowRate = this.side1isHotter ? duty.IsMassFlowRate2 : duty.IsMassFlowRate1;


            string tempStr13 = this.cbPricelist.Text;
            duty.Pricelist = tempStr13;


            // Each fouling factor keeps only user input. The two values are then joined with ";",
            // so input only on side 1 saves as "x;".
            string tempStr14 = "";
            string tempStr15 = "";
            if (this.mtbFoulingFactor.Text != "" && this.mtbFoulingFactor.ForeColor != resultTextBoxForeColor)
                tempStr14 = this.mtbFoulingFactor.Text;

            if (this.mtbFoulingFactor2.Text != "" && this.mtbFoulingFactor2.ForeColor != resultTextBoxForeColor)
                tempStr15 = this.mtbFoulingFactor2.Text;

            duty.Fouling = string.Format("{0};{1}", tempStr14, tempStr15);

            // IsCocurrent is "1" exactly when rdbCounter is checked, otherwise "0".
            string tempStr16 = "0";
            if (this.rdbCounter.Checked)
            {
                tempStr16 = "1";
            }

            duty.IsCocurrent = tempStr16;

            string tempStr17 = "0";
            // IsParallel is "1" only for connection-mode index 1. Every other index, including -1,
            // saves "0".
            if (this.cbUnitsConnectionMode.SelectedIndex == 1)
            {
                tempStr17 = "1";
            }

            duty.IsParallel = tempStr17;

            duty.MaxUnits = this.cbUnitNumber.Text;

            string tempStr18 = "0";
            // The height and width limits are saved as raw text whether or not the size-limitation
            // box is checked.
            if (this.checkBoxSizeLimitation.Checked)
            {
                tempStr18 = "1";
            }

            duty.isSizeLimitation = tempStr18;


            duty.heightLimitation = this.mtbLimitHeight.Text;
            duty.widthLimitation = this.mtbLimitWidth.Text;

            string tempStr19 = cbPlateMaterial.Text;
            // The localized "Auto" item is replaced by the fixed key "Auto", so the record does
            // not depend on the UI language. Plate thickness, gasket, delivery concept,
            // certification and the connection fields below follow the same rule.
            if (resHeat.GetString("Auto") == tempStr19)
            {
                tempStr19 = "Auto";
            }
            duty.PlateMaterial = tempStr19;



            // The thickness flag and the thickness text are saved separately. The text is stored
            // even when the flag is "0".
            string tempStr20 = "0";
            if (this.checkBoxPlateThickness.Checked)
            {
                tempStr20 = "1";
            }

            duty.isPlateThickness = tempStr20;




            string tempStr21 = cbPlateThickness.Text;

            {
                if (resHeat.GetString("Auto") == tempStr21)
                {
                    tempStr21 = "Auto";
                }
            }

            duty.PlateThickness = tempStr21;

            string tempStr22 = cbGasketMaterial.Text;
            if (resHeat.GetString("Auto") == tempStr22)
            {
                tempStr22 = "Auto";
            }
            duty.GasketMaterial = tempStr22;


            string tempStr23 = cbDeliveryCon.Text;
            if (resHeat.GetString("Auto") == tempStr23)
            {
                tempStr23 = "Auto";
            }
            duty.DeliveryConcept = tempStr23;


            string tempStr25 = cbCertification.Text;

            {
                if (resHeat.GetString("Auto") == tempStr25)
                {
                    tempStr25 = "Auto";
                }
            }
            duty.ApproveType = tempStr25;

            // The design pressures, design temperatures and port velocity are copied as typed,
            // with no result-colour filter.
            duty.MaxDesignPressureSide1 = this.mtbDesignPressureMax1.Text;

            duty.MaxDesignPressureSide2 = this.mtbDesignPressureMax2.Text;

            duty.MaxDesignTemp = this.mtbDesignTempMax.Text;

            duty.MinDesignTemp = this.mtbDesignTempMin.Text;
            duty.MaxPortVelocity = this.mtbMaxPortVel.Text;


            string tempStr27 = cbConnectionType.Text;
            if (resHeat.GetString("Auto") == tempStr27)
            {
                tempStr27 = "Auto";
            }
            duty.ConnectionType = tempStr27;



            string tempStr28 = cbConnectionSize.Text;
            if (resHeat.GetString("Auto") == tempStr28)
            {
                tempStr28 = "Auto";
            }

            duty.ConnectionSize = tempStr28;

            string tempStr29 = "0";
            if (checkBoxStandardPN.Checked)
            {
                tempStr29 = "1";
            }

            duty.isStandard = tempStr29;

            string tempStr30 = "0";
            if (checkBoxMixedAllowed.Checked)
            {
                tempStr30 = "1";
            }

            duty.isMixedAllowed = tempStr30;

            string tempStr31 = "0";
            if (checkBoxOneChannelMore.Checked)
            {
                tempStr31 = "1";
            }

            duty.isOneChannelMore = tempStr31;

            // Each of the three "one more / bigger" options saves a checkbox flag plus its combo's
            // index. The index is saved even when the flag is "0".
            string tempStr32 = cbConfigOneChannelMore.SelectedIndex.ToString();
            duty.OneChannelMore = tempStr32;

            string tempStr33 = "0";
            if (checkBoxHasBiggerConn.Checked)
            {
                tempStr33 = "1";
            }

            duty.isHasBiggestConn = tempStr33;

            string tempStr34 = cbConfigHasBiggerConn.SelectedIndex.ToString();
            duty.HasBiggestConn = tempStr34;

            string tempStr35 = "0";
            if (checkBoxHasBiggerGap.Checked)
            {
                tempStr35 = "1";
            }

            duty.isHasBiggestGap = tempStr35;

            string tempStr36 = cbConfigHasBiggerGap.SelectedIndex.ToString();
            duty.HasBiggestGap = tempStr36;

        }

        /// <summary>
        /// For save job
        /// </summary>
        public void SaveDuty()
        {
            // The record is filled before the dialog is created, so the dialog opens on the
            // current screen state.
            SetupSaveDuty(true);

            // ShowDialog blocks until the save dialog closes.
            FormSaveDuty formSaveDuty = new FormSaveDuty();      
            formSaveDuty.ShowDialog();
        }


        /// <summary>
        /// This turns a saved language code back into a UI culture and a label. As a side effect it
        /// changes the current thread's UI culture and the Language system, so it must run on the
        /// UI thread.
        /// </summary>
        private string GetLanguageLabelFromSaved(string languageNo)
        {
            // An unrecognized code leaves the culture unchanged and returns "0" rather than a
            // language name.
            string languageLabel = "0"; 
            switch (languageNo)
            {
                // Code "0" is the only label that is hard-coded. The others are read from the
                // parent form's language menu items.
                case "0":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = "English";
                    break;
                case "1":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CHS");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    // ParentForm must be a FormMain. A different parent throws
                    // InvalidCastException, and a missing parent throws NullReferenceException.
                    languageLabel = ((FormMain)this.ParentForm).chineseToolStripMenuItem.Text;
                    break;
                case "2":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).russianToolStripMenuItem.Text;
                    break;
                case "3":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pl-PL");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).polandToolStripMenuItem.Text;
                    break;
                case "4":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("hu-HU");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).hungarianToolStripMenuItem.Text;
                    break;
                case "5":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).germanToolStripMenuItem.Text;
                    break;
                case "6":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).frenchToolStripMenuItem.Text;
                    break;
                case "7":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it-IT");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).italianToolStripMenuItem.Text;
                    break;
                case "8":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).spanishToolStripMenuItem.Text;
                    break;
                case "9":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pt-PT");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).portugueseToolStripMenuItem.Text;
                    break;
                case "10":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ko-KR");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).koreanToolStripMenuItem.Text;
                    break;
                case "11":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).japaneseToolStripMenuItem.Text;
                    break;
                case "12":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("lt-LT");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).lithuanianToolStripMenuItem.Text;
                    break;
                case "13":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("uk-UA");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).ukrainianToolStripMenuItem.Text;
                    break;
                case "14":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("sr-Latn-RS");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).serbianToolStripMenuItem.Text;
                    break;
                case "15":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("cs-CZ");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).czechToolStripMenuItem.Text;
                    break;
                case "16":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("sk-SK");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).slovakToolStripMenuItem.Text;
                    break;
                // SetupSaveDuty writes codes "0" to "16" only, but "17" is also accepted here.
                case "17":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("bg-BG");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLabel = ((FormMain)this.ParentForm).bulgarianToolStripMenuItem.Text;
                    break;
            }
            return languageLabel;
        }

        /// <summary>
        /// A disabled per-AC margin box is forced to unchecked, so it cannot stay checked while it
        /// cannot be changed.
        /// </summary>
        private void checkBox2ACeachMargin_EnabledChanged(object sender, EventArgs e)
        {
            if (!this.checkBox2ACeachMargin.Enabled)
            {
                this.checkBox2ACeachMargin.Checked = false;
            }
        }

        /// <summary>
        /// This mirrors the margin handler for the per-AC pressure-drop option.
        /// </summary>
        private void checkBox2ACeachDP_EnabledChanged(object sender, EventArgs e)
        {
            if (!this.checkBox2ACeachDP.Enabled)
            {
                this.checkBox2ACeachDP.Checked = false;
            }
        }



        private void cbUnitNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This fires on every selection change while 2AC is active. It resets the displayed
            // count to "1", which SetupSaveDuty then stores as MaxUnits.
            if (this.rdbConfig2AC.Checked)
                this.cbUnitNumber.Text = "1";   // because there is something wrong of the 2AC calc for the unit bigger than 1
        }

        /// <summary>
        /// When the single-HEX option becomes unavailable in 2AC mode, the choice moves to the
        /// two-HEX option, so one of the two stays selected.
        /// </summary>
        private void checkBoxConfig2AC1HEX_EnabledChanged(object sender, EventArgs e)
        {
            if (!this.checkBoxConfig2AC1HEX.Enabled && this.rdbConfig2AC.Checked)
            {
                this.checkBoxConfig2AC1HEX.Checked = false;
                this.checkBoxConfig2AC2HEX.Checked = true;
            }
        }


        /// <summary>
        /// A click on a row that is already selected raises no SelectionChanged, so the click
        /// reruns the handler. Switching back to this grid then still activates it.
        /// </summary>
        private void DataGridViewSelection1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewSelection1_SelectionChanged(sender, e);
        }

        /// <summary>
        /// This stores the current 2AC inputs as defaults. The button beside it loads them back
        /// through ShowDefaultIn2AC.
        /// </summary>
        private void btn2ACSaveAsDefault_Click(object sender, EventArgs e)
        {
            SaveInputsValueIn2AC();
        }

        private void btn2ACUsetheDefault_Click(object sender, EventArgs e)
        {
            ShowDefaultIn2AC(false);
        }

        /// <summary>
        /// Selecting a row makes this grid the active one (dgvSelectIndex 1) and swaps the border
        /// and background styles with the second grid to show which one is active.
        /// </summary>
        private void DataGridViewSelection_SelectionChanged(object sender, EventArgs e)
        {
            
            if (DataGridViewSelection.SelectedRows.Count > 0)
            {
                dgvSelectIndex = 1;
                DataGridViewSelection.BorderStyle = BorderStyle.Fixed3D;
                DataGridViewSelection.BackgroundColor = SystemColors.Control;
                DataGridViewSelection1.BorderStyle = BorderStyle.None;
                DataGridViewSelection1.BackgroundColor = SystemColors.Window;
                
                // Rows whose second cell is empty are ignored, so styling changes but nothing is
                // recalculated.
                if (DataGridViewSelection.SelectedRows[0].Cells[1].Value != null)
                {                    
                    // LMTDcalc and colorChange are switched off while results are pushed into the
                    // inputs, then switched back on. Input-change logic that checks them is
                    // suppressed during this refresh.
                    LMTDcalc = false;

                    colorChange = false;

                    // While a file with a solution is being loaded, the tabs and inputs are not
                    // refreshed. The two flags are still reset to true afterwards.
                    if (!isLoadFileWithSolution)
                    {
                        UpdateTabControl(true, true, true);
                        CleanResultsOnInputs();
                        ShowResultsOnInputs();
                    }
                    LMTDcalc = true;
                    colorChange = true;                    
                }
            }
        }

        /// <summary>
        /// The second grid sets dgvSelectIndex to 2 and refreshes only the tab control. It does not
        /// push results into the input boxes or touch LMTDcalc or colorChange.
        /// </summary>
        private void DataGridViewSelection1_SelectionChanged(object sender, EventArgs e)
        {
            if (this.DataGridViewSelection1.SelectedRows.Count > 0)
            {
                dgvSelectIndex = 2;
                this.DataGridViewSelection1.BorderStyle = BorderStyle.Fixed3D;
                this.DataGridViewSelection1.BackgroundColor = SystemColors.Control;
                this.DataGridViewSelection.BorderStyle = BorderStyle.None;
                this.DataGridViewSelection.BackgroundColor = SystemColors.Window;

                // The second grid checks its third cell, not the second, to decide whether a row
                // holds a result.
                if (this.DataGridViewSelection1.SelectedRows[0].Cells[2].Value != null && !isLoadFileWithSolution)
                        UpdateTabControl(true, true, true);                  
            }
        }

        private void DataGridViewSelection_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewSelection_SelectionChanged(sender, e);
        }

        /// <summary>
        /// A click on the labels panel closes each open pop-up: the heat-exchanger tree and both
        /// fluid panels.
        /// </summary>
        private void panelLabels_Click(object sender, EventArgs e)
        {
            if(this.treeViewHeatExchanger.Visible)
            {
                this.treeViewHeatExchanger.Hide();
            }

            if(this.panelFluid1.Visible)
            {
                this.panelFluid1.Hide();
            }

            if(this.panelFluid2.Visible)
            {
                this.panelFluid2.Hide();
            }
        }

        /// <summary>
        /// The pop-ups are absolutely positioned at fixed heights (122 and 256). On resize only
        /// their X position is recomputed from panelInputs, with the second pop-up of each pair 88
        /// or 98 pixels to the right.
        /// </summary>
        private void panelDutyScreen_Resize(object sender, EventArgs e)
        {
            // treeViewHeatExchanger2 is moved here but is not among the pop-ups that
            // panelLabels_Click hides.
            this.treeViewHeatExchanger.Location = new Point(panelInputs.Location.X, 122);
            this.treeViewHeatExchanger2.Location = new Point(panelInputs.Location.X + 88, 122);
            this.panelFluid1.Location = new Point(panelInputs.Location.X, 256);
            this.panelFluid2.Location = new Point(panelInputs.Location.X + 98, 256);
        }

        private void cbMCFrameMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // dgvSelectIndex 1 selects the first grid's result. Any other value, including an
            // unset one, selects SelectedResult1.
            SinglePhaseHeatExchangerResults hexResult = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                hexResult = SelectedResult;
            }
            else
            {
               hexResult = SelectedResult1;
            }


            // The handler acts only when the combo text differs from the stored frame material, so
            // setting the same value again does nothing.
            if (hexResult.frameMaterial != cbMCFrameMaterial.Text)
            {
                hexResult.frameMaterial = cbMCFrameMaterial.Text;

                bool designPressureChanged = false;
                // Unless this change was itself triggered by the design-pressure combo, the
                // allowed maximum operating pressure is looked up for the new frame material, and
                // the design-pressure combo is moved to match it.
                if (!mcFrameMatFollowingDesignP)
                {
                    string plateType = hexResult.PlateType;
                    string channelType = hexResult.ChannelType;
                    int pass = hexResult.Side1PassNumber;
                    bool isStandard = hexResult.isstandardCalc;
                    int plate1 = hexResult.PlateNumber;
                    int plate2 = hexResult.PlateNumber2;

                    // Mixed channel types are reduced to their first letter before the product
                    // lookup. "HM" and "LM" become "H" and "L", and "HL" becomes "H" only in a
                    // non-standard calculation. A single-letter type is unchanged.
                    if ((channelType.Contains("H") && ((channelType.Contains("L") && !isStandard) || channelType.Contains("M"))) || (channelType.Contains("L") && channelType.Contains("M")))
                    {
                        channelType = channelType.Substring(0, 1);                       
                    }
                    string productN = query_DEN.getProductName(plateType, channelType,pass);

                    // The query receives the updated frameMaterial together with the result's
                    // plate, price and material data. Only its first value is used below.
                    List<string> maxOpressValue = query_DEN.getResultValueList(iseQCalc, isStandard, appID, HeatExchangerType, plantName, "HexMaxOpress", productN, plate1, plate2, 
                        hexResult.DEConcept, maxOpress, hexResult.plateThickness, hexResult.plateMaterial,
                        gasketMaterial, conType, conSize, hexResult.frameMaterial, true,
                        hexResult.concernPrice,hexResult.wPrice,true);
                    // The selection is moved only when the first value is non-empty and the list
                    // does not already contain the result's current maxOpressMCF.
                    if (maxOpressValue != null && maxOpressValue.Count > 0 && maxOpressValue[0] != null && maxOpressValue[0] != "" && !maxOpressValue.Contains(hexResult.maxOpressMCF))
                    {
                        // Items are matched by exact string equality. If no item equals the new
                        // value, designPressureChanged stays false.
                        for (int i = 0; i < this.cbMCDesignPressure.Items.Count; i++)//====find out if the maxPressure item is exsit in user 
                        {
                            if (this.cbMCDesignPressure.Items[i].ToString() == maxOpressValue[0])
                            {
                                designPressureChanged = true;
                                mcDesignPFollowingFrameMat = true;
                                // Setting SelectedIndex raises the pressure combo's
                                // SelectedIndexChanged right away. mcDesignPFollowingFrameMat is
                                // set before that, so the handler can see the change came from
                                // here.
                                this.cbMCDesignPressure.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
                // The cost is recomputed here only when no design-pressure change was made above.
                // Otherwise this handler leaves that work to the pressure change.
                if (mcFrameMatFollowingDesignP || !designPressureChanged)
                {
                    UpdateTotalCostFollowMC(hexResult, true);
                    if (!isLoadFileWithSolution)
                    {
                        UpdateTabControl(false, false, false);
                    }
                }
                // The follow flag is used once: it is cleared after every real frame-material
                // change.
                mcFrameMatFollowingDesignP = false;
            }
        }

        /// <summary>
        /// This is the packing counterpart of the frame handler. It has no design-pressure
        /// coupling, so the cost is always recomputed when the packing actually changes.
        /// </summary>
        private void cbMCPackingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SinglePhaseHeatExchangerResults hexResult = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                hexResult = SelectedResult;
            }
            else
            {
                hexResult = SelectedResult1;
            }
            if (hexResult.packing != cbMCPackingType.Text)
            {
                hexResult.packing = cbMCPackingType.Text;
                UpdateTotalCostFollowMC(hexResult, true);
                if (!isLoadFileWithSolution)
                {
                    UpdateTabControl(false, false, false);
                }
            }
        }

        /// <summary>
        /// A notice box appears each time the dimension-drawing results tab is selected, including
        /// when the user returns to it.
        /// </summary>
        private void TabControlDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.TabControlDetails.SelectedTab == tabDDResults)
            {
                string tempStr1 = resHeat.GetString("MessDimDate");
                string tempStr2 = resHeat.GetString("message");

                MessageBox.Show(tempStr1, tempStr2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// this happens after using selected item changed
        /// </summary>
        private void SetSelectedResultsItems(string selectedReHexName, string selectedReGroup, int selectedId)
        {
           
            List<string> itemN = new List<string>();
            itemN = query_DEN.getItemsFromResultsHexName(selectedReHexName);

            int[] channelNuber = new int[4];
            // The channel numbers come from the group together with the channel type at item 1.
            // The preallocated four-element array is replaced by the query's result.
            channelNuber = query_DEN.getChannelNumberFromGroup(selectedReGroup, itemN[1]);
            // selectedId 1 fills the first set of selection fields. Any other id fills the second
            // set.
            if (selectedId == 1)
            {
                selectedRePlateType = itemN[0];
                selectedReChannelType = itemN[1];
                selectedRePassNum = itemN[2];
                selectedReChannelNum = channelNuber;
            }
            else
            {
                selectedRePlateType2 = itemN[0];
                selectedReChannelType2 = itemN[1];
                selectedRePassNum2 = itemN[2];
                selectedReChannelNum2 = channelNuber;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This is the standard designer dispose: the container of components is released only
            // on an explicit Dispose and only when one was created, before the base Form cleans
            // up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
