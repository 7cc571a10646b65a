/*
 * Runs a Windows Forms input screen for a cascade condenser with a condenser side and an
 * evaporator side. The parameterized constructor creates a CascadeCondenser and hands its Inputs
 * object to the base form, so both classes work on one shared set of inputs. InitializeForm fills
 * in default texts and then calls SetTempProfile. SetTempProfile converts the stored condenser and
 * evaporator temperatures into display units and arranges them as the high and low lines of a
 * temperature profile, flagging when those lines cross. The state combo handlers swap each inlet
 * or outlet between a temperature box and a quality box, and each swap calls ResetFluidTextBoxes.
 * UpdateUserDefinedFluidList and SetPlateTypeTree rebuild the fluid combos and the plate model
 * tree, and they keep an earlier selection when it is still offered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;
using System.Security.Permissions;

namespace IxsaTia
{
    public partial class FormCascadeCondenser : FormHeatExchanger
    {
        int FlowRate1BaseLastTime;
        int FlowRate2BaseLastTime;
        /// <summary>
        /// Calculation object whose Inputs the base form also holds. SetTempProfile reads it, so it
        /// must be set before the form is initialized.
        /// </summary>
        CascadeCondenser CascadeCondenserObj;

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;

        protected ComboBox cbInletStateEvap;
        private Label lblInlet;
        protected MaskedTextBox mtbLiqTempEvap;
        private Label lblLiqTempEvapUnit;
        protected MaskedTextBox mtbQualityInEvap;

        protected ComboBox cbOutletStateEvap;
        protected MaskedTextBox mtbSuperheatEvap;
        private Label lblSuperheatEvapUnit;
        protected MaskedTextBox mtbQualityOutEvap;

        private Label lblOutlet;
        private Label lblDewTemp;
        protected MaskedTextBox mtbDewTempEvap;
        private Label lblDewTempEvapUnit;

        private MaskedTextBox mtbDewTempCond;
        private Label lblDewTempCondUnit;
        protected ComboBox cbOutletStateCond;

        private Label lblSubcoolCondUnit;
        private MaskedTextBox mtbSubcoolCond;
        private MaskedTextBox mtbInTempCond;
        private Label lblInTempCondUnit;
        protected ComboBox cbInletStateCond;
        private MaskedTextBox mtbQualityInCond;
        private MaskedTextBox mtbQualityOutCond;
        #endregion

        /// <summary>
        /// Only builds the controls and leaves CascadeCondenserObj unset. Members that read the
        /// calculation inputs need the parameterized constructor.
        /// </summary>
        public FormCascadeCondenser()
        {
            InitializeComponent();

        }
        public FormCascadeCondenser(string tmpAppType, string tmpHeatExchangerType, string tmpCustomer, string tmpReference, string tmpDorreviaRef)
            : base(tmpAppType, tmpHeatExchangerType, tmpCustomer, tmpReference, tmpDorreviaRef)
        {
            InitializeComponent();
            CascadeCondenserObj = new CascadeCondenser();
            //set base class Inputs object to this form's Inputs object
            HeatExchangerInputsObj = CascadeCondenserObj.Inputs;
        }

        /// <summary>
        /// Runs the base initialization first, so the defaults below overwrite whatever texts the
        /// base sets for the shared load, margin and fouling boxes.
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();
            //set default Inputs values
            mtbLoad.Text = (5).ToString(FormUnits.FormatLoad);
            mtbMargin.Text = (0).ToString(FormUnits.FormatMargin);
            mtbFoulingFactor.Text = (0).ToString(FormUnits.FormatFoul);
            //Condensor
            mtbInTempCond.Text = (20).ToString(FormUnits.FormatTemp);
            // The inlet quality and outlet quality boxes get defaults even though only one box of
            // each pair is visible at a time. This way either state the user picks already holds a
            // value.
            mtbQualityInCond.Text = (1).ToString(FormUnits.FormatQuality);
            mtbSubcoolCond.Text = (5).ToString(FormUnits.FormatTemp);
            mtbQualityOutCond.Text = (0).ToString(FormUnits.FormatQuality);
            mtbDewTempCond.Text = (0).ToString(FormUnits.FormatTemp);
            mtbPressDrop1.Text = (200).ToString(FormUnits.FormatPressure);
            //Evaporator
            mtbLiqTempEvap.Text = (40).ToString(FormUnits.FormatTemp);
            mtbQualityInEvap.Text = (0.3).ToString(FormUnits.FormatQuality);
            mtbSuperheatEvap.Text = (5).ToString(FormUnits.FormatTemp);
            mtbQualityOutEvap.Text = (1).ToString(FormUnits.FormatQuality);
            mtbDewTempEvap.Text = (-10).ToString(FormUnits.FormatTemp);
            mtbPressDrop2.Text = (50).ToString(FormUnits.FormatPressure);

            // The profile type has to be set before SetTempProfile draws the defaults.
            ProfileType = HeatExchangerType;
            SetTempProfile();

            maxListNumber = 10;

        }
        /// <summary>
        /// Builds two orderings of one fluid list, one for each side combo, and then restores each
        /// side's earlier choice when that fluid is still listed.
        /// </summary>
        public override void UpdateUserDefinedFluidList()
        {
            base.UpdateUserDefinedFluidList();

            string section = "GeneralRef";
            List<string> allFluids = query_Ref.getRefList(section);

            List<string> allFluids_CurrentLang = new List<string>();
            // Any culture other than en-US gets its names translated one by one. The translated
            // list keeps the order of the query result, so the first five positions mean the same
            // entries in every language.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < allFluids.Count; i++)
                {
                    allFluids_CurrentLang.Add(GetFluidLanguage(allFluids[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                // In English the query's own list is used directly, with no copy.
                allFluids_CurrentLang = allFluids;
            }
            
            // Keeps the first five entries in their query order and sorts only the rest
            // alphabetically. The list needs at least five entries, or GetRange throws. For
            // example, seven entries give a sorted tail of two.
            List<string> fluids_others = allFluids_CurrentLang.GetRange(5, allFluids_CurrentLang.Count - 5);
            fluids_others.Sort();

            List<string> liqList1 = new List<string>();
            // GetRange returns a new list, so liqList1 and liqList2 are separate lists and moving
            // an item in one leaves the other unchanged.
            liqList1 = allFluids_CurrentLang.GetRange(0, 5);
            liqList1.AddRange(fluids_others);
            // Puts R404A at the top of the first side's list and R23 at the top of the second
            // side's list. A fluid name that is not present leaves the list as it was.
            ListItemMoveTo(liqList1, "R404A", 0);
            List<string> liqList2 = new List<string>();
            liqList2 = allFluids_CurrentLang.GetRange(0, 5);
            liqList2.AddRange(fluids_others);
            ListItemMoveTo(liqList2, "R23", 0);


            cbSide1Fluid.Items.Clear();
            AddComboBoxList(this.cbSide1Fluid, liqList1);
            if (cbSide1Fluid.Items.Count > 0)
            {
                // The earlier selection survives a rebuild only if the new list still holds that
                // exact string. Otherwise the first entry, R404A or R23 when present, becomes the
                // selection.
                if (cbSide1Fluid.Items.Contains(selectedFluidName1))
                {
                    cbSide1Fluid.Text = selectedFluidName1;
                }
                else
                {
                    cbSide1Fluid.SelectedIndex = 0;
                }
            }
            cbSide2Fluid.Items.Clear();
            AddComboBoxList(this.cbSide2Fluid, liqList2);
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
        /// <summary>
        /// Moves the first occurrence of item to toIndex and does nothing if item is missing. For
        /// example, with ["R134a","R404A","R22"] and index 0 the result is ["R404A","R134a","R22"].
        /// </summary>
        private void ListItemMoveTo(List<string> list, string item, int toIndex)
        {
            if (list.Remove(item))
            {
                list.Insert(toIndex, item);
            }
        }

        /// <summary>
        /// The condenser is always the high line, with its inlet on the right and its outlet on the
        /// left. The evaporator is the low line, and its ends depend on the flow arrangement. All
        /// four temperatures are stored in base units and converted to the current temperature unit
        /// here.
        /// </summary>
        protected override void SetTempProfile()
        {
            base.SetTempProfile();

            string units = FormUnits.UnitsSystemList["Temp"];
            double condTempIn;
            double condTempOut;
            double evapTempIn;
            double evapTempOut;

            condTempIn = FormUnits.ConvertFromBase(CascadeCondenserObj.Inputs.CondTempIn, units);
            condTempOut = FormUnits.ConvertFromBase(CascadeCondenserObj.Inputs.CondTempOut, units);
            evapTempIn = FormUnits.ConvertFromBase(CascadeCondenserObj.Inputs.EvapTempIn, units);
            evapTempOut = FormUnits.ConvertFromBase(CascadeCondenserObj.Inputs.EvapTempOut, units);

            double diff_left = 0;
            double diff_right = 0;

            TempHighRight = condTempIn.ToString(FormUnits.FormatTemp) + " " + lblInTempCondUnit.Text;
            TempHighLeft = condTempOut.ToString(FormUnits.FormatTemp) + " " + lblInTempCondUnit.Text;
            THighRight = condTempIn;
            THighLeft = condTempOut;
            // An inlet quality below 1 means the vapour is already saturated at the inlet, so the
            // inlet temperature serves as the saturation point. At quality 1 or above, the
            // condenser dew temperature is used instead.
            if (CascadeCondenserObj.Inputs.CondXqIn < 1)
            {
                TSat1 = condTempIn;
            }
            else
            {
                TSat1 = FormUnits.ConvertFromBase(CascadeCondenserObj.Inputs.CondDewTemp, units);
            }
            // Applies the same rule at the outlet: a quality above 0 means the fluid is still
            // two-phase, so the outlet temperature is the saturation point. Quality 0 falls back
            // to the dew temperature.
            if (CascadeCondenserObj.Inputs.CondXqOut > 0)
            {
                TSat0 = condTempOut;
            }
            else
            {
                TSat0 = FormUnits.ConvertFromBase(CascadeCondenserObj.Inputs.CondDewTemp, units);
            }

            string tempLowL = evapTempIn.ToString(FormUnits.FormatTemp) + " " + lblInTempCondUnit.Text;
            string tempLowR = evapTempOut.ToString(FormUnits.FormatTemp) + " " + lblInTempCondUnit.Text;

            // In counterflow the evaporator inlet sits on the left, opposite the condenser inlet.
            // Otherwise both inlets sit on the right, so the evaporator ends are swapped.
            if (rdbCounter.Checked)
            {
                TempLowRight = tempLowR;
                TempLowLeft = tempLowL;
                TLowRight = evapTempOut;
                TLowLeft = evapTempIn;
            }
            else
            {
                TempLowRight = tempLowL;
                TempLowLeft = tempLowR;
                TLowRight = evapTempIn;
                TLowLeft = evapTempOut;

            }
            
            // The evaporator outlet is the saturation point while its quality is below 1. At
            // quality 1 or above, the evaporator dew temperature is used.
            if (this.CascadeCondenserObj.Inputs.EvapXqOut < 1)
            {
                TSat1Evap = evapTempOut;
            }
            else
            {
                TSat1Evap = FormUnits.ConvertFromBase(this.CascadeCondenserObj.Inputs.EvapDewTemp, units);
            }

            // The lines cross when the high-minus-low differences at the two ends have opposite
            // signs. A difference of exactly zero gives a product of zero, which does not count as
            // a cross.
            diff_left = THighLeft - TLowLeft;
            diff_right = THighRight - TLowRight;
            if (diff_left * diff_right < 0)
            {
                IsCross = true;
                string swapTemp;
                double swapTemp1;
                // Swaps the end where the condenser is below the evaporator so that the high
                // values stay the larger ones. For example, with high-left 25 and low-left 30,
                // diff_left is -5; with high-right 40 and low-right 10, diff_right is 30. The
                // product is negative, so the left values swap to high 30 and low 25.
                if (diff_left < 0)
                {
                    swapTemp = TempHighLeft;
                    TempHighLeft = TempLowLeft;
                    TempLowLeft = swapTemp;
                    swapTemp1 = THighLeft;
                    THighLeft = TLowLeft;
                    TLowLeft = swapTemp1;
                }
                else
                {
                    swapTemp = TempHighRight;
                    TempHighRight = TempLowRight;
                    TempLowRight = swapTemp;

                    swapTemp1 = THighRight;
                    THighRight = TLowRight;
                    TLowRight = swapTemp1;

                }
            }
            else
            {
                IsCross = false;
            }
        }

        /// <summary>
        /// Resets all ten condenser and evaporator inputs, hidden or not, after the base resets its
        /// own boxes.
        /// </summary>
        protected override void ResetFluidTextBoxes()
        {
            base.ResetFluidTextBoxes();
            ResetTextBoxStatus(this.mtbInTempCond);
            ResetTextBoxStatus(this.mtbQualityInCond);
            ResetTextBoxStatus(this.mtbDewTempCond);
            ResetTextBoxStatus(this.mtbSubcoolCond);
            ResetTextBoxStatus(this.mtbQualityOutCond);

            ResetTextBoxStatus(this.mtbLiqTempEvap);
            ResetTextBoxStatus(this.mtbQualityInEvap);
            ResetTextBoxStatus(this.mtbDewTempEvap);
            ResetTextBoxStatus(this.mtbSuperheatEvap);
            ResetTextBoxStatus(this.mtbQualityOutEvap);            
        }

        /*********** Condensor Inlet Events ***********/
        private void cbInletStateCond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The quality box takes the temperature box's position, so the two boxes share one
            // screen slot. Index 0 shows the temperature box and index 1 shows the quality box.
            // Any other index leaves the visibility as it was.
            ComboBox cb = (ComboBox)sender;

            mtbQualityInCond.Location = mtbInTempCond.Location;

            if (cb.SelectedIndex == 0)
            {
                mtbQualityInCond.Visible = false;
                mtbInTempCond.Visible = true;
                lblInTempCondUnit.Visible = true;
            }
            else if (cb.SelectedIndex == 1)
            {
                mtbQualityInCond.Visible = true;
                mtbInTempCond.Visible = false;
                lblInTempCondUnit.Visible = false;
            }
            ResetFluidTextBoxes();

        }
        private void mtbInTempCond_Leave(object sender, EventArgs e)
        {
            // Restores the normal background before validating, so the check decides the final
            // colour of the box.
            mtbInTempCond.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
        }
        private void mtbQualityInCond_Leave(object sender, EventArgs e)
        {
            mtbQualityInCond.BackColor = NormalTextBoxBackColor;
            TextBoxQualityCheck((MaskedTextBox)sender);
        }
        /*******************************************/


        /*********** Condensor Outlet Events ***********/
        private void cbOutletStateCond_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            // Outlet state index 0 shows the subcooling box with its unit, and index 1 shows the
            // outlet quality box in the same place.
            mtbQualityOutCond.Location = mtbSubcoolCond.Location;

            if (cb.SelectedIndex == 0)
            {
                mtbQualityOutCond.Visible = false;
                mtbSubcoolCond.Visible = true;
                lblSubcoolCondUnit.Visible = true;
            }
            else if (cb.SelectedIndex == 1)
            {
                mtbQualityOutCond.Visible = true;
                mtbSubcoolCond.Visible = false;
                lblSubcoolCondUnit.Visible = false;
            }
            ResetFluidTextBoxes();

        }

        private void mtbSubcoolCond_Leave(object sender, EventArgs e)
        {
            mtbSubcoolCond.BackColor = NormalTextBoxBackColor;
            // Subcooling is validated with the same check as superheat, since both are temperature
            // differences.
            TextBoxSuperheatCheck((MaskedTextBox)sender);
        }
        private void mtbQualityOutCond_Leave(object sender, EventArgs e)
        {
            mtbQualityOutCond.BackColor = NormalTextBoxBackColor;
            TextBoxQualityCheck((MaskedTextBox)sender);
        }
        private void mtbDewTempCond_Leave(object sender, EventArgs e)
        {
            mtbDewTempCond.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
        }
        /*******************************************/

        /*********** Evaporator Inlet Events ***********/
        private void cbInletStateEvap_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            // Evaporator inlet state index 0 shows the liquid temperature box and index 1 shows
            // the inlet quality box at the same spot.
            mtbQualityInEvap.Location = mtbLiqTempEvap.Location;

            if (cb.SelectedIndex == 0)
            {
                mtbQualityInEvap.Visible = false;
                mtbLiqTempEvap.Visible = true;
                lblLiqTempEvapUnit.Visible = true;
            }
            else if (cb.SelectedIndex == 1)
            {
                mtbQualityInEvap.Visible = true;
                mtbLiqTempEvap.Visible = false;
                lblLiqTempEvapUnit.Visible = false;
            }
            ResetFluidTextBoxes();

        }
        private void mtbLiqTempEvap_Leave(object sender, EventArgs e)
        {
            mtbLiqTempEvap.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
        }
        private void mtbQualityInEvap_Leave(object sender, EventArgs e)
        {
            mtbQualityInEvap.BackColor = NormalTextBoxBackColor;
            TextBoxQualityCheck((MaskedTextBox)sender);
        }
        /*******************************************/

        /*********** Evaporator Outlet Events ***********/
        private void cbOutletStateEvap_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            // Evaporator outlet state index 0 shows the superheat box and index 1 shows the outlet
            // quality box in that position.
            mtbQualityOutEvap.Location = mtbSuperheatEvap.Location;

            if (cb.SelectedIndex == 0)
            {
                mtbQualityOutEvap.Visible = false;
                mtbSuperheatEvap.Visible = true;
                lblSuperheatEvapUnit.Visible = true;
            }
            else if (cb.SelectedIndex == 1)
            {
                mtbQualityOutEvap.Visible = true;
                mtbSuperheatEvap.Visible = false;
                lblSuperheatEvapUnit.Visible = false;
            }
            ResetFluidTextBoxes();

        }

        private void mtbSuperheatEvap_Leave(object sender, EventArgs e)
        {
            mtbSuperheatEvap.BackColor = NormalTextBoxBackColor;
            TextBoxSuperheatCheck((MaskedTextBox)sender);
        }
        private void mtbQualityOutEvap_Leave(object sender, EventArgs e)
        {
            mtbQualityOutEvap.BackColor = NormalTextBoxBackColor;
            TextBoxQualityCheck((MaskedTextBox)sender);
        }
        private void mtbDewTempEvap_Leave(object sender, EventArgs e)
        {
            mtbDewTempEvap.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);
        }
        /*******************************************/

        protected override void SetPlateTypeTree(string cbHeatExchangerText)
        {
            // Adds an MPHE and a BPHE branch under the tree when their model queries return
            // anything, then leaves cbHeatExchanger with exactly one item.
            base.SetPlateTypeTree(cbHeatExchangerText);

            string strKey = "";
            TreeNode treeNodeMPHE = new TreeNode();
            TreeNode treeNodeBPHE = new TreeNode();

            // The MPHE query passes the exchanger type unchanged. The BPHE query below removes its
            // spaces first.
            List<string> MPHE_list = query_RC.getPlateList(AppType, HeatExchangerType, false, "MPHE", false, maxOpressFluid);
            if (MPHE_list.Count > 0)
            {
                treeViewHeatExchanger.Nodes.Add("MPHE", "MPHE");
                treeNodeMPHE = treeViewHeatExchanger.Nodes["MPHE"];

                // The Optimum entries are offered only in design mode and only when there are at
                // least two models to choose between. MPHE gets three such entries and BPHE gets
                // one.
                if (MPHE_list.Count > 1 && rdbDesign.Checked)
                {
                    strKey = resHeat.GetString("Optimum");
                    strKey = strKey + "-MPHE";
                    treeNodeMPHE.Nodes.Add(strKey, strKey);

                    strKey = resHeat.GetString("Optimum-Standard");
                    strKey = strKey + " MPHE";
                    treeNodeMPHE.Nodes.Add(strKey, strKey);

                    strKey = resHeat.GetString("Optimum-NAM Std");
                    strKey = strKey + " MPHE";
                    treeNodeMPHE.Nodes.Add(strKey, strKey);
                }


                for (int o = 0; o < MPHE_list.Count; o++)
                {
                    treeNodeMPHE.Nodes.Add(MPHE_list[o], MPHE_list[o]);

                    // An empty argument adopts the current combo text if it names a listed model.
                    // Because MPHE is checked first, a name listed under both families is matched
                    // by the MPHE loop, and the BPHE loop then skips it.
                    if (cbHeatExchangerText == "" && cbHeatExchanger.Text == MPHE_list[o])
                    {
                        cbHeatExchangerText = MPHE_list[o];
                    }
                }
            }


            List<string> BPHE_list = query_RC.getPlateList(AppType, HeatExchangerType.Replace(" ", ""), false, "BPHE", false, maxOpressFluid);
            if (BPHE_list.Count > 0)
            {
                treeViewHeatExchanger.Nodes.Add("BPHE", "BPHE");
                treeNodeBPHE = treeViewHeatExchanger.Nodes["BPHE"];

                if (BPHE_list.Count > 1 && rdbDesign.Checked)
                {
                    strKey = resHeat.GetString("Optimum");
                    strKey = strKey + "-BPHE";
                    treeNodeBPHE.Nodes.Add(strKey, strKey);
                }

                for (int o = 0; o < BPHE_list.Count; o++)
                {
                    treeNodeBPHE.Nodes.Add(BPHE_list[o], BPHE_list[o]);

                    if (cbHeatExchangerText == "" && cbHeatExchanger.Text == BPHE_list[o])
                    {
                        cbHeatExchangerText = BPHE_list[o];
                    }
                }
            }

            // The combo is cleared and given only the chosen model, so it shows the choice rather
            // than a full list.
            cbHeatExchanger.Items.Clear();
            if (!string.IsNullOrEmpty(cbHeatExchangerText))
            {
                cbHeatExchanger.Items.Add(cbHeatExchangerText);
                cbHeatExchanger.Text = cbHeatExchangerText;
            }
            else
            {
                // With no matching selection this falls back to the first MPHE child, or to the
                // first BPHE child when no MPHE model is listed.
                TreeNode fallbackNode = treeNodeMPHE.Nodes.Count > 0 ? treeNodeMPHE : treeNodeBPHE;
                // Nodes[0] can be an Optimum entry when design mode added one ahead of the models.
                // For example, with two MPHE models the fallback text is the Optimum-MPHE key.
                cbHeatExchanger.Items.Add(fallbackNode.Nodes[0].Text);
                cbHeatExchanger.Text = fallbackNode.Nodes[0].Text;
            }
        }
    }
}
