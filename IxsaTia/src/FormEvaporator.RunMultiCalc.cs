/*
 * Runs the evaporator calculation once for each row of a multi-case grid and writes each row's
 * results back into that row. For every row, a fixed order of column blocks either copies a typed
 * value into the matching form control or fills an empty cell from that control's current value.
 * The form's controls are the only path from the grid to the engine, so a row's defaults are
 * whatever earlier rows left in the controls. A cell whose fore color is resultTextBoxForeColor
 * counts as program-filled and is overwritten on the next run, while any other non-empty cell
 * counts as a user input.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CalculationLibrary;
using eQuotation;
using IxsaTia;

namespace IxsaTia
{
    public partial class FormEvaporator : FormHeatExchanger
    {
        #region MultipleCalc
        /// <summary>
        /// Each row is read column by column in a fixed order, and each block moves the counter k
        /// forward by one cell, or by two for paired columns. Any failed check sets the row header
        /// to the localized error text and uses continue, so that row gets no calculation and the
        /// loop goes on to the next row. Control values set by a failed row are not restored.
        /// </summary>
        protected override void RunMultiCalcGrid(DataGridView dgv)
        {
            // The base class's handling runs before any row is read here.
            base.RunMultiCalcGrid(dgv);
            // The last row is left out, which in a grid that lets users add rows is the empty
            // new-row line. For example, a grid showing four rows gives i = 0, 1, 2.
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                DataGridViewRow row = dgv.Rows[i];
                // Typed numbers are checked before they go into the text boxes, so a cell that is
                // not a number marks its row as an error and leaves the boxes for the next rows.
                float number;

                // Limpar as células readonly de resultado
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Read-only cells are cleared first, so a row that fails later shows no
                    // results left over from an earlier run.
                    if (cell.ReadOnly)
                    {
                        cell.Value = null;
                    }
                }

                // The grid's normal text color is kept so that a row grayed by an earlier input
                // error can be restored once it calculates.
                Color resNormal = dgv.DefaultCellStyle.ForeColor;
                // k is the current column index. Every block below depends on the grid columns
                // being in exactly this order, and adding or moving a column means changing the k
                // steps.
                int k = 0;

                // Seleciona a célula do modelo e verifica se os modelos são válidos para essa calculadora
                if (row.Cells[k].Value == null || row.Cells[k].Style.ForeColor == resultTextBoxForeColor || row.Cells[k].Value.ToString().Trim().Length == 0)
                {//current selected on combobox
                    // An empty or program-filled cell takes the combobox's current item and is
                    // colored as program-filled, so the next run treats it as a default again.
                    // Because the combobox is narrowed to the last valid name below, an empty row
                    // takes the previous row's model.
                    row.Cells[k].Value = cbHeatExchanger.SelectedItem;
                    row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                }
                else
                {//name from the grid
                    bool hxTypeFound = false;
                    string hxName = row.Cells[k].Value.ToString();
                    // A match needs the node Name to equal the cell text exactly, untrimmed. The
                    // MPHE group is searched first, then BPHE, then PhaseOut. The first two groups
                    // are indexed with no null check, so they must exist in the tree.
                    foreach (TreeNode node in treeViewHeatExchanger.Nodes["MPHE"].Nodes)
                    {//iterate all heat exchangers
                        if (node.Name == hxName)
                        {//if find selet node
                            // Selecting the matching node in the tree is how the model choice
                            // reaches the rest of the form.
                            treeViewHeatExchanger.SelectedNode = node;
                            hxTypeFound = true;
                            break;
                        }
                    }
                    if (!hxTypeFound)
                    {
                        foreach (TreeNode node in treeViewHeatExchanger.Nodes["BPHE"].Nodes)
                        {//if not found, iterate brazed
                            if (node.Name == hxName)
                            {
                                treeViewHeatExchanger.SelectedNode = node;
                                hxTypeFound = true;
                                break;
                            }
                        }
                    }
                    // The PhaseOut group is searched only when it exists in the tree.
                    if (!hxTypeFound && treeViewHeatExchanger.Nodes["PhaseOut"] != null)
                    {
                        foreach (TreeNode node in treeViewHeatExchanger.Nodes["PhaseOut"].Nodes)
                        {//if not found, iterate phase out
                            if (node.Name == hxName)
                            {
                                treeViewHeatExchanger.SelectedNode = node;
                                hxTypeFound = true;
                                break;
                            }
                        }
                    }
                    if (hxTypeFound)
                    {//if is a valid heat exchanger name
                        // The combobox list is cut down to just the found name so that index 0
                        // selects it. It stays that way for later rows.
                        cbHeatExchanger.Items.Clear();
                        cbHeatExchanger.Items.Add(hxName);
                        cbHeatExchanger.SelectedIndex = 0;
                    }
                    else
                    {
                        // An unknown model name stops the row before any other column is read.
                        row.HeaderCell.Value = resHeat.GetString("error");
                        continue;
                    }
                }
                k++;

                // Technology  
                if (cbChannelType.Visible == true)
                {
                    // When the channel-type combobox is hidden, the else branch clears this column
                    // instead. A typed value must match one of its items, or contain the localized
                    // "Auto" text.
                    if (row.Cells[k].Value == null || row.Cells[k].Style.ForeColor == resultTextBoxForeColor || row.Cells[k].Value.ToString().Trim().Length == 0)
                    {
                        row.Cells[k].Value = cbChannelType.SelectedItem;
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                    else
                    {
                        string chTypeStr = row.Cells[k].Value.ToString().Trim();
                        if (cbChannelType.Items.Contains(chTypeStr))
                        {
                            cbChannelType.SelectedItem = chTypeStr;
                        }
                        else if (chTypeStr.Contains(resHeat.GetString("Auto")))
                        {
                            // An "Auto" entry selects the first item and rewrites the cell with
                            // it. This keeps the user's color, so the cell is read again next run.
                            cbChannelType.SelectedIndex = 0;
                            row.Cells[k].Value = cbChannelType.SelectedItem;
                        }
                        else
                        {
                            row.HeaderCell.Value = resHeat.GetString("error");
                            continue;
                        }
                    }
                }
                else row.Cells[k].Value = null;
                k++;

                // Flow Direction
                if (row.Cells[k].Value == null || row.Cells[k].Style.ForeColor == resultTextBoxForeColor || row.Cells[k].Value.ToString().Trim().Length == 0)
                {
                    // Flow direction is stored as "1" when rdbCoCurrent is checked and "0"
                    // otherwise.
                    string cduStr = "0";
                    if (rdbCoCurrent.Checked) cduStr = "1";
                    row.Cells[k].Value = cduStr;
                    row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                }
                else
                {
                    // When reading, only "1" checks rdbCoCurrent. Any other text, such as "0" or
                    // "2", checks rdbCounter without raising an error.
                    string cduStr = row.Cells[k].Value.ToString().Trim();
                    bool isCounterCurrrent = cduStr == "1";
                    rdbCoCurrent.Checked = isCounterCurrrent;
                    rdbCounter.Checked = !isCounterCurrrent;

                }
                k++;

                // Model Type
                if (row.Cells[k].Value == null || row.Cells[k].Style.ForeColor == resultTextBoxForeColor || row.Cells[k].Value.ToString().Trim().Length == 0)
                {
                    // Connection mode index 0 is written as "1" and index 1 as "0". When reading,
                    // "1" selects index 0 and any other text selects index 1.
                    row.Cells[k].Value = cbUnitsConnectionMode.SelectedIndex == 0 ? "1" : "0";
                    row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                }
                else
                {
                    string cduStr = row.Cells[k].Value.ToString().Trim();
                    bool isParallel = cduStr == "1";
                    if (isParallel)
                    {
                        cbUnitsConnectionMode.SelectedIndex = 0;
                    }
                    else
                    {
                        cbUnitsConnectionMode.SelectedIndex = 1;
                    }
                }
                k++;

                // Number of Units
                if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0 && cbUnitNumber.Items.Contains(row.Cells[k].Value))
                {
                    // Items.Contains compares the untrimmed cell value against the combobox items.
                    // A value that is not in the list falls to the else branch, which overwrites
                    // the cell with the current selection instead of reporting an error.
                    cbUnitNumber.Text = row.Cells[k].Value.ToString().Trim();
                }
                else
                {
                    row.Cells[k].Value = cbUnitNumber.SelectedItem;
                    row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                }
                k++;

                // Side1 Fluid Type
                if (row.Cells[k].Value == null || row.Cells[k].Style.ForeColor == resultTextBoxForeColor || row.Cells[k].Value.ToString().Trim().Length == 0)
                {
                    // Unlike the unit count, a typed fluid that is not in the combobox list marks
                    // the row as an error.
                    row.Cells[k].Value = cbSide1Fluid.SelectedItem;
                    row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                }
                else
                {
                    string fluidTypeStr = row.Cells[k].Value.ToString().Trim();
                    if (cbSide1Fluid.Items.Contains(fluidTypeStr))
                    {
                        cbSide1Fluid.SelectedItem = fluidTypeStr;
                    }
                    else
                    {
                        row.HeaderCell.Value = resHeat.GetString("error");
                        continue;
                    }
                }
                k++;

                // Side2 Fluid Type
                if (row.Cells[k].Value == null || row.Cells[k].Style.ForeColor == resultTextBoxForeColor || row.Cells[k].Value.ToString().Trim().Length == 0)
                {
                    row.Cells[k].Value = cbSide2Fluid.SelectedItem;
                    row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                }
                else
                {
                    // Side 2 fluid follows the same rule as side 1: the text must be one of
                    // cbSide2Fluid's items.
                    string fluidTypeStr = row.Cells[k].Value.ToString().Trim();
                    if (cbSide2Fluid.Items.Contains(fluidTypeStr))
                    {
                        cbSide2Fluid.SelectedItem = fluidTypeStr;
                    }
                    else
                    {
                        row.HeaderCell.Value = resHeat.GetString("error");
                        continue;
                    }

                }
                k++;

                // Side2 Fluid Concentration
                if (mtbSide2FluidConcentration.Visible && mtbSide2FluidConcentration.Enabled)
                {
                    // When the concentration box is hidden or disabled, this column is left as it
                    // is and not cleared, unlike the columns that follow.
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        // A typed number goes through the text box and is then stored back as a
                        // float, so the grid holds a number instead of text. For example, "12.5"
                        // becomes 12.5f under a culture that uses a point decimal separator.
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbSide2FluidConcentration.Text = row.Cells[k].Value.ToString();
                        // Text that float.Parse cannot read in the current culture was refused
                        // by the check above, which marks the row and goes on with the next.
                        row.Cells[k].Value = float.Parse(mtbSide2FluidConcentration.Text.ToString());
                    }
                    else if (mtbSide2FluidConcentration.Text != "" && mtbSide2FluidConcentration.ForeColor != resultTextBoxForeColor)
                    {
                        // An empty cell receives the box's value, unless the box is empty or its
                        // text is itself colored as program-filled. In that case the cell stays
                        // empty.
                        row.Cells[k].Value = float.Parse(mtbSide2FluidConcentration.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                k++;

                // Load
                if (mtbLoad.Visible && mtbLoad.Enabled)
                {
                    // Load follows the same read-or-default pattern. A hidden or disabled box
                    // clears the column.
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbLoad.Text = row.Cells[k].Value.ToString();
                        row.Cells[k].Value = float.Parse(mtbLoad.Text.ToString());
                    }
                    else if (mtbLoad.Text != "" && mtbLoad.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[k].Value = float.Parse(mtbLoad.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else row.Cells[k].Value = null;
                k++;

                // Margin
                if (mtbMargin.Visible && mtbMargin.Enabled)
                {
                    // Margin uses the same pattern and the same clearing rule as load.
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbMargin.Text = row.Cells[k].Value.ToString();
                        row.Cells[k].Value = float.Parse(mtbMargin.Text.ToString());
                    }
                    else if (mtbMargin.Text != "" && mtbMargin.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[k].Value = float.Parse(mtbMargin.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else row.Cells[k].Value = null;
                k++;

                // Inlet Fluid State 
                if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                {
                    // The inlet state uses two columns: k for condensing temperature and k+1 for
                    // inlet quality. A typed value in the first selects state 0 and clears the
                    // second. If only the second is typed, state 1 is selected.
                    cbInletState.SelectedIndex = 0;
                    row.Cells[k + 1].Value = null;
                }
                else if (row.Cells[k + 1].Value != null && row.Cells[k + 1].Style.ForeColor != resultTextBoxForeColor && row.Cells[k + 1].Value.ToString().Trim().Length > 0)
                {
                    // If neither column is typed, cbInletState keeps the state left by the form or
                    // by the previous row.
                    cbInletState.SelectedIndex = 1;
                    row.Cells[k].Value = null;
                }

                // Only the column that matches the chosen state is read or defaulted. The other
                // one stays null, and after the calculation the computed value can be written into
                // it.
                if (cbInletState.SelectedIndex == 0)
                {
                    if (mtbCondTemp.Visible && mtbCondTemp.Enabled)
                    {
                        if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbCondTemp.Text = row.Cells[k].Value.ToString();
                            row.Cells[k].Value = float.Parse(mtbCondTemp.Text.ToString());
                        }
                        else if (mtbCondTemp.Text != "" && mtbCondTemp.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[k].Value = float.Parse(mtbCondTemp.Text.ToString());
                            row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else row.Cells[k].Value = null;
                }
                else if (cbInletState.SelectedIndex == 1)
                {
                    if (mtbQualityIn.Visible && mtbQualityIn.Enabled)
                    {
                        if (row.Cells[k + 1].Value != null && row.Cells[k + 1].Style.ForeColor != resultTextBoxForeColor && row.Cells[k + 1].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[k + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbQualityIn.Text = row.Cells[k + 1].Value.ToString();
                            row.Cells[k + 1].Value = float.Parse(mtbQualityIn.Text.ToString());
                        }
                        else if (mtbQualityIn.Text != "" && mtbQualityIn.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[k + 1].Value = float.Parse(mtbQualityIn.Text.ToString());
                            row.Cells[k + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else row.Cells[k + 1].Value = null;
                }
                // k moves past both inlet columns, whichever one was used.
                k += 2;

                // evap temp
                if (mtbEvapTemp.Visible && mtbEvapTemp.Enabled)
                {

                    // Evaporating temperature uses the single-column pattern. When computed in
                    // performance mode, it is filled in after the calculation.
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbEvapTemp.Text = row.Cells[k].Value.ToString();
                        row.Cells[k].Value = float.Parse(mtbEvapTemp.Text.ToString());
                    }
                    else if (mtbEvapTemp.Text != "" && mtbEvapTemp.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[k].Value = float.Parse(mtbEvapTemp.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else row.Cells[k].Value = null;
                k++;

                // Outlet Fluid State
                if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                {
                    // The outlet state mirrors the inlet pair: k is superheat and k+1 is outlet
                    // quality. A typed superheat wins and clears the quality column.
                    cbOutletState.SelectedIndex = 0;
                    row.Cells[k + 1].Value = null;
                }
                else if (row.Cells[k + 1].Value != null && row.Cells[k + 1].Style.ForeColor != resultTextBoxForeColor && row.Cells[k + 1].Value.ToString().Trim().Length > 0)
                {
                    // Only a typed outlet quality with no typed superheat selects state 1 and
                    // clears the superheat column.
                    cbOutletState.SelectedIndex = 1;
                    row.Cells[k].Value = null;
                }

                if (cbOutletState.SelectedIndex == 0)
                {
                    if (mtbSuperheat.Visible && mtbSuperheat.Enabled)
                    {
                        if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbSuperheat.Text = row.Cells[k].Value.ToString();
                            row.Cells[k].Value = float.Parse(mtbSuperheat.Text.ToString());
                        }
                        else if (mtbSuperheat.Text != "" && mtbSuperheat.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[k].Value = float.Parse(mtbSuperheat.Text.ToString());
                            row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else row.Cells[k].Value = null;
                }
                else if (cbOutletState.SelectedIndex == 1)
                {
                    if (mtbQualityOut.Visible && mtbQualityOut.Enabled)
                    {
                        // Outlet quality is read from and written to column k+1.
                        if (row.Cells[k + 1].Value != null && row.Cells[k + 1].Style.ForeColor != resultTextBoxForeColor && row.Cells[k + 1].Value.ToString().Trim().Length > 0)
                        {
                            if (!float.TryParse(row.Cells[k + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                            mtbQualityOut.Text = row.Cells[k + 1].Value.ToString();
                            row.Cells[k + 1].Value = float.Parse(mtbQualityOut.Text.ToString());
                        }
                        else if (mtbQualityOut.Text != "" && mtbQualityOut.ForeColor != resultTextBoxForeColor)
                        {
                            row.Cells[k + 1].Value = float.Parse(mtbQualityOut.Text.ToString());
                            row.Cells[k + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                    else row.Cells[k].Value = null;
                }
                // k moves past both outlet columns.
                k += 2;

                // flow side1
                if (mtbFlowSide1.Visible && mtbFlowSide1.Enabled)
                {
                    // Side 1 flow, pressure drop and temperatures each use the single-column
                    // pattern in turn.
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbFlowSide1.Text = row.Cells[k].Value.ToString();
                        row.Cells[k].Value = float.Parse(mtbFlowSide1.Text.ToString());
                    }
                    else if (mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[k].Value = float.Parse(mtbFlowSide1.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else row.Cells[k].Value = null;
                k++;

                // press drop side1
                if (mtbPressDrop1.Visible && mtbPressDrop1.Enabled)
                {
                    // Side 1 pressure drop follows the same rules.
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbPressDrop1.Text = row.Cells[k].Value.ToString();
                        row.Cells[k].Value = float.Parse(mtbPressDrop1.Text.ToString());
                    }
                    else if (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[k].Value = float.Parse(mtbPressDrop1.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else row.Cells[k].Value = null;
                k++;

                // temp in side1
                if (mtbInletTemp.Visible && mtbInletTemp.Enabled)
                {
                    // Side 1 inlet temperature follows the same rules.
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbInletTemp.Text = row.Cells[k].Value.ToString();
                        row.Cells[k].Value = float.Parse(mtbInletTemp.Text.ToString());
                    }
                    else if (mtbInletTemp.Text != "" && mtbInletTemp.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[k].Value = float.Parse(mtbInletTemp.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else row.Cells[k].Value = null;
                k++;

                // temp out side1
                if (mtbOutletTemp.Visible && mtbOutletTemp.Enabled)
                {
                    // Side 1 outlet temperature follows the same rules. In performance mode this
                    // column can be filled from the results after the calculation.
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbOutletTemp.Text = row.Cells[k].Value.ToString();
                        row.Cells[k].Value = float.Parse(mtbOutletTemp.Text.ToString());
                    }
                    else if (mtbOutletTemp.Text != "" && mtbOutletTemp.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[k].Value = float.Parse(mtbOutletTemp.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else row.Cells[k].Value = null;
                k++;


                // flowrate Side2
                if (mtbFlowSide2.Visible && mtbFlowSide2.Enabled)
                {
                    // Side 2 flow has two columns and only one text box.
                    // comboBoxFlowRateSelection2 tells which column the box's value belongs to,
                    // and a typed value in column k selects index 0.
                    if (row.Cells[k].Value != null && row.Cells[k].Value.ToString().Trim().Length > 0 && row.Cells[k].Style.ForeColor != resultTextBoxForeColor)
                    {
                        comboBoxFlowRateSelection2.SelectedIndex = 0;
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbFlowSide2.Text = row.Cells[k].Value.ToString();
                        row.Cells[k].Value = float.Parse(mtbFlowSide2.Text.ToString());
                    }
                    else if (row.Cells[k + 1].Value != null && row.Cells[k + 1].Value.ToString().Trim().Length > 0 && row.Cells[k + 1].Style.ForeColor != resultTextBoxForeColor)
                    {
                        // A typed value only in column k+1 selects index 1, and that number is put
                        // into the same mtbFlowSide2 box.
                        comboBoxFlowRateSelection2.SelectedIndex = 1;
                        if (!float.TryParse(row.Cells[k + 1].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbFlowSide2.Text = row.Cells[k + 1].Value.ToString();
                        row.Cells[k + 1].Value = float.Parse(mtbFlowSide2.Text.ToString());
                    }
                    else if (mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
                    {
                        // When neither column is typed, the box's value goes into the column that
                        // matches the current selection. The other column is set to an empty
                        // string.
                        if (comboBoxFlowRateSelection2.SelectedIndex == 0)
                        {
                            row.Cells[k].Value = float.Parse(mtbFlowSide2.Text.ToString());
                            row.Cells[k + 1].Value = "";
                            row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                        }
                        else
                        {
                            row.Cells[k].Value = "";
                            row.Cells[k + 1].Value = float.Parse(mtbFlowSide2.Text.ToString());
                            row.Cells[k + 1].Style.ForeColor = resultTextBoxForeColor;
                        }
                    }
                }
                else
                {
                    // A hidden or disabled flow box clears both side 2 flow columns.
                    row.Cells[k].Value = null;
                    row.Cells[k + 1].Value = null;
                }
                k += 2;

                // p. drop2
                if (mtbPressDrop2.Visible && mtbPressDrop2.Enabled)
                {
                    // Side 2 pressure drop uses the single-column pattern.
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        if (!float.TryParse(row.Cells[k].Value.ToString(), out number)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbPressDrop2.Text = row.Cells[k].Value.ToString();
                        row.Cells[k].Value = float.Parse(mtbPressDrop2.Text.ToString());
                    }
                    else if (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor)
                    {
                        row.Cells[k].Value = float.Parse(mtbPressDrop2.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else row.Cells[k].Value = null;
                k++;

                // plate number
                if (mtbPlateNumber.Visible && mtbPlateNumber.Enabled)
                {
                    if (row.Cells[k].Value != null && row.Cells[k].Style.ForeColor != resultTextBoxForeColor && row.Cells[k].Value.ToString().Trim().Length > 0)
                    {
                        int plateNumber;
                        // The plate count must parse as an int. It is written to the box and
                        // stored back as an int.
                        if (!int.TryParse(row.Cells[k].Value.ToString(), out plateNumber)) { row.HeaderCell.Value = resHeat.GetString("error"); continue; }
                        mtbPlateNumber.Text = row.Cells[k].Value.ToString();
                        // The plate number is parsed as an integer, so text with decimals is
                        // refused by the check above.
                        row.Cells[k].Value = int.Parse(mtbPlateNumber.Text.ToString());
                    }
                    else if (mtbPlateNumber.Text != "" && mtbPlateNumber.ForeColor != resultTextBoxForeColor)
                    {
                        // The default path also uses int.Parse, so it relies on the box's text
                        // being a whole number.
                        row.Cells[k].Value = int.Parse(mtbPlateNumber.Text.ToString());
                        row.Cells[k].Style.ForeColor = resultTextBoxForeColor;
                    }
                }
                else row.Cells[k].Value = null;
                k++;

                // InputsOK is set to true before the calls below, so only what happens in them
                // decides the check that follows. The previous row's value has no effect.
                InputsOK = true;
                IsTempProfileShown = false;
                // Earlier results are cleared and the fluid state refreshed before the inputs are
                // applied, so the engine sees only this row's controls.
                CleanResultsOnInputs();
                UpdateFluidState();

                SetHeatExchangerInputs();

                if (!InputsOK)
                {
                    // A rejected input set gets a distinct "Inputs error" header and the whole row
                    // is grayed. It is then skipped without calling the engine.
                    row.HeaderCell.Value = resHeat.GetString("Inputs") + " " + resHeat.GetString("error");
                    row.DefaultCellStyle.ForeColor = Color.Gray;
                    continue;
                }

                // The calculate button is disabled and a wait cursor shown while the engine runs
                // once for this row. Both are restored after it returns.
                this.Cursor = Cursors.WaitCursor;
                btnCalc.Enabled = false;
                RunCalculationEngine(0);
                btnCalc.Enabled = true;
                this.Cursor = Cursors.Default;
                // A row that calculates loses any earlier error header and gets its normal text
                // color back.
                row.HeaderCell.Value = "";
                row.DefaultCellStyle.ForeColor = resNormal;

                EvaporatorResults res;
                // Only the first entry of HeatExchangerResultsList is used. If the list is empty,
                // a new EvaporatorResults is used, and the PlateType test below decides whether it
                // counts as a result.
                if (HeatExchangerResultsList.Count > 0)
                {
                    res = (EvaporatorResults)HeatExchangerResultsList[0];
                }
                else
                {
                    res = new EvaporatorResults();
                }
                // An empty PlateType marks the row as an error. Otherwise SetMultiCalcResultValue
                // fills the result columns starting at k, which is 23 after the input columns 0
                // through 22.
                if (res.PlateType == "")
                {
                    row.HeaderCell.Value = resHeat.GetString("error");
                }
                else
                {
                    // resultados da célula
                    SetMultiCalcResultValue(dgv, row, k, res);

                    // In performance mode, column 12 (evaporating temperature) and column 18 (the
                    // outlet temperature column read from mtbOutletTemp) are filled from the
                    // results only when they are null or empty. Light blue marks them as computed.
                    if (rdbPerformance.Checked)
                    {
                        if (row.Cells[12].Value == null || row.Cells[12].Value.ToString() == "")
                        {
                            // The value is formatted with FormUnits.FormatTemp and parsed back, so
                            // the cell holds the rounded number. For example, if FormatTemp were
                            // "0.0", 5.27 would be stored as 5.3f.
                            row.Cells[12].Value = float.Parse(res.TempEvap.ToString(FormUnits.FormatTemp)); ;
                            row.Cells[12].Style.BackColor = Color.LightBlue;
                        }
                        if (row.Cells[18].Value == null || row.Cells[18].Value.ToString() == "")//if performance calc
                        {
                            row.Cells[18].Value = float.Parse(res.OutletTempSide2.ToString(FormUnits.FormatTemp));
                            row.Cells[18].Style.BackColor = Color.LightBlue;
                        }
                    }
                    // Columns 11, 13 and 14 hold inlet quality, superheat and outlet quality. The
                    // state logic above leaves whichever of each pair was not used as null, so the
                    // computed counterpart lands there. These three checks test for null only, not
                    // for an empty string.
                    if (row.Cells[11].Value == null)
                    {
                        row.Cells[11].Value = float.Parse(res.XqIn.ToString(FormUnits.FormatTemp));
                        row.Cells[11].Style.BackColor = Color.LightBlue;
                    }
                    if (row.Cells[13].Value == null)
                    {
                        // Computed superheat fills column 13 when the outlet state used the
                        // quality column.
                        row.Cells[13].Value = float.Parse(res.dTsh.ToString(FormUnits.FormatTemp));
                        row.Cells[13].Style.BackColor = Color.LightBlue;
                    }
                    if (row.Cells[14].Value == null)
                    {
                        // Computed outlet quality fills column 14 when superheat was the outlet
                        // input.
                        row.Cells[14].Value = float.Parse(res.XqOut.ToString(FormUnits.FormatTemp));
                        row.Cells[14].Style.BackColor = Color.LightBlue;
                    }
                }
            }
        }
        #endregion
    }
}
