/*
 * Refreshes the result detail tabs after a row is chosen in the selection grids. UpdateTabControl
 * maps the chosen rows back to the two result lists through the two index helpers, which match on
 * exchanger name. It then picks one result to drive the tabs from dgvSelectIndex. It shows or
 * hides the second selection list and resizes the splitter according to the row's configuration
 * label, and adds or removes each detail tab from flags on that result before calling its
 * UpdateTabControl refresher. It ends by storing a product name on the parent FormMain for saving.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.IO;
using CalculationLibrary;
using System.Collections.Generic;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <param name="reSetSelectedItems">reset the selected items once to recover the first position</param>
        private void UpdateTabControl(bool mcChange, bool messageShow, bool reSetSelectedItems)
        {
            // With no row selected in the first grid the method returns at once, so SelectedResult
            // and every tab keep their earlier state.
            if (DataGridViewSelection.SelectedRows.Count < 1)//the selected result is empty
                return;

            // getSelectedItemIndex falls back to 0, so a row that matches no result maps to the
            // first entry of HeatExchangerResultsList.
            int indexResults = getSelectedItemIndex();
            SelectedResult = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[indexResults];

            // SelectedResult1 is replaced only when the second grid has a selection; otherwise it
            // keeps whatever an earlier call set, possibly null.
            if (DataGridViewSelection1.SelectedRows.Count > 0)
            {
                indexResults = getSelectedItem1Index();
                SelectedResult1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[indexResults];
            }

            // A dgvSelectIndex of 1 lets the first grid's result drive all tab updates below; any
            // other value uses the second grid's result.
            var SelectedResult_Special = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
                SelectedResult_Special = SelectedResult;
            else
                SelectedResult_Special = SelectedResult1;

            //******************
            //update the selection list
            //******************
            bool dataGridViewWidthpre = dgvWidthChange;
            // Cell 1 holds the configuration label, and any label other than "1-1" opens the
            // second list; the previous flag is kept so the splitter moves only when the mode
            // flips.
            if (DataGridViewSelection.SelectedRows[0].Cells[1].Value.ToString() != "1-1")
                dgvWidthChange = true;
            else
                dgvWidthChange = false;

            if (dgvWidthChange)//the width of the data grish should be changed, show the second datagirdview
            {
                splitContainerSelectedList.Panel2Collapsed = false;
                try
                {
                    // The splitter is reset to 320 here or 200 below only on a mode change, so a
                    // splitter dragged by the user stays while rows of the same kind are browsed;
                    // errors from setting it are ignored.
                    if (dataGridViewWidthpre != dgvWidthChange)
                    {
                        splitContainerResults.SplitterDistance = 320;

                    }
                }
                catch { }

                SinglePhaseHeatExchangerResults HeatExchangerResults = new SinglePhaseHeatExchangerResults();
                // sideHotter is true only in performance mode when side 1 is not the hotter side;
                // margin is 0 when the margin box is disabled or empty.
                bool sideHotter = rdbPerformance.Checked && !side1isHotter ? true : false;
                double margin = mtbMargin.Enabled && mtbMargin.Text != "" ? strHelp.stringConverttoDouble(mtbMargin.Text) : 0d;
                // The two selected results are merged and the first entry of the returned
                // collection fills the second selection list.
                HeatExchangerResults = TailorModeObj.TMRatingCalcF2F.Merge2ACResults(SelectedResult, SelectedResult1, false, sideHotter, margin,false)[0];
                UpdateSelectedList2Hex(HeatExchangerResults);
            }
            else
            {
                if (dataGridViewWidthpre != dgvWidthChange)
                {
                    splitContainerResults.SplitterDistance = 200;
                }

                splitContainerSelectedList.Panel2Collapsed = true;
            }

            if (reSetSelectedItems)//reset the selected item and we can recover the selected at the first position
            {
                // selectedReHexNo becomes 2 for an AC2Hex result, else 1; the first list's
                // selection is then restored, and the second list's only when the second result
                // has a name.
                selectedReHexNo = SelectedResult.AC2Hex ? 2 : 1;
                SetSelectedResultsItems(SelectedResult.HeatExchangerName, SelectedResult.grouping, 1);
                if (SelectedResult1 != null && SelectedResult1.HeatExchangerName != "")
                {
                    SetSelectedResultsItems(SelectedResult1.HeatExchangerName, SelectedResult1.grouping, 2);
                }
            }


            string plateType = SelectedResult_Special.PlateType;

            // The warning appears only when mcChange is set, so re-running the update without it
            // does not repeat the message box.
            if (mcChange && plateType.Contains("XB66"))//counter flange gasket is XB66, show the warning
            {
                string aa = resHeat.GetString("WarningCounterFlangeAcc");
                string bb = resHeat.GetString("message");

                System.Windows.Forms.MessageBox.Show(aa, bb,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // DCS results have no MC tab, and the MC refresh further down is skipped for them too.
            if (SelectedResult_Special.isDCS)
            {
                if (TabControlDetails.TabPages.Contains(tabMCResults))
                    TabControlDetails.TabPages.Remove(tabMCResults);
            }
            else
                if (!TabControlDetails.TabPages.Contains(tabMCResults))
                    TabControlDetails.TabPages.Add(tabMCResults);

            //****************************
            // compare the above header bounaries with the limitation
            //****************************
            if (!iseQCalc && !isLoadFileWithSolution)
            {
                // Plate material and thickness from the form are set on the inputs returned by
                // ShallowCopy before the extra properties are computed; eQ calculations and files
                // loaded with a solution skip this step.
                SinglePhaseHeatExchangerInputs ShpheInputs = TailorModeObj.Inputs.ShallowCopy();
                ShpheInputs.plateMaterial = plateMaterial;
                ShpheInputs.plateThickness = plateThickness;
                TailorModeObj.TMRatingCalcF2F.getHeatExchangerPropertiesValueAddition(SelectedResult_Special, ShpheInputs);
            }

            // DM and MC tabs are recalculated only when mcChange is set; other calls leave their
            // contents as they were.
            if (mcChange)
            {
                UpdateTabControlDM();
                if (!SelectedResult_Special.isDCS)
                {
                    UpdateTabControlMC();
                }
            }
            if (SelectedResult_Special.resultHasAcc)
            {
                if (!TabControlDetails.TabPages.Contains(tabAcResults))
                    TabControlDetails.TabPages.Add(tabAcResults);
                UpdateTabControlAccessories();
            }
            else
                TabControlDetails.TabPages.Remove(tabAcResults);

            //***********************
            // Punch
            //***********************
            punchBomPad = new PunchListBOMPAD();
            // The punch list is hidden for XGM050 two-pass mixed groupings unless they use
            // p1passSamePlates, and for XB exchangers unless the app type is "X Dorrevia".
            if (!(plateType.Contains("XGM050") && SelectedResult_Special.Side1PassNumber == 2 && SelectedResult_Special.resultIsMixed && SelectedResult_Special.DENGroupingModeNum != DENGroupingMode.StandardMode) && (AppType == "X Dorrevia" || HeatExchangerType != "XB"))
            {
                // Tabs are added only when missing, so repeated updates never list the punch tab
                // twice.
                if (!TabControlDetails.TabPages.Contains(tabPunchList))
                    TabControlDetails.TabPages.Add(tabPunchList);
                UpdateTabControlPunch();
            }
            else
                TabControlDetails.TabPages.Remove(tabPunchList);
            //***********************
            // BOM, PAD
            //***********************
            frameCode = "";
            if (SelectedResult_Special.resultHasBOM)
            {
                // The BOM tab is shown only for non-standard calculations whose plate type does
                // not start with "TR", yet UpdateTabControlBOM runs whenever the result has BOM
                // data; plateType needs at least two characters here.
                if (!SelectedResult_Special.isstandardCalc && SelectedResult_Special != null && plateType.Substring(0, 2) != "TR")
                {
                    if (!TabControlDetails.TabPages.Contains(tabBOMResults))
                        TabControlDetails.TabPages.Add(tabBOMResults);
                }
                else
                    if (TabControlDetails.TabPages.Contains(tabBOMResults))
                        TabControlDetails.TabPages.Remove(tabBOMResults);
                UpdateTabControlBOM();

                if (SelectedResult_Special != null && plateType.Substring(0, 2) != "TR")
                    UpdateTabControlPunchCode(plateType);
            }
            else
            {
                // Without BOM data the punch plate codes left from an earlier result are cleared.
                if (punchPlateCode != null)
                    punchPlateCode.Clear();

                TabControlDetails.TabPages.Remove(tabBOMResults);
            }

            // The dimension tab is refreshed on every call, whatever the result's flags.
            UpdateTabControlDimension();

            if (SelectedResult_Special.resultHasPAD)
            {
                if (!TabControlDetails.TabPages.Contains(tabPADResults))
                    TabControlDetails.TabPages.Add(tabPADResults);
                UpdateTabControlPAD();
            }
            else
                if (TabControlDetails.TabPages.Contains(tabPADResults))
                    TabControlDetails.TabPages.Remove(tabPADResults);

            //for Save File
            ((FormMain)this.ParentForm).DENActivatedProduct = SelectedResult_Special.resultIsMixed ? //DEN is loaded based on product name
                                                              query_DEN.getProductName(SelectedResult_Special.PlateType, SelectedResult_Special.ChannelType.Substring(0, 1), SelectedResult_Special.Side1PassNumber) : //for mixed groups, using delta channel type
                                                              query_DEN.getProductName(SelectedResult_Special.PlateType, SelectedResult_Special.ChannelType, SelectedResult_Special.Side1PassNumber);

        }
        /// <summary>
        /// Finds the position in HeatExchangerResultsList whose name matches the selected row's
        /// cell 2; for a row whose cell 1 contains "2Hex" the name is read from the next row.
        /// Returns 0 when the list is empty, its first plate type is empty, or nothing matches.
        /// </summary>
        private int getSelectedItemIndex()
        {
            int rowId = 0;
            if (HeatExchangerResultsList.Count > 0 && ((SinglePhaseHeatExchangerResults)HeatExchangerResultsList[0]).PlateType != "")
            {
                int i1 = 0;
                for (int i = 0; i < HeatExchangerResultsList.Count; i++)
                {
                    SinglePhaseHeatExchangerResults HeatExchangerRe = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[i];

                    i1 = DataGridViewSelection.SelectedRows[0].Index;
                    if (!DataGridViewSelection.Rows[i1].Cells[1].Value.ToString().Contains("2Hex"))
                    {
                        if (DataGridViewSelection.Rows[i1].Cells[2].Value.ToString() == HeatExchangerRe.HeatExchangerName)
                        {
                            rowId = i;
                            break;
                        }
                    }
                    else
                    {
                        if (DataGridViewSelection.Rows[i1 + 1].Cells[2].Value.ToString() == HeatExchangerRe.HeatExchangerName)
                        {
                            rowId = i;
                            break;
                        }
                    }
                }
            }
            return rowId;
        }
        /// <summary>
        /// Same lookup for the second grid against HeatExchangerResultsList1, without the "2Hex"
        /// next-row case; returns 0 when nothing matches.
        /// </summary>
        private int getSelectedItem1Index()
        {
            int rowId = 0;
            if (HeatExchangerResultsList1.Count > 0 && ((SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[0]).PlateType != "")
            {
                int i1 = 0;
                for (int i = 0; i < HeatExchangerResultsList1.Count; i++)
                {
                    SinglePhaseHeatExchangerResults HeatExchangerRe = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[i];
                    i1 = DataGridViewSelection1.SelectedRows[0].Index;
                    if (DataGridViewSelection1.Rows[i1].Cells[2].Value.ToString() == HeatExchangerRe.HeatExchangerName)
                    {
                        rowId = i;
                        break;
                    }
                }
            }
            return rowId;
        }
    }
}
