/*
 * Runs the evaporator sizing form on top of the shared heat exchanger form. It fills in default
 * inputs, loads the refrigerant and secondary fluid lists, builds the tree of plate types and
 * computes the temperature profile shown with the result. The constructors point
 * HeatExchangerInputsObj at the Evaporator's Inputs, so the base form's input code writes into the
 * same object that SetTempProfile and SetHeatExchangerInputs read here. The inlet and outlet state
 * combo boxes decide which of two text boxes fills a shared slot. Every override calls its base
 * method first and then adds the evaporator steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormEvaporator : FormHeatExchanger
    {
        #region fields and constructors
        /// <summary>
        /// 上一次方案一的制冷剂计算方式
        /// </summary>
        private int FlowRate1BaseLastTime = 0;

        /// <summary>
        /// 上一次方案二的制冷剂计算方式
        /// </summary>
        private int FlowRate2BaseLastTime = 0;

        /// <summary>
        /// Calculation object owned by this form; its Inputs instance is the one shared with the
        /// base class through HeatExchangerInputsObj.
        /// </summary>
        CalculationLibrary.Evaporator EvaporatorObj;
        public FormEvaporator()
        {
            // The controls must exist before anything touches them, and the inputs binding comes
            // after, so the base form only sees the Evaporator's Inputs once this constructor
            // finishes.
            InitializeComponent();
            EvaporatorObj = new CalculationLibrary.Evaporator();
            // Assigning the same Inputs instance, not a copy, lets base-class code that fills
            // HeatExchangerInputsObj be read back here through EvaporatorObj.Inputs.
            HeatExchangerInputsObj = EvaporatorObj.Inputs;
        }

        /// <summary>
        /// The base constructor runs before this body, so while it runs EvaporatorObj is still null
        /// and HeatExchangerInputsObj is not yet bound to it.
        /// </summary>
        public FormEvaporator(string tmpAppType, string tmpHeatExchangerType, string tmpCustomer, string tmpReference, string tmpDorreviaRef)
            : base(tmpAppType, tmpHeatExchangerType, tmpCustomer, tmpReference, tmpDorreviaRef)
        {
            InitializeComponent();
            EvaporatorObj = new CalculationLibrary.Evaporator();
            HeatExchangerInputsObj = EvaporatorObj.Inputs;
        }
        #endregion fields and constructors

        #region initialization
        /// <summary>
        /// overload the Initial function of parent class, add the cundensing temperature 
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();
            ProfileType = HeatExchangerType;
            // The profile is computed from EvaporatorObj.Inputs as they stand at this point,
            // before the default texts below are written into the boxes.
            SetTempProfile();

            // Defaults are written only for evaporator types and "Thermosyphon"; any other type
            // keeps whatever the base initialization left.
            if (HeatExchangerType.Contains("Evaporator") || HeatExchangerType == "Thermosyphon")
            {
                // Heat pump defaults: fluid indices 1 and 3, a 30 concentration on side 2 and a 10
                // load. Margin, fouling and both quality boxes are not set in this branch.
                if (AppType == "Heat pump" || HeatExchangerType.Contains("Heat pump"))
                {
                    cbSide1Fluid.SelectedIndex = 1;
                    cbSide2Fluid.SelectedIndex = 3;
                    mtbSide2FluidConcentration.Text = 30.ToString(FormUnits.FormatMargin);
                    mtbLoad.Text = 10.ToString(FormUnits.FormatLoad);
                    mtbCondTemp.Text = 35.ToString(FormUnits.FormatTemp);
                    mtbInletTemp.Text = 0.ToString(FormUnits.FormatTemp);
                    mtbOutletTemp.Text = (-3).ToString(FormUnits.FormatTemp);
                    mtbEvapTemp.Text = (-7).ToString(FormUnits.FormatTemp);
                    mtbSuperheat.Text = 3.ToString(FormUnits.FormatTemp);
                    mtbPressDrop1.Text = 500.ToString(FormUnits.FormatTemp);
                    mtbPressDrop2.Text = 30.ToString(FormUnits.FormatTemp);
                }
                else
                {
                    // Chiller-style defaults: secondary fluid enters at 12 and leaves at 7,
                    // refrigerant evaporates at 2 with 5 of superheat, inlet quality 0.3 and
                    // outlet quality 1.
                    cbSide1Fluid.SelectedIndex = 0;
                    cbSide2Fluid.SelectedIndex = 0;
                    mtbLoad.Text = 20.ToString(FormUnits.FormatLoad);
                    mtbMargin.Text = 0.ToString(FormUnits.FormatMargin);
                    mtbFoulingFactor.Text = 0.ToString(FormUnits.FormatFoul);
                    mtbCondTemp.Text = 35.ToString(FormUnits.FormatTemp);
                    mtbQualityIn.Text = 0.3.ToString(FormUnits.FormatQuality);
                    mtbInletTemp.Text = 12.ToString(FormUnits.FormatTemp);
                    mtbOutletTemp.Text = 7.ToString(FormUnits.FormatTemp);
                    mtbEvapTemp.Text = 2.ToString(FormUnits.FormatTemp);
                    mtbQualityOut.Text = 1.ToString(FormUnits.FormatQuality);
                    mtbSuperheat.Text = 5.ToString(FormUnits.FormatTemp);
                    mtbPressDrop1.Text = 300.ToString(FormUnits.FormatPressure);
                    mtbPressDrop2.Text = 50.ToString(FormUnits.FormatPressure);
                }
            }
        }
        /// <summary>
        /// overload to add refrigerants
        /// </summary>
        public override void UpdateUserDefinedFluidList()
        {
            base.UpdateUserDefinedFluidList();
            // Picks the refrigerant list section. AppType containing "RC" gives "GeneralRef". "Pre
            // Released" with a HeatExchangerType not starting with "X" gives "PreReleasedCRef".
            // Every other case stays "NGRef".
            string section = "NGRef";
            if (AppType.Contains("RC"))
            {
                section = "GeneralRef";
            }
            else 
            {
                if (AppType.Contains("Pre Released"))
                {
                    // Substring(0, 1) needs a non-empty HeatExchangerType; an empty string throws
                    // here.
                    if (HeatExchangerType.Substring(0, 1) != "X")
                    {
                        section = "PreReleasedCRef";
                    }
                }
            }
            List<string> refList = query_Ref.getRefList(section);
            List<string> refList_Language = new List<string>();
            // Outside en-US each name is translated one by one in the same order, so the
            // position-based split below applies equally to translated lists.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < refList.Count; i++)
                {
                    refList_Language.Add(GetFluidLanguage(refList[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                refList_Language = refList;
            }
            List<string> sortedRefList = new List<string>(); // Sort out
            // The first five refrigerants keep their list order and only the remainder is sorted
            // alphabetically. GetRange throws if the list has fewer than five entries.
            sortedRefList = refList_Language.GetRange(0, 5);
            List<string> sortedRefList_Rest = refList_Language.GetRange(5, refList_Language.Count - 5);
            sortedRefList_Rest.Sort();
            sortedRefList.AddRange(sortedRefList_Rest);
            cbSide1Fluid.Items.Clear();
            AddComboBoxList(cbSide1Fluid, sortedRefList);
            if (cbSide1Fluid.Items.Count > 0)
            {
                // Keeps the user's earlier refrigerant if it is still in the rebuilt list;
                // otherwise it falls back to the first entry, which raises SelectedIndexChanged.
                if (cbSide1Fluid.Items.Contains(selectedFluidName1))
                {
                    cbSide1Fluid.Text = selectedFluidName1;
                }
                else
                {
                    cbSide1Fluid.SelectedIndex = 0;
                }
            }
            
            // Secondary fluid section is "GeneralLiqFld" for RC applications or types containing
            // "General", and "NGFld" otherwise.
            string section2 = "GeneralLiqFld";
            if (!AppType.Contains("RC"))
            {
                if (!HeatExchangerType.Contains("General"))
                {
                    section2 = "NGFld";
                }
            }
            List<string> fluidList = query_Bri.getBriList(section2);
            List<string> fluidList_Language = new List<string>();
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < fluidList.Count; i++)
                {
                    fluidList_Language.Add(GetFluidLanguage(fluidList[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                fluidList_Language = fluidList;
            }
            List<string> sortedFluidList = new List<string>(); // Sort out
            // The first four secondary fluids stay in place. The rest is merged with user-defined
            // liquids and, for RC applications, the refrigerant names too, then sorted as one
            // block. This list needs at least four entries.
            sortedFluidList = fluidList_Language.GetRange(0, 4);
            List<string> sortedFluidList_Rest = fluidList_Language.GetRange(4, fluidList_Language.Count - 4);
            sortedFluidList_Rest.AddRange(userDefinedFluidListLiquid);
            if (AppType.Contains("RC"))
            {
                sortedFluidList_Rest.AddRange(refList_Language);
            }
            sortedFluidList_Rest.Sort();
            sortedFluidList.AddRange(sortedFluidList_Rest);
            cbSide2Fluid.Items.Clear();
            AddComboBoxList(cbSide2Fluid, sortedFluidList);        
            if (cbSide2Fluid.Items.Count > 0)
            {
                // The same restore-or-first rule as side 1, using selectedFluidName2.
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
        /// <summary>
        /// leaves the side2 phase option unchanged
        /// </summary>
        /// <param name="FluidName">Fluid name selected in the cbSide2Fluid</param>
        /// <param name="isRefFld">is the fluid from refrigerant or drinks liquids</param>
        protected override void SetSide2State(string FluidName, bool isRefFld)
        { 

        }
        #endregion initialization

        #region textboxevents

        #region Cond temp

        /// <summary>
        /// Each Leave handler below follows one pattern: put back NormalTextBoxBackColor, then let
        /// the base check reformat or validate the value. Temperatures use FormatTemp, qualities
        /// and superheat use their own checks.
        /// </summary>
        private void mtbCondTemp_Leave(object sender, EventArgs e)
        {
            this.mtbCondTemp.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
        }
        #endregion Cond temp

        #region Quality in

        private void mtbQualityIn_Leave(object sender, EventArgs e)
        {
            this.mtbQualityIn.BackColor = NormalTextBoxBackColor;
            TextBoxQualityCheck((MaskedTextBox)sender);
        }
        #endregion Quality in

        #region cbInletState
        /// <summary>
        /// cbInletState changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbInletState_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            // The quality box is moved onto the condensing temperature box so the two share one
            // slot and only one is visible at a time.
            this.mtbQualityIn.Location = this.mtbCondTemp.Location;
            // Index 0 shows the condensing temperature box and its unit, index 1 shows the inlet
            // quality box. Any other index, such as -1 with no selection, leaves visibility as it
            // was.
            if (combobox.SelectedIndex == 0)
            {
                this.mtbQualityIn.Visible = false;
                this.mtbCondTemp.Visible = true;
                this.lblCondTempUnit.Visible = true;
            }
            else if (combobox.SelectedIndex == 1)
            {
                this.mtbQualityIn.Visible = true;
                this.mtbCondTemp.Visible = false;
                this.lblCondTempUnit.Visible = false;
            }

            // Called after every selection change so fluid-dependent boxes are reset to match the
            // new inlet state.
            ResetFluidTextBoxes();
        }
        #endregion cbInletState

        #region inlet temp

        private void mtbInletTemp_Leave(object sender, EventArgs e)
        {
            this.mtbInletTemp.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
        }
        #endregion inlet temp

        #region outlet temp

        private void mtbOutletTemp_Leave(object sender, EventArgs e)
        {
            this.mtbOutletTemp.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
        }
        #endregion outlet temp

        #region Evap temp

        private void mtbEvapTemp_Leave(object sender, EventArgs e)
        {
            this.mtbEvapTemp.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
        }

        #endregion Evap temp

        #region cbOutletState
        /// <summary>
        /// cbOutletState changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbOutletState_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            // Same slot sharing as the inlet side: outlet quality takes the superheat box's
            // position.
            this.mtbQualityOut.Location = this.mtbSuperheat.Location;
            // Index 0 means a superheated outlet, so the superheat box and unit are shown. Index 1
            // means a two-phase outlet, so the outlet quality box is shown instead.
            if (combobox.SelectedIndex == 0)
            {
                this.mtbQualityOut.Visible = false;
                this.mtbSuperheat.Visible = true;
                this.lblSuperheatUnit.Visible = true;
            }
            else if (combobox.SelectedIndex == 1)
            {
                this.mtbQualityOut.Visible = true;
                this.mtbSuperheat.Visible = false;
                this.lblSuperheatUnit.Visible = false;
            }

            ResetFluidTextBoxes();
        }
        #endregion cbOutletState

        #region Quality Out

        private void mtbQualityOut_Leave(object sender, EventArgs e)
        {
            this.mtbQualityOut.BackColor = NormalTextBoxBackColor;
            TextBoxQualityCheck((MaskedTextBox)sender);
        }
        #endregion Quality Out

        #region Superheat
        private void mtbSuperheat_Leave(object sender, EventArgs e)
        {
            this.mtbSuperheat.BackColor = NormalTextBoxBackColor;
            // Superheat has its own check instead of the general float check used for the
            // temperature boxes.
            TextBoxSuperheatCheck((MaskedTextBox)sender);
        }
        #endregion Superheat

        #endregion textboxevents

        #region temperature profile
        protected override void SetTempProfile()
        {
            base.SetTempProfile();

            //Temperature text
            string UnitsSteam = FormUnits.UnitsSystemList["Temp"];
            // All four temperatures are converted from base units into the current temperature
            // unit before being formatted. The low side is refrigerant and the high side is the
            // secondary fluid.
            double Tlow_in = FormUnits.ConvertFromBase(EvaporatorObj.Inputs.RefTempIn, UnitsSteam);
            double Tlow_out = FormUnits.ConvertFromBase(EvaporatorObj.Inputs.RefTempOut, UnitsSteam);
            double Thigh_in = FormUnits.ConvertFromBase(EvaporatorObj.Inputs.BriTempIn, UnitsSteam);
            double Thigh_out = FormUnits.ConvertFromBase(EvaporatorObj.Inputs.BriTempOut, UnitsSteam);

            // Every label, including the high side, uses lblEvapTemp's unit text.
            TempLowLeft = Tlow_in.ToString(FormUnits.FormatTemp) + " " + lblEvapTempUnit.Text;
            TempLowRight = Tlow_out.ToString(FormUnits.FormatTemp) + " " + lblEvapTempUnit.Text;
            TLowLeft = Tlow_in;
            TLowRight = Tlow_out;
            // With outlet quality below 1 the refrigerant leaves still two-phase, so its outlet
            // temperature is the saturation temperature. Otherwise saturation is taken from the
            // evaporating temperature.
            if (EvaporatorObj.Inputs.RefXqOut < 1)
            {
                TSat1 = Tlow_out;
            }
            else
            {
                TSat1 = FormUnits.ConvertFromBase(EvaporatorObj.Inputs.RefTempEvap, UnitsSteam);
            }

            string templow_in = Thigh_in.ToString(FormUnits.FormatTemp) + " " + lblEvapTempUnit.Text;
            string templow_out = Thigh_out.ToString(FormUnits.FormatTemp) + " " + lblEvapTempUnit.Text;

            // In counter flow the secondary fluid is drawn reversed, outlet on the left and inlet
            // on the right, so each end pairs with the refrigerant temperature it actually meets.
            if (this.rdbCounter.Checked)
            {
                TempHighLeft = templow_out;
                TempHighRight = templow_in;
                THighLeft = Thigh_out;
                THighRight = Thigh_in;
            }
            else
            {
                TempHighLeft = templow_in;
                TempHighRight = templow_out;
                THighLeft = Thigh_in;
                THighRight = Thigh_out;
            }
            double del_left = 0;
            double del_right = 0;
            del_left = THighLeft - TLowLeft;
            del_right = THighRight - TLowRight;
            // Opposite signs of the end differences mean the two lines cross. Example, parallel
            // flow: high 12 to 7, low 2 to 8 gives del_left 10 and del_right -1, a product of -10,
            // so IsCross is set.
            if (del_left * del_right < 0)
            {
                IsCross = true;
                // The end where the high side sits below the low side has its values swapped,
                // labels and numbers together. In the example del_right is negative, so the right
                // end becomes high 8 and low 7.
                if (del_left < 0)
                {
                    string temp;
                    double tempt;
                    temp = TempHighLeft;
                    TempHighLeft = TempLowLeft;
                    TempLowLeft = temp;
                    tempt = THighLeft;
                    THighLeft = TLowLeft;
                    TLowLeft = tempt;
                }
                else
                {
                    string temp;
                    double tempt;
                    temp = TempHighRight;
                    TempHighRight = TempLowRight;
                    TempLowRight = temp;
                    tempt = THighRight;
                    THighRight = TLowRight;
                    TLowRight = tempt;
                }
            }
            else
            {
                IsCross = false;
            }
        }
        #endregion temperature profile

        #region program logical
        protected override void SetHeatExchangerInputs()
        {
            base.SetHeatExchangerInputs();

            CalculationLibrary.EvaporatorInputs EvaporatorInputsObj = EvaporatorObj.Inputs;

            // isPhaseOut is true only when the selected node is a child of the "PhaseOut" root. A
            // selected root node has a null Parent, and reading .Text on it throws.
            EvaporatorInputsObj.isPhaseOut = treeViewHeatExchanger.SelectedNode != null && treeViewHeatExchanger.SelectedNode.Parent.Text == "PhaseOut" ? true : false;
        }

        protected override void SetPlateTypeTree(string cbHeatExchangerText)
        {
            base.SetPlateTypeTree(cbHeatExchangerText);

            string byName = "";
            string byHand = "";

            // Empty placeholders so the code after the groups can test preSolderNode.Nodes.Count
            // even when no MPHE group was added.
            TreeNode blockHeatNode = new TreeNode();
            TreeNode preSolderNode = new TreeNode();
            TreeNode phaseOutNode = new TreeNode();

            List<string> mphe = query_RC.getPlateList(AppType, HeatExchangerType, false, "MPHE", false, maxOpressFluid);
            if (mphe.Count > 0)
            {
                // Add mphe heat exchangers
                treeViewHeatExchanger.Nodes.Add("MPHE", "MPHE");
                preSolderNode = treeViewHeatExchanger.Nodes["MPHE"];

                // "Optimum" entries come first only when more than one plate exists and design
                // mode is on, so they become Nodes[0] ahead of the real plates.
                if (mphe.Count > 1 && rdbDesign.Checked)
                {
                    byName = resHeat.GetString("Optimum");
                    byHand = byName + "-MPHE";
                    preSolderNode.Nodes.Add(byHand, byHand);

                    byName = resHeat.GetString("Optimum-Standard");
                    byHand = byName + " MPHE";
                    preSolderNode.Nodes.Add(byHand, byHand);

                    byName = resHeat.GetString("Optimum-NAM Std");
                    byHand = byName + " MPHE";
                    preSolderNode.Nodes.Add(byHand, byHand);
                }
                for (int i = 0; i < mphe.Count; i++)
                {
                    preSolderNode.Nodes.Add(mphe[i], mphe[i]);
                    // A match is searched only while no plate has been chosen. The first plate
                    // whose name equals the current combo text becomes both the chosen text and
                    // the selected tree node.
                    if (cbHeatExchangerText == "")
                    {
                        if (cbHeatExchanger.Text == mphe[i])
                        {
                            cbHeatExchangerText = mphe[i];
                            treeViewHeatExchanger.SelectedNode = preSolderNode.LastNode;
                        }

                    }
                }
            }

            // BPHE and phase-out groups are left out only for a pre-released heat pump; every
            // other combination includes them.
            if (!AppType.Contains("Pre Released") || !HeatExchangerType.Contains("Heat pump"))
            {
                List<string> bphe = query_RC.getPlateList(AppType, HeatExchangerType, false, "BPHE", false, maxOpressFluid);
                if (bphe.Count > 0)
                {
                    // Add bhe heat exchangers
                    treeViewHeatExchanger.Nodes.Add("BPHE", "BPHE");
                    blockHeatNode = treeViewHeatExchanger.Nodes["BPHE"];
                    if (bphe.Count > 1 && rdbDesign.Checked)
                    {
                        byName = resHeat.GetString("Optimum");
                        byHand = byName + "-BPHE";
                        blockHeatNode.Nodes.Add(byHand, byHand);

                        // Thermosyphon gets only the plain BPHE optimum, without the -Q and -DQ
                        // variants.
                        if (HeatExchangerType != "Thermosyphon")
                        {
                            byHand = byName + "-BPHE-Q";
                            blockHeatNode.Nodes.Add(byHand, byHand);
                            byHand = byName + "-BPHE-DQ";
                            blockHeatNode.Nodes.Add(byHand, byHand);
                        }
                    }

                    for (int j = 0; j < bphe.Count; j++)
                    {
                        blockHeatNode.Nodes.Add(bphe[j], bphe[j]);
                        if (cbHeatExchangerText == "")
                        {
                            if (cbHeatExchanger.Text == bphe[j])
                            {
                                cbHeatExchangerText = bphe[j];
                                treeViewHeatExchanger.SelectedNode = blockHeatNode.LastNode;
                            }
                        }
                    }          
                }

                // phaseout
                List<string> phaseout = query_RC.getPlateList(AppType, HeatExchangerType, false, "MPHE", true, maxOpressFluid);
                if (phaseout.Count > 0)
                {
                    // Add MPHE heat exchangers phaseout list
                    treeViewHeatExchanger.Nodes.Add("PhaseOut", "PhaseOut");
                    phaseOutNode = treeViewHeatExchanger.Nodes["PhaseOut"];
                    if (phaseout.Count > 1 && rdbDesign.Checked)
                    {
                        byName = resHeat.GetString("Optimum");
                        byHand = byName + "-PhaseOut";
                        phaseOutNode.Nodes.Add(byHand, byHand);
                    }
                    for (int i = 0; i < phaseout.Count; i++)
                    {
                        phaseOutNode.Nodes.Add(phaseout[i], phaseout[i]);
                        // This match does not check for an earlier pick, so a phase-out plate
                        // whose name equals the combo text replaces any MPHE or BPHE match above.
                        if (cbHeatExchanger.Text == phaseout[i])
                        {
                            cbHeatExchangerText = phaseout[i];
                            treeViewHeatExchanger.SelectedNode = phaseOutNode.LastNode;
                        }
                    }
                }

            }

            // The combo is reduced to one item: the matched plate, or else the first MPHE child,
            // which is an Optimum entry when those were added. With neither, it is left empty.
            this.cbHeatExchanger.Items.Clear();
            if (!string.IsNullOrEmpty(cbHeatExchangerText))
            {
                this.cbHeatExchanger.Items.Add(cbHeatExchangerText);
                this.cbHeatExchanger.Text = cbHeatExchangerText;
            }
            else if (preSolderNode.Nodes.Count > 0)
            {
                this.cbHeatExchanger.Items.Add(preSolderNode.Nodes[0].Text);
                this.cbHeatExchanger.Text = preSolderNode.Nodes[0].Text;
            }
        }

        #endregion program logical

    }
}
