/*
 * Runs one calculation per grid row, with the form's controls as the state shared between grid and
 * engine. A column cursor walks each row's inputs in a fixed order: a user value is pushed into
 * its control, and an empty cell is backfilled from that control and coloured
 * resultTextBoxForeColor, which later runs treat as empty. A failed parse or lookup writes the
 * error text to the row header and skips the row, keeping the controls already set. Otherwise
 * SetHeatExchangerInputs reads the controls, the engine runs, and each result list's first entry
 * goes to SetMultiCalcResultValue and an optional datasheet export.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;
using System.Data.SQLite;
using System.Resources;
using System.Diagnostics;
namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Runs every grid row as its own case. Each input column is either pushed into its form
        /// control or, when empty, filled back from that control. The shared form state is then
        /// calculated and the results are written to the same row. Column order here must match the
        /// grid layout, because the cursor c only moves forward. By the final c++ it has reached
        /// 46, which is where SetMultiCalcResultValue starts writing results.
        /// </summary>
        protected virtual void RunMultiCalcGrid2AC(DataGridView dgv)
        {
            // Every failure inside the loop writes the localized error text to this row's header
            // cell and then continues with the next row. The header is the only place a skipped
            // row is marked, and a successful engine run resets it to an empty string.
            DataGridViewRow row;
            // Kept so that a row's text colour can be restored after it calculates successfully.
            Color dc = dgv.DefaultCellStyle.ForeColor;

            // Declared outside the loop but reassigned for every row that reaches the calculation,
            // so no row reuses the previous row's results.
            SinglePhaseHeatExchangerResults spher1 = null, spher2 = null;


            // Stops one short of Rows.Count, so the last grid row (the new-row placeholder when
            // the grid allows adding rows) is never calculated.
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                // Column cursor, restarted for every row. Each input block reads cell c, and some
                // also c + 1 to c + 3, before moving on. Adding or removing a block therefore
                // shifts every later column and the result start column passed to
                // SetMultiCalcResultValue.
                int c = 0;
                // Holds the trimmed text of the cell currently being parsed. Several blocks reuse
                // it, so its value is only meaningful right after it is assigned.
                string sVal = "";
                // All reads and writes below go through this reference, including the header cell
                // used to mark errors.
                row = dgv.Rows[i];
                // Typed numbers are checked before they go into the text boxes, so a cell that is
                // not a number marks its row as an error and leaves the boxes for the next rows.
                float number;
                // Only the success of int.TryParse is used here. The parsed count itself is
                // discarded, and the text is converted again with Convert.ToInt32 or int.Parse
                // once it has passed the check.
                int count;

                //clean values if readonly
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Read-only cells hold output from an earlier run. Clearing them stops stale
                    // results from being read back as inputs.
                    if (cell.ReadOnly)
                    {
                        // A null value fails the non-empty test used by every input block, so a
                        // cleared cell cannot be read back as typed input. It is later either
                        // backfilled from the form or left empty.
                        cell.Value = null;
                    }
                }


                // The cursor is set to zero again right before the first block, which reads the
                // outlet flag from column 0.
                c = 0;
                //AT CONDITION 
                bool isRealOutletCalc = false;
                // isRealOutletCalc stays false unless column 0 holds "1" in design mode. It is
                // copied into TailorModeObj.Inputs only after the inputs have been built and
                // accepted.
                sVal = "";
                // A cell painted in resultTextBoxForeColor was filled by this method, not typed by
                // the user. Every input test below treats such a cell as empty, so defaults are
                // taken again from the form on each run. The outlet flag is honoured only in
                // design mode; otherwise the cell is forced to "0".
                if (rdbDesign.Checked && row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    // The text is trimmed before the comparison, so " 1 " also counts as "1".
                    sVal = row.Cells[c].Value.ToString().Trim();
                    // Only the exact text "1" counts as true. Any other non-empty value means
                    // false.
                    isRealOutletCalc = (sVal == "1") ? true : false;
                }
                else { row.Cells[c].Value = "0"; row.Cells[c].Style.ForeColor = resultTextBoxForeColor; }


                // Column 1 holds the standard-part flag. It is applied before the channel-count
                // block, which tests checkBoxStandardPN to decide whether channel counts are
                // turned into a plate number.
                c++;
                //AAK STANDARD PRODUCT
                bool IsAAKStandardProduct;

                // This is the same emptiness rule used throughout: a null value, a blank after
                // trimming, or a cell painted in the filled colour all count as no input.
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    sVal = row.Cells[c].Value.ToString().Trim();
                    // For example, "1" gives true, while "0", "yes" or "true" all give false.
                    IsAAKStandardProduct = (sVal == "1") ? true : false;
                    // If the standard-part checkbox is locked, the form's setting wins. A cell
                    // that disagrees is overwritten, and the header colour marks the row as
                    // adjusted.
                    if (checkBoxStandardPN.Enabled)
                        checkBoxStandardPN.Checked = IsAAKStandardProduct;
                    else if (!checkBoxStandardPN.Enabled && checkBoxStandardPN.Checked)
                    {
                        // The checkbox is locked and checked. A cell holding anything other than
                        // "1" is rewritten to "1", and a "1" cell already agrees and is left
                        // alone. The cell keeps its own colour, so the rewritten value is read as
                        // user input on the next run.
                        if (!IsAAKStandardProduct)
                        {
                            row.Cells[c].Value = "1";
                            row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        }
                    }                    
                    else
                    {
                        // The checkbox is locked and unchecked. It is set off explicitly, and a
                        // "1" cell is rewritten to "0" with only the header recoloured.
                        checkBoxStandardPN.Checked = false;
                        if (IsAAKStandardProduct)
                        {
                            row.Cells[c].Value = "0";
                            row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                }
                else
                {
                    // Empty cell: records the current checkbox state as "1" or "0".
                    string standardPN = "1";
                    if (!checkBoxStandardPN.Checked)
                        standardPN = "0";
                    // The written value is painted as filled. On the next run it is therefore
                    // ignored, and the checkbox state at that time is written again.
                    row.Cells[c].Value = standardPN;
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }


                // Column 2 holds the mixed-channel flag, using the same "1" rule as the columns
                // before it.
                c++;
                //MIXED CHANNEL ALLOW
                bool IsMixedChAllowed;
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    sVal = row.Cells[c].Value.ToString().Trim();
                    // With the checkbox disabled, only a request for mixed channels is an error. A
                    // "0" or any other value is accepted and leaves the checkbox unchanged.
                    IsMixedChAllowed = (sVal == "1") ? true : false;
                    // When mixed channels are requested but the option is disabled, the header
                    // shows the error text and the row is skipped.
                    if (checkBoxMixedAllowed.Enabled)
                        checkBoxMixedAllowed.Checked = IsMixedChAllowed;
                    else if (IsMixedChAllowed)
                    {
                        // The skip happens before the flow, connection, model, configuration and
                        // fluid columns are read. Those controls keep their values from earlier
                        // rows, and the cells are not backfilled for this row.
                        row.HeaderCell.Value = resHeat.GetString("error");
                        row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        continue;
                    }
                }
                else
                {
                    string mixedChannel = "0";
                    // The backfill mirrors the checkbox as "1" or "0", even when the checkbox is
                    // disabled.
                    if (checkBoxMixedAllowed.Checked)
                        mixedChannel = "1";
                    row.Cells[c].Value = mixedChannel;
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                // Column 3 holds the flow arrangement.
                c++;
                //COUNTER / CO-CURRENT
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    sVal = row.Cells[c].Value.ToString().Trim();
                    // "1" selects co-current flow and anything else selects counter-current. Both
                    // radio buttons are set explicitly so neither keeps a stale state.
                    bool rdbCoVal = (sVal == "1") ? true : false;
                    rdbCoCurrent.Checked = rdbCoVal;
                    rdbCounter.Checked = !rdbCoVal;
                }
                else
                {
                    // The backfill writes "1" only when co-current is checked. With neither radio
                    // button checked it writes "0", the same as counter-current.
                    string rdbCo = "0";
                    if (rdbCoCurrent.Checked)
                        rdbCo = "1";
                    row.Cells[c].Value = rdbCo;
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                // Column 4 holds the units connection mode, stored as "1" or "0" rather than as
                // the combo box index.
                c++;
                //CONNECTION MODE
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    sVal = row.Cells[c].Value.ToString().Trim();
                    // "1" maps to connection-mode index 0, anything else to index 1. The backfill
                    // below uses the same mapping in reverse.
                    bool cbConnSeries = (sVal == "1") ? true : false;
                    // For example, "1" selects index 0, while "0", "2" or any other text selects
                    // index 1.
                    if (cbConnSeries)
                        cbUnitsConnectionMode.SelectedIndex = 0;
                    else
                        cbUnitsConnectionMode.SelectedIndex = 1;
                }
                else
                {
                    // A SelectedIndex of -1, meaning nothing is selected, is written as "0", the
                    // same as index 1.
                    row.Cells[c].Value = (cbUnitsConnectionMode.SelectedIndex == 0) ? "1" : "0";
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                // Column 5 holds the number of units.
                c++;
                //UNIT NUMBER
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && cbUnitNumber.Items.Contains(row.Cells[c].Value) && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    // Items.Contains compares the cell's object with the list items, so the cell
                    // must hold an equal object. The same digits stored as a different type do not
                    // match.
                    cbUnitNumber.Text = row.Cells[c].Value.ToString().Trim();

                }
                else
                {
                    // This branch is also reached when the typed value is not in the list. Unlike
                    // the model and fluid columns, an unknown unit number is not an error. It is
                    // replaced by the current selection without any mark on the row.
                    row.Cells[c].Value = cbUnitNumber.SelectedItem;
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                // Column 6 holds the first exchanger model.
                c++;
                //PREFERRED MODEL
                if (row.Cells[c].Value != null && row.Cells[c].Style.ForeColor != resultTextBoxForeColor && row.Cells[c].Value.ToString().Trim().Length > 0)
                {
                    bool isHeatExchangerFound = false;
                    // The name is compared without trimming, so it must match the node text
                    // exactly, including any spaces.
                    string HeatExchangerName = row.Cells[c].Value.ToString();
                    // Exchanger names sit one level below the series nodes. The search stops at
                    // the first node whose text matches exactly, which is case-sensitive.
                    for (int series = 0; series < treeViewHeatExchanger.Nodes.Count; series++)
                    {
                        foreach (TreeNode node in treeViewHeatExchanger.Nodes[series].Nodes)
                        {
                            string heatExchangerName = node.Text;
                            if (heatExchangerName == HeatExchangerName)
                            {
                                // The tree selection stays on this node after the row is done, and
                                // later rows start from it.
                                treeViewHeatExchanger.SelectedNode = node;
                                isHeatExchangerFound = true;
                                break;
                            }
                        }
                        // Leaves the outer series loop as soon as the inner loop has found a node.
                        if (isHeatExchangerFound == true)
                            break;
                    }

                    if (isHeatExchangerFound == true)
                    {
                        // Reduces the model list to the single requested model, so the calculation
                        // is restricted to that exchanger.
                        cbHeatExchanger.Items.Clear();
                        // With the list holding only this name, later rows whose model cell is
                        // empty are backfilled with it too, because they read
                        // cbHeatExchanger.SelectedItem.
                        cbHeatExchanger.Items.Add(HeatExchangerName);
                        cbHeatExchanger.SelectedIndex = 0;
                    }
                    else
                    {
                        // Marks the row. The tree selection and the cbHeatExchanger list are left
                        // as they were before this row.
                        row.HeaderCell.Value = resHeat.GetString("error");
                        row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        // An unknown model skips the rest of this row. No later columns are filled
                        // and no calculation runs, but the next row still runs.
                        continue;
                    }
                }
                else
                {
                    // The backfilled name is whatever cbHeatExchanger currently holds, which may
                    // be a model fixed by an earlier row.
                    row.Cells[c].Value = cbHeatExchanger.SelectedItem;
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }


                // Column 7 holds the second exchanger model, which is searched in
                // treeViewHeatExchanger2.
                c++;
                //PREFERRED MODEL 2
                if (row.Cells[c].Value != null && row.Cells[c].Style.ForeColor != resultTextBoxForeColor && row.Cells[c].Value.ToString().Trim().Length > 0)
                {
                    // A non-empty second model switches the form to the two-exchanger layout
                    // before the second tree is searched.
                    checkBoxConfig2AC2HEX.Checked = true;
                    // Clearing the one-exchanger option while setting the two-exchanger option
                    // leaves only the two-exchanger layout checked.
                    checkBoxConfig2AC1HEX.Checked = false;
                    bool isHeatExchangerFound = false;
                    string HeatExchangerName = row.Cells[c].Value.ToString();
                    // Uses the same exact, case-sensitive search as the first model, at the second
                    // level of the second tree.
                    for (int series = 0; series < treeViewHeatExchanger2.Nodes.Count; series++)
                    {
                        foreach (TreeNode node in treeViewHeatExchanger2.Nodes[series].Nodes)
                        {
                            string heatExchangerName = node.Text;
                            if (heatExchangerName == HeatExchangerName)
                            {
                                treeViewHeatExchanger2.SelectedNode = node;
                                isHeatExchangerFound = true;
                                break;
                            }
                        }
                        if (isHeatExchangerFound == true)
                            break;
                    }

                    if (isHeatExchangerFound == true)
                    {
                        cbHeatExchanger2.Items.Clear();
                        // Once the list holds this name, cbHeatExchanger2.Text is non-empty. Later
                        // blocks use that text to decide whether a second exchanger is present.
                        cbHeatExchanger2.Items.Add(HeatExchangerName);
                        cbHeatExchanger2.SelectedIndex = 0;
                    }
                    else
                    {
                        // An unknown second model skips the row after the layout checkboxes have
                        // already been switched to two exchangers. Those checkboxes stay switched
                        // for the next row.
                        row.HeaderCell.Value = resHeat.GetString("error");
                        row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        continue;
                    }
                }
                else
                {
                    // With no second model given, the second-model column is filled only when the
                    // form is already in the two-exchanger layout. It copies the first exchanger's
                    // selection.
                    if (checkBoxConfig2AC2HEX.Checked && !checkBoxConfig2AC1HEX.Checked)
                    {
                        row.Cells[c].Value = cbHeatExchanger.SelectedItem;
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }


                // Column 8 holds the first exchanger's plate configuration. The two flags below
                // stay false unless an exact LH, HM or ML pair is applied while the mixed option
                // is enabled. Both flags are passed to getPlatenumfromChnum later.
                c++;
                //CONFIGURATION PLATES
                bool IsMixedChTypeUsedH1 = false;
                bool isLH = false;
                // Plate configuration is read only when the first type selector is enabled.
                // Otherwise the cell just mirrors the form.
                if (cbConfigHEX1Side1Type1.Enabled)
                {
                    // A typed code is tried in this order: exact pair, other mixed-letter pair,
                    // Auto, then single listed type. The first match wins, and a code that matches
                    // none of them is an error.
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        sVal = row.Cells[c].Value.ToString().Trim();

                        // When neither the mixed nor the asymmetric option is enabled, a pair such
                        // as "LH" skips this branch and fails the enabled test of the mixed-letter
                        // branch. It then ends in the error branch unless it contains the Auto
                        // text or is itself a Type1 item.
                        if (rdbConfigMixedChType.Enabled || rdbConfigAsyChType.Enabled)
                        {
                            // A two-letter code is split into a first and a second plate type. For
                            // example, "LH" gives "L" for Type1 and "H" for Type2. Both letters
                            // must exist in their lists. The same pair is applied to side 1 and
                            // side 2.
                            if (sVal == "LH" || sVal == "HM" || sVal == "ML")
                            {
                                // For "HM", "H" must be in the Type1 list and "M" in the Type2
                                // list. If either is missing, parsing falls through to the
                                // mixed-letter test below.
                                if (cbConfigHEX1Side1Type1.Items.Contains(sVal.Substring(0, 1)) && cbConfigHEX1Side1Type2.Items.Contains(sVal.Substring(1)))
                                {
                                    // When both options are enabled, the mixed channel type is
                                    // chosen. The asymmetric type is used only when the mixed
                                    // option is disabled.
                                    if (rdbConfigMixedChType.Enabled)
                                    {
                                        IsMixedChTypeUsedH1 = true;
                                        // isLH is passed on, together with the mixed flag, to the
                                        // plate-number lookup from channel counts further down.
                                        if (sVal == "LH")
                                            isLH = true;
                                        rdbConfigMixedChType.Checked = true;
                                    }
                                    else if (rdbConfigAsyChType.Enabled)
                                        rdbConfigAsyChType.Checked = true;

                                    // The same types are written to side 1 and side 2, so both
                                    // sides of the first exchanger match after this branch.
                                    cbConfigHEX1Side1Type1.SelectedItem = sVal.Substring(0, 1);
                                    cbConfigHEX1Side2Type1.SelectedItem = sVal.Substring(0, 1);
                                    cbConfigHEX1Side1Type2.SelectedItem = sVal.Substring(1);
                                    cbConfigHEX1Side2Type2.SelectedItem = sVal.Substring(1);
                                    // Skips the generic and single-letter parsing below, because
                                    // the pair is already applied.
                                    goto NextPlateConfig1;
                                }
                            }
                        }
                        // Any other string containing two different letters from H, L and M is
                        // tried as an asymmetric pair. It uses the same first-letter and
                        // remaining-text split.
                        if ((sVal.Contains("H") && (sVal.Contains("L") || sVal.Contains("M"))) || (sVal.Contains("L") && sVal.Contains("M")))
                        {
                            // For "HLM", "H" goes to Type1, and "LM" must itself be a Type2 item.
                            // Otherwise this branch is skipped, and the Auto and single-type tests
                            // follow. Those end in the error branch unless "HLM" contains the Auto
                            // text or is a Type1 item.
                            if (rdbConfigAsyChType.Enabled && cbConfigHEX1Side1Type1.Items.Contains(sVal.Substring(0, 1)) && cbConfigHEX1Side1Type2.Items.Contains(sVal.Substring(1)))
                            {
                                rdbConfigAsyChType.Checked = true;
                                cbConfigHEX1Side1Type1.SelectedItem = sVal.Substring(0, 1);
                                cbConfigHEX1Side2Type1.SelectedItem = sVal.Substring(0, 1);
                                cbConfigHEX1Side1Type2.SelectedItem = sVal.Substring(1);
                                cbConfigHEX1Side2Type2.SelectedItem = sVal.Substring(1);
                                goto NextPlateConfig1;
                            }
                        }
                        // The localized "Auto" text selects the first entry of every enabled type
                        // list.
                        if (sVal.Contains(resHeat.GetString("Auto")))
                        {
                            // Each pair of lists is reset only when its side-1 list is enabled and
                            // has items. The side-2 list is set to index 0 along with it, without
                            // checks of its own.
                            if (cbConfigHEX1Side1Type1.Enabled && cbConfigHEX1Side1Type1.Items.Count > 0)
                            {
                                cbConfigHEX1Side1Type1.SelectedIndex = 0;
                                cbConfigHEX1Side2Type1.SelectedIndex = 0;
                            }
                            if (cbConfigHEX1Side1Type2.Enabled && cbConfigHEX1Side1Type2.Items.Count > 0)
                            {
                                cbConfigHEX1Side1Type2.SelectedIndex = 0;
                                cbConfigHEX1Side2Type2.SelectedIndex = 0;
                            }
                        }
                        else if (cbConfigHEX1Side1Type1.Items.Contains(sVal))
                        {
                            // A single listed type goes to Type1 on both sides. Type2 takes the
                            // same value only when its list is enabled and contains it. Otherwise
                            // Type2 keeps its previous selection, which may be a second letter set
                            // by an earlier row.
                            cbConfigHEX1Side1Type1.SelectedItem = sVal;
                            cbConfigHEX1Side2Type1.SelectedItem = sVal;
                            if (cbConfigHEX1Side1Type2.Enabled && cbConfigHEX1Side1Type2.Items.Contains(sVal))
                            {
                                cbConfigHEX1Side1Type2.SelectedItem = sVal;
                                cbConfigHEX1Side2Type2.SelectedItem = sVal;
                            }
                        }
                        else
                        {
                            // A value that matches none of the accepted forms marks the row as an
                            // error and skips it.
                            row.HeaderCell.Value = resHeat.GetString("error");
                            row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                            continue;
                        }
                    }
                    else
                    {
                        // An empty cell with the selector enabled is backfilled only when the
                        // Type1 list has items. With an empty list the cell stays empty and is not
                        // recoloured.
                        if (cbConfigHEX1Side1Type1.Items.Count > 0)
                        {
                            // The backfilled code joins both types only when they differ. For
                            // example, L with H gives "LH", while H with H gives "H".
                            if (cbConfigHEX1Side1Type2.Enabled && cbConfigHEX1Side1Type2.Items.Count > 0 && cbConfigHEX1Side1Type1.Text != cbConfigHEX1Side1Type2.Text)
                                row.Cells[c].Value = cbConfigHEX1Side1Type1.SelectedItem.ToString() + cbConfigHEX1Side1Type2.SelectedItem.ToString();
                            else
                                row.Cells[c].Value = cbConfigHEX1Side1Type1.SelectedItem;
                            row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                }
                else
                {
                    // The selector is disabled here, so the cell only shows the current
                    // configuration. The header colour is the one recolored, not the cell.
                    row.Cells[c].Value = (cbConfigHEX1Side1Type1.Text != cbConfigHEX1Side1Type2.Text) ? cbConfigHEX1Side1Type1.Text + cbConfigHEX1Side1Type2.Text : cbConfigHEX1Side1Type1.Text;
                    row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                }
            // The two pair branches jump here to skip the Auto and single-type parsing. Normal
            // flow also arrives here after every other branch that does not skip the row.
            NextPlateConfig1:


                c++;
                //CONFIGURATION PLATES 2                
                bool IsMixedChTypeUsedH2 = false;
                // These are the second-exchanger counterparts of the flags above. They are used
                // only by the second channel-count block.
                bool isLH2 = false;
                // Column 9 holds the second exchanger's plate configuration. Unlike for the first
                // exchanger, the test for a typed value comes before the enabled check.
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    // The second exchanger's configuration matters only when a second model is
                    // selected. Without one, the cell is emptied.
                    if (cbHeatExchanger2.Text != "")
                    {
                        // With the selector disabled, a typed value is replaced by the form's
                        // current configuration, and only the header is recoloured.
                        if (cbConfigHEX2Side1Type1.Enabled)
                        {
                            sVal = row.Cells[c].Value.ToString().Trim();
                            // In this path the second exchanger accepts pairs only when mixed
                            // channel type is enabled. There is no asymmetric branch as there is
                            // for the first exchanger.
                            if (rdbConfigMixedChType.Enabled)
                            {
                                // Only these three exact codes are treated as pairs for the second
                                // exchanger.
                                if (sVal == "LH" || sVal == "HM" || sVal == "ML")
                                {
                                    if (cbConfigHEX2Side1Type1.Items.Contains(sVal.Substring(0, 1)) && cbConfigHEX2Side1Type2.Items.Contains(sVal.Substring(1)))
                                    {
                                        if (rdbConfigMixedChType.Enabled)
                                        {
                                            // isLH2 is set only for "LH". "HM" and "ML" still mark
                                            // the mixed type but leave it false.
                                            IsMixedChTypeUsedH2 = true;
                                            if (sVal == "LH")
                                                isLH2 = true;

                                            rdbConfigMixedChType.Checked = true;
                                        }
                                        // The pair is applied to both sides, as for the first
                                        // exchanger.
                                        cbConfigHEX2Side1Type1.SelectedItem = sVal.Substring(0, 1);
                                        cbConfigHEX2Side2Type1.SelectedItem = sVal.Substring(0, 1);
                                        cbConfigHEX2Side1Type2.SelectedItem = sVal.Substring(1);
                                        cbConfigHEX2Side2Type2.SelectedItem = sVal.Substring(1);
                                        goto NextPlateConfig2;
                                    }
                                }
                            }
                            // Unlike the first exchanger, an unrecognised value here is not
                            // flagged as an error. The form keeps its previous selection.
                            if (sVal.Contains(resHeat.GetString("Auto")))
                            {
                                // Auto resets the second exchanger's lists under the same enabled
                                // and item-count rules as for the first.
                                if (cbConfigHEX2Side1Type1.Enabled && cbConfigHEX2Side1Type1.Items.Count > 0)
                                {
                                    cbConfigHEX2Side1Type1.SelectedIndex = 0;
                                    cbConfigHEX2Side2Type1.SelectedIndex = 0;
                                }
                                if (cbConfigHEX2Side1Type2.Enabled && cbConfigHEX2Side1Type2.Items.Count > 0)
                                {
                                    cbConfigHEX2Side1Type2.SelectedIndex = 0;
                                    cbConfigHEX2Side2Type2.SelectedIndex = 0;
                                }
                            }
                            else if (cbConfigHEX2Side1Type1.Enabled && cbConfigHEX2Side1Type1.Items.Contains(sVal))
                            {
                                // A single type sets only Type1 here. The second exchanger's Type2
                                // lists keep their previous selection.
                                cbConfigHEX2Side1Type1.SelectedItem = sVal;
                                cbConfigHEX2Side2Type1.SelectedItem = sVal;
                            }
                        }
                        else
                        {
                            row.Cells[c].Value = (cbConfigHEX2Side1Type1.Text != cbConfigHEX2Side1Type2.Text) ? cbConfigHEX2Side1Type1.Text + cbConfigHEX2Side1Type2.Text : cbConfigHEX2Side1Type1.Text;
                            row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        // The typed configuration is dropped because no second model is selected.
                        // The cell's colour is not changed.
                        row.Cells[c].Value = "";
                    }
                }
                else if (cbHeatExchanger2.Text != "")
                {
                    // An empty cell is backfilled only when a second model is selected. Otherwise
                    // it stays empty.
                    row.Cells[c].Value = (cbConfigHEX2Side1Type1.Text != cbConfigHEX2Side1Type2.Text) ? cbConfigHEX2Side1Type1.Text + cbConfigHEX2Side1Type2.Text : cbConfigHEX2Side1Type1.Text;
                    row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                }
            // Jump target for the second exchanger's pair branch. Execution continues with the
            // channel counts.
            NextPlateConfig2:


                c++;
                //NUMBER OF CHANNELS PRODUCT 1.1
                string CHH1 = "";
                string CHH1S = "";
                string CHM1 = "";
                string CHM1S = "";
                // Four channel-count cells in order: side 1 type 1, side 2 type 1, side 1 type 2,
                // side 2 type 2. Empty means the value was not given.
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    CHH1 = row.Cells[c].Value.ToString();
                // Each cell is checked on its own, so any of the four may be given without the
                // others. An empty or filled cell leaves its string empty.
                if (row.Cells[c + 1].Value != null && row.Cells[c + 1].Value.ToString().Trim().Length > 0 && row.Cells[c + 1].Style.ForeColor != resultTextBoxForeColor)
                    CHH1S = row.Cells[c + 1].Value.ToString();
                if (row.Cells[c + 2].Value != null && row.Cells[c + 2].Value.ToString().Trim().Length > 0 && row.Cells[c + 2].Style.ForeColor != resultTextBoxForeColor)
                    CHM1 = row.Cells[c + 2].Value.ToString();
                if (row.Cells[c + 3].Value != null && row.Cells[c + 3].Value.ToString().Trim().Length > 0 && row.Cells[c + 3].Style.ForeColor != resultTextBoxForeColor)
                    CHM1S = row.Cells[c + 3].Value.ToString();

                // The cursor is at column 10 here, so the first exchanger's counts are cells 10 to
                // 13. Only a typed side-1 type-1 count starts this path. If it is blank, that box
                // is copied back instead.
                if (CHH1 != "")
                {
                    // With standard parts in rating mode, channel counts are not entered directly.
                    // They are turned into a plate number, and that product number is selected in
                    // cbPlateNumber.
                    if (checkBoxStandardPN.Checked && !rdbDesign.Checked)
                    {
                        // Stays {0, 0} when the lookup below is skipped, and those zeros are then
                        // passed to getPlateTypeNpeQ.
                        int[] PN_CHOFFICIAL = new int[2];
                        // The model and first plate type come from the controls, so they reflect
                        // the model and configuration columns applied earlier in this row.
                        string HEModel = cbHeatExchanger.Text;
                        // One fluid per pass when a second exchanger is present, otherwise two.
                        int NumberFluidPP = cbHeatExchanger2.Text != "" ? 1 : 2;
                        string PlateConf = cbConfigHEX1Side1Type1.Text;
                        string sproductName = query_DEN.getProductName(HEModel, PlateConf, NumberFluidPP);//using this, we don't need to get the plate material at this order
                        // Type-2 counts default to 0 when not given. Unlike the side-2 type-1
                        // count, they are not copied from another cell.
                        int CH_H = 0;
                        int CH_H_S = 0;
                        int CH_M = 0;
                        int CH_M_S = 0;
                        // Every count is checked with int.TryParse before Convert.ToInt32 runs. A
                        // non-integer in any of the four cells abandons the row before any lookup.
                        if (CHH1 != "" && !int.TryParse(CHH1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        if (CHH1 != "")
                            CH_H = Convert.ToInt32(CHH1);
                        if (CHH1S != "" && !int.TryParse(CHH1S, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        if (CHH1S != "")
                            CH_H_S = Convert.ToInt32(CHH1S);
                        else
                        {
                            // A missing side 2 count copies side 1. For example, 20 and empty
                            // become 20 and 20. The copy is written back and coloured as a filled
                            // value.
                            CH_H_S = CH_H;
                            row.Cells[c + 1].Value = int.Parse(CH_H_S.ToString());
                            row.Cells[c + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                        if (CHM1 != "" && !int.TryParse(CHM1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        if (CHM1 != "")
                            CH_M = Convert.ToInt32(CHM1);
                        if (CHM1S != "" && !int.TryParse(CHM1S, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        if (CHM1S != "")
                            CH_M_S = Convert.ToInt32(CHM1S);

                        // The lookup runs only when both type-1 counts are positive. Otherwise
                        // PN_CHOFFICIAL keeps its zero-filled default.
                        if (CH_H > 0 && CH_H_S > 0)
                            PN_CHOFFICIAL = TailorModeObj.TMFuncGetPlateOrCh.getPlatenumfromChnum(HEModel, CH_H, CH_H_S, CH_M, CH_M_S, NumberFluidPP, IsMixedChTypeUsedH1, isLH);

                        int[] productValue = new int[2];
                        // The derived plate pair and the form-level values passed with it produce
                        // a two-entry product value. Only these two entries are used to build the
                        // plate-number text below.
                        productValue = query_DEN.getPlateTypeNpeQ(false, appID, HeatExchangerType, sproductName, PN_CHOFFICIAL[0], PN_CHOFFICIAL[1], allowAsyPlate, conSize, deConcept, conType, maxOpress, plateMaterial);
                        // With a zero second entry the text is just the first number. For example,
                        // {40, 0} gives "40".
                        string productPN = productValue[0].ToString();
                        // A non-zero second value gives a composite plate number. For example,
                        // {40, 12} becomes "40/12". For the LH configuration of XB51 it becomes
                        // "40H12L" instead.
                        if (productValue[1] != 0)
                        {
                            // The H and L form is used only when the configuration is "LH" and the
                            // model is "XB51". Any other combination uses the slash form.
                            if (PlateConf == "LH" && HEModel == "XB51")
                            {
                                productPN = productPN + "H" + productValue[1].ToString() + "L";
                            }
                            else productPN = productPN + "/" + productValue[1].ToString();
                        }
                        // The text is set only if the composed plate number is already a listed
                        // item. An unlisted value flags the row as an error and skips it.
                        if (cbPlateNumber.Items.Contains(productPN))
                            cbPlateNumber.Text = productPN;
                        else
                        {
                            // The text is composed rather than picked from the list. A plate
                            // number the list does not hold therefore stops the row here.
                            row.HeaderCell.Value = resHeat.GetString("error");
                            row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                            continue;
                        }
                    }
                    else if (mtbConfigHEX1Side1Ch1.Enabled)
                    {
                        // Direct-entry path for the first count. It is used when the standard-part
                        // route does not apply and the box is enabled.
                        if (!int.TryParse(CHH1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbConfigHEX1Side1Ch1.Text = CHH1;
                        // The cell is reparsed from the control text, so it holds an int rather
                        // than a string afterwards.
                        row.Cells[c].Value = int.Parse(mtbConfigHEX1Side1Ch1.Text.ToString());
                    }
                    else
                    {
                        // With the box disabled, a typed count is discarded. Painting the emptied
                        // cell as filled keeps it from being read as input later.
                        row.Cells[c].Value = "";
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else if (mtbConfigHEX1Side1Ch1.Text != "" && mtbConfigHEX1Side1Ch1.ForeColor != resultTextBoxForeColor)
                {
                    // A blank cell is backfilled only when the box has text that is not painted in
                    // the filled colour. A value the form itself marked as filled is not copied
                    // into the grid.
                    row.Cells[c].Value = int.Parse(mtbConfigHEX1Side1Ch1.Text.ToString());
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }
                // The per-side and type-2 counts are pushed to the form only when channel counts
                // are entered directly, meaning no standard part or design mode.
                if (!checkBoxStandardPN.Checked || rdbDesign.Checked)
                {

                    // Cell c + 1 holds the side-2 type-1 count. It follows the same three cases:
                    // typed and enabled, typed and disabled, or blank and backfilled.
                    if (CHH1S != "")
                    {
                        if (mtbConfigHEX1Side2Ch1.Enabled)
                        {
                            if (!int.TryParse(CHH1S, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            mtbConfigHEX1Side2Ch1.Text = CHH1S;
                            row.Cells[c + 1].Value = int.Parse(mtbConfigHEX1Side2Ch1.Text.ToString());
                        }
                        else
                        {
                            row.Cells[c + 1].Value = "";
                            row.Cells[c + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else if (mtbConfigHEX1Side2Ch1.Text != "" && mtbConfigHEX1Side2Ch1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c + 1].Value = int.Parse(mtbConfigHEX1Side2Ch1.Text.ToString());
                        row.Cells[c + 1].Style.ForeColor = resultTextBoxForeColor;
                    }

                    if (CHM1 != "")
                    {
                        // A type-2 count equal to the type-1 count is only copied into its box.
                        // Other type-2 values are taken only when the asymmetric or mixed option
                        // is enabled.
                        if (CHM1 != CHH1)
                        {
                            // For example, 20 for type 1 and 24 for type 2 is accepted only when
                            // the box and the asymmetric or mixed option are enabled. Otherwise
                            // the cell is emptied.
                            if (mtbConfigHEX1Side1Ch2.Enabled && (rdbConfigAsyChType.Enabled || rdbConfigMixedChType.Enabled))
                            {
                                if (!int.TryParse(CHM1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                                mtbConfigHEX1Side1Ch2.Text = CHM1;
                                row.Cells[c + 2].Value = int.Parse(mtbConfigHEX1Side1Ch2.Text.ToString());
                            }
                            else
                            {
                                row.Cells[c + 2].Value = "";
                                row.Cells[c + 2].Style.ForeColor = resultTextBoxForeColor;
                            }
                        }
                        else if (mtbConfigHEX1Side1Ch2.Enabled)
                        {
                            // Equal counts are copied into the type-2 box without a TryParse check
                            // of their own, and the cell keeps its typed value. For example, 20
                            // and 20 writes "20".
                            mtbConfigHEX1Side1Ch2.Text = CHM1;
                        }
                    }
                    else if (mtbConfigHEX1Side1Ch2.Text != "" && mtbConfigHEX1Side1Ch2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c + 2].Value = int.Parse(mtbConfigHEX1Side1Ch2.Text.ToString());
                        row.Cells[c + 2].Style.ForeColor = resultTextBoxForeColor;
                    }
                    if (CHM1S != "")
                    {
                        // The second type-2 count is pushed if either type-2 count differs from
                        // its type-1 counterpart. An equal pair is only copied into its box.
                        if ((CHM1 != CHH1 || CHM1S != CHH1S))
                        {
                            // This test has no else branch. When the box or both options are
                            // disabled, a differing typed value stays in the cell and is not
                            // pushed to the form.
                            if (mtbConfigHEX1Side2Ch2.Enabled && (rdbConfigAsyChType.Enabled || rdbConfigMixedChType.Enabled))
                            {
                                if (!int.TryParse(CHM1S, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                                mtbConfigHEX1Side2Ch2.Text = CHM1S;
                                row.Cells[c + 3].Value = int.Parse(mtbConfigHEX1Side2Ch2.Text.ToString());
                            }
                        }
                        else if (mtbConfigHEX1Side2Ch2.Enabled)
                        {
                            // An equal pair is copied into the box directly. For example, type-1
                            // counts 20 and 22 with type-2 counts 20 and 22.
                            mtbConfigHEX1Side2Ch2.Text = CHM1S;
                        }
                    }
                    else if (mtbConfigHEX1Side2Ch2.Text != "" && mtbConfigHEX1Side2Ch2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c + 3].Value = int.Parse(mtbConfigHEX1Side2Ch2.Text.ToString());
                        row.Cells[c + 3].Style.ForeColor = resultTextBoxForeColor;
                    }
                }

                // Moves past all four channel columns of the first exchanger.
                c += 4;


                //NUMBER OF CHANNELS PRODUCT 1.2
                CHH1 = "";
                CHH1S = "";
                CHM1 = "";
                CHM1S = "";
                // The cursor is at column 14, so the second exchanger's four counts are cells 14
                // to 17, in the same order as the first exchanger's.
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    CHH1 = row.Cells[c].Value.ToString();
                if (row.Cells[c + 1].Value != null && row.Cells[c + 1].Value.ToString().Trim().Length > 0 && row.Cells[c + 1].Style.ForeColor != resultTextBoxForeColor)
                    CHH1S = row.Cells[c + 1].Value.ToString();
                if (row.Cells[c + 2].Value != null && row.Cells[c + 2].Value.ToString().Trim().Length > 0 && row.Cells[c + 2].Style.ForeColor != resultTextBoxForeColor)
                    CHM1 = row.Cells[c + 2].Value.ToString();
                if (row.Cells[c + 3].Value != null && row.Cells[c + 3].Value.ToString().Trim().Length > 0 && row.Cells[c + 3].Style.ForeColor != resultTextBoxForeColor)
                    CHM1S = row.Cells[c + 3].Value.ToString();

                // Same rules as for the first exchanger, applied to the second. Without a second
                // model, all four of its cells are emptied.
                if (cbHeatExchanger2.Text != "")
                {
                    // cbHeatExchanger2.Text reflects either a second model typed in column 7 of
                    // this row or a selection left by an earlier row.
                    if (CHH1 != "")
                    {
                        if (checkBoxStandardPN.Checked && !rdbDesign.Checked)
                        {
                            int[] PN_CHOFFICIAL = new int[2];
                            string HEModel = cbHeatExchanger2.Text;
                            // The second exchanger always uses one fluid per pass.
                            int NumberFluidPP = 1;
                            // The configuration comes from the second exchanger's Type1 selector,
                            // which column 9 sets.
                            string PlateConf = cbConfigHEX2Side1Type1.Text;
                            string sproductName = query_DEN.getProductName(HEModel, PlateConf, NumberFluidPP);//using this, we don't need to get the plate material at this order
                            int CH_H = 0;
                            int CH_H_S = 0;
                            int CH_M = 0;
                            int CH_M_S = 0;
                            // Same validation as for the first exchanger. Any non-integer count
                            // abandons the row.
                            if (CHH1 != "" && !int.TryParse(CHH1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            if (CHH1 != "")
                                CH_H = Convert.ToInt32(CHH1);
                            if (CHH1S != "" && !int.TryParse(CHH1S, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            if (CHH1S != "")
                                CH_H_S = Convert.ToInt32(CHH1S);
                            else
                            {
                                // As for the first exchanger, a missing side-2 count copies side 1
                                // and is written back as a filled value.
                                CH_H_S = CH_H;
                                row.Cells[c + 1].Value = int.Parse(CH_H_S.ToString());
                                row.Cells[c + 1].Style.ForeColor = resultTextBoxForeColor;
                            }
                            if (CHM1 != "" && !int.TryParse(CHM1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            if (CHM1 != "")
                                CH_M = Convert.ToInt32(CHM1);
                            if (CHM1S != "" && !int.TryParse(CHM1S, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            if (CHM1S != "")
                                CH_M_S = Convert.ToInt32(CHM1S);

                            // The mixed and LH flags from the second configuration column are used
                            // here, not those of the first exchanger.
                            if (CH_H > 0 && CH_H_S > 0)
                                PN_CHOFFICIAL = TailorModeObj.TMFuncGetPlateOrCh.getPlatenumfromChnum(HEModel, CH_H, CH_H_S, CH_M, CH_M_S, NumberFluidPP, IsMixedChTypeUsedH2, isLH2);

                            int[] productValue = new int[2];
                            // Apart from the product name and the plate pair, the same form-level
                            // values as for the first exchanger are passed.
                            productValue = query_DEN.getPlateTypeNpeQ(false, appID, HeatExchangerType, sproductName, PN_CHOFFICIAL[0], PN_CHOFFICIAL[1], allowAsyPlate, conSize, deConcept, conType, maxOpress, plateMaterial);
                            string productPN = productValue[0].ToString();
                            if (productValue[1] != 0)
                            {
                                if (PlateConf == "LH" && HEModel == "XB51")
                                {
                                    productPN = productPN + "H" + productValue[1].ToString() + "L";
                                }
                                else productPN = productPN + "/" + productValue[1].ToString();
                            }
                            // Checked against the second exchanger's own plate-number list,
                            // cbPlateNumber2, and set there.
                            if (cbPlateNumber2.Items.Contains(productPN))
                                cbPlateNumber2.Text = productPN;
                            else
                            {
                                row.HeaderCell.Value = resHeat.GetString("error");
                                row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                                continue;
                            }
                        }
                        else if (mtbConfigHEX2Side1Ch1.Enabled)
                        {
                            // Direct entry for the second exchanger follows the same rules as for
                            // the first, applied to the second exchanger's boxes.
                            if (!int.TryParse(CHH1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            mtbConfigHEX2Side1Ch1.Text = CHH1;
                            row.Cells[c].Value = int.Parse(mtbConfigHEX2Side1Ch1.Text.ToString());
                        }
                        else
                        {
                            row.Cells[c].Value = "";
                            row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else if (mtbConfigHEX2Side1Ch1.Text != "" && mtbConfigHEX2Side1Ch1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = int.Parse(mtbConfigHEX2Side1Ch1.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                    if (!checkBoxStandardPN.Checked || rdbDesign.Checked)
                    {

                        if (CHH1S != "")
                        {
                            if (mtbConfigHEX2Side2Ch1.Enabled)
                            {
                                if (!int.TryParse(CHH1S, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                                mtbConfigHEX2Side2Ch1.Text = CHH1S;
                                row.Cells[c + 1].Value = int.Parse(mtbConfigHEX2Side2Ch1.Text.ToString());
                            }
                            else
                            {
                                row.Cells[c + 1].Value = "";
                                row.Cells[c + 1].Style.ForeColor = resultTextBoxForeColor;
                            }
                        }
                        else if (mtbConfigHEX2Side2Ch1.Text != "" && mtbConfigHEX2Side2Ch1.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[c + 1].Value = int.Parse(mtbConfigHEX2Side2Ch1.Text.ToString());
                            row.Cells[c + 1].Style.ForeColor = resultTextBoxForeColor;
                        }

                        if (CHM1 != "")
                        {
                            if (CHM1 != CHH1)
                            {
                                if (mtbConfigHEX2Side1Ch2.Enabled && (rdbConfigAsyChType.Enabled || rdbConfigMixedChType.Enabled))
                                {
                                    if (!int.TryParse(CHM1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                                    mtbConfigHEX2Side1Ch2.Text = CHM1;
                                    row.Cells[c + 2].Value = int.Parse(mtbConfigHEX2Side1Ch2.Text.ToString());
                                }
                                else
                                {
                                    row.Cells[c + 2].Value = "";
                                    row.Cells[c + 2].Style.ForeColor = resultTextBoxForeColor;
                                }
                            }
                            else if (mtbConfigHEX2Side1Ch2.Enabled)
                            {
                                mtbConfigHEX2Side1Ch2.Text = CHM1;
                            }
                        }
                        else if (mtbConfigHEX2Side1Ch2.Text != "" && mtbConfigHEX2Side1Ch2.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[c + 2].Value = int.Parse(mtbConfigHEX2Side1Ch2.Text.ToString());
                            row.Cells[c + 2].Style.ForeColor = resultTextBoxForeColor;
                        }
                        if (CHM1S != "")
                        {
                            if ((CHM1 != CHH1 || CHM1S != CHH1S))
                            {
                                if (mtbConfigHEX2Side2Ch2.Enabled && (rdbConfigAsyChType.Enabled || rdbConfigMixedChType.Enabled))
                                {
                                    if (!int.TryParse(CHM1S, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                                    mtbConfigHEX2Side2Ch2.Text = CHM1S;
                                    row.Cells[c + 3].Value = int.Parse(mtbConfigHEX2Side2Ch2.Text.ToString());
                                }
                            }
                            else if (mtbConfigHEX2Side2Ch2.Enabled)
                            {
                                mtbConfigHEX2Side2Ch2.Text = CHM1S;
                            }
                        }
                        else if (mtbConfigHEX2Side2Ch2.Text != "" && mtbConfigHEX2Side2Ch2.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[c + 3].Value = int.Parse(mtbConfigHEX2Side2Ch2.Text.ToString());
                            row.Cells[c + 3].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                }
                else
                {
                    // Without a second model, all four typed counts are emptied, and their colour
                    // is not changed.
                    row.Cells[c].Value = "";
                    row.Cells[c + 1].Value = "";
                    row.Cells[c + 2].Value = "";
                    row.Cells[c + 3].Value = "";
                }
                // The cursor moves past the four cells to column 18, the calculation mode.
                c += 4;

                //CALCULATION MODE
                if (row.Cells[c].Value != null && row.Cells[c].Style.ForeColor != resultTextBoxForeColor && row.Cells[c].Value.ToString().Trim().Length > 0 && !int.TryParse(row.Cells[c].Value.ToString(), out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                // The cell is a zero-based index into cb2ACCalcMode. An integer at or above the
                // item count falls to the backfill. For example, with three modes a typed 5 is
                // replaced by the current index.
                if (row.Cells[c].Value != null && row.Cells[c].Style.ForeColor != resultTextBoxForeColor && row.Cells[c].Value.ToString().Trim().Length > 0 && cb2ACCalcMode.Items.Count > int.Parse(row.Cells[c].Value.ToString()))
                {
                    cb2ACCalcMode.SelectedIndex = int.Parse(row.Cells[c].Value.ToString());
                }
                else
                {
                    // Written back as the integer index, not as the mode text.
                    row.Cells[c].Value = cb2ACCalcMode.SelectedIndex;
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                // Column 19 holds the second-stage heat-load ratio. It is used only when its box
                // is enabled, and otherwise the cell is set to null.
                c++;
                //SECOND STAGE HEAT LOAD RATIO
                if (mtb2ACHeatLoad2Per.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        // A non-number abandons the row. Otherwise the value goes into the box and
                        // is parsed back from it, so the cell holds a float.
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtb2ACHeatLoad2Per.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtb2ACHeatLoad2Per.Text.ToString());
                    }
                    else if (mtb2ACHeatLoad2Per.Text != "")
                    {
                        // Unlike most numeric backfills, this one does not check the box's colour,
                        // so a value the form marked as filled is copied too.
                        row.Cells[c].Value = float.Parse(mtb2ACHeatLoad2Per.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }


                // Column 20 holds the first margin and column 21 the second. When column 20 is
                // empty, checkBox2ACeachMargin keeps its state from the previous row.
                c++;
                //MARGIN
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    // Both margin cells filled by the user means separate margins for each stage.
                    // Only the first filled means one shared margin.
                    if (row.Cells[c + 1].Value != null && row.Cells[c + 1].Value.ToString().Trim().Length > 0 && row.Cells[c + 1].Style.ForeColor != resultTextBoxForeColor)
                        checkBox2ACeachMargin.Checked = true;
                    else checkBox2ACeachMargin.Checked = false;
                }

                // The per-stage field takes priority. When it is disabled, the value goes to the
                // single overall margin field instead.
                if (mtb2ACeachMargin1.Enabled)
                {
                    // Per-stage path, in which the first margin goes to mtb2ACeachMargin1.
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtb2ACeachMargin1.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtb2ACeachMargin1.Text.ToString());
                    }
                    else if (mtb2ACeachMargin1.Text != "")
                    {
                        // No colour check here either, as with the heat-load ratio.
                        row.Cells[c].Value = float.Parse(mtb2ACeachMargin1.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else if (mtbMargin.Enabled)
                {
                    // Single-margin path, used when the per-stage field is disabled.
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbMargin.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtbMargin.Text.ToString());
                    }
                    else if (mtbMargin.Text != "" && mtbMargin.ForeColor != resultTextBoxForeColor)
                    {
                        // The overall margin box is copied back only when it is not painted as
                        // filled.
                        row.Cells[c].Value = float.Parse(mtbMargin.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }

                // Column 21 holds the second-stage margin. It is used only when its per-stage
                // field is enabled, and its backfill also skips the colour check.
                c++;
                //MARGIN MARGIN 2
                if (mtb2ACeachMargin2.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtb2ACeachMargin2.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtb2ACeachMargin2.Text.ToString());
                    }
                    else if (mtb2ACeachMargin2.Text != "")
                    {
                        row.Cells[c].Value = float.Parse(mtb2ACeachMargin2.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }

                // Column 22 holds the first fluid.
                c++;
                //FLUID 1
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    // The fluid name must match a list item exactly. An unknown fluid skips the
                    // row.
                    sVal = row.Cells[c].Value.ToString().Trim();
                    // Contains compares the trimmed string with the list items, so the name must
                    // match an item exactly, including case.
                    if (cbFluid1.Items.Contains(sVal))
                        cbFluid1.SelectedItem = sVal;
                    else
                    {
                        row.HeaderCell.Value = resHeat.GetString("error");
                        row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        continue;
                    }
                }
                else
                {
                    // The backfill writes the selected item object, which is null when nothing is
                    // selected.
                    row.Cells[c].Value = cbFluid1.SelectedItem;
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }
                // Column 23 holds the phase of fluid 1: "1" for gas, and any other value for
                // liquid.
                c++;
                // A disabled phase selector sets the cell to null, so no phase is recorded for
                // that row.
                if (cbPhase1.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        sVal = row.Cells[c].Value.ToString().Trim();
                        // "1" means gas. Both phase texts come from localized resources, so
                        // matching is done on those strings.
                        bool isGas = (sVal == "1") ? true : false;
                        string gasStr = resHeat.GetString("Gas"), liquidStr = resHeat.GetString("Liquid");
                        // If the wanted phase text is not in the list, nothing changes and the row
                        // is not marked. The previous phase stays.
                        if (isGas && cbPhase1.Items.Contains(gasStr))
                            cbPhase1.SelectedItem = gasStr;
                        else if (!isGas && cbPhase1.Items.Contains(liquidStr))
                            cbPhase1.SelectedItem = liquidStr;
                    }
                    else
                    {                        
                        // Writes the phase back as "1" or "0", not as the displayed phase text.
                        row.Cells[c].Value = (cbPhase1.SelectedItem.ToString() == resHeat.GetString("Gas")) ? "1" : "0";
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }

                // Column 24 holds the concentration of fluid 1. Unlike the phase column there is
                // no enabled check, and a blank cell without a usable box value is set to null.
                c++;
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtbConcentration1.Text = row.Cells[c].Value.ToString();
                    row.Cells[c].Value = float.Parse(mtbConcentration1.Text.ToString());
                }
                else if (mtbConcentration1.Text != "" && mtbConcentration1.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[c].Value = float.Parse(mtbConcentration1.Text.ToString());
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }
                else { row.Cells[c].Value = null; }
                // Column 25 holds the gas pressure of fluid 1, handled the same way as the
                // concentration.
                c++;
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    sVal = row.Cells[c].Value.ToString().Trim();

                    if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtbGasPressure1.Text = row.Cells[c].Value.ToString();
                    row.Cells[c].Value = float.Parse(mtbGasPressure1.Text.ToString());
                }
                else if (mtbGasPressure1.Text != "" && mtbGasPressure1.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[c].Value = float.Parse(mtbGasPressure1.Text.ToString());
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }
                else { row.Cells[c].Value = null; }


                // Column 26 holds the second fluid, with the same exact-match rule as the first.
                c++;
                //FLUID 2
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    sVal = row.Cells[c].Value.ToString().Trim();
                    if (cbFluid2.Items.Contains(sVal))
                        cbFluid2.SelectedItem = sVal;
                    else
                    {
                        row.HeaderCell.Value = resHeat.GetString("error");
                        row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        continue;
                    }
                }
                else
                {
                    row.Cells[c].Value = cbFluid2.SelectedItem;
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                // Column 27 holds the phase of fluid 2, coded like the phase of fluid 1.
                c++;
                if (cbPhase2.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        sVal = row.Cells[c].Value.ToString().Trim();
                        bool isGas = (sVal == "1") ? true : false;
                        string gasStr = resHeat.GetString("Gas"), liquidStr = resHeat.GetString("Liquid");
                        if (isGas && cbPhase2.Items.Contains(gasStr))
                            cbPhase2.SelectedItem = gasStr;
                        else if (!isGas && cbPhase2.Items.Contains(liquidStr))
                            cbPhase2.SelectedItem = liquidStr;
                    }
                    else
                    {
                        // Written as "1" only when the selected text equals the localized gas
                        // text. Any other selection gives "0".
                        row.Cells[c].Value = (cbPhase2.SelectedItem.ToString() == resHeat.GetString("Gas")) ? "1" : "0";
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }

                // Column 28 holds the concentration of fluid 2.
                c++;
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtbConcentration2.Text = row.Cells[c].Value.ToString();
                    row.Cells[c].Value = float.Parse(mtbConcentration2.Text.ToString());
                }
                else if (mtbConcentration2.Text != "" && mtbConcentration2.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[c].Value = float.Parse(mtbConcentration2.Text.ToString());
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }
                else { row.Cells[c].Value = null; }


                // Column 29 holds the gas pressure of fluid 2.
                c++;
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtbGasPressure2.Text = row.Cells[c].Value.ToString();
                    row.Cells[c].Value = float.Parse(mtbGasPressure2.Text.ToString());
                }
                else if (mtbGasPressure2.Text != "" && mtbGasPressure2.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[c].Value = float.Parse(mtbGasPressure2.Text.ToString());
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }
                else { row.Cells[c].Value = null; }

                // Column 30 holds the inlet temperature of side 1. In rating mode a blank cell
                // here may be filled from the results after the run.
                c++;
                // Temperatures are pushed only when the field is both visible and enabled. A
                // hidden or disabled field clears the cell so it is not mistaken for input.
                if (mtbInletTemp1.Visible && mtbInletTemp1.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbInletTemp1.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtbInletTemp1.Text.ToString());
                    }
                    else if (mtbInletTemp1.Text != "" && mtbInletTemp1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtbInletTemp1.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }
                // Column 31 holds the outlet temperature of side 1.
                c++;
                if (mtbOutletTemp1.Visible && mtbOutletTemp1.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbOutletTemp1.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtbOutletTemp1.Text.ToString());
                    }
                    else if (mtbOutletTemp1.Text != "" && mtbOutletTemp1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtbOutletTemp1.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }
                // Columns 32 and 33 hold the flow of side 1, one column for each unit of
                // cbFlowRate1.
                c++;
                if (mtbFlowSide1.Visible && mtbFlowSide1.Enabled)
                {
                    // Flow uses two adjacent columns, one per unit in cbFlowRate1. The first
                    // filled column wins and sets the unit index (0 or 1) before the value is
                    // pushed.
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        // The unit is switched before the value is checked. A non-number therefore
                        // leaves cbFlowRate1 on unit 0 when the row is abandoned.
                        cbFlowRate1.SelectedIndex = 0;
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbFlowSide1.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtbFlowSide1.Text.ToString());
                    }
                    else if (row.Cells[c + 1].Value != null && row.Cells[c + 1].Value.ToString().Trim().Length > 0 && row.Cells[c + 1].Style.ForeColor != resultTextBoxForeColor)
                    {
                        // Column 33 is read only when column 32 is blank or filled. For example, 5
                        // in column 32 and 7 in column 33 uses 5 with unit 0 and ignores 7.
                        cbFlowRate1.SelectedIndex = 1;
                        if (!float.TryParse(row.Cells[c + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbFlowSide1.Text = row.Cells[c + 1].Value.ToString();
                        row.Cells[c + 1].Value = float.Parse(mtbFlowSide1.Text.ToString());
                    }
                    else if (mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                    {
                        // When both flow columns are empty, the form value is written to the
                        // column matching the current unit. The other column is blanked.
                        if (cbFlowRate1.SelectedIndex == 0)
                        {
                            row.Cells[c].Value = float.Parse(mtbFlowSide1.Text.ToString());
                            // The other column gets an empty string here. A hidden or disabled
                            // flow field sets both columns to null instead.
                            row.Cells[c + 1].Value = "";
                            row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                        }
                        else
                        {
                            row.Cells[c].Value = "";
                            row.Cells[c + 1].Value = float.Parse(mtbFlowSide1.Text.ToString());
                            row.Cells[c + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }

                }
                else { row.Cells[c].Value = null; row.Cells[c + 1].Value = null; }

                // Skips both flow columns.
                c += 2;

                //DELTAP CORRECTION 1
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    // Column 34 holds the first pressure-drop limit and column 35 the second. When
                    // column 34 is empty, checkBox2ACeachDP keeps its state from the previous row.
                    if (row.Cells[c + 1].Value != null && row.Cells[c + 1].Value.ToString().Trim().Length > 0 && row.Cells[c + 1].Style.ForeColor != resultTextBoxForeColor)
                        checkBox2ACeachDP.Checked = true;
                    else checkBox2ACeachDP.Checked = false;
                }

                // The per-stage limit takes priority. When it is disabled, the value goes to the
                // single-exchanger pressure-drop field.
                if (mtb2ACHEX1HmaxDP.Enabled)
                {
                    // Per-stage path for the first limit.
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtb2ACHEX1HmaxDP.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtb2ACHEX1HmaxDP.Text.ToString());
                    }
                    else if (mtb2ACHEX1HmaxDP.Text != "" && mtb2ACHEX1HmaxDP.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtb2ACHEX1HmaxDP.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else if (mtbPressDrop1.Enabled)
                {
                    // Single-exchanger path, used when the per-stage field is disabled.
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbPressDrop1.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtbPressDrop1.Text.ToString());
                    }
                    else if (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtbPressDrop1.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }

                // Column 35 holds the second limit. It is used only when mtb2ACHEX2HmaxDP is
                // enabled, and otherwise the cell is set to null.
                c++;
                //DELTAP CORRECTION 2
                if (mtb2ACHEX2HmaxDP.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtb2ACHEX2HmaxDP.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtb2ACHEX2HmaxDP.Text.ToString());
                    }
                    else if (mtb2ACHEX2HmaxDP.Text != "" && mtb2ACHEX2HmaxDP.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtb2ACHEX2HmaxDP.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }

                // Column 36 holds the inlet temperature of side 2.
                c++;
                if (mtbInletTemp2.Visible && mtbInletTemp2.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbInletTemp2.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtbInletTemp2.Text.ToString());
                    }
                    else if (mtbInletTemp2.Text != "" && mtbInletTemp2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtbInletTemp2.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }
                // Column 37 holds the outlet temperature of side 2.
                c++;
                if (mtbOutletTemp2.Visible && mtbOutletTemp2.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbOutletTemp2.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtbOutletTemp2.Text.ToString());
                    }
                    else if (mtbOutletTemp2.Text != "" && mtbOutletTemp2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtbOutletTemp2.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }
                // Columns 38 and 39 hold the flow of side 2, with the same unit rules as side 1.
                c++;
                if (mtbFlowSide2.Visible && mtbFlowSide2.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        // Column 38 selects unit index 0, and column 39 selects unit index 1.
                        cbFlowRate2.SelectedIndex = 0;
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbFlowSide2.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtbFlowSide2.Text.ToString());
                    }
                    else if (row.Cells[c + 1].Value != null && row.Cells[c + 1].Value.ToString().Trim().Length > 0 && row.Cells[c + 1].Style.ForeColor != resultTextBoxForeColor)
                    {
                        cbFlowRate2.SelectedIndex = 1;
                        if (!float.TryParse(row.Cells[c + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbFlowSide2.Text = row.Cells[c + 1].Value.ToString();
                        row.Cells[c + 1].Value = float.Parse(mtbFlowSide2.Text.ToString());
                    }
                    else if (mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                    {
                        if (cbFlowRate2.SelectedIndex == 0)
                        {
                            row.Cells[c].Value = float.Parse(mtbFlowSide2.Text.ToString());
                            row.Cells[c + 1].Value = "";
                            row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                        }
                        else
                        {
                            row.Cells[c].Value = "";
                            row.Cells[c + 1].Value = float.Parse(mtbFlowSide2.Text.ToString());
                            row.Cells[c + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                }
                else { row.Cells[c].Value = null; row.Cells[c + 1].Value = null; }

                // The cursor moves past both flow columns to column 40.
                c += 2;

                //UNIT MODE
                if (mtb2ACHEX1CmaxDP.Enabled)
                {
                    // Column 40 goes to mtb2ACHEX1CmaxDP when that box is enabled, otherwise to
                    // mtbPressDrop2 when that box is visible and enabled. With neither, the cell
                    // is set to null.
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtb2ACHEX1CmaxDP.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtb2ACHEX1CmaxDP.Text.ToString());
                    }
                    else if (mtb2ACHEX1CmaxDP.Text != "" && mtb2ACHEX1CmaxDP.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtb2ACHEX1CmaxDP.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else if (mtbPressDrop2.Visible && mtbPressDrop2.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbPressDrop2.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtbPressDrop2.Text.ToString());
                    }
                    else if (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtbPressDrop2.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }

                // Column 41 holds the second-stage limit for this side, with a null cell when its
                // field is disabled.
                c++;
                //DELTAP CORRECTION 2
                if (mtb2ACHEX2CmaxDP.Enabled)
                {
                    if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtb2ACHEX2CmaxDP.Text = row.Cells[c].Value.ToString();
                        row.Cells[c].Value = float.Parse(mtb2ACHEX2CmaxDP.Text.ToString());
                    }
                    else if (mtb2ACHEX2CmaxDP.Text != "" && mtb2ACHEX2CmaxDP.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[c].Value = float.Parse(mtb2ACHEX2CmaxDP.Text.ToString());
                        row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else { row.Cells[c].Value = null; }

                // Columns 42 to 45 hold four temperatures with no enabled or visible check. A
                // blank cell with no usable box value is left as it is rather than set to null.
                c++;
                //CENTRALIZED HEATING T IN
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtb2ACCenterHeatingTin.Text = row.Cells[c].Value.ToString();
                    row.Cells[c].Value = float.Parse(mtb2ACCenterHeatingTin.Text.ToString());
                }
                else if (mtb2ACCenterHeatingTin.Text != "" && mtb2ACCenterHeatingTin.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[c].Value = float.Parse(mtb2ACCenterHeatingTin.Text.ToString());
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                // Column 43 feeds mtb2ACCenterHeatingGin.
                c++;
                //CENTRALIZED HEATING T OUT
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtb2ACCenterHeatingGin.Text = row.Cells[c].Value.ToString();
                    row.Cells[c].Value = float.Parse(mtb2ACCenterHeatingGin.Text.ToString());
                }
                else if (mtb2ACCenterHeatingGin.Text != "" && mtb2ACCenterHeatingGin.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[c].Value = float.Parse(mtb2ACCenterHeatingGin.Text.ToString());
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                // Column 44 feeds mtb2ACCirculHWTin.
                c++;
                //CIRCULATION T IN
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtb2ACCirculHWTin.Text = row.Cells[c].Value.ToString();
                    row.Cells[c].Value = float.Parse(mtb2ACCirculHWTin.Text.ToString());
                }
                else if (mtb2ACCirculHWTin.Text != "" && mtb2ACCirculHWTin.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[c].Value = float.Parse(mtb2ACCirculHWTin.Text.ToString());
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                // Column 45 feeds mtb2ACCirculHWGin.
                c++;
                //CIRCULATION T OUT
                if (row.Cells[c].Value != null && row.Cells[c].Value.ToString().Trim().Length > 0 && row.Cells[c].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[c].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtb2ACCirculHWGin.Text = row.Cells[c].Value.ToString();
                    row.Cells[c].Value = float.Parse(mtb2ACCirculHWGin.Text.ToString());
                }
                else if (mtb2ACCirculHWGin.Text != "" && mtb2ACCirculHWGin.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[c].Value = float.Parse(mtb2ACCirculHWGin.Text.ToString());
                    row.Cells[c].Style.ForeColor = resultTextBoxForeColor;
                }

                c++;
                //END OF VALUE CHECK
                //RUN CALC
                InputsOK = true;
                // Reset for every row, like InputsOK, before the calls that rebuild the inputs.
                IsTempProfileShown = false;

                // Clears results left by the previous row before inputs are rebuilt, so a row that
                // fails cannot show them.
                CleanResultsOnInputs();
                // InputsOK was set to true just above, so a false value below can only come from
                // the three calls in between. SetHeatExchangerInputs reads the controls set by
                // this row's columns.
                SetHeatExchangerInputs();
                UpdateFluidState();

                // A rejected input set marks only the header. The row's text colour is not
                // restored, and no calculation runs.
                if (!InputsOK)
                    row.HeaderCell.Value = resHeat.GetString("error");
                else
                {
                    // Set after SetHeatExchangerInputs, so it overrides whatever that call placed
                    // in the inputs.
                    TailorModeObj.Inputs.isRealOutletCalc = isRealOutletCalc;
                    // The button stays disabled only while the engine runs. It is re-enabled
                    // before the results are read.
                    this.Cursor = Cursors.WaitCursor;
                    btnCalc.Enabled = false;

                    // After the run, HeatExchangerResultsList and HeatExchangerResultsList1 hold
                    // this row's results, and only their first entries are read below.
                    RunCalculationEngine(maxListNumber);

                    btnCalc.Enabled = true;
                    this.Cursor = Cursors.Default;
                    // Clears any error text left in the header by an earlier run of the same row.
                    row.HeaderCell.Value = "";
                    // A successful run restores the grid's default text colour for the whole row.
                    row.DefaultCellStyle.ForeColor = dc;

                    // The first entry of each list is the result for that stage. An empty list or
                    // an empty PlateType both mean no result, and an empty placeholder result is
                    // used instead.
                    if (HeatExchangerResultsList.Count > 0 && ((HeatExchangerResults)HeatExchangerResultsList[0]).PlateType != "")
                    {
                        spher1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[0];
                        SinglePhaseHeatExchangerInputs spheInputs = TailorModeObj.Inputs.ShallowCopy();
                        // Plate material and thickness are set on the object returned by
                        // ShallowCopy, not on TailorModeObj.Inputs directly.
                        spheInputs.plateMaterial = plateMaterial;
                        spheInputs.plateThickness = plateThickness;
                        // Runs on the first-stage result before it is written to the grid or
                        // exported.
                        TailorModeObj.TMRatingCalcF2F.getHeatExchangerPropertiesValueAddition(spher1, spheInputs);
                    }
                    else
                        spher1 = new SinglePhaseHeatExchangerResults();

                    // The same emptiness test is applied to the second-stage list.
                    if (HeatExchangerResultsList1.Count > 0 && ((HeatExchangerResults)HeatExchangerResultsList1[0]).PlateType != "")
                    {
                        spher2 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[0];
                        SinglePhaseHeatExchangerInputs spheInputs2 = TailorModeObj.Inputs.ShallowCopy();
                        spheInputs2.plateMaterial = plateMaterial;
                        spheInputs2.plateThickness = plateThickness;
                        TailorModeObj.TMRatingCalcF2F.getHeatExchangerPropertiesValueAddition(spher2, spheInputs2);
                    }
                    else
                        spher2 = new SinglePhaseHeatExchangerResults();


                    // No first-stage result marks the row as an error. The row still keeps its
                    // restored default colour.
                    if (((HeatExchangerResults)spher1).PlateType == "")
                    {
                        // spher1 holds either the first list entry or the new placeholder, and an
                        // empty plate type there means no usable first-stage result.
                        row.HeaderCell.Value = resHeat.GetString("error");
                    }
                    else
                    {
                        // The second stage counts as present only when it has a plate type. This
                        // lets SetMultiCalcResultValue fill or leave its columns.
                        bool hexStatus = ((HeatExchangerResults)spher2).PlateType == "" ? false : true;
                        SetMultiCalcResultValue(hexStatus, dgv, row, c, spher1, spher2);
                        
                        // In rating mode these fixed columns are filled from the first-stage
                        // results only when empty. Light blue separates them from values typed by
                        // the user.
                        if (rdbPerformance.Checked)
                        {
                            // Columns 30, 31, 36 and 37 are the side-1 and side-2 inlet and outlet
                            // temperature columns. They are given here as fixed numbers rather
                            // than as offsets from c.
                            if (row.Cells[31].Value == null || row.Cells[31].Value.ToString() == "")
                            {
                                // The value is formatted with FormUnits.FormatTemp and parsed
                                // back, so the cell holds it rounded to that format.
                                row.Cells[31].Value = float.Parse(spher1.OutletTempSide1.ToString(FormUnits.FormatTemp));
                                row.Cells[31].Style.BackColor = Color.LightBlue;
                            }
                            if (row.Cells[30].Value == null || row.Cells[30].Value.ToString() == "")
                            {
                                row.Cells[30].Value = float.Parse(spher1.InletTempSide1.ToString(FormUnits.FormatTemp));
                                row.Cells[30].Style.BackColor = Color.LightBlue;
                            }
                            if (row.Cells[36].Value == null || row.Cells[36].Value.ToString() == "")
                            {
                                row.Cells[36].Value = float.Parse(spher1.InletTempSide2.ToString(FormUnits.FormatTemp));
                                row.Cells[36].Style.BackColor = Color.LightBlue;
                            }
                            if (row.Cells[37].Value == null || row.Cells[37].Value.ToString() == "")
                            {
                                row.Cells[37].Value = float.Parse(spher1.OutletTempSide2.ToString(FormUnits.FormatTemp));
                                row.Cells[37].Style.BackColor = Color.LightBlue;
                            }
                        }

                        // Export runs only for rows that produced a first-stage result. The folder
                        // is opened after the loop whenever the flag is set, even if no row
                        // reached this export.
                        if (FormMultiCalcNew.IsReportOut)
                        {
                            // Each datasheet is exported as its own file, passing true for the
                            // last-page flag.
                            bool lastTabPage = true;

                            // UpdateSelectionList is called with true before the export, which
                            // then reads DataGridViewDetails, dataGridViewDimData and
                            // DataGridViewAccessories.
                            bool IsSoftwareResPort = true;
                            UpdateSelectionList(IsSoftwareResPort);
                            // The number in the file name is the row position counted from 1.
                            // Slashes in the exchanger name become spaces so the name stays one
                            // file. For example, row index 0 with "A/B" gives "1. <Datasheet> - A
                            // B.xls".
                            string reportFileName = string.Format("{0}. {1} - {2}.xls", (i + 1).ToString(), resHeat.GetString("Datasheet"), spher1.HeatExchangerName.Replace("/", " "));
                            // Provides the stored Email and Initial values that are passed to the
                            // export.
                            SavingInputsValue sInputs = new SavingInputsValue();
                            // The current system language is passed for both language arguments.
                            // The file goes to FormMultiCalcNew.ReportOutFolder under
                            // reportFileName.
                            new ExcelReport3().ExportSinglePhaseDENDutyNew(true, lastTabPage, Language.CurrentLanguageSystem, Language.CurrentLanguageSystem, FormMultiCalcNew.ReportOutFolder, "", "", "", sInputs.getPersonalValue("Email"), sInputs.getPersonalValue("Initial"), "", "", spher1, DataGridViewDetails, dataGridViewDimData, DataGridViewAccessories, reportFileName);
                        }
                    }
                }
                //End of Run Calc
            }
            // After all rows, the output folder is opened once in Explorer when reports were
            // exported. The folder sits under the application's "Project Saving" directory.
            if (FormMultiCalcNew.IsReportOut)
                System.Diagnostics.Process.Start("explorer.exe", System.IO.Path.Combine(Application.StartupPath, "Project Saving", FormMultiCalcNew.ReportOutFolder));
        }
    }
} 
