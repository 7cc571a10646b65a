/*
 * Runs the heat exchanger calculation once per row of a multi-calculation grid. Each row's cells
 * are pushed into the form's input controls, the calculation runs on those controls, and results
 * are written back into the row. Cells are read left to right with a running column index, so
 * every block must advance it by exactly the cells it owns. Cells in the resultTextBoxForeColor
 * colour were written by the program, and only cells in other colours count as typed input. An
 * empty cell receives the control's current value, which may be left over from the previous row,
 * and a bad cell marks the row header with the error text and skips the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using CalculationLibrary;
using System.Globalization;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Microsoft.Office.Interop.Excel;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        #region Normal Multicalc

        /// <summary>
        /// Works through every row but the last, in grid order, and leaves the form's controls
        /// holding the values of the last row that got that far. The column positions are fixed.
        /// Columns 0 to 5 hold flags and the unit number, 6 the pass number, 7 the model and 8 the
        /// channel type. Columns 9 to 12 hold channel counts, and 13 to 35 hold load, margin,
        /// fluids, temperatures, flows and pressure drops. When the inputs are done, j is 36 and is
        /// passed on with the result.
        /// </summary>
        protected virtual void RunMultiCalcGridNormal(DataGridView dgv)
        {
            DataGridViewRow row;
            // Captured once before the loop so that each row that reaches the calculation can have
            // its text colour set back to the grid default.
            Color default_color = dgv.DefaultCellStyle.ForeColor;
            // The bound Rows.Count - 1 leaves the last row out. Rows are calculated one after
            // another on the same form, so the order of rows matters wherever cells are left
            // empty.
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                row = dgv.Rows[i];
                // Typed numbers are checked before they go into the text boxes, so a cell that is
                // not a number marks its row as an error and leaves the boxes for the next rows.
                float number;
                // number and count only receive the TryParse outputs; each check keeps just the
                // success flag, and the cell text is parsed again later.
                int count;

                // Every read-only cell of the row is emptied before its inputs are read, so values
                // written there on an earlier pass do not stand next to the new inputs.
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ReadOnly == true)
                    {
                        cell.Value = null;
                    }
                }

                // The pass number in column 6 is read first, before the running index starts at
                // column 0. A typed value is used only when it equals one of cbPassNumber1's
                // items, and it then selects the same item in both pass number combos.
                if (row.Cells[6].Value != null && row.Cells[6].Style.ForeColor != resultTextBoxForeColor && row.Cells[6].Value.ToString().Trim().Length > 0 && cbPassNumber1.Items.Contains(row.Cells[6].Value))
                {
                    cbPassNumber1.SelectedItem = row.Cells[6].Value;
                    cbPassNumber2.SelectedItem = row.Cells[6].Value;
                }
                else
                {
                    // An unknown or empty pass number is replaced rather than flagged, so the row
                    // runs with whatever pass number the combo already holds.
                    row.Cells[6].Value = cbPassNumber1.SelectedItem;
                    row.Cells[6].Style.ForeColor = resultTextBoxForeColor;
                }

                // j walks the input columns, fn holds the trimmed text of the cell being read, and
                // isOutput keeps the column 0 flag until the calculation, where it sets
                // isRealOutletCalc.
                int j = 0;
                string fn = "";
                string sf;
                bool isOutput = false;
                // Column 0 is read only in design mode. Any text other than "1" gives false, so
                // "yes" or "2" count as 0.
                if (rdbDesign.Checked && row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    fn = row.Cells[j].Value.ToString().Trim();
                    isOutput = fn == "1" ? true : false;
                }
                else
                {
                    // Writing the value in the marker colour shows what was used, and the next
                    // pass treats that cell as program-written, not as input.
                    row.Cells[j].Value = "0";
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                j++;

                // Column 1 drives the standard plate number check box while that box is enabled.
                // While it is disabled, the box's state wins. A checked box turns a typed "0" into
                // "1"; otherwise the box is unchecked and a typed "1" becomes "0". Either rewrite
                // recolours the row header.
                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    fn = row.Cells[j].Value.ToString().Trim();
                    bool isStandard = fn == "1" ? true : false;
                    if (checkBoxStandardPN.Enabled)
                        checkBoxStandardPN.Checked = isStandard;
                    else
                    {
                        if (!checkBoxStandardPN.Enabled && checkBoxStandardPN.Checked == true && isStandard == false)
                        {
                            row.Cells[j].Value = "1";
                            row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        }
                        else
                        {
                            checkBoxStandardPN.Checked = false;
                            if (isStandard == true)
                            {
                                row.Cells[j].Value = "0";
                                row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                            }
                        }
                    }
                }
                else
                {
                    // An empty or program-written cell records the check box state as "1" or "0"
                    // in the marker colour.
                    string value = "1";
                    if (!checkBoxStandardPN.Checked)
                        value = "0";
                    row.Cells[j].Value = value;
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                j++;

                // Column 2 follows the same pattern for mixed channels. While the check box is
                // disabled, a cell of "0" changes nothing and the row goes on.
                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    fn = row.Cells[j].Value.ToString().Trim();
                    bool isMixed = fn == "1" ? true : false;
                    if (checkBoxMixedAllowed.Enabled)
                        checkBoxMixedAllowed.Checked = isMixed;
                    else
                    {
                        // When mixed channels are requested but not allowed, the row is flagged as
                        // an error and skipped, like an unknown model below.
                        if (isMixed == true)
                        {
                            row.HeaderCell.Value = resHeat.GetString("error");
                            row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                            continue;
                        }
                    }
                }
                else
                {
                    // The empty case writes "1" only when mixed channels are checked.
                    string value = "0";
                    if (checkBoxMixedAllowed.Checked)
                        value = "1";
                    row.Cells[j].Value = value;
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                j++;

                // Column 3 uses "1" to select co-current flow, and any other text selects counter
                // flow. Both radio buttons are set, one as the other's opposite.
                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    fn = row.Cells[j].Value.ToString().Trim();
                    bool isCoCurrent = fn == "1" ? true : false;
                    rdbCoCurrent.Checked = isCoCurrent;
                    rdbCounter.Checked = !isCoCurrent;
                }
                else
                {
                    string value = "0";
                    if (rdbCoCurrent.Checked)
                        value = "1";
                    row.Cells[j].Value = value;
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                j++;

                // Column 4 uses "1" to pick entry 0 of cbUnitsConnectionMode, and any other text
                // picks entry 1. The empty case writes "1" back only when entry 0 is selected.
                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    fn = row.Cells[j].Value.ToString().Trim();
                    bool isParallelConnectionMode;
                    isParallelConnectionMode = fn == "1" ? true : false;
                    if (isParallelConnectionMode)
                        cbUnitsConnectionMode.SelectedIndex = 0;
                    else
                        cbUnitsConnectionMode.SelectedIndex = 1;
                }
                else
                {
                    row.Cells[j].Value = cbUnitsConnectionMode.SelectedIndex == 0 ? "1" : "0";
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                j++;

                // Column 5 is taken only when the cell value equals an item of cbUnitNumber,
                // compared as objects by Items.Contains. Anything else is replaced by the current
                // selection.
                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && cbUnitNumber.Items.Contains(row.Cells[j].Value) && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    cbUnitNumber.Text = row.Cells[j].Value.ToString().Trim();
                }
                else
                {
                    row.Cells[j].Value = cbUnitNumber.SelectedItem;
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                // Two steps, past column 5 and over column 6, the pass number already handled
                // above.
                j++;
                j++;

                // Column 7 names the model. The search looks only at the second level of the tree,
                // the children of each root node. It stops at the first node whose text equals the
                // untrimmed cell text exactly, so " A" does not match "A".
                if (row.Cells[j].Value != null && row.Cells[j].Style.ForeColor != resultTextBoxForeColor && row.Cells[j].Value.ToString().Trim().Length > 0)
                {
                    bool isFound = false;
                    string sToSearch = row.Cells[j].Value.ToString();

                    for (int k = 0; k < treeViewHeatExchanger.Nodes.Count; k++)
                    {
                        foreach (TreeNode tParent in treeViewHeatExchanger.Nodes[k].Nodes)
                        {
                            sf = tParent.Text;
                            if (sf == sToSearch)
                            {
                                treeViewHeatExchanger.SelectedNode = tParent;
                                isFound = true;
                                break;
                            }
                        }
                        if (isFound)
                            break;
                    }

                    // A found model becomes the only item of cbHeatExchanger, so later reads of
                    // cbHeatExchanger.Text, such as the plate number lookup below, see this model.
                    // A name not in the tree flags the row.
                    if (isFound)
                    {
                        cbHeatExchanger.Items.Clear();
                        cbHeatExchanger.Items.Add(sToSearch);
                        cbHeatExchanger.SelectedIndex = 0;
                    }
                    else
                    {
                        row.HeaderCell.Value = resHeat.GetString("error");
                        row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        continue;
                    }
                }
                else
                {
                    // An empty cell records the selected model, which may be the one kept from the
                    // previous row.
                    row.Cells[j].Value = cbHeatExchanger.SelectedItem;
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                j++;

                // These two flags are set only by the mixed channel branch below. They are passed
                // to the plate number search on the standard plate number path.
                bool isDummyPlate = false;
                bool isDummyPlateStartWithDummyPlate = false;
                // Column 8 holds the channel type and is read only while the first type combo is
                // enabled. The enabled states and items checked here are read after this row's
                // model has been applied above.
                if (cbConfigHEX1Side1Type1.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        fn = row.Cells[j].Value.ToString().Trim();
                        bool isChannelTypeSet = false;
                        if (rdbConfigMixedChType.Enabled || rdbConfigAsyChType.Enabled)
                        {
                            // A pair code is split into its two letters. For "HM", "H" goes into
                            // both type 1 combos and "M" into both type 2 combos, as long as each
                            // combo holds that letter. With mixed channels enabled the mixed radio
                            // is chosen and the dummy plate flag is set, and "LH" also sets the
                            // start flag; otherwise asymmetric is chosen.
                            if (fn == "LH" || fn == "HM" || fn == "ML")
                            {
                                if (cbConfigHEX1Side1Type1.Items.Contains(fn.Substring(0, 1)) && cbConfigHEX1Side1Type2.Items.Contains(fn.Substring(1)))
                                {
                                    if (rdbConfigMixedChType.Enabled)
                                    {
                                        isDummyPlate = true;
                                        if (fn == "LH")
                                            isDummyPlateStartWithDummyPlate = true;
                                        rdbConfigMixedChType.Checked = true;
                                    }
                                    else if (rdbConfigAsyChType.Enabled)
                                        rdbConfigAsyChType.Checked = true;
                                    cbConfigHEX1Side1Type1.SelectedItem = fn.Substring(0, 1);
                                    cbConfigHEX1Side2Type1.SelectedItem = fn.Substring(0, 1);
                                    cbConfigHEX1Side1Type2.SelectedItem = fn.Substring(1);
                                    cbConfigHEX1Side2Type2.SelectedItem = fn.Substring(1);
                                    isChannelTypeSet = true;
                                }
                            }
                        }
                        // Any other two-letter code with two different letters from H, L and M,
                        // such as "HL" or "MH", is taken as an asymmetric pair, but only while
                        // asymmetric channels are enabled. "HH" fails the test and falls through
                        // to the single type case.
                        if (!isChannelTypeSet && fn.Length == 2)
                        {
                            if ((fn.Contains("H") && (fn.Contains("L") || fn.Contains("M"))) || (fn.Contains("L") && fn.Contains("M")))
                            {
                                if (rdbConfigAsyChType.Enabled && cbConfigHEX1Side1Type1.Items.Contains(fn.Substring(0, 1)) && cbConfigHEX1Side1Type2.Items.Contains(fn.Substring(1)))
                                {
                                    rdbConfigAsyChType.Checked = true;
                                    cbConfigHEX1Side1Type1.SelectedItem = fn.Substring(0, 1);
                                    cbConfigHEX1Side2Type1.SelectedItem = fn.Substring(0, 1);
                                    cbConfigHEX1Side1Type2.SelectedItem = fn.Substring(1);
                                    cbConfigHEX1Side2Type2.SelectedItem = fn.Substring(1);
                                    isChannelTypeSet = true;
                                }
                            }
                        }
                        // Otherwise the cell is a single type. Text without the localized "Auto"
                        // word is selected on both sides of each type whose side 1 combo is
                        // enabled and holds it. A value found in neither combo changes nothing and
                        // does not flag the row. Text containing "Auto" selects entry 0 of each
                        // enabled, non-empty type.
                        if (!isChannelTypeSet)
                        {
                            if (!fn.Contains(resHeat.GetString("Auto")))
                            {
                                if (cbConfigHEX1Side1Type1.Enabled && cbConfigHEX1Side1Type1.Items.Contains(fn))
                                {
                                    cbConfigHEX1Side1Type1.SelectedItem = fn;
                                    cbConfigHEX1Side2Type1.SelectedItem = fn;
                                }

                                if (cbConfigHEX1Side1Type2.Enabled && cbConfigHEX1Side1Type2.Items.Contains(fn))
                                {
                                    cbConfigHEX1Side1Type2.SelectedItem = fn;
                                    cbConfigHEX1Side2Type2.SelectedItem = fn;
                                }
                            }
                            else
                            {
                                if (fn.Contains(resHeat.GetString("Auto")))
                                {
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
                            }
                        }
                    }
                    else
                    {
                        // An empty cell records the current types. Two different texts are joined,
                        // so "H" and "L" give "HL", and equal texts give the type 1 item alone. An
                        // empty type 1 combo flags the row.
                        if (cbConfigHEX1Side1Type1.Enabled && cbConfigHEX1Side1Type1.Items.Count > 0)
                        {
                            if (cbConfigHEX1Side1Type2.Enabled && cbConfigHEX1Side1Type2.Items.Count > 0 && cbConfigHEX1Side1Type1.Text != cbConfigHEX1Side1Type2.Text)
                                row.Cells[j].Value = cbConfigHEX1Side1Type1.SelectedItem.ToString() + cbConfigHEX1Side1Type2.SelectedItem.ToString();
                            else
                            {
                                row.Cells[j].Value = cbConfigHEX1Side1Type1.SelectedItem;
                            }
                            row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                        }
                        else
                        {
                            row.HeaderCell.Value = resHeat.GetString("error");
                            row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                            continue;
                        }
                    }
                }
                else
                {
                    // With the type 1 combo disabled, the cell gets the same joined form built
                    // from the combos' texts.
                    row.Cells[j].Value = cbConfigHEX1Side1Type1.Text != cbConfigHEX1Side1Type2.Text ? cbConfigHEX1Side1Type1.Text + cbConfigHEX1Side1Type2.Text : cbConfigHEX1Side1Type1.Text;
                    row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                }
                j++;

                // The next four cells hold channel counts: side 1 and side 2 for type 1, then side
                // 1 and side 2 for type 2. Each read tests the colour of the cell being read.
                string buf1 = "";
                string buf2 = "";
                string buf3 = "";
                string buf4 = "";
                // Each of the four count cells is read only if it was typed; a program-written
                // count counts as empty here and may be rewritten below.
                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    buf1 = row.Cells[j].Value.ToString();
                if (row.Cells[j + 1].Value != null && row.Cells[j + 1].Value.ToString().Trim().Length > 0 && row.Cells[j + 1].Style.ForeColor != resultTextBoxForeColor)
                    buf2 = row.Cells[j + 1].Value.ToString();
                if (row.Cells[j + 2].Value != null && row.Cells[j + 2].Value.ToString().Trim().Length > 0 && row.Cells[j + 2].Style.ForeColor != resultTextBoxForeColor)
                    buf3 = row.Cells[j + 2].Value.ToString();
                if (row.Cells[j + 3].Value != null && row.Cells[j + 3].Value.ToString().Trim().Length > 0 && row.Cells[j + 3].Style.ForeColor != resultTextBoxForeColor)
                    buf4 = row.Cells[j + 3].Value.ToString();
                // A non-empty buf1 means a typed type 1 side 1 count. The standard plate number
                // path runs only when the standard box is checked outside design mode. It turns
                // the counts into a plate number instead of filling the channel boxes, and it
                // reads the model, pass number and type 1 text already applied from this row.
                if (buf1 != "")
                {
                    if (checkBoxStandardPN.Checked && !rdbDesign.Checked)
                    {
                        int[] plateChNo = { 0, 0 };
                        string hxTypeName = cbHeatExchanger.Text;

                        // passNum comes from the pass number combo set from column 6. hxTypepn is
                        // the product name for the model, the type 1 chevron text and the pass
                        // number, and it is passed on to the plate type lookup.
                        int passNum = FindPassNumber(cbPassNumber1);
                        string chevronP1 = cbConfigHEX1Side1Type1.Text;

                        string hxTypepn = query_DEN.getProductName(hxTypeName, chevronP1, passNum);

                        int chevronAreaSide1 = 0;
                        int chevronAreaSide2 = 0;
                        int chevronAreaSide3 = 0;
                        int chevronAreaSide4 = 0;
                        // Each typed count must parse as an int, otherwise the row is flagged. The
                        // parsed text is then converted again with Convert.ToInt32, which takes
                        // the same whole-number format.
                        if (buf1 != "" && !int.TryParse(buf1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        if (buf1 != "")
                            chevronAreaSide1 = Convert.ToInt32(buf1);
                        if (buf2 != "" && !int.TryParse(buf2, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        // A missing side 2 count copies side 1. With only 12 typed, the pair is 12
                        // and 12, and the 12 shows in column 10 in the marker colour. Missing type
                        // 2 counts stay 0.
                        if (buf2 != "")
                            chevronAreaSide2 = Convert.ToInt32(buf2);
                        else
                        {
                            chevronAreaSide2 = chevronAreaSide1;
                            row.Cells[j + 1].Value = int.Parse(chevronAreaSide2.ToString());
                            row.Cells[j + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                        if (buf3 != "" && !int.TryParse(buf3, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        if (buf3 != "")
                            chevronAreaSide3 = Convert.ToInt32(buf3);
                        if (buf4 != "" && !int.TryParse(buf4, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        if (buf4 != "")
                            chevronAreaSide4 = Convert.ToInt32(buf4);

                        // The plate numbers are looked up only when both type 1 counts are
                        // positive. With a zero count, plateChNo stays {0, 0}, and those zeros go
                        // to the plate type lookup.
                        if (chevronAreaSide1 > 0 && chevronAreaSide2 > 0)
                        {
                            plateChNo = TailorModeObj.TMFuncGetPlateOrCh.getPlatenumfromChnum(hxTypeName, chevronAreaSide1, chevronAreaSide2, chevronAreaSide3, chevronAreaSide4, passNum, isDummyPlate, isDummyPlateStartWithDummyPlate);
                        }

                        int[] platepn = new int[2];
                        // getPlateTypeNpeQ receives the plate pair and the form's current
                        // application, connection and material settings. Its two returned figures
                        // make up the plate number label.
                        platepn = query_DEN.getPlateTypeNpeQ(false,
                            appID,
                            HeatExchangerType, hxTypepn, plateChNo[0], plateChNo[1],
                            allowAsyPlate, conSize, deConcept, conType, maxOpress, plateMaterial);

                        string plateNumber = platepn[0].ToString();
                        // A non-zero second plate figure makes a combined label. The pair 40 and
                        // 10 becomes "40/10", or "40H10L" for an XB51 with LH chevrons. When the
                        // label is not one of the combo's items, the row is flagged as an error
                        // and skipped.
                        if (platepn[1] != 0)
                        {
                            if (chevronP1 == "LH" && hxTypeName == "XB51")
                                plateNumber = plateNumber + "H" + platepn[1].ToString() + "L";
                            else
                                plateNumber = plateNumber + "/" + platepn[1].ToString();
                        }

                        if (cbPlateNumber.Items.Contains(plateNumber))
                        {
                            cbPlateNumber.Text = plateNumber;
                        }
                        else
                        {
                            row.HeaderCell.Value = resHeat.GetString("error");
                            row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                            continue;
                        }
                    }
                    else if (mtbConfigHEX1Side1Ch1.Enabled)
                    {
                        if (!int.TryParse(buf1, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbConfigHEX1Side1Ch1.Text = buf1;
                        // Reading the text back through the masked box stores the count as an int
                        // in the cell. A text that is not a number was refused by the check above.
                        row.Cells[j].Value = int.Parse(mtbConfigHEX1Side1Ch1.Text.ToString());
                    }
                    else
                    {
                        row.Cells[j].Value = "";
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    // With no typed count, a box value that is not itself in the marker colour is
                    // copied into the cell as an int. This relies on the box holding a whole
                    // number.
                    if (mtbConfigHEX1Side1Ch1.Text != "" && mtbConfigHEX1Side1Ch1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[j].Value = int.Parse(mtbConfigHEX1Side1Ch1.Text.ToString());
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }

                // Side 2 and type 2 counts reach the boxes only outside the standard path; on that
                // path they were used for the plate number above. The buffers hold the typed
                // texts, so the comparisons below are on text, where "12" and "012" differ.
                if (false == checkBoxStandardPN.Checked || rdbDesign.Checked)
                {
                    if (buf2 != "")
                    {
                        if (mtbConfigHEX1Side2Ch1.Enabled)
                        {
                            if (!int.TryParse(buf2, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            mtbConfigHEX1Side2Ch1.Text = buf2;
                            row.Cells[j + 1].Value = int.Parse(mtbConfigHEX1Side2Ch1.Text.ToString());
                        }
                        else
                        {
                            row.Cells[j + 1].Value = "";
                            row.Cells[j + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        // The empty cases below copy the box value back as an int in the marker
                        // colour, as for side 1.
                        if (mtbConfigHEX1Side2Ch1.Text != "" && mtbConfigHEX1Side2Ch1.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[j + 1].Value = int.Parse(mtbConfigHEX1Side2Ch1.Text.ToString());
                            row.Cells[j + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }

                    if (buf3 != "")
                    {
                        // A type 2 count equal to the type 1 count is only copied into the second
                        // channel box, and the cell is left as it is.
                        if (buf3 != buf1)
                        {
                            if (mtbConfigHEX1Side1Ch2.Enabled)
                            {
                                // A type 2 count that differs from type 1 is taken only when
                                // asymmetric or mixed channels are enabled; otherwise the cell is
                                // cleared in the marker colour.
                                if (rdbConfigAsyChType.Enabled || rdbConfigMixedChType.Enabled)
                                {
                                    if (!int.TryParse(buf3, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                                    mtbConfigHEX1Side1Ch2.Text = buf3;
                                    row.Cells[j + 2].Value = int.Parse(mtbConfigHEX1Side1Ch2.Text.ToString());
                                }
                                else
                                {
                                    row.Cells[j + 2].Value = "";
                                    row.Cells[j + 2].Style.ForeColor = resultTextBoxForeColor;
                                }
                            }
                            else
                            {
                                row.Cells[j + 2].Value = "";
                                row.Cells[j + 2].Style.ForeColor = resultTextBoxForeColor;
                            }
                        }
                        else if (mtbConfigHEX1Side1Ch2.Enabled)
                        {
                            mtbConfigHEX1Side1Ch2.Text = buf3;
                        }
                    }
                    else
                    {
                        if (mtbConfigHEX1Side1Ch2.Text != "" && mtbConfigHEX1Side1Ch2.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[j + 2].Value = int.Parse(mtbConfigHEX1Side1Ch2.Text.ToString());
                            row.Cells[j + 2].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }

                    if (buf4 != "")
                    {
                        // Type 2 side 2 is applied when the type 2 pair differs from the type 1
                        // pair and asymmetric or mixed channels are allowed. An equal pair is only
                        // copied into the box.
                        if ((buf3 != buf1 || buf4 != buf2) && mtbConfigHEX1Side2Ch2.Enabled && (rdbConfigAsyChType.Enabled || rdbConfigMixedChType.Enabled))
                        {
                            if (!int.TryParse(buf4, out count)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            mtbConfigHEX1Side2Ch2.Text = buf4;
                            row.Cells[j + 3].Value = int.Parse(mtbConfigHEX1Side2Ch2.Text.ToString());
                        }
                        else if (buf3 == buf1 && buf4 == buf2 && mtbConfigHEX1Side2Ch2.Enabled)
                        {
                            mtbConfigHEX1Side2Ch2.Text = buf4;
                        }
                    }
                    else
                    {
                        if (mtbConfigHEX1Side2Ch2.Text != "" && mtbConfigHEX1Side2Ch2.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[j + 3].Value = int.Parse(mtbConfigHEX1Side2Ch2.Text.ToString());
                            row.Cells[j + 3].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                }
                // Four steps past the channel count columns 9 to 12, which were addressed as j to
                // j + 3.
                j++;
                j++;
                j++;
                j++;

                // Column 13 is used only while the load box is enabled; otherwise the cell is set
                // to null.
                if (mtbLoad.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbLoad.Text = row.Cells[j].Value.ToString();
                        // Each numeric input is written to its masked box and then parsed back
                        // with float.Parse in the current culture. A cell that does not parse
                        // was refused by the check above, which marks the row as an error.
                        row.Cells[j].Value = float.Parse(mtbLoad.Text.ToString());
                    }
                    else if (mtbLoad.Text != "" && mtbLoad.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[j].Value = float.Parse(mtbLoad.Text.ToString());
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                // Column 14 needs the margin box to be both visible and enabled; otherwise the
                // cell is set to null.
                if (mtbMargin.Visible && mtbMargin.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbMargin.Text = row.Cells[j].Value.ToString();
                        row.Cells[j].Value = float.Parse(mtbMargin.Text.ToString());
                    }
                    else if (mtbMargin.Text != "" && mtbMargin.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[j].Value = float.Parse(mtbMargin.Text.ToString());
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                // Columns 15 and 19 name the fluids and must match an item of their combo exactly
                // after trimming. An unknown fluid flags the row, and an empty cell records the
                // current selection.
                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    fn = row.Cells[j].Value.ToString().Trim();

                    if (cbFluid1.Items.Contains(fn))
                    {
                        cbFluid1.SelectedItem = fn;
                    }
                    else
                    {
                        row.HeaderCell.Value = resHeat.GetString("error");
                        row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        continue;
                    }
                }
                else
                {
                    row.Cells[j].Value = cbFluid1.SelectedItem;
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                j++;

                // Columns 16 and 20 hold the phase, "1" for gas and any other text for liquid. The
                // localized words come from resHeat. If the combo lacks the wanted word, the
                // selection stays as it was and the row is not flagged.
                if (cbPhase1.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        fn = row.Cells[j].Value.ToString().Trim();
                        bool isGaseous;
                        isGaseous = fn == "1" ? true : false;

                        string phaseGas = resHeat.GetString("Gas");
                        string phaseLiquid = resHeat.GetString("Liquid");
                        if (isGaseous && cbPhase1.Items.Contains(phaseGas))
                        {
                            cbPhase1.SelectedItem = phaseGas;
                        }
                        else if (!isGaseous && cbPhase1.Items.Contains(phaseLiquid))
                        {
                            cbPhase1.SelectedItem = phaseLiquid;
                        }
                    }
                    else
                    {
                        // The empty case calls ToString on the selected item, so it needs a
                        // selection in the phase combo. "1" is written only when that item equals
                        // the localized gas word.
                        row.Cells[j].Value = cbPhase1.SelectedItem.ToString() == resHeat.GetString("Gas") ? "1" : "0";
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                // Columns 17, 18, 21 and 22 have no enabled check. A typed number goes through its
                // box, a box value not in the marker colour is copied back, and otherwise the cell
                // becomes null.
                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtbConcentration1.Text = row.Cells[j].Value.ToString();
                    row.Cells[j].Value = float.Parse(mtbConcentration1.Text.ToString());
                }
                else if (mtbConcentration1.Text != "" && mtbConcentration1.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[j].Value = float.Parse(mtbConcentration1.Text.ToString());
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    fn = row.Cells[j].Value.ToString().Trim();
                    if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtbGasPressure1.Text = row.Cells[j].Value.ToString();
                    row.Cells[j].Value = float.Parse(mtbGasPressure1.Text.ToString());
                }
                else if (mtbGasPressure1.Text != "" && mtbGasPressure1.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[j].Value = float.Parse(mtbGasPressure1.Text.ToString());
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    fn = row.Cells[j].Value.ToString().Trim();

                    if (cbFluid2.Items.Contains(fn))
                    {
                        cbFluid2.SelectedItem = fn;
                    }
                    else
                    {
                        row.HeaderCell.Value = resHeat.GetString("error");
                        row.HeaderCell.Style.ForeColor = resultTextBoxForeColor;
                        continue;
                    }
                }
                else
                {
                    row.Cells[j].Value = cbFluid2.SelectedItem;
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                j++;

                if (cbPhase2.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        fn = row.Cells[j].Value.ToString().Trim();
                        bool isGaseous;
                        isGaseous = fn == "1" ? true : false;

                        string phaseGas = resHeat.GetString("Gas");
                        string phaseLiquid = resHeat.GetString("Liquid");
                        if (isGaseous && cbPhase2.Items.Contains(phaseGas))
                        {
                            cbPhase2.SelectedItem = phaseGas;
                        }
                        else if (!isGaseous && cbPhase2.Items.Contains(phaseLiquid))
                        {
                            cbPhase2.SelectedItem = phaseLiquid;
                        }
                    }
                    else
                    {
                        row.Cells[j].Value = cbPhase2.SelectedItem.ToString() == resHeat.GetString("Gas") ? "1" : "0";
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtbConcentration2.Text = row.Cells[j].Value.ToString();
                    row.Cells[j].Value = float.Parse(mtbConcentration2.Text.ToString());
                }
                else if (mtbConcentration2.Text != "" && mtbConcentration2.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[j].Value = float.Parse(mtbConcentration2.Text.ToString());
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                {
                    if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                    mtbGasPressure2.Text = row.Cells[j].Value.ToString();
                    row.Cells[j].Value = float.Parse(mtbGasPressure2.Text.ToString());
                }
                else if (mtbGasPressure2.Text != "" && mtbGasPressure2.ForeColor != resultTextBoxForeColor)
                {
                    row.Cells[j].Value = float.Parse(mtbGasPressure2.Text.ToString());
                    row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                // Columns 23 and 24 are the side 1 inlet and outlet temperatures, read only while
                // their boxes are visible and enabled. A hidden or disabled box sets its cell to
                // null.
                if (mtbInletTemp1.Visible && mtbInletTemp1.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbInletTemp1.Text = row.Cells[j].Value.ToString();
                        row.Cells[j].Value = float.Parse(mtbInletTemp1.Text.ToString());
                    }
                    else if (mtbInletTemp1.Text != "" && mtbInletTemp1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[j].Value = float.Parse(mtbInletTemp1.Text.ToString());
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                if (mtbOutletTemp1.Visible && mtbOutletTemp1.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbOutletTemp1.Text = row.Cells[j].Value.ToString();
                        row.Cells[j].Value = float.Parse(mtbOutletTemp1.Text.ToString());
                    }
                    else if (mtbOutletTemp1.Text != "" && mtbOutletTemp1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[j].Value = float.Parse(mtbOutletTemp1.Text.ToString());
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                // Side 1 flow uses two cells, columns 25 and 26, for the same box in the two units
                // of cbFlowRate1. The first typed cell wins and picks the unit: entry 0 for column
                // 25, entry 1 for column 26. A row with both cells filled uses column 25.
                if (mtbFlowSide1.Visible && mtbFlowSide1.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        // The unit is chosen before the number is checked, so a row flagged here
                        // still leaves cbFlowRate1 on that unit for the rows after it.
                        cbFlowRate1.SelectedIndex = 0;
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbFlowSide1.Text = row.Cells[j].Value.ToString();
                        row.Cells[j].Value = float.Parse(mtbFlowSide1.Text.ToString());
                    }
                    else if (row.Cells[j + 1].Value != null && row.Cells[j + 1].Value.ToString().Trim().Length > 0 && row.Cells[j + 1].Style.ForeColor != resultTextBoxForeColor)
                    {
                        cbFlowRate1.SelectedIndex = 1;
                        if (!float.TryParse(row.Cells[j + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbFlowSide1.Text = row.Cells[j + 1].Value.ToString();
                        row.Cells[j + 1].Value = float.Parse(mtbFlowSide1.Text.ToString());
                    }
                    else if (mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                    {
                        if (cbFlowRate1.SelectedIndex == 0)
                        {
                            row.Cells[j].Value = float.Parse(mtbFlowSide1.Text.ToString());
                            row.Cells[j + 1].Value = "";
                            row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                        }
                        else
                        {
                            row.Cells[j].Value = "";
                            row.Cells[j + 1].Value = float.Parse(mtbFlowSide1.Text.ToString());
                            row.Cells[j + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                }
                else
                {
                    // A hidden or disabled flow box sets both unit cells to null.
                    row.Cells[j].Value = null;
                    row.Cells[j + 1].Value = null;
                }
                // Two steps past both flow cells to the side 1 pressure drop in column 27.
                j++;
                j++;

                if (mtbPressDrop1.Visible && mtbPressDrop1.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbPressDrop1.Text = row.Cells[j].Value.ToString();
                        row.Cells[j].Value = float.Parse(mtbPressDrop1.Text.ToString());
                    }
                    else if (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[j].Value = float.Parse(mtbPressDrop1.Text.ToString());
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                // Columns 28 to 32 repeat the side 1 pattern for side 2: inlet and outlet
                // temperature, then flow in two units at 30 and 31 chosen by cbFlowRate2, then
                // pressure drop.
                if (mtbInletTemp2.Visible && mtbInletTemp2.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbInletTemp2.Text = row.Cells[j].Value.ToString();
                        row.Cells[j].Value = float.Parse(mtbInletTemp2.Text.ToString());
                    }
                    else if (mtbInletTemp2.Text != "" && mtbInletTemp2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[j].Value = float.Parse(mtbInletTemp2.Text.ToString());
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                if (mtbOutletTemp2.Visible && mtbOutletTemp2.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbOutletTemp2.Text = row.Cells[j].Value.ToString();
                        row.Cells[j].Value = float.Parse(mtbOutletTemp2.Text.ToString());
                    }
                    else if (mtbOutletTemp2.Text != "" && mtbOutletTemp2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[j].Value = float.Parse(mtbOutletTemp2.Text.ToString());
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                if (mtbFlowSide2.Visible && mtbFlowSide2.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        cbFlowRate2.SelectedIndex = 0;
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbFlowSide2.Text = row.Cells[j].Value.ToString();
                        row.Cells[j].Value = float.Parse(mtbFlowSide2.Text.ToString());
                    }
                    else if (row.Cells[j + 1].Value != null && row.Cells[j + 1].Value.ToString().Trim().Length > 0 && row.Cells[j + 1].Style.ForeColor != resultTextBoxForeColor)
                    {
                        cbFlowRate2.SelectedIndex = 1;
                        if (!float.TryParse(row.Cells[j + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbFlowSide2.Text = row.Cells[j + 1].Value.ToString();
                        row.Cells[j + 1].Value = float.Parse(mtbFlowSide2.Text.ToString());
                    }
                    else if (mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                    {
                        if (cbFlowRate2.SelectedIndex == 0)
                        {
                            row.Cells[j].Value = float.Parse(mtbFlowSide2.Text.ToString());
                            row.Cells[j + 1].Value = "";
                            row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                        }
                        else
                        {
                            row.Cells[j].Value = "";
                            row.Cells[j + 1].Value = float.Parse(mtbFlowSide2.Text.ToString());
                            row.Cells[j + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                    row.Cells[j + 1].Value = null;
                }
                j++;
                j++;

                if (mtbPressDrop2.Visible && mtbPressDrop2.Enabled)
                {
                    if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                    {
                        if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                        mtbPressDrop2.Text = row.Cells[j].Value.ToString();
                        row.Cells[j].Value = float.Parse(mtbPressDrop2.Text.ToString());
                    }
                    else if (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[j].Value = float.Parse(mtbPressDrop2.Text.ToString());
                        row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                }
                j++;

                // Columns 33 to 35 belong to the AC group and are read only while gb2ACSimple is
                // visible. They hold flow in two units, chosen by cbFlowRateAC as for the sides,
                // then the maximum pressure drop at j + 2. A hidden group sets all three cells to
                // null.
                if (gb2ACSimple.Visible)
                {
                    if (mtbFlowRateAC.Visible && mtbFlowRateAC.Enabled)
                    {
                        if (row.Cells[j].Value != null && row.Cells[j].Value.ToString().Trim().Length > 0 && row.Cells[j].Style.ForeColor != resultTextBoxForeColor)
                        {
                            cbFlowRateAC.SelectedIndex = 0;
                            if (!float.TryParse(row.Cells[j].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            mtbFlowRateAC.Text = row.Cells[j].Value.ToString();
                            row.Cells[j].Value = float.Parse(mtbFlowRateAC.Text.ToString());
                        }
                        else if (row.Cells[j + 1].Value != null && row.Cells[j + 1].Value.ToString().Trim().Length > 0 && row.Cells[j + 1].Style.ForeColor != resultTextBoxForeColor)
                        {
                            cbFlowRateAC.SelectedIndex = 1;
                            if (!float.TryParse(row.Cells[j + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            mtbFlowRateAC.Text = row.Cells[j + 1].Value.ToString();
                            row.Cells[j + 1].Value = float.Parse(mtbFlowRateAC.Text.ToString());
                        }
                        else if (mtbFlowRateAC.Text != "" && mtbFlowRateAC.ForeColor != resultTextBoxForeColor)
                        {
                            if (cbFlowRateAC.SelectedIndex == 0)
                            {
                                row.Cells[j].Value = float.Parse(mtbFlowRateAC.Text.ToString());
                                row.Cells[j + 1].Value = "";
                                row.Cells[j].Style.ForeColor = resultTextBoxForeColor;
                            }
                            else
                            {
                                row.Cells[j].Value = "";
                                row.Cells[j + 1].Value = float.Parse(mtbFlowRateAC.Text.ToString());
                                row.Cells[j + 1].Style.ForeColor = resultTextBoxForeColor;
                            }
                        }
                    }
                    else
                    {
                        row.Cells[j].Value = null;
                        row.Cells[j + 1].Value = null;
                    }

                    if (mtbMaxPressDropAC.Visible && mtbMaxPressDropAC.Enabled)
                    {
                        if (row.Cells[j + 2].Value != null && row.Cells[j + 2].Value.ToString().Trim().Length > 0 && row.Cells[j + 2].Style.ForeColor != resultTextBoxForeColor)
                        {
                            if (!float.TryParse(row.Cells[j + 2].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); row.HeaderCell.Style.ForeColor = resultTextBoxForeColor; continue; }
                            mtbMaxPressDropAC.Text = row.Cells[j + 2].Value.ToString();
                            row.Cells[j + 2].Value = float.Parse(mtbMaxPressDropAC.Text.ToString());
                        }
                        else if (mtbMaxPressDropAC.Text != "" && mtbMaxPressDropAC.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[j + 2].Value = float.Parse(mtbMaxPressDropAC.Text.ToString());
                            row.Cells[j + 2].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        row.Cells[j + 2].Value = null;
                    }
                }
                else
                {
                    row.Cells[j].Value = null;
                    row.Cells[j + 1].Value = null;
                    row.Cells[j + 2].Value = null;
                }
                // After these three steps j is 36, one past the last input column, and it is
                // handed to SetMultiCalcResultValue.
                j++;
                j++;
                j++;

                // Calculate ---------------------------------------------------------
                InputsOK = true;
                // InputsOK is set to true just above and is tested after CleanResultsOnInputs,
                // SetHeatExchangerInputs and UpdateFluidState have run on the controls filled from
                // this row. If it is false by then, the row gets the error mark and nothing is
                // calculated.
                IsTempProfileShown = false;
                CleanResultsOnInputs();
                SetHeatExchangerInputs();
                UpdateFluidState();

                SinglePhaseHeatExchangerInputs mcInputs;
                SinglePhaseHeatExchangerResults shr;

                if (!InputsOK)
                    row.HeaderCell.Value = resHeat.GetString("error");
                else
                {
                    // Inputs Validated - Set values for the HeatExchangerInputs Object
                    TailorModeObj.Inputs.isRealOutletCalc = isOutput;

                    // The wait cursor and the disabled calculate button cover only the engine run;
                    // both are restored as soon as it returns.
                    Cursor = Cursors.WaitCursor;
                    btnCalc.Enabled = false;

                    // Run Calculation -----------------------------------------------
                    RunCalculationEngine(maxListNumber);

                    btnCalc.Enabled = true;
                    Cursor = Cursors.Default;

                    // Clean the Error Mark
                    row.HeaderCell.Value = "";
                    // A calculated row has its header mark cleared and its text colour reset to
                    // the colour taken before the loop. The result check below can still flag it
                    // again.
                    row.DefaultCellStyle.ForeColor = default_color;

                    // Save the result in the Invisible Data Grid --------------------
                    if (HeatExchangerResultsList.Count > 0 && ((HeatExchangerResults)HeatExchangerResultsList[0]).PlateType != "")
                    {
                        // Only the first entry of HeatExchangerResultsList is used, and only when
                        // its plate type is not empty.
                        shr = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[0];

                        // Extra properties are added to the result, using a shallow copy of the
                        // current inputs with the form's plate material and thickness put into it.
                        mcInputs = TailorModeObj.Inputs.ShallowCopy();
                        mcInputs.plateMaterial = plateMaterial;
                        mcInputs.plateThickness = plateThickness;
                        TailorModeObj.TMRatingCalcF2F.getHeatExchangerPropertiesValueAddition(shr, mcInputs);

                        // -------------------------------------------------------------
                    }
                    else
                        shr = new SinglePhaseHeatExchangerResults();
                    // Without a usable first result, shr is a new results object. Both cases meet
                    // this test, and an empty plate type flags the row.
                    if (((HeatExchangerResults)shr).PlateType == "")
                        row.HeaderCell.Value = resHeat.GetString("error");
                    else
                    {
                        // Receives the row, the column index j and shr for both result arguments.
                        SetMultiCalcResultValue(false, dgv, row, j, shr, shr);

                        // In performance mode, the temperature cells left empty, columns 23, 24,
                        // 28 and 29, get the calculated temperatures. Each value is formatted with
                        // FormUnits.FormatTemp and parsed back, so it is rounded as the format
                        // shows. A light blue background marks it.
                        if (rdbPerformance.Checked)
                        {
                            if (row.Cells[24].Value == null || row.Cells[24].Value.ToString() == "")
                            {
                                row.Cells[24].Value = float.Parse(((HeatExchangerResults)shr).OutletTempSide1.ToString(FormUnits.FormatTemp));
                                row.Cells[24].Style.BackColor = System.Drawing.Color.LightBlue;
                            }
                            if (row.Cells[23].Value == null || row.Cells[23].Value.ToString() == "")
                            {
                                row.Cells[23].Value = float.Parse(((HeatExchangerResults)shr).InletTempSide1.ToString(FormUnits.FormatTemp));
                                row.Cells[23].Style.BackColor = System.Drawing.Color.LightBlue;
                            }
                            if (row.Cells[28].Value == null || row.Cells[28].Value.ToString() == "")
                            {
                                row.Cells[28].Value = float.Parse(((HeatExchangerResults)shr).InletTempSide2.ToString(FormUnits.FormatTemp));
                                row.Cells[28].Style.BackColor = System.Drawing.Color.LightBlue;
                            }
                            if (row.Cells[29].Value == null || row.Cells[29].Value.ToString() == "")
                            {
                                row.Cells[29].Value = float.Parse(((HeatExchangerResults)shr).OutletTempSide2.ToString(FormUnits.FormatTemp));
                                row.Cells[29].Style.BackColor = System.Drawing.Color.LightBlue;
                            }
                        }

                        // With report output on, each calculated row exports its own datasheet
                        // right after its calculation, after UpdateSelectionList(true).
                        if (FormMultiCalcNew.IsReportOut == true)
                        {
                            bool ALLSelected;
                            ALLSelected = true;
                            UpdateSelectionList(ALLSelected);
                            // The same current language culture is passed as both culture
                            // arguments.
                            CultureInfo cs = Language.CurrentLanguageSystem;
                            CultureInfo ct = Language.CurrentLanguageSystem;
                            // The file name joins the one-based row number, the localized
                            // datasheet word and the exchanger name with slashes turned into
                            // spaces. Row 0 with name "A/B" gives "1. <datasheet word> - A B.xls".
                            string fname = string.Format("{0}. {1} - {2}.xls", (i + 1).ToString(), resHeat.GetString("Datasheet"), ((HeatExchangerResults)shr).HeatExchangerName.Replace("/", " "));

                            bool isInputs, isResults;
                            isInputs = true;
                            isResults = true;

                            // The email and initial values come from the saved personal settings
                            // read through SavingInputsValue; the other text arguments are empty.
                            SavingInputsValue sv = new SavingInputsValue();

                            // The export takes shr and the details, dimension and accessories
                            // grids as they stand after this row's calculation.
                            new IxsaTia.ExcelReport3().ExportSinglePhaseDENDutyNew(isInputs, isResults, cs, ct, FormMultiCalcNew.ReportOutFolder, "", "",
                                        "", sv.getPersonalValue("Email"), sv.getPersonalValue("Initial"), "",
                                      "", shr, DataGridViewDetails, dataGridViewDimData, DataGridViewAccessories, fname);
                        }
                    }
                }
            }

            // Once the whole grid is done, the output folder is opened in Explorer a single time.
            // Path.Combine places it under the application's start folder in "Project Saving", and
            // an absolute ReportOutFolder replaces those leading parts.
            if (FormMultiCalcNew.IsReportOut == true)
            {
                System.Diagnostics.Process.Start("explorer.exe", System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Project Saving", FormMultiCalcNew.ReportOutFolder));
            }
        }


        #endregion Normal Multicalc
    }
}
