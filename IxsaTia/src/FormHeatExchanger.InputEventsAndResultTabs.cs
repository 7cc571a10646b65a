/*
 * Validates and resets the heat exchanger form's masked input boxes as the user types in them and
 * leaves them, fills the channel-type and unit-number combo boxes, converts inputs between unit
 * systems, and shows the selected result's dimensions and pictures. Leave handlers put the back
 * color back to normal before validating and, while LMTDcalc is true, call UpdateLMTD; TextChanged
 * handlers clear the error state and, while colorChange is true, reset the fore color. Those two
 * flags are form-wide state that bulk updates (grid selection change, unit conversion, panel
 * click) switch off and back on, so text the code writes itself does not set off those side
 * effects. Selecting a grid row maps the row index into HeatExchangerResultsList, refreshes the
 * details and dimension tabs, rewrites the inputs from the result and reports etoCAvailable to the
 * main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalculationLibrary;
using IxsaTia.Properties;

namespace IxsaTia
{
    public partial class FormHeatExchanger : Form
    {
        /// <summary>
        /// Casts the sender without checking its type, so it may only be wired to MaskedTextBox
        /// controls; any other control throws InvalidCastException here.
        /// </summary>
        protected void SetTextBoxBackColorNormal(object sender)
        {
            ((MaskedTextBox) sender).BackColor = NormalTextBoxBackColor;
        }

        /// <summary>
        /// The back color goes back to normal first and the non-negative check runs after it, so
        /// the check alone decides the box's final color each time focus leaves it.
        /// </summary>
        private void mtbFoulingFactor_Leave(object sender, EventArgs e)
        {
            mtbFoulingFactor.BackColor = NormalTextBoxBackColor;
            TextBoxNoneNegativeFloatCheck((MaskedTextBox) sender);
        }

        /// <summary>
        /// Fore color is reset only while colorChange is true, so text written during a bulk update
        /// keeps its color; the error mark is cleared either way.
        /// </summary>
        private void mtbFoulingFactor_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox) sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(tb);
            }
            ResetTextBoxStatus(tb);
        }

        /// <summary>
        /// AddRange appends to the existing items and clears nothing, so callers must clear the
        /// list first if they want it replaced.
        /// </summary>
        protected void SetComboBoxList(ComboBox BoxObject, object[] list)
        {
            BoxObject.Items.AddRange(list);
        }


        /// <summary>
        /// Appends each string in list order without clearing or removing duplicates; an empty list
        /// leaves the combo box unchanged.
        /// </summary>
        protected void AddComboBoxList(ComboBox BoxObject, List<string> strList)
        {
            for (var j = 0; j < strList.Count; j++)
                BoxObject.Items.Add(strList[j]);
        }

        /// <summary>
        /// Validates the value as a percentage and then, unless a bulk update has set LMTDcalc to
        /// false, recomputes LMTD with the new concentration.
        /// </summary>
        private void mtbSide2FluidConcentration_Leave(object sender, EventArgs e)
        {
            mtbSide2FluidConcentration.BackColor = NormalTextBoxBackColor;
            TextBoxPercentageCheck((MaskedTextBox) sender);
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        /// <summary>
        /// Side 1 counterpart of the side 2 handler: reset color, percentage check, then LMTD
        /// refresh when LMTDcalc is true.
        /// </summary>
        private void mtbSide1FluidConcentration_Leave(object sender, EventArgs e)
        {
            mtbSide1FluidConcentration.BackColor = NormalTextBoxBackColor;
            TextBoxPercentageCheck((MaskedTextBox) sender);
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }


        private void mtbSide1FluidConcentration_TextChanged(object sender, EventArgs e)
        {
            // An empty box skips the concentration check, but the error mark below is still
            // cleared.
            if (mtbSide1FluidConcentration.Text.Length > 0)
            {
                var concentration = strHelp.stringConverttoDouble(mtbSide1FluidConcentration.Text);
                var strSideFluid1 = cbSide1Fluid.Text;
                strSideFluid1 = GetFluidName(strSideFluid1);
                // The name returned by GetFluidName loses its last two characters before the
                // check; a name shorter than two characters would make Substring throw.
                strSideFluid1 = strSideFluid1.Substring(0, strSideFluid1.Length - 2);
                checkFluidconcentration(strSideFluid1, concentration);
            }

            MaskedTextBox tb = (MaskedTextBox) sender;
            ResetTextBoxStatus(tb);
        }

        private void mtbSide2FluidConcentration_TextChanged(object sender, EventArgs e)
        {
            // Same flow as side 1, but it reads the side 2 fluid combo so each concentration is
            // checked against its own fluid.
            if (mtbSide2FluidConcentration.Text.Length > 0)
            {
                var concentration = strHelp.stringConverttoDouble(mtbSide2FluidConcentration.Text);
                var strSideFluid2 = cbSide2Fluid.Text;
                strSideFluid2 = GetFluidName(strSideFluid2);
                strSideFluid2 = strSideFluid2.Substring(0, strSideFluid2.Length - 2);
                checkFluidconcentration(strSideFluid2, concentration);
            }

            MaskedTextBox tb = (MaskedTextBox) sender;
            ResetTextBoxStatus(tb);
        }


        /// <summary>
        /// Sets the form icon each time the form is activated, not only once at load.
        /// </summary>
        private void HeatExchangerForm_Activated(object sender, EventArgs e)
        {
            var thisForm = (Form) sender;
            thisForm.Icon = Resources.Hexact_16X16;
        }

        /// <summary>
        /// Builds the temperature profile dialog from the values SetTempProfile computes first, so
        /// that call must come before the dialog is constructed and painted.
        /// </summary>
        public void ShowTempProfile(string tempValidationMsg)
        {
            SetTempProfile();
            var tempFrm = new FormTempProfile(TempHighLeft, TempHighRight, TempLowLeft, TempLowRight);
            tempFrm.MessageString = tempValidationMsg;
            var frmMain = ParentForm;
            // Centers the dialog over this child form in screen terms: parent Top 100, child Top
            // 50, Height 600 and dialog height 400 give 100 + 50 + (600 − 400)/2 = 250; Left is
            // worked out the same way.
            tempFrm.Top = frmMain.Top + Top + (Height - tempFrm.Height)/2;
            tempFrm.Left = frmMain.Left + Left + (Width - tempFrm.Width)/2;
            tempFrm.PaintTempProfile(THighLeft, THighRight, TLowLeft, TLowRight, ProfileType, IsCross,
                rdbCoCurrent.Checked, TSat0, TSat1, TSat1Evap);
            // Shown modally, so this method does not return until the dialog is closed.
            tempFrm.ShowDialog();
        }

        /// <summary>
        /// Acts only on a box marked with ErrorBackColor; any other back color is left as it is,
        /// and the error tooltip is cleared along with the color.
        /// </summary>
        protected void ResetTextBoxStatus(MaskedTextBox obj)
        {
            if (obj.BackColor != ErrorBackColor)
            {
                return;
            }

            obj.BackColor = NormalTextBoxBackColor;
            ToolTipInputError.SetToolTip(obj, "");
        }

        /// <summary>
        /// Clears error marks on the load box and both flow boxes together; the flow TextChanged
        /// handlers call this, so editing one of these boxes unmarks all three.
        /// </summary>
        protected virtual void ResetFluidTextBoxes()
        {
            ResetTextBoxStatus(mtbLoad);
            ResetTextBoxStatus(mtbFlowSide1);
            ResetTextBoxStatus(mtbFlowSide2);
        }

        private void mtbHeightLimitation_Leave(object sender, EventArgs e)
        {
            mtbHeightLimitation.BackColor = NormalTextBoxBackColor;
            TextBoxPositiveFloatCheck((MaskedTextBox) sender);
        }

        private void mtbWidthLimitation_Leave(object sender, EventArgs e)
        {
            mtbWidthLimitation.BackColor = NormalTextBoxBackColor;
            TextBoxPositiveFloatCheck((MaskedTextBox) sender);
        }

        private void mtbHeightLimitation_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox) sender;
            ResetTextBoxStatus(tb);
        }

        private void mtbWidthLimitation_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox) sender;
            ResetTextBoxStatus(tb);
        }

        /// <summary>
        /// This base version only empties the tree; it is virtual and adds no nodes itself.
        /// </summary>
        protected virtual void SetPlateTypeTree(string cbHeatExchangerText)
        {
            treeViewHeatExchanger.Nodes.Clear();
        }

        /// <summary>
        /// Rebuilds the channel-type list for the part named in cbHeatExchanger by finding it under
        /// the MPHE or BPHE tree node, and sets combo widths and the quotation column to match.
        /// </summary>
        protected virtual void SetChannelTypeList()
        {
            var reSelect = "";
            // Outside design mode the channel type from the selected result (filled by
            // UpdateTabControlDimension) is preferred for reselection; otherwise the current text
            // is kept, but only if the list already had items.
            if (followChangewithrdbDesign && !rdbDesign.Checked && selectedReChannelType != "")
            {
                reSelect = selectedReChannelType;
            }
            else if ((cbChannelType.Items.Count > 0) && (cbChannelType.Text != ""))
            {
                reSelect = cbChannelType.Text;
            }
            // The old items are removed only after reSelect has captured the current text, because
            // clearing first could lose that text.
            cbChannelType.Items.Clear();
            var arr = new List<string>();

            var strPartname = cbHeatExchanger.Text;
            var stroptimum = resHeat.GetString("Optimum");

            //MPHE
            var node = treeViewHeatExchanger.Nodes["MPHE"];

            //FindNodeinTreeview
            var finalNode = FindNode(node, strPartname);
            // MPHE parts are looked for first; the BPHE subtree is searched only when the part is
            // not found under MPHE.
            if (finalNode != null)
            {
                // Names containing the localized "Optimum" string show the quotation column and a
                // wider combo, and no channel types are loaded for them.
                if (strPartname.IndexOf(stroptimum) >= 0)
                {
                    clmQuotation.Visible = true;
                    cbHeatExchanger.Width = 200;
                }
                else
                {
                    cbHeatExchanger.Width = 146;
                    clmQuotation.Visible = false;
                    // A null result from the query leaves the list empty, so nothing is added or
                    // selected.
                    var _lstChannelType = query_RC.GetChannelType(HeatExchangerType, strPartname, isTransfer, "MPHE");
                    if (_lstChannelType != null)
                    {
                        if (_lstChannelType.Count == 1)
                        {
                            arr.Clear();
                        }

                        arr.AddRange(_lstChannelType);
                    }
                }

                for (var j = 0; j < arr.Count; j++)
                    cbChannelType.Items.Add(arr[j]);
                // The earlier choice is restored if it is still offered; otherwise the first entry
                // is chosen, and an empty list leaves the text as it was.
                if (arr.Contains(reSelect))
                {
                    cbChannelType.Text = reSelect;
                }
                else
                {
                    if (arr.Count > 0)
                        cbChannelType.Text = arr[0];
                }
                // For MPHE the channel-type label and combo are hidden even when a list was
                // filled, so the list only backs cbChannelType.Text.
                lblChannelType.Visible = false;
                cbChannelType.Visible = false;
            }
            //BPHE
            else
            {
                var bp_node = treeViewHeatExchanger.Nodes["BPHE"];

                //FindNodeinTreeview
                finalNode = FindNode(bp_node, strPartname);
                if (finalNode != null)
                {
                    // In design mode the localized "Auto" entry comes first in the BPHE list.
                    if (rdbDesign.Checked)
                    {
                        var str_Auto = resHeat.GetString("Auto");
                        arr.Add(str_Auto);
                    }
                    if (strPartname.IndexOf(stroptimum) >= 0)
                    {
                        lblChannelType.Visible = false;
                        cbChannelType.Visible = false;
                        clmQuotation.Visible = true;
                        cbHeatExchanger.Width = 200;
                    }
                    else
                    {
                        cbHeatExchanger.Width = 146;
                        clmQuotation.Visible = false;
                        lblChannelType.Visible = true;
                        cbChannelType.Visible = true;
                        var _lstChannelType = query_RC.GetChannelType(HeatExchangerType, strPartname, false, "BPHE");
                        if (_lstChannelType != null)
                        {
                            // When the query returns exactly one type, any "Auto" already added is
                            // dropped: design mode with ["X"] gives ["X"], while two types a, b
                            // give ["Auto", a, b].
                            if (_lstChannelType.Count == 1)
                            {
                                arr.Clear();
                            }

                            arr.AddRange(_lstChannelType);
                        }
                    }
                    for (var j = 0; j < arr.Count; j++)
                        cbChannelType.Items.Add(arr[j]);
                    if (arr.Contains(reSelect))
                    {
                        cbChannelType.Text = reSelect;
                    }
                    else
                    {
                        if (arr.Count > 0)
                            cbChannelType.Text = arr[0];
                    }
                }
            }

            //O-S
            var strOptimumplusStandard = resHeat.GetString("Optimum-Standard");
            var strOptimumNAMStd = resHeat.GetString("Optimum-NAM Std");
            // Runs after both branches and for any part name, so Optimum-Standard and Optimum-NAM
            // Std names always end at width 250, overriding the 200 or 146 set above.
            if (strPartname.IndexOf(strOptimumplusStandard) >= 0 || strPartname.IndexOf(strOptimumNAMStd) >= 0)
            {
                cbHeatExchanger.Width = 250;
            }
        }

        /// <summary>
        /// Replaces the unit-number items with the given array and selects the first; an empty
        /// array makes Items[0] throw.
        /// </summary>
        private void SetUnitNumberList(string[] cbList)
        {
            cbUnitNumber.Items.Clear();
            for (var j = 0; j < cbList.Count(); j++)
            {
                cbUnitNumber.Items.Add(cbList[j]);
            }
            cbUnitNumber.SelectedItem = cbUnitNumber.Items[0];
        }

        /// <summary>
        /// Leaving a flow box does no validation here; it only restores the normal color and
        /// refreshes LMTD when LMTDcalc is true.
        /// </summary>
        private void mtbFlowSide1_Leave(object sender, EventArgs e)
        {
            mtbFlowSide1.BackColor = NormalTextBoxBackColor;
            var tb = (MaskedTextBox) sender;

            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void mtbFlowSide1_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox) sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(tb);
            }
            ResetFluidTextBoxes();
            // A flow counts as given by the user only if the box has text and its fore color is
            // not resultTextBoxForeColor; the check runs after ResetTextBoxForeColor, so when
            // colorChange is true it sees the color that call leaves.
            if ((mtbFlowSide1.Text.Length > 0) && (mtbFlowSide1.ForeColor != resultTextBoxForeColor))
            {
                GivenMassFlowFld1 = true;
            }
            else
            {
                GivenMassFlowFld1 = false;
            }
        }

        private void mtbFlowSide2_Leave(object sender, EventArgs e)
        {
            mtbFlowSide2.BackColor = NormalTextBoxBackColor;
            var tb = (MaskedTextBox) sender;

            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void mtbFlowSide2_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox) sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(tb);
            }
            ResetFluidTextBoxes();

            // Same rule for side 2: empty text or the result fore color sets GivenMassFlowFld2 to
            // false.
            if ((mtbFlowSide2.Text.Length > 0) && (mtbFlowSide2.ForeColor != resultTextBoxForeColor))
            {
                GivenMassFlowFld2 = true;
            }
            else
            {
                GivenMassFlowFld2 = false;
            }
        }


        /// <summary>
        /// Pressure drops must be positive; the check runs after the color reset so it can mark the
        /// box again.
        /// </summary>
        private void mtbPressDrop1_Leave(object sender, EventArgs e)
        {
            mtbPressDrop1.BackColor = NormalTextBoxBackColor;
            var tb = (MaskedTextBox) sender;
            TextBoxPositiveFloatCheck(tb);
        }

        private void mtbPressDrop2_Leave(object sender, EventArgs e)
        {
            mtbPressDrop2.BackColor = NormalTextBoxBackColor;
            var tb = (MaskedTextBox) sender;
            TextBoxPositiveFloatCheck(tb);
        }

        private void mtbPressDrop1_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox) sender;
            ResetTextBoxStatus(tb);
        }

        private void mtbPressDrop2_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox) sender;
            ResetTextBoxStatus(tb);
        }

        /// <summary>
        /// The plate-number box has no validation on leave; only its back color is reset.
        /// </summary>
        private void mtbPlateNumber_Leave(object sender, EventArgs e)
        {
            mtbPlateNumber.BackColor = NormalTextBoxBackColor;
        }

        private void mtbPlateNumber_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox) sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(tb);
            }
            ResetTextBoxStatus(tb);
        }

        /// <summary>
        /// Select moves focus to the panel, which fires Leave on the focused text box; LMTDcalc is
        /// false around the call so that Leave skips UpdateLMTD, and it is set back to true
        /// afterwards.
        /// </summary>
        private void panelInputs_Click(object sender, EventArgs e)
        {
            LMTDcalc = false;
            panelInputs.Select();
            LMTDcalc = true;
        }

        /// <summary>
        /// Both flags are off while the tabs and inputs are refilled from the selected result, so
        /// the resulting TextChanged and Leave events neither reset colors nor recompute LMTD; they
        /// are turned back on before the evaporator check.
        /// </summary>
        private void DataGridViewSelection_SelectionChanged(object sender, EventArgs e)
        {
            LMTDcalc = false;
            colorChange = false;
            UpdateTabControl(true, true);
            CleanResultsOnInputs();
            ShowResultsOnInputs();
            LMTDcalc = true;
            colorChange = true;
            // Transfer info is saved only when the type contains "Evap" and the selected exchanger
            // name passes CondenserPerformanceAvalid; otherwise the flag is cleared and the older
            // tmpTransferInfo stays as it was.
            if ((HeatExchangerType.Contains("Evap") && (CondenserPerformanceAvalid(SelectedResult.HeatExchangerName))))
            {
                etoCAvailable = true;
                tmpTransferInfo = saveTransferInfo();
            }
            else
            {
                etoCAvailable = false;
            }
            // Casts ParentForm directly to FormMain, so this form must be hosted by a FormMain.
            var frmMain = (FormMain) ParentForm;
            frmMain.updateEvapToCond(etoCAvailable);
        }

        /// <summary>
        /// Decides from fixed positions in the name; an empty name returns false, and any non-empty
        /// name shorter than three characters makes the first Substring throw.
        /// </summary>
        private bool CondenserPerformanceAvalid(string hexName)
        {
            var isCPavalid = false;
            if (hexName != "")
            {
                // Substring(1, 2) takes the second and third characters, so the branches below
                // compare fixed slices of the name, checked in this order.
                if (hexName.Substring(1, 2) == "22")
                {
                    isCPavalid = true;
                }
                else if (hexName.Substring(1, 2) == "62" && !hexName.Contains("H62"))
                {
                    isCPavalid = true;
                }
                else if (hexName == "H62-EZU")
                {
                    isCPavalid = true;
                }
                else if (hexName.Substring(1, 3) == "118")
                {
                    if (hexName.Contains("H118"))
                    {
                        isCPavalid = false;
                    }
                    else
                    {
                        isCPavalid = true;
                    }
                }
                else if ((hexName.Substring(1, 2) == "55") && (hexName.Contains("U")))
                {
                    isCPavalid = true;
                }
                else if (hexName.Substring(0, 2) == "B3")
                {
                    isCPavalid = true;
                }
            }
            return isCPavalid;
        }

        /// <summary>
        /// Does nothing when no row is selected; otherwise the row index is used directly as the
        /// index into HeatExchangerResultsList, so the grid's row order must match the list's.
        /// </summary>
        private void UpdateTabControl(bool reSetSelectedItems, bool showWarning)
        {
            if (DataGridViewSelection.SelectedRows.Count < 1)
            {
                return;
            }

            var intRow = DataGridViewSelection.SelectedRows[0].Index;
            SelectedResult = (HeatExchangerResults) HeatExchangerResultsList[intRow];
            // Details are refreshed before dimensions, and both work on the SelectedResult
            // assigned here.
            UpdateTabControlDetails(showWarning);
            UpdateTabControlDimension(reSetSelectedItems);
        }


        /// <summary>
        /// Clears the details grid and, when the row's name cell has a value, shows the result's
        /// message as a warning if asked; derived forms can override it.
        /// </summary>
        protected virtual void UpdateTabControlDetails(bool showWarning)
        {
            DataGridViewDetails.Rows.Clear();
            if (DataGridViewSelection.SelectedRows[0].Cells[1].Value == null)
            {
                return;
            }

            if (showWarning && SelectedResult.Message != "")
            {
                var str1 = resHeat.GetString("Warning");
                MessageBox.Show(SelectedResult.Message, str1, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fills the dimension grid and works out the picture paths for SelectedResult, writing the
        /// derived length, weight, volumes and picture names back into that result object.
        /// </summary>
        private void UpdateTabControlDimension(bool reSetSelectedItems)
        {
            string pictureFile1, sideConnP1Png, sideConnP2Png;
            var picNewHeight = 290;
            var hasSadleR410A = false;
            List<string> selectitems;

            // The lookup by result name is read by position, so it must return at least three
            // items: plate type, channel type and plate number, which SetChannelTypeList later
            // uses for reselection.
            if (reSetSelectedItems && SelectedResult != null && SelectedResult.HeatExchangerName != "")
            {
                selectitems = new List<string> {};
                selectitems = query_RC.getItemsFromResultsHexName(SelectedResult.HeatExchangerName);
                selectedRePlateType = selectitems[0];
                selectedReChannelType = selectitems[1];
                selectedRePlateNum = selectitems[2];
            }

            setDimensionsDetails();

            // With no selected result the name label is cleared and nothing else is filled after
            // setDimensionsDetails.
            if (SelectedResult == null)
            {
                labelHeatExchangerName.Text = "";
                pictureFile1 = "";
                return;
            }

            if (DataGridViewSelection.SelectedRows.Count > 0 &&
                DataGridViewSelection.SelectedRows[0].Cells[1].Value != null)
            {
                labelHeatExchangerName.Text = DataGridViewSelection.SelectedRows[0].Cells[1].Value.ToString();
                labelHeatExchangerName.Visible = true;
            }
            var strPlateType = SelectedResult.PlateType;
            pictureFile1 = "";
            var strPicName = "";
            var numOfPlates = SelectedResult.PlateNumber;
            var numOfPlates2 = SelectedResult.PlateNumber2;
            string pltTableName;
            // A plate type starting with "B3" is read from the BPHE table and any other from MPHE;
            // the plate type must be at least two characters long.
            if (strPlateType.Substring(0, 2) == "B3")
            {
                pltTableName = "BPHE";
            }
            else
            {
                pltTableName = "MPHE";
            }
            strPicName = query_RC.getPlateInfoString(strPlateType, pltTableName, "PicName");
            pictureFile1 = Path.Combine(Application.StartupPath, "Image", strPicName + ".jpg");

            var strLength = FormUnits.UnitsSystemList["Lengthmm"];
            var strWeight = FormUnits.UnitsSystemList["Weight"];
            var strVolume = FormUnits.UnitsSystemList["Volume"];

            // Arrage dimension details
            dataGridViewDimensions.Visible = true;
            // Four rows are added: row 0 holds headers, row 1 the plate count, package length,
            // connection length, weight and side 1 volume, and row 2 the side 2 volume.
            dataGridViewDimensions.Rows.Add();
            dataGridViewDimensions.Rows.Add();
            dataGridViewDimensions.Rows.Add();
            dataGridViewDimensions.Rows.Add();
            dataGridViewDimensions.Rows[0].Cells[0].Value = resHeat.GetString("NumofPlates");
            // The plate count shown, and used in every lookup below, is PlateNumber +
            // PlateNumber2.
            dataGridViewDimensions.Rows[1].Cells[0].Value = (numOfPlates + numOfPlates2).ToString();
            dataGridViewDimensions.Rows[0].Cells[1].Value = $"A ({strLength})";
            dataGridViewDimensions.Rows[0].Cells[2].Value = $"L ({strLength})";
            dataGridViewDimensions.Rows[0].Cells[3].Value = $"{resHeat.GetString("Weight")} ({strWeight})";
            dataGridViewDimensions.Rows[0].Cells[4].Value = $"{resHeat.GetString("ChVolume")} ({strVolume})";
            if (pltTableName == "MPHE")
            {
                // Only for MPHE, either side's fluid text containing R410A or R32 sets the flag
                // that getA and getWeight receive.
                if ((cbSide1Fluid.Text.Contains("R410A")) || (cbSide1Fluid.Text.Contains("R32")) || (cbSide2Fluid.Text.Contains("R410A")) || (cbSide2Fluid.Text.Contains("R32")))
                {
                    hasSadleR410A = true;
                }
                SelectedResult.connThread = query_RC.getPlateInfoString(strPlateType, pltTableName, "threadConnMax");
                SelectedResult.connSolder = query_RC.getPlateInfoString(strPlateType, pltTableName, "solderConnMax");
            }
            SelectedResult.LengthOfPackage = query_RC.getA(strPlateType, numOfPlates + numOfPlates2, hasSadleR410A,
                pltTableName);
            dataGridViewDimensions.Rows[1].Cells[1].Value =
                FormUnits.ConvertFromBase(SelectedResult.LengthOfPackage, strLength).ToString(FormUnits.FormatLengthmm);

            // B3 plate types use a fixed connection length of 25 in base units; others read ConnL
            // from the MPHE table.
            if (SelectedResult.PlateType.Contains("B3"))
            {
                SelectedResult.connL = 25;
            }
            else
            {
                SelectedResult.connL = query_RC.getPlateInfoDouble(SelectedResult.PlateType, "MPHE", "ConnL");
            }
            dataGridViewDimensions.Rows[1].Cells[2].Value =
                FormUnits.ConvertFromBase(SelectedResult.connL, strLength).ToString(FormUnits.FormatLengthmm);

            SelectedResult.HeatExchangerWeight = query_RC.getWeight(strPlateType, numOfPlates + numOfPlates2,
                hasSadleR410A, pltTableName);
            dataGridViewDimensions.Rows[1].Cells[3].Value =
                FormUnits.ConvertFromBase(SelectedResult.HeatExchangerWeight, strWeight).ToString(FormUnits.FormatWeight);
            SelectedResult.ChannelVolume1 = query_RC.getChannelVolume1(strPlateType, (numOfPlates + numOfPlates2),
                pltTableName);
            // The volume cell combines the plate's C1 caption, the localized word "Side" and the
            // converted volume, and the same string is stored on the result.
            var strOutput = query_RC.getPlateInfoString(strPlateType, pltTableName, "C1") + " " +
                            resHeat.GetString("Side") + ": " +
                            FormUnits.ConvertFromBase(SelectedResult.ChannelVolume1, strVolume)
                                .ToString(FormUnits.FormatVolume);
            dataGridViewDimensions.Rows[1].Cells[4].Value = strOutput;
            SelectedResult.ChannelVolume1Cap = strOutput;

            SelectedResult.ChannelVolume2 = query_RC.getChannelVolume2(strPlateType, (numOfPlates + numOfPlates2),
                pltTableName);
            strOutput = query_RC.getPlateInfoString(strPlateType, pltTableName, "C2") + " " +
                        resHeat.GetString("Side") + ": " +
                        FormUnits.ConvertFromBase(SelectedResult.ChannelVolume2, strVolume)
                            .ToString(FormUnits.FormatVolume);
            dataGridViewDimensions.Rows[2].Cells[4].Value = strOutput;
            SelectedResult.ChannelVolume2Cap = strOutput;

            // Each connection picture name is built as ConnPicName + a side letter + an optional
            // size digit, e.g. "D055" with a side 1 fluid name ending in "T" and 50 plates gives
            // "D055S2".
            sideConnP1Png = "";
            sideConnP2Png = "";
            var strConnP1Png = "";
            var strConnP2Png = "";
            var strConnpicName = "";
            strConnpicName = query_RC.getPlateInfoString(strPlateType, pltTableName, "ConnPicName");
            strConnP1Png = strConnpicName;
            strConnP2Png = strConnpicName;
            var strSide1Fluid = cbSide1Fluid.Text;
            var strSide2Fluid = cbSide2Fluid.Text;
            var isSide1T = false;
            var isSide2T = false;
            strSide1Fluid = GetFluidName(strSide1Fluid);
            // A fluid name ending in "T" selects the "S" picture and any other ending selects "T".
            if (strSide1Fluid.Substring(strSide1Fluid.Length - 1) == "T")
            {
                isSide1T = true;
            }

            // The last two characters are stripped after the check; the stripped names are not
            // used further in this method.
            strSide1Fluid = strSide1Fluid.Substring(0, strSide1Fluid.Length - 2);

            if (isSide1T)
            {
                strConnP1Png += "S";
            }
            else
            {
                strConnP1Png += "T";
            }

            strSide2Fluid = GetFluidName(strSide2Fluid);
            if (strSide2Fluid.Substring(strSide2Fluid.Length - 1) == "T")
            {
                isSide2T = true;
            }

            strSide2Fluid = strSide2Fluid.Substring(0, strSide2Fluid.Length - 2);
            if (isSide2T)
            {
                strConnP2Png += "S";
            }
            else
            {
                strConnP2Png += "T";
            }

            #region Modify connection picture

            // Size digits come from total plate count bands per connection picture; names not
            // listed here get no digit.
            if (strConnpicName == "B3-052")
            {
                if ((numOfPlates + numOfPlates2) <= 40)
                {
                    strConnP1Png += "1";
                    strConnP2Png += "1";
                }
                else
                {
                    strConnP1Png += "2";
                    strConnP2Png += "2";
                }
            }
            else if ((strConnpicName == "B3-095") || (strConnpicName == "B3-113"))
            {
                // These two pictures use strict limits (< 40, < 60, < 90), so 40 plates already
                // gives digit 2, while the other pictures use inclusive limits (40 plates gives
                // digit 1).
                if ((numOfPlates + numOfPlates2) < 40)
                {
                    strConnP1Png += "1";
                    strConnP2Png += "1";
                }
                else if ((numOfPlates + numOfPlates2) < 60)
                {
                    strConnP1Png += "2";
                    strConnP2Png += "2";
                }
                else if ((numOfPlates + numOfPlates2) < 90)
                {
                    strConnP1Png += "3";
                    strConnP2Png += "3";
                }
                else
                {
                    strConnP1Png += "4";
                    strConnP2Png += "4";
                }
            }
            else if (strConnpicName == "D022")
            {
                if ((numOfPlates + numOfPlates2) <= 30)
                {
                    strConnP1Png += "1";
                    strConnP2Png += "1";
                }
                else
                {
                    strConnP1Png += "2";
                    strConnP2Png += "2";
                }
            }
            else if (strConnpicName == "D055")
            {
                if ((numOfPlates + numOfPlates2) <= 40)
                {
                    strConnP1Png += "1";
                    strConnP2Png += "1";
                }
                else if ((numOfPlates + numOfPlates2) <= 60)
                {
                    strConnP1Png += "2";
                    strConnP2Png += "2";
                }
                else
                {
                    strConnP1Png += "3";
                    strConnP2Png += "3";
                }
            }
            else if (strConnpicName == "D062")
            {
                if ((numOfPlates + numOfPlates2) <= 40)
                {
                    strConnP1Png += "1";
                    strConnP2Png += "1";
                }
                else if ((numOfPlates + numOfPlates2) <= 70)
                {
                    strConnP1Png += "2";
                    strConnP2Png += "2";
                }
                else
                {
                    strConnP1Png += "3";
                    strConnP2Png += "3";
                }
            }
            else if (strConnpicName == "D118")
            {
                if ((numOfPlates + numOfPlates2) <= 40)
                {
                    strConnP1Png += "1";
                    strConnP2Png += "1";
                }
                else if ((numOfPlates + numOfPlates2) <= 60)
                {
                    strConnP1Png += "2";
                    strConnP2Png += "2";
                }
                else if ((numOfPlates + numOfPlates2) <= 90)
                {
                    strConnP1Png += "3";
                    strConnP2Png += "3";
                }
                else
                {
                    strConnP1Png += "4";
                    strConnP2Png += "4";
                }
            }

            #endregion

            // Paths point at the Image folder under the application start-up path; existence is
            // checked only below.
            sideConnP1Png = Path.Combine(Application.StartupPath, "Image", strConnP1Png + ".jpg");
            sideConnP2Png = Path.Combine(Application.StartupPath, "Image", strConnP2Png + ".jpg");

            if (SelectedResult != null)
            {
                pictureBoxDimension.Visible = true;
                // When the dimension picture file is missing, the picture, grid and name label are
                // all hidden and the result's picture name is set to null.
                if ((pictureFile1.Length > 0) && File.Exists(pictureFile1))
                {
                    var image = Image.FromFile(pictureFile1);
                    SelectedResult.HeatExchangerPicName = pictureFile1;
                    pictureBoxDimension.Image = image;
                    pictureBoxDimension.Height = picNewHeight;
                    // Width keeps the image's aspect ratio at the fixed 290 height, using integer
                    // math with multiplication first: a 400×200 image gives 400*290/200 = 580.
                    pictureBoxDimension.Width = image.Width*picNewHeight/image.Height;
                }
                else
                {
                    SelectedResult.HeatExchangerPicName = null;
                    pictureBoxDimension.Image = null;
                    dataGridViewDimensions.Visible = false;
                    labelHeatExchangerName.Visible = false;
                    pictureBoxDimension.Visible = false;
                }

                // Each side's connection picture is recorded only if its file exists; otherwise
                // null is stored so later readers can tell it is missing.
                if ((sideConnP1Png.Length > 0) && File.Exists(sideConnP1Png))
                {
                    SelectedResult.Side1ConnPicName = sideConnP1Png;
                }
                else
                {
                    SelectedResult.Side1ConnPicName = null;
                }
                if ((sideConnP2Png.Length > 0) && File.Exists(sideConnP2Png))
                {
                    SelectedResult.Side2ConnPicName = sideConnP2Png;
                }
                else
                {
                    SelectedResult.Side2ConnPicName = null;
                }
            }
        }

        /// <summary>
        /// Order matters: inputs are converted first, then the selection list, then the tabs are
        /// refreshed without resetting the selected items or showing warnings.
        /// </summary>
        public void ConvertUnits()
        {
            ConvertInputsUnits();
            ConvertSelectionListUnits();
            UpdateTabControl(false, false);
        }

        /// <summary>
        /// Refreshes the user-defined fluid lists from the MDI parent and keeps the current fluid
        /// names in selectedFluidName1 and selectedFluidName2.
        /// </summary>
        public virtual void UpdateUserDefinedFluidList()
        {
            if (MdiParent != null)
            {
                var frmMain = (FormMain) MdiParent;
                userDefinedFluidListGas = frmMain.UserDefinedFluidListGas;
                userDefinedFluidListLiquid = frmMain.UserDefinedFluidListLiquid;
            }

            selectedFluidName1 = cbSide1Fluid.Text;
            selectedFluidName2 = cbSide2Fluid.Text;

            // Names are run through GetFluidLanguage only when a previous language is set and
            // differs from the current one, first with the old language and then with the current
            // one; each step is skipped when that language is en-US.
            if (selectedFluidName1 != "" && Language.OldLanguageSystem != null &&
                Language.OldLanguageSystem != Language.CurrentLanguageSystem)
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

            if (selectedFluidName2 != "" && Language.OldLanguageSystem != null &&
                Language.OldLanguageSystem != Language.CurrentLanguageSystem)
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

        /// <summary>
        /// Each value is converted from the unit shown in its label to the one now in
        /// FormUnits.UnitsSystemList, going through the base unit, and each label is then set to
        /// the new unit so it records the unit of its box.
        /// </summary>
        protected virtual void ConvertInputsUnits()
        {
            var initValue = 0.0;
            double destValue;
            var srcUnit = "";
            var destUnit = "";
            var txtValue = "";

            // Both flags are off while Text is rewritten, so the TextChanged and Leave handlers
            // neither reset colors nor recompute LMTD; they are turned back on at the end.
            colorChange = false;
            LMTDcalc = false;

            //Gas Pressure1 & Pressure2


            srcUnit = lblGasPressure1Unit.Text;
            destUnit = FormUnits.UnitsSystemList["Pressure"];
            // An empty label means there is no known source unit, so values are left unconverted
            // and only the label is set to the new unit.
            if (srcUnit.Length > 0)
            {
                // Each box is validated before reading and again after the converted value is
                // written back, so an empty or invalid box is marked and skipped.
                TextBoxPositiveFloatCheck(mtbGasPressure1);
                txtValue = mtbGasPressure1.Text;
                if (txtValue.Length > 0)
                {
                    initValue = strHelp.stringConverttoDouble(txtValue);
                    // A value v goes through ConvertFromBase(ConvertToBase(v, old), new); when the
                    // unit has not changed, this returns v up to floating-point rounding.
                    destValue = FormUnits.ConvertToBase(initValue, srcUnit);
                    initValue = FormUnits.ConvertFromBase(destValue, destUnit);
                    mtbGasPressure1.Text = initValue.ToString();
                    TextBoxPositiveFloatCheck(mtbGasPressure1);
                }
                // The second gas pressure box uses the first label's unit as its source, so both
                // boxes are taken to be in the same unit.
                TextBoxPositiveFloatCheck(mtbGasPressure2);
                txtValue = mtbGasPressure2.Text;
                if (txtValue.Length > 0)
                {
                    initValue = strHelp.stringConverttoDouble(txtValue);
                    destValue = FormUnits.ConvertToBase(initValue, srcUnit);
                    initValue = FormUnits.ConvertFromBase(destValue, destUnit);
                    mtbGasPressure2.Text = initValue.ToString();
                    TextBoxPositiveFloatCheck(mtbGasPressure2);
                }
            }

            // Both gas pressure labels get the new unit even when nothing was converted.
            lblGasPressure1Unit.Text = destUnit;
            lblGasPressure2Unit.Text = destUnit;


            //Temperature1/2
            srcUnit = lblTs1Unit.Text;
            destUnit = FormUnits.UnitsSystemList["Temp"];
            if (srcUnit.Length > 0)
            {
                // Temperatures use the general float check with the temperature format, not the
                // positive check, so negative values are allowed.
                TextBoxFloatCheck(mtbTs1, FormUnits.FormatTemp);
                txtValue = mtbTs1.Text;
                if (txtValue.Length > 0)
                {
                    initValue = strHelp.stringConverttoDouble(txtValue);
                    destValue = FormUnits.ConvertToBase(initValue, srcUnit);
                    initValue = FormUnits.ConvertFromBase(destValue, destUnit);
                    mtbTs1.Text = initValue.ToString();
                    TextBoxFloatCheck(mtbTs1, FormUnits.FormatTemp);
                }
                TextBoxFloatCheck(mtbTs2, FormUnits.FormatTemp);
                txtValue = mtbTs2.Text;
                if (txtValue.Length > 0)
                {
                    initValue = strHelp.stringConverttoDouble(txtValue);
                    destValue = FormUnits.ConvertToBase(initValue, srcUnit);
                    initValue = FormUnits.ConvertFromBase(destValue, destUnit);
                    mtbTs2.Text = initValue.ToString();
                    TextBoxFloatCheck(mtbTs2, FormUnits.FormatTemp);
                }
            }

            lblTs1Unit.Text = destUnit;
            lblTs2Unit.Text = destUnit;


            //Load
            srcUnit = lblLoadUnit.Text;
            // Load uses the same read, convert and write-back steps with the positive check.
            destUnit = FormUnits.UnitsSystemList["Load"];
            if (srcUnit.Length > 0)
            {
                TextBoxPositiveFloatCheck(mtbLoad);
                txtValue = mtbLoad.Text;
                if (txtValue.Length > 0)
                {
                    initValue = strHelp.stringConverttoDouble(txtValue);
                    destValue = FormUnits.ConvertToBase(initValue, srcUnit);
                    initValue = FormUnits.ConvertFromBase(destValue, destUnit);
                    mtbLoad.Text = initValue.ToString();
                    TextBoxPositiveFloatCheck(mtbLoad);
                }
            }
            lblLoadUnit.Text = destUnit;

            //FoulingFactor
            srcUnit = lblFoulingFactorUnit.Text;
            destUnit = FormUnits.UnitsSystemList["Foul"];
            if (srcUnit.Length > 0)
            {
                TextBoxPositiveFloatCheck(mtbFoulingFactor);
                txtValue = mtbFoulingFactor.Text;
                if (txtValue.Length > 0)
                {
                    initValue = strHelp.stringConverttoDouble(txtValue);
                    destValue = FormUnits.ConvertToBase(initValue, srcUnit);
                    initValue = FormUnits.ConvertFromBase(destValue, destUnit);
                    mtbFoulingFactor.Text = initValue.ToString();
                    TextBoxPositiveFloatCheck(mtbFoulingFactor);
                }
            }
            lblFoulingFactorUnit.Text = destUnit;

            //Pressure Drop1/2
            srcUnit = lblDp1Unit.Text;
            // Both pressure-drop boxes are converted from the first drop label's unit, like the
            // gas pressures.
            destUnit = FormUnits.UnitsSystemList["PressureDrop"];
            if (srcUnit.Length > 0)
            {
                TextBoxPositiveFloatCheck(mtbPressDrop1);
                txtValue = mtbPressDrop1.Text;
                if (txtValue.Length > 0)
                {
                    initValue = strHelp.stringConverttoDouble(txtValue);
                    destValue = FormUnits.ConvertToBase(initValue, srcUnit);
                    initValue = FormUnits.ConvertFromBase(destValue, destUnit);
                    mtbPressDrop1.Text = initValue.ToString();
                    TextBoxPositiveFloatCheck(mtbPressDrop1);
                }
                TextBoxPositiveFloatCheck(mtbPressDrop2);
                txtValue = mtbPressDrop2.Text;
                if (txtValue.Length > 0)
                {
                    initValue = strHelp.stringConverttoDouble(txtValue);
                    destValue = FormUnits.ConvertToBase(initValue, srcUnit);
                    initValue = FormUnits.ConvertFromBase(destValue, destUnit);
                    mtbPressDrop2.Text = initValue.ToString();
                    TextBoxPositiveFloatCheck(mtbPressDrop2);
                }
            }

            lblDp1Unit.Text = destUnit;
            lblDp2Unit.Text = destUnit;

            // Flags are turned back on only at the end; an exception partway through would leave
            // them off.
            colorChange = true;
            LMTDcalc = true;
        }

        /// <summary>
        /// Clicking a container takes focus into it, which fires Leave on the focused input box;
        /// these handlers do not clear LMTDcalc.
        /// </summary>
        private void HeatExchangerSplitContainer_Panel1_Click(object sender, EventArgs e)
        {
            HeatExchangerSplitContainer.Panel1.Select();
        }

        private void HeatExchangerSplitContainer_Click(object sender, EventArgs e)
        {
            HeatExchangerSplitContainer.Select();
        }

        private void ResultSplitContainer_Click(object sender, EventArgs e)
        {
            ResultSplitContainer.Select();
        }


        /// <summary>
        /// Clicking the exchanger combo shows the plate-type tree and gives it focus for choosing a
        /// part.
        /// </summary>
        private void cbHeatExchanger_Click(object sender, EventArgs e)
        {
            treeViewHeatExchanger.Show();
            treeViewHeatExchanger.Select();
        }

        /// <summary>
        /// Returns null for a null or empty tree.
        /// </summary>
        protected TreeNode FindNodeInTree(TreeView tree, string str)
        {
            if (tree == null)
            {
                return null;
            }
            TreeNode res = null;
            // Top-level nodes are searched in order with FindNode and the first match is returned,
            // so later duplicates are never reached.
            foreach (TreeNode node in tree.Nodes)
            {
                res = FindNode(node, str);
                if (res != null)
                {
                    break;
                }
            }
            return res;
        }
    }
}
