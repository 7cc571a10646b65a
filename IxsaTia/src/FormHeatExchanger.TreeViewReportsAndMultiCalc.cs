/*
 * Drives the heat-exchanger form's type picker tree, the enabling of its input boxes,
 * multi-calculation grid setup and export, the building of product names and channel text, and the
 * saving and loading of a job. Picking a tree leaf writes its text into cbHeatExchanger, whose
 * TextChanged handler refreshes channel types and size limits and tells the main form whether
 * evaporator-to-condenser transfer is possible. Several methods are empty or minimal virtual hooks
 * that the multi-calculation and export flows call, so behaviour for a given exchanger kind comes
 * from overrides. Saving fills the Duty singleton from the form and writes it as indented JSON.
 * Loading copies the singleton's fields back into the controls, and form load then reruns the
 * calculation and reselects the saved solution row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using CalculationLibrary;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using static IxsaTia.FormUnits;

namespace IxsaTia
{
    public partial class FormHeatExchanger : Form
    {
        /// <summary>
        /// Hides the picker tree when focus leaves it and then applies whichever node is selected,
        /// so leaving the tree commits the choice just as a leaf click does.
        /// </summary>
        private void treeViewHeatExchanger_Leave(object sender, EventArgs e)
        {
            treeViewHeatExchanger.Hide();
            UpdateTreeViewHeatExchangerSelection();
        }

        /// <summary>
        /// Static, so every instance of the form shares it; it becomes true only when the exchanger
        /// type contains "Evap" and CondenserPerformanceAvalid accepts the chosen exchanger text.
        /// </summary>
        public static bool etoCAvailable = false;
        /// <summary>
        /// Snapshot from saveTransferInfo, taken each time etoCAvailable becomes true; it is not
        /// cleared when the flag turns false, so it keeps the last available inputs.
        /// </summary>
        public static List<string> tmpTransferInfo = null;
        private void cbHeatExchanger_TextChanged(object sender, EventArgs e)
        {
            // An empty text skips all refreshing and also leaves the main form's
            // evaporator-to-condenser state as it was; a non-empty text always ends by passing the
            // flag to the main form, which requires ParentForm to be a FormMain.
            if (cbHeatExchanger.Text != "")
            {
                SetChannelTypeList();
                SetSizeLimitation();
                if (HeatExchangerType.Contains("Evap") && CondenserPerformanceAvalid(cbHeatExchanger.Text))
                {
                    etoCAvailable = true;
                    tmpTransferInfo = saveTransferInfo();
                }
                else
                {
                    etoCAvailable = false;
                }
                ((FormMain)ParentForm).updateEvapToCond(etoCAvailable);
            }

        }

        /// <summary>
        /// Size limits apply only to exchangers under the BPHE or MPHE group, and only when the
        /// chosen name contains the localized "Optimum" text; any other BPHE or MPHE choice
        /// unchecks and disables the checkbox and clears both limit boxes. Choices under other
        /// groups leave these controls as they were.
        /// </summary>
        private void SetSizeLimitation()
        {
            string heaType = cbHeatExchanger.Text;
            string optStr = "";

            optStr = resHeat.GetString("Optimum");
            // With no selected node there is no group to test, so the controls keep their current
            // state.
            if (treeViewHeatExchanger.SelectedNode == null)
            {
                return;
            }
            string typeNodName = treeViewHeatExchanger.SelectedNode.Parent.Name;
            if (typeNodName == "BPHE" || typeNodName == "MPHE")
            {
                if (heaType.IndexOf(optStr) >= 0)
                {
                    cbSizeLimitation.Enabled = true;
                    // While the checkbox is enabled, the limit boxes follow its checked state;
                    // EnableTextBox keeps any existing values, whereas DisableTextBox clears them.
                    if (cbSizeLimitation.Checked)
                    {
                        EnableTextBox(mtbHeightLimitation);
                        EnableTextBox(mtbWidthLimitation);
                    }
                    else
                    {
                        DisableTextBox(mtbHeightLimitation);
                        DisableTextBox(mtbWidthLimitation);
                    }
                }
                else
                {
                    cbSizeLimitation.Checked = false;
                    cbSizeLimitation.Enabled = false;
                    DisableTextBox(mtbHeightLimitation);
                    DisableTextBox(mtbWidthLimitation);
                }
            }
        }

        /// <summary>
        /// Hides the tree and, when a node is selected, makes cbHeatExchanger hold that node's text
        /// as its only item; assigning Text raises cbHeatExchanger_TextChanged, which does the
        /// dependent refreshing.
        /// </summary>
        private void UpdateTreeViewHeatExchangerSelection()
        {
            treeViewHeatExchanger.Visible = false;

            if (treeViewHeatExchanger.SelectedNode != null)
            {
                cbHeatExchanger.Items.Clear();
                TreeNode node = treeViewHeatExchanger.SelectedNode;
                // Group nodes are not valid exchanger choices, so selection moves to the group's
                // first child; node.Nodes[0] requires the group to have at least one child.
                if (node.Text == "MPHE" || node.Text == "BPHE" || node.Text == "PhaseOut")
                {
                    treeViewHeatExchanger.SelectedNode = node.Nodes[0];
                }
                cbHeatExchanger.Items.Add(node.Text);
                cbHeatExchanger.Text = node.Text;
            }
        }

        /// <summary>
        /// Depth-first search by exact Text, testing a node before its children; the first match in
        /// that order wins. Example: with root A holding children B then C, and B holding a node
        /// named C, searching "C" returns B's child, because B's subtree is searched before A's own
        /// C.
        /// </summary>
        protected TreeNode FindNode(TreeNode tnParent, string strValue)
        {
            if (tnParent == null) return null; 
            if (tnParent.Text == strValue) return tnParent; 
          
            TreeNode tnRet = null;
            foreach (TreeNode tn in tnParent.Nodes)
            {
                tnRet = FindNode(tn, strValue);
                if (tnRet != null) break;
            }
            return tnRet;
        }
        
        /// <summary>
        /// Clicking a group node does nothing, so the tree stays open for a leaf to be picked; a
        /// leaf click selects and commits it at once.
        /// </summary>
        private void treeViewHeatExchanger_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Text == "MPHE" || node.Text == "BPHE" || node.Text == "PhaseOut") return;
            treeViewHeatExchanger.SelectedNode = e.Node;
            UpdateTreeViewHeatExchangerSelection();
        }

        /// <summary>
        /// Cancelling here blocks selection of the three group nodes whether it comes from the
        /// mouse, the keyboard or code, which keeps SelectedNode on a leaf.
        /// </summary>
        private void treeViewHeatExchanger_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Text == "MPHE" || node.Text == "BPHE" || node.Text == "PhaseOut")
            {
                e.Cancel = true;
            }
        }

        protected void ResetTextBoxForeColor(MaskedTextBox obj)
        {
            obj.ForeColor = inputsTextBoxForeColor;
        }

        /// <summary>
        /// The fouling factor is editable in performance and design mode; in any other mode
        /// DisableTextBox clears and locks it, so a value typed earlier is lost.
        /// </summary>
        private void rdbPerformance_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbPerformance.Checked || rdbDesign.Checked)
            {
                EnableTextBox(mtbFoulingFactor);
            }
            else
            {
                DisableTextBox(mtbFoulingFactor);
            }
            SetPerformanceMode();
        }

        /// <summary>
        /// The performance sub-mode controls are usable only while performance mode is chosen;
        /// overrides can extend this switch.
        /// </summary>
        protected virtual void SetPerformanceMode()
        {
            labelPerfomanceMode.Enabled = rdbPerformance.Checked;
            comboBoxPerformanceMode.Enabled = rdbPerformance.Checked;
        }

        private void comboBoxPerformanceMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the sub-mode only reruns the fluid input hook, which is empty unless
            // overridden.
            UpdateFluidInputBoxes();
        }

        protected virtual void UpdateFluidInputBoxes()
        {

        }

        /// <summary>
        /// Clearing Text means a disabled box never keeps a stale value; the back colour is matched
        /// to the panel so the box blends in.
        /// </summary>
        protected void DisableTextBox(MaskedTextBox obj)
        {
            obj.Text = "";
            obj.BackColor = panelInputs.BackColor;
            obj.Enabled = false;
        }

        protected void EnableTextBox(MaskedTextBox obj)
        {
            // An already enabled box is left untouched, text and colour alike; only a disabled box
            // gets the normal back colour back.
            if (obj.Enabled == true) return;
            obj.Enabled = true;
            obj.BackColor = NormalTextBoxBackColor;
        }

        /// <summary>
        /// Keeps the size limitation labels greyed whenever the checkbox is, since
        /// SetSizeLimitation toggles its Enabled state.
        /// </summary>
        private void cbSizeLimitation_EnabledChanged(object sender, EventArgs e)
        {
            lblSizeLimitationXSign.Enabled = cbSizeLimitation.Enabled;
            lblLengthUnit.Enabled = cbSizeLimitation.Enabled;
        }

        private void cbPhaseSide1_TextChanged(object sender, EventArgs e)
        {
            // Fluid boxes are reset before the side's fluid is applied again, so values entered
            // for the previous phase do not carry over; LMTD is recalculated only while LMTDcalc
            // is set.
            ResetFluidTextBoxes();
            SetSide1Fluid();
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void cbPhaseSide2_TextChanged(object sender, EventArgs e)
        {
            // Same sequence as for side 1, applied to side 2.
            ResetFluidTextBoxes();
            SetSide2Fluid();
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void mtbGasPressure2_Leave(object sender, EventArgs e)
        {
            // The normal colour is restored before TextBoxPressureCheck runs, so any colour that
            // check sets is the one that remains; LMTD then follows the new pressure when LMTDcalc
            // is set.
            mtbGasPressure2.BackColor = NormalTextBoxBackColor;
            TextBoxPressureCheck((MaskedTextBox)sender);
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void mtbGasPressure1_Leave(object sender, EventArgs e)
        {
            // Same sequence as the side 2 pressure box.
            mtbGasPressure1.BackColor = NormalTextBoxBackColor;
            TextBoxPressureCheck((MaskedTextBox)sender);
            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void mtbGasPressure1_TextChanged(object sender, EventArgs e)
        {
            // Any edit resets the box's validation status.
            ResetTextBoxStatus((MaskedTextBox)sender);
        }

        private void mtbGasPressure2_TextChanged(object sender, EventArgs e)
        {
            ResetTextBoxStatus((MaskedTextBox)sender);
        }

        /// <summary>
        /// Report generation and Excel export are overridable and do nothing here.
        /// </summary>
        public virtual void GenerateReport()
        {
        }

        public virtual void SaveInExcel() { }

        /// <summary>
        /// Copies the combo box items as strings in display order; an empty combo yields an empty
        /// list.
        /// </summary>
        List<string> comBoxSetMultiCalc(ComboBox comb)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < comb.Items.Count; i++)
            {
                list.Add(comb.Items[i].ToString());
            }
            return list;
        }

        /// <summary>
        /// Collects only second-level node names, that is the children of each root group; deeper
        /// nodes are not visited, and any name containing the localized "Optimum" text is left out.
        /// </summary>
        List<string> TreeSetMultiCalc(TreeView tree)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < tree.Nodes.Count; i++)
            {
                string value;
                foreach (TreeNode node in tree.Nodes[i].Nodes)
                {
                    value = node.Text.ToString();
                    if (!value.Contains(resHeat.GetString("Optimum")))
                    {
                        list.Add(value);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// ShowDialog settings dialogform.
        /// </summary>
        public void savingInExcelSettings()
        {
            // The dialog gets the application type, exchanger type and calculation mode; HeatModel
            // is set only when exactly one of the three mode buttons is checked, otherwise the
            // dialog's own default stays.
            FormSavingInExcelSetting settingForm = new FormSavingInExcelSetting();
            settingForm.ApplicationType = AppType;
            settingForm.HeatAppType = HeatExchangerType;
            if (rdbDesign.Checked && !rdbRating.Checked && !rdbPerformance.Checked)
            {
                settingForm.HeatModel = CalculationMode.DesignMode.ToString();
            }
            else if (!rdbDesign.Checked && rdbRating.Checked && !rdbPerformance.Checked)
            {
                settingForm.HeatModel = CalculationMode.RatingMode.ToString();
            }
            else if (!rdbDesign.Checked && !rdbRating.Checked && rdbPerformance.Checked)
            {
                settingForm.HeatModel = CalculationMode.PerformanceMode.ToString();
            }
            settingForm.ShowDialog();
        }

        public void PressureDropBrine()
        {
            // The pressure-drop dialog receives every non-optimum exchanger name from the tree and
            // every side 2 fluid from the combo; ApplicationType and appID both receive AppType.
            List<string> TreeSetMultiCalcs = TreeSetMultiCalc(treeViewHeatExchanger);
            List<string> ComSBSSide2Lists = comBoxSetMultiCalc(cbSide2Fluid);
           
            FormPressureDrop barForm = new FormPressureDrop();
            barForm.heatType = TreeSetMultiCalcs;
            barForm.fluidSide2 = ComSBSSide2Lists;
            barForm.ApplicationType = AppType;
            barForm.appID = AppType;
            barForm.HeatAppType = HeatExchangerType;

            barForm.ShowDialog();
        } 
        
        /// <summary>
        /// MultiForm new
        /// </summary>
        public void MultiCalcNew()
        {
            // Results are cleared first; InputsOK is set true and SetHeatExchangerInputs or
            // UpdateFluidState can then clear it, so the dialog opens only when both accept the
            // inputs.
            CleanResultsOnInputs();
            InputsOK = true;
            SetHeatExchangerInputs();
            UpdateFluidState();
            if (InputsOK)
            {
                FormMultiCalcNew MultiForm = new FormMultiCalcNew();
                DataGridView dataGridView1 = MultiForm.ShownGrid;
                SetMultiCalcGrid(dataGridView1);
                // All three handlers are attached before the modal ShowDialog, because the dialog
                // calls back into this form to run, export and build its template; run and
                // report-out start disabled.
                MultiForm.RunMultiCalc += new FormMultiCalcNew.RunMultiCalcHandler(RunMultiCalcGrid);
                MultiForm.ExportReport += new FormMultiCalcNew.ExportReportHandler(ExportReport);
                MultiForm.SetTemplate += new FormMultiCalcNew.SetTemplateHandler(SetTemplateMultiCalc);
                MultiForm.EnableRunAndReportOut = false;
                MultiForm.ShowDialog();
            }
        }

        private void SetTemplateMultiCalc(DataGridView dgv)
        {
            // modeType stays empty unless exactly one mode button is checked; the mode, exchanger
            // list and both fluid lists are then passed with the grid to the template hook, which
            // is empty here.
            string modeType = "";
            if (rdbDesign.Checked && !rdbRating.Checked && !rdbPerformance.Checked)
            {
                modeType = "Design";
            }
            else if (!rdbDesign.Checked && rdbRating.Checked && !rdbPerformance.Checked)
            {
                modeType = "Rating";
            }
            else if (!rdbDesign.Checked && !rdbRating.Checked && rdbPerformance.Checked)
            {
                modeType = "Performance";
            }
            List<string> TreeSetMultiCalcs = new List<string>();
            List<string> ComSBSSide1Lists = new List<string>();
            List<string> ComSBSSide2Lists = new List<string>();
            TreeSetMultiCalcs = TreeSetMultiCalc(treeViewHeatExchanger);
            ComSBSSide1Lists = comBoxSetMultiCalc(cbSide1Fluid);
            ComSBSSide2Lists = comBoxSetMultiCalc(cbSide2Fluid);
            GotoExcelMultiCalcTemplate(dgv,HeatExchangerType, modeType, TreeSetMultiCalcs, ComSBSSide1Lists, ComSBSSide2Lists);
        }

        protected virtual void GotoExcelMultiCalcTemplate(DataGridView dgv,string heatType, string modeType, List<string> exchangerTypeList, List<string> fluid1List, List<string> fluid2List)
        {

        }

        /// <summary>
        /// A grid with fewer than two rows exports nothing; otherwise the exporter is chosen by
        /// SetHeatExchanger's string, and any other value, including the empty string the base
        /// returns, also exports nothing.
        /// </summary>
        private void ExportReport(DataGridView dataGridView1)
        {
            if (dataGridView1.Rows.Count < 2)
            {
                return;
            }
            // Each exporter receives the mode, application and exchanger texts built by
            // SetMultiCalcExcelInputsList.
            string[] inputsList = SetMultiCalcExcelInputsList();
            ExcelReport report = new ExcelReport();
           
            switch (SetHeatExchanger())
            {
                case "Condenser":
                    report.ExportCondenserMultiCalc(dataGridView1, inputsList);
                    break;
                case "Evaporator":
                    report.ExportEvaporatorMultiCalc(dataGridView1, inputsList);
                    break;
                case "Single":
                    // Single is the only export with a third argument, passed here as false.
                    report.ExportSingleMultiCalc(dataGridView1, inputsList, false);
                    break;
                case "CascadeCondenser":
                    report.ExportCasCondMultiCalc(dataGridView1, inputsList);
                    break;
            }
        }

        /// <summary>
        /// Base grid setup only auto-sizes the row headers; overrides can add columns.
        /// </summary>
        protected virtual void SetMultiCalcGrid(DataGridView dgv)
        {
            dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
        }

        protected virtual void RunMultiCalcGrid(DataGridView dgv)
        {

        }

        /// <summary>
        /// The base returns an empty list; SetMultiCalcResultsItems reads this list at the same
        /// index as each setting, so an override needs at least one unit string per setting.
        /// </summary>
        protected virtual List<string> SetMultiCalcUnits()
        {
            List<string> an = new List<string>();
            return an;
        }

        /// <summary>
        /// Builds the displayed product name from the plate type: names starting "B3" get the
        /// channel type and plate count inserted, and MPHE names get the plate count appended.
        /// Example: "B3-XY" with channel "H" and 20 plates has no dash at index 3 or later, so it
        /// becomes "B3-XY-H"; the dash at index 5 is then found and "-20" inserted there, giving
        /// "B3-XY-20-H".
        /// </summary>
        public string GetHeatExchangerName(bool highPressFluid, string plateType, string channelType, int plateNum, int plateNum2)
        {
            // plateType needs at least two characters, since Substring(0, 2) throws on a shorter
            // string.
            string HeaName = plateType;
            int DashLocationi;
            //Brazed - B3 add channels
            if (HeaName.Substring(0, 2) == "B3")
            {
                // Searching from index 3 ignores the dash right after "B3"; when a later dash
                // exists the channel type goes just after it, so "B3X-AB" with "H" becomes
                // "B3X-HAB".
                DashLocationi = HeaName.IndexOf("-", 3);
                if (DashLocationi > 0)
                {
                    HeaName = HeaName.Insert(DashLocationi + 1, channelType);
                }                 
                else
                {
                    HeaName = HeaName + "-" + channelType;
                }
                // The dash is looked up again because the text changed; when none is found from
                // index 3 the count goes at the end, so "B3" with "H" and 20 plates becomes "B3-H"
                // and then "B3-H-20".
                DashLocationi = HeaName.IndexOf("-", 3);
                if (DashLocationi < 0)
                {
                    DashLocationi = HeaName.Length;
                }
                // With a second plate count the sum is used, so counts 20 and 4 add "-24".
                if (plateNum2 > 0)
                {
                    HeaName = HeaName.Insert(DashLocationi, "-" + (plateNum + plateNum2).ToString());
                }
                else
                {
                    HeaName = HeaName.Insert(DashLocationi, "-" + plateNum.ToString());
                }
            }
            else if (HeatExchangerInputsObj.HeatExchangerType == PlateHeatExchangerType.MPHE)
            {
                // MPHE names get a dash and the plate count, or the sum of both counts, appended
                // at the end, so "AB" with 30 plates becomes "AB-30".
                if (plateNum2 > 0)
                {
                    HeaName = HeaName + "-" + (plateNum + plateNum2).ToString();
                }
                else
                {
                    HeaName = HeaName + "-" + plateNum.ToString();
                }
            }
            //MPHE Type S M add channels
            if (highPressFluid && HeatExchangerInputsObj.HeatExchangerType == PlateHeatExchangerType.MPHE)
            {
                // For MPHE with highPressFluid, "L" goes right before the first dash, so "AB-30"
                // becomes "ABL-30"; a dash is always present by now because the MPHE branch adds
                // one.
                DashLocationi = HeaName.IndexOf("-", 0);
                HeaName = HeaName.Insert(DashLocationi, "L");
            }
            return HeaName;
        }

        /// <summary>
        /// Formats the channel counts as "(side1)/(side2)", each count followed by channelType and
        /// joined with "+". Example: {10, 5} and {9} with "H" give "(10H+5H)/(9H)"; two empty
        /// arrays give "()/()".
        /// </summary>
        public string GetResultsChannels(int[] side1Channels, int[] side2Channels, string channelType)
        {
            string resultsChannels = "(";
            for (int i = 0; i < side1Channels.Length; i++)
            {
                if (i > 0)
                {
                    resultsChannels = resultsChannels + "+";
                }
                resultsChannels = resultsChannels + side1Channels[i].ToString() + channelType;
            }
            resultsChannels = resultsChannels + ")/(";
            for (int i = 0; i < side2Channels.Length; i++)
            {
                if (i > 0)
                {
                    resultsChannels = resultsChannels + "+";
                }
                resultsChannels = resultsChannels + side2Channels[i].ToString() + channelType;
            }
            resultsChannels = resultsChannels + ")";
            return resultsChannels;
        }

        /// <summary>
        /// MultiCalc Grid add items. 
        /// </summary>
        /// <param name="dgv">add any DataGridView</param>
        public void SetMultiCalcResultsItems(DataGridView dgv)
        {
            // Columns come from the saved multi-calc settings for the current exchanger kind, each
            // a ';'-separated string whose field 1 is the item ID, field 2 "1" means shown, and
            // field 3 picks the side suffix. Every column added is read-only, formatted "N3" and
            // light blue.
            Color dgvColor = Color.LightBlue;
            string format = "N3";
            DataGridViewColumn colum;
            DataGridViewCell celltemplate = new DataGridViewTextBoxCell();
            string heatExt = SetHeatExchanger();            
            List<string> list = save_Inputs.getMultiSetting(heatExt);
            List<string> unitsList = SetMultiCalcUnits();
            for (int i = 0; i < list.Count; i++)
            {
                string[] settingValueList = list[i].Split(';');
                // The localized text is used as the header when it is non-empty, otherwise the raw
                // ID; unitsList[i] is appended right after the suffix.
                string GstringID = resHeat.GetString(settingValueList[1]);
                if (settingValueList[2] == "1")
                {
                    colum = new DataGridViewColumn();
                    string clmName = settingValueList[1];
                    // Field 3 "1" makes a side 1 column, "2" adds no suffix, "3" makes a side 2
                    // column, and "4" makes a side 1 column here plus a side 2 column below.
                    // Example: "x;Flow;1;4" with no localized text and unit "U" adds clmFlow-1
                    // headed "Flow-1U" and clmFlow-2 headed "Flow-2U". Any other field 3 value
                    // still adds a column named clm plus the ID, with no header text set.
                    if (settingValueList[3] == "1" || settingValueList[3] == "4")
                    {
                        clmName = string.Format("{0}-1", clmName);
                        colum.HeaderText = (GstringID != "" && GstringID != null) ? string.Format("{0}-1{1}", GstringID, unitsList[i]) : string.Format("{0}-1{1}", settingValueList[1], unitsList[i]);
                    }
                    else if (settingValueList[3] == "2")
                    {
                        colum.HeaderText = (GstringID != "" && GstringID != null) ? string.Format("{0}{1}", GstringID, unitsList[i]) : string.Format("{0}{1}", settingValueList[1], unitsList[i]);
                    }
                    else if (settingValueList[3] == "3")
                    {
                        clmName = string.Format("{0}-2", clmName);
                        colum.HeaderText = (GstringID != "" && GstringID != null) ? string.Format("{0}-2{1}", GstringID, unitsList[i]) : string.Format("{0}-2{1}", settingValueList[1], unitsList[i]);
                    }
                    colum.Name = string.Format("clm{0}", clmName);
                    colum.DefaultCellStyle.Format = format;
                    colum.CellTemplate = celltemplate;
                    colum.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    colum.ReadOnly = true;
                    colum.DefaultCellStyle.BackColor = dgvColor;
                    dgv.Columns.Add(colum);
                    if (settingValueList[3] == "4")
                    {
                        colum = new DataGridViewColumn();
                        clmName = string.Format("{0}-2", settingValueList[1]);
                        colum.HeaderText = (GstringID != "" && GstringID != null) ? string.Format("{0}-2{1}", GstringID, unitsList[i]) : string.Format("{0}-2{1}", settingValueList[1], unitsList[i]);
                        colum.Name = string.Format("clm{0}", clmName);
                        colum.DefaultCellStyle.Format = format;
                        colum.CellTemplate = celltemplate;
                        colum.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        colum.ReadOnly = true;
                        colum.DefaultCellStyle.BackColor = dgvColor;
                        dgv.Columns.Add(colum);
                    }
                }
            }
        }

        /// <summary>
        /// Returns three strings: the checked mode button's text, the localized application type
        /// and the localized exchanger type; if no mode button is checked, the first entry stays
        /// null.
        /// </summary>
        protected virtual string[] SetMultiCalcExcelInputsList()
        {
            string[] ret = new string[3];
            int I = 0;
            //Calc mode type.
            if (rdbDesign.Checked)
            {
                ret[I] = rdbDesign.Text;
            }
            else if (rdbRating.Checked)
            {
                ret[I] = rdbRating.Text;
            }
            else if (rdbPerformance.Checked)
            {
                ret[I] = rdbPerformance.Text;
            }
            I++;
            //Applitcation type.
            ret[I] = resHeat.GetString(AppType);//AppType
            I++;
            //HeatExchang type.
            ret[I] = resHeat.GetString(HeatExchangerType);
            return ret;
        }

        protected virtual string SetHeatExchanger()
        {
            // The empty string matches no case in ExportReport, so an exchanger kind needs an
            // override to export.
            return "";
        }

        /// <summary>
        /// Results count as ready when the selection grid has at least one row.
        /// </summary>
        private bool IsResultsReady()
        {
            if (DataGridViewSelection.RowCount > 0)
            { return true; }
            else
            { return false; }
        }

        private void SetReportButton()
        {
            // The report and Excel buttons on the MDI parent follow result availability; without
            // an MDI parent nothing is changed.
            FormMain parentForm = (FormMain)(this.MdiParent);
            if (parentForm != null)
            {
                parentForm.SetReportButton(IsResultsReady());
                parentForm.SetSavingInExcelButton(IsResultsReady());
            }
        }

        private void FormHeatExchanger_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// EPD2-161. HEC-114
        /// New design input interface.
        /// </summary>
        protected virtual void InitializeForm()
        {
            // A fresh SavingInputsValue replaces any earlier one, the form starts unsaved, and
            // rdbP1 and rdbP2 start checked; overrides can add further defaults.
            save_Inputs = new CalculationLibrary.SavingInputsValue();
            Saved = false;
            rdbP1.Checked = true;
            rdbP2.Checked = true;
        }
        
        private void FormHeatExchanger_Load(object sender, EventArgs e)
        {
            // tabPage3 is removed on every load, so it is never shown.
            TabControlDetails.TabPages.Remove(tabPage3);

            //New design inputs interfce.
            try
            {
                // Errors from the language update are swallowed so the form still loads.
                UpdateFormHeatExchangerUILanguage();
            }
            catch
            { 
            }

            // Unit count choices run from 1 to 5; SetupLoadDuty maps a saved count n to index n
            // minus 1 of this list.
            string[] unitNumberList = { "1", "2", "3", "4", "5" };
            SetUnitNumberList(unitNumberList);
            InitializeForm();
            Saved = false;
            // Sets the process's current directory to the application's startup folder, so
            // relative paths used afterwards resolve there.
            Environment.CurrentDirectory = System.Windows.Forms.Application.StartupPath;
            // For a form opened from a file, the stored job is applied; if it names a chosen
            // solution, the calculation runs and the first row whose clmHeatExchanger equals that
            // name is selected, the selection handler is called directly, and the method returns.
            // With no match, nothing is selected here.
            if (FilePath.Length > 0)
            {
                SetupLoadDuty();
                Duty dt = Duty.GetInstance();
                string bestSolution = dt.solutionProductName;
                if (bestSolution != "")
                {
                    this.btnCalc_Click(sender, e);
                    for (int i = 0; i < DataGridViewSelection.Rows.Count; i++)
                    {
                        // Every row checked must hold a value in clmHeatExchanger, since
                        // Value.ToString is called on it.
                        if (DataGridViewSelection.Rows[i].Cells["clmHeatExchanger"].Value.ToString() == bestSolution)
                        {
                            DataGridViewSelection.Rows[i].Selected = true;
                            DataGridViewSelection_SelectionChanged(sender, e);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// False after InitializeForm and form load; SaveHeatExchangerFile skips writing while it
        /// is true, unless saving as.
        /// </summary>
        public bool Saved { get; set; }

        public void SaveHeatExchangerFile(bool isSaveAs)
        {
            // An unchanged job is written only on Save As. Without a path, or on Save As, the user
            // is asked for a file. If the dialog is cancelled, nothing is written.
            if (!Saved || isSaveAs)
            {
                if (FilePath.Length < 1 || isSaveAs)
                {
                    // The dialog opens in the user's documents folder, suggests the form caption
                    // as the file name and lists only .dat files.
                    System.Windows.Forms.SaveFileDialog SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                    SaveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    SaveFileDialog1.FileName = Text;
                    SaveFileDialog1.Filter = "DAT Files (*.DAT)|*.dat";
                    if (SaveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        FilePath = SaveFileDialog1.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                // After writing, the caption becomes the file path, which is also the name
                // suggested by the next Save As.
                if (FilePath.Length > 0)
                {
                    WriteHeatExchangerData(FilePath);
                    Text = FilePath;
                }
            }
        }

        public virtual void WriteHeatExchangerData(String fileName)
        {
            //Write DAT
            FileStream fs = new FileStream(fileName, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            // FileMode.Create replaces any existing file; the Duty singleton is filled from the
            // form and the chosen solution before serializing, so the JSON reflects the current
            // inputs, and closing the writer also closes the file stream.
            SetupSaveDuty();
            SetupSaveSolution();
            string strDuty = Newtonsoft.Json.JsonConvert.SerializeObject(Duty.GetInstance(), Formatting.Indented);
            sw.Write(strDuty);
            sw.Close();
        }

        /// <summary>
        /// Save duty item in singleton.
        /// </summary>
        public void SetupSaveSolution()
        {
            // Only a selected result with a non-empty PlateType updates the name; otherwise the
            // singleton keeps its earlier solutionProductName, which form load uses to pick a row.
            if (this.SelectedResult != null && this.SelectedResult.PlateType != "")
            {
                Duty dt = Duty.GetInstance();                
                dt.solutionProductName = this.SelectedResult.HeatExchangerName;
            }
        }

        /// <summary>
        /// Read duty json file, display formHeatExchanger values.
        /// </summary>
        public virtual void SetupLoadDuty()
        {
            // Language is applied first, so the resource lookups further down run after the main
            // form and this form have switched their texts.
            Duty dt = Duty.GetInstance();
            string dtLanguage = dt.Language;
            if (dtLanguage != "")
            {
                // The saved value becomes the main form's language label, and both forms then
                // refresh their texts.
                string LanguageLabelstr = GetLanguageLabelFromSaved(dtLanguage);
                ((FormMain)(this.ParentForm)).LanguageLabel = LanguageLabelstr;
                ((FormMain)(this.ParentForm)).UpdataFormMainUILanguage();
                ((FormMain)(this.ParentForm)).UpdataFormHeatExchangerUILanguage();
                UpdateFormHeatExchangerUILanguage();
            }

            string dtUnitSystem = dt.Unit;
            if (dtUnitSystem != "" && dtUnitSystem != null)
            {
                // The units system is stored as the enum's integer; non-numeric text is ignored
                // and the current units stay.
                int x = 0;
                bool b = int.TryParse(dtUnitSystem, out x);
                if (b)
                {
                    UnitsSystem unitsystem = ((UnitsSystem)x);
                    // The units system is switched before ConvertUnits runs; the main form's unit
                    // label then copies the matching menu item's text, and a value outside the
                    // listed cases sets an empty label.
                    FormUnits.SetUnitsSystem(unitsystem, false);
                    ConvertUnits();
                    string unitLabelstr = "";
                    switch (unitsystem)
                    {
                        case UnitsSystem.British:
                            unitLabelstr = ((FormMain)(this.ParentForm)).ToolStripMenuItemUnitsB.Text;// "SI (Brazilian)";
                            break;
                        case UnitsSystem.Metric:
                            unitLabelstr = ((FormMain)(this.ParentForm)).ToolStripMenuItemUnitsMetric.Text;// "Metric (Chinese)";
                            break;
                        case UnitsSystem.SI:
                            unitLabelstr = ((FormMain)(this.ParentForm)).ToolStripMenuItemUnitsSI.Text;//"SI";
                            break;
                        case UnitsSystem.US:
                            unitLabelstr = ((FormMain)(this.ParentForm)).ToolStripMenuItemUnitsUS.Text;// "US Customary";
                            break;
                        case UnitsSystem.UDefined:
                            unitLabelstr = ((FormMain)(this.ParentForm)).userDefinedToolStripMenuItem.Text;// "User Defined User Defined";
                            break;

                    }
                    ((FormMain)(this.ParentForm)).UnitLabel = unitLabelstr;

                }
            }

            // The mode is stored as a CalculationMode integer; a missing value falls back to
            // design mode, while a number matching no case changes nothing.
            string dtCalculationMode = dt.Mode;
            if (dtCalculationMode != null && dtCalculationMode != "")
            {
                int x = 0;
                bool b = int.TryParse(dtCalculationMode, out x);
                if (b)
                {
                    switch (((CalculationMode)x))
                    {
                        case CalculationMode.DesignMode:
                            rdbDesign.Checked = true;
                            break;
                        case CalculationMode.PerformanceMode:
                            rdbPerformance.Checked = true;
                            break;
                        case CalculationMode.RatingMode:
                            rdbRating.Checked = true;
                            break;
                    }
                }
            }
            else
            {
                rdbDesign.Checked = true;
            }
            string dtPerformanceMode = dt.PerformanceMode;
            if (dtPerformanceMode != null && dtPerformanceMode != "")
            {
                // Convert.ToInt32 throws on non-numeric text, and the resulting index must exist
                // in the combo.
                comboBoxPerformanceMode.SelectedIndex = Convert.ToInt32(dtPerformanceMode.Trim());
            }

            string dtHeatExchanger = dt.HeatExchanger;
            if (dtHeatExchanger != null && dtHeatExchanger != "")
            {
                // Saved names hold the literal "Optimum" markers, which are swapped for the
                // localized text, so "Optimum-StandardX" becomes the localized "Optimum-Standard"
                // text followed by "X". The plain Optimum branch sets Text without clearing Items,
                // while other names become the only item; either way cbHeatExchanger_TextChanged
                // runs.
                if (dtHeatExchanger.Contains("Optimum"))
                {
                    if (dtHeatExchanger.Contains("Standard"))
                    {
                        dtHeatExchanger = resHeat.GetString("Optimum-Standard") + dtHeatExchanger.Replace("Optimum-Standard","");
                        cbHeatExchanger.Items.Clear();
                        cbHeatExchanger.Items.Add(dtHeatExchanger);
                        cbHeatExchanger.Text = dtHeatExchanger;
                    }
                    else
                    {
                        dtHeatExchanger = resHeat.GetString("Optimum") + dtHeatExchanger.Replace("Optimum", "");
                        cbHeatExchanger.Text = dtHeatExchanger;
                    }
                }
                else
                {
                    cbHeatExchanger.Items.Clear();
                    cbHeatExchanger.Items.Add(dtHeatExchanger);
                    cbHeatExchanger.Text = dtHeatExchanger;
                }
            }
           
            string dtChannelType = dt.ChannelType;
            // The channel type is restored only when it is in the list, which the exchanger change
            // above can refresh through SetChannelTypeList.
            if (cbChannelType.Items.Contains(dtChannelType))
            {
                cbChannelType.Text = dtChannelType;
            }
            
            string dtSizeLimitation = dt.isSizeLimitation;
            if (dtSizeLimitation != null && dtSizeLimitation != "")
            {
                // "1" checks the box and restores both limits; any other non-empty value unchecks
                // it.
                if (dtSizeLimitation == "1")
                {
                    cbSizeLimitation.Checked = true;
                    mtbHeightLimitation.Text = dt.heightLimitation;
                    mtbWidthLimitation.Text = dt.widthLimitation;
                }
                else
                { 
                    cbSizeLimitation.Checked = false;
                }
            }
             
            string dtisParallel = dt.IsParallel;
            if (dtisParallel != null && dtisParallel != "")
            {
                // The connection mode is stored as a combo index and must be numeric and in range.
                cbUnitsConnectionMode.SelectedIndex = Convert.ToInt32(dtisParallel.Trim());
            }

            string dtUnitsNumber = dt.MaxUnits;
            if (dtUnitsNumber != null && dtUnitsNumber != "")
            {
                // A saved count of "3" selects index 2, which is the "3" entry of the unit number
                // list.
                cbUnitNumber.SelectedIndex = Convert.ToInt32(dtUnitsNumber.Trim()) - 1;
            }

            string isCocurrent = dt.IsCocurrent;
            if (isCocurrent != null && isCocurrent != "")
            {
                // "0" means co-current flow; any other non-empty value selects counter-current.
                if (isCocurrent == "0")
                {
                    rdbCoCurrent.Checked = true;
                }
                else
                {
                    rdbCounter.Checked = true;
                }
            }            

            string dtFluid1 = dt.Fluid1;
            if (dtFluid1 != null && dtFluid1 != "")
            {
                // The saved fluid ID goes through the refrigerant name lookup, then the brine name
                // lookup, then translation into the current language before it is shown.
                dtFluid1 = GetFluidLanguage(query_Bri.getBriName(query_Ref.getRefName(dtFluid1)), Language.CurrentLanguageSystem);
                cbSide1Fluid.Text = dtFluid1;
            }

            dtFluid1 = dt.Fluid2;
            if (dtFluid1!=null && dtFluid1!="")
            {
                dtFluid1 = GetFluidLanguage(query_Bri.getBriName(query_Ref.getRefName(dtFluid1)), Language.CurrentLanguageSystem);
                cbSide2Fluid.Text = dtFluid1;
            }

            string dtPhase1 = dt.Phase1;
            if (dtPhase1!=null && dtPhase1!="")
            {                
                // Phases are stored as resource keys and shown translated into the current
                // language.
                dtPhase1 = resHeat.GetString(dtPhase1, Language.CurrentLanguageSystem);
                cbPhaseSide1.Text = dtPhase1;                
            }
            dtPhase1 = dt.Phase2;
            if (dtPhase1!=null && dtPhase1!="")
            {                
                dtPhase1 = resHeat.GetString(dtPhase1, Language.CurrentLanguageSystem);
                cbPhaseSide2.Text = dtPhase1;
            }

            // These texts are assigned unconditionally, so empty saved values clear the boxes.
            mtbGasPressure1.Text = dt.Pressure1;
            mtbGasPressure2.Text = dt.Pressure2;
            mtbSide1FluidConcentration.Text = dt.Concentration1;
            mtbSide2FluidConcentration.Text = dt.Concentration2;
            mtbLoad.Text = dt.Load;
            mtbMargin.Text = dt.Margin;
            mtbFoulingFactor.Text = dt.Fouling;

            string dtMassFlowRate = dt.IsMassFlowRate1;
            if (dtMassFlowRate != null && dtMassFlowRate != "")
            {
                // The flow rate selection is stored as a resource key and shown localized.
                comboBoxFlowRateSelection1.Text = resHeat.GetString(dtMassFlowRate);
            }
            dtMassFlowRate = dt.IsMassFlowRate2;
            if (dtMassFlowRate != null && dtMassFlowRate != "")
            {
                comboBoxFlowRateSelection2.Text = resHeat.GetString(dtMassFlowRate);
            }           
           
            // Flows, maximum pressure drops and plate count are also assigned unconditionally from
            // the saved job.
            mtbFlowSide1.Text = dt.FlowRate1;
            mtbFlowSide2.Text = dt.FlowRate2;
            mtbPressDrop1.Text = dt.MaxDP1;
            mtbPressDrop2.Text = dt.MaxDP2;
            mtbPlateNumber.Text = dt.PlateNumber;
        }
    }
}
