/*
 * Handles the fluid-input part of the duty screen: choosing a heat exchanger from a tree,
 * highlighting and reformatting the masked input boxes, choosing the fluid and phase for each
 * side, and range checks for pressure, percentage and concentration. Most leave handlers first
 * reformat the box and then call setLMTDcalc. setLMTDcalc uses checkLMTDcalc to turn the Given*
 * flags into the LMTDcalc field, and runs UpdateLMTD when enough inputs are present. A fluid
 * choice flows from cbFluidN_SelectedIndexChanged through SetSideNState, which fills the phase
 * list and enables the outlet box, and then to SetSideNFluid, which shows either the gas pressure
 * or the concentration input. Fore colour tells user input apart from computed results, and back
 * colour marks error, warning and focus states; InputsOK is cleared when a fluid or a
 * concentration is rejected.
 */
using System;

using System.Collections.Generic;

using System.Windows.Forms;

using System.Drawing;

using System.ComponentModel;

using System.Resources;



using IxsaTia;

using CalculationLibrary;



namespace IxsaTia

{

    public partial class FormTMDutyScreen : Form

    {


        /// <summary>
        /// Set by the side-1 fluid selection handler; cbFluid1_MouseEnter reads it to decide
        /// whether hovering shows the side-1 property panel.
        /// </summary>
        bool viewPanelFluid1 = false;

        /// <summary>
        /// Same role for side 2, read by cbFluid2_MouseEnter.
        /// </summary>
        bool viewPanelFluid2 = false;



        /// <summary>
        /// Cleared by CheckFluidname when steam is chosen in performance mode, and by
        /// CheckFluidconcentration on an out-of-range value; none of these handlers sets it back to
        /// true.
        /// </summary>
        protected bool InputsOK = false;

        /// <summary>
        /// Background for conflicting inputs; unlike ErrorBackColor, ResetTextBoxStatus does not
        /// clear it, so warnings must be cleared explicitly.
        /// </summary>
        protected Color WarningBackColor = Color.FromArgb(254, 254, 191);

        protected Color ErrorBackColor = Color.Pink;

        protected Color NormalTextBoxBackColor = Color.White;

        /// <summary>
        /// One tooltip component shared by all input boxes; ResetTextBoxStatus removes a box's
        /// message by setting an empty string.
        /// </summary>
        protected ToolTip ToolTipInputError = new ToolTip();



        /// <summary>
        /// The Given* flags record which duty quantities the user typed in (non-empty and not in
        /// the result colour); checkLMTDcalc decides from them whether the LMTD can be computed.
        /// mtbLoad_TextChanged maintains GivenLoad.
        /// </summary>
        protected bool GivenLoad = false;

        protected bool GivenT1Fld1 = false;

        protected bool GivenT2Fld1 = false;

        protected bool GivenMassFlowFld1 = false;

        protected bool GivenT1Fld2 = false;

        protected bool GivenT2Fld2 = false;

        protected bool GivenMassFlowFld2 = false;

        /// <summary>
        /// Set from query_Bri.IsSteam when a side-1 fluid is chosen; mtbOutletTemp1Enable disables
        /// the side-1 outlet temperature while it is true.
        /// </summary>
        bool isSide1Stream = false;

        bool isSide2Stream = false;



        /// <summary>
        /// While true, fluid changes skip SetPassNumberComboBox.
        /// </summary>
        bool initialForm = true;

        /// <summary>
        /// While true, checkLMTDcalc returns false, so no LMTD update runs.
        /// </summary>
        bool languageChanged = false;

        #region GUIObjects

        /// <summary>
        /// A node selected here is copied into cbHeatExchanger as its only item, and the tree is
        /// then hidden.
        /// </summary>
        private TreeView treeViewHeatExchanger;



        protected ComboBox cbHeatExchanger;

        /// <summary>
        /// Holds the side-1 gas pressure or concentration inputs; it is shown on hover only when
        /// viewPanelFluid1 is set.
        /// </summary>
        private Panel panelFluid1;

        #region Side1

        protected ComboBox cbPhase1;

        protected Label lblGasPressure1Unit;


        protected MaskedTextBox mtbGasPressure1;



        protected ComboBox cbFluid2;

        protected ComboBox cbFluid1;



        protected MaskedTextBox mtbFlowSide2;

        protected MaskedTextBox mtbFlowSide1;

        protected MaskedTextBox mtbMargin;

        protected MaskedTextBox mtbLoad;

        protected MaskedTextBox mtbOutletTemp1;

        protected MaskedTextBox mtbOutletTemp2;

        protected MaskedTextBox mtbInletTemp1;

        protected MaskedTextBox mtbInletTemp2;

        #endregion Side1



        protected ComboBox cbPerformanceMode;


        protected MaskedTextBox mtbLimitHeight;

        protected MaskedTextBox mtbLimitWidth;

        protected CheckBox checkBoxSizeLimitation;

        protected Label lblConcentration1Unit;


        protected MaskedTextBox mtbConcentration1;

        Panel panelFluid2;



        protected Label lblConcentration2Unit;


        protected MaskedTextBox mtbConcentration2;

        protected ComboBox cbPhase2;

        protected Label lblGasPressure2Unit;


        protected MaskedTextBox mtbGasPressure2;

        protected ComboBox cbHeatExchanger2;

        /// <summary>
        /// Handled by the same tree handlers as treeViewHeatExchanger; the handlers tell the two
        /// trees apart by the sender's Name.
        /// </summary>
        private TreeView treeViewHeatExchanger2;

        protected MaskedTextBox mtb2ACCirculHWGinPer;




        #endregion





        /// <summary>
        /// Marks a value as a computed result rather than user input. The Given flags and the 2AC
        /// conflict checks compare against this colour, so a box's colour acts as state.
        /// </summary>
        protected readonly Color resultTextBoxForeColor = System.Drawing.Color.FromArgb(48, 128, 248); //Blue

        /// <summary>
        /// Restored by ResetTextBoxForeColor when the user edits a box.
        /// </summary>
        protected readonly Color inputsTextBoxForeColor = System.Drawing.Color.FromArgb(0, 0, 0); //Black




        /// <summary>
        /// Enables the size-limit inputs only when the chosen heat exchanger text contains the
        /// localized "Optimum" string; otherwise the checkbox is unchecked and disabled. With an
        /// "Optimum" choice, the height and width boxes follow the checkbox state.
        /// </summary>
        private void SetSizeLimitation()

        {

            string heatExchanger = this.cbHeatExchanger.Text;

            string optimumName = resHeat.GetString("Optimum");

            // Without a tree selection the controls are left exactly as they are.
            if (treeViewHeatExchanger.SelectedNode == null)

            {

                return;

            }

            // IndexOf is a substring search, so any combobox text that contains the localized word
            // counts as an Optimum choice.
            if (heatExchanger.IndexOf(optimumName) < 0)

            {

                checkBoxSizeLimitation.Checked = false;

                checkBoxSizeLimitation.Enabled = false;

                DisableTextBox(mtbLimitHeight);

                DisableTextBox(mtbLimitWidth);

            }

            else

            {

                checkBoxSizeLimitation.Enabled = true;

                if (checkBoxSizeLimitation.Checked)

                {

                    EnableTextBox(mtbLimitHeight);

                    EnableTextBox(mtbLimitWidth);

                }

                else

                {

                    DisableTextBox(mtbLimitHeight);

                    DisableTextBox(mtbLimitWidth);

                }

            }

        }



        /// <summary>
        /// Blocks tree selection of these nodes: the fixed texts, any text starting with "XG" that
        /// contains "Prices", and the localized "All" node when HeatExchangerType is "XBXG".
        /// SettvHexNodeMouseClick tests the same condition and selects such a node's first child
        /// instead, so the two conditions must be kept in step.
        /// </summary>
        private void SettvHexBeforeSlect(object sender, TreeViewCancelEventArgs e)

        {

            TreeNode tmpNode = e.Node;

            if (tmpNode == null || (tmpNode.Text == "XB") || (tmpNode.Text == "XG") || (tmpNode.Text == "XGC")

                || (tmpNode.Text == "TR") || (tmpNode.Text.Substring(0, 2) == "XG" && tmpNode.Text.Contains("Prices"))

                || (HeatExchangerType == "XBXG" && tmpNode.Text == resHeat.GetString("All")))

            {

                // Cancelling leaves the previous selection in place.
                e.Cancel = true;

            }

        }



        /// <summary>
        /// Picks the tree and combobox pair from the sender's Name. A click on a blocked node moves
        /// the selection to its first child; any other node is selected directly.
        /// UpdatetvHexSelection then copies the final selection into the combobox.
        /// </summary>
        private void SettvHexNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)

        {

            TreeNode tmpNode = e.Node;

            TreeView tmptvHex = new TreeView();

            ComboBox tmpCombox = new ComboBox();

            // Any sender not named "treeViewHeatExchanger" is treated as the second tree.
            if (((TreeView)sender).Name == "treeViewHeatExchanger")

            {

                tmptvHex = treeViewHeatExchanger;

                tmpCombox = cbHeatExchanger;

            }

            else

            {

                tmptvHex = treeViewHeatExchanger2;

                tmpCombox = cbHeatExchanger2;

            }

            if ((tmpNode.Text == "XB") || (tmpNode.Text == "XG") || (tmpNode.Text == "XGC") || (tmpNode.Text == "TR")

                || (tmpNode.Text.Substring(0, 2) == "XG" && tmpNode.Text.Contains("Prices"))

                || (HeatExchangerType == "XBXG" && tmpNode.Text == resHeat.GetString("All")))

            {

                // Setting SelectedNode raises BeforeSelect again, so the child also goes through
                // SettvHexBeforeSlect.
                tmptvHex.SelectedNode = tmpNode.Nodes[0];

            }

            else

            {

                tmptvHex.SelectedNode = tmpNode;

            }

            // Runs after the selection is set, so the combobox shows the final node and not the
            // clicked parent.
            UpdatetvHexSelection(tmptvHex, tmpCombox);

            if (((TreeView)sender).Name == "treeViewHeatExchanger")

            {

                treeViewHeatExchanger = tmptvHex;

                cbHeatExchanger = tmpCombox;

            }

            else

            {

                treeViewHeatExchanger2 = tmptvHex;

                cbHeatExchanger2 = tmpCombox;

            }

        }



        /// <summary>
        /// Hides the tree and replaces the combobox items with one entry, the selected node's text,
        /// so the combobox only displays the tree choice. With no selected node the combobox ends
        /// up empty.
        /// </summary>
        private void UpdatetvHexSelection(TreeView tvHex, ComboBox cbHex)

        {

            tvHex.Hide();

            cbHex.Items.Clear();

            if (tvHex.SelectedNode != null)

            {

                TreeNode tmp = tvHex.SelectedNode;

                cbHex.Items.Add(tmp.Text);

                cbHex.Text = tmp.Text;

            }

        }



        /// <summary>
        /// Gives the focused box a LightBlue background and selects its text. The leave handlers
        /// set NormalTextBoxBackColor again, so each box wired to this handler needs a leave
        /// handler that resets the colour.
        /// </summary>
        private void mtbEnter(object sender, EventArgs e)

        {

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            tmpBox.BackColor = Color.LightBlue;

            tmpBox.SelectAll();

            // Controls are matched by Name string, so renaming one of these four boxes stops the
            // temperature profile from being shown on entry.
            if (tmpBox.Name == "mtbInletTemp1" || tmpBox.Name == "mtbInletTemp2" || tmpBox.Name == "mtbOutletTemp1" || tmpBox.Name == "mtbOutletTemp2")

            {

                ShoworHideTemp(false);

                ShowTempProfileSingleDEN();

            }

        }



        /// <summary>
        /// Selects all text again on click, so a click into a focused box does not shrink the
        /// selection to a caret.
        /// </summary>
        private void mtbMouseClick(object sender, MouseEventArgs e)

        {

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            tmpBox.SelectAll();

        }



        /// <summary>
        /// The positive-number leave handling runs first, so setLMTDcalc reads the reformatted
        /// value.
        /// </summary>
        private void mtbLeaveLMTDcalcPositiveF(object sender, EventArgs e)

        {

            mtbLeavePositiveF(sender, e);

            setLMTDcalc();

        }



        /// <summary>
        /// The back colour is reset before the check so no old highlight stays. A pressure below 10
        /// keeps its text and only gets a tooltip.
        /// </summary>
        private void mtbLeaveLMTDcalcPress(object sender, EventArgs e)

        {

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            tmpBox.BackColor = NormalTextBoxBackColor;

            TextBoxPressureCheck(tmpBox);

            setLMTDcalc();

        }



        /// <summary>
        /// TextBoxPercentageCheck clears an out-of-range percentage before the LMTD flag is
        /// recomputed, so that value cannot count.
        /// </summary>
        private void mtbLeaveLMTDcalcPersent(object sender, EventArgs e)

        {

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            tmpBox.BackColor = NormalTextBoxBackColor;

            TextBoxPercentageCheck(tmpBox);

            setLMTDcalc();

        }



        /// <summary>
        /// Same as mtbLeaveLMTDcalcPersent but without the LMTD step.
        /// </summary>
        private void mtbLeavePersent(object sender, EventArgs e)

        {

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            tmpBox.BackColor = NormalTextBoxBackColor;

            TextBoxPercentageCheck(tmpBox);

        }



        /// <summary>
        /// Formats the temperature, decides which side is hotter, recomputes the LMTD flag and
        /// redraws the profile, in that order. In 2AC configuration it then checks the hotter side
        /// for conflicting inputs.
        /// </summary>
        private void mtbLeaveLMTDcalcTemp(object sender, EventArgs e)

        {

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            tmpBox.BackColor = NormalTextBoxBackColor;

            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);

            // Updates side1isHotter, which the 2AC branch below reads.
            isSide1Hotter();

            setLMTDcalc();

            ShowTempProfileSingleDEN();

            // In 2AC configuration outside performance mode, the hotter side's outlet temperature
            // and flow rate may not both be user entries; if they are, both boxes get
            // WarningBackColor. Example: side 1 is hotter, the user enters an outlet temperature
            // of 40 while the flow 2.5 is still in the input colour, so both are warned and
            // numberOK is false.
            if (rdbConfig2AC.Checked)

            {

                bool numberOK = true;

                if (side1isHotter)

                {

                    if (tmpBox.Name == "mtbOutletTemp1" && tmpBox.Text.Length > 0 && mtbFlowSide1.Text.Length > 0

                        && mtbFlowSide1.ForeColor != resultTextBoxForeColor && !rdbPerformance.Checked)

                    {

                        tmpBox.BackColor = WarningBackColor;

                        mtbFlowSide1.BackColor = WarningBackColor;

                        numberOK = false;

                    }

                    else

                    {

                        // Only the partner box is cleared here; the box being left was reset at
                        // the top of the method.
                        if (mtbFlowSide1.BackColor == WarningBackColor)

                        {

                            mtbFlowSide1.BackColor = NormalTextBoxBackColor;

                        }

                    }

                }

                else

                {

                    if (tmpBox.Name == "mtbOutletTemp2" && tmpBox.Text.Length > 0 && mtbFlowSide2.Text.Length > 0

                        && mtbFlowSide2.ForeColor != resultTextBoxForeColor && !rdbPerformance.Checked)

                    {

                        tmpBox.BackColor = WarningBackColor;

                        mtbFlowSide2.BackColor = WarningBackColor;

                        numberOK = false;

                    }

                    else

                    {

                        if (mtbFlowSide2.BackColor == WarningBackColor)

                        {

                            mtbFlowSide2.BackColor = NormalTextBoxBackColor;

                        }

                    }

                }

                // Gets false whenever a conflict was flagged above.
                Set2ACValueswithInput(numberOK);

            }

        }



        /// <summary>
        /// Temperature leave with reformatting only, without the LMTD or 2AC follow-up.
        /// </summary>
        private void mtbLeaveTemp(object sender, EventArgs e)

        {

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            tmpBox.BackColor = NormalTextBoxBackColor;

            TextBoxFloatCheck((MaskedTextBox)sender, FormUnits.FormatTemp);

        }



        /// <summary>
        /// The format comes from the matching flow-unit combobox: index 0 gives the mass flow
        /// format, any other index the volumetric one. For example, cbFlowRate2 at index 1 makes
        /// mtbFlowSide2 use FormatVolumetricFlowRate.
        /// </summary>
        private void mtbLeaveLMTDcalcFlow(object sender, EventArgs e)

        {

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            tmpBox.BackColor = NormalTextBoxBackColor;

            string formatString = "";

            if ((tmpBox.Name == "mtbFlowSide1" && cbFlowRate1.SelectedIndex == 0) || (tmpBox.Name == "mtbFlowSide2" && cbFlowRate2.SelectedIndex == 0))

            {

                formatString = FormUnits.FormatMassFlowRate;

            }

            else

            {

                formatString = FormUnits.FormatVolumetricFlowRate;

            }

            TextBoxFloatCheck((MaskedTextBox)sender, formatString);

            setLMTDcalc();

            // Mirror of the temperature leave check: a flow entered while the hotter side's outlet
            // temperature is also a user input warns both boxes.
            if (rdbConfig2AC.Checked)

            {

                bool numberOK = true;

                if (side1isHotter)

                {

                    if (tmpBox.Name == "mtbFlowSide1" && tmpBox.Text.Length > 0 && mtbOutletTemp1.Text.Length > 0

                        && mtbOutletTemp1.ForeColor != resultTextBoxForeColor && !rdbPerformance.Checked)

                    {

                        tmpBox.BackColor = WarningBackColor;

                        mtbOutletTemp1.BackColor = WarningBackColor;

                        numberOK = false;

                    }

                    else

                    {

                        if (mtbOutletTemp1.BackColor == WarningBackColor)

                        {

                            mtbOutletTemp1.BackColor = NormalTextBoxBackColor;

                        }

                    }

                }

                else

                {

                    if (tmpBox.Name == "mtbFlowSide2" && tmpBox.Text.Length > 0 && mtbOutletTemp2.Text.Length > 0

                        && mtbOutletTemp2.ForeColor != resultTextBoxForeColor && !rdbPerformance.Checked)

                    {

                        tmpBox.BackColor = WarningBackColor;

                        mtbOutletTemp2.BackColor = WarningBackColor;

                        numberOK = false;

                    }

                    else

                    {

                        if (mtbOutletTemp2.BackColor == WarningBackColor)

                        {

                            mtbOutletTemp2.BackColor = NormalTextBoxBackColor;

                        }

                    }

                }

                Set2ACValueswithInput(numberOK);

                // Runs the circulation box's leave handling with that box as sender, so its value
                // is checked again after the flow changes.
                mtb2ACCirculHWGinPer_Leave(mtb2ACCirculHWGinPer, e);

            }

        }





        /// <summary>
        /// Stores the result in the LMTDcalc field, so other code can read the outcome of the last
        /// check; UpdateLMTD runs only when it is true.
        /// </summary>
        private void setLMTDcalc()

        {

            LMTDcalc = checkLMTDcalc();

            if (LMTDcalc)

            {

                UpdateLMTD();

            }

        }



        /// <summary>
        /// When colorChange is set, the fore colour is reset first, so any non-empty load then
        /// counts as given. When it is not set, a value still in the result colour leaves GivenLoad
        /// false.
        /// </summary>
        private void mtbLoad_TextChanged(object sender, EventArgs e)

        {

            MaskedTextBox myText = (MaskedTextBox)sender;

            if (colorChange)

            {

                ResetTextBoxForeColor(myText);

            }

            // Editing the load clears the error marks on all seven duty boxes, because the earlier
            // errors may no longer apply.
            ResetFluidTextBoxes();

            if (mtbLoad.Text.Length > 0 && mtbLoad.ForeColor != resultTextBoxForeColor)

            {

                GivenLoad = true;

            }

            else

            {

                GivenLoad = false;

            }

        }



        protected void ResetTextBoxForeColor(MaskedTextBox obj)

        {

            obj.ForeColor = inputsTextBoxForeColor;

        }



        /// <summary>
        /// Clears the tooltip and error background of the load, both flows and the four
        /// temperatures; warning backgrounds stay.
        /// </summary>
        protected void ResetFluidTextBoxes()

        {

            ResetTextBoxStatus(mtbLoad);

            ResetTextBoxStatus(mtbFlowSide1);

            ResetTextBoxStatus(mtbFlowSide2);

            ResetTextBoxStatus(mtbInletTemp1);

            ResetTextBoxStatus(mtbInletTemp2);

            ResetTextBoxStatus(mtbOutletTemp1);

            ResetTextBoxStatus(mtbOutletTemp2);

        }



        /// <summary>
        /// Resets only the margin box's background, then reformats it with FormatMargin.
        /// </summary>
        private void mtbMargin_Leave(object sender, EventArgs e)

        {

            mtbMargin.BackColor = NormalTextBoxBackColor;

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            TextBoxFloatCheck(tmpBox, FormUnits.FormatMargin);

        }



        /// <summary>
        /// Follows the mtbLoad_TextChanged pattern for one box only, without changing any Given
        /// flag.
        /// </summary>
        private void mtbMargin_TextChanged(object sender, EventArgs e)

        {

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            if (colorChange)

            {

                ResetTextBoxForeColor(tmpBox);

            }

            ResetTextBoxStatus(tmpBox);

        }



        /// <summary>
        /// Only ErrorBackColor is changed back; WarningBackColor and the focus highlight stay.
        /// </summary>
        protected void ResetTextBoxStatus(MaskedTextBox obj)

        {

            ToolTipInputError.SetToolTip(obj, "");

            if (obj.BackColor == ErrorBackColor)

                obj.BackColor = NormalTextBoxBackColor;

        }



        /// <summary>
        /// Hovering shows the side-1 panel only when the last fluid choice enabled it, and hides it
        /// otherwise.
        /// </summary>
        private void cbFluid1_MouseEnter(object sender, EventArgs e)

        {

            if (viewPanelFluid1)

            {

                panelFluid1.Show();

            }

            else

            {

                panelFluid1.Hide();

            }

        }



        private void cbFluid1_MouseLeave(object sender, EventArgs e)

        {

            panelFluid1.Hide();

        }



        /// <summary>
        /// The name from GetFluidName ends in a two-character suffix; a last character of "T"
        /// selects the query_Ref path, and the suffix is then removed. For example, "ABC_T" gives
        /// isRefFld true and the fluid "ABC". The steam flag, flow-unit combobox, phase list and
        /// panel all follow from that shortened name.
        /// </summary>
        private void cbFluid1_SelectedIndexChanged(object sender, EventArgs e)

        {

            string fluidname = ((ComboBox)sender).Text;

            bool isRefFld = false;

            fluidname = GetFluidName(fluidname);

            if (fluidname.Substring(fluidname.Length - 1) == "T")

            {

                isRefFld = true;

            }

            fluidname = fluidname.Substring(0, fluidname.Length - 2);

            if (query_Bri.IsSteam(fluidname))

            {

                isSide1Stream = true;

            }

            else

            {

                isSide1Stream = false;

            }

            // The flow-unit choice is locked for query_Ref fluids.
            if (isRefFld)

            {

                cbFlowRate1.Enabled = false;

            }

            else

            {

                cbFlowRate1.Enabled = true;

            }

            // An empty shortened name skips phase and panel setup, but the viscosity check below
            // still runs.
            if (fluidname.Length > 0)

            {

                CheckFluidname(isSide1Stream);

                SetSide1State(fluidname, isRefFld);

                // SetSide1State has just set cbPhase1.Enabled. The panel is offered when the phase
                // can be chosen or the fluid is a brine solution, but never for steam.
                if (cbPhase1.Enabled || (query_Bri.IsBrine(fluidname) && query_Bri.IsSolution(fluidname)))

                {

                    if (!query_Bri.IsSteam(fluidname))

                    {

                        viewPanelFluid1 = true;

                        panelFluid1.Show();

                        SetSide1Fluid();

                    }

                    else

                    {

                        viewPanelFluid1 = false;

                        DisableTextBox(mtbGasPressure1);

                        DisableTextBox(mtbConcentration1);

                        panelFluid1.Hide();

                    }

                }

                else

                {

                    viewPanelFluid1 = false;

                    DisableTextBox(mtbGasPressure1);

                    DisableTextBox(mtbConcentration1);

                    panelFluid1.Hide();

                }

                // Skipped while the form is still in its initial setup.
                if (!initialForm)

                {

                    SetPassNumberComboBox(false);

                }

            }

            CheckHighViscousFluid(fluidname);

        }



        /// <summary>
        /// Prefix match: any name starting with either string shows the message each time such a
        /// fluid is selected.
        /// </summary>
        private void CheckHighViscousFluid(string fluidName)

        {

            if (fluidName.StartsWith("HyOil ISO") || fluidName.StartsWith("Oil SAE"))

            {

                MessageBox.Show(resHeat.GetString("LackLabDataHighViscousFluid"));

            }

        }



        /// <summary>
        /// Acts only in performance mode: a steam fluid clears InputsOK and shows an error box, but
        /// the selection is not undone.
        /// </summary>
        private void CheckFluidname(bool isSteam)

        {

            if (rdbPerformance.Checked)

            {

                if (isSteam)

                {

                    this.InputsOK = false;

                    string InfoMessage = resHeat.GetString("performanceNoSteam");

                    string strInfoBox = resHeat.GetString("error");

                    MessageBox.Show(InfoMessage, strInfoBox, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }

            }

        }



        /// <summary>
        /// Builds the phase list from query_Ref for query_Ref fluids, from query_Bri for brines,
        /// and otherwise from the user-defined lists, where a null list counts as not containing
        /// the fluid. Liquid is always added before Gas, so index 0 picks Liquid when both phases
        /// are possible.
        /// </summary>
        protected virtual void SetSide1State(string FluidName, bool isRefFld)

        {

            cbPhase1.Items.Clear();

            List<string> items = new List<string>();

            string phaseLiquid = resHeat.GetString("Liquid");

            string phaseGas = resHeat.GetString("Gas");

            if (isRefFld)

            {

                if (query_Ref.IsLiquid(FluidName) && query_Ref.IsGas(FluidName))

                {

                    items.Clear();

                    items.Add(phaseLiquid);

                    items.Add(phaseGas);

                }

                else if (query_Ref.IsLiquid(FluidName) && !query_Ref.IsGas(FluidName))

                {

                    items.Clear();

                    items.Add(phaseLiquid);

                }

                else if (!query_Ref.IsLiquid(FluidName) && query_Ref.IsGas(FluidName))

                {

                    items.Clear();

                    items.Add(phaseGas);

                }

            }

            else

            {

                if (query_Bri.IsBrine(FluidName))

                {

                    if (query_Bri.IsLiquid(FluidName) && query_Bri.IsGas(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseLiquid);

                        items.Add(phaseGas);

                    }

                    else if (query_Bri.IsLiquid(FluidName) && !query_Bri.IsGas(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseLiquid);

                    }

                    else if (!query_Bri.IsLiquid(FluidName) && query_Bri.IsGas(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseGas);

                    }

                }

                else

                {

                    if (userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(FluidName)

                        && userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseLiquid);

                        items.Add(phaseGas);

                    }

                    else if (userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(FluidName) && (userDefinedFluidListGas == null || !userDefinedFluidListGas.Contains(FluidName)))

                    {

                        items.Clear();

                        items.Add(phaseLiquid);

                    }

                    else if ((userDefinedFluidListLiquid == null || !userDefinedFluidListLiquid.Contains(FluidName)) && userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseGas);

                    }

                }

            }

            // The result depends on isSide1Stream, which the caller sets before this call.
            mtbOutletTemp1Enable();

            // A disabled outlet box cannot take part in the 2AC conflict check, so its warning and
            // the side-1 flow box's warning are cleared.
            if (mtbOutletTemp1.Enabled == false)

            {

                mtbOutletTemp1.BackColor = NormalTextBoxBackColor;

                mtbFlowSide1.BackColor = NormalTextBoxBackColor;

            }

            // If no phase is found, cbPhase1 stays empty and keeps its previous Enabled state,
            // which the caller then reads.
            if (items.Count > 0)

            {

                AddComboBoxList(cbPhase1, items);

                cbPhase1.SelectedIndex = 0;

                // A single possible phase is shown but cannot be changed.
                if (items.Count == 1)

                {

                    cbPhase1.Enabled = false;

                }

                else

                {

                    cbPhase1.Enabled = true;

                }

            }

        }



        /// <summary>
        /// Shows either the gas pressure or the concentration input for side 1, depending on the
        /// phase text; for any other text the inputs stay as they are.
        /// </summary>
        protected virtual void SetSide1Fluid()

        {

            string fluidname = cbFluid1.Text;

            string phase = cbPhase1.Text;

            fluidname = GetFluidName(fluidname);

            fluidname = fluidname.Substring(0, fluidname.Length - 2);

            // Outside en-US, or once OldLanguageSystem is set, the phase text is used as a
            // resource key and replaced with that culture's string before it is matched against
            // "Gas" and "Liquid".
            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")

            {

                if (phase != "")

                {

                    phase = resHeat.GetString(phase, Language.CurrentLanguageSystem);

                }

            }

            ResetTextBoxStatus(mtbGasPressure1);

            ResetTextBoxStatus(mtbConcentration1);

            // ResourceManager.GetString returns null for an unknown key; the null check skips the
            // matching in that case.
            if (phase != null)

            {

                if (phase.Contains("Gas"))

                {

                    DisableTextBox(mtbConcentration1);

                    mtbConcentration1.Visible = false;

                    lblConcentration1.Visible = false;

                    lblConcentration1Unit.Visible = false;

                    EnableTextBox(mtbGasPressure1);

                    mtbGasPressure1.Visible = true;

                    lblGasPressure1Unit.Visible = true;

                    lblPressure1.Visible = true;

                }

                else if (phase.Contains("Liquid"))

                {

                    DisableTextBox(mtbGasPressure1);

                    mtbGasPressure1.Visible = false;

                    lblGasPressure1Unit.Visible = false;

                    lblPressure1.Visible = false;

                    EnableTextBox(mtbConcentration1);

                    lblConcentration1Unit.Enabled = true;

                    mtbConcentration1.Visible = true;

                    lblConcentration1.Visible = true;

                    lblConcentration1Unit.Visible = true;

                }

            }

        }


        /// <summary>
        /// Unlike side 1, there is no else branch, so an open panel is not hidden on enter.
        /// </summary>
        private void cbFluid2_MouseEnter(object sender, EventArgs e)

        {

            if (viewPanelFluid2)

            {

                panelFluid2.Show();

            }

        }


        private void cbFluid2_MouseLeave(object sender, EventArgs e)

        {

            panelFluid2.Hide();

        }


        /// <summary>
        /// Mirror of cbFluid1_SelectedIndexChanged for side 2. The panel is hidden before the boxes
        /// are disabled, the reverse of side 1, with the same end state.
        /// </summary>
        private void cbFluid2_SelectedIndexChanged(object sender, EventArgs e)

        {

            string fluidname = ((ComboBox)sender).Text;

            bool isRefFld = false;

            fluidname = GetFluidName(fluidname);

            if (fluidname.Substring(fluidname.Length - 1) == "T")

            {

                isRefFld = true;

            }

            fluidname = fluidname.Substring(0, fluidname.Length - 2);

            if (query_Bri.IsSteam(fluidname))

            {

                isSide2Stream = true;

            }

            else

            {

                isSide2Stream = false;

            }

            if (isRefFld)

            {

                cbFlowRate2.Enabled = false;

            }

            else

            {

                cbFlowRate2.Enabled = true;

            }

            if (fluidname.Length > 0)

            {

                CheckFluidname(isSide2Stream);

                SetSide2State(fluidname, isRefFld);

                if (cbPhase2.Enabled || (query_Bri.IsBrine(fluidname) && query_Bri.IsSolution(fluidname)))

                {

                    if (!query_Bri.IsSteam(fluidname))

                    {

                        viewPanelFluid2 = true;

                        panelFluid2.Show();

                        SetSide2Fluid();

                    }

                    else

                    {

                        viewPanelFluid2 = false;

                        panelFluid2.Hide();

                        DisableTextBox(mtbGasPressure2);

                        DisableTextBox(mtbConcentration2);

                    }

                }

                else

                {

                    viewPanelFluid2 = false;

                    panelFluid2.Hide();

                    DisableTextBox(mtbGasPressure2);

                    DisableTextBox(mtbConcentration2);

                }

                if (!initialForm)

                {

                    SetPassNumberComboBox(false);

                }

            }

            CheckHighViscousFluid(fluidname);

        }



        /// <summary>
        /// Applies the same phase-list rules as SetSide1State to side 2 and its outlet box.
        /// </summary>
        protected virtual void SetSide2State(string FluidName, bool isRefFld)

        {

            cbPhase2.Items.Clear();

            List<string> items = new List<string>();

            string phaseLiquid = resHeat.GetString("Liquid");

            string phaseGas = resHeat.GetString("Gas");

            if (isRefFld)

            {

                if (query_Ref.IsLiquid(FluidName) && query_Ref.IsGas(FluidName))

                {

                    items.Clear();

                    items.Add(phaseLiquid);

                    items.Add(phaseGas);

                }

                else if (query_Ref.IsLiquid(FluidName) && !query_Ref.IsGas(FluidName))

                {

                    items.Clear();

                    items.Add(phaseLiquid);

                }

                else if (!query_Ref.IsLiquid(FluidName) && query_Ref.IsGas(FluidName))

                {

                    items.Clear();

                    items.Add(phaseGas);

                }

            }

            else

            {

                if (query_Bri.IsBrine(FluidName))

                {

                    if (query_Bri.IsLiquid(FluidName) && query_Bri.IsGas(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseLiquid);

                        items.Add(phaseGas);

                    }

                    else if (query_Bri.IsLiquid(FluidName) && !query_Bri.IsGas(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseLiquid);

                    }

                    else if (!query_Bri.IsLiquid(FluidName) && query_Bri.IsGas(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseGas);

                    }

                }

                else

                {

                    if (userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(FluidName)

                        && userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseLiquid);

                        items.Add(phaseGas);

                    }

                    else if (userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(FluidName) && (userDefinedFluidListGas == null || !userDefinedFluidListGas.Contains(FluidName)))

                    {

                        items.Clear();

                        items.Add(phaseLiquid);

                    }

                    else if ((userDefinedFluidListLiquid == null || !userDefinedFluidListLiquid.Contains(FluidName)) && userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(FluidName))

                    {

                        items.Clear();

                        items.Add(phaseGas);

                    }

                }

            }

            mtbOutletTemp2Enable();

            if (mtbOutletTemp2.Enabled == false)

            {

                mtbOutletTemp2.BackColor = NormalTextBoxBackColor;

                mtbFlowSide2.BackColor = NormalTextBoxBackColor;

            }

            if (items.Count > 0)

            {

                AddComboBoxList(cbPhase2, items);

                cbPhase2.SelectedIndex = 0;

                if (items.Count == 1)

                {

                    cbPhase2.Enabled = false;

                }

                else

                {

                    cbPhase2.Enabled = true;

                }

            }

        }



        /// <summary>
        /// The side-2 outlet is disabled for steam, or in performance mode with mode index 1 or 2,
        /// while side 1 is disabled for any index other than 1. Example: index 0 disables side 1
        /// and enables side 2; index 1 enables side 1 and disables side 2; index 2 disables both.
        /// </summary>
        private void mtbOutletTemp2Enable()

        {

            if (isSide2Stream || (rdbPerformance.Checked && (this.cbPerformanceMode.SelectedIndex == 1 || this.cbPerformanceMode.SelectedIndex == 2)))

            {

                DisableTextBox(mtbOutletTemp2);

            }

            else

            {

                EnableTextBox(mtbOutletTemp2);

            }

        }



        /// <summary>
        /// The side-1 rule: disabled for steam, or in performance mode with any mode index except
        /// 1.
        /// </summary>
        private void mtbOutletTemp1Enable()

        {

            if (isSide1Stream || (rdbPerformance.Checked && (this.cbPerformanceMode.SelectedIndex != 1)))

            {

                DisableTextBox(mtbOutletTemp1);

            }

            else

            {

                EnableTextBox(mtbOutletTemp1);

            }

        }



        /// <summary>
        /// Side-2 counterpart of SetSide1Fluid; the phase comes from cbPhase2 and controls the
        /// side-2 pressure and concentration inputs.
        /// </summary>
        protected virtual void SetSide2Fluid()

        {

            string fluidname = cbFluid1.Text;

            string phase = cbPhase2.Text;

            fluidname = GetFluidName(fluidname);

            fluidname = fluidname.Substring(0, fluidname.Length - 2);

            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")

            {

                if (phase != "")

                {

                    phase = resHeat.GetString(phase, Language.CurrentLanguageSystem);

                }

            }

            ResetTextBoxStatus(mtbGasPressure2);

            ResetTextBoxStatus(mtbConcentration2);

            if (phase != null)

            {

                if (phase.Contains("Gas"))

                {

                    DisableTextBox(mtbConcentration2);

                    mtbConcentration2.Visible = false;

                    lblConcentration2.Visible = false;

                    lblConcentration2Unit.Visible = false;

                    EnableTextBox(mtbGasPressure2);

                    mtbGasPressure2.Visible = true;

                    lblGasPressure2Unit.Visible = true;

                    lblPressure2.Visible = true;

                }

                else if (phase.Contains("Liquid"))

                {

                    DisableTextBox(mtbGasPressure2);

                    mtbGasPressure2.Visible = false;

                    lblGasPressure2Unit.Visible = false;

                    lblPressure2.Visible = false;

                    EnableTextBox(mtbConcentration2);

                    lblConcentration2Unit.Enabled = true;

                    mtbConcentration2.Visible = true;

                    lblConcentration2.Visible = true;

                    lblConcentration2Unit.Visible = true;

                }

            }

        }



        /// <summary>
        /// Accepts eleven sets of five inputs, and any superset of one also passes. Example: the
        /// load plus all four temperatures gives true. The load, T1Fld1, both flows and T1Fld2
        /// match no set and give false. The result is always false in 2AC configuration or after a
        /// language change.
        /// </summary>
        private bool checkLMTDcalc()

        {

            if (!rdbConfig2AC.Checked && !languageChanged)

            {

                if ((GivenLoad && GivenT1Fld1 && GivenT2Fld1 && GivenT1Fld2 && GivenT2Fld2)

                    || (GivenLoad && GivenT1Fld1 && GivenMassFlowFld1 && GivenT1Fld2 && GivenT2Fld2)

                    || (GivenLoad && GivenT2Fld1 && GivenMassFlowFld1 && GivenT1Fld2 && GivenT2Fld2)

                    || (GivenLoad && GivenT1Fld1 && GivenT2Fld1 && GivenT1Fld2 && GivenMassFlowFld2)

                    || (GivenLoad && GivenT1Fld1 && GivenT2Fld1 && GivenT2Fld2 && GivenMassFlowFld2)

                    || (GivenT1Fld1 && GivenT2Fld1 && GivenMassFlowFld1 && GivenT1Fld2 && GivenT2Fld2)

                    || (GivenT1Fld1 && GivenT2Fld1 && GivenMassFlowFld1 && GivenT1Fld2 && GivenMassFlowFld2)

                    || (GivenT1Fld1 && GivenT2Fld1 && GivenMassFlowFld1 && GivenT2Fld2 && GivenMassFlowFld2)

                    || (GivenT1Fld1 && GivenT2Fld1 && GivenT1Fld2 && GivenT2Fld2 && GivenMassFlowFld2)

                    || (GivenT1Fld1 && GivenMassFlowFld1 && GivenT1Fld2 && GivenT2Fld2 && GivenMassFlowFld2)

                    || (GivenT2Fld1 && GivenMassFlowFld1 && GivenT1Fld2 && GivenT2Fld2 && GivenMassFlowFld2))

                {

                    return true;

                }

            }

            return false;

        }



        /// <summary>
        /// A phase change clears the duty error marks, swaps the visible side input, and recomputes
        /// the LMTD flag inline in the same way as setLMTDcalc.
        /// </summary>
        private void cbPhase1_TextChanged(object sender, EventArgs e)

        {

            ResetFluidTextBoxes();

            SetSide1Fluid();

            LMTDcalc = checkLMTDcalc();

            if (LMTDcalc)

            {

                UpdateLMTD();

            }

        }



        private void cbPhase2_TextChanged(object sender, EventArgs e)

        {

            ResetFluidTextBoxes();

            SetSide2Fluid();

            LMTDcalc = checkLMTDcalc();

            if (LMTDcalc)

            {

                UpdateLMTD();

            }

        }



        /// <summary>
        /// Parses with Convert.ToSingle using the current culture. A value of 10 or more is
        /// reformatted with FormatPressure. A smaller value keeps its text and gets a tooltip built
        /// from lblPressure1's text. Empty or unparseable text throws and is cleared. Example: "25"
        /// is reformatted, and "5" stays with a tooltip.
        /// </summary>
        protected void TextBoxPressureCheck(MaskedTextBox tmpBox)

        {

            string myInput = tmpBox.Text;

            try

            {

                Single iTextInput = Convert.ToSingle(myInput);

                if (iTextInput >= 10)

                {

                    myInput = iTextInput.ToString(FormUnits.FormatPressure);

                    tmpBox.Text = myInput;

                }

                else

                {

                    ToolTipInputError.SetToolTip(tmpBox, lblPressure1.Text + " " + resHeat.GetString("outRange") + "( > 10 kPa)");

                }

            }

            catch

            {

                tmpBox.Text = "";

            }

        }



        private void mtbGasPressure1_TextChanged(object sender, EventArgs e)

        {

            ResetTextBoxStatus((MaskedTextBox)sender);

        }



        private void mtbGasPressure2_TextChanged(object sender, EventArgs e)

        {

            ResetTextBoxStatus((MaskedTextBox)sender);

        }



        /// <summary>
        /// Values from 0 to 100 inclusive are reformatted with FormatPersent; anything else is
        /// cleared. For example, "150", "-1" and "abc" all become empty text.
        /// </summary>
        protected void TextBoxPercentageCheck(MaskedTextBox tmpBox)

        {

            string myInput = tmpBox.Text;

            try

            {

                Single iTextInput = Convert.ToSingle(myInput);

                if (iTextInput >= 0 && iTextInput <= 100)

                {

                    myInput = iTextInput.ToString(FormUnits.FormatPersent);

                }

                else

                {

                    myInput = "";

                }

                tmpBox.Text = myInput;

            }

            catch

            {

                tmpBox.Text = "";

            }

        }


        /// <summary>
        /// The range check runs only for non-empty text and uses the side-1 fluid name without its
        /// two-character suffix; the box's error status is reset afterwards.
        /// </summary>
        private void mtbConcentration1_TextChanged(object sender, EventArgs e)

        {

            if (mtbConcentration1.Text.Length > 0)

            {

                double fluidconc = strHelp.stringConverttoDouble(mtbConcentration1.Text);

                string fluidname = cbFluid1.Text;

                fluidname = GetFluidName(fluidname);

                fluidname = fluidname.Substring(0, fluidname.Length - 2);

                CheckFluidconcentration(fluidname, fluidconc, mtbConcentration1);

            }

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            ResetTextBoxStatus(tmpBox);

        }



        /// <summary>
        /// Uses the inclusive limits from query_Bri for this fluid. For example, with limits 10 and
        /// 50 a value of 60 gets the warning "(10 - 50)" and InputsOK becomes false; a value inside
        /// the range leaves InputsOK as it was.
        /// </summary>
        protected virtual void CheckFluidconcentration(string fluidname, double fluidconc, MaskedTextBox tmpBox)

        {

            double lowerlimit = query_Bri.getConcLowLimit(fluidname);

            double higherlimit = query_Bri.getConcUpperLimit(fluidname);

            if (fluidconc < lowerlimit || fluidconc > higherlimit)

            {

                SetTextBoxWarning(tmpBox, (resHeat.GetString("outRange") + "(" + lowerlimit.ToString() + " - " + higherlimit.ToString() + ")"));

                InputsOK = false;

            }

        }



        /// <summary>
        /// Side-2 counterpart, taking the fluid name from cbFluid2.
        /// </summary>
        private void mtbConcentration2_TextChanged(object sender, EventArgs e)

        {

            if (mtbConcentration2.Text.Length > 0)

            {

                double fluidconc = strHelp.stringConverttoDouble(mtbConcentration2.Text);

                string fluidname = cbFluid2.Text;

                fluidname = GetFluidName(fluidname);

                fluidname = fluidname.Substring(0, fluidname.Length - 2);

                CheckFluidconcentration(fluidname, fluidconc, mtbConcentration2);

            }

            MaskedTextBox tmpBox = (MaskedTextBox)sender;

            ResetTextBoxStatus(tmpBox);

        }

    }

}
