/*
 * Reads a grid of design cases one row at a time, copies each row's cells into the form's input
 * controls, runs the cascade condenser calculation and writes the results back into that row. The
 * form controls are the state shared between rows: an input cell left empty takes the value a
 * control still holds, which may have been set by the previous row, and that value is written back
 * into the cell in the result fore color. Cells are read in a fixed column order from 0 to 23, and
 * several come in pairs where only one of the two is used. A row with a bad entry gets the error
 * text in its header and is skipped while later rows still run; a row that calculates has its
 * derived inputs and its results filled in.
 */
using CalculationLibrary;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace IxsaTia
{
    public partial class FormCascadeCondenser : FormHeatExchanger
    {
        #region Calculations  
        /// <summary>
        /// Run calculation for grid row
        /// </summary>
        /// <param name="dgv">DataGridView</param>
        protected override void RunMultiCalcGrid(DataGridView dgv)
        {
            
            base.RunMultiCalcGrid(dgv); // common inputs are handled by the base class first

            // start calc
            DataGridViewRow row;

            // Taken once before the loop so that a row greyed out by an earlier failure can get
            // the grid's normal text color back when it calculates.
            Color tabColor = dgv.DefaultCellStyle.ForeColor;
            // check every row for user inputs
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                // Each row is handled on its own, so an error in one row leaves the rows after it
                // free to run.
                row = dgv.Rows[i];
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Read-only cells hold output from an earlier run, so they are emptied before
                    // the row is read. A row that fails partway then shows no leftover results.
                    if (cell.ReadOnly)
                    {
                        cell.Value = null;
                    }

                }

                // columnIndex walks the input columns in a fixed order, and each block below reads
                // one column or a pair and then moves it on. Inserting or removing a grid column
                // shifts every later step as well as the fixed indexes used when the results are
                // printed.
                int columnIndex = 0;
                // Typed numbers are checked before they go into the text boxes, so a cell that is
                // not a number marks its row as an error and leaves the boxes for the next rows.
                float number;

                #region Input
                // The same test is used for every column. A cell counts as user input only when it
                // is not null, not blank after trimming and not drawn in resultTextBoxForeColor,
                // the color this method gives to values it copies in from the controls. A value
                // filled in by an earlier run is therefore replaced by the current control value
                // rather than read back as input.
                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                {
                    bool isFound = false;
                    string heatExchangerName = row.Cells[columnIndex].Value.ToString();
                    // The name is matched against node Name, not the displayed text, first among
                    // the children of the "MPHE" node; the first match is selected and the search
                    // stops.
                    foreach (TreeNode treeNode in treeViewHeatExchanger.Nodes["MPHE"].Nodes)
                    {
                        if (treeNode.Name == heatExchangerName)
                        {
                            // Setting SelectedNode makes the node the tree's current selection, as
                            // a click would, and raises the tree's select events.
                            treeViewHeatExchanger.SelectedNode = treeNode;
                            isFound = true;
                            break;
                        }
                    }

                    // The "BPHE" list is searched only when no "MPHE" child had the name, so a
                    // name present under both resolves to the "MPHE" node.
                    if (!isFound)
                    {
                        foreach (TreeNode treeNode in treeViewHeatExchanger.Nodes["BPHE"].Nodes)
                        {
                            if (treeNode.Name == heatExchangerName)
                            {
                                treeViewHeatExchanger.SelectedNode = treeNode;
                                isFound = true;
                                break;
                            }
                        }
                    }

                    if (isFound)
                    {
                        // After a match the heat exchanger combo box is cut down to the single
                        // matched name and that entry is selected, so the calculation runs on the
                        // model named in the cell.
                        cbHeatExchanger.Items.Clear();
                        cbHeatExchanger.Items.Add(heatExchangerName);
                        cbHeatExchanger.SelectedIndex = 0;
                    }
                    else // not found
                    {
                        // An unknown name fails only this row. The loop moves on, and controls
                        // already set by earlier rows keep their values for the next row.
                        row.HeaderCell.Value = resHeat.GetString("error");
                        continue;
                    }
                }
                else
                {
                    // With no name typed, the row takes the model the combo box shows now, which
                    // may be the name picked for a previous row. The cell is drawn in the result
                    // color so the next run treats it as a filled-in default.
                    row.Cells[columnIndex].Value = cbHeatExchanger.SelectedItem;
                    row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                }
                columnIndex++; // 1


                // Column 1 is read only while the channel type box is shown. When the box is
                // hidden the cell is emptied so that no old value is left in it.
                if (cbChannelType.Visible)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                        row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        string cellValue = row.Cells[columnIndex].Value.ToString().Trim();
                        // Text that matches an item selects it directly. Otherwise any text
                        // containing the localized "Auto" string picks the first item, and the
                        // cell is rewritten with that item's exact text; any other text is an
                        // error for the row.
                        if (cbChannelType.Items.Contains(cellValue))
                        {
                            cbChannelType.SelectedItem = cellValue;
                        }
                        else
                        {
                            if (cellValue.Contains(resHeat.GetString("Auto")))
                            {
                                cbChannelType.SelectedIndex = 0;
                                row.Cells[columnIndex].Value = cbChannelType.SelectedItem;
                            }
                            else // not found
                            {
                                row.HeaderCell.Value = resHeat.GetString("error");
                                continue;
                            }
                        }
                    }
                    else
                    {
                        row.Cells[columnIndex].Value = cbChannelType.SelectedItem;
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    // A hidden channel type box means the column does not apply, so the cell is
                    // cleared rather than filled.
                    row.Cells[columnIndex].Value = null;
                }
                columnIndex++; // 2


                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                {
                    string cellValue = row.Cells[columnIndex].Value.ToString().Trim();
                    // Column 2 holds the flow direction as a flag. Exactly "1" checks co-current,
                    // and any other text, such as "0" or "yes", checks counter-current; the two
                    // radio buttons are always set as opposites.
                    bool value = (cellValue == "1") ? true : false;
                    rdbCoCurrent.Checked = value;
                    rdbCounter.Checked = !value;
                }
                else
                {
                    // With no typed value the current radio state is written back as "1" for
                    // co-current or "0" otherwise, so the column stays in the same flag form it is
                    // read in.
                    string valueAsString = "0";
                    if (rdbCoCurrent.Checked) { valueAsString = "1"; }
                    row.Cells[columnIndex].Value = valueAsString;
                    row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                }

                columnIndex++; // 3
                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                {
                    var v = row.Cells[columnIndex].Value.ToString().Trim();
                    // Column 3 uses the same flag: "1" selects the first connection mode entry and
                    // any other text selects the second.
                    bool value = (v == "1") ? true : false;
                    if (value)
                    {
                        cbUnitsConnectionMode.SelectedIndex = 0;
                    }
                    else
                    {
                        cbUnitsConnectionMode.SelectedIndex = 1;
                    }

                }
                else
                {
                    // An empty cell gets "1" when the first connection mode entry is selected and
                    // "0" for any other index, matching how the flag is read above.
                    row.Cells[columnIndex].Value = (cbUnitsConnectionMode.SelectedIndex == 0) ? "1" : "0";
                    row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                }
                columnIndex++; // 4



                // Column 4 is used only when the cell's value is one of the unit number items;
                // Contains compares the cell object with the item objects. An unlisted value does
                // not fail the row but drops to the else branch and is overwritten with the
                // current selection.
                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0 && cbUnitNumber.Items.Contains(row.Cells[columnIndex].Value))
                {
                    cbUnitNumber.Text = row.Cells[columnIndex].Value.ToString().Trim();
                }
                else
                {
                    row.Cells[columnIndex].Value = cbUnitNumber.SelectedItem;
                    row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                }

                columnIndex++; // 5



                // Fluid names in columns 5 and 6 must match an item of the side fluid boxes
                // exactly after trimming. Unlike the unit number, an unknown fluid marks the row
                // as an error.
                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                {
                    string cellValue = row.Cells[columnIndex].Value.ToString().Trim();
                    if (cbSide1Fluid.Items.Contains(cellValue))
                    {
                        cbSide1Fluid.SelectedItem = cellValue;
                    }
                    else // not found
                    {
                        row.HeaderCell.Value = resHeat.GetString("error");
                        continue;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = cbSide1Fluid.SelectedItem;
                    row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                }


                columnIndex++; // 6
                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                {
                    string cellValue = row.Cells[columnIndex].Value.ToString().Trim();
                    if (cbSide2Fluid.Items.Contains(cellValue))
                    {
                        cbSide2Fluid.SelectedItem = cellValue;
                    }
                    else // not found
                    {
                        row.HeaderCell.Value = resHeat.GetString("error");
                        continue;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = cbSide2Fluid.SelectedItem;
                    row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                }
                columnIndex++; // 7

                // The numeric columns follow one pattern. While the control is visible and
                // enabled, a typed number is checked, put into the text box and stored back in the
                // cell as a float. With no typed value, the box's text is copied into the cell in
                // the result color, unless the box is empty or its own text is in the result
                // color. When the control is hidden or disabled, the cell is emptied.
                if (mtbLoad.Visible && mtbLoad.Enabled)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                        row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        // The check comes before the text box is touched, so invalid text never
                        // reaches mtbLoad and the box keeps its previous value. The parsed value
                        // in number is not used further.
                        if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbLoad.Text = row.Cells[columnIndex].Value.ToString();
                        // float.Parse uses the current culture, so the decimal separator in the
                        // box must match the machine's locale. Text that does not parse was
                        // refused by the check above.
                        row.Cells[columnIndex].Value = float.Parse(mtbLoad.Text.ToString());
                    }
                    else
                    if (mtbLoad.Text != "" && mtbLoad.ForeColor != resultTextBoxForeColor)
                    {
                        // The cell receives the parsed float rather than the box text, so the
                        // column holds numbers whether they were typed or filled in. A box drawn
                        // in the result color is skipped, and the cell stays empty.
                        row.Cells[columnIndex].Value = float.Parse(mtbLoad.Text.ToString());
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    // Clearing the cell keeps a value from a control that does not apply out of
                    // the row.
                    row.Cells[columnIndex].Value = null;
                }
                columnIndex++; // 8

                // Column 8 takes the margin by the same numeric pattern, gated on the margin box
                // being visible and enabled.
                if (mtbMargin.Visible && mtbMargin.Enabled)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbMargin.Text = row.Cells[columnIndex].Value.ToString();
                        row.Cells[columnIndex].Value = float.Parse(mtbMargin.Text.ToString());
                    }
                    else
                    if (mtbMargin.Text != "" && mtbMargin.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[columnIndex].Value = float.Parse(mtbMargin.Text.ToString());
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = null;
                }
                columnIndex++; // 9


                // Columns 9 and 10 are a pair for the evaporator inlet. A typed value in 9 selects
                // state 0 and empties 10; otherwise a typed value in 10 selects state 1 and
                // empties 9. If both are typed, 9 wins; if neither is, the combo box keeps its
                // state, possibly from the previous row. Example: 9 empty and 10 holding 0.2 gives
                // state 1, the quality box set to 0.2 and column 9 cleared.
                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                {
                    cbInletStateEvap.SelectedIndex = 0;
                    row.Cells[columnIndex + 1].Value = null;
                }
                else if (row.Cells[columnIndex + 1].Value != null && row.Cells[columnIndex + 1].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex + 1].Value.ToString().Trim().Length > 0)
                {
                    cbInletStateEvap.SelectedIndex = 1;
                    row.Cells[columnIndex].Value = null;
                }


                // Only the column that belongs to the selected state is read and written here. The
                // emptied partner can be filled from the results after the calculation.
                if (cbInletStateEvap.SelectedIndex == 0) // liquid temp
                {
                    if (mtbLiqTempEvap.Visible && mtbLiqTempEvap.Enabled)
                    {
                        if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                            row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbLiqTempEvap.Text = row.Cells[columnIndex].Value.ToString();
                            row.Cells[columnIndex].Value = float.Parse(mtbLiqTempEvap.Text.ToString());
                        }
                        else
                        if (mtbLiqTempEvap.Text != "" && mtbLiqTempEvap.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[columnIndex].Value = float.Parse(mtbLiqTempEvap.Text.ToString());
                            row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        row.Cells[columnIndex].Value = null;
                    }
                }
                else if (cbInletStateEvap.SelectedIndex == 1) // quality
                {
                    // In the quality state the value sits in the second column of the pair, so
                    // this branch works on columnIndex + 1 while columnIndex itself stays on the
                    // first column.
                    if (mtbQualityInEvap.Visible && mtbQualityInEvap.Enabled)
                    {
                        if (row.Cells[columnIndex + 1].Value != null && row.Cells[columnIndex + 1].Style.ForeColor != resultTextBoxForeColor &&
                            row.Cells[columnIndex + 1].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[columnIndex + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbQualityInEvap.Text = row.Cells[columnIndex + 1].Value.ToString();
                            row.Cells[columnIndex + 1].Value = float.Parse(mtbQualityInEvap.Text.ToString());
                        }
                        else
                        if (mtbQualityInEvap.Text != "" && mtbQualityInEvap.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[columnIndex + 1].Value = float.Parse(mtbQualityInEvap.Text.ToString());
                            row.Cells[columnIndex + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        row.Cells[columnIndex + 1].Value = null;
                    }
                }
                // Moves past both columns of the pair, landing on 11.
                columnIndex += 2;



                // Column 11, the evaporator dew temperature, stands alone and uses the plain
                // numeric pattern.
                if (mtbDewTempEvap.Visible && mtbDewTempEvap.Enabled)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                        row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbDewTempEvap.Text = row.Cells[columnIndex].Value.ToString();
                        row.Cells[columnIndex].Value = float.Parse(mtbDewTempEvap.Text.ToString());
                    }
                    else
                    if (mtbDewTempEvap.Text != "" && mtbDewTempEvap.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[columnIndex].Value = float.Parse(mtbDewTempEvap.Text.ToString());
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = null;
                }

                columnIndex++;



                // Columns 12 and 13 form the evaporator outlet pair with the same precedence: a
                // typed superheat in 12 wins over a quality in 13, and the column not chosen is
                // emptied.
                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                {
                    cbOutletStateEvap.SelectedIndex = 0;
                    row.Cells[columnIndex + 1].Value = null;
                }
                else if (row.Cells[columnIndex + 1].Value != null && row.Cells[columnIndex + 1].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex + 1].Value.ToString().Trim().Length > 0)
                {
                    cbOutletStateEvap.SelectedIndex = 1;
                    row.Cells[columnIndex].Value = null;
                }

                // State 0 reads the superheat from 12 and state 1 reads the outlet quality from
                // 13. Any other index, such as -1 with nothing selected, reads neither.
                if (cbOutletStateEvap.SelectedIndex == 0) // superheat
                {
                    if (mtbSuperheatEvap.Visible && mtbSuperheatEvap.Enabled)
                    {
                        if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                            row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbSuperheatEvap.Text = row.Cells[columnIndex].Value.ToString();
                            row.Cells[columnIndex].Value = float.Parse(mtbSuperheatEvap.Text.ToString());
                        }
                        else
                        if (mtbSuperheatEvap.Text != "" && mtbSuperheatEvap.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[columnIndex].Value = float.Parse(mtbSuperheatEvap.Text.ToString());
                            row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        row.Cells[columnIndex].Value = null;
                    }
                }
                else if (cbOutletStateEvap.SelectedIndex == 1) // quality
                {
                    if (mtbQualityOutEvap.Visible && mtbQualityOutEvap.Enabled)
                    {
                        if (row.Cells[columnIndex + 1].Value != null && row.Cells[columnIndex + 1].Style.ForeColor != resultTextBoxForeColor &&
                            row.Cells[columnIndex + 1].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[columnIndex + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbQualityOutEvap.Text = row.Cells[columnIndex + 1].Value.ToString();
                            row.Cells[columnIndex + 1].Value = float.Parse(mtbQualityOutEvap.Text.ToString());
                        }
                        else
                        if (mtbQualityOutEvap.Text != "" && mtbQualityOutEvap.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[columnIndex + 1].Value = float.Parse(mtbQualityOutEvap.Text.ToString());
                            row.Cells[columnIndex + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        row.Cells[columnIndex + 1].Value = null;
                    }
                }

                // Moves past the outlet pair, landing on 14, the side-1 flow.
                columnIndex += 2; 


                if (mtbFlowSide1.Visible && mtbFlowSide1.Enabled)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                        row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbFlowSide1.Text = row.Cells[columnIndex].Value.ToString();
                        row.Cells[columnIndex].Value = float.Parse(mtbFlowSide1.Text.ToString());
                    }
                    else
                    if (mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[columnIndex].Value = float.Parse(mtbFlowSide1.Text.ToString());
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = null;
                }

                columnIndex++; // 15

                // Column 15 is the side-1 pressure drop.
                if (mtbPressDrop1.Visible && mtbPressDrop1.Enabled)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                        row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbPressDrop1.Text = row.Cells[columnIndex].Value.ToString();
                        row.Cells[columnIndex].Value = float.Parse(mtbPressDrop1.Text.ToString());
                    }
                    else
                    if (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[columnIndex].Value = float.Parse(mtbPressDrop1.Text.ToString());
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = null;
                }
                columnIndex++; // 16


                // Columns 16 and 17 form the condenser inlet pair, 18 is the condenser dew
                // temperature, and 19 and 20 form the condenser outlet pair. All are handled as on
                // the evaporator side, with the first column of each pair taking precedence.
                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                {
                    cbInletStateCond.SelectedIndex = 0;
                    row.Cells[columnIndex + 1].Value = null;
                }
                else if (row.Cells[columnIndex + 1].Value != null && row.Cells[columnIndex + 1].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex + 1].Value.ToString().Trim().Length > 0)
                {
                    cbInletStateCond.SelectedIndex = 1;
                    row.Cells[columnIndex].Value = null;
                }


                // State 0 reads the inlet temperature from 16 and state 1 reads the inlet quality
                // from 17.
                if (cbInletStateCond.SelectedIndex == 0) // liquid temp
                {
                    if (mtbInTempCond.Visible && mtbInTempCond.Enabled)
                    {
                        if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                            row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbInTempCond.Text = row.Cells[columnIndex].Value.ToString();
                            row.Cells[columnIndex].Value = float.Parse(mtbInTempCond.Text.ToString());
                        }
                        else
                        if (mtbInTempCond.Text != "" && mtbInTempCond.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[columnIndex].Value = float.Parse(mtbInTempCond.Text.ToString());
                            row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        row.Cells[columnIndex].Value = null;
                    }
                }
                else if (cbInletStateCond.SelectedIndex == 1) // quality
                {
                    if (mtbQualityInCond.Visible && mtbQualityInCond.Enabled)
                    {
                        if (row.Cells[columnIndex + 1].Value != null && row.Cells[columnIndex + 1].Style.ForeColor != resultTextBoxForeColor &&
                            row.Cells[columnIndex + 1].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[columnIndex + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbQualityInCond.Text = row.Cells[columnIndex + 1].Value.ToString();
                            row.Cells[columnIndex + 1].Value = float.Parse(mtbQualityInCond.Text.ToString());
                        }
                        else
                        if (mtbQualityInCond.Text != "" && mtbQualityInCond.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[columnIndex + 1].Value = float.Parse(mtbQualityInCond.Text.ToString());
                            row.Cells[columnIndex + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        row.Cells[columnIndex + 1].Value = null;
                    }
                }
                columnIndex += 2;



                if (mtbDewTempCond.Visible && mtbDewTempCond.Enabled)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                        row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbDewTempCond.Text = row.Cells[columnIndex].Value.ToString();
                        row.Cells[columnIndex].Value = float.Parse(mtbDewTempCond.Text.ToString());
                    }
                    else
                    if (mtbDewTempCond.Text != "" && mtbDewTempCond.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[columnIndex].Value = float.Parse(mtbDewTempCond.Text.ToString());
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = null;
                }

                columnIndex++;



                // A typed subcooling in 19 wins over an outlet quality in 20, and the other cell
                // is emptied.
                if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                {
                    cbOutletStateCond.SelectedIndex = 0;
                    row.Cells[columnIndex + 1].Value = null;
                }
                else if (row.Cells[columnIndex + 1].Value != null && row.Cells[columnIndex + 1].Style.ForeColor != resultTextBoxForeColor &&
                    row.Cells[columnIndex + 1].Value.ToString().Trim().Length > 0)
                {
                    cbOutletStateCond.SelectedIndex = 1;
                    row.Cells[columnIndex].Value = null;
                }

                if (cbOutletStateCond.SelectedIndex == 0) // subcooling
                {
                    if (mtbSubcoolCond.Visible && mtbSubcoolCond.Enabled)
                    {
                        if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                            row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbSubcoolCond.Text = row.Cells[columnIndex].Value.ToString();
                            row.Cells[columnIndex].Value = float.Parse(mtbSubcoolCond.Text.ToString());
                        }
                        else
                        if (mtbSubcoolCond.Text != "" && mtbSubcoolCond.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[columnIndex].Value = float.Parse(mtbSubcoolCond.Text.ToString());
                            row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        row.Cells[columnIndex].Value = null;
                    }
                }
                else if (cbOutletStateCond.SelectedIndex == 1) // quality
                {
                    if (mtbQualityOutCond.Visible && mtbQualityOutCond.Enabled)
                    {
                        if (row.Cells[columnIndex + 1].Value != null && row.Cells[columnIndex + 1].Style.ForeColor != resultTextBoxForeColor &&
                            row.Cells[columnIndex + 1].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[columnIndex + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbQualityOutCond.Text = row.Cells[columnIndex + 1].Value.ToString();
                            row.Cells[columnIndex + 1].Value = float.Parse(mtbQualityOutCond.Text.ToString());
                        }
                        else
                        if (mtbQualityOutCond.Text != "" && mtbQualityOutCond.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[columnIndex + 1].Value = float.Parse(mtbQualityOutCond.Text.ToString());
                            row.Cells[columnIndex + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else
                    {
                        row.Cells[columnIndex + 1].Value = null;
                    }
                }

                columnIndex += 2;


                // Columns 21 and 22 hold the side-2 flow and pressure drop, read like their side-1
                // counterparts.
                if (mtbFlowSide2.Visible && mtbFlowSide2.Enabled)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                        row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbFlowSide2.Text = row.Cells[columnIndex].Value.ToString();
                        row.Cells[columnIndex].Value = float.Parse(mtbFlowSide2.Text.ToString());
                    }
                    else
                    if (mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[columnIndex].Value = float.Parse(mtbFlowSide2.Text.ToString());
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = null;
                }

                columnIndex++; // 22

                if (mtbPressDrop2.Visible && mtbPressDrop2.Enabled)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                        row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[columnIndex].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbPressDrop2.Text = row.Cells[columnIndex].Value.ToString();
                        row.Cells[columnIndex].Value = float.Parse(mtbPressDrop2.Text.ToString());
                    }
                    else
                    if (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[columnIndex].Value = float.Parse(mtbPressDrop2.Text.ToString());
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = null;
                }
                columnIndex++; // 23

                // Column 23 is the plate number, the only numeric input read as an int rather than
                // a float.
                if (mtbPlateNumber.Visible && mtbPlateNumber.Enabled)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Style.ForeColor != resultTextBoxForeColor &&
                        row.Cells[columnIndex].Value.ToString().Trim().Length > 0)
                    {
                        int plateNumber;
                        // plateNumber only serves the check; the value stored in the cell is
                        // parsed again from the text box below.
                        if (!int.TryParse(row.Cells[columnIndex].Value.ToString(), out plateNumber)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbPlateNumber.Text = row.Cells[columnIndex].Value.ToString();
                        // The plate count is an integer, so a decimal entry such as "40.5" is
                        // refused by the check above.
                        row.Cells[columnIndex].Value = int.Parse(mtbPlateNumber.Text.ToString());
                    }
                    else
                    if (mtbPlateNumber.Text != "" && mtbPlateNumber.ForeColor != resultTextBoxForeColor)
                    {
                        // The default copied from the box is stored as an int as well, so the
                        // column keeps one type.
                        row.Cells[columnIndex].Value = int.Parse(mtbPlateNumber.Text.ToString());
                        row.Cells[columnIndex].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = null;
                }
                // columnIndex is now 24, the first column after the inputs, and is passed on to
                // the result printer.
                columnIndex++; // 24

                //end of the line

                #endregion Input


                #region SetInput

                InputsOK = true;
                // With all cells moved into the controls, the form's own input path runs on them
                // in this order: stale results are cleared, the fluid state is updated, and the
                // heat exchanger inputs are set from the controls.
                IsTempProfileShown = false;
                CleanResultsOnInputs();
                UpdateFluidState();
                SetHeatExchangerInputs();

                #endregion SetInput

                #region Calculation
                // InputsOK was set true just before those calls, so a false value here means that
                // step rejected the inputs. The row is greyed as well as marked with the error
                // text, and no calculation is run for it.
                if (!InputsOK) //input error
                {
                    row.HeaderCell.Value = resHeat.GetString("error");
                    row.DefaultCellStyle.ForeColor = Color.Gray;
                    continue;
                }

                // The wait cursor and the disabled calculate button cover the engine run, and both
                // are restored as soon as it returns.
                this.Cursor = Cursors.WaitCursor;
                btnCalc.Enabled = false;
                RunCalculationEngine(0);
                btnCalc.Enabled = true;
                this.Cursor = Cursors.Default;
                // Clears the error text and gray color a previous failed run may have left on the
                // row.
                row.HeaderCell.Value = ""; // mark the row as done
                row.DefaultCellStyle.ForeColor = tabColor;
                CascadeCondenserResults results;
                // Only the first entry of the results list is used, cast to the cascade condenser
                // result type. With an empty list a fresh results object is used, and it goes
                // through the PlateType check below.
                if (HeatExchangerResultsList.Count > 0)
                {
                    results = (CascadeCondenserResults)HeatExchangerResultsList[0];
                }
                else
                {
                    results = new CascadeCondenserResults();
                }

                #endregion Calculation

                #region PrintRow

                // An empty PlateType is taken as no result. The row gets the error text but keeps
                // the normal text color set above.
                if (results.PlateType == "") // no results found
                {
                    row.HeaderCell.Value = resHeat.GetString("error");
                    continue;
                }

                // The result columns from 24 on are written by SetMultiCalcResultValue. The lines
                // after it fill only input cells that are still null, so a value the user typed is
                // not replaced by them.
                SetMultiCalcResultValue(dgv, row, columnIndex, results);
                if (row.Cells[16].Value == null)
                {
                    // Each filled value is formatted with FormUnits.FormatTemp and parsed back,
                    // which rounds it to that format's digits: with a one-decimal format, 27.46
                    // becomes 27.5. Both steps use the current culture, so the round trip parses.
                    // The light blue background sets these derived cells apart from typed ones.
                    row.Cells[16].Value = float.Parse(results.InletTempSide2.ToString(FormUnits.FormatTemp));
                    row.Cells[16].Style.BackColor = Color.LightBlue;
                }


                // Column 17 is empty here when the condenser inlet was given as a temperature,
                // because the pair rule cleared it; it then shows the inlet quality the
                // calculation found.
                if (row.Cells[17].Value == null)
                {
                    row.Cells[17].Value = float.Parse(results.CondXqIn.ToString(FormUnits.FormatTemp));
                    row.Cells[17].Style.BackColor = Color.LightBlue;
                }
                // Columns 18 to 20 are filled the same way when the dew temperature control was
                // hidden or the outlet pair chose the other column.
                if (row.Cells[18].Value == null)
                {
                    row.Cells[18].Value = float.Parse(results.CondDewTemp.ToString(FormUnits.FormatTemp));
                    row.Cells[18].Style.BackColor = Color.LightBlue;
                }
                if (row.Cells[19].Value == null)
                {
                    row.Cells[19].Value = float.Parse(results.CondScOut.ToString(FormUnits.FormatTemp));
                    row.Cells[19].Style.BackColor = Color.LightBlue;
                }
                if (row.Cells[20].Value == null)
                {
                    row.Cells[20].Value = float.Parse(results.CondXqOut.ToString(FormUnits.FormatTemp));
                    row.Cells[20].Style.BackColor = Color.LightBlue;
                }

                // Evaporator side: 10 gets the inlet quality, 12 the outlet superheat and 13 the
                // outlet quality. Columns 9 and 11 are not filled from the results here.
                if (row.Cells[10].Value == null)
                {
                    row.Cells[10].Value = float.Parse(results.EvapXqIn.ToString(FormUnits.FormatTemp));
                    row.Cells[10].Style.BackColor = Color.LightBlue;
                }
                if (row.Cells[12].Value == null)
                {
                    row.Cells[12].Value = float.Parse(results.EvapShOut.ToString(FormUnits.FormatTemp));
                    row.Cells[12].Style.BackColor = Color.LightBlue;
                }
                if (row.Cells[13].Value == null)
                {
                    row.Cells[13].Value = float.Parse(results.EvapXqOut.ToString(FormUnits.FormatTemp));
                    row.Cells[13].Style.BackColor = Color.LightBlue;
                }
                #endregion PrintRow
            }
            
        }
        
        #endregion Calculations
    }

   
}
