/*
 * Drives a single-phase heat exchanger input form. It fills default values and the fluid lists,
 * and it tracks which temperatures the user has typed through the GivenT flags set on every text
 * change. It checks the inputs and copies them into the SinglePhaseHeatExchanger's Inputs. It then
 * runs the design, rating or performance calculation on that object and appends each output to the
 * shared results list. The constructors point the base field HeatExchangerInputsObj at that same
 * Inputs object, so base-class steps and this form write to one set of inputs. SetTempProfile
 * turns the four stored temperatures into hot and cold end labels for the profile display and
 * detects a temperature cross.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormSinglePhaseHeatExchanger : FormHeatExchanger
    {
        private int FlowRate1BaseLastTime;
        private int FlowRate2BaseLastTime;
        /// <summary>
        /// Calculation object for this form: its Inputs are filled by UpdateFluidState and
        /// SetHeatExchangerInputs, and its OutputsList is read after RunCalculationEngine.
        /// </summary>
        private SinglePhaseHeatExchanger SinglePhaseHeatExchangerObj;
        private bool IsSide1Ref, IsSide2Ref;

        private IContainer components;
        private Label lblPassNumber;
        protected MaskedTextBox mtbOutletTemp2;
        protected MaskedTextBox mtbInletTemp2;
        protected MaskedTextBox mtbOutletTemp1;
        protected Label lblOutletTemp;
        protected Label lblInletTemp;
        protected ComboBox comboBoxPassNumber1;
        protected ComboBox comboBoxPassNumber2;
        protected Label lblOutletTemp2Unit;
        protected Label lblInletTemp2Unit;
        protected Label lblOutletTemp1Unit;
        protected Label lblInletTemp1Unit;
        protected MaskedTextBox mtbInletTemp1;
        private MaskedTextBox mtbLMTD;
        private MaskedTextBox mtbNTU2;
        private MaskedTextBox mtbNTU1;
        protected Label lblNTU;

        #region Constructor
        public FormSinglePhaseHeatExchanger()
        {
            InitializeComponent();

            // The engine must exist before the next line reads its Inputs; without it
            // HeatExchangerInputsObj would stay unset for the base class.
            SinglePhaseHeatExchangerObj = new SinglePhaseHeatExchanger();
            HeatExchangerInputsObj = SinglePhaseHeatExchangerObj.Inputs;
        }
        /// <summary>
        /// Passes the five strings to the base form unchanged, then wires up the same calculation
        /// object as the parameterless constructor.
        /// </summary>
        public FormSinglePhaseHeatExchanger(string tmpAppType, string tmpHeatExchangerType, string tmpCustomer, string tmpReference, string tmpDorreviaRef)
            : base(tmpAppType, tmpHeatExchangerType, tmpCustomer, tmpReference, tmpDorreviaRef)
        {
            InitializeComponent();            
            
            SinglePhaseHeatExchangerObj = new SinglePhaseHeatExchanger();
            HeatExchangerInputsObj = SinglePhaseHeatExchangerObj.Inputs;
        }
        #endregion

        /// <summary>
        /// Seeds the defaults after the base form has set up its own: load 60, margin 0, fouling 0,
        /// side 1 from 100 to 80, side 2 from 40 to 50, and 50 for each pressure drop. Every value
        /// is formatted with the current unit format strings. The LMTD box is then refreshed so it
        /// matches these numbers.
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();
           
            mtbLoad.Text = (60).ToString(FormUnits.FormatLoad);
            mtbMargin.Text = (0).ToString(FormUnits.FormatMargin);
            mtbFoulingFactor.Text = (0).ToString(FormUnits.FormatFoul);

            mtbInletTemp1.Text = (100).ToString(FormUnits.FormatTemp);
            mtbOutletTemp1.Text = (80).ToString(FormUnits.FormatTemp);
            mtbInletTemp2.Text = (40).ToString(FormUnits.FormatTemp);
            mtbOutletTemp2.Text = (50).ToString(FormUnits.FormatTemp);

            mtbPressDrop1.Text = (50).ToString(FormUnits.FormatPressure);
            mtbPressDrop2.Text = (50).ToString(FormUnits.FormatPressure);
          
            ProfileType = HeatExchangerType;
            UpdateLMTD();
        }

        /// <summary>
        /// Rebuilds both fluid combo boxes from one list. The first four brine entries stay at the
        /// top in their original order. The remaining brines, all refrigerants and the user-defined
        /// gas and liquid fluids are sorted together and follow them. For example, brines
        /// [A,B,C,D,Z,E] plus refrigerant [M] give [A,B,C,D,E,M,Z].
        /// </summary>
        public override void UpdateUserDefinedFluidList()
        {
            base.UpdateUserDefinedFluidList();
            List<string> BriListCurrentLanguage = new List<string>();
            List<string> RefListCurrentLanguage = new List<string>();
            List<string> BriList = new List<string>();
            List<string> RefList = new List<string>();
            string tmpAppType = "GeneralFld";

            BriList = query_Bri.getBriList(tmpAppType);

            RefList = query_Ref.getRefList();

            // Names are translated one by one only when the system language is not en-US;
            // otherwise the database lists are used as they are.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < BriList.Count; i++)
                {
                    BriListCurrentLanguage.Add(GetFluidLanguage(BriList[i], Language.CurrentLanguageSystem));
                }
                for (int i = 0; i < RefList.Count; i++)
                {
                    RefListCurrentLanguage.Add(GetFluidLanguage(RefList[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                BriListCurrentLanguage = BriList;
                RefListCurrentLanguage = RefList;
            }

            List<string> SortedUserDefinedFluidList = new List<string>();
            // GetRange throws if the translated brine list has fewer than four entries, so the
            // list is expected to hold at least four.
            SortedUserDefinedFluidList = BriListCurrentLanguage.GetRange(0, 4);
            List<string> SortedBriListCurrentLanguage = BriListCurrentLanguage.GetRange(4, BriListCurrentLanguage.Count - 4);
            SortedBriListCurrentLanguage.AddRange(RefListCurrentLanguage);
            SortedBriListCurrentLanguage.AddRange(userDefinedFluidListGas);
            SortedBriListCurrentLanguage.AddRange(userDefinedFluidListLiquid);
            // Sort uses the default string comparer, so the order follows the current culture's
            // string comparison.
            SortedBriListCurrentLanguage.Sort();
            SortedUserDefinedFluidList.AddRange(SortedBriListCurrentLanguage);

            cbSide1Fluid.Items.Clear();
            AddComboBoxList(cbSide1Fluid, SortedUserDefinedFluidList);
            cbSide2Fluid.Items.Clear();
            AddComboBoxList(cbSide2Fluid, SortedUserDefinedFluidList);
            
            // Keeps the fluid chosen before the rebuild when it is still listed; otherwise falls
            // back to the first entry, so a non-empty box never ends up without a selection.
            if (cbSide1Fluid.Items.Count > 0)
            {
                if (cbSide1Fluid.Items.Contains(selectedFluidName1))
                {
                    cbSide1Fluid.Text = selectedFluidName1;                    
                }
                else
                {
                    cbSide1Fluid.SelectedIndex = 0;
                }
            }
            if (cbSide2Fluid.Items.Count > 0)
            {
                if (cbSide2Fluid.Items.Contains(selectedFluidName2))
                {
                    cbSide2Fluid.Text = selectedFluidName2;
                }
                else
                {
                    cbSide2Fluid.SelectedIndex = 0;
                }
            }
        }

        #region TextBoxes - Leave and Value Changed

        /// <summary>
        /// On leaving a temperature box, restores the normal back colour, then checks and reformats
        /// the text as a temperature. LMTD is recalculated only while LMTDcalc is set. The other
        /// three temperature boxes follow the same steps.
        /// </summary>
        private void mtbInletTemp1_Leave(object sender, EventArgs e)
        {
            mtbInletTemp1.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
            if (LMTDcalc) 
            {
                UpdateLMTD();
            }
        }

        private void mtbInletTemp2_Leave(object sender, EventArgs e)
        {
            mtbInletTemp2.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void mtbOutletTemp1_Leave(object sender, EventArgs e)
        {
            mtbOutletTemp1.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void mtbOutletTemp2_Leave(object sender, EventArgs e)
        {
            mtbOutletTemp2.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        /// <summary>
        /// Any edit first clears the result state of all fluid boxes. The inlet then counts as
        /// given only if it is non-empty and not drawn in resultTextBoxForeColor.
        /// </summary>
        private void mtbInletTemp1_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;
            // The fore colour is reset before the test below, so when colorChange is set an edited
            // box is no longer in the result colour and counts as given.
            if (colorChange) ResetTextBoxForeColor(mtb);
            ResetFluidTextBoxes();
            if (mtbInletTemp1.Text.Length > 0 && mtbInletTemp1.ForeColor != resultTextBoxForeColor)
            {
                GivenT1Fld1 = true;
            }
            else
            {
                GivenT1Fld1 = false;
            }
        }

        private void mtbInletTemp2_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;
            if (colorChange) ResetTextBoxForeColor(mtb);
            ResetFluidTextBoxes();
            if (mtbInletTemp2.Text.Length > 0 && mtbInletTemp2.ForeColor != resultTextBoxForeColor)
            {
                GivenT1Fld2 = true;
            }
            else
            {
                GivenT1Fld2 = false;
            }
        }

        private void mtbOutletTemp1_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;
            if (colorChange) ResetTextBoxForeColor(mtb);
            ResetFluidTextBoxes();
            // For side 1 the outlet counts as given whenever the selected fluid maps to brine ID
            // "Steam", even with an empty box. The displayed name goes through GetFluidLanguage
            // before the ID lookup.
            if ((mtbOutletTemp1.Text.Length > 0 && mtbOutletTemp1.ForeColor != resultTextBoxForeColor) || query_Bri.getBriID(GetFluidLanguage(cbSide1Fluid.Text, Language.CurrentLanguageSystem)) == "Steam")
            {
                GivenT2Fld1 = true;
            }
            else
            {
                GivenT2Fld1 = false;
            }
        }

        private void mtbOutletTemp2_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;
            if (colorChange) ResetTextBoxForeColor(mtb);
            ResetFluidTextBoxes();
            // Same rule as side 1: a side-2 fluid that maps to "Steam" marks the outlet as given
            // regardless of the box contents.
            if ((mtbOutletTemp2.Text.Length > 0 && mtbOutletTemp2.ForeColor != resultTextBoxForeColor) || query_Bri.getBriID(GetFluidLanguage(cbSide2Fluid.Text, Language.CurrentLanguageSystem)) == "Steam") 
            {
                GivenT2Fld2 = true;
            }
            else
            {
                GivenT2Fld2 = false;
            }
        }
        #endregion

        /// <summary>
        /// Orders the four stored temperatures into hot-side and cold-side values at the left and
        /// right ends, as numbers and as labelled strings. It sets IsCross when the end differences
        /// have opposite signs.
        /// </summary>
        protected override void SetTempProfile()
        {
            base.SetTempProfile();

            string TempLeftLower, TempRightLower;

            // Inputs hold base-unit temperatures, so each one is converted to the current display
            // unit before it is compared or shown.
            string tempBase = FormUnits.UnitsSystemList["Temp"];
            double InletTemp1 = FormUnits.ConvertFromBase(SinglePhaseHeatExchangerObj.Inputs.InletTemp1, tempBase);
            double OutletTemp1 = FormUnits.ConvertFromBase(SinglePhaseHeatExchangerObj.Inputs.OutletTemp1, tempBase);
            double InletTemp2 = FormUnits.ConvertFromBase(SinglePhaseHeatExchangerObj.Inputs.InletTemp2, tempBase);
            double OutletTemp2 = FormUnits.ConvertFromBase(SinglePhaseHeatExchangerObj.Inputs.OutletTemp2, tempBase);
            double TempDeltaLeft = 0, TempDeltaRight = 0;
            double TempLowerLeft_ForCompare=0, TempLowerRight_ForCompare= 0;

            // Side 1 is treated as hot when its inlet is above its outlet; otherwise side 2
            // becomes the hot side. The hot inlet always sits on the left.
            if (InletTemp1 > OutletTemp1)
            {
                // Every label, on both sides, uses the side-1 inlet unit text.
                TempHighLeft = InletTemp1.ToString(FormUnits.FormatTemp) + " " + lblInletTemp1Unit.Text;
                TempHighRight = OutletTemp1.ToString(FormUnits.FormatTemp) + " " + lblInletTemp1Unit.Text;
                TempLeftLower = InletTemp2.ToString(FormUnits.FormatTemp) + " " + lblInletTemp1Unit.Text;
                TempRightLower = OutletTemp2.ToString(FormUnits.FormatTemp) + " " + lblInletTemp1Unit.Text;

                THighLeft = InletTemp1;
                THighRight = OutletTemp1;
                TempLowerLeft_ForCompare = InletTemp2;
                TempLowerRight_ForCompare = OutletTemp2;
            }
            else
            {
                TempHighLeft = InletTemp2.ToString(FormUnits.FormatTemp) + " " + lblInletTemp1Unit.Text;
                TempHighRight = OutletTemp2.ToString(FormUnits.FormatTemp) + " " + lblInletTemp1Unit.Text;
                TempLeftLower = InletTemp1.ToString(FormUnits.FormatTemp) + " " + lblInletTemp1Unit.Text;
                TempRightLower = OutletTemp1.ToString(FormUnits.FormatTemp) + " " + lblInletTemp1Unit.Text;

                THighLeft = InletTemp2;
                THighRight = OutletTemp2;
                TempLowerLeft_ForCompare = InletTemp1;
                TempLowerRight_ForCompare = OutletTemp1;
            }
            // In counterflow the cold outlet sits at the same end as the hot inlet. For hot 100→80
            // and cold 40→50, the left difference is 100−50=50 and the right is 80−40=40.
            if (rdbCounter.Checked)
            {
                TempLowLeft = TempRightLower;
                TempLowRight = TempLeftLower;
                TempDeltaLeft = THighLeft - TempLowerRight_ForCompare;
                TempDeltaRight = THighRight - TempLowerLeft_ForCompare;
                TLowLeft = TempLowerRight_ForCompare;
                TLowRight = TempLowerLeft_ForCompare;
            }
            else
            {
                // In parallel flow both inlets are on the left. For hot 100→60 and cold 40→70, the
                // differences are 100−40=60 on the left and 60−70=−10 on the right.
                TempLowLeft = TempLeftLower;
                TempLowRight = TempRightLower;
                TempDeltaLeft = THighLeft - TempLowerLeft_ForCompare;
                TempDeltaRight = THighRight - TempLowerRight_ForCompare;
                TLowLeft = TempLowerLeft_ForCompare;
                TLowRight = TempLowerRight_ForCompare;
            }

            // A negative product means one end has the cold side above the hot side; in the
            // parallel example, 60×(−10)<0 gives a cross. A zero difference at either end gives
            // zero, which does not count as a cross.
            if (TempDeltaLeft * TempDeltaRight < 0)
            {
                IsCross = true;

                string tempVa;
                double tempB;

                // At the end with the negative difference, the high and low labels and values are
                // swapped, so the High fields always hold the larger temperature at each end.
                if (TempDeltaLeft < 0)
                {
                    tempVa = TempHighLeft;
                    TempHighLeft = TempLowLeft;
                    TempLowLeft = tempVa;

                    tempB = THighLeft;
                    THighLeft = TLowLeft;
                    TLowLeft = tempB;
                }
                else
                {
                    tempVa = TempHighRight;
                    TempHighRight = TempLowRight;
                    TempLowRight = tempVa;

                   tempB = THighRight;
                    THighRight = TLowRight;
                    TLowRight = tempB;
                }
            }
            else
            {
                IsCross = false;
            }
        }

        /// <summary>
        /// Extends the base reset to the four temperature boxes, so every edit in those boxes also
        /// clears their status.
        /// </summary>
        protected override void ResetFluidTextBoxes()
        {
            base.ResetFluidTextBoxes();

            ResetTextBoxStatus(mtbInletTemp1);
            ResetTextBoxStatus(mtbInletTemp2);
            ResetTextBoxStatus(mtbOutletTemp1);
            ResetTextBoxStatus(mtbOutletTemp2);
        }

        /// <summary>
        /// Validates inputs after the base check and fills plate numbers, LMTD, the primary-fluid
        /// flag, completeness warnings and pressure-drop limits. Any failed rule sets InputsOK to
        /// false.
        /// </summary>
        protected override void UpdateFluidState()
        {
           
            base.UpdateFluidState();

            if (mtbPlateNumber.Visible)
            {
                TextBoxPositiveIntCheck(mtbPlateNumber);
            }
            
            // Outside design mode a plate count is required. In design mode an empty box leaves
            // both plate numbers at 0.
            if ((!rdbDesign.Checked) && (mtbPlateNumber.Text.Length == 0))
            {
                InputsOK = false;
                ToolTipInputError.SetToolTip(mtbPlateNumber, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("NumofPlates"));
                mtbPlateNumber.BackColor = ErrorBackColor;
            }
            else
            {
                HeatExchangerInputsObj.PlateNumber = 0;
                HeatExchangerInputsObj.PlateNumber2 = 0;
                if (mtbPlateNumber.Text.Length > 0)
                {
                    HeatExchangerInputsObj.PlateNumber = Convert.ToInt32(mtbPlateNumber.Text);
                    // A count above PNumberMax is stored anyway; the box only gets the warning
                    // colour and a tooltip.
                    if (HeatExchangerInputsObj.PlateNumber > HeatExchangerInputsObj.PNumberMax)
                    {
                        mtbPlateNumber.BackColor = WarningBackColor;
                        string tmpStr = resHeat.GetString("plateNumberhigh") + " " + HeatExchangerInputsObj.PNumberMax.ToString();
                        ToolTipInputError.SetToolTip(mtbPlateNumber, tmpStr);
                    }
                    else
                    {
                        mtbPlateNumber.BackColor = NormalTextBoxBackColor;
                        ToolTipInputError.SetToolTip(mtbPlateNumber, "");
                    }
                }

                // With two passes on either side, the count is rounded up to even and halved, and
                // both sides get the result: 7 gives 8, then 4 and 4, while 0 stays 0.
                if ((comboBoxPassNumber1.Text == "2") || (comboBoxPassNumber2.Text == "2"))
                {
                    HeatExchangerInputsObj.PlateNumber = HeatExchangerInputsObj.PlateNumber + (HeatExchangerInputsObj.PlateNumber % 2 > 0 ? 1 : 0);
                    HeatExchangerInputsObj.PlateNumber = HeatExchangerInputsObj.PlateNumber / 2;
                    HeatExchangerInputsObj.PlateNumber2 = HeatExchangerInputsObj.PlateNumber;
                }
            }


            // The steps below run only when all earlier checks passed.
            if (InputsOK)
            {
                string tmpStr = "";

                UpdateLMTD();

                // Fluid A is primary only when side 1's inlet is strictly hotter; equal inlets
                // make side 2 primary.
                if (SinglePhaseHeatExchangerObj.Inputs.InletTemp1 > SinglePhaseHeatExchangerObj.Inputs.InletTemp2)
                {
                    SinglePhaseHeatExchangerObj.Inputs.fldAprimary = true;
                }
                else
                {
                    SinglePhaseHeatExchangerObj.Inputs.fldAprimary = false;
                }
                SinglePhaseHeatExchangerObj.Inputs.ProfileType = ProfileType;

                // Only rating and design run the completeness checks below; other modes skip to
                // the performance and pressure-drop steps.
                if ((!rdbRating.Checked) && (!rdbDesign.Checked))
                {
                }
                else
                {
                    // Fails at once when no load is given and neither side has all three of inlet,
                    // outlet and flow. Every missing box is flagged and the method returns. If
                    // side 2 has all three, this test is false even when side 1 lacks its flow.
                    if ((!GivenLoad) && (!GivenT1Fld1 || !GivenT2Fld1 || !GivenMassFlowFld1) && (!GivenT1Fld2 || !GivenT2Fld2 || !GivenMassFlowFld2))
                    {
                        tmpStr = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("HeatLoad") + " / " + resHeat.GetString("InletTemp")
                            + " / " + resHeat.GetString("OutletTemp") + " / " + resHeat.GetString("Flowrate");
                        SetTextBoxWarning(mtbLoad, tmpStr);

                        if (!GivenT1Fld1)
                        {
                            SetTextBoxWarning(mtbInletTemp1, tmpStr);
                        }
                        if (!GivenT1Fld2)
                        {
                            SetTextBoxWarning(mtbInletTemp2, tmpStr);
                        }
                        if (!GivenT2Fld1)
                        {
                            SetTextBoxWarning(mtbOutletTemp1, tmpStr);
                        }
                        if (!GivenT2Fld2)
                        {
                            SetTextBoxWarning(mtbOutletTemp2, tmpStr);
                        }
                        if (!GivenMassFlowFld1)
                        {
                            SetTextBoxWarning(mtbFlowSide1, tmpStr);
                        }
                        if (!GivenMassFlowFld2)
                        {
                            SetTextBoxWarning(mtbFlowSide2, tmpStr);
                        }

                        InputsOK = false;
                        return;
                    }
                    else
                    {
                        // With one of a side's three values known, the other two are requested;
                        // with none known, all three are requested. Sides with two or three values
                        // pass. Both sides are checked without returning, so warnings can appear
                        // on both at once.
                        if (GivenT1Fld1 && !GivenT2Fld1 && !GivenMassFlowFld1)
                        {
                            tmpStr = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("OutletTemp") + " / " + resHeat.GetString("Flowrate");
                            SetTextBoxWarning(mtbOutletTemp1, tmpStr);
                            SetTextBoxWarning(mtbFlowSide1, tmpStr);
                            InputsOK = false;
                        }
                        else if (!GivenT1Fld1 && GivenT2Fld1 && !GivenMassFlowFld1)
                        {
                            tmpStr = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletTemp") + " / " + resHeat.GetString("Flowrate");
                            SetTextBoxWarning(mtbInletTemp1, tmpStr);
                            SetTextBoxWarning(mtbFlowSide1, tmpStr);
                            InputsOK = false;
                        }
                        else if (!GivenT1Fld1 && !GivenT2Fld1 && GivenMassFlowFld1)
                        {
                            tmpStr = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletTemp") + " / " + resHeat.GetString("OutletTemp");
                            SetTextBoxWarning(mtbInletTemp1, tmpStr);
                            SetTextBoxWarning(mtbOutletTemp1, tmpStr);
                            InputsOK = false;
                        }
                        else if (!GivenT1Fld1 && !GivenT2Fld1 && !GivenMassFlowFld1)
                        {
                            tmpStr = resHeat.GetString("add2Inputs") + " " + resHeat.GetString("InletTemp") + " / " + resHeat.GetString("OutletTemp")
                                + " / " + resHeat.GetString("Flowrate");
                            SetTextBoxWarning(mtbInletTemp1, tmpStr);
                            SetTextBoxWarning(mtbOutletTemp1, tmpStr);
                            SetTextBoxWarning(mtbFlowSide1, tmpStr);
                            InputsOK = false;
                        }

                        if (GivenT1Fld2 && !GivenT2Fld2 && !GivenMassFlowFld2)
                        {
                            tmpStr = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("OutletTemp") + " / " + resHeat.GetString("Flowrate");
                            SetTextBoxWarning(mtbOutletTemp2, tmpStr);
                            SetTextBoxWarning(mtbFlowSide2, tmpStr);
                            InputsOK = false;
                        }
                        else if (!GivenT1Fld2 && GivenT2Fld2 && !GivenMassFlowFld2)
                        {
                            tmpStr = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletTemp") + " / " + resHeat.GetString("Flowrate");
                            SetTextBoxWarning(mtbInletTemp2, tmpStr);
                            SetTextBoxWarning(mtbFlowSide2, tmpStr);
                            InputsOK = false;
                        }
                        else if (!GivenT1Fld2 && !GivenT2Fld2 && GivenMassFlowFld2)
                        {
                            tmpStr = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletTemp") + " / " + resHeat.GetString("OutletTemp");
                            SetTextBoxWarning(mtbInletTemp2, tmpStr);
                            SetTextBoxWarning(mtbOutletTemp2, tmpStr);
                            InputsOK = false;
                        }
                        else if (!GivenT1Fld2 && !GivenT2Fld2 && !GivenMassFlowFld2)
                        {
                            tmpStr = resHeat.GetString("add2Inputs") + " " + resHeat.GetString("InletTemp") + " / " + resHeat.GetString("OutletTemp")
                                + " / " + resHeat.GetString("Flowrate");
                            SetTextBoxWarning(mtbInletTemp2, tmpStr);
                            SetTextBoxWarning(mtbOutletTemp2, tmpStr);
                            SetTextBoxWarning(mtbFlowSide2, tmpStr);
                            InputsOK = false;
                        }
                    }
                }


                // In performance mode the chosen mode index is stored, and every enabled but empty
                // temperature or flow box is flagged. Disabled boxes are skipped.
                if (rdbPerformance.Checked)
                {
                    SinglePhaseHeatExchangerObj.Inputs.PerformanceMode = comboBoxPerformanceMode.SelectedIndex;

                    tmpStr = resHeat.GetString("addInputs");

                    if ((mtbInletTemp1.Enabled) && (mtbInletTemp1.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbInletTemp1, tmpStr);
                        InputsOK = false;
                    }
                    if ((mtbOutletTemp1.Enabled) && (mtbOutletTemp1.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbOutletTemp1, tmpStr);
                        InputsOK = false;
                    }
                    if ((mtbFlowSide1.Enabled) && (mtbFlowSide1.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbFlowSide1, tmpStr);
                        InputsOK = false;
                    }
                    if ((mtbInletTemp2.Enabled) && (mtbInletTemp2.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbInletTemp2, tmpStr);
                        InputsOK = false;
                    }
                    if ((mtbOutletTemp2.Enabled) && (mtbOutletTemp2.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbOutletTemp2, tmpStr);
                        InputsOK = false;
                    }
                    if ((mtbFlowSide2.Enabled) && (mtbFlowSide2.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbFlowSide2, tmpStr);
                        InputsOK = false;
                    }
                }


                //Start to check PD inputs
                SinglePhaseHeatExchangerObj.Inputs.MaxPressureDrop1 = 0;
                // Both limits are reset to 0 first, so an empty box leaves 0 in place of the value
                // from an earlier run.
                SinglePhaseHeatExchangerObj.Inputs.MaxPressureDrop2 = 0;
                double tmpDouble = 0;
                if (mtbPressDrop1.Text.Length > 0)
                {
                    tmpDouble = strHelp.stringConverttoDouble(mtbPressDrop1.Text);
                    // The typed value is in the unit shown by the side's pressure-drop label and
                    // is converted to base units before it is stored.
                    tmpDouble = FormUnits.ConvertToBase(tmpDouble, lblDp1Unit.Text);
                    SinglePhaseHeatExchangerObj.Inputs.MaxPressureDrop1 = tmpDouble;
                }

                if (mtbPressDrop2.Text.Length > 0)
                {
                    tmpDouble = strHelp.stringConverttoDouble(mtbPressDrop2.Text);
                    tmpDouble = FormUnits.ConvertToBase(tmpDouble, lblDp2Unit.Text);
                    SinglePhaseHeatExchangerObj.Inputs.MaxPressureDrop2 = tmpDouble;
                }
                //End to check PD inputs
            }
        }

        /// <summary>
        /// Pass numbers are stored before the base call, so they are already in the inputs when it
        /// runs. A side counts as gas when its phase text contains the localized "Gas" word.
        /// </summary>
        protected override void SetHeatExchangerInputs()
        {
            SinglePhaseHeatExchangerObj.Inputs.PassNumber1 = FindPassNumber(comboBoxPassNumber1);
            SinglePhaseHeatExchangerObj.Inputs.PassNumber2 = FindPassNumber(comboBoxPassNumber2);
            base.SetHeatExchangerInputs();

            string gasStr = resHeat.GetString("Gas");
            SinglePhaseHeatExchangerObj.Inputs.IsGas1 = cbPhaseSide1.Text.Contains(gasStr);
            SinglePhaseHeatExchangerObj.Inputs.IsGas2 = cbPhaseSide2.Text.Contains(gasStr);
            // A saturation temperature is read only when its box is enabled. An empty enabled box
            // marks the inputs as not OK and recolours the box.
            if (mtbTs1.Enabled)
            {
                if (mtbTs1.Text != "") SinglePhaseHeatExchangerObj.Inputs.SatTemp1 = strHelp.stringConverttoDouble(mtbTs1.Text);
                else
                {
                    mtbTs1.BackColor = resultTextBoxForeColor; InputsOK = false;
                }
            }
            if (mtbTs2.Enabled)
            {
                if (mtbTs2.Text != "") SinglePhaseHeatExchangerObj.Inputs.SatTemp2 = strHelp.stringConverttoDouble(mtbTs2.Text);
                else
                {
                    mtbTs2.BackColor = resultTextBoxForeColor; InputsOK = false;
                }
            }
            // Only side 1's flow-rate choice is recorded: the first entry sets ismflowside1 to
            // true, and any other index sets it to false.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0)
                SinglePhaseHeatExchangerObj.Inputs.ismflowside1 = true;
            else
                SinglePhaseHeatExchangerObj.Inputs.ismflowside1 = false;
        }

        /// <summary>
        /// Converts the pass combo text to a number: "Auto" gives 0, "2-AC" gives 2, and any other
        /// text is parsed as an integer, so "1" gives 1.
        /// </summary>
        private int FindPassNumber(ComboBox obj)
        {
            int result = 0;
            string comboItem = obj.Text;
            // "1" and any text containing "2" are matched as they stand. Other texts go through
            // resHeat.GetString first, and the lookup result is compared against "Auto".
            if ((comboItem != "1") && (!(comboItem.Contains("2"))))
            {
                comboItem = resHeat.GetString(obj.Text);
            }
            switch (comboItem)
            {
                case "Auto":
                    result = 0;
                    break;
                case "2-AC":
                    result = 2;
                    break;
                default:
                    // Parses the combo's own text, not the looked-up string; Convert.ToInt32
                    // throws a FormatException if that text is not an integer.
                    result = Convert.ToInt32(obj.Text);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Runs the base step and then the calculation chosen by CalcMode; a mode other than these
        /// three runs nothing here. Outputs are appended to HeatExchangerResultsList, which this
        /// method does not clear.
        /// </summary>
        protected override void RunCalculationEngine(int maxResultNum)
        {
            base.RunCalculationEngine(maxResultNum);

            switch (SinglePhaseHeatExchangerObj.Inputs.CalcMode)
            {
                case CalculationMode.DesignMode:
                    SinglePhaseHeatExchangerObj.DesignCalc(maxResultNum);
                    break;
                case CalculationMode.RatingMode:
                    SinglePhaseHeatExchangerObj.RatingCalc();
                    break;
                case CalculationMode.PerformanceMode:
                    SinglePhaseHeatExchangerObj.PerformanceCalc();
                    break;
            }
            int OutputsListCount = SinglePhaseHeatExchangerObj.OutputsList.Count;
            for (int i = 0; i < OutputsListCount; i++)
            {
                HeatExchangerResultsList.Add(SinglePhaseHeatExchangerObj.OutputsList[i]);
            }
        }
    }
}
