/*
 * Condenser sizing form: side 1 is a refrigerant that enters superheated or two-phase and leaves
 * subcooled or two-phase at one condensing pressure, and side 2 is a liquid that warms.
 * UpdateFluidState reads the text boxes into base units, derives refrigerant enthalpies through
 * property calls, completes the one missing quantity among load, flows and temperatures, checks
 * the temperature profile, and writes the result into the Condenser inputs object, which the base
 * form also holds as HeatExchangerInputsObj. RunCalculationEngine runs the chosen mode and appends
 * outputs to the shared results list. The detail grid, result boxes, reports and the
 * multi-calculation grid all read that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CalculationLibrary;

namespace IxsaTia
{
    /// <summary>
    /// Specialises the shared heat-exchanger form for condensing duty, with the refrigerant on side
    /// 1 and a liquid on side 2. It adds inlet-state, outlet-state and condensing-temperature
    /// boxes, and overrides base hooks for defaults, fluid lists, the plate tree, input gathering,
    /// result display, unit conversion, saving and the multi-calculation grid. Most overrides call
    /// the base version first and then add to or overwrite its work, so the base part is complete
    /// when these bodies run.
    /// </summary>
    public class FormCondenser : FormHeatExchanger
    {
        // Variables declaration
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Chooses how the refrigerant inlet is given. Index 0 shows mtbRefInTemp, and index 1
        /// shows mtbQualityIn in the same place. UpdateFluidState and RunMultiCalcGrid act only on
        /// indices 0 and 1. SetupSaveDuty stores the index as text.
        /// </summary>
        protected System.Windows.Forms.ComboBox cbInletState;
        /// <summary>
        /// Refrigerant inlet temperature, in the unit shown by lblRefInTempUnit. UpdateFluidState
        /// accepts it only when it lies strictly above the condensing temperature, and then takes
        /// the inlet enthalpy from this temperature and the condensing pressure.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbRefInTemp;
        /// <summary>
        /// Refrigerant inlet quality, dimensionless, shown only when cbInletState is at index 1.
        /// Because it has no unit, ConvertInputsUnits leaves its text unchanged and uses it only to
        /// compute the inlet density at the condensing pressure.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbQualityIn;
        /// <summary>
        /// Unit label of the refrigerant inlet temperature. SetTempProfile appends its text to
        /// every temperature string of the profile diagram, the liquid temperatures included.
        /// ConvertInputsUnits reads it as the previous unit of all four temperature boxes.
        /// </summary>
        private System.Windows.Forms.Label lblRefInTempUnit;
        /// <summary>
        /// Unit label of the liquid outlet temperature. UpdateFluidState converts the outlet box
        /// with the unit in lblInletTempUnit, and ConvertInputsUnits writes the same unit into both
        /// labels, which keeps the two in step.
        /// </summary>
        private System.Windows.Forms.Label lblOutletTempUnit;
        private System.Windows.Forms.Label lblOutletTemp;
        /// <summary>
        /// Liquid outlet temperature. It can be typed. When it is empty and load and liquid flow
        /// are known, the fixed-point loop in UpdateFluidState solves it. In performance mode 1 the
        /// box is disabled and filled from the result.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbOutletTemp;
        private System.Windows.Forms.Label lblInletTempUnit;
        private System.Windows.Forms.Label lblInletTemp;
        /// <summary>
        /// Liquid inlet temperature. It also sets the temperature at which the liquid density is
        /// evaluated, both for volumetric flow entry in UpdateFluidState and for mass/volume
        /// conversion in ConvertInputsUnits.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbInletTemp;
        /// <summary>
        /// Chooses how the refrigerant outlet is given: index 0 is subcooling in mtbSubcool, index
        /// 1 is quality in mtbQualityOut. ShowResultsOnInputs switches it to match a result, and a
        /// positive subcooling selects index 0.
        /// </summary>
        protected System.Windows.Forms.ComboBox cbOutletState;
        /// <summary>
        /// Unit label for subcooling. It uses the temperature-difference unit, which
        /// ConvertInputsUnits converts separately from the absolute temperatures.
        /// </summary>
        private System.Windows.Forms.Label lblSubcoolUnit;
        /// <summary>
        /// Unit label for the condensing temperature. UpdateFluidState reads it when converting
        /// that box to base units, and ConvertInputsUnits refreshes it with the other three
        /// temperature labels.
        /// </summary>
        private System.Windows.Forms.Label lblCondTempUnit;
        private System.Windows.Forms.Label lblEvapTemp;
        /// <summary>
        /// Condensing temperature. Its saturation pressure is the pressure for every refrigerant
        /// property call in UpdateFluidState. In performance mode the box is disabled, that
        /// pressure stays 0, and the condensing temperature comes back as a result instead.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbCondTemp;
        /// <summary>
        /// Subcooling below the saturation temperature at the condensing pressure, in the
        /// temperature-difference unit. Example: a condensing temperature of 50 with subcooling 5
        /// gives a refrigerant outlet of 45.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbSubcool;
        /// <summary>
        /// Refrigerant outlet quality, shown in place of mtbSubcool when cbOutletState is at index
        /// 1. The outlet enthalpy and temperature then follow from pressure and quality.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbQualityOut;

        // Data members
        int FlowRate1BaseLastTime;
        /// <summary>
        /// This field and FlowRate1BaseLastTime hold the flow selector index seen by the last
        /// ConvertInputsUnits call. Both start at 0, so each flow box is first read as a mass flow.
        /// The conversion uses the value to know what the box held before the selector changed.
        /// </summary>
        int FlowRate2BaseLastTime;
        /// <summary>
        /// Calculation object. UpdateFluidState fills its Inputs, and RunCalculationEngine copies
        /// its outputs into the shared results list. It is created only in the five-argument
        /// constructor. The parameterless constructor leaves it null, so methods that read
        /// CondenserObj need the other constructor.
        /// </summary>
        private Condenser CondenserObj;

        /// <summary>
        /// Builds only the controls and leaves CondenserObj unset.
        /// </summary>
        public FormCondenser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes application type, exchanger type and the three reference strings to the base
        /// form, then builds the controls and the condenser object.
        /// </summary>
        public FormCondenser(
            string tmpAppType, string tmpHeatExchangerType,
            string tmpCustomer, string tmpReference, string tmpDorreviaRef)
            : base(tmpAppType, tmpHeatExchangerType, tmpCustomer, tmpReference, tmpDorreviaRef)
        {
            InitializeComponent();
            // Inputs of the condenser object are shared by reference with the base-class inputs.
            // Writes through either name reach the same object.
            CondenserObj = new Condenser();
            HeatExchangerInputsObj = CondenserObj.Inputs;
        }

        /// <summary>
        /// Fills the input boxes with start values once the base form is ready. A form opened by
        /// transfer takes its values from getTransferInfo and skips the rest. Otherwise the general
        /// defaults are written and the profile diagram is prepared. For the heat pump application
        /// type, a second preset then replaces part of those defaults.
        /// </summary>
        protected override void InitializeForm()
        {
            // The base initialisation runs first, so anything it sets up is in place before the
            // condenser defaults below are written.
            base.InitializeForm();

            //if user came from transfer button
            if (isTransfer)
            {
                // getTransferInfo restores the transferred selections and then writes its own
                // preset texts. The return keeps the general defaults and the SetTempProfile call
                // below from running for transferred forms.
                getTransferInfo();
                return;
            }
            //load = 30kw
            mtbLoad.Text = 30.ToString(FormUnits.FormatLoad);
            // Numbers are written as text with the FormUnits format strings. UpdateFluidState
            // later reads them in whatever unit the neighbouring label shows at that time.
            mtbMargin.Text = 0.ToString(FormUnits.FormatMargin);
            mtbFoulingFactor.Text = 0.ToString(FormUnits.FormatFoul);
            //InletTempCond =85
            mtbRefInTemp.Text = 85.ToString(FormUnits.FormatTemp);
            //InletQualityCond =1
            mtbQualityIn.Text = 1.ToString(FormUnits.FormatQuality);
            //TbriIn=40C
            mtbInletTemp.Text = 40.ToString(FormUnits.FormatTemp);
            //TbriOut=45
            mtbOutletTemp.Text = 45.ToString(FormUnits.FormatTemp);
            //TcondIN=50
            mtbCondTemp.Text = 50.ToString(FormUnits.FormatTemp);
            //OutletQualityCond = 0
            mtbQualityOut.Text = 0.ToString(FormUnits.FormatQuality);
            //OutletSubcoolingCond = 5
            mtbSubcool.Text = 5.ToString(FormUnits.FormatTemp);

            // Both maximum pressure drops start at 50 in the pressure format. UpdateFluidState
            // later converts them with lblDp1Unit and lblDp2Unit.
            mtbPressDrop1.Text = 50.ToString(FormUnits.FormatPressure);

            mtbPressDrop2.Text = 50.ToString(FormUnits.FormatPressure);

            // The profile type must be set before SetTempProfile, which reads it through the base
            // class.
            this.ProfileType = this.HeatExchangerType;
            //set temp profile
            SetTempProfile();

            // The heat pump preset overwrites the general defaults set above. It does not reset
            // the outlet quality, which therefore keeps 0.
            switch (this.AppType)
            {
                case "Heat pump":
                    // Index 0 picks the first entry of each fluid list, which
                    // UpdateUserDefinedFluidList keeps in database order. The combos must already
                    // hold items, or setting SelectedIndex throws.
                    this.cbSide1Fluid.SelectedIndex = 0;
                    this.cbSide2Fluid.SelectedIndex = 0;
                    
                    //load = 10kw
                    mtbLoad.Text = 10.ToString(FormUnits.FormatLoad);
                    // The heat pump preset lowers the temperatures: refrigerant inlet 70, liquid
                    // 30 to 35, condensing 37 and subcooling 3. In counter flow the ends give 37 −
                    // 3 − 30 = 4 and 70 − 35 = 35, so the crossing and pinch checks in
                    // UpdateFluidState pass.
                    mtbRefInTemp.Text = 70.ToString(FormUnits.FormatTemp);
                    mtbInletTemp.Text = 30.ToString(FormUnits.FormatTemp);
                    mtbOutletTemp.Text = 35.ToString(FormUnits.FormatTemp);
                    mtbCondTemp.Text = 37.ToString(FormUnits.FormatTemp);
                    mtbSubcool.Text = 3.ToString(FormUnits.FormatTemp);
                    mtbPressDrop1.Text = 50.ToString(FormUnits.FormatTemp);
                    mtbPressDrop2.Text = 40.ToString(FormUnits.FormatTemp);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds both fluid combos from the database lists chosen by application type and
        /// exchanger type, and translates the names when the UI language is not US English.
        /// Favourite entries at the head keep their order and the rest is sorted. Afterwards the
        /// previously selected names are restored where they still exist.
        /// </summary>
        public override void UpdateUserDefinedFluidList()
        {
            // The base version runs first. This method then clears and refills cbSide1Fluid and
            // cbSide2Fluid itself, so no items the base put into them remain.
            base.UpdateUserDefinedFluidList();
            // Update Fluid1 items
            string selectCommend = "NGRef";
            // RC application types use the general refrigerant list. Pre-released types use their
            // own list unless the exchanger type starts with "X".
            if (this.AppType.Contains("RC"))
            {
                selectCommend = "GeneralRef";
            }
            else if (this.AppType.Contains("Pre Released") && this.HeatExchangerType.Substring(0, 1) != ("X"))
            {
                // Substring(0, 1) needs a non-empty exchanger type. It is evaluated only for
                // pre-released application types that do not contain "RC".
                selectCommend = "PreReleasedCRef";
            }
            // The key chosen above decides which refrigerant list is fetched, and NGRef is used
            // when neither rule applies. Example: any application type containing "RC" gets
            // GeneralRef, whatever the exchanger type.
            List<string> Ref_list = query_Ref.getRefList(selectCommend);
            List<string> Ref_list2 = new List<string>();
            // For any UI language other than en-US, each database name passes through
            // GetFluidLanguage, so the combo shows translated names. UpdateFluidState and
            // ConvertInputsUnits pass the selected text through the same call before looking up
            // the fluid ID.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < Ref_list.Count; i++)
                {
                    Ref_list2.Add(GetFluidLanguage(Ref_list[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                // In English the fetched list object itself is used, not a copy. GetRange below
                // returns new lists, so the sort does not reorder it.
                Ref_list2 = Ref_list;
            }
            List<string> Fluid1List = new List<string>();
            // The first five refrigerants keep their database order as favourites, and only the
            // rest are sorted. Fewer than five entries would make GetRange throw.
            Fluid1List = Ref_list2.GetRange(0, 5);
            // Example: ten names give favourites 0–4 and a tail of names 5–9. The tail is sorted
            // and appended, so the combo shows the five favourites followed by the other five in
            // alphabetical order.
            List<string> sortedList = Ref_list2.GetRange(5, Ref_list2.Count - 5);
            // List.Sort with no comparer uses the default string comparison of the current
            // culture.
            sortedList.Sort();
            Fluid1List.AddRange(sortedList);
            // Items are cleared before refilling so repeated calls do not append the list again.
            cbSide1Fluid.Items.Clear();
            AddComboBoxList(cbSide1Fluid, Fluid1List);
            // With an empty list, no selection is attempted.
            if (cbSide1Fluid.Items.Count > 0)
            {
                // A previous selection is restored only if it still exists in the new list.
                // Otherwise the first entry is selected.
                if (cbSide1Fluid.Items.Contains(selectedFluidName1))
                {
                    // selectedFluidName1 is compared with the translated display names, so it has
                    // to hold a display name in the current language to be restored.
                    cbSide1Fluid.Text = selectedFluidName1;
                }
                else
                {
                    // Otherwise the first favourite is selected.
                    cbSide1Fluid.SelectedIndex = 0;
                }
            }

            // Update Fluid2 items
            selectCommend = "GeneralLiqFld";
            // The liquid list key mirrors the refrigerant rule. RC application types use the
            // general liquid list and all others use NGFLD. The exchanger type plays no part here.
            if (!this.AppType.Contains("RC"))
            {
                selectCommend = "NGFLD";
            }
            List<string> Bri_list = query_Bri.getBriList(selectCommend);
            List<string> Bri_list2 = new List<string>();
            // Liquid names go through the same translation step as the refrigerant names above.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < Bri_list.Count; i++)
                {
                    Bri_list2.Add(GetFluidLanguage(Bri_list[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                Bri_list2 = Bri_list;
            }

            List<string> Fluid2List = new List<string>();
            // For the liquid list, the first four entries stay in database order. User-defined
            // liquids are merged into the sorted tail.
            Fluid2List = Bri_list2.GetRange(0, 4);
            // Example: eight database liquids and two user-defined ones give four favourites,
            // followed by the remaining four database names and the two user names sorted
            // together. Fewer than four database entries would make GetRange throw.
            List<string> sortedList2 = Bri_list2.GetRange(4, Bri_list2.Count - 4);
            // User-defined names are added as stored, without passing through GetFluidLanguage.
            sortedList2.AddRange(this.userDefinedFluidListLiquid);
            sortedList2.Sort();
            Fluid2List.AddRange(sortedList2);

            cbSide2Fluid.Items.Clear();
            AddComboBoxList(cbSide2Fluid, Fluid2List);
            if (cbSide2Fluid.Items.Count > 0)
            {
                // Same restore rule as for side 1, using selectedFluidName2. If that name is not
                // in the new list, the first liquid is selected.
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

        #region Temp Profile

        /// <summary>
        /// Works out the numbers and label strings of the temperature-profile diagram from the
        /// stored inputs. The refrigerant forms the high line, with its inlet on the right and its
        /// outlet on the left. The liquid forms the low line, and flow direction decides which end
        /// is which. TSat1 and TSat0 mark where condensation starts and ends. Crossing ends set
        /// IsCross and swap labels.
        /// </summary>
        protected override void SetTempProfile()
        {
            base.SetTempProfile();

            // Values are converted from base units into the current temperature unit, and the text
            // of lblRefInTempUnit is appended to each string. The two agree once
            // ConvertInputsUnits has refreshed that label.
            string tmpStrTempUnit = FormUnits.UnitsSystemList["Temp"];

            // Profile values come from the last stored inputs, not from the text boxes, so the
            // profile lags until UpdateFluidState has run.
            double TCondIN = FormUnits.ConvertFromBase(CondenserObj.Inputs.RefTempIn, tmpStrTempUnit);
            // TCondOut is the refrigerant outlet temperature. UpdateFluidState sets it from
            // saturation minus subcooling, from the outlet quality, or from the energy balance.
            double TCondOut = FormUnits.ConvertFromBase(CondenserObj.Inputs.RefTempOut, tmpStrTempUnit);

            double tbriIn = FormUnits.ConvertFromBase(CondenserObj.Inputs.BriTempIn, tmpStrTempUnit);
            double tbriOut = FormUnits.ConvertFromBase(CondenserObj.Inputs.BriTempOut, tmpStrTempUnit);

            // The two end differences are refrigerant minus liquid, computed after the low line is
            // placed.
            double deltaTHighRight = 0;
            double deltaTHighLeft = 0;

            //TempHighRight
            TempHighRight = TCondIN.ToString(FormUnits.FormatTemp) + " " + lblRefInTempUnit.Text;
            //TempHighLeft
            TempHighLeft = TCondOut.ToString(FormUnits.FormatTemp) + " " + lblRefInTempUnit.Text;
            // The numeric fields carry the same values as the strings above, and the crossing test
            // and the swap below act on them.
            THighRight = TCondIN;
            THighLeft = TCondOut;

            //TSat1
            if (CondenserObj.Inputs.RefXqIn < 1)
            {
                // A two-phase inlet (quality below 1) is already condensing when it enters, so
                // TSat1 takes the inlet temperature.
                TSat1 = TCondIN;
            }
            else
            {
                // A superheated inlet, stored with quality marker 2 by UpdateFluidState, starts
                // condensing only at the condensing temperature.
                TSat1 = FormUnits.ConvertFromBase(CondenserObj.Inputs.RefTempCond, tmpStrTempUnit);
            }

            //TSat0
            if (CondenserObj.Inputs.RefXqOut > 0)
            {
                // An outlet quality above 0 means condensation is still going on at the outlet, so
                // TSat0 takes the outlet temperature.
                TSat0 = TCondOut;
            }
            else
            {
                // Subcooling, stored with marker −1, or a quality of exactly 0 puts the end of
                // condensation at the condensing temperature.
                TSat0 = FormUnits.ConvertFromBase(CondenserObj.Inputs.RefTempCond, tmpStrTempUnit);
            }

            // The liquid strings also carry the unit text of lblRefInTempUnit.
            string tmpTempBriIn = tbriIn.ToString(FormUnits.FormatTemp) + " " + lblRefInTempUnit.Text;
            string tmpTempBriOut = tbriOut.ToString(FormUnits.FormatTemp) + " " + lblRefInTempUnit.Text;
            // Counter flow places the liquid outlet opposite the refrigerant inlet. Co-current
            // flow places both inlets on the same side.
            if (rdbCounter.Checked)
            {
                TempLowRight = tmpTempBriOut;
                TempLowLeft = tmpTempBriIn;
                // Example, counter flow with liquid 40 → 45: the right end shows 45 beside the
                // refrigerant inlet, and the left end shows 40 beside the refrigerant outlet.
                TLowRight = tbriOut;
                TLowLeft = tbriIn;
            }
            else
            {
                TempLowRight = tmpTempBriIn;
                TempLowLeft = tmpTempBriOut;
                TLowRight = tbriIn;
                TLowLeft = tbriOut;
            }

            //Display temp profile differently if the lines are crossed
            deltaTHighLeft = THighLeft - TLowLeft;
            // Example, counter flow with refrigerant 85 → 45 and liquid 40 → 45: the left
            // difference is 45 − 40 = 5 and the right difference is 85 − 45 = 40. The product is
            // 200, so the lines do not cross.
            deltaTHighRight = THighRight - TLowRight;

            // The ends cross when the refrigerant is hotter than the liquid at one end and colder
            // at the other. The display swaps the high and low labels on the failing end so that
            // each drawn line keeps its top and bottom order.
            if (deltaTHighLeft * deltaTHighRight < 0)
            {
                // Example: a refrigerant outlet of 38 facing a liquid inlet of 40 gives a left
                // difference of −2. The left values swap, so the high point shows 40 and the low
                // point shows 38.
                IsCross = true;
                string tmpStr;
                double tmpNum;
                if (deltaTHighLeft < 0)
                {
                    tmpStr = TempHighLeft;
                    TempHighLeft = TempLowLeft;
                    TempLowLeft = tmpStr;

                    tmpNum = THighLeft;
                    THighLeft = TLowLeft;
                    TLowLeft = tmpNum;
                }
                else
                {
                    tmpStr = TempHighRight;
                    TempHighRight = TempLowRight;
                    TempLowRight = tmpStr;

                    tmpNum = THighRight;
                    THighRight = TLowRight;
                    TLowRight = tmpNum;
                }
            }
            else
            {
                // A zero difference at one end gives a product of 0 and is not treated as crossing
                // here. The check in UpdateFluidState does reject a zero product.
                IsCross = false;
            }
        }

        #endregion

        #region Physical Quantity Checks & Events

        /// <summary>
        /// Leaving the box removes the light-blue focus colour set by mtbRefInTemp_Enter, then runs
        /// the base float check with the temperature format. The other Leave handlers below follow
        /// the same pattern.
        /// </summary>
        private void mtbRefInTemp_Leave(object sender, EventArgs e)
        {
            mtbRefInTemp.BackColor = this.NormalTextBoxBackColor;
            this.TextBoxFloatCheck(((MaskedTextBox)sender), FormUnits.FormatTemp);
        }

        /// <summary>
        /// Same pattern, but the inlet quality goes through the base quality check, which takes no
        /// unit format.
        /// </summary>
        private void mtbQualityIn_Leave(object sender, EventArgs e)
        {
            mtbQualityIn.BackColor = this.NormalTextBoxBackColor;
            this.TextBoxQualityCheck(((MaskedTextBox)sender));
        }

        /// <summary>
        /// Clears the warning state of the seven refrigerant and liquid boxes this form adds, after
        /// the base form has handled its own boxes. Every TextChanged handler and both state
        /// selectors call it, so editing any one of these boxes clears the warnings on all of them.
        /// </summary>
        protected override void ResetFluidTextBoxes()
        {
            base.ResetFluidTextBoxes();

            this.ResetTextBoxStatus(mtbRefInTemp);
            this.ResetTextBoxStatus(mtbQualityIn);
            this.ResetTextBoxStatus(mtbCondTemp);
            this.ResetTextBoxStatus(mtbSubcool);
            this.ResetTextBoxStatus(mtbQualityOut);
            this.ResetTextBoxStatus(mtbInletTemp);
            this.ResetTextBoxStatus(mtbOutletTemp);
        }

        /// <summary>
        /// Swaps which inlet box is shown when the inlet state changes. It is wired only to
        /// cbInletState, and it also runs when UpdateInitialForm, SetupLoadDuty or RunMultiCalcGrid
        /// set the index in code.
        /// </summary>
        private void cbInletState_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbState = (ComboBox)sender;
            // Quality and temperature share one screen position, and only the one matching the
            // selected state is visible. Index 0 means temperature, 1 means quality.
            mtbQualityIn.Location = mtbRefInTemp.Location;
            // An index of −1 changes no visibility, but the warnings are still cleared below.
            if (cbState.SelectedIndex == 0)
            {
                mtbQualityIn.Visible = false;
                mtbRefInTemp.Visible = true;
                lblRefInTempUnit.Visible = true;
            }
            else if (cbState.SelectedIndex == 1)
            {
                mtbQualityIn.Visible = true;
                mtbRefInTemp.Visible = false;
                lblRefInTempUnit.Visible = false;
            }
            // Switching state clears error marks on all refrigerant and liquid boxes, because
            // earlier warnings may refer to the hidden box.
            this.ResetFluidTextBoxes();
        }

        /// <summary>
        /// Same Leave pattern for the condensing temperature, with the temperature format.
        /// </summary>
        private void mtbCondTemp_Leave(object sender, EventArgs e)
        {
            mtbCondTemp.BackColor = this.NormalTextBoxBackColor;
            this.TextBoxFloatCheck(((MaskedTextBox)sender), FormUnits.FormatTemp);
        }

        /// <summary>
        /// Same Leave pattern for the liquid inlet temperature.
        /// </summary>
        private void mtbInletTemp_Leave(object sender, EventArgs e)
        {
            mtbInletTemp.BackColor = this.NormalTextBoxBackColor;
            this.TextBoxFloatCheck(((MaskedTextBox)sender), FormUnits.FormatTemp);
        }

        /// <summary>
        /// Same Leave pattern for the liquid outlet temperature.
        /// </summary>
        private void mtbOutletTemp_Leave(object sender, EventArgs e)
        {
            mtbOutletTemp.BackColor = this.NormalTextBoxBackColor;
            this.TextBoxFloatCheck(((MaskedTextBox)sender), FormUnits.FormatTemp);
        }

        /// <summary>
        /// Subcooling is a temperature difference and is validated with the base superheat check.
        /// ConvertInputsUnits applies the same check to this box.
        /// </summary>
        private void mtbSubcool_Leave(object sender, EventArgs e)
        {
            mtbSubcool.BackColor = this.NormalTextBoxBackColor;
            this.TextBoxSuperheatCheck(((MaskedTextBox)sender));
        }

        /// <summary>
        /// Outlet quality uses the base quality check, like the inlet quality.
        /// </summary>
        private void mtbQualityOut_Leave(object sender, EventArgs e)
        {
            mtbQualityOut.BackColor = this.NormalTextBoxBackColor;
            this.TextBoxQualityCheck(((MaskedTextBox)sender));
        }

        /// <summary>
        /// Mirror of cbInletState_SelectedIndexChanged for the outlet side. ShowResultsOnInputs and
        /// RunMultiCalcGrid also run it by setting the index in code.
        /// </summary>
        private void cbOutletState_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbState = (ComboBox)sender;
            // Index 0 shows subcooling, 1 shows outlet quality, drawn in the same place.
            mtbQualityOut.Location = mtbSubcool.Location;
            if (cbState.SelectedIndex == 0)
            {
                mtbQualityOut.Visible = false;
                mtbSubcool.Visible = true;
                lblSubcoolUnit.Visible = true;
            }
            else if (cbState.SelectedIndex == 1)
            {
                mtbQualityOut.Visible = true;
                mtbSubcool.Visible = false;
                lblSubcoolUnit.Visible = false;
            }

            this.ResetFluidTextBoxes();
        }

        #endregion

        #region tree view
        /// <summary>
        /// Rebuilds the plate selection tree with an MPHE root and a BPHE root. Each is filled from
        /// the plate database and, in design mode, headed by "Optimum" entries. The parameter names
        /// the exchanger to select. When it is empty, a listed plate matching the current combo
        /// text is kept; otherwise the first child of the MPHE root, or else of the BPHE root, is
        /// used. The combo ends up holding only that one name.
        /// </summary>
        protected override void SetPlateTypeTree(string cbHeatExchangerText)
        {
            // The base version runs first. The roots below are added to treeViewHeatExchanger
            // after whatever nodes it leaves there.
            base.SetPlateTypeTree(cbHeatExchangerText);

            string tmpRootNodeName = "";
            string tmpChildNodeName = "";
            // Both roots start as detached empty nodes. The default choice at the end can then
            // read Nodes.Count even when a list is empty and no root was added to the tree.
            TreeNode MPHERootNode = new TreeNode();
            TreeNode BPHERootNode = new TreeNode();

            //MPHE List
            List<string> MPHEList = query_RC.getPlateList(AppType, HeatExchangerType, isTransfer, "MPHE", false, maxOpressFluid);
            // maxOpressFluid and the transfer flag pass straight into the query. An empty result
            // adds no MPHE root at all.
            if (MPHEList.Count > 0)
            {            
                //MPHE root node
                this.treeViewHeatExchanger.Nodes.Add("MPHE", "MPHE");
                // The root is looked up by the key it was added with. RunMultiCalcGrid later finds
                // exchanger names by searching the children of the keyed "MPHE" and "BPHE" roots.
                MPHERootNode = treeViewHeatExchanger.Nodes["MPHE"];
                // "Optimum" entries are offered only in design mode, and only when more than one
                // plate model exists to choose from.
                if (MPHEList.Count > 1 && this.rdbDesign.Checked)
                {
                    // Optimum names are localised resource strings. Each node's key equals its
                    // shown text, so a search by name finds them as well.
                    tmpRootNodeName = resHeat.GetString("Optimum");

                    tmpChildNodeName = tmpRootNodeName + "-MPHE";
                    MPHERootNode.Nodes.Add(tmpChildNodeName, tmpChildNodeName);
                    tmpChildNodeName = resHeat.GetString("Optimum-Standard") + " MPHE";
                    MPHERootNode.Nodes.Add(tmpChildNodeName, tmpChildNodeName);
                    tmpChildNodeName = resHeat.GetString("Optimum-NAM Std") + " MPHE";                    
                    MPHERootNode.Nodes.Add(tmpChildNodeName, tmpChildNodeName);
                }
                // Each plate node uses the plate name as both key and text, and RunMultiCalcGrid
                // compares cell values against that key.
                for (int i = 0; i < MPHEList.Count; i++)
                {
                    MPHERootNode.Nodes.Add(MPHEList[i], MPHEList[i]);
                    // An empty text means the caller passed no selection, so the combo's current
                    // text is kept if it matches a listed plate.
                    if (cbHeatExchangerText == "" && cbHeatExchanger.Text == MPHEList[i])
                    {
                        // Example: with an empty argument and the combo showing a listed plate,
                        // that plate becomes the selection. A combo text found in neither list is
                        // dropped.
                        cbHeatExchangerText = MPHEList[i];
                    }
                }
            }            

            //BPHE list
            List<string> BPHEList = query_RC.getPlateList(AppType, HeatExchangerType, isTransfer, "BPHE", false, maxOpressFluid);
            // BPHE plates follow the same pattern, but design mode adds two Optimum entries here
            // instead of three.
            if (BPHEList.Count > 0)
            {
                //BPHE root node
                this.treeViewHeatExchanger.Nodes.Add("BPHE", "BPHE");
                BPHERootNode = treeViewHeatExchanger.Nodes["BPHE"];
                if (BPHEList.Count > 1 && this.rdbDesign.Checked)
                {
                    tmpRootNodeName = resHeat.GetString("Optimum");

                    tmpChildNodeName = tmpRootNodeName + "-BPHE";
                    BPHERootNode.Nodes.Add(tmpChildNodeName, tmpChildNodeName);
                    tmpChildNodeName = tmpRootNodeName + "-BPHE-D";
                    BPHERootNode.Nodes.Add(tmpChildNodeName, tmpChildNodeName);
                }

                for (int i = 0; i < BPHEList.Count; i++)
                {
                    BPHERootNode.Nodes.Add(BPHEList[i], BPHEList[i]);
                    if (cbHeatExchangerText == "" && cbHeatExchanger.Text == BPHEList[i])
                    {
                        cbHeatExchangerText = BPHEList[i];
                    }
                }
            }
            // The combo is cleared and given at most one item, the chosen exchanger. The tree, not
            // the combo, holds the full list.
            this.cbHeatExchanger.Items.Clear();
            if (!string.IsNullOrEmpty(cbHeatExchangerText))
            {
                this.cbHeatExchanger.Items.Add(cbHeatExchangerText);
                this.cbHeatExchanger.Text = cbHeatExchangerText;
            }
            else
            {
                // With no selection, the first MPHE child is used, or the first BPHE child when
                // no MPHE plate is listed.
                TreeNode tmpDefaultRoot = (MPHERootNode.Nodes.Count > 0) ? MPHERootNode : BPHERootNode;
                // If both queries returned nothing, both roots are empty and the combo stays
                // empty. Example: in design mode with several MPHE plates, the first MPHE child is
                // the "Optimum-MPHE" entry, so it becomes the default.
                if (tmpDefaultRoot.Nodes.Count > 0)
                {
                    this.cbHeatExchanger.Items.Add(tmpDefaultRoot.Nodes[0].Text);
                    this.cbHeatExchanger.Text = tmpDefaultRoot.Nodes[0].Text;
                }
            }
        }
        #endregion

        #region Update Inputs & Results

        /// <summary>
        /// Reads every condenser input box into base units and derives refrigerant enthalpies and
        /// temperatures from the condensing pressure. It completes the one missing quantity among
        /// load, flows and temperatures, checks the temperature profile, and stores the result in
        /// the shared inputs object. Errors mark the boxes and set InputsOK false; some return at
        /// once, while others let later checks add their warnings first. RunMultiCalcGrid calls it
        /// once per row, between CleanResultsOnInputs and SetHeatExchangerInputs.
        /// </summary>
        protected override void UpdateFluidState()
        {
            // The base pass runs first and may already set InputsOK false. The test after the
            // plate-number block then ends this method.
            base.UpdateFluidState();

            // Plate number is mandatory except in design mode. A value above the plate model's
            // maximum only warns and does not stop the inputs.
            TextBoxPositiveIntCheck(mtbPlateNumber);
            // Example: rating mode with an empty plate box fails here. Design mode with an empty
            // box stores 0 plates and continues.
            if ((rdbDesign.Checked == false) && mtbPlateNumber.Text.Length == 0)
            {
                InputsOK = false;
                ToolTipInputError.SetToolTip(mtbPlateNumber, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("NumofPlates"));
                mtbPlateNumber.BackColor = ErrorBackColor;
            }
            else
            {
                // 0 is stored first, so an empty box in design mode leaves no plate count from an
                // earlier run.
                HeatExchangerInputsObj.PlateNumber = 0;
                if (mtbPlateNumber.Text.Length > 0)
                {
                    // Convert.ToInt32 throws on text that is not an integer. The positive-integer
                    // check above has already run on the same box.
                    HeatExchangerInputsObj.PlateNumber = System.Convert.ToInt32(mtbPlateNumber.Text);
                    // PNumberMax is read from the shared inputs object for the chosen plate.
                    // Exceeding it only colours the box as a warning, and InputsOK is not changed.
                    if (HeatExchangerInputsObj.PlateNumber > HeatExchangerInputsObj.PNumberMax)
                    {
                        mtbPlateNumber.BackColor = WarningBackColor;
                        ToolTipInputError.SetToolTip(mtbPlateNumber, resHeat.GetString("plateNumberhigh") + " " + HeatExchangerInputsObj.PNumberMax.ToString());
                    }
                    else
                    {
                        // Within the maximum, colour and tooltip are cleared, which removes a
                        // warning from an earlier run.
                        mtbPlateNumber.BackColor = NormalTextBoxBackColor;
                        ToolTipInputError.SetToolTip(mtbPlateNumber, "");
                    }
                }
            }

            // Later steps need a valid plate count state. Any error raised by the base class or
            // the plate check ends the input gathering here.
            if (!InputsOK)
            {
                return;
            }

            #region get Fluid Name and Check errors
            // The refrigerant ID comes from the shown name. When the UI is not US English, the
            // name first passes through GetFluidLanguage.
            string SelectText_Side1 = cbSide1Fluid.Text;
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                SelectText_Side1 = GetFluidLanguage(SelectText_Side1, Language.CurrentLanguageSystem);
            }
            // getRefID maps the name to the ID passed to every refrigerant property call below.
            string Side1FluidName = query_Ref.getRefID(SelectText_Side1);
            // The property routines take the fluid name together with its length, so every
            // property call passes this count.
            int Side1FluidName_letter_num = Side1FluidName.Length;

            string SelectText_Side2 = cbSide2Fluid.Text;
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                SelectText_Side2 = GetFluidLanguage(SelectText_Side2, Language.CurrentLanguageSystem);
            }
            // The ID replaces the display name only when the lookup finds one. Otherwise the name
            // is passed through unchanged, which is how user-defined liquids keep their own names.
            if (query_Bri.getBriID(SelectText_Side2) != "")
            {
                // getBriID is called twice, once for the test and once to take its result.
                SelectText_Side2 = query_Bri.getBriID(SelectText_Side2);
            }
            string Side2FluidName = SelectText_Side2;
            // The length is taken after the ID replacement, so it matches the string actually
            // passed to the property calls.
            int Side2FluidName_letter_num = Side2FluidName.Length;

            // With an empty concentration box, the concentration stays 0 and the range check is
            // skipped.
            double side2FluidConc = 0;
            double tmpMinConc;
            double tmpMaxConc;
            string tmpString = "";

            //Side2FluidConc
            if (mtbSide2FluidConcentration.Text.Length > 0)
            {
                side2FluidConc = strHelp.stringConverttoDouble(mtbSide2FluidConcentration.Text);
                tmpMinConc = query_Bri.getConcLowLimit(Side2FluidName);
                tmpMaxConc = query_Bri.getConcUpperLimit(Side2FluidName);

                // Concentration outside the liquid's allowed range stops input processing
                // immediately, before any temperatures are read.
                if (side2FluidConc < tmpMinConc || side2FluidConc > tmpMaxConc)
                {
                    // Example: limits 0 and 60 give the localised out-of-range text followed by
                    // "(0 - 60)".
                    tmpString = resHeat.GetString("outRange") + "(" + tmpMinConc.ToString() + " - " + tmpMaxConc.ToString() + ")";
                    SetTextBoxWarning(mtbSide1FluidConcentration, tmpString);
                    InputsOK = false;
                    return;
                }
            }

            // Liquid gauge pressure defaults to 0. setDisableControl disables this box, so its
            // text comes only from code such as getTransferInfo.
            double side2FluidPress = 0;
            // A pressure box already shown in error aborts the inputs. An empty box leaves the
            // pressure at 0.
            if (mtbGasPressure2.BackColor != ErrorBackColor)
            {
                if (mtbGasPressure2.Text.Length > 0)
                {
                    side2FluidPress = strHelp.stringConverttoDouble(mtbGasPressure2.Text);
                    // A typed pressure is converted from the unit in lblGasPressure2Unit.
                    side2FluidPress = FormUnits.ConvertToBase(side2FluidPress, lblGasPressure2Unit.Text);
                }
            }
            else
            {
                InputsOK = false;
                return;
            }

            // Fluid names, concentration and pressure are written before any temperature check, so
            // they stay in the inputs object even when a later step returns early.
            HeatExchangerInputsObj.Side1FluidName = Side1FluidName;
            HeatExchangerInputsObj.Side2FluidName = Side2FluidName;
            HeatExchangerInputsObj.Side2FluidConc = side2FluidConc;
            HeatExchangerInputsObj.Side2FluidPress = side2FluidPress;
            HeatExchangerInputsObj.ProfileType = ProfileType;
            #endregion

            #region Variables Definition

            double heatExchangerLoad = 0;
            double side2MassFlow = 0;
            double BriTempIn = 0;
            double BriTempOut = 0;
            // These flags record which liquid-side values were typed. The solver below uses them
            // to decide which liquid quantity, if any, it has to compute.
            bool inputLoad = false;
            bool inputTempIn = false;
            bool inputTempOut = false;
            bool inputMassFlow = false;

            double tmpTempAve = 0;
            double tmpBriSpecificHeat = 0;
            double tmpLastTimeBriSpecificHeat = 0;   //variable for loop interation termination
            double toleranceBriSpecificHeat = 1e-3; //variable for loop interation termination

            double refTempCond = 0;
            double refSC = 0;
            double refXqIn = 0;
            double refXqOut = 0;
            double refEnthalpyIn = 0;
            double refEnthalpyOut = 0;
            double refTempIn = 0;
            double refTempOut = 0;
            double side1MassFlow = 0;
            // These flags turn true only when the matching enthalpy was actually computed, or when
            // the side-1 flow was typed. The solver below branches on their eight combinations.
            bool enthalpyIn = false;
            bool enthalpyOut = false;
            bool massFlowSide1 = false;

            double refPressureOut = 0;
            double refPressureCondenser = 0;
            double volumetricFlowSide1 = 1;
            double volumetricFlowSide2 = 1;
            double Density1 = 1;
            double Density2 = 1;
            int tmpReturn = 0;
            #endregion

            #region Check Errors

            //load
            if (mtbLoad.Text.Length > 0)
            {
                // The load is converted from the unit in lblLoadUnit. An empty box leaves 0 and
                // inputLoad false, so the solver may derive the load.
                inputLoad = true;
                heatExchangerLoad = strHelp.stringConverttoDouble(mtbLoad.Text);
                heatExchangerLoad = FormUnits.ConvertToBase(heatExchangerLoad, lblLoadUnit.Text);
            }

            //CondInside
            if (mtbInletTemp.Text.Length > 0)
            {
                inputTempIn = true;
                // The liquid inlet text is parsed and converted from the unit in lblInletTempUnit.
                BriTempIn = strHelp.stringConverttoDouble(mtbInletTemp.Text);
                BriTempIn = FormUnits.ConvertToBase(BriTempIn, lblInletTempUnit.Text);
            }

            if (mtbOutletTemp.Text.Length > 0)
            {
                inputTempOut = true;
                BriTempOut = strHelp.stringConverttoDouble(mtbOutletTemp.Text);
                // The outlet is converted with the inlet label's unit. ConvertInputsUnits writes
                // the same unit into both liquid temperature labels.
                BriTempOut = FormUnits.ConvertToBase(BriTempOut, lblInletTempUnit.Text);
            }

            if (mtbFlowSide2.Text.Length > 0)
            {
                inputMassFlow = true;
                // The flow is converted with the unit text of lblFlowSide2Unit, which is a mass or
                // a volume unit depending on the selector.
                side2MassFlow = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
                side2MassFlow = FormUnits.ConvertToBase(side2MassFlow, lblFlowSide2Unit.Text);
                // Liquid density is taken at the inlet temperature. If the inlet temperature field
                // is empty, BriTempIn is still 0 at this point. The value is stored in
                // volumetricFlowSide2 as a density, and later "> 1" tests use it to tell whether
                // it was set.
                Density2 = 1 / PropertiesBrine.SpecificVolume(Side2FluidName, ref side2FluidConc, ref BriTempIn, ref side2FluidPress, Side2FluidName_letter_num);
                volumetricFlowSide2 = Density2;
                if (comboBoxFlowRateSelection2.SelectedIndex == 1)
                {
                    // Example: a volume flow of 0.002 in base units times a density of 998 gives
                    // 1.996 in base mass units.
                    side2MassFlow = side2MassFlow * Density2;
                }
            }

            // The condensing temperature is read only while its box is enabled. In performance
            // mode it is disabled, so refTempCond and refPressureCondenser stay 0, and every
            // property call below that needs a positive pressure is skipped.
            if (mtbCondTemp.Enabled == true)
            {
                if (mtbCondTemp.Text.Length > 0)
                {
                    refTempCond = strHelp.stringConverttoDouble(mtbCondTemp.Text);
                    refTempCond = FormUnits.ConvertToBase(refTempCond, lblCondTempUnit.Text);
                    tmpReturn = 2;
                    // tmpReturn is passed by reference to the property routine, which selects the
                    // result kind. It is set to 2 here and to 1 in later saturation calls, so it
                    // must be reset before each call that depends on it.
                    refPressureCondenser = PropertiesRef.SaturationPressureT(Side1FluidName, ref refTempCond, ref tmpReturn, Side1FluidName_letter_num);
                    double condMinLimit = 0;
                    // The outlet pressure equals the condensing pressure because the subtracted
                    // limit is fixed at 0. Every later outlet property uses refPressureOut.
                    refPressureOut = refPressureCondenser - condMinLimit;
                }
                else
                {
                    // An enabled but empty condensing box stops input gathering, because no
                    // refrigerant state can be found without its pressure.
                    tmpString = resHeat.GetString("lessCondTemp");
                    SetTextBoxWarning(mtbCondTemp, tmpString);
                    InputsOK = false;
                    return;
                }
            }

            // An empty temperature box leaves enthalpyIn false. When the condensing pressure is
            // known, the check after both inlet branches reports it.
            if (this.cbInletState.SelectedIndex == 0)
            { 
                // Use user input inlet temperature value
                if (mtbRefInTemp.Text.Length > 0)
                {
                    // 2 marks "inlet given as temperature" (superheated), distinct from a real
                    // quality in 0..1. SetTempProfile relies on this: RefXqIn < 1 counts as
                    // two-phase.
                    refXqIn = 2;
                    refTempIn = strHelp.stringConverttoDouble(mtbRefInTemp.Text);
                    refTempIn = FormUnits.ConvertToBase(refTempIn, lblRefInTempUnit.Text);

                    // A superheated inlet must lie strictly above the condensing temperature.
                    // Equal or lower values are rejected before any property call. The enthalpy
                    // lookup then runs only when a positive saturation pressure was found.
                    if (refTempIn > refTempCond)
                    {
                        // Example: with condensing at 50, an inlet of 85 gets its enthalpy at 85
                        // and the condensing pressure. An inlet of 50 or lower goes to the warning
                        // branch.
                        if (refPressureCondenser > 0)
                        {
                            tmpReturn = 1;
                            refEnthalpyIn = PropertiesRef.EnthalpyTP(Side1FluidName, ref refTempIn, ref refPressureCondenser, Side1FluidName_letter_num);
                            enthalpyIn = true;
                        }
                    }
                    else
                    {
                        string warningMsg = resHeat.GetString("inletTempCond");     
                        SetTextBoxWarning(mtbRefInTemp, warningMsg);
                        InputsOK = false;
                        return;
                    }
                }
            }

            if (this.cbInletState.SelectedIndex == 1)
            {
                // Use user input inlet temprature quality
                if (mtbQualityIn.Text.Length > 0)
                {
                    // The inlet quality is used as typed; no range test is made here.
                    refXqIn = strHelp.stringConverttoDouble(mtbQualityIn.Text);
                    if (refPressureCondenser > 0)
                    {
                        refEnthalpyIn = PropertiesRef.EnthalpyPQ(Side1FluidName, ref refPressureCondenser, ref refXqIn, Side1FluidName_letter_num);
                        enthalpyIn = true;
                    }
                }
            }

            // When the condensing pressure is known, the inlet temperature is always re-derived
            // from enthalpy, so a quality input also yields a temperature. No enthalpy at this
            // point means the inlet field was empty or gave nothing, and the method stops here.
            if (refPressureCondenser > 0)
            {
                if (enthalpyIn)
                {
                    // A typed temperature comes back close to its own value after the enthalpy
                    // round trip. A typed quality gets its temperature from pressure and enthalpy.
                    refTempIn = PropertiesRef.TemperaturePH(Side1FluidName, ref refPressureCondenser, ref refEnthalpyIn, Side1FluidName_letter_num);
                }
                else
                {
                    string warningMsg = "";
                    if (this.cbInletState.SelectedIndex == 0)
                    {
                        warningMsg = resHeat.GetString("lessRefInletTemp");
                        SetTextBoxWarning(mtbRefInTemp, warningMsg);
                    }
                    else if (this.cbInletState.SelectedIndex == 1)
                    {
                        warningMsg = resHeat.GetString("lessQin");
                        SetTextBoxWarning(mtbQualityIn, warningMsg);
                    }
                    InputsOK = false;
                    return;
                }
            }

            //quality out or Dtsc
            if (this.cbOutletState.SelectedIndex == 0)
            {
                if (mtbSubcool.Text.Length > 0)
                {
                    // Subcooling is converted from the temperature-difference unit in
                    // lblSubcoolUnit.
                    refSC = strHelp.stringConverttoDouble(mtbSubcool.Text);
                    refSC = FormUnits.ConvertToBase(refSC, lblSubcoolUnit.Text);
                    // −1 marks "outlet given as subcooling". SetTempProfile treats RefXqOut ≤ 0 as
                    // liquid-side saturation.
                    refXqOut = -1;
                    tmpReturn = 1;
                    // Outlet temperature = saturation temperature at the condensing pressure minus
                    // the subcooling. Example: 50 °C condensing with 5 K subcooling gives 45 °C.
                    refTempOut = PropertiesRef.SaturationTemperatureP(Side1FluidName, ref refPressureCondenser, 
                        ref tmpReturn, Side1FluidName_letter_num) - refSC;

                    // Only with a positive outlet pressure is the outlet enthalpy computed. In
                    // performance mode the pressure is 0, so enthalpyOut stays false.
                    if (refPressureOut > 0)
                    {
                        refEnthalpyOut = PropertiesRef.EnthalpyTP(Side1FluidName, ref refTempOut, ref refPressureOut, Side1FluidName_letter_num);
                        enthalpyOut = true;
                    }
                }
            }
            else if (this.cbOutletState.SelectedIndex == 1)
            {
                if (mtbQualityOut.Text.Length > 0)
                {
                    // The outlet quality is used as typed. Enthalpy and temperature both follow
                    // from the outlet pressure.
                    refXqOut = strHelp.stringConverttoDouble(mtbQualityOut.Text);
                    if (refPressureOut > 0)
                    {
                        refEnthalpyOut = PropertiesRef.EnthalpyPQ(Side1FluidName, ref refPressureOut, ref refXqOut, Side1FluidName_letter_num);
                        refTempOut = PropertiesRef.TemperaturePH(Side1FluidName, ref refPressureOut, ref refEnthalpyOut, Side1FluidName_letter_num) ;
                        enthalpyOut = true;
                    }
                }
            }

            //massflow
            if (mtbFlowSide1.Text.Length > 0)
            {
                // The side-1 flow is converted with lblFlowSide1Unit, so it is a mass or a volume
                // value depending on the selector.
                side1MassFlow = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
                side1MassFlow = FormUnits.ConvertToBase(side1MassFlow, lblFlowSide1Unit.Text);
                // Density comes from inlet pressure and enthalpy, so a volumetric flow entry is
                // converted to mass flow at inlet conditions. volumetricFlowSide1 holds that
                // density despite its name, and its default of 1 marks "not computed".
                Density1 = PropertiesRef.DensityPH(Side1FluidName, ref refPressureCondenser, ref refEnthalpyIn, Side1FluidName_letter_num);
                volumetricFlowSide1 = Density1;

                if (comboBoxFlowRateSelection1.SelectedIndex == 1)
                {
                    // Example: a volume of 0.001 in base units at a density of 60 gives 0.06 in
                    // base mass units.
                    side1MassFlow = side1MassFlow * Density1;
                }
                // massFlowSide1 marks a typed side-1 flow, whatever the density result.
                massFlowSide1 = true;
            }

            #endregion

            #region Check Inputs OK
            // Design and rating share the full solver and the profile checks. Performance mode
            // only checks that the enabled boxes are filled.
            if ((rdbRating.Checked == true || rdbDesign.Checked == true))
            {
                if (inputLoad == false)
                {
                    // Load is derived here only when the liquid side is fully given and the
                    // refrigerant side is not. If both sides are complete, the user has
                    // over-specified the problem and must remove one input. If neither is
                    // complete, one more is needed.
                    if (inputTempIn == true && inputTempOut == true && inputMassFlow == true && (enthalpyIn == false || enthalpyOut == false || massFlowSide1 == false))
                    {
                        //load from the liquid side
                        tmpTempAve = 0.5 * (BriTempIn + BriTempOut);
                        // cp is taken once at the mean of the two typed liquid temperatures. No
                        // iteration is needed because both ends are known.
                        tmpBriSpecificHeat = PropertiesBrine.SpecificHeat(Side2FluidName, ref side2FluidConc, ref side2FluidPress, ref tmpTempAve,
                            Side2FluidName_letter_num);
                        // Liquid-side load is m·cp·(Tout − Tin), with cp at the mean liquid
                        // temperature. Example: 2 kg/s, cp 4.18, 40 → 45 gives 41.8 in base load
                        // units. The sign is not forced, so an outlet below the inlet gives a
                        // negative load, and the later "heatExchangerLoad > 0" block is then
                        // skipped.
                        heatExchangerLoad = side2MassFlow * tmpBriSpecificHeat * (BriTempOut - BriTempIn);
                    }
                    else if ((inputTempIn == false || inputTempOut == false || inputMassFlow == false) && enthalpyIn == true && enthalpyOut == true && massFlowSide1 == true)
                    {
                        //load from the refrigerant side
                        heatExchangerLoad = side1MassFlow * (refEnthalpyIn - refEnthalpyOut);
                    }
                    else if (inputTempIn == true && inputTempOut == true && inputMassFlow == true && enthalpyIn == true && enthalpyOut == true && massFlowSide1 == true)
                    {
                        //error
                        string warningMsg = resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("HeatLoad") + " / " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        // The over-specification warning marks the load box and every input that
                        // defines both sides, so the user sees which ones to clear.
                        SetTextBoxWarning(mtbLoad, warningMsg);
                        SetTextBoxWarning(mtbInletTemp, warningMsg);
                        SetTextBoxWarning(mtbOutletTemp, warningMsg);
                        SetTextBoxWarning(mtbFlowSide2, warningMsg);
                        if (this.cbInletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbRefInTemp, warningMsg);
                        }
                        else if (this.cbInletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityIn, warningMsg);
                        }
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcool, warningMsg);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, warningMsg);
                        }
                        SetTextBoxWarning(mtbFlowSide1, warningMsg);
                    }
                    else
                    {
                        //error
                        string warningMsg = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("HeatLoad") + " / " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        // Under-specification marks the load box and each missing input, then
                        // returns below.
                        SetTextBoxWarning(mtbLoad, warningMsg);
                        if (enthalpyIn == false)
                        {
                            if (this.cbInletState.SelectedIndex == 0)
                            {
                                SetTextBoxWarning(mtbRefInTemp, warningMsg);
                            }
                            else if (this.cbInletState.SelectedIndex == 1)
                            {
                                SetTextBoxWarning(mtbQualityIn, warningMsg);
                            }
                        }
                        if (enthalpyOut == false)
                        {
                            if (this.cbOutletState.SelectedIndex == 0)
                            {
                                SetTextBoxWarning(mtbSubcool, warningMsg);
                            }
                            else if (this.cbOutletState.SelectedIndex == 1)
                            {
                                SetTextBoxWarning(mtbQualityOut, warningMsg);
                            }
                        }
                        if (massFlowSide1 == false)
                        {
                            SetTextBoxWarning(mtbFlowSide1, warningMsg);
                        }
                        if (inputTempIn == false)
                        {
                            SetTextBoxWarning(mtbInletTemp, warningMsg);
                        }
                        if (inputTempOut == false)
                        {
                            SetTextBoxWarning(mtbOutletTemp, warningMsg);
                        }
                        if (inputMassFlow == false)
                        {
                            SetTextBoxWarning(mtbFlowSide2, warningMsg);
                        }
                        InputsOK = false;
                        return;
                    }
                }

                // From here on, the refrigerant side must be closed with exactly two of inlet
                // state, outlet state and mass flow. Any other combination sets InputsOK false but
                // falls through to the liquid-side checks, so all warnings are shown together
                // before the return at the end.
                if (heatExchangerLoad > 0)
                {
                    // A typed load together with a complete refrigerant side over-determines that
                    // side.
                    if (inputLoad == true && enthalpyIn == true && enthalpyOut == true && massFlowSide1 == true)
                    {
                        //error
                        string warningMsg = resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcool, warningMsg);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, warningMsg);
                        }
                        SetTextBoxWarning(mtbFlowSide1, warningMsg);
                        InputsOK = false;
                    }
                    else if (enthalpyIn == true && enthalpyOut == true && massFlowSide1 == false)
                    {
                        //flowrate1 is null
                        side1MassFlow = heatExchangerLoad / (refEnthalpyIn - refEnthalpyOut);
                    }
                    else if (enthalpyIn == true && enthalpyOut == false && massFlowSide1 == true)
                    {
                        //outlet state is null
                        refEnthalpyOut = refEnthalpyIn - (heatExchangerLoad / side1MassFlow);
                        refTempOut = PropertiesRef.TemperaturePH(Side1FluidName, ref refPressureOut, ref refEnthalpyOut, Side1FluidName_letter_num);

                        double tmpXq = 0; 
                        // hSat is the enthalpy at quality 0 on the outlet pressure. An outlet
                        // enthalpy below it lies in the subcooled region.
                        double hSat = PropertiesRef.EnthalpyPQ(Side1FluidName, ref refPressureOut, ref tmpXq, Side1FluidName_letter_num);                       
                        if (refEnthalpyOut < hSat)
                        {
                            tmpReturn = 1;
                            double tSat = PropertiesRef.SaturationTemperatureP(Side1FluidName, ref refPressureOut, ref tmpReturn, Side1FluidName_letter_num);
                            // Example: saturation 50 and a computed outlet of 44 give subcooling
                            // 6, and the outlet is stored with marker −1.
                            refSC = tSat - refTempOut;
                            refXqOut = -1;
                        }
                        else
                        {
                            // Otherwise the outlet is at or above saturated liquid. Its quality
                            // comes from QualityPH and subcooling is 0.
                            refXqOut = PropertiesRef.QualityPH(Side1FluidName, ref refPressureOut, ref refEnthalpyOut, Side1FluidName_letter_num);
                            refSC = 0;
                        }
                    }
                    else if (enthalpyIn == false && enthalpyOut == true && massFlowSide1 == true)
                    {
                        //inlet state is null
                        refEnthalpyIn = refEnthalpyOut + heatExchangerLoad / side1MassFlow;
                        refXqIn = PropertiesRef.QualityPH(Side1FluidName, ref refPressureCondenser, ref refEnthalpyIn, Side1FluidName_letter_num);

                        if (refXqIn > 1)
                        {
                            // Above 1 the inlet is superheated. Marker 2 is stored as for a typed
                            // temperature, and the temperature comes from pressure and enthalpy.
                            refXqIn = 2;
                            refTempIn = PropertiesRef.TemperaturePH(Side1FluidName, ref refPressureCondenser, ref refEnthalpyIn, Side1FluidName_letter_num);
                        }
                        else
                        {
                            // A two-phase inlet sits at the condensing temperature, and the
                            // computed quality stays in refXqIn.
                            refTempIn = refTempCond;
                        }
                    }
                    else if (enthalpyIn == true && enthalpyOut == false && massFlowSide1 == false)
                    {
                        //outlet state and flowrate1 are null
                        //error
                        string warningMsg = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcool, warningMsg);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, warningMsg);
                        }
                        SetTextBoxWarning(mtbFlowSide1, warningMsg);
                        InputsOK = false;
                    }
                    else if (enthalpyIn == false && enthalpyOut == false && massFlowSide1 == true)
                    {
                        //inlet and outlet state are null
                        //error
                        string warningMsg = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletState") + " / " +  resHeat.GetString("OutletState");
                        if (this.cbInletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbRefInTemp, warningMsg);
                        }
                        else if (this.cbInletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityIn, warningMsg);
                        }
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcool, warningMsg);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, warningMsg);
                        }
                        InputsOK = false;
                    }
                    else if (enthalpyIn == false && enthalpyOut == true && massFlowSide1 == false)
                    {
                        //inlet state and flowrate1 are null
                        //error
                        string warningMsg = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("Flowrate");
                        if (this.cbInletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbRefInTemp, warningMsg);
                        }
                        else if (this.cbInletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityIn, warningMsg);
                        }
                         
                        SetTextBoxWarning(mtbFlowSide1, warningMsg);
                        InputsOK = false;
                    }
                    else if (enthalpyIn == false && enthalpyOut == false && massFlowSide1 == false)
                    {
                        //inlet state, outlet state and flowrate1 are null
                        //error
                        string warningMsg = resHeat.GetString("add2Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        if (this.cbInletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbRefInTemp, warningMsg);
                        }
                        else if (this.cbInletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityIn, warningMsg);
                        }
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcool, warningMsg);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, warningMsg);
                        }
                        SetTextBoxWarning(mtbFlowSide1, warningMsg);
                        InputsOK = false;
                    }

                    // Only a typed load counts here. When the load was derived from the liquid
                    // side, inputLoad is false and this test does not fire.
                    if (inputLoad == true && inputTempIn == true && inputTempOut == true && inputMassFlow == true)
                    {
                        //error
                        string warningMsg = resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        SetTextBoxWarning(mtbOutletTemp, warningMsg);
                        SetTextBoxWarning(mtbFlowSide2, warningMsg);
                        InputsOK = false;
                    }
                    else if (inputTempIn == true && inputTempOut == true && inputMassFlow == false)
                    {
                        //massflow is null
                        tmpTempAve = 0.5 * (BriTempIn + BriTempOut);
                        tmpBriSpecificHeat = PropertiesBrine.SpecificHeat(Side2FluidName, ref side2FluidConc, ref side2FluidPress, ref tmpTempAve, Side2FluidName_letter_num);
                        // The temperature difference is taken as an absolute value here. A
                        // reversed liquid inlet/outlet pair therefore still yields a positive
                        // flow, and it is left to the later profile checks to reject it. A zero
                        // difference divides by zero.
                        side2MassFlow = heatExchangerLoad / (tmpBriSpecificHeat * Math.Abs(BriTempOut - BriTempIn));
                    }
                    else if  (inputTempIn == true && inputTempOut == false && inputMassFlow == true)
                    {
                        //tempOut is null
                        tmpBriSpecificHeat = PropertiesBrine.SpecificHeat(Side2FluidName, ref side2FluidConc, ref side2FluidPress, ref BriTempIn, Side2FluidName_letter_num);
                        // Fixed-point iteration: specific heat is re-evaluated at the mean of
                        // inlet and the newly computed outlet until two successive values differ
                        // by no more than 1e-3. There is no iteration cap, so the loop ends only
                        // if the property call converges. Example: 30 kW base load, 1 kg/s, cp
                        // 4.18 → outlet rises about 7.18 K above inlet on the first pass.
                        do
                        {
                            BriTempOut = BriTempIn + heatExchangerLoad / (side2MassFlow * tmpBriSpecificHeat);
                            tmpTempAve = 0.5 * (BriTempIn + BriTempOut);
                            tmpLastTimeBriSpecificHeat = tmpBriSpecificHeat;
                            tmpBriSpecificHeat = PropertiesBrine.SpecificHeat(Side2FluidName, ref side2FluidConc, ref side2FluidPress, ref tmpTempAve, Side2FluidName_letter_num);
                        } while (Math.Abs(tmpBriSpecificHeat - tmpLastTimeBriSpecificHeat) > toleranceBriSpecificHeat);
                    }
                    else if (inputTempIn == false && inputTempOut == true && inputMassFlow == true)
                    {
                        //tempIn is null
                        tmpBriSpecificHeat = PropertiesBrine.SpecificHeat(Side2FluidName, ref side2FluidConc, ref side2FluidPress, ref BriTempOut, Side2FluidName_letter_num);
                        // Mirror of the outlet iteration: the inlet is solved backwards from the
                        // outlet with cp at the running mean temperature. The same 1e-3 stop rule
                        // and the same lack of an iteration cap apply.
                        do
                        {
                            // Example: load 30, flow 1, cp 4.18 and an outlet of 45 give an inlet
                            // near 45 − 7.18 = 37.82 after the first pass.
                            BriTempIn = BriTempOut - heatExchangerLoad / (side2MassFlow * tmpBriSpecificHeat);
                            tmpTempAve = 0.5 * (BriTempIn + BriTempOut);
                            tmpLastTimeBriSpecificHeat = tmpBriSpecificHeat;
                            tmpBriSpecificHeat = PropertiesBrine.SpecificHeat(Side2FluidName, ref side2FluidConc, ref side2FluidPress, ref tmpTempAve, Side2FluidName_letter_num);
                        } while (Math.Abs(tmpBriSpecificHeat - tmpLastTimeBriSpecificHeat) > toleranceBriSpecificHeat);
                    }
                    else if (inputTempIn == true && inputTempOut == false && inputMassFlow == false)
                    {
                        //tempOut and massflow is null
                        //error
                        string warningMsg = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        SetTextBoxWarning(mtbOutletTemp, warningMsg);
                        SetTextBoxWarning(mtbFlowSide2, warningMsg);
                        InputsOK = false;
                    }
                    else if (inputTempIn == false && inputTempOut == true && inputMassFlow == false)
                    {
                        //tempIn and massflow is null
                        //error
                        string warningMsg =resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("Flowrate");
                        SetTextBoxWarning(mtbInletTemp, warningMsg);
                        SetTextBoxWarning(mtbFlowSide2, warningMsg);
                        InputsOK = false;
                    }
                    else if (inputTempIn == false && inputTempOut == false && inputMassFlow == true)
                    {
                        //tempIn and tempOut is null
                        //error
                        string warningMsg = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState");
                        SetTextBoxWarning(mtbInletTemp, warningMsg);
                        SetTextBoxWarning(mtbOutletTemp, warningMsg);
                        InputsOK = false;
                    }
                    else if (inputTempIn == false && inputTempOut == false && inputMassFlow == false)
                    {
                        //tempIn, TempOut and MassFlow are null
                        //error
                        string warningMsg = resHeat.GetString("add2Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        SetTextBoxWarning(mtbInletTemp, warningMsg);
                        SetTextBoxWarning(mtbOutletTemp, warningMsg);
                        SetTextBoxWarning(mtbFlowSide2, warningMsg);
                        InputsOK = false;
                    }
                    // One return covers every warning raised in both completion blocks above.
                    if (InputsOK == false)
                    {
                        return;
                    }
                }
                #endregion

                // With co-current flow, the two inlets sit at one end and the two outlets at the
                // other. With counter flow, the refrigerant outlet faces the liquid inlet, and the
                // refrigerant inlet faces the liquid outlet. The two differences below are the end
                // approach temperatures used by the crossing and pinch checks.
                double tempCondInDiff = 0;
                double tempCondOutDiff = 0;
                if (rdbCoCurrent.Checked)
                {
                    // Example, co-current: refrigerant 85 → 45 and liquid 40 → 44 give 85 − 40 =
                    // 45 at the inlet end and 45 − 44 = 1 at the outlet end.
                    tempCondInDiff = refTempIn - BriTempIn;
                    tempCondOutDiff = refTempOut - BriTempOut;
                }
                else
                {
                    // Counter flow pairs the refrigerant outlet with the liquid inlet, and the
                    // refrigerant inlet with the liquid outlet.
                    tempCondInDiff = refTempOut - BriTempIn;
                    tempCondOutDiff = refTempIn - BriTempOut;
                }
                // Both pinch differences must share a sign. A zero or negative product means the
                // liquid line crosses or touches the refrigerant line at one end. Example in
                // counter flow with refrigerant 85 → 45, liquid 40 → 50: the ends give 45 − 40 = 5
                // and 85 − 50 = 35, product 175 > 0, so the profile passes.
                if (tempCondInDiff * tempCondOutDiff <= 0)
                {
                    // TempValidationMessage is set together with IsTempProfileShown. The crossing
                    // text also marks the condensing and liquid inlet boxes.
                    InputsOK = false;
                    IsTempProfileShown = true;
                    TempValidationMessage = resHeat.GetString("tempCrossing");
                    string warningMsg = resHeat.GetString("tempCrossing");
                    SetTextBoxWarning(mtbCondTemp, warningMsg);
                    SetTextBoxWarning(mtbInletTemp, warningMsg);
                }
                else if (!(refTempIn + refTempOut - (BriTempIn + BriTempOut) > 0) || !(BriTempOut - BriTempIn > 0) || !(refTempOut - refTempIn <= 0))
                {
                    // Reached when the ends do not cross but the mean refrigerant temperature is
                    // not above the mean liquid temperature, the liquid does not warm, or the
                    // refrigerant warms. Example: counter flow with refrigerant 85 → 45 and liquid
                    // 30 → 28 fails the second test.
                    InputsOK = false;
                    IsTempProfileShown = true;
                    TempValidationMessage = resHeat.GetString("impossibleTemp");
                    string warningMsg = resHeat.GetString("tempCrossing");
                    SetTextBoxWarning(mtbCondTemp, warningMsg);
                }
                else if (Math.Min(tempCondInDiff, tempCondOutDiff) < 1.99)
                {
                    // Example: the co-current case above has a 1 K end, below 1.99. The pinch
                    // warning is shown while InputsOK stays true, so the calculation may still
                    // run.
                    IsTempProfileShown = true;
                    TempValidationMessage = resHeat.GetString("tempPinch") + " (< 2 K)";
                    string warningMsg = resHeat.GetString("tempCrossing");
                    SetTextBoxWarning(mtbCondTemp, warningMsg);
                }
            } //design rating
            else if (rdbPerformance.Checked == true)
            {
                // Performance mode only checks that every visible and enabled field is filled. No
                // load balance or temperature profile checks run in this branch.
                HeatExchangerInputsObj.PerformanceMode = this.comboBoxPerformanceMode.SelectedIndex;
                string warningMsg = resHeat.GetString("addInputs");
                // Of each paired refrigerant box only the visible one is tested, so a hidden inlet
                // quality may stay empty.
                if (mtbRefInTemp.Visible && mtbRefInTemp.Enabled)
                {
                    if (mtbRefInTemp.Text.Length == 0)
                    {
                        SetTextBoxWarning(mtbRefInTemp, warningMsg);
                        InputsOK = false;
                    }
                }
                if (mtbQualityIn.Visible && mtbQualityIn.Enabled)
                {
                    if (mtbQualityIn.Text.Length == 0)
                    {
                        SetTextBoxWarning(mtbQualityIn, warningMsg);
                        InputsOK = false;
                    }
                }
                if (mtbSubcool.Visible && mtbSubcool.Enabled)
                {
                    if (mtbSubcool.Text.Length == 0)
                    {
                        SetTextBoxWarning(mtbSubcool, warningMsg);
                        InputsOK = false;
                    }
                }
                if (mtbQualityOut.Visible && mtbQualityOut.Enabled)
                {
                    if (mtbQualityOut.Text.Length == 0)
                    {
                        SetTextBoxWarning(mtbQualityOut, warningMsg);
                        InputsOK = false;
                    }
                }
                // Flow and liquid temperature boxes are tested on Enabled alone.
                // UpdateFluidInputBoxes disables the ones the chosen performance mode computes.
                if (mtbFlowSide1.Enabled)
                {
                    if (mtbFlowSide1.Text.Length == 0)
                    {
                        SetTextBoxWarning(mtbFlowSide1, warningMsg);
                        InputsOK = false;
                    }
                }                
                if (mtbInletTemp.Enabled)
                {
                    if (mtbInletTemp.Text.Length == 0)
                    {
                        SetTextBoxWarning(mtbInletTemp, warningMsg);
                        InputsOK = false;
                    }
                }
                if (mtbOutletTemp.Enabled)
                {
                    if (mtbOutletTemp.Text.Length == 0)
                    {
                        SetTextBoxWarning(mtbOutletTemp, warningMsg);
                        InputsOK = false;
                    }
                }
                if (mtbFlowSide2.Enabled)
                {
                    if (mtbFlowSide2.Text.Length == 0)
                    {
                        SetTextBoxWarning(mtbFlowSide2, warningMsg);
                        InputsOK = false;
                    }
                }
                
            } // performance
            
            // These assignments run even when InputsOK is false, so the inputs object can hold
            // partial values after a failed check.
            HeatExchangerInputsObj.HeatExchangerLoad = heatExchangerLoad;
            // BriTempIn and BriTempOut may be values computed by the loops above. SetTempProfile
            // reads them back from here for the diagram.
            CondenserObj.Inputs.BriTempIn = BriTempIn;
            CondenserObj.Inputs.BriTempOut = BriTempOut;
            HeatExchangerInputsObj.Side2MassFlow = side2MassFlow;
            // A typed volume is stored in base units. Otherwise a density above 1 turns mass into
            // volume: 1.996 / 998 = 0.002. A flow found by the solver has no density here, so it
            // stores 0.
            if (comboBoxFlowRateSelection2.SelectedIndex == 1 && mtbFlowSide2.Text != "")
            {
                HeatExchangerInputsObj.Side2VolumetricFlow = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide2.Text), lblFlowSide2Unit.Text);
            }
            else if (volumetricFlowSide2 > 1)
            {
                HeatExchangerInputsObj.Side2VolumetricFlow = side2MassFlow / volumetricFlowSide2;
            }
            else
            {
                HeatExchangerInputsObj.Side2VolumetricFlow = 0;
            }

            // The stored qualities carry the markers used by SetTempProfile: 2 for an inlet given
            // as temperature, −1 for an outlet given as subcooling.
            CondenserObj.Inputs.RefTempCond = refTempCond;
            CondenserObj.Inputs.RefXqIn = refXqIn;
            CondenserObj.Inputs.RefTempIn = refTempIn;
            CondenserObj.Inputs.RefTempOut = refTempOut;
            CondenserObj.Inputs.RefSCOut = refSC;
            CondenserObj.Inputs.RefXqOut = refXqOut;
            HeatExchangerInputsObj.Side1MassFlow = side1MassFlow;
            
            // Side-1 volumetric flow follows the same three-way rule as side 2, using the
            // refrigerant inlet density.
            if (comboBoxFlowRateSelection1.SelectedIndex == 1 && mtbFlowSide1.Text != "")
            {
                HeatExchangerInputsObj.Side1VolumetricFlow = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide1.Text), lblFlowSide1Unit.Text);
            }
            else if (volumetricFlowSide1 > 1)
            {
                HeatExchangerInputsObj.Side1VolumetricFlow = side1MassFlow / volumetricFlowSide1;
            }
            else
            {
                HeatExchangerInputsObj.Side1VolumetricFlow = 0;
            }

            // The first pass estimates the largest allowed channel pressure drop as the
            // saturation-pressure gap between the condenser and the liquid inlet temperature
            // (counter flow) or outlet temperature (co-current), plus the subcooling. A result of
            // zero or below means the condensing temperature is too low, and the input is
            // rejected.
            double refTempSatInlet = 0;
            double refPressureInlet = 0;
            if (rdbCounter.Checked)
            {
                // Example: counter flow with liquid inlet 40 and subcooling 5 takes the saturation
                // pressure at 45 and subtracts it from the pressure at the condensing temperature.
                refTempSatInlet = BriTempIn + refSC;
            }
            else
            {
                refTempSatInlet = BriTempOut + refSC;
            }
            tmpReturn = 1;
            refPressureInlet = PropertiesRef.SaturationPressureT(Side1FluidName, ref refTempSatInlet, ref tmpReturn, Side1FluidName_letter_num);
            // A zero or negative margin is flagged only when the condensing pressure itself is
            // positive. This avoids a false alarm when no condensing temperature was given.
            CondenserObj.Inputs.RefPressDropChannelMax = refPressureCondenser - refPressureInlet;
            if (CondenserObj.Inputs.RefPressDropChannelMax <= 0 && refPressureCondenser > 0)
            {
                string warningMsg = resHeat.GetString("dewLower");
                SetTextBoxWarning(mtbCondTemp, warningMsg);
                InputsOK = false;
            }

            // The limit is recomputed without the subcooling term and overwrites the first value,
            // so only this second value reaches the calculation. tmpReturn is still 1 from the
            // call above.
            if (rdbCounter.Checked)
            {
                refTempSatInlet = BriTempIn;
            }
            else
            {
                refTempSatInlet = BriTempOut;
            }
            refPressureInlet = PropertiesRef.SaturationPressureT(Side1FluidName, ref refTempSatInlet, ref tmpReturn, Side1FluidName_letter_num);
            // Example: condensing pressure 13 and a saturation pressure of 10 at the liquid inlet
            // give a channel limit of 3 in base pressure units.
            CondenserObj.Inputs.RefPressDropChannelMax = refPressureCondenser - refPressureInlet;

            double DpMax = 0;
            //RefPressDropMax
            if (mtbPressDrop1.Text.Length > 0)
            {
                // A typed maximum pressure drop is converted from the unit in lblDp1Unit. An empty
                // box stores 0.
                DpMax = strHelp.stringConverttoDouble(mtbPressDrop1.Text);
                DpMax = FormUnits.ConvertToBase(DpMax, lblDp1Unit.Text);
                CondenserObj.Inputs.RefPressDropMax = DpMax;
            }
            else
            {
                CondenserObj.Inputs.RefPressDropMax = 0;
            }

            //BriPressDropMax
            if (mtbPressDrop2.Text.Length > 0)
            {
                // The liquid-side maximum is converted from the unit in lblDp2Unit in the same
                // way.
                DpMax = strHelp.stringConverttoDouble(mtbPressDrop2.Text);
                DpMax = FormUnits.ConvertToBase(DpMax, lblDp2Unit.Text);
                CondenserObj.Inputs.BriPressDropMax = DpMax;
            }
            else
            {
                CondenserObj.Inputs.BriPressDropMax = 0;
            }
        }

        /// <summary>
        /// Results are appended to the shared results list. RunMultiCalcGrid reads only element 0.
        /// </summary>
        protected override void RunCalculationEngine(int maxResultNum)
        {
            // The base part runs first. The condenser object, whose Inputs UpdateFluidState
            // filled, then runs in the mode stored in the shared inputs object.
            base.RunCalculationEngine(maxResultNum);
            // A CalcMode outside the three cases runs no calculation, and the copy loop below
            // still appends whatever OutputsList holds.
            switch (HeatExchangerInputsObj.CalcMode)
            {
                case CalculationMode.DesignMode:
                    // Only design mode takes maxResultNum. RunMultiCalcGrid passes 0.
                    CondenserObj.DesignCalc(maxResultNum);
                    break;
                case CalculationMode.RatingMode:
                    CondenserObj.RatingCalc();
                    break;
                case CalculationMode.PerformanceMode:
                    CondenserObj.PerformanceCalc();
                    break;
            }

            // The count is read once. This method appends to HeatExchangerResultsList and does not
            // clear it.
            int OutputsListCount = CondenserObj.OutputsList.Count;
            for (int i = 0; i < OutputsListCount; i++)
            {
                HeatExchangerResultsList.Add(CondenserObj.OutputsList[i]);
            }
        }

        //Show Calculation Results
        protected override void UpdateTabControlDetails(bool showWarning)
        {

            // Rebuilds the detail grid for the selected result after the base part. Column 0 holds
            // the quantity name, 1 the unit, 2 the refrigerant side, 3 values for the whole
            // exchanger such as load and LMTD, and 4 the liquid side. Values are converted from
            // base units into the current unit system. Some cells turn red with a tooltip when
            // limits are passed.
            base.UpdateTabControlDetails(showWarning);

            // No exchanger name in the selected row means there is no result to detail.
            if (this.DataGridViewSelection.SelectedRows[0].Cells[1].Value == null)
            {
                return;
            }

            // These temporaries are reused from row to row. tmpStr switches between unit names and
            // labels, so each row sets it before use.
            double tmpDouble = 0;
            double tmpTransferDouble = 0;
            string tmpTransferUnit = "";
            string tmpStr = "";

            // The explicit cast requires SelectedResult to be a CondenserResults object.
            CondenserResults myResultsItem = (CondenserResults)SelectedResult;
            // IsFluid2Liquid decides, for each liquid/vapour property pair, which row gets the
            // side-2 value. The other row is left blank.
            bool IsFluid2Liquid = myResultsItem.IsFluid2Liquid;

            // One bold Tahoma 9 font is shared by all header cells of this rebuild.
            Font tmpFont = new Font("Tahoma", 9, FontStyle.Bold);

            #region Tab Unit

            // An empty row 0 is left as a spacer. tmpIndex tracks the last added row, so each
            // Rows.Add must be paired with ++tmpIndex.
            DataGridViewDetails.Rows.Add();
            int tmpIndex = 0;

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("HeatExchanger");
            // The exchanger name is copied from column 1 of the selected summary row, the same
            // cell tested above.
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = DataGridViewSelection.SelectedRows[0].Cells[1].Value;
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = resHeat.GetString("Units");
            // Shows the unit count with the connection mode text in brackets, for example "2
            // (Parallel)".
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = myResultsItem.UnitNumber + " (" + cbUnitsConnectionMode.SelectedItem + ")";
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Style.Font = tmpFont;
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Style.Font = tmpFont;
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Style.Font = tmpFont;
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Style.Font = tmpFont;
            #endregion

            #region Tab Summary
            // A blank row separates the unit line from the summary header.
            DataGridViewDetails.Rows.Add();
            ++tmpIndex;

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            // Header row naming the quantity, unit, refrigerant side and liquid side columns.
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("CalcParameters");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = resHeat.GetString("RefSide");
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = ""; 
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = resHeat.GetString("BriSide");

            DataGridViewDetails.Rows[tmpIndex].Cells[0].Style.Font = tmpFont;
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Style.Font = tmpFont;
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Style.Font = tmpFont;
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Style.Font = tmpFont;

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("InletTemp");
            tmpStr = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;

            // Inlet temperatures for both sides come from the result and use the same temperature
            // unit.
            tmpDouble = myResultsItem.InletTempSide1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.InletTempSide2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("CondTemp");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            // The condensing temperature comes from the result, so in performance mode it shows
            // the computed value.
            tmpDouble = myResultsItem.TempDewCond;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            // The predicted condensing temperature is shown in red only in performance mode, when
            // no condensing temperature was typed and the result message reports a limit being
            // exceeded.
            if ( rdbPerformance.Checked && myResultsItem.Message.Contains("Exceeding") && mtbCondTemp.Text == "" ) // use predicted condensing temperature exceeds pressure limitation
            {
                DataGridViewDetails[2, tmpIndex].Style.ForeColor = Color.Red;
                DataGridViewDetails[2, tmpIndex].ToolTipText =  myResultsItem.Message;
            }

            // Subcooling is converted as a temperature difference, using the TempDiff unit rather
            // than the absolute temperature unit.
            tmpStr = FormUnits.UnitsSystemList["TempDiff"];
            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("Subcooling");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.dTsc;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";

            tmpStr = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("OutletTemp");
            tmpStr = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            // The outlet row shows the refrigerant outlet in column 2 and the liquid outlet in
            // column 4.
            tmpDouble = myResultsItem.OutletTempSide1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);

            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);
            //margin
            if (rdbPerformance.Checked && Math.Abs(myResultsItem.HeatExchangerMargin) > 2.0 / 100)
            {
                // In performance mode, a margin beyond ±0.02 turns the refrigerant outlet red,
                // unless the fouling box holds zero or less. Example: margin 0.05 with an empty or
                // positive fouling factor is flagged; a typed "0" suppresses it.
                if (this.mtbFoulingFactor.Text == "" || (this.mtbFoulingFactor.Text != "" && strHelp.stringConverttoDouble(this.mtbFoulingFactor.Text) > 0))
                {
                    DataGridViewDetails[2, tmpIndex].Style.ForeColor = Color.Red;
                    DataGridViewDetails[2, tmpIndex].ToolTipText = resHeat.GetString("warningMargin");
                }
            }

            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.OutletTempSide2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            tmpStr = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate");
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = tmpStr;
            tmpStr = FormUnits.UnitsSystemList["MassFlowRate"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            // A mass flow typed by the user is echoed as typed. Computed values, shown in the
            // result colour, come from the result instead.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0 && mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
            {
                // A typed mass flow is already in the display unit, so it is shown without
                // conversion. Result-coloured or volumetric entries use the stored result instead.
                tmpTransferDouble = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
            }
            else
            {
                tmpDouble = myResultsItem.MassFlowSide1;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            }
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatMassFlowRate);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            if (comboBoxFlowRateSelection2.SelectedIndex == 0 && mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                tmpTransferDouble = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
            }
            else
            {
                tmpDouble = myResultsItem.MassFlowSide2;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            }
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatMassFlowRate);

            // The volumetric row is added only when at least one side has a positive volumetric
            // result.
            if (myResultsItem.VolumetricFlowSide1 > 0 || myResultsItem.VolumetricFlowSide2 > 0)
            {
                DataGridViewDetails.Rows.Add();
                ++tmpIndex;
                tmpStr = resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate");
                DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = tmpStr;
                tmpStr = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
                // A side with no positive volumetric result gets an empty cell.
                if (myResultsItem.VolumetricFlowSide1 > 0)
                {
                    tmpDouble = myResultsItem.VolumetricFlowSide1;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatVolumetricFlowRate);
                }
                else
                {
                    DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = "";
                }
                DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
                if (myResultsItem.VolumetricFlowSide2 > 0)
                {
                    tmpDouble = myResultsItem.VolumetricFlowSide2;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatVolumetricFlowRate);
                }
                else
                {
                    DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
                }
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("HeatLoad");
            tmpStr = FormUnits.UnitsSystemList["Load"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = "";
            // Load, LMTD and heat flux describe the whole exchanger and go in the middle column 3.
            tmpDouble = myResultsItem.HeatExchangerLoad;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);

            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = tmpTransferDouble.ToString(FormUnits.FormatLoad);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("LMTD");
            tmpStr = FormUnits.UnitsSystemList["TempDiff"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = "";
            tmpDouble = myResultsItem.MTD;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("HeatFlux");
            tmpStr = FormUnits.UnitsSystemList["HeatFlux"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = "";
            tmpDouble = myResultsItem.HeatFlux;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            // The 20000 base-unit heat flux limit is converted to display units before comparison.
            // Plates of type B3 are exempt.
            if (tmpTransferDouble > FormUnits.ConvertFromBase(20000.0, tmpStr) && !myResultsItem.PlateType.Contains("B3"))
            {
                DataGridViewDetails[3, tmpIndex].Style.ForeColor = Color.Red;
                DataGridViewDetails[3, tmpIndex].ToolTipText = resHeat.GetString("warningHeatflux");
            }
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = tmpTransferDouble.ToString(FormUnits.FormatHeatFlux);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            tmpStr = "Abs." + resHeat.GetString("CondPressure");
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = tmpStr;
            tmpStr = FormUnits.UnitsSystemList["Pressure"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            // The absolute condensing pressure is shown on the refrigerant side only.
            tmpDouble = myResultsItem.PCond;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";

            // A blank row comes before the fluid-property block.
            DataGridViewDetails.Rows.Add();
            ++tmpIndex;

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("PropertiesFluid");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = resHeat.GetString("RefSide");
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = resHeat.GetString("BriSide");

            DataGridViewDetails.Rows[tmpIndex].Cells[0].Style.Font = tmpFont;
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Style.Font = tmpFont;
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Style.Font = tmpFont;
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Style.Font = tmpFont;

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("TotalDP");
            tmpStr = FormUnits.UnitsSystemList["PressureDrop"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            // Total pressure drops use the PressureDrop unit for both sides.
            tmpDouble = myResultsItem.PressureDropSide1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.PressureDropSide2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatPressure);
            //warning: port pressure drop exceeds 25% of the total pressure drop
            if (myResultsItem.ConnectionPressureDrop2 / (myResultsItem.PressureDropSide2) * 100 > 25 && query_Bri.IsBrine(myResultsItem.Side2FluidName))
            {
                // The percentage is port drop over total drop times 100. Example: 30 over 100
                // gives 30%, above 25, so the liquid cell turns red. The test applies only when
                // the liquid is a brine.
                tmpTransferDouble = myResultsItem.ConnectionPressureDrop2 / (myResultsItem.PressureDropSide2) * 100;
                DataGridViewDetails[4, tmpIndex].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, tmpIndex].ToolTipText = resHeat.GetString("warningDP1") + " " + tmpTransferDouble.ToString(FormUnits.FormatRe) + "% " + resHeat.GetString("warningDP2");
            }
            
            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("ChannelDP");
            // tmpStr still holds the pressure-drop unit from the total row, so the channel and
            // port rows reuse it.
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.ChannelPressureDrop1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.ChannelPressureDrop2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatPressure);

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("PortDP");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.ConnectionPressureDrop1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.ConnectionPressureDrop2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatPressure);
            //warning: port pressure drop exceeds 25% of the total pressure drop
            if (myResultsItem.ConnectionPressureDrop2 / (myResultsItem.PressureDropSide2) * 100 > 25 && query_Bri.IsBrine(myResultsItem.Side2FluidName))
            {
                // The port row repeats the same 25% test, so the warning appears on both the total
                // cell and the port cell.
                tmpTransferDouble = myResultsItem.ConnectionPressureDrop2 / (myResultsItem.PressureDropSide2) * 100;
                DataGridViewDetails[4, tmpIndex].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, tmpIndex].ToolTipText = resHeat.GetString("warningDP1") + " " + tmpTransferDouble.ToString(FormUnits.FormatRe) + "% " + resHeat.GetString("warningDP2");
            }

            // The distributor row is added only for a nonzero distributor pressure drop, so later
            // rows shift down by one when it appears. tmpIndex keeps them in step.
            if ((CondenserResults)myResultsItem != null && myResultsItem.dpRefdis != 0)
            {
                DataGridViewDetails.Rows.Add();
                ++tmpIndex;
                DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("DistributorDP");
                DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
                tmpDouble = myResultsItem.dpRefdis;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatPressure);
                DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            }
            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("PortVel");
            tmpStr = FormUnits.UnitsSystemList["Velocity"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.PortRefinVelocity;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            // The refrigerant cell combines inlet and outlet port velocities, for example
            // "3.1(Inlet)/1.2(Outlet)" with the localised words.
            tmpTransferUnit = tmpTransferDouble.ToString(FormUnits.FormatVelocity) + "(" + resHeat.GetString("Inlet") + ")/";
            tmpDouble = myResultsItem.PortVelocity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferUnit + tmpTransferDouble.ToString(FormUnits.FormatVelocity) + "(" + resHeat.GetString("Outlet") + ")";
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.PortVelocity2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatVelocity);
            //show warning: port velocity exceeds the recommended velocity limit
            if (myResultsItem.PortVelocity2 > 7 && query_Bri.IsBrine(myResultsItem.Side2FluidName))
            {
                // The limit of 7 is compared with the velocity in base units, while the tooltip
                // shows the converted value and unit. The test applies only to brine liquids.
                DataGridViewDetails[4, tmpIndex].Style.ForeColor = Color.Red;
                DataGridViewDetails[4, tmpIndex].ToolTipText = resHeat.GetString("warningVel1") + " " + tmpTransferDouble.ToString(FormUnits.FormatVelocity) + tmpStr + ", " + resHeat.GetString("warningVel2");
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("ChannelVel");
            // tmpStr still holds the velocity unit from the port row.
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.ChannelVelocity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatVelocity);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.ChannelVelocity2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatVelocity);

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("ReyNumber");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = "";
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = "";
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            // Only the liquid-side Reynolds number is shown. It has no unit, and the refrigerant
            // cell stays blank.
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = myResultsItem.Re2.ToString(FormUnits.FormatRe);

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("FilmCoeff");
            tmpStr = FormUnits.UnitsSystemList["HTC"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.FilmHTC1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatHTC);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.FilmHTC2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatHTC);

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("AveWallTemp");
            tmpStr = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.WallTempAve1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.WallTempAve2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("RefTemp");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.ReferTemp1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.ReferTemp2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("LiqViscosity");
            tmpStr = FormUnits.UnitsSystemList["Viscosity"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.LiquidViscosity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            // With a liquid on side 2, the liquid row gets the side-2 value and the vapour row
            // below leaves it blank.
            if (IsFluid2Liquid)
            {
                tmpDouble = myResultsItem.LiquidViscosity2;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatViscosity);
            }
            else
            {
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("VapViscosity");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.VaporViscosity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            if (IsFluid2Liquid)
            {
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            }
            else
            {
                tmpDouble = myResultsItem.VaporViscosity2;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatViscosity);
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("LiqDensity");
            tmpStr = FormUnits.UnitsSystemList["Density"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.LiquidDensity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatDensity);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            if (IsFluid2Liquid)
            {
                tmpDouble = myResultsItem.LiquidDensity2;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatDensity);
            }
            else
            {
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("VapDensity");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.VaporDensity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatDensity);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            if (IsFluid2Liquid)
            {
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            }
            else
            {
                tmpDouble = myResultsItem.VaporDensity2;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatDensity);
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("LiqCp");
            tmpStr = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.LiquidHeatCapacity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatHeatCapacity);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            if (IsFluid2Liquid)
            {
                tmpDouble = myResultsItem.LiquidHeatCapacity2;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatHeatCapacity);
            }
            else
            {
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("VapCp");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.VaporHeatCapacity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatHeatCapacity);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            if (IsFluid2Liquid)
            {
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            }
            else
            {
                tmpDouble = myResultsItem.VaporHeatCapacity2;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatHeatCapacity);
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("LiqThermCond");
            tmpStr = FormUnits.UnitsSystemList["ThermalConductivity"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.LiquidThermalConductivity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            if (IsFluid2Liquid)
            {
                tmpDouble = myResultsItem.LiquidThermalConductivity2;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatThermalConductivity);
            }
            else
            {
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("VapThermCond");
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            tmpDouble = myResultsItem.VaporThermalConductivity1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            if (IsFluid2Liquid)
            {
                DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";
            }
            else
            {
                tmpDouble = myResultsItem.VaporThermalConductivity2;
                tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatThermalConductivity);
            }

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("LatentHeat");
            tmpStr = FormUnits.UnitsSystemList["SpecificEnergy"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            // Latent heat is shown for the refrigerant only. The liquid cell stays blank.
            tmpDouble = myResultsItem.LatenHeat1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatLatenHeat);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            ++tmpIndex;
            DataGridViewDetails.Rows[tmpIndex].Cells[0].Value = resHeat.GetString("PortDia");
            tmpStr = FormUnits.UnitsSystemList["Lengthmm"];
            DataGridViewDetails.Rows[tmpIndex].Cells[1].Value = tmpStr;
            // Port diameters use the millimetre-based length unit for both sides.
            tmpDouble = myResultsItem.portDiameter1;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[2].Value = tmpTransferDouble.ToString(FormUnits.FormatLengthmm);
            DataGridViewDetails.Rows[tmpIndex].Cells[3].Value = "";
            tmpDouble = myResultsItem.portDiameter2;
            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
            DataGridViewDetails.Rows[tmpIndex].Cells[4].Value = tmpTransferDouble.ToString(FormUnits.FormatLengthmm);
            #endregion

            // No cell is left selected after the rebuild.
            DataGridViewDetails.ClearSelection();
        }

        #endregion

        #region Unit Conversion
        protected override void ConvertInputsUnits()
        {
            // The base conversion runs first. This part converts the condenser boxes: four
            // temperatures, subcooling and both flows. Mass/volume conversion uses densities found
            // along the way, so the condensing temperature, inlet state and liquid inlet must be
            // handled before the flow boxes.
            base.ConvertInputsUnits();

            double tmpTransferDouble = 0;
            double tmpBaseDouble = 0;
            string tmpOriginUnit = "";
            string tmpNewUnit = "";
            string tmpMaskedTextBox = "";

            // refDensityIn also starts at −1. It becomes the refrigerant inlet density, taken from
            // condensing pressure and inlet enthalpy, once both can be found.
            double refDensityIn = -1;
            double refSpecificEnergyIn = 0;
            // −1 marks "density unknown". The flow conversions below multiply or divide by density
            // only when it is positive.
            double refPressCond = -1;
            double side2Density = -1;
            double side2FluidConc = 0;
            double side2FluidPress = 0;

            // Fluid IDs are found the same way as in UpdateFluidState, so the property calls here
            // see the same fluids.
            string Side1FluidName = cbSide1Fluid.Text;
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                Side1FluidName = GetFluidLanguage(Side1FluidName, Language.CurrentLanguageSystem);
            }
            string tmpQueryFluidName1 = query_Ref.getRefID(Side1FluidName);
            int fluidLength1 = tmpQueryFluidName1.Length;

            string Side2FluidName = cbSide2Fluid.Text;
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                Side2FluidName = GetFluidLanguage(Side2FluidName, Language.CurrentLanguageSystem);
            }
            if (query_Bri.getBriID(Side2FluidName) != "")
            {
                Side2FluidName = query_Bri.getBriID(Side2FluidName);
            }
            int fluidLength2 = Side2FluidName.Length;

            // Reformatting raises TextChanged. Turning colorChange off keeps those events from
            // resetting result colours during the conversion.
            this.colorChange = false;


            //side2FluidConcentration
            if (mtbSide2FluidConcentration.Text.Length > 0)
            {
                // The liquid concentration is read as typed and used for the liquid density.
                side2FluidConc = strHelp.stringConverttoDouble(mtbSide2FluidConcentration.Text);
            }

            //temp
            tmpNewUnit = lblRefInTempUnit.Text;
            // Despite their names, tmpNewUnit holds the unit the boxes were written in, and
            // tmpOriginUnit the unit they are converted to.
            tmpOriginUnit = FormUnits.UnitsSystemList["Temp"];
            // The temperature label still shows the previous unit, so each box is parsed in the
            // old unit, taken to base units, and written back in the new unit. The labels are
            // updated only afterwards.
            if (tmpNewUnit.Length > 0)
            {
                
                TextBoxFloatCheck(mtbCondTemp, FormUnits.FormatTemp);
                tmpMaskedTextBox = mtbCondTemp.Text;
                if (tmpMaskedTextBox.Length > 0)
                {
                    tmpTransferDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                    tmpBaseDouble = FormUnits.ConvertToBase(tmpTransferDouble, tmpNewUnit);
                    // returnVal 2 matches the saturation-pressure call in UpdateFluidState for the
                    // same input.
                    int returnVal = 2;
                    // The condensing pressure is found first because the inlet density below needs
                    // it. Moving this after the inlet block would leave the refrigerant flow
                    // unconverted.
                    refPressCond = PropertiesRef.SaturationPressureT(tmpQueryFluidName1, ref tmpBaseDouble, ref returnVal, fluidLength1);

                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpBaseDouble, tmpOriginUnit);
                    // Written without a format string; the check that follows is given the
                    // temperature format.
                    mtbCondTemp.Text = tmpTransferDouble.ToString();
                    TextBoxFloatCheck(mtbCondTemp, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtbRefInTemp, FormUnits.FormatTemp);
                tmpMaskedTextBox = mtbRefInTemp.Text;
                if (tmpMaskedTextBox.Length > 0)
                {
                    tmpTransferDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                    tmpBaseDouble = FormUnits.ConvertToBase(tmpTransferDouble, tmpNewUnit);
                    // The density is taken only when the temperature box is the visible inlet
                    // state, and only with a known condensing pressure.
                    if (mtbRefInTemp.Visible)
                    {
                        if (refPressCond > 0)
                        {
                            refSpecificEnergyIn = PropertiesRef.EnthalpyTP(tmpQueryFluidName1, ref tmpBaseDouble, ref refPressCond, fluidLength1);
                            refDensityIn = PropertiesRef.DensityPH(tmpQueryFluidName1, ref refPressCond, ref refSpecificEnergyIn, fluidLength1);
                        }
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpBaseDouble, tmpOriginUnit);
                    mtbRefInTemp.Text = tmpTransferDouble.ToString();
                    TextBoxFloatCheck(mtbRefInTemp, FormUnits.FormatTemp);
                }

                // The quality has no unit, so its text stays unchanged and only feeds the inlet
                // enthalpy and density.
                if (mtbQualityIn.Visible)
                {
                    tmpMaskedTextBox = mtbQualityIn.Text;
                    if (tmpMaskedTextBox.Length > 0)
                    {
                        tmpBaseDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                        if (refPressCond > 0)
                        {
                            refSpecificEnergyIn = PropertiesRef.EnthalpyPQ(tmpQueryFluidName1, ref refPressCond, ref tmpBaseDouble, fluidLength1);
                            refDensityIn = PropertiesRef.DensityPH(tmpQueryFluidName1, ref refPressCond, ref refSpecificEnergyIn, fluidLength1);
                        }
                    }
                }

                TextBoxFloatCheck(mtbInletTemp, FormUnits.FormatTemp);
                tmpMaskedTextBox = mtbInletTemp.Text;
                if (tmpMaskedTextBox.Length > 0)
                {
                    tmpTransferDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                    tmpBaseDouble = FormUnits.ConvertToBase(tmpTransferDouble, tmpNewUnit);
                    // side2FluidPress is always 0 here, so the density is evaluated at zero gauge
                    // pressure.
                    if (side2FluidPress >= 0)
                    {
                        // Example: a specific volume of 0.001002 in base units gives a density
                        // near 998.
                        side2Density = 1 / PropertiesBrine.SpecificVolume(Side2FluidName, ref side2FluidConc, ref tmpBaseDouble, ref side2FluidPress, fluidLength2);
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpBaseDouble, tmpOriginUnit);
                    mtbInletTemp.Text = tmpTransferDouble.ToString();
                    TextBoxFloatCheck(mtbInletTemp, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtbOutletTemp, FormUnits.FormatTemp);
                tmpMaskedTextBox = mtbOutletTemp.Text;
                if (tmpMaskedTextBox.Length > 0)
                {
                    tmpTransferDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                    tmpBaseDouble = FormUnits.ConvertToBase(tmpTransferDouble, tmpNewUnit);
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpBaseDouble, tmpOriginUnit);
                    mtbOutletTemp.Text = tmpTransferDouble.ToString();
                    TextBoxFloatCheck(mtbOutletTemp, FormUnits.FormatTemp);
                }
            }
            // The four temperature labels get the new unit even when nothing was converted, so the
            // next call starts from the new unit.
            lblRefInTempUnit.Text = tmpOriginUnit;
            lblInletTempUnit.Text = tmpOriginUnit;
            lblOutletTempUnit.Text = tmpOriginUnit;
            lblCondTempUnit.Text = tmpOriginUnit;

            //subcooling
            tmpNewUnit = this.lblSubcoolUnit.Text;
            tmpOriginUnit = FormUnits.UnitsSystemList["TempDiff"];

            // Subcooling is converted between temperature-difference units only, with no density
            // involved.
            if (tmpNewUnit.Length > 0)
            {
                TextBoxSuperheatCheck(mtbSubcool);
                tmpMaskedTextBox = mtbSubcool.Text;
                if (tmpMaskedTextBox.Length > 0)
                {
                    tmpTransferDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                    tmpBaseDouble = FormUnits.ConvertToBase(tmpTransferDouble, tmpNewUnit);
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpBaseDouble, tmpOriginUnit);
                    mtbSubcool.Text = tmpTransferDouble.ToString();
                    TextBoxSuperheatCheck(mtbSubcool);
                }
            }
            this.lblSubcoolUnit.Text = tmpOriginUnit;

            //mass flow
            tmpNewUnit = lblFlowSide1Unit.Text;
            // The target unit depends on the current selector: mass flow for index 0, volumetric
            // flow otherwise.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0)
            {
                //convert to kg/h
                tmpOriginUnit = FormUnits.UnitsSystemList["MassFlowRate"];
            }
            else
            {
                //convert to m3 / h
                tmpOriginUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            }

            if (tmpNewUnit.Length > 0)
            {
                double convertMassFlowSide1 = 0;
                double convertVolumetricFlowSide1 = 0;

                // FlowRate1BaseLastTime holds the flow selector index from the previous
                // conversion: 0 means the box held mass, otherwise volume. The old value is
                // converted to base mass first, then expressed in the current selection.
                if (this.FlowRate1BaseLastTime == 0)
                {
                    // The box held a mass, which goes to base units directly.
                    TextBoxPositiveFloatCheck(mtbFlowSide1);
                    tmpMaskedTextBox = mtbFlowSide1.Text;
                    if (tmpMaskedTextBox.Length > 0)
                    {
                        tmpTransferDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                        convertMassFlowSide1 = FormUnits.ConvertToBase(tmpTransferDouble, tmpNewUnit);
                    }
                    else
                    {
                        convertMassFlowSide1 = 0;
                    }
                }
                else
                {
                    // The box held a volume. It goes to base units and becomes mass through the
                    // inlet density when one was found; otherwise the mass stays 0.
                    tmpMaskedTextBox = mtbFlowSide1.Text;
                    if (tmpMaskedTextBox.Length > 0)
                    {
                        tmpTransferDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                        convertVolumetricFlowSide1 = FormUnits.ConvertToBase(tmpTransferDouble, tmpNewUnit);
                        if (refDensityIn > 0)
                        {
                            convertMassFlowSide1 = convertVolumetricFlowSide1 * refDensityIn;
                        }
                    }
                    else
                    {
                        convertMassFlowSide1 = 0;
                    }
                }

                // Example: a mass of 0.06 in base units at density 60 becomes 0.001 in base volume
                // units before conversion to the display unit.
                if (comboBoxFlowRateSelection1.SelectedIndex == 0)
                {
                    tmpBaseDouble = convertMassFlowSide1;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpBaseDouble, tmpOriginUnit);
                    mtbFlowSide1.Text = tmpTransferDouble.ToString();
                }
                else
                {
                    tmpBaseDouble = convertMassFlowSide1;
                    if (refDensityIn > 0)
                    {
                        convertVolumetricFlowSide1 = tmpBaseDouble / refDensityIn;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(convertVolumetricFlowSide1, tmpOriginUnit);
                    mtbFlowSide1.Text = tmpTransferDouble.ToString();
                }
                TextBoxPositiveFloatCheck(mtbFlowSide1);
            }
            // Recorded only after conversion, so that the next call knows what the box held.
            FlowRate1BaseLastTime = comboBoxFlowRateSelection1.SelectedIndex;

            // The label switches to the new flow unit after the box has been rewritten.
            this.lblFlowSide1Unit.Text = tmpOriginUnit;

            //mass flow 2
            tmpNewUnit = this.lblFlowSide2Unit.Text;
            if (comboBoxFlowRateSelection2.SelectedIndex == 0)
            {
                //convert to kg/h
                tmpOriginUnit = FormUnits.UnitsSystemList["MassFlowRate"];
            }
            else
            {
                //convert to m3 / h
                tmpOriginUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            }

            if (tmpNewUnit.Length > 0)
            {
                double convertMassFlowSide2 = 0;
                double convertVolumetricFlowSide2 = 0;
                // The liquid flow follows the same steps, using side2Density taken at the liquid
                // inlet temperature.
                if (this.FlowRate2BaseLastTime == 0)
                {
                    TextBoxPositiveFloatCheck(mtbFlowSide2);
                    tmpMaskedTextBox = mtbFlowSide2.Text;
                    if (tmpMaskedTextBox.Length > 0)
                    {
                        tmpTransferDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                        convertMassFlowSide2 = FormUnits.ConvertToBase(tmpTransferDouble, tmpNewUnit);
                    }
                    else
                    {
                        convertMassFlowSide2 = 0;
                    }
                }
                else
                {
                    tmpMaskedTextBox = mtbFlowSide2.Text;
                    if (tmpMaskedTextBox.Length > 0)
                    {
                        tmpTransferDouble = strHelp.stringConverttoDouble(tmpMaskedTextBox);
                        convertVolumetricFlowSide2 = FormUnits.ConvertToBase(tmpTransferDouble, tmpNewUnit);
                        if (side2Density > 0)
                        {
                            convertMassFlowSide2 = convertVolumetricFlowSide2 * side2Density;
                        }
                    }
                    else
                    {
                        convertMassFlowSide2 = 0;
                    }
                }

                if (comboBoxFlowRateSelection2.SelectedIndex == 0)
                {
                    tmpBaseDouble = convertMassFlowSide2;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpBaseDouble, tmpOriginUnit);
                    mtbFlowSide2.Text = tmpTransferDouble.ToString();
                }
                else
                {
                    tmpBaseDouble = convertMassFlowSide2;
                    if (side2Density > 0)
                    {
                        convertVolumetricFlowSide2 = tmpBaseDouble / side2Density;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(convertVolumetricFlowSide2, tmpOriginUnit);
                    mtbFlowSide2.Text = tmpTransferDouble.ToString();
                }
                TextBoxPositiveFloatCheck(mtbFlowSide2);
            }
            FlowRate2BaseLastTime = comboBoxFlowRateSelection2.SelectedIndex;
            this.lblFlowSide2Unit.Text = tmpOriginUnit;
            // Result-colour handling is turned back on only here, at the end of the conversion.
            this.colorChange = true;
        }
        #endregion

        #region UI events

        protected override void SetPerformanceMode()
        {
            // After the base switch to performance mode, the condenser boxes are enabled or
            // disabled to match the chosen performance mode.
            base.SetPerformanceMode();
            UpdateFluidInputBoxes();
        }

        /// <summary>
        /// Enables or disables the condenser boxes by calculation mode. In performance mode the
        /// condensing temperature and refrigerant flow are computed, so their boxes are disabled.
        /// Mode 0 also disables the liquid flow, and mode 1 disables the liquid outlet temperature.
        /// Design and rating enable every box.
        /// </summary>
        protected override void UpdateFluidInputBoxes()
        {
            base.UpdateFluidInputBoxes();

            if (rdbPerformance.Checked)
            {
                DisableTextBox(mtbCondTemp);

                // Performance mode 0 finds the liquid flow (flows disabled, both liquid
                // temperatures given). Mode 1 finds the liquid outlet temperature. The condensing
                // temperature is always computed in performance mode.
                switch (comboBoxPerformanceMode.SelectedIndex)
                {
                    case 0:
                        {
                            EnableTextBox(mtbLoad);

                            EnableTextBox(mtbRefInTemp);
                            EnableTextBox(mtbQualityIn);

                            EnableTextBox(mtbSubcool);
                            EnableTextBox(mtbQualityOut);

                            // The refrigerant flow is disabled in both performance modes.
                            DisableTextBox(mtbFlowSide1);

                            EnableTextBox(mtbInletTemp);
                            EnableTextBox(mtbOutletTemp);
                            // Mode 0 keeps both liquid temperatures as inputs, and the performance
                            // check in UpdateFluidState then requires them to be filled.
                            DisableTextBox(mtbFlowSide2);
                            break;
                        }
                    case 1:
                        {
                            EnableTextBox(mtbLoad);

                            EnableTextBox(mtbRefInTemp);
                            EnableTextBox(mtbQualityIn);

                            EnableTextBox(mtbSubcool);
                            EnableTextBox(mtbQualityOut);

                            DisableTextBox(mtbFlowSide1);

                            EnableTextBox(mtbInletTemp);
                            // Mode 1 takes the liquid flow as input and computes the outlet
                            // temperature.
                            DisableTextBox(mtbOutletTemp);
                            EnableTextBox(mtbFlowSide2);
                            break;
                        }
                }
            }
            else
            {
                // Outside performance mode every condenser box, the condensing temperature
                // included, is open for input.
                EnableTextBox(mtbLoad);

                EnableTextBox(mtbRefInTemp);
                EnableTextBox(mtbQualityIn);

                EnableTextBox(mtbCondTemp);

                EnableTextBox(mtbSubcool);
                EnableTextBox(mtbQualityOut);

                EnableTextBox(mtbFlowSide1);

                EnableTextBox(mtbInletTemp);
                EnableTextBox(mtbOutletTemp);

                EnableTextBox(mtbFlowSide2);
            }
        }

        /// <summary>
        /// Left empty so the base class cannot change the side-2 state. Side 2 always stays liquid.
        /// </summary>
        protected override void SetSide2State(string FluidName, bool isRefFld)
        {
        }
        #endregion

        #region Report & Saving

        public override void GenerateReport()
        {
            // Builds a Word report for the selected result row. Without a selected row, a message
            // box is shown instead.
            base.GenerateReport();
            if (DataGridViewSelection.SelectedRows.Count > 0)
            {
                WordReport wordReport = new WordReport();
               
                // The selected row index is used directly as the index into
                // HeatExchangerResultsList, so grid rows and list entries must stay in the same
                // order.
                int posItemIndex = DataGridViewSelection.SelectedRows[0].Index;

                // The cast expects the object the constructor placed in HeatExchangerInputsObj to
                // be a CondenserInputs.
                CondenserInputs condenserInputs = (CondenserInputs)this.HeatExchangerInputsObj;
                CondenserResults condenserResults = (CondenserResults)this.HeatExchangerResultsList[posItemIndex];
                
                wordReport.GenerateCondenserReport(condenserInputs, condenserResults);
            }
            else
            {
                string warningMsg = resHeat.GetString("noResultSave");
                string tmpCaption = resHeat.GetString("inReport");
                MessageBox.Show(warningMsg, tmpCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public override void SaveInExcel()
        {
            // Same selection and casting steps as GenerateReport, writing through ExcelReport
            // instead.
            base.SaveInExcel();

            if (DataGridViewSelection.SelectedRows.Count > 0)
            {
                ExcelReport excelReport = new ExcelReport();

                // As in GenerateReport, the grid row index selects the result list entry.
                int posItemIndex = DataGridViewSelection.SelectedRows[0].Index;

                CondenserInputs condenserInputs = (CondenserInputs)this.HeatExchangerInputsObj;
                CondenserResults condenserResults = (CondenserResults)this.HeatExchangerResultsList[posItemIndex];

                excelReport.CondenserSaving(condenserInputs, condenserResults);
            }
            else
            {
                string warningMsg = resHeat.GetString("noResultSave");
                string tmpCaption = resHeat.GetString("inSaving");
                MessageBox.Show(warningMsg, tmpCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion 
        
        #region Results Dependence

        private void mtbRefInTemp_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MaskedTextBox tmpMaskedTextBox = (System.Windows.Forms.MaskedTextBox)sender;
            // Typing resets the box's result colour unless colorChange is off during unit
            // conversion. It then clears the warnings on all condenser boxes. The handlers below
            // follow the same pattern.
            if (colorChange)
            {
                this.ResetTextBoxForeColor(tmpMaskedTextBox);
            }
            // Warnings are cleared even while colorChange is off.
            this.ResetFluidTextBoxes();
        }

        private void mtbQualityIn_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MaskedTextBox tmpMaskedTextBox = (System.Windows.Forms.MaskedTextBox)sender;
            // Same pattern for the inlet quality box.
            if (colorChange)
            {
                this.ResetTextBoxForeColor(tmpMaskedTextBox);
            }
            this.ResetFluidTextBoxes();
        }

        private void mtbInletTemp_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MaskedTextBox tmpMaskedTextBox = (System.Windows.Forms.MaskedTextBox)sender;
            // Same pattern for the liquid inlet temperature.
            if (colorChange)
            {
                this.ResetTextBoxForeColor(tmpMaskedTextBox);
            }
            this.ResetFluidTextBoxes();
        }

        private void mtbOutletTemp_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MaskedTextBox tmpMaskedTextBox = (System.Windows.Forms.MaskedTextBox)sender;
            // Same pattern for the liquid outlet temperature.
            if (colorChange)
            {
                this.ResetTextBoxForeColor(tmpMaskedTextBox);
            }
            this.ResetFluidTextBoxes();
        }

        private void mtbCondTemp_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MaskedTextBox tmpMaskedTextBox = (System.Windows.Forms.MaskedTextBox)sender;
            // Same pattern for the condensing temperature.
            if (colorChange)
            {
                this.ResetTextBoxForeColor(tmpMaskedTextBox);
            }
            this.ResetFluidTextBoxes();
        }

        private void mtbSubcool_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MaskedTextBox tmpMaskedTextBox = (System.Windows.Forms.MaskedTextBox)sender;
            // Same pattern for subcooling.
            if (colorChange)
            {
                this.ResetTextBoxForeColor(tmpMaskedTextBox);
            }
            this.ResetFluidTextBoxes();
        }

        private void mtbQualityOut_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MaskedTextBox tmpMaskedTextBox = (System.Windows.Forms.MaskedTextBox)sender;
            // Same pattern for the outlet quality.
            if (colorChange)
            {
                this.ResetTextBoxForeColor(tmpMaskedTextBox);
            }
            this.ResetFluidTextBoxes();
        }

        #endregion

        #region Save Inputs
        public override void SetupLoadDuty()
        {
            // Restores the condenser fields from the Duty singleton after the base fields. The
            // state selectors are set before the texts; setting them runs the state handlers,
            // which reposition the boxes and clear warnings.
            base.SetupLoadDuty();
            Duty dutyg = Duty.GetInstance();
            string strValue = dutyg.InletStateCond;
            // "0" restores the temperature or subcooling state, and any other saved text selects
            // quality.
            this.cbInletState.SelectedIndex = (strValue == "0") ? 0 : 1;
            // Both the temperature box and the quality box are filled whatever the state, so the
            // hidden one also gets its saved text.
            this.mtbRefInTemp.Text = dutyg.InletTempCond;
            this.mtbQualityIn.Text = dutyg.InletQualityCond;
            strValue = dutyg.OutletStateCond;
            this.cbOutletState.SelectedIndex = (strValue == "0") ? 0 : 1;
            this.mtbSubcool.Text = dutyg.OutletSubcoolingCond;
            this.mtbQualityOut.Text = dutyg.OutletQualityCond;
            // The condensing and liquid temperatures are restored as saved texts, including empty
            // ones.
            this.mtbCondTemp.Text = dutyg.DewTempCond;
            this.mtbInletTemp.Text = dutyg.InletTemp2;
            this.mtbOutletTemp.Text = dutyg.OutletTemp2;
        }

        public override void SetupSaveDuty()
        {
            // Stores the condenser fields into the Duty singleton after the base fields.
            // SetupLoadDuty reads the same properties back.
            base.SetupSaveDuty();
            Duty dutyg = Duty.GetInstance();
            // The index is saved as text, "0" or "1". Any value other than "0", including "-1",
            // reloads as quality.
            dutyg.InletStateCond = this.cbInletState.SelectedIndex.ToString();
            string tmpStr = "";
            string tmpStr2 = "";
            // Only values the user typed are saved: result-coloured, disabled or hidden boxes are
            // stored as empty strings.
            if (mtbRefInTemp.ForeColor != resultTextBoxForeColor && mtbRefInTemp.Enabled && this.mtbRefInTemp.Visible)
            {
                tmpStr = this.mtbRefInTemp.Text;
            }
            if (mtbQualityIn.ForeColor != resultTextBoxForeColor && mtbQualityIn.Enabled && this.mtbQualityIn.Visible)
            {
                tmpStr2 = this.mtbQualityIn.Text;
            }
            
            dutyg.InletTempCond = tmpStr;
            dutyg.InletQualityCond = tmpStr2;

            // The outlet state is saved the same way, so SetupLoadDuty restores subcooling only
            // for "0".
            dutyg.OutletStateCond = (this.cbOutletState.SelectedIndex).ToString();

            tmpStr = "";
            tmpStr2 = "";
            if (mtbSubcool.ForeColor != resultTextBoxForeColor && mtbSubcool.Enabled && this.mtbSubcool.Visible)
            {
                tmpStr = this.mtbSubcool.Text;
            }
            if (mtbQualityOut.ForeColor != resultTextBoxForeColor && mtbQualityOut.Enabled && this.mtbQualityOut.Visible)
            {
                tmpStr2 = this.mtbQualityOut.Text;
            }
            
            dutyg.OutletSubcoolingCond = tmpStr;
            dutyg.OutletQualityCond = tmpStr2;

            tmpStr = "";
            // Condensing and liquid temperatures are tested for colour and Enabled but not for
            // Visible, since these boxes are never swapped.
            if (mtbCondTemp.ForeColor != resultTextBoxForeColor && mtbCondTemp.Enabled)
            {
                tmpStr = this.mtbCondTemp.Text;
            }
            dutyg.DewTempCond = tmpStr;

            tmpStr = "";
            if (mtbInletTemp.ForeColor != resultTextBoxForeColor && mtbInletTemp.Enabled)
            {
                tmpStr = this.mtbInletTemp.Text;
            }
            dutyg.InletTemp2 = tmpStr;

            tmpStr = "";
            if (mtbOutletTemp.ForeColor != resultTextBoxForeColor && mtbOutletTemp.Enabled)
            {
                tmpStr = this.mtbOutletTemp.Text;
            }
            dutyg.OutletTemp2 = tmpStr;
        }
        #endregion

        #region show & hide results
        protected override void CleanResultsOnInputs()
        {
            // Clears result values shown in the condenser input boxes after the base clean-up.
            base.CleanResultsOnInputs();
            this.CleanResultOnTextBox(this.mtbInletTemp);
            this.CleanResultOnTextBox(this.mtbOutletTemp);

            this.CleanResultOnTextBox(this.mtbSubcool);
            this.CleanResultOnTextBox(this.mtbQualityOut);
            this.CleanResultOnTextBox(this.mtbFlowSide1);
            this.CleanResultOnTextBox(this.mtbFlowSide2);
            if (rdbPerformance.Checked)
            {
                // The condensing temperature is a result only in performance mode, so it is
                // cleared only then.
                CleanResultOnTextBox(mtbCondTemp);

            }
        }

        protected override bool ShowResultsOnInputs()
        {
            // Returns false without writing anything when the base part declines; otherwise it
            // copies the selected result into the condenser boxes in result style.
            if (!base.ShowResultsOnInputs())
            {
                return false;
            }
            // The explicit cast requires SelectedResult to be a CondenserResults object.
            CondenserResults tmpResults = (CondenserResults)this.SelectedResult;

            SetTextBoxResults(this.mtbInletTemp, tmpResults.InletTempSide2,
                this.lblInletTempUnit.Text, FormUnits.FormatTemp);

            SetTextBoxResults(this.mtbOutletTemp, tmpResults.OutletTempSide2,
                this.lblOutletTempUnit.Text, FormUnits.FormatTemp);

            // A positive subcooling switches the outlet to the subcooling view. Zero or negative
            // subcooling shows the outlet quality.
            if (tmpResults.dTsc > 0)
            {
                // Setting SelectedIndex runs cbOutletState_SelectedIndexChanged whenever the index
                // changes, so the matching box is visible before it is filled.
                this.cbOutletState.SelectedIndex = 0;
                SetTextBoxResults(this.mtbSubcool, tmpResults.dTsc,
                    this.lblSubcoolUnit.Text, FormUnits.FormatTemp);
            }
            else
            {
                this.cbOutletState.SelectedIndex = 1;
                SetTextBoxResults(this.mtbQualityOut, tmpResults.XqOut,
                    "", FormUnits.FormatQuality);
            }

            // A volume display without a volumetric result falls back to mass flow.
            if (comboBoxFlowRateSelection2.SelectedIndex == 1 && tmpResults.VolumetricFlowSide2 == 0)
            {
                comboBoxFlowRateSelection2.SelectedIndex = 0;
            }
            SetTextBoxResults(this.mtbFlowSide1, tmpResults.MassFlowSide1,
                this.lblFlowSide1Unit.Text, FormUnits.FormatMassFlowRate);
            if (comboBoxFlowRateSelection2.SelectedIndex == 1)
            {
                SetTextBoxResults(this.mtbFlowSide2, tmpResults.VolumetricFlowSide2,
                this.lblFlowSide2Unit.Text, FormUnits.FormatVolumetricFlowRate);
            }
            else
            {
                SetTextBoxResults(this.mtbFlowSide2, tmpResults.MassFlowSide2,
                this.lblFlowSide2Unit.Text, FormUnits.FormatMassFlowRate);
            }

            // In performance mode the computed condensing temperature is shown in its disabled
            // box.
            if (rdbPerformance.Checked)
            {
                SetTextBoxResults(mtbCondTemp,
                   tmpResults.TempDewCond,
                    lblCondTempUnit.Text,
                    FormUnits.FormatTemp);
            }

            // true tells the caller that the result was written.
            return true;
        }


        #endregion
        //Set the heat exchanger type
        protected override string SetHeatExchanger()
        {
            // The returned name selects the condenser path in base-class logic.
            return "Condenser";
        }

        #region Multi Calc

        protected override void SetMultiCalcGrid(System.Windows.Forms.DataGridView dataGridView1)
        {
            // Adds the 23 input columns of the multi-calculation grid after the base setup, then
            // the result columns, and seeds the first row from the form. The column order must
            // match GetDataInGui and the index walk in RunMultiCalcGrid, which read and write the
            // same positions.
            base.SetMultiCalcGrid(dataGridView1);

            #region add columns

            // One text-box cell template is shared by every column added here.
            DataGridViewCell tmpCell = new DataGridViewTextBoxCell();

            //HeatExchanger
            DataGridViewColumn column = new DataGridViewColumn();                                    
            column.HeaderText = resHeat.GetString("HeatExchanger");
            // Column names carry the "clm" prefix. SetMultiCalcResultValue strips it when matching
            // result names.
            column.Name = "clmHeatExchanger";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //ChannelType
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChannelType");
            column.Name = "clmChannelType";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);
            
            //Co-current
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Co-current");
            column.Name = "clmCoCurrent";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            // Parallel
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Parallel");
            column.Name = "clmIsParrallel";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //MaxUnits
            column = new DataGridViewColumn();
            // In design mode the units column is headed as a maximum, otherwise as the unit count.
            if (rdbDesign.Checked)
            {
                column.HeaderText = resHeat.GetString("MaxUnitsIn");
            }
            else
            {
                column.HeaderText = resHeat.GetString("Units");
            }
            column.Name = "clmUnits";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Fluid1
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Fluid") + "-" + resHeat.GetString("RefSide");
            column.Name = "clmFluidSide1";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Fluid2
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Fluid") + "-" + resHeat.GetString("BriSide");
            column.Name = "clmFluidSide2";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Concentration2
            column = new DataGridViewColumn();
            // The "\n[%]" suffix puts the unit on a second header line. The header height is
            // tripled below to make room.
            column.HeaderText = resHeat.GetString("Concentration") + "-" + resHeat.GetString("BriSide") +"\n[%]";
            column.Name = "clmConc2";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Load
            column = new DataGridViewColumn();
            // Unit texts in headers come from FormUnits at this moment, so a later unit change
            // needs the grid to be built again.
            column.HeaderText = resHeat.GetString("HeatLoad") + "\n[" + FormUnits.UnitsSystemList["Load"] + "]";
            column.Name = "clmLoad";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);


            //OverDesign margin
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Margin") + "\n[%]";
            column.Name = "clmMargin";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Inlet state: Temperature of 1st side.
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("RefSide")
               + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column.Name = "clmTinRef";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Qin
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Qin") + "-" + resHeat.GetString("RefSide");
            column.Name = "clmXqIn";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //TemoCond
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("CondTemp") + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column.Name = "clmTcond";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //DTsc
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Subcooling") + "\n[" + FormUnits.UnitsSystemList["TempDiff"] + "]";
            column.Name = "clmDTSC";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);
            
            //Outlet state: quality of 1st side.
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Qout") + "-" + resHeat.GetString("RefSide");
            column.Name = "clmXqOut";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Massflow1
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate")
                + "-" + resHeat.GetString("RefSide") + "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            column.Name = "clmFlowRateRef";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //MaxPressureDrop1
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("RefSide")+"\n[" + FormUnits.UnitsSystemList["PressureDrop"]+"]";            
            column.Name = "clmMaxPDRef";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Inlet state: Temperature of 2nd side.
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("BriSide")
                + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column.Name = "clmTliqIn";
            column.CellTemplate  = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Outlet state: Temperature of 2nd side.
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("OutletTemp") + "-" + resHeat.GetString("BriSide")
              + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column.Name = "clmTliqOut";
            column.CellTemplate  = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Massflow of 2nd side.
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate")
                + "-" + resHeat.GetString("BriSide") + "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            column.Name = "clmMassFlowRateLiq";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //VolumetricFlowRate of 2nd side.
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate")
                + "-" + resHeat.GetString("BriSide") + "\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]";
            column.Name = "clmVolumetricFlowRateLiq";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);


            //MaxPressureDrop2
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("BriSide")
                +"\n[" + FormUnits.UnitsSystemList["PressureDrop"]+"]";            
            column.Name = "clmFlowRateLiq";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            //Plate Number
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("NumofPlates");
            column.Name = "clmPlateNum";
            column.CellTemplate = tmpCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);
            #endregion

            // Called after the 23 input columns, so whatever it adds comes after them.
            // RunMultiCalcGrid later passes column index 23 to SetMultiCalcResultValue as the
            // first result column.
            SetMultiCalcResultsItems(dataGridView1);

            //Reset the header height
            dataGridView1.ColumnHeadersHeight = dataGridView1.ColumnHeadersHeight * 3;
            #region add defalt value in the first row
            // The first row is seeded from the current form values, in the column order above.
            List<string> vals = new List<string>();
            vals = GetDataInGui();
            dataGridView1.Rows.Add();
            for (int i = 0; i < vals.Count; i++)
            {
                // Empty values leave the cell null. Filled cells keep the default colour, so
                // RunMultiCalcGrid reads them as typed input.
                if (vals[i] != "")
                {
                    dataGridView1.Rows[0].Cells[i].Value = vals[i];
                }                
            }
            #endregion
        }

        protected override List<string> SetMultiCalcUnits()
        {
            // Unit suffixes in a fixed order. Each is a line break plus a bracketed unit read from
            // FormUnits at call time, and empty strings mark entries without a unit.
            List<string> UnitList = new List<string>(){""/*HeatExchanger*/, ""/*ChannelType*/,"\n[%]"
                /*%Margin*/, "\n["+FormUnits.UnitsSystemList["Area"]+"]", "\n["+FormUnits.UnitsSystemList["HTC"]+"]","\n["+FormUnits.UnitsSystemList["Load"]+"]",
                "\n["+ FormUnits.UnitsSystemList["Temp"]+"]", "\n["+ FormUnits.UnitsSystemList["Temp"]+"]", "\n["+ FormUnits.UnitsSystemList["Temp"]+"]"
                , "\n["+ FormUnits.UnitsSystemList["Temp"]+"]", "\n["+ FormUnits.UnitsSystemList["MassFlowRate"]+"]", "\n["+ FormUnits.UnitsSystemList["TempDiff"]+"]"
                , "\n["+FormUnits.UnitsSystemList["HeatFlux"]+"]", "\n["+ FormUnits.UnitsSystemList["Pressure"]+"]", "\n["+ FormUnits.UnitsSystemList["PressureDrop"]+"]"
                , "\n["+FormUnits.UnitsSystemList["PressureDrop"]+"]", "\n["+FormUnits.UnitsSystemList["Velocity"]+"]", "\n["+ FormUnits.UnitsSystemList["PressureDrop"]+"]"
                , "\n["+ FormUnits.UnitsSystemList["Velocity"]+"]", "\n["+ FormUnits.UnitsSystemList["PressureDrop"]+"]", ""
                , "\n["+ FormUnits.UnitsSystemList["HTC"]+"]"
                , "\n["+ FormUnits.UnitsSystemList["Temp"]+"]"
                , "\n["+ FormUnits.UnitsSystemList["Temp"]+"]"
                , "\n["+ FormUnits.UnitsSystemList["Viscosity"]+"]", "\n["+ FormUnits.UnitsSystemList["Viscosity"]+"]", "\n["+ FormUnits.UnitsSystemList["Density"]+"]", "\n["+ FormUnits.UnitsSystemList["Density"]+"]"
                , "\n["+ FormUnits.UnitsSystemList["SpecificHeatCapacity"]+"]", "\n["+ FormUnits.UnitsSystemList["SpecificHeatCapacity"]+"]","\n["+ FormUnits.UnitsSystemList["ThermalConductivity"]+"]", "\n["+ FormUnits.UnitsSystemList["ThermalConductivity"]+"]"
                , "\n["+ FormUnits.UnitsSystemList["SpecificEnergy"]+"]"};

            // A new list is built on each call, so it reflects the unit system of that moment.
            return UnitList;
        }

        protected override void GotoExcelMultiCalcTemplate(System.Windows.Forms.DataGridView dgv,
            string heatType, string modeType, List<string> exchangerTypeList, List<string> fluid1List, List<string> fluid2List)
        {
            base.GotoExcelMultiCalcTemplate(dgv, heatType, modeType, exchangerTypeList, fluid1List, fluid2List);
            // A new ExcelReport writes the template. The fixed count passed to it equals the 23
            // input columns that SetMultiCalcGrid adds and GetDataInGui fills.
            ExcelReport tmpMultiCalc = new ExcelReport();
            // 23 is passed as a fixed count to the multi-calculation template.
            tmpMultiCalc.TemplateMultiCalc(dgv, HeatExchangerType, modeType, 23
                , exchangerTypeList, fluid1List, fluid2List);

        }

        /// <summary>
        /// Values are returned in grid column order, and RunMultiCalcGrid reads them back by the
        /// same fixed indices. Both inlet-state and both outlet-state columns are always emitted,
        /// one of them empty.
        /// </summary>
        private List<string> GetDataInGui()
        {
            // Values are collected in the exact column order of SetMultiCalcGrid. A value counts
            // as typed when the box has text not in the result colour; anything else is sent as an
            // empty string.
            List<string> val = new List<string>();

            val.Add(cbHeatExchanger.Text);

            val.Add(cbChannelType.Text);

            // Flags are written as "1" and "0". RunMultiCalcGrid reads "1" as co-current and
            // anything else as counter flow.
            if (rdbCoCurrent.Checked)
            {
                //1 is true
                val.Add("1");
            }
            else
            {
                val.Add("0");
            }

            // Parallel connection is detected by comparing the shown text with the localised
            // "Parallel" string.
            if (cbUnitsConnectionMode.Text == resHeat.GetString("Parallel"))
            {
                val.Add("1");
            }
            else
            {
                val.Add("0");
            }
            // The unit count is copied as shown, without the typed-value test.
            val.Add(cbUnitNumber.Text);

            val.Add(cbSide1Fluid.Text);

            val.Add(cbSide2Fluid.Text);

            if (mtbSide2FluidConcentration.Text != "" && mtbSide2FluidConcentration.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbSide2FluidConcentration.Text);
            }
            else
            {
                val.Add("");
            }
            if (mtbLoad.Text != "" && mtbLoad.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbLoad.Text);
            }
            else
            {
                val.Add("");
            }
            
            if (mtbMargin.Text != "" && mtbMargin.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbMargin.Text);
            }
            else
            {
                val.Add("");
            }

            // The inlet state fills one of two columns and leaves the other empty. Example: state
            // 0 with 85 typed gives "85" and then "".
            if (cbInletState.SelectedIndex == 0)
            {
                if (mtbRefInTemp.Text != "" && mtbRefInTemp.ForeColor != resultTextBoxForeColor)
                {
                    val.Add(mtbRefInTemp.Text);
                }
                else
                {
                    val.Add("");
                }
                val.Add("");
            }
            else
            {
                val.Add("");
                if (mtbQualityIn.Text != "" && mtbQualityIn.ForeColor != resultTextBoxForeColor)
                {
                    val.Add(mtbQualityIn.Text);
                }
                else
                {
                    val.Add("");
                }
            }

            if (mtbCondTemp.Text != "" && mtbCondTemp.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbCondTemp.Text);
            }
            else
            {
                val.Add("");
            }
            // The outlet state uses the same two-column pattern: subcooling first, then quality.
            if (cbOutletState.SelectedIndex == 0)
            {
                if (mtbSubcool.Text != "" && mtbSubcool.ForeColor != resultTextBoxForeColor)
                {
                    val.Add(mtbSubcool.Text);
                }
                else
                {
                    val.Add("");
                }
                val.Add("");
            }
            else
            {
                val.Add("");
                if (mtbQualityOut.Text != "" && mtbQualityOut.ForeColor != resultTextBoxForeColor)
                {
                    val.Add(mtbQualityOut.Text);
                }
                else
                {
                    val.Add("");
                }
            }

            // Side-1 flow is sent as typed, whatever unit its selector shows.
            if (mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbFlowSide1.Text);
            }
            else
            {
                val.Add("");
            }
            if (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbPressDrop1.Text);
            }
            else
            {
                val.Add("");
            }

            if (mtbInletTemp.Text != "" && mtbInletTemp.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbInletTemp.Text);
            }
            else
            {
                val.Add("");
            }
            if (mtbOutletTemp.Text != "" && mtbOutletTemp.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbOutletTemp.Text);
            }
            else
            {
                val.Add("");
            }

            // The text of the flow selector decides between the mass and volume columns. Exactly
            // one of the two gets the value.
            if (comboBoxFlowRateSelection2.Text == resHeat.GetString("Mass") && mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbFlowSide2.Text);
            }
            else
            {
                val.Add("");
            }

            if (comboBoxFlowRateSelection2.Text != resHeat.GetString("Mass") && mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbFlowSide2.Text);
            }
            else
            {
                val.Add("");
            }

            if (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbPressDrop2.Text);
            }
            else
            {
                val.Add("");
            }

            if (mtbPlateNumber.Text != "" && mtbPlateNumber.ForeColor != resultTextBoxForeColor)
            {
                val.Add(mtbPlateNumber.Text);
            }
            else
            {
                val.Add("");
            }
            // The list holds 23 entries, one per input column.
            return val;
        }

        protected override void RunMultiCalcGrid(DataGridView dgv)
        {
            // Runs one calculation per grid row. Typed cells are validated and pushed into the
            // form controls, while empty or result-coloured cells are filled from the form and
            // coloured as results. The normal input path then runs, and on success the result
            // columns and blank computed inputs are filled. Rows with bad cells get "error" in the
            // row header and are skipped. The form keeps the last row's values afterwards.
            base.RunMultiCalcGrid(dgv);
            DataGridViewRow r;
            // The default colour is saved so a row that succeeds can drop the grey used for failed
            // rows.
            Color defaultForeColor = dgv.DefaultCellStyle.ForeColor;
            // The last grid row is the new-row placeholder and is skipped.
            for (int cl = 0; cl < dgv.Rows.Count - 1; cl++)
            {
                r = dgv.Rows[cl];

                foreach (DataGridViewCell item in r.Cells)
                {
                    // Read-only cells hold results from an earlier run and are cleared before the
                    // row is read.
                    if (item.ReadOnly)
                    {
                        item.Value = null;
                    }

                }

                // i walks the input columns in the order set by SetMultiCalcGrid. It ends at 23,
                // the first result column.
                int i = 0;
                // Typed numbers are checked before they go into the text boxes, so a cell that is
                // not a number marks its row as an error and leaves the boxes for the next rows.
                float number;
                #region HeatExchanger Name
                // A cell counts as user input only when it is non-empty and not in the result
                // colour. Other cells are filled from the form and coloured as results so later
                // runs ignore them.
                if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                {
                    bool isFound = false;                   
                    string heName = r.Cells[i].Value.ToString();
                    // Plate names are searched among the MPHE children first, then the BPHE
                    // children, using the root keys SetPlateTypeTree adds.
                    foreach (TreeNode tn in treeViewHeatExchanger.Nodes["MPHE"].Nodes)
                    {
                        if (tn.Name == heName)
                        {
                            treeViewHeatExchanger.SelectedNode = tn;
                            isFound = true;
                            break;
                        }
                    }
                    if (!isFound)
                    {
                        foreach (TreeNode tn in treeViewHeatExchanger.Nodes["BPHE"].Nodes)
                        {
                            if (tn.Name == heName)
                            {
                                treeViewHeatExchanger.SelectedNode = tn;
                                isFound = true;
                                break;
                            }
                        }
                    }

                    if (isFound)
                    {
                        // As in SetPlateTypeTree, the combo holds only the chosen exchanger.
                        cbHeatExchanger.Items.Clear();
                        cbHeatExchanger.Items.Add(heName);
                        this.cbHeatExchanger.SelectedIndex = 0;
                    }
                    else
                    {
                        // An unknown name marks the row as an error and skips it without running a
                        // calculation.
                        r.HeaderCell.Value = resHeat.GetString("error");
                        continue;
                    }
                    
                }
                else
                {
                    // Without a typed name, the current exchanger is written into the cell in
                    // result colour, so the next run treats it as computed and refreshes it.
                    r.Cells[i].Value = cbHeatExchanger.SelectedItem;
                    r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                }
                #endregion                
                i++;

                #region Channel type
                // A hidden channel selector clears the cell, so the row carries no channel value.
                if (cbChannelType.Visible)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        string strValue = r.Cells[i].Value.ToString().Trim();
                        if (cbChannelType.Items.Contains(strValue))
                        {
                            cbChannelType.SelectedItem = strValue;
                        }
                        else if (strValue.Contains(resHeat.GetString("Auto")))
                        {
                            // Text containing the localised "Auto" word selects the first channel
                            // type, and the cell is rewritten with that item.
                            cbChannelType.SelectedIndex = 0;
                            r.Cells[i].Value = cbChannelType.SelectedItem;
                        }
                        else
                        {
                            r.HeaderCell.Value = resHeat.GetString("error");
                            continue;
                        }
                    }
                    else
                    {
                        r.Cells[i].Value = cbChannelType.SelectedItem;
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }                
                #endregion               
                i++;
                //Co-current
                if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                {
                    string strValue = r.Cells[i].Value.ToString().Trim();
                    // Example: "1" selects co-current; "0" or any other text selects counter flow.
                    bool tmpBool = (strValue == "1") ? true : false;
                    rdbCoCurrent.Checked = tmpBool;
                    rdbCounter.Checked = !tmpBool;
                }
                else
                {
                    string tmpValue = "0";
                    if (rdbCoCurrent.Checked)
                    {
                        tmpValue = "1";
                    }
                    r.Cells[i].Value = tmpValue;
                    r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                }
                i++;

                //Connection mode
                if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                {
                    string strValue = r.Cells[i].Value.ToString().Trim();
                    bool tmpBool = (strValue == "1") ? true : false;
                    if (tmpBool)
                    {
                        // Example: "1" selects connection index 0 and anything else index 1.
                        // GetDataInGui writes "1" when the shown text is the localised "Parallel".
                        this.cbUnitsConnectionMode.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cbUnitsConnectionMode.SelectedIndex = 1;
                    }
                }
                else
                {
                    r.Cells[i].Value = (this.cbUnitsConnectionMode.SelectedIndex == 0) ? "1" : "0";
                    r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    
                }

                //Number of units
                i++;
                if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0
                    && this.cbUnitNumber.Items.Contains(r.Cells[i].Value))
                {                    
                    this.cbUnitNumber.Text = r.Cells[i].Value.ToString().Trim();
                }
                else
                {
                    // A missing or unknown unit count falls back to the current selection.
                    r.Cells[i].Value = this.cbUnitNumber.SelectedItem;
                    r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                }
                
                i++;
                #region Fluid 1
                if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                {
                    string strValue = r.Cells[i].Value.ToString().Trim();
                    // The typed fluid must match a combo item exactly, meaning the shown and
                    // possibly translated name; otherwise the row is an error.
                    if (this.cbSide1Fluid.Items.Contains(strValue))
                    {
                        this.cbSide1Fluid.SelectedItem = strValue;
                    }
                    else
                    {
                        r.HeaderCell.Value = resHeat.GetString("error");
                        continue;
                    }
                }
                else
                {
                    r.Cells[i].Value = this.cbSide1Fluid.SelectedItem;
                    r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                }
                #endregion
                i++;

                #region Fluid 2
                if (r.Cells[i].Value != null
                   && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                   && r.Cells[i].Value.ToString().Trim().Length > 0)
                {
                    string strValue = r.Cells[i].Value.ToString().Trim();
                    if (this.cbSide2Fluid.Items.Contains(strValue))
                    {
                        this.cbSide2Fluid.SelectedItem = strValue;
                    }
                    else
                    {
                        r.HeaderCell.Value = resHeat.GetString("error");
                        continue;
                    }
                }
                else
                {
                    r.Cells[i].Value = this.cbSide2Fluid.SelectedItem;
                    r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                }
                #endregion
                i++;

                #region side2 concentration
                // The concentration is read only while its box is visible and enabled.
                // setDisableControl disables it, so the cell is usually cleared here.
                if (this.mtbSide2FluidConcentration.Visible && this.mtbSide2FluidConcentration.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        // float.TryParse uses the current culture, so decimal separators follow
                        // the UI settings. A failure marks the row and moves on to the next one.
                        if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbSide2FluidConcentration.Text = r.Cells[i].Value.ToString();
                        // The cell is rewritten as a float, so it holds a number rather than text.
                        r.Cells[i].Value = float.Parse(this.mtbSide2FluidConcentration.Text.ToString());
                    }
                    else if (this.mtbSide2FluidConcentration.Text != "" && this.mtbSide2FluidConcentration.ForeColor != resultTextBoxForeColor)
                    {
                        // A typed box value is copied into an empty cell in result colour. If the
                        // box is empty too, the cell stays as it was.
                        r.Cells[i].Value = float.Parse(this.mtbSide2FluidConcentration.Text.ToString());
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }
                
                                
                #endregion   
                i++;

                #region Load
                if (this.mtbLoad.Visible && this.mtbLoad.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbLoad.Text = r.Cells[i].Value.ToString();
                        r.Cells[i].Value = float.Parse(this.mtbLoad.Text.ToString());
                    }
                    else if (this.mtbLoad.Text != "" && this.mtbLoad.ForeColor != resultTextBoxForeColor)
                    {
                        r.Cells[i].Value = float.Parse(this.mtbLoad.Text.ToString());
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }                
                #endregion

                i++;

                #region Margin
                if (this.mtbMargin.Visible && this.mtbMargin.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbMargin.Text = r.Cells[i].Value.ToString();
                        r.Cells[i].Value = float.Parse(this.mtbMargin.Text.ToString());
                    }
                    else if (this.mtbMargin.Text != "" && this.mtbMargin.ForeColor != resultTextBoxForeColor)
                    {
                        r.Cells[i].Value = float.Parse(this.mtbMargin.Text.ToString());
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }                
                #endregion
                i++;


                #region InletState
                // A temperature in the first column wins over a quality in the second. The unused
                // column is cleared, so a row never carries both.
                if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                {
                    this.cbInletState.SelectedIndex = 0;
                    // A typed temperature clears the quality column, so the row carries only one
                    // inlet state.
                    r.Cells[i + 1].Value = null;
                }
                else if (r.Cells[i + 1].Value != null
                    && r.Cells[i + 1].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i + 1].Value.ToString().Trim().Length > 0)
                {
                    this.cbInletState.SelectedIndex = 1;
                    r.Cells[i].Value = null;
                }
                // When neither column is typed, the inlet state keeps its current form value, and
                // the matching column may be filled from the form.
                if (cbInletState.SelectedIndex == 0)
                {
                    if (this.mtbRefInTemp.Visible && this.mtbRefInTemp.Enabled)
                    {
                        if (r.Cells[i].Value != null
                        && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                        && r.Cells[i].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            this.mtbRefInTemp.Text = r.Cells[i].Value.ToString();
                            r.Cells[i].Value = float.Parse(this.mtbRefInTemp.Text.ToString());
                        }
                        else if (this.mtbRefInTemp.Text != "" && this.mtbRefInTemp.ForeColor != resultTextBoxForeColor)
                        {
                            r.Cells[i].Value = float.Parse(this.mtbRefInTemp.Text.ToString());
                            r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        r.Cells[i].Value = null;
                    }                    
                }
                else if (cbInletState.SelectedIndex == 1)
                {
                    if (this.mtbQualityIn.Visible && this.mtbQualityIn.Enabled)
                    {
                        if (r.Cells[i + 1].Value != null
                        && r.Cells[i + 1].Style.ForeColor != resultTextBoxForeColor
                        && r.Cells[i + 1].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(r.Cells[i + 1].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            this.mtbQualityIn.Text = r.Cells[i + 1].Value.ToString();
                            r.Cells[i + 1].Value = float.Parse(this.mtbQualityIn.Text.ToString());
                        }
                        else if (this.mtbQualityIn.Text != "" && this.mtbQualityIn.ForeColor != resultTextBoxForeColor)
                        {
                            r.Cells[i + 1].Value = float.Parse(this.mtbQualityIn.Text.ToString());
                            r.Cells[i + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        r.Cells[i + 1].Value = null;
                    }                    
                }                
                #endregion

                // The inlet state spans two columns.
                i = i + 2;


                #region Tcond
                // In performance mode the condensing box is disabled, so this cell is cleared and
                // later filled from the result at index 12.
                if (this.mtbCondTemp.Visible && this.mtbCondTemp.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbCondTemp.Text = r.Cells[i].Value.ToString();
                        r.Cells[i].Value = float.Parse(this.mtbCondTemp.Text.ToString());
                    }
                    else if (this.mtbCondTemp.Text != "" && this.mtbCondTemp.ForeColor != resultTextBoxForeColor)
                    {
                        r.Cells[i].Value = float.Parse(this.mtbCondTemp.Text.ToString());
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }                
                #endregion
                i++;

                #region OutletState
                if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                {
                    // The outlet columns use the same precedence: a typed subcooling wins over a
                    // typed quality.
                    this.cbOutletState.SelectedIndex = 0;
                    r.Cells[i + 1].Value = null;
                }
                else if (r.Cells[i + 1].Value != null
                    && r.Cells[i + 1].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i + 1].Value.ToString().Trim().Length > 0)
                {
                    this.cbOutletState.SelectedIndex = 1;
                    r.Cells[i].Value = null;
                }
                if (cbOutletState.SelectedIndex == 0)
                {
                    if (this.mtbSubcool.Visible && this.mtbSubcool.Enabled)
                    {
                        if (r.Cells[i].Value != null
                        && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                        && r.Cells[i].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            this.mtbSubcool.Text = r.Cells[i].Value.ToString();
                            r.Cells[i].Value = float.Parse(this.mtbSubcool.Text.ToString());
                        }
                        else if (this.mtbSubcool.Text != "" && this.mtbSubcool.ForeColor != resultTextBoxForeColor)
                        {
                            r.Cells[i].Value = float.Parse(this.mtbSubcool.Text.ToString());
                            r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        r.Cells[i].Value = null;
                    }
                }
                else if (cbOutletState.SelectedIndex == 1)
                {
                    if (this.mtbQualityOut.Visible && this.mtbQualityOut.Enabled)
                    {
                        if (r.Cells[i + 1].Value != null
                        && r.Cells[i + 1].Style.ForeColor != resultTextBoxForeColor
                        && r.Cells[i + 1].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(r.Cells[i + 1].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            this.mtbQualityOut.Text = r.Cells[i + 1].Value.ToString();
                            r.Cells[i + 1].Value = float.Parse(this.mtbQualityOut.Text.ToString());
                        }
                        else if (this.mtbQualityOut.Text != "" && this.mtbQualityOut.ForeColor != resultTextBoxForeColor)
                        {
                            r.Cells[i + 1].Value = float.Parse(this.mtbQualityOut.Text.ToString());
                            r.Cells[i + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        r.Cells[i + 1].Value = null;
                    }
                }                
                #endregion

                // Subcooling and outlet quality occupy two columns.
                i = i + 2;

                #region refMassflow
                // The refrigerant flow is disabled in performance mode, so its cell is cleared
                // then.
                if (this.mtbFlowSide1.Visible && this.mtbFlowSide1.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbFlowSide1.Text = r.Cells[i].Value.ToString();
                        r.Cells[i].Value = float.Parse(this.mtbFlowSide1.Text.ToString());
                    }
                    else if (this.mtbFlowSide1.Text != "" && this.mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                    {
                        r.Cells[i].Value = float.Parse(this.mtbFlowSide1.Text.ToString());
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }
                #endregion
                i++;

                #region refPressureDrop
                if (this.mtbPressDrop1.Visible && this.mtbPressDrop1.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbPressDrop1.Text = r.Cells[i].Value.ToString();
                        r.Cells[i].Value = float.Parse(this.mtbPressDrop1.Text.ToString());
                    }
                    else if (this.mtbPressDrop1.Text != "" && this.mtbPressDrop1.ForeColor != resultTextBoxForeColor)
                    {
                        r.Cells[i].Value = float.Parse(this.mtbPressDrop1.Text.ToString());
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }                
                #endregion
                i++;

                #region liq
                #region liqinlet

                if (this.mtbInletTemp.Visible && this.mtbInletTemp.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbInletTemp.Text = r.Cells[i].Value.ToString();
                        r.Cells[i].Value = float.Parse(this.mtbInletTemp.Text.ToString());
                    }
                    else if (this.mtbInletTemp.Text != "" && this.mtbInletTemp.ForeColor != resultTextBoxForeColor)
                    {
                        r.Cells[i].Value = float.Parse(this.mtbInletTemp.Text.ToString());
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }                
                #endregion
                i++;

                #region liqoutlet

                if (this.mtbOutletTemp.Visible && this.mtbOutletTemp.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbOutletTemp.Text = r.Cells[i].Value.ToString();
                        r.Cells[i].Value = float.Parse(this.mtbOutletTemp.Text.ToString());
                    }
                    else if (this.mtbOutletTemp.Text != "" && this.mtbOutletTemp.ForeColor != resultTextBoxForeColor)
                    {
                        r.Cells[i].Value = float.Parse(this.mtbOutletTemp.Text.ToString());
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }

                #endregion
                i++;

                #region flowrate2
                
                
                // A mass value takes precedence over a volume value. The selector is switched to
                // match before the text is set.
                if (this.mtbFlowSide2.Visible && this.mtbFlowSide2.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Value.ToString().Trim().Length > 0
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor)
                    {
                        this.comboBoxFlowRateSelection2.SelectedIndex = 0;
                        if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbFlowSide2.Text = r.Cells[i].Value.ToString();
                        r.Cells[i].Value = float.Parse(this.mtbFlowSide2.Text.ToString());
                    }
                    else if (r.Cells[i + 1].Value != null
                    && r.Cells[i + 1].Value.ToString().Trim().Length > 0
                    && r.Cells[i + 1].Style.ForeColor != resultTextBoxForeColor)
                    {
                        this.comboBoxFlowRateSelection2.SelectedIndex = 1;
                        if (!float.TryParse(r.Cells[i + 1].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbFlowSide2.Text = r.Cells[i + 1].Value.ToString();
                        r.Cells[i + 1].Value = float.Parse(this.mtbFlowSide2.Text.ToString());
                    }
                    else if (this.mtbFlowSide2.Text != "" && this.mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                    {
                        // With no typed cell, the box value goes to the mass or volume column to
                        // match the selector, and the other column is emptied.
                        if (comboBoxFlowRateSelection2.SelectedIndex == 0)
                        {
                            r.Cells[i].Value = float.Parse(this.mtbFlowSide2.Text.ToString());
                            r.Cells[i + 1].Value = "";
                            r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                        }
                        else
                        {
                            r.Cells[i].Value = "";
                            r.Cells[i + 1].Value = float.Parse(this.mtbFlowSide2.Text.ToString());
                            r.Cells[i + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                }
                else
                {
                    // A hidden or disabled liquid flow clears both flow columns.
                    r.Cells[i].Value = null;
                    r.Cells[i + 1].Value = null;
                }
                // The mass and volume flow columns are both consumed here.
                i++;
                i++;
                #endregion
               
                #region pressdrop2
                if (this.mtbPressDrop2.Visible && this.mtbPressDrop2.Enabled)
                {
                    if (this.mtbPressDrop2.Enabled && this.mtbPressDrop2.Enabled)
                    {
                        if (r.Cells[i].Value != null
                        && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                        && r.Cells[i].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(r.Cells[i].Value.ToString(), out number)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            this.mtbPressDrop2.Text = r.Cells[i].Value.ToString();
                            r.Cells[i].Value = float.Parse(this.mtbPressDrop2.Text.ToString());
                        }
                        else if (this.mtbPressDrop2.Text != "" && this.mtbPressDrop2.ForeColor != resultTextBoxForeColor)
                        {
                            r.Cells[i].Value = float.Parse(this.mtbPressDrop2.Text.ToString());
                            r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        r.Cells[i].Value = null;
                    }                    
                }
                else
                {
                    r.Cells[i].Value = null;
                }                
                #endregion
                #endregion
                i++;

                #region number of plate
                if (this.mtbPlateNumber.Visible && this.mtbPlateNumber.Enabled)
                {
                    if (r.Cells[i].Value != null
                    && r.Cells[i].Style.ForeColor != resultTextBoxForeColor
                    && r.Cells[i].Value.ToString().Trim().Length > 0)
                    {
                        int plateNumber;
                        // The plate number must parse as an integer, not a float.
                        if (!int.TryParse(r.Cells[i].Value.ToString(), out plateNumber)) { r.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        this.mtbPlateNumber.Text = r.Cells[i].Value.ToString();
                        r.Cells[i].Value = int.Parse(this.mtbPlateNumber.Text.ToString());
                    }
                    else if (this.mtbPlateNumber.Text != "" && this.mtbPlateNumber.ForeColor != resultTextBoxForeColor)
                    {
                        r.Cells[i].Value = int.Parse(this.mtbPlateNumber.Text.ToString());
                        r.Cells[i].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    r.Cells[i].Value = null;
                }                
                #endregion
                i++;

                //run
                InputsOK = true;
                // Each row starts clean: InputsOK is true and no profile display is requested.
                IsTempProfileShown = false;
                // Result values from the previous row are cleared from the boxes first, so
                // UpdateFluidState reads only typed or grid inputs.
                CleanResultsOnInputs();
                UpdateFluidState();
                // The base form copies its own inputs after the condenser values were gathered.
                SetHeatExchangerInputs();
                if (!InputsOK)
                {
                    r.HeaderCell.Value = resHeat.GetString("error");
                    // Failed rows are shown in grey. A row that later succeeds gets the saved
                    // default colour back.
                    r.DefaultCellStyle.ForeColor = Color.Gray;
                    continue;
                }

                this.Cursor = Cursors.WaitCursor;
                // The calculate button is disabled and a wait cursor shown while the engine runs.
                this.btnCalc.Enabled = false;
                // 0 is passed as the maximum result count. Only the first result is used for the
                // row.
                this.RunCalculationEngine(0);
                this.btnCalc.Enabled = true;
                this.Cursor = Cursors.Default;                

                r.HeaderCell.Value = "";
                r.DefaultCellStyle.ForeColor = defaultForeColor;
                                                                                
                CondenserResults eachResult;
                if (this.HeatExchangerResultsList.Count > 0)
                {
                    eachResult = (CondenserResults)this.HeatExchangerResultsList[0];
                }
                else
                {
                    // Without any result a fresh CondenserResults object is used, so the
                    // plate-type test below still has an object to read.
                    eachResult = new CondenserResults();
                }

                // An empty plate type means the engine found no exchanger for this row.
                if (eachResult.PlateType == "")
                {
                    r.HeaderCell.Value = resHeat.GetString("error");
                    continue;
                }
                else
                {
                    //set results
                    SetMultiCalcResultValue(dgv, r, i, eachResult); // only store results not available in inputs
                    if (rdbPerformance.Checked)
                    {
                        // Fixed indices follow the column order from SetMultiCalcGrid (base
                        // columns first). In performance mode, empty condensing-temperature and
                        // liquid-outlet cells get computed values shaded light blue.
                        if (r.Cells[12].Value == null || r.Cells[12].Value.ToString() == "")
                        {
                            // The value is formatted with the temperature format and parsed back,
                            // so the cell holds the rounded display value.
                            r.Cells[12].Value = float.Parse(eachResult.TempDewCond.ToString(FormUnits.FormatTemp));

                            r.Cells[12].Style.BackColor = Color.LightBlue;
                        }

                        if (r.Cells[18].Value == null || r.Cells[18].Value.ToString() == "")
                        {
                            r.Cells[18].Value = float.Parse(eachResult.OutletTempSide2.ToString(FormUnits.FormatTemp));
                            r.Cells[18].Style.BackColor = Color.LightBlue;
                        }
                    }

                    if (r.Cells[10].Value == null)
                    {
                        // Blank inlet temperature, qualities and subcooling cells are filled from
                        // the result and shaded so computed values stand apart.
                        r.Cells[10].Value = float.Parse(eachResult.InletTempSide1.ToString(FormUnits.FormatTemp));
                        r.Cells[10].Style.BackColor = Color.LightBlue;
                    }

                    if (r.Cells[11].Value == null)
                    {
                        // Blank inlet and outlet quality cells are filled the same way and shaded
                        // light blue.
                        r.Cells[11].Value = float.Parse(eachResult.XqIn.ToString(FormUnits.FormatTemp));
                        r.Cells[11].Style.BackColor = Color.LightBlue;
                    }

                    if (r.Cells[13].Value == null)
                    {
                        r.Cells[13].Value = float.Parse(eachResult.dTsc.ToString(FormUnits.FormatTemp));
                        r.Cells[13].Style.BackColor = Color.LightBlue;
                    }


                    if (r.Cells[14].Value == null)
                    {
                        r.Cells[14].Value = float.Parse(eachResult.XqOut.ToString(FormUnits.FormatTemp));
                        r.Cells[14].Style.BackColor = Color.LightBlue;
                    }


                }
            }
        }

        //Updated results
        private void SetMultiCalcResultValue(DataGridView dgv, DataGridViewRow dgvr, int clmBegin
            , CondenserResults tmpResultsItem)
        {
            // Fills every column from clmBegin to the end with a result value chosen by the column
            // name. A trailing "-1" selects the refrigerant value and "-2" the liquid value, and
            // names with neither suffix take the side-2 branch where one exists. Values are
            // converted to the current units and written as formatted text.
            string tmpPlateType = tmpResultsItem.PlateType;
            string tmpChannelType = tmpResultsItem.ChannelType;
            int tmpSide1PassNumber = tmpResultsItem.Side1PassNumber;
            int tmpPlateNumber = tmpResultsItem.PlateNumber;
            int tmpPlateNumber2 = tmpResultsItem.PlateNumber2;

            string tmpStr = "";
            double tmpDouble = 0;
            double tmpTransferDouble = 0;

            // Every column from clmBegin onward is rewritten, including columns whose name matches
            // no branch.
            for (int i = clmBegin; i < dgv.Columns.Count; i++)
            {
                
                string variableName = dgv.Columns[i].Name;
                string resultName = variableName;
                // Example: a column named "clmFilmCoeff-1" becomes "FilmCoeff" with flag 1 and
                // shows FilmHTC1, and "clmFilmCoeff-2" shows FilmHTC2. Names shorter than two
                // characters would make Substring throw.
                int flag = 2;
                //judge side
                if (variableName.Substring(variableName.Length - 2) == "-1")
                {
                    flag = 1;
                    resultName = variableName.Substring(0, variableName.Length - 2);
                }
                else if (variableName.Substring(variableName.Length - 2) == "-2")
                {
                    flag = 3;
                    resultName = variableName.Substring(0, variableName.Length - 2);
                }             
                // The "clm" prefix is removed so the remaining name matches the result keys below.
                resultName = resultName.Replace("clm", "");

                string resultValue = "";
                if (resultName == "HeatExchanger")
                {
                    // GetHeatExchangerName builds the exchanger label from plate type, channel
                    // type and both plate counts.
                    resultValue = GetHeatExchangerName(tmpResultsItem.isHighPressFluid,
                        tmpPlateType, tmpChannelType, tmpPlateNumber, tmpPlateNumber2);
                }
                else if (resultName == "Channel")
                {
                    // The channel text combines the channel counts of both sides with the channel
                    // type.
                    resultValue = GetResultsChannels(tmpResultsItem.Side1Channels,
                        tmpResultsItem.Side2Channels, tmpChannelType);
                }
                else if (resultName == "Margin")
                {
                    // The margin is shown as stored, without unit conversion.
                    double tmpMargin = tmpResultsItem.HeatExchangerMargin;
                    resultValue = tmpMargin.ToString(FormUnits.FormatMargin);
                }
                else if (resultName == "TotalArea")
                {

                    tmpStr = FormUnits.UnitsSystemList["Area"];

                    tmpDouble = tmpResultsItem.HeatExchangerArea;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatArea);
                }
                else if (resultName == "HTC(A/R)")
                {
                    tmpStr = FormUnits.UnitsSystemList["HTC"];

                    // The cell shows available and required coefficients joined by "/", for
                    // example "3500/3200".
                    tmpDouble = tmpResultsItem.AvailableHeatTransferCoefficient;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatHTC);

                    tmpDouble = tmpResultsItem.RequiredHeatTransferCoefficient;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue += "/" + tmpTransferDouble.ToString(FormUnits.FormatHTC);
                }
                else if (resultName == "HeatLoad")
                {
                    tmpStr = FormUnits.UnitsSystemList["Load"];

                    tmpDouble = tmpResultsItem.HeatExchangerLoad;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatLoad);
                }
                else if (resultName == "InletTemp")
                {
                    tmpStr = FormUnits.UnitsSystemList["Temp"];

                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.InletTempSide1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.InletTempSide2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatTemp);
                }
                else if (resultName == "CondTemp")
                {
                    tmpStr = FormUnits.UnitsSystemList["Temp"];

                    tmpDouble = tmpResultsItem.TempDewCond;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatLoad);
                }
                else if (resultName == "Subcooling")
                {
                    tmpStr = FormUnits.UnitsSystemList["TempDiff"];

                    tmpDouble = tmpResultsItem.dTsc;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatLoad);
                }
                else if (resultName == "OutletTemp")
                {
                    tmpStr = FormUnits.UnitsSystemList["Temp"];

                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.OutletTempSide1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.OutletTempSide2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatTemp);
                }
                else if (resultName == "MassFlowRate")
                {
                    tmpStr = FormUnits.UnitsSystemList["MassFlowRate"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.MassFlowSide1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.MassFlowSide2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatMassFlowRate);
                }
                else if (resultName == "LMTD")
                {
                    tmpStr = FormUnits.UnitsSystemList["TempDiff"];

                    tmpDouble = tmpResultsItem.MTD;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatTemp);
                }
                else if (resultName == "HeatFlux")
                {
                    tmpStr = FormUnits.UnitsSystemList["HeatFlux"];
                    tmpDouble = tmpResultsItem.HeatFlux;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatHeatFlux);
                }
                else if (resultName == "CondPressure")
                {
                    tmpStr = FormUnits.UnitsSystemList["Pressure"];
                    tmpDouble = tmpResultsItem.PCond;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatHeatFlux);
                }
                else if (resultName == "TotalDP")
                {
                    tmpStr = FormUnits.UnitsSystemList["PressureDrop"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.PressureDropSide1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.PressureDropSide2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatPressure);
                }
                else if (resultName == "PortDP")
                {
                    tmpStr = FormUnits.UnitsSystemList["PressureDrop"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.ConnectionPressureDrop1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.ConnectionPressureDrop2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatPressure);
                }
                else if (resultName == "PortVel")
                {
                    tmpStr = FormUnits.UnitsSystemList["Velocity"];
                    // For the refrigerant side the port cell repeats the detail grid's
                    // inlet/outlet velocity pair.
                    if (flag == 1)
                    {
                        tmpStr = FormUnits.UnitsSystemList["Velocity"];
                        if (flag == 1)
                        {
                            tmpDouble = tmpResultsItem.PortRefinVelocity;
                            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                            resultValue = tmpTransferDouble.ToString(FormUnits.FormatVelocity) + "(" + resHeat.GetString("Inlet") + ")/";
                            tmpDouble = tmpResultsItem.PortVelocity1;
                            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                            resultValue += tmpTransferDouble.ToString(FormUnits.FormatVelocity) + "(" + resHeat.GetString("Outlet") + ")";
                        }
                        else
                        {
                            tmpDouble = tmpResultsItem.PortVelocity2;
                            tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                            resultValue = tmpTransferDouble.ToString(FormUnits.FormatVelocity);
                        }
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.PortVelocity2;
                        tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                        resultValue = tmpTransferDouble.ToString(FormUnits.FormatVelocity);
                    }
                }
                else if (resultName == "ChannelDP")
                {
                    tmpStr = FormUnits.UnitsSystemList["PressureDrop"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.ChannelPressureDrop1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.ChannelPressureDrop2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatPressure);
                }
                else if (resultName == "ChannelVel")
                {
                    tmpStr = FormUnits.UnitsSystemList["Velocity"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.ChannelVelocity1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.ChannelVelocity2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatVelocity);
                }
                else if (resultName == "DistributorDP")
                {
                    tmpStr = FormUnits.UnitsSystemList["PressureDrop"];
                    tmpDouble = tmpResultsItem.dpRefdis;
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatPressure);
                }
                else if (resultName == "ReyNumber")
                {
                    // The Reynolds number is taken from side 2 for every column with this name.
                    resultValue = tmpResultsItem.Re2.ToString(FormUnits.FormatRe);
                }
                else if (resultName == "FilmCoeff")
                {
                    tmpStr = FormUnits.UnitsSystemList["HTC"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.FilmHTC1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.FilmHTC2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatHTC);
                }
                else if (resultName == "RefTemp")
                {
                    tmpStr = FormUnits.UnitsSystemList["Temp"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.ReferTemp1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.ReferTemp2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatTemp);
                }
                else if (resultName == "AveWallTemp")
                {
                    tmpStr = FormUnits.UnitsSystemList["Temp"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.WallTempAve1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.WallTempAve2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatTemp);
                }
                else if (resultName == "LiqViscosity")
                {
                    tmpStr = FormUnits.UnitsSystemList["Viscosity"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.LiquidViscosity1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.LiquidViscosity2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatViscosity);
                }
                else if (resultName == "VapViscosity")
                {
                    tmpStr = FormUnits.UnitsSystemList["Viscosity"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.VaporViscosity1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.VaporViscosity2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatViscosity);
                }
                else if (resultName == "LiqDensity")
                {
                    tmpStr = FormUnits.UnitsSystemList["Density"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.LiquidDensity1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.LiquidDensity2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatDensity);
                }
                else if (resultName == "VapDensity")
                {
                    tmpStr = FormUnits.UnitsSystemList["Density"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.VaporDensity1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.VaporDensity1;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatDensity);
                }
                else if (resultName == "LiqCp")
                {
                    tmpStr = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.LiquidHeatCapacity1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.LiquidHeatCapacity2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatHeatCapacity);
                }
                else if (resultName == "VapCp")
                {
                    tmpStr = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.VaporHeatCapacity1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.VaporHeatCapacity2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatHeatCapacity);
                }
                else if (resultName == "LiqThermCond")
                {
                    tmpStr = FormUnits.UnitsSystemList["ThermalConductivity"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.LiquidThermalConductivity1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.LiquidThermalConductivity2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatThermalConductivity);
                }
                else if (resultName == "VapThermCond")
                {
                    tmpStr = FormUnits.UnitsSystemList["ThermalConductivity"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.VaporThermalConductivity1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.VaporThermalConductivity2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatThermalConductivity);
                }
                else if (resultName == "LatentHeat")
                {
                    tmpStr = FormUnits.UnitsSystemList["SpecificEnergy"];
                    if (flag == 1)
                    {
                        tmpDouble = tmpResultsItem.LatenHeat1;
                    }
                    else
                    {
                        tmpDouble = tmpResultsItem.LatenHeat2;
                    }
                    tmpTransferDouble = FormUnits.ConvertFromBase(tmpDouble, tmpStr);
                    
                    resultValue = tmpTransferDouble.ToString(FormUnits.FormatLatenHeat);
                }
                // Names that match no branch write an empty string.
                dgvr.Cells[i].Value = resultValue;
            }
        }
        #endregion
        #region Calc UI

        private void mtbInletTemp_Enter(object sender, EventArgs e)
        {
            // Focus colours the box light blue and selects its text, so typing replaces the value.
            // The matching Leave handler restores the normal colour.
            this.mtbInletTemp.BackColor = Color.LightBlue;
            this.mtbInletTemp.SelectAll();
        }

        private void mtbOutletTemp_Enter(object sender, EventArgs e)
        {
            // Same focus behaviour for the liquid outlet temperature.
            this.mtbOutletTemp.BackColor = Color.LightBlue;
            this.mtbOutletTemp.SelectAll();
        }

        private void mtbQualityIn_Enter(object sender, EventArgs e)
        {
            // Same focus behaviour for the inlet quality.
            this.mtbQualityIn.BackColor = Color.LightBlue;
            this.mtbQualityIn.SelectAll();
        }

        private void mtbRefInTemp_Enter(object sender, EventArgs e)
        {
            // Same focus behaviour for the refrigerant inlet temperature.
            this.mtbRefInTemp.BackColor = Color.LightBlue;
            this.mtbRefInTemp.SelectAll();
        }

        private void mtbCondTemp_Enter(object sender, EventArgs e)
        {
            // Same focus behaviour for the condensing temperature.
            this.mtbCondTemp.BackColor = Color.LightBlue;
            this.mtbCondTemp.SelectAll();
        }

        private void mtbSubcool_Enter(object sender, EventArgs e)
        {
            // Same focus behaviour for subcooling.
            this.mtbSubcool.BackColor = Color.LightBlue;
            this.mtbSubcool.SelectAll();
        }

        private void mtbQualityOut_Enter(object sender, EventArgs e)
        {
            // Same focus behaviour for the outlet quality.
            this.mtbQualityOut.BackColor = Color.LightBlue;
            this.mtbQualityOut.SelectAll();
        }

        #endregion

        public override void UpdateFormHeatExchangerUILanguage()
        {
            // Reapplies localised resources to the panel, labels, flow selectors and button after
            // the base update.
            base.UpdateFormHeatExchangerUILanguage();

            // ComponentResourceManager picks resources for the current UI culture.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCondenser));
            resources.ApplyResources(this.panelInputs, this.panelInputs.Name);            
            resources.ApplyResources(this.lblSide1, this.lblSide1.Name);
            resources.ApplyResources(this.lblSide2, this.lblSide2.Name);

            resources.ApplyResources(this.lblInletTemp, this.lblInletTemp.Name);
            resources.ApplyResources(this.lblOutletTemp, this.lblOutletTemp.Name);
            resources.ApplyResources(this.lblEvapTemp, this.lblEvapTemp.Name);
            resources.ApplyResources(this.comboBoxFlowRateSelection1, this.comboBoxFlowRateSelection1.Name);
            resources.ApplyResources(this.comboBoxFlowRateSelection2, this.comboBoxFlowRateSelection2.Name);
            resources.ApplyResources(this.lblFlowRate, this.lblFlowRate.Name);
            resources.ApplyResources(this.lblMaxPressDrop, this.lblMaxPressDrop.Name);
            resources.ApplyResources(this.lblPlateNumber, this.lblPlateNumber.Name);
            resources.ApplyResources(this.btnCalc, this.btnCalc.Name);

        }
        public override void UpdateInitialForm()
        {
            // Refills the performance-mode, phase and state combos with localised texts while
            // keeping each selected index.
            base.UpdateInitialForm();
            //performance modes
            List<String> tmpStringList = new List<string>();
            int tmpIndex = 0;
            // Two performance modes are offered: index 0 finds the liquid flow and index 1 the
            // liquid temperature, matching UpdateFluidInputBoxes.
            string str1 = resHeat.GetString("FindCondLiquidFlow");
            string str2 = resHeat.GetString("FindCondLiquidTemp");
            tmpStringList.Add(str1);
            tmpStringList.Add(str2);
            // The current selection index is kept across relabelling for another language, so
            // changing language does not change the mode.
            if (this.comboBoxPerformanceMode.SelectedIndex >= 0)
            {
                tmpIndex = this.comboBoxPerformanceMode.SelectedIndex;
            }            
            this.comboBoxPerformanceMode.Items.Clear();
            this.AddComboBoxList(this.comboBoxPerformanceMode, tmpStringList);
            this.comboBoxPerformanceMode.SelectedIndex = tmpIndex;


            //2nd side phase
            tmpStringList.Clear();

            // Side 2 offers only the liquid phase.
            str1 = resHeat.GetString("Liquid");
            tmpStringList.Add(str1);
            cbPhaseSide2.Items.Clear();
            AddComboBoxList(cbPhaseSide2, tmpStringList);
            // The liquid side is always liquid, so the phase selector is fixed and disabled.
            cbPhaseSide2.SelectedIndex = 0;
            cbPhaseSide2.Enabled = false;


            tmpStringList.Clear();
            tmpIndex = 0;
            str1 = resHeat.GetString("InletTemp");
            str2 = resHeat.GetString("Qin");
            tmpStringList.Add(str1);
            tmpStringList.Add(str2);
            if (this.cbInletState.SelectedIndex >= 0)
            {
                tmpIndex = this.cbInletState.SelectedIndex;
            }            
            this.cbInletState.Items.Clear();
            this.AddComboBoxList(this.cbInletState, tmpStringList);
            // Setting the index runs cbInletState_SelectedIndexChanged whenever the value changes,
            // which restores the box visibility for the kept state.
            this.cbInletState.SelectedIndex = tmpIndex;

            tmpStringList.Clear();
            tmpIndex = 0;
            str1 = resHeat.GetString("Subcooling");
            str2 = resHeat.GetString("Qout");
            tmpStringList.Add(str1);
            tmpStringList.Add(str2);
            if (this.cbOutletState.SelectedIndex >= 0)
            {
                tmpIndex = this.cbOutletState.SelectedIndex;
            }            
            this.cbOutletState.Items.Clear();
            this.AddComboBoxList(this.cbOutletState, tmpStringList);
            // The outlet selector is refilled the same way, and its handler restores the matching
            // outlet box.
            this.cbOutletState.SelectedIndex = tmpIndex;

            tmpStringList.Clear();
        }

        /// <summary>
        /// Side-1 concentration, phase, pressure and saturation inputs do not apply to a condenser
        /// refrigerant, and neither do the side-2 gas pressure and saturation temperature.
        /// </summary>
        protected override void setDisableControl()
        {
            // The base part runs first; then the inputs that do not apply to this form are
            // switched off.
            base.setDisableControl();
            DisableTextBox(mtbSide1FluidConcentration);
            lblSide1Concentration.Enabled = false;

            // The side-2 concentration box is disabled as well, so its text comes from code such
            // as getTransferInfo, not from typing.
            DisableTextBox(mtbSide2FluidConcentration);

            // The side-1 phase combo is emptied as well as disabled.
            this.cbPhaseSide1.Items.Clear();
            this.cbPhaseSide1.Enabled = false;
            DisableTextBox(mtbGasPressure1);
            this.lblGasPressure1Unit.Enabled = false;

            DisableTextBox(mtbTs1);
            this.lblTs1Unit.Enabled = false;

            this.groupBoxSide1.Enabled = false;


            DisableTextBox(mtbGasPressure2);
            this.lblGasPressure2Unit.Enabled = false;

            DisableTextBox(mtbTs2);
            this.lblTs2Unit.Enabled = false;
        }

        #region set transfer values
        /// <summary>
        /// Restores the form from the static tmpTransferInfo array slot by slot, and an empty slot
        /// leaves its control unchanged. Afterwards the application-type preset overwrites load,
        /// fouling and several temperatures.
        /// </summary>
        private void getTransferInfo()
        {
            // Fixed slots of the transfer array: 2 mode, 3 performance mode, 4 exchanger name, 5
            // channel type, 6–8 size limits, 9–11 connection, unit count and flow direction, 12–13
            // fluids, 14–23 phases, pressures, concentrations and flow selectors, 27 plate number.
            string tmpStr = FormHeatExchanger.tmpTransferInfo[2];
            //rating design performance
            if (tmpStr != "")
            {
                int tmpInt = 0;
                // A slot that is not an integer, or not one of the three modes, leaves the mode
                // buttons unchanged.
                if (int.TryParse(tmpStr, out tmpInt))
                {
                    CalculationLibrary.CalculationMode tmpMode = (CalculationLibrary.CalculationMode)tmpInt;
                    switch (tmpMode)
                    {
                        case CalculationLibrary.CalculationMode.DesignMode:
                            this.rdbDesign.Checked = true;
                            break;
                        case CalculationLibrary.CalculationMode.RatingMode:
                            this.rdbRating.Checked = true;
                            break;
                        case CalculationLibrary.CalculationMode.PerformanceMode:
                            this.rdbPerformance.Checked = true;
                            break;
                    }
                }
            }

            tmpStr = FormHeatExchanger.tmpTransferInfo[3];
            if (tmpStr != "")
            {
                // Convert.ToInt32 throws on text that is not an integer, unlike the TryParse used
                // for the mode slot.
                comboBoxPerformanceMode.SelectedIndex = System.Convert.ToInt32(tmpStr.Trim());
            }
   
            //heat exchanger name
            tmpStr = FormHeatExchanger.tmpTransferInfo[4];
            // Saved "Optimum" names are rebuilt with the localised prefix. Other names have every
            // "L" removed before display.
            if (tmpStr.Contains("Optimum"))
            {
                // A Standard optimum name is rebuilt and made the only combo item. A plain optimum
                // name only sets the text.
                if (tmpStr.Contains("Standard"))
                {
                    tmpStr = resHeat.GetString("Optimum-Standard") + tmpStr.Replace("Optimum-Standard", "");
                    this.cbHeatExchanger.Items.Clear();
                    this.cbHeatExchanger.Items.Add(tmpStr);
                    this.cbHeatExchanger.Text = tmpStr;
                }
                else
                {
                    tmpStr = resHeat.GetString("Optimum") + tmpStr.Replace("Optimum", "");
                    this.cbHeatExchanger.Text = tmpStr;
                }
            }
            else
            {
                tmpStr = tmpStr.Replace("L", "");
                this.cbHeatExchanger.Items.Clear();
                this.cbHeatExchanger.Items.Add(tmpStr);
                this.cbHeatExchanger.Text = tmpStr;
            }
            
            //branch type
            tmpStr = FormHeatExchanger.tmpTransferInfo[5];
            if (tmpStr != "")
            {
                string str1 = resHeat.GetString("Auto");
                if (tmpStr == str1)
                {
                    tmpStr = str1;
                }
                this.cbChannelType.Text = tmpStr;
            }

            //sizeLimitation
            tmpStr = FormHeatExchanger.tmpTransferInfo[6];
            if (tmpStr != "")
            {
                // The height and width limits are restored only when the size-limit flag is "1".
                if (tmpStr == "1")
                {
                    this.cbSizeLimitation.Checked = true;
                    string tmpStr2 = FormHeatExchanger.tmpTransferInfo[7];
                    if (tmpStr2 != "")
                    {
                        this.mtbHeightLimitation.Text = tmpStr2;
                    }
                    tmpStr2 = FormHeatExchanger.tmpTransferInfo[8];
                    if (tmpStr2 != "")
                    {
                        this.mtbWidthLimitation.Text = tmpStr2;
                    }
                }
                else
                {
                    this.cbSizeLimitation.Checked = false;
                }                
            }

            //units connection mode
            tmpStr = FormHeatExchanger.tmpTransferInfo[9];
            if (tmpStr != "")
            {
                // The connection mode slot holds the combo index directly.
                this.cbUnitsConnectionMode.SelectedIndex = System.Convert.ToInt32(tmpStr.Trim());
            }

            //number of units
            tmpStr = FormHeatExchanger.tmpTransferInfo[10];
            if (tmpStr != "")
            {
                // The unit count is stored one-based and the combo is zero-based, so 1 maps to
                // index 0.
                this.cbUnitNumber.SelectedIndex = System.Convert.ToInt32(tmpStr.Trim()) - 1;
            }

            //flow direction
            tmpStr = FormHeatExchanger.tmpTransferInfo[11];
            if (tmpStr != "")
            {
                // saveTransferInfo sends "1" for counter flow; any other value selects co-current.
                if (tmpStr == "1")
                {
                    this.rdbCounter.Checked = true;
                }
                else
                {
                    this.rdbCoCurrent.Checked = true;
                }
            }

            //Side1 fluid name
            tmpStr = FormHeatExchanger.tmpTransferInfo[12];
            if (tmpStr != "")
            {
                // The saved ID passes through the refrigerant and then the liquid name lookups
                // before translation. Both sides use the same chain.
                tmpStr = GetFluidLanguage(query_Bri.getBriName(query_Ref.getRefName(tmpStr)), Language.CurrentLanguageSystem);
                this.cbSide1Fluid.Text = tmpStr;
            }
            
            //Side2 fluid name
            tmpStr = FormHeatExchanger.tmpTransferInfo[13];
            if (tmpStr != "")
            {
                tmpStr = GetFluidLanguage(query_Bri.getBriName(query_Ref.getRefName(tmpStr)), Language.CurrentLanguageSystem);
                this.cbSide2Fluid.Text = tmpStr;
            }

            //Side1 Phase
            tmpStr = FormHeatExchanger.tmpTransferInfo[14];
            if (tmpStr != "")
            {
                // The phase is a resource key, shown in the current language.
                tmpStr = resHeat.GetString(tmpStr, Language.CurrentLanguageSystem);
                this.cbPhaseSide1.Text = tmpStr;
            }

            //Side2 Phase
            tmpStr = FormHeatExchanger.tmpTransferInfo[15];
            if (tmpStr != "")
            {
                tmpStr = resHeat.GetString(tmpStr, Language.CurrentLanguageSystem);
                this.cbPhaseSide2.Text = tmpStr;
            }

            //Gas pressure1
            tmpStr = FormHeatExchanger.tmpTransferInfo[16];
            if (tmpStr != "")
            {
                this.mtbGasPressure1.Text = tmpStr;
            }

            //Gas pressure2
            tmpStr = FormHeatExchanger.tmpTransferInfo[17];
            if (tmpStr != "")
            {
                this.mtbGasPressure2.Text = tmpStr;
            }


            //Ts1
            tmpStr = FormHeatExchanger.tmpTransferInfo[18];
            if (tmpStr != "")
            {
                this.mtbTs1.Text = tmpStr;
            }

            //Ts2
            tmpStr = FormHeatExchanger.tmpTransferInfo[19];
            if (tmpStr != "")
            {
                this.mtbTs2.Text = tmpStr;
            }
            //FluidConcentration
            tmpStr = FormHeatExchanger.tmpTransferInfo[20];
            if (tmpStr != "")
            {
                this.mtbSide1FluidConcentration.Text = tmpStr;
            }

            tmpStr = FormHeatExchanger.tmpTransferInfo[21];
            if (tmpStr != "")
            {
                this.mtbSide2FluidConcentration.Text = tmpStr;
            }

            //flowRateUnitFlow1
            tmpStr = FormHeatExchanger.tmpTransferInfo[22];
            if (tmpStr != "")
            {
                // The saved selector text is a resource key, and its localised text is shown.
                this.comboBoxFlowRateSelection1.Text = resHeat.GetString(tmpStr);
            }

            //flowRateUnitFlow2
            tmpStr = FormHeatExchanger.tmpTransferInfo[23];
            if (tmpStr != "")
            {
                this.comboBoxFlowRateSelection2.Text = resHeat.GetString(tmpStr);
            }

            //plate number
            tmpStr = FormHeatExchanger.tmpTransferInfo[27];
            if (tmpStr != "")
            {
                // The plate number is restored as text. UpdateFluidState checks it against the
                // plate maximum.
                this.mtbPlateNumber.Text = tmpStr;
            }

            #region initaial setting

            // Defaults are applied after the transferred values, so these fields always end up
            // with the preset values.
            switch (this.AppType)
            {
                case "Heat pump":
                    mtbLoad.Text = 10.ToString(FormUnits.FormatLoad);
                    mtbFoulingFactor.Text = 0.ToString(FormUnits.FormatFoul);
                    mtbRefInTemp.Text = 70.ToString(FormUnits.FormatTemp);
                    mtbQualityIn.Text = 1.ToString(FormUnits.FormatQuality);
                    mtbInletTemp.Text = 30.ToString(FormUnits.FormatTemp);
                    mtbOutletTemp.Text = 35.ToString(FormUnits.FormatTemp);
                    mtbCondTemp.Text = 37.ToString(FormUnits.FormatTemp);
                    mtbSubcool.Text = 3.ToString(FormUnits.FormatTemp);
                    break;
                default:
                    mtbLoad.Text = 30.ToString(FormUnits.FormatLoad);
                    mtbFoulingFactor.Text = 0.ToString(FormUnits.FormatFoul);
                    mtbRefInTemp.Text = 85.ToString(FormUnits.FormatTemp);
                    mtbQualityIn.Text = 1.ToString(FormUnits.FormatQuality);
                    mtbInletTemp.Text = 40.ToString(FormUnits.FormatTemp);
                    mtbOutletTemp.Text = 45.ToString(FormUnits.FormatTemp);
                    mtbQualityOut.Text = 0.ToString(FormUnits.FormatQuality);
                    mtbSubcool.Text = 5.ToString(FormUnits.FormatTemp);
                    break;
            }
            #endregion
        }

        #endregion
        
        #region Handling Components
        protected override void Dispose(bool disposing)
        {
            // Follows the standard Windows Forms dispose pattern: designer components are released
            // only when disposing from managed code.
            if (disposing && (components != null))
            {
                // The components container is released only when disposing from managed code.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Initialize UI components.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCondenser));
            this.cbInletState = new System.Windows.Forms.ComboBox();
            this.mtbRefInTemp = new System.Windows.Forms.MaskedTextBox();
            this.mtbQualityIn = new System.Windows.Forms.MaskedTextBox();
            this.lblRefInTempUnit = new System.Windows.Forms.Label();
            this.lblOutletTempUnit = new System.Windows.Forms.Label();
            this.lblOutletTemp = new System.Windows.Forms.Label();
            this.mtbOutletTemp = new System.Windows.Forms.MaskedTextBox();
            this.lblInletTempUnit = new System.Windows.Forms.Label();
            this.lblInletTemp = new System.Windows.Forms.Label();
            this.mtbInletTemp = new System.Windows.Forms.MaskedTextBox();
            this.cbOutletState = new System.Windows.Forms.ComboBox();
            this.lblSubcoolUnit = new System.Windows.Forms.Label();
            this.lblCondTempUnit = new System.Windows.Forms.Label();
            this.lblEvapTemp = new System.Windows.Forms.Label();
            this.mtbCondTemp = new System.Windows.Forms.MaskedTextBox();
            this.mtbSubcool = new System.Windows.Forms.MaskedTextBox();
            this.mtbQualityOut = new System.Windows.Forms.MaskedTextBox();
            this.HeatExchangerSplitContainer.Panel1.SuspendLayout();
            this.HeatExchangerSplitContainer.Panel2.SuspendLayout();
            this.HeatExchangerSplitContainer.SuspendLayout();
            this.ResultSplitContainer.Panel2.SuspendLayout();
            this.ResultSplitContainer.SuspendLayout();
            this.panelInputs.SuspendLayout();
            this.groupBoxSide2.SuspendLayout();
            this.groupBoxSide1.SuspendLayout();
            this.FlowGroupBox.SuspendLayout();
            this.TabControlDetails.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).BeginInit();
            this.SuspendLayout();
            // 
            // HeatExchangerSplitContainer
            // 
            resources.ApplyResources(this.HeatExchangerSplitContainer, "HeatExchangerSplitContainer");
            // 
            // ResultSplitContainer
            // 
            resources.ApplyResources(this.ResultSplitContainer, "ResultSplitContainer");
            // 
            // btnCalc
            // 
            resources.ApplyResources(this.btnCalc, "btnCalc");
            // 
            // panelInputs
            // 
            this.panelInputs.Controls.Add(this.mtbCondTemp);
            this.panelInputs.Controls.Add(this.lblInletTempUnit);
            this.panelInputs.Controls.Add(this.lblInletTemp);
            this.panelInputs.Controls.Add(this.lblOutletTempUnit);
            this.panelInputs.Controls.Add(this.mtbInletTemp);
            this.panelInputs.Controls.Add(this.lblCondTempUnit);
            this.panelInputs.Controls.Add(this.lblEvapTemp);
            this.panelInputs.Controls.Add(this.lblOutletTemp);
            this.panelInputs.Controls.Add(this.mtbOutletTemp);
            this.panelInputs.Controls.Add(this.lblSubcoolUnit);
            this.panelInputs.Controls.Add(this.cbOutletState);
            this.panelInputs.Controls.Add(this.lblRefInTempUnit);
            this.panelInputs.Controls.Add(this.cbInletState);
            this.panelInputs.Controls.Add(this.mtbQualityIn);
            this.panelInputs.Controls.Add(this.mtbRefInTemp);
            this.panelInputs.Controls.Add(this.mtbSubcool);
            this.panelInputs.Controls.Add(this.mtbQualityOut);
            resources.ApplyResources(this.panelInputs, "panelInputs");
            this.panelInputs.Controls.SetChildIndex(this.mtbQualityOut, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbSubcool, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbRefInTemp, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbQualityIn, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbInletState, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblRefInTempUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbOutletState, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblSubcoolUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbOutletTemp, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblOutletTemp, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblEvapTemp, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblCondTempUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbInletTemp, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblOutletTempUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblInletTemp, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblInletTempUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbCondTemp, 0);
            this.panelInputs.Controls.SetChildIndex(this.FlowGroupBox, 0);
            this.panelInputs.Controls.SetChildIndex(this.ModeGroupBox, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblSide1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblSide2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFluid, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbSide1Fluid, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbSide2Fluid, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbLoad, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblLoad, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblLoadUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbMargin, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblMargin, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblMarginUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbFlowSide1, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbFoulingFactor, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFlowRate, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFoulingFactor, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFlowSide1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFoulingFactorUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbFlowSide2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFlowSide2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbSide1FluidConcentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbPressDrop1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblConcentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblMaxPressDrop, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbSide2FluidConcentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblDp1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblSide1Concentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbPressDrop2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblSide2Concentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblDp2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbPlateNumber, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblPlateNumber, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbGasPressure1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblPressure, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbGasPressure2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblGasPressure1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblGasPressure2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblPhase, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbPhaseSide1, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbPhaseSide2, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbTs1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblTs1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbTs2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblTs2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.groupBoxSide1, 0);
            this.panelInputs.Controls.SetChildIndex(this.groupBoxSide2, 0);
            this.panelInputs.Controls.SetChildIndex(this.comboBoxFlowRateSelection1, 0);
            this.panelInputs.Controls.SetChildIndex(this.comboBoxFlowRateSelection2, 0);
            this.panelInputs.Controls.SetChildIndex(this.treeViewHeatExchanger, 0);
            // 
            // treeViewHeatExchanger
            // 
            this.treeViewHeatExchanger.LineColor = System.Drawing.Color.Black;
            // 
            // rdbP2
            // 
            this.rdbP2.Checked = true;
            this.rdbP2.TabStop = true;
            // 
            // rdbP1
            // 
            this.rdbP1.Checked = true;
            this.rdbP1.TabStop = true;
            // 
            // mtbTs2
            // 
            this.mtbTs2.BackColor = System.Drawing.SystemColors.Control;
            // 
            // mtbTs1
            // 
            this.mtbTs1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // lblPlateNumber
            // 
            resources.ApplyResources(this.lblPlateNumber, "lblPlateNumber");
            // 
            // mtbPlateNumber
            // 
            this.mtbPlateNumber.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtbPlateNumber, "mtbPlateNumber");
            // 
            // lblDp2Unit
            // 
            resources.ApplyResources(this.lblDp2Unit, "lblDp2Unit");
            // 
            // mtbPressDrop2
            // 
            resources.ApplyResources(this.mtbPressDrop2, "mtbPressDrop2");
            // 
            // lblDp1Unit
            // 
            resources.ApplyResources(this.lblDp1Unit, "lblDp1Unit");
            // 
            // lblMaxPressDrop
            // 
            resources.ApplyResources(this.lblMaxPressDrop, "lblMaxPressDrop");
            // 
            // mtbPressDrop1
            // 
            resources.ApplyResources(this.mtbPressDrop1, "mtbPressDrop1");
            // 
            // lblFlowSide2Unit
            // 
            resources.ApplyResources(this.lblFlowSide2Unit, "lblFlowSide2Unit");
            // 
            // mtbFlowSide2
            // 
            resources.ApplyResources(this.mtbFlowSide2, "mtbFlowSide2");
            // 
            // lblFoulingFactorUnit
            // 
            resources.ApplyResources(this.lblFoulingFactorUnit, "lblFoulingFactorUnit");
            // 
            // lblFlowSide1Unit
            // 
            resources.ApplyResources(this.lblFlowSide1Unit, "lblFlowSide1Unit");
            // 
            // lblFlowRate
            // 
            resources.ApplyResources(this.lblFlowRate, "lblFlowRate");
            // 
            // mtbFlowSide1
            // 
            resources.ApplyResources(this.mtbFlowSide1, "mtbFlowSide1");
            // 
            // mtbMargin
            // 
            this.mtbMargin.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.mtbMargin, "mtbMargin");
            // 
            // lblSide2
            // 
            resources.ApplyResources(this.lblSide2, "lblSide2");
            // 
            // lblSide1
            // 
            resources.ApplyResources(this.lblSide1, "lblSide1");
            // 
            // TabControlDetails
            // 
            resources.ApplyResources(this.TabControlDetails, "TabControlDetails");
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            // 
            // cbInletState
            // 
            this.cbInletState.BackColor = System.Drawing.SystemColors.Window;
            this.cbInletState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInletState, "cbInletState");
            this.cbInletState.FormattingEnabled = true;
            this.cbInletState.Name = "cbInletState";
            this.cbInletState.TabStop = false;
            this.cbInletState.SelectedIndexChanged += new System.EventHandler(this.cbInletState_SelectedIndexChanged);
            // 
            // mtbRefInTemp
            // 
            resources.ApplyResources(this.mtbRefInTemp, "mtbRefInTemp");
            this.mtbRefInTemp.Name = "mtbRefInTemp";
            this.mtbRefInTemp.TextChanged += new System.EventHandler(this.mtbRefInTemp_TextChanged);
            this.mtbRefInTemp.Enter += new System.EventHandler(this.mtbRefInTemp_Enter);
            this.mtbRefInTemp.Leave += new System.EventHandler(this.mtbRefInTemp_Leave);
            // 
            // mtbQualityIn
            // 
            resources.ApplyResources(this.mtbQualityIn, "mtbQualityIn");
            this.mtbQualityIn.Name = "mtbQualityIn";
            this.mtbQualityIn.TextChanged += new System.EventHandler(this.mtbQualityIn_TextChanged);
            this.mtbQualityIn.Enter += new System.EventHandler(this.mtbQualityIn_Enter);
            this.mtbQualityIn.Leave += new System.EventHandler(this.mtbQualityIn_Leave);
            // 
            // lblRefInTempUnit
            // 
            resources.ApplyResources(this.lblRefInTempUnit, "lblRefInTempUnit");
            this.lblRefInTempUnit.Name = "lblRefInTempUnit";
            // 
            // lblOutletTempUnit
            // 
            resources.ApplyResources(this.lblOutletTempUnit, "lblOutletTempUnit");
            this.lblOutletTempUnit.Name = "lblOutletTempUnit";
            // 
            // lblOutletTemp
            // 
            resources.ApplyResources(this.lblOutletTemp, "lblOutletTemp");
            this.lblOutletTemp.Name = "lblOutletTemp";
            // 
            // mtbOutletTemp
            // 
            resources.ApplyResources(this.mtbOutletTemp, "mtbOutletTemp");
            this.mtbOutletTemp.Name = "mtbOutletTemp";
            this.mtbOutletTemp.TextChanged += new System.EventHandler(this.mtbOutletTemp_TextChanged);
            this.mtbOutletTemp.Enter += new System.EventHandler(this.mtbOutletTemp_Enter);
            this.mtbOutletTemp.Leave += new System.EventHandler(this.mtbOutletTemp_Leave);
            // 
            // lblInletTempUnit
            // 
            resources.ApplyResources(this.lblInletTempUnit, "lblInletTempUnit");
            this.lblInletTempUnit.Name = "lblInletTempUnit";
            // 
            // lblInletTemp
            // 
            resources.ApplyResources(this.lblInletTemp, "lblInletTemp");
            this.lblInletTemp.Name = "lblInletTemp";
            // 
            // mtbInletTemp
            // 
            resources.ApplyResources(this.mtbInletTemp, "mtbInletTemp");
            this.mtbInletTemp.Name = "mtbInletTemp";
            this.mtbInletTemp.TextChanged += new System.EventHandler(this.mtbInletTemp_TextChanged);
            this.mtbInletTemp.Enter += new System.EventHandler(this.mtbInletTemp_Enter);
            this.mtbInletTemp.Leave += new System.EventHandler(this.mtbInletTemp_Leave);
            // 
            // cbOutletState
            // 
            this.cbOutletState.BackColor = System.Drawing.SystemColors.Window;
            this.cbOutletState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOutletState, "cbOutletState");
            this.cbOutletState.FormattingEnabled = true;
            this.cbOutletState.Name = "cbOutletState";
            this.cbOutletState.TabStop = false;
            this.cbOutletState.SelectedIndexChanged += new System.EventHandler(this.cbOutletState_SelectedIndexChanged);
            // 
            // lblSubcoolUnit
            // 
            resources.ApplyResources(this.lblSubcoolUnit, "lblSubcoolUnit");
            this.lblSubcoolUnit.Name = "lblSubcoolUnit";
            // 
            // lblCondTempUnit
            // 
            resources.ApplyResources(this.lblCondTempUnit, "lblCondTempUnit");
            this.lblCondTempUnit.Name = "lblCondTempUnit";
            // 
            // lblEvapTemp
            // 
            resources.ApplyResources(this.lblEvapTemp, "lblEvapTemp");
            this.lblEvapTemp.Name = "lblEvapTemp";
            // 
            // mtbCondTemp
            // 
            resources.ApplyResources(this.mtbCondTemp, "mtbCondTemp");
            this.mtbCondTemp.Name = "mtbCondTemp";
            this.mtbCondTemp.TextChanged += new System.EventHandler(this.mtbCondTemp_TextChanged);
            this.mtbCondTemp.Enter += new System.EventHandler(this.mtbCondTemp_Enter);
            this.mtbCondTemp.Leave += new System.EventHandler(this.mtbCondTemp_Leave);
            // 
            // mtbSubcool
            // 
            resources.ApplyResources(this.mtbSubcool, "mtbSubcool");
            this.mtbSubcool.Name = "mtbSubcool";
            this.mtbSubcool.TextChanged += new System.EventHandler(this.mtbSubcool_TextChanged);
            this.mtbSubcool.Enter += new System.EventHandler(this.mtbSubcool_Enter);
            this.mtbSubcool.Leave += new System.EventHandler(this.mtbSubcool_Leave);
            // 
            // mtbQualityOut
            // 
            resources.ApplyResources(this.mtbQualityOut, "mtbQualityOut");
            this.mtbQualityOut.Name = "mtbQualityOut";
            this.mtbQualityOut.TextChanged += new System.EventHandler(this.mtbQualityOut_TextChanged);
            this.mtbQualityOut.Enter += new System.EventHandler(this.mtbQualityOut_Enter);
            this.mtbQualityOut.Leave += new System.EventHandler(this.mtbQualityOut_Leave);
            // 
            // FormCondenser
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormCondenser";
            this.Controls.SetChildIndex(this.HeatExchangerSplitContainer, 0);
            this.HeatExchangerSplitContainer.Panel1.ResumeLayout(false);
            this.HeatExchangerSplitContainer.Panel1.PerformLayout();
            this.HeatExchangerSplitContainer.Panel2.ResumeLayout(false);
            this.HeatExchangerSplitContainer.ResumeLayout(false);
            this.ResultSplitContainer.Panel2.ResumeLayout(false);
            this.ResultSplitContainer.ResumeLayout(false);
            this.panelInputs.ResumeLayout(false);
            this.panelInputs.PerformLayout();
            this.groupBoxSide2.ResumeLayout(false);
            this.groupBoxSide2.PerformLayout();
            this.groupBoxSide1.ResumeLayout(false);
            this.groupBoxSide1.PerformLayout();
            this.FlowGroupBox.ResumeLayout(false);
            this.FlowGroupBox.PerformLayout();
            this.TabControlDetails.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
