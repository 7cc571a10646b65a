/*
 * Runs the single-phase heat exchanger calculation once for each filled grid row, using the form's
 * own controls to carry that row's inputs. A typed cell is pushed into its control. An empty cell,
 * or one still in the result colour, is overwritten with the control's current value and
 * recoloured, so a blank cell inherits whatever the control holds from the form or from the
 * previous row. A cell that cannot be matched or parsed puts the localised error text in the row
 * header and the loop moves on to the next row. Once the columns are read, the form's input and
 * fluid-state routines and the calculation engine run, and the first result is handed to
 * SetMultiCalcResultValue together with the next free column.
 */
using CalculationLibrary;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
namespace IxsaTia
{
	public partial class FormSinglePhaseHeatExchanger : FormHeatExchanger
	{
		/// <summary>
		/// The grid must have at least 30 columns, because the input walk reads indexes 0 to 29
		/// directly. The controls are changed row by row and are not restored afterwards, so the
		/// form ends up showing the inputs of the last row that was read.
		/// </summary>
		protected override void RunMultiCalcGrid(DataGridView dgv)
		{
			// The base class runs first, before any row of this grid is read or changed.
			base.RunMultiCalcGrid(dgv);
			DataGridViewRow rowValues;
			// The grid's default text colour is kept so that a row which calculates without error
			// can have its text colour reset to it.
			Color cellForeColor = dgv.DefaultCellStyle.ForeColor;
			// Running column index for the input walk; it is reset to 0 for every row.
			Int32 xCol;
			// Typed numbers are checked before they go into the text boxes, so a cell that is
			// not a number marks its row as an error and leaves the boxes for the next rows.
			float number;
			// Rows are handled one at a time. Each row ends either with an error in its header or
			// with a finished calculation.
			foreach (DataGridViewRow iRow in dgv.Rows) {
				// The last row is not calculated. When the grid allows adding rows, that row is
				// the blank new row.
				if (iRow.Index >= dgv.Rows.Count - 1){
					break;
				}
				// Clear the read-only result cells
				foreach (DataGridViewCell Cell in iRow.Cells)
				{
					// Read-only cells hold the results of an earlier run. Clearing them first
					// means a row that fails below does not keep stale results next to its new
					// inputs.
					if (Cell.ReadOnly)
						Cell.Value = null;
				}
				
				// Later steps write back into the same row through rowValues.
				rowValues = iRow;
				
				// Pass number side 1
				if (rowValues.Cells[22].Value != null &&
				    rowValues.Cells[22].Style.ForeColor != resultTextBoxForeColor &&
				    rowValues.Cells[22].Value.ToString().Trim().Length > 0 &&
				    comboBoxPassNumber1.Items.Contains(rowValues.Cells[22].Value)) {
					// A typed pass number is used only if the combo already lists that exact
					// value.
					comboBoxPassNumber1.SelectedItem = rowValues.Cells[22].Value;
				} else {
					// A blank or unknown pass number gives no error. The combo's current choice is
					// written over the cell and marked as a default. The same happens for side 2
					// below.
					rowValues.Cells[22].Value = comboBoxPassNumber1.SelectedItem;
					rowValues.Cells[22].Style.ForeColor = resultTextBoxForeColor;
				}
				// Pass number side 2
				if (rowValues.Cells[28].Value != null &&
				    rowValues.Cells[28].Style.ForeColor != resultTextBoxForeColor &&
				    rowValues.Cells[28].Value.ToString().Trim().Length > 0 &&
				    comboBoxPassNumber2.Items.Contains(rowValues.Cells[28].Value)) {
					// Column 28 is handled here, before the walk, and is skipped when xCol reaches
					// it after pressure drop 2.
					comboBoxPassNumber2.SelectedItem = rowValues.Cells[28].Value;
				} else {
					rowValues.Cells[28].Value = comboBoxPassNumber2.SelectedItem;
					rowValues.Cells[28].Style.ForeColor = resultTextBoxForeColor;
				}
				
				// Column order walked by xCol: 0 exchanger, 1 channel type, 2 flow direction, 3
				// unit connection, 4 unit number, 5 to 9 side 1 fluid, phase, concentration, gas
				// pressure and temperature, 10 to 14 the same for side 2 in the order fluid,
				// phase, pressure, temperature, concentration, 15 load, 16 margin, 17 and 18 side
				// 1 inlet and outlet, 19 and 20 side 1 flow, 21 pressure drop 1, 23 and 24 side 2
				// inlet and outlet, 25 and 26 side 2 flow, 27 pressure drop 2, 29 plates.
				xCol = 0;
				
				#region CheckInputAvailability
				#region OtherEntries
				
				// Heat exchanger
				bool outputSelected = false;
				// Holds the trimmed text of the current cell, reused by each text column below.
				string selectedOption = "";
				// Every column below uses the same test for a user entry: the value is not null,
				// its colour is not the result colour, and its trimmed text is not empty. Cells
				// this method filled itself carry the result colour, so on a later run they count
				// as defaults again and are refreshed from the controls.
				if (rowValues.Cells[0 + (xCol)].Value != null &&
				    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
				    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
					// This value is not trimmed, so it must equal a node name exactly, spaces
					// included.
					selectedOption = rowValues.Cells[0 + (xCol)].Value.ToString();
					// The name is looked up first among the MPHE child nodes and then among the
					// BPHE child nodes. The first node whose Name matches is selected in the tree.
					foreach (TreeNode iNode in treeViewHeatExchanger.Nodes["MPHE"].Nodes) {
						if (iNode.Name == selectedOption) {
							treeViewHeatExchanger.SelectedNode = iNode;
							outputSelected = true;
							break;
						}
					}
					if (!outputSelected) {
						foreach (TreeNode iNode in treeViewHeatExchanger.Nodes["BPHE"].Nodes) {
							if (iNode.Name == selectedOption) {
								treeViewHeatExchanger.SelectedNode = iNode;
								outputSelected = true;
								break;
							}
						}
					}
					if (outputSelected) {
						// The exchanger combo is reduced to the single matched name and that name
						// is selected.
						cbHeatExchanger.Items.Clear();
						cbHeatExchanger.Items.Add(selectedOption);
						cbHeatExchanger.SelectedIndex = 0;
					} else {
						// A name found under neither group marks the row as an error. The rest of
						// the row is not read and nothing is calculated for it.
						rowValues.HeaderCell.Value = resHeat.GetString("error");
						continue;
					}
				} else {
					// With no exchanger typed, the row uses whatever the combo currently shows.
					rowValues.Cells[0 + (xCol)].Value = cbHeatExchanger.SelectedItem;
					rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
				}
				xCol++;
				
				//Channel Type
				if (cbChannelType.Visible) {
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						// A channel type is matched in one of two ways: against the combo items
						// exactly, or by containing the localised "Auto" text.
						selectedOption = rowValues.Cells[0 + (xCol)].Value.ToString().Trim();
						if (cbChannelType.Items.Contains(selectedOption)) {
							cbChannelType.SelectedItem = selectedOption;
						} else if (selectedOption.Contains(resHeat.GetString("Auto"))){
							cbChannelType.SelectedIndex = 0;
							rowValues.Cells[0 + (xCol)].Value = cbChannelType.SelectedItem;
						} else {
							rowValues.HeaderCell.Value = resHeat.GetString("error");
							continue;
						}
					} else {
						rowValues.Cells[0 + (xCol)].Value = cbChannelType.SelectedItem;
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					// When the channel type combo is hidden, the column is emptied so that no
					// value from an earlier run stays in it.
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;


				//Co current / Counter current
				if (rowValues.Cells[0 + (xCol)].Value != null &&
				    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
				    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
					selectedOption = rowValues.Cells[0 + (xCol)].Value.ToString().Trim();
					// Only the exact text "1" selects co-current. Any other non-empty entry, such
					// as "0" or "2", selects counter-current. The two radio buttons are always set
					// as opposites.
					bool mode = (selectedOption == "1")?(true):(false);
					rdbCoCurrent.Checked = mode;
					rdbCounter.Checked = !mode;
				} else {
					// The default is written as "1" when co-current is checked and "0" otherwise,
					// the same coding that is read above.
					string temp = "0";
					if (rdbCoCurrent.Checked) {
						temp = "1";
					} else {
						temp = "0";
					}
					
					rowValues.Cells[0 + (xCol)].Value = temp;
					rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
				}
				xCol++;

				//Heat Exchanger Type/Alt Unit Number
				if (rowValues.Cells[0 + (xCol)].Value != null &&
				    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
				    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
					selectedOption = rowValues.Cells[0 + (xCol)].Value.ToString().Trim();
					// "1" maps to combo index 0 and any other text to index 1. The default written
					// back uses the same mapping in reverse.
					bool mode = (selectedOption == "1")?(true):(false);
					if (mode) {
						cbUnitsConnectionMode.SelectedIndex = 0;
					} else {
						cbUnitsConnectionMode.SelectedIndex = 1;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = (cbUnitsConnectionMode.SelectedIndex == 0)?("1"):("0");
					rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
				}
				xCol++;

				//Unit Number
				if (rowValues.Cells[0 + (xCol)].Value != null &&
				    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
				    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0 &&
				    cbUnitNumber.Items.Contains(rowValues.Cells[0 + (xCol)].Value)) {
					// The membership test compares the raw cell object with the combo items, so a
					// number stored in the cell is not found among string items. Such a cell falls
					// to the default branch.
					cbUnitNumber.Text = rowValues.Cells[0 + (xCol)].Value.ToString().Trim();
				} else {
					// An unknown unit number is not an error; the current selection replaces it.
					rowValues.Cells[0 + (xCol)].Value = cbUnitNumber.SelectedItem;
					rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
				}
				xCol++;
				
				// Side 1 Fluid
				if (rowValues.Cells[0 + (xCol)].Value != null &&
				    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
				    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
					selectedOption = rowValues.Cells[0 + (xCol)].Value.ToString().Trim();
					// Fluids must match a combo item exactly after trimming. There is no fallback
					// as there is for channel type.
					if (cbSide1Fluid.Items.Contains(selectedOption)){
						cbSide1Fluid.SelectedItem = selectedOption;
					} else {
						// An unknown fluid stops the row here. Columns to its right are not read,
						// and controls set from earlier columns keep their new values.
						rowValues.HeaderCell.Value = resHeat.GetString("error");
						continue;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = cbSide1Fluid.SelectedItem;
					rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
				}
				xCol++;

				// The phase column counts only while the phase combo is both visible and enabled.
				// Otherwise it is emptied.
				if (cbPhaseSide1.Visible && cbPhaseSide1.Enabled) {
					
					// Phase (state) of fluid
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						selectedOption = rowValues.Cells[0 + (xCol)].Value.ToString().Trim();
						bool mode = (selectedOption == "1")?(true):(false);
						string gasString = resHeat.GetString("Gas");
						string liquidString = resHeat.GetString("Liquid");
						// "1" selects the localised Gas item and any other text selects Liquid,
						// each only if the combo offers it. When it does not, the selection stays
						// as it was and no error is raised.
						if (mode && cbPhaseSide1.Items.Contains(gasString)) {
							cbPhaseSide1.SelectedItem = gasString;
						} else if (!mode && cbPhaseSide1.Items.Contains(liquidString)){
							cbPhaseSide1.SelectedItem = liquidString;
						}
					} else {
						// The default is written as "1" only when the selected item's text equals
						// the localised Gas string, and "0" otherwise.
						rowValues.Cells[0 + (xCol)].Value = (cbPhaseSide1.SelectedItem.ToString() == resHeat.GetString("Gas"))?("1"):("0");
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				
				//gCalc Concentration - Fluid
				if (mtbSide1FluidConcentration.Visible && mtbSide1FluidConcentration.Enabled) {
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						// Numeric entries go through the text box first and are then stored back
						// as float, so the cell holds the parsed number; text that is not a number
						// in the current culture is refused by the check below, which marks the row.
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						// The text goes into the box first, and the cell then receives the number
						// parsed back from the box. The cell ends up holding a float rather than
						// the typed string, and it keeps the user colour.
						mtbSide1FluidConcentration.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbSide1FluidConcentration.Text.ToString());
					} else if (mtbSide1FluidConcentration.Text != "" &&
					           mtbSide1FluidConcentration.ForeColor != resultTextBoxForeColor){
						// The box text is copied into the cell only when the box is non-empty and
						// not itself showing a result. Otherwise the cell is left as it is.
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbSide1FluidConcentration.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				
				// Gas Pressure 1
				if (rdbP1.Visible && rdbP1.Enabled && rdbP1.Checked && mtbGasPressure1.Visible && mtbGasPressure1.Enabled) {
					// Gas pressure 1 is read only when its radio button is visible, enabled and
					// checked and its box is usable. In every other case the column is emptied.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						selectedOption = rowValues.Cells[0 + (xCol)].Value.ToString().Trim();
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbGasPressure1.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbGasPressure1.Text.ToString());
					} else if (mtbGasPressure1.Text != "" &&
					           mtbGasPressure1.ForeColor != resultTextBoxForeColor){
						// Same default rule as for the concentration: a non-empty box that is not
						// showing a result fills the cell and marks it as a default.
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbGasPressure1.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;

				// Temperature 1
				if (rdbTs1.Visible && rdbTs1.Enabled && rdbTs1.Checked && mtbTs1.Visible && mtbTs1.Enabled) {
					// Temperature 1 follows the pressure rule but depends on rdbTs1. When rdbTs1
					// is not checked, this column is emptied.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbTs1.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbTs1.Text.ToString());
					} else if (mtbTs1.Text != "" &&
					           mtbTs1.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbTs1.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;

				// Side 2 Fluid
				if (rowValues.Cells[0 + (xCol)].Value != null &&
				    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
				    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
					selectedOption = rowValues.Cells[0 + (xCol)].Value.ToString().Trim();
					// Side 2 fluid uses the same exact-match rule as side 1. An unknown name stops
					// the row.
					if (cbSide2Fluid.Items.Contains(selectedOption)){
						cbSide2Fluid.SelectedItem = selectedOption;
					} else {
						rowValues.HeaderCell.Value = resHeat.GetString("error");
						continue;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = cbSide2Fluid.SelectedItem;
					rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
				}
				xCol++;

				// The side 2 phase uses the same "1" means gas coding as side 1.
				if (cbPhaseSide2.Visible && cbPhaseSide2.Enabled) {
					
					// Phase (state) of fluid
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						selectedOption = rowValues.Cells[0 + (xCol)].Value.ToString().Trim();
						bool mode = (selectedOption == "1")?(true):(false);
						string gasString = resHeat.GetString("Gas");
						string liquidString = resHeat.GetString("Liquid");
						if (mode && cbPhaseSide2.Items.Contains(gasString)) {
							cbPhaseSide2.SelectedItem = gasString;
						} else if (!mode && cbPhaseSide2.Items.Contains(liquidString)){
							cbPhaseSide2.SelectedItem = liquidString;
						}
					} else {
						rowValues.Cells[0 + (xCol)].Value = (cbPhaseSide2.SelectedItem.ToString() == resHeat.GetString("Gas"))?("1"):("0");
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				// Gas Pressure 2
				if (rdbP2.Visible && rdbP2.Enabled && rdbP2.Checked && mtbGasPressure2.Visible && mtbGasPressure2.Enabled) {
					// Gas pressure 2 requires rdbP2 to be visible, enabled and checked, and its
					// box to be usable.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbGasPressure2.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbGasPressure2.Text.ToString());
					} else if (mtbGasPressure2.Text != "" &&
					           mtbGasPressure2.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbGasPressure2.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;

				
				// Temperature 2
				if (rdbTs2.Visible && rdbTs2.Enabled && rdbTs2.Checked && mtbTs2.Visible && mtbTs2.Enabled) {
					// Temperature 2 is read only when rdbTs2 is checked. Otherwise the column is
					// emptied.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbTs2.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbTs2.Text.ToString());
					} else if (mtbTs2.Text != "" &&
					           mtbTs2.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbTs2.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				
				//gCalc Concentration - Fluid
				if (mtbSide2FluidConcentration.Visible && mtbSide2FluidConcentration.Enabled) {
					// The side 2 concentration comes after the side 2 temperature in column order,
					// unlike on side 1.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbSide2FluidConcentration.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbSide2FluidConcentration.Text.ToString());
					} else if (mtbSide2FluidConcentration.Text != "" &&
					           mtbSide2FluidConcentration.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbSide2FluidConcentration.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				

				// Load
				if (mtbLoad.Visible && mtbLoad.Enabled) {
					// The load is read only while its box is visible and enabled. A hidden box
					// empties the column.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbLoad.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbLoad.Text.ToString());
					} else if (mtbLoad.Text != "" && mtbLoad.ForeColor != resultTextBoxForeColor) {
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbLoad.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;


				// Margin
				if (mtbMargin.Visible && mtbMargin.Enabled) {
					// The margin follows the same parse-through-the-box rule as the other numeric
					// inputs.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbMargin.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbMargin.Text.ToString());
					} else if (mtbMargin.Text != "" &&
					           mtbMargin.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbMargin.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;

				// Inlet Temp 1
				if (mtbInletTemp1.Visible && mtbInletTemp1.Enabled) {
					// Column 17, side 1 inlet temperature. Its value is read back after a
					// performance calculation.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbInletTemp1.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbInletTemp1.Text.ToString());
					} else if (mtbInletTemp1.Text != "" &&
					           mtbInletTemp1.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbInletTemp1.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				// Outlet Temp 1
				if (mtbOutletTemp1.Visible && mtbOutletTemp1.Enabled) {
					// Column 18, side 1 outlet temperature. It is also filled from the results
					// below when left empty in performance mode.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbOutletTemp1.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbOutletTemp1.Text.ToString());
					} else if (mtbOutletTemp1.Text != "" &&
					           mtbOutletTemp1.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbOutletTemp1.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				
				// Flow Sides 1
				if (mtbFlowSide1.Visible && mtbFlowSide1.Enabled) {
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0 &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor) {
						// Side 1 flow uses two columns that share one box. A value in the first
						// column (19) selects flow option 0, and a value in the second column (20)
						// selects option 1.
						comboBoxFlowRateSelection1.SelectedIndex = 0;
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbFlowSide1.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbFlowSide1.Text.ToString());
					} else if (rowValues.Cells[1 + (xCol)].Value != null &&
					           rowValues.Cells[1 + (xCol)].Value.ToString().Trim().Length > 0 &&
					           rowValues.Cells[1 + (xCol)].Style.ForeColor != resultTextBoxForeColor) {
						// The second column is used only when the first holds no user entry. If
						// both are typed, the first wins and the second is ignored.
						comboBoxFlowRateSelection1.SelectedIndex = 1;
						if (!float.TryParse(rowValues.Cells[1 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbFlowSide1.Text = rowValues.Cells[1 + (xCol)].Value.ToString();
						rowValues.Cells[1 + (xCol)].Value = float.Parse(mtbFlowSide1.Text.ToString());
					} else if (mtbFlowSide1.Text != "" &&
					           mtbFlowSide1.ForeColor != resultTextBoxForeColor){
						// With neither column typed, the box value goes into the column that
						// matches the current option. For example, option 1 puts it in column 20
						// and blanks column 19.
						if (comboBoxFlowRateSelection1.SelectedIndex == 0) {
							rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbFlowSide1.Text.ToString());
							rowValues.Cells[1 + (xCol)].Value = "";
							rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
						} else {
							rowValues.Cells[0 + (xCol)].Value = "";
							rowValues.Cells[1 + (xCol)].Value = float.Parse(mtbFlowSide1.Text.ToString());
							rowValues.Cells[1 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
						}
					}
				} else {
					// A hidden or disabled flow box empties both flow columns.
					rowValues.Cells[0 + (xCol)].Value = null;
					rowValues.Cells[1 + (xCol)].Value = null;
				}
				// Two steps move past both side 1 flow columns.
				xCol++;
				xCol++;
				
				// Pressure Drop 1
				if (mtbPressDrop1.Visible && mtbPressDrop1.Enabled) {
					// Column 21, pressure drop 1.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbPressDrop1.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbPressDrop1.Text.ToString());
					} else if (mtbPressDrop1.Text != "" &&
					           mtbPressDrop1.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbPressDrop1.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				// Two steps skip the column after pressure drop 1.
				xCol++;
				// The skipped column is 22, the side 1 pass number, which was already handled
				// before the walk started.
				xCol++;
				
				// Inlet Temp 2
				if (mtbInletTemp2.Visible && mtbInletTemp2.Enabled) {
					// Column 23, side 2 inlet temperature.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor&&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbInletTemp2.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbInletTemp2.Text.ToString());
					} else if (mtbInletTemp2.Text != "" &&
					           mtbInletTemp2.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbInletTemp2.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				// Outlet Temp 2
				if (mtbOutletTemp2.Visible && mtbOutletTemp2.Enabled) {
					// Column 24, side 2 outlet temperature.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbOutletTemp2.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbOutletTemp2.Text.ToString());
					} else if (mtbOutletTemp2.Text != "" &&
					           mtbOutletTemp2.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbOutletTemp2.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				
				// Flow Sides 2
				if (mtbFlowSide2.Visible && mtbFlowSide2.Enabled) {
					// Side 2 flow uses columns 25 and 26, following the same two-column option
					// rule as side 1.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0 &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor) {
						comboBoxFlowRateSelection2.SelectedIndex = 0;
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbFlowSide2.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbFlowSide2.Text.ToString());
					} else if (rowValues.Cells[1 + (xCol)].Value != null &&
					           rowValues.Cells[1 + (xCol)].Value.ToString().Trim().Length > 0 &&
					           rowValues.Cells[1 + (xCol)].Style.ForeColor != resultTextBoxForeColor) {
						// Used only when column 25 holds no user entry. This selects flow option
						// 1.
						comboBoxFlowRateSelection2.SelectedIndex = 1;
						if (!float.TryParse(rowValues.Cells[1 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbFlowSide2.Text = rowValues.Cells[1 + (xCol)].Value.ToString();
						rowValues.Cells[1 + (xCol)].Value = float.Parse(mtbFlowSide2.Text.ToString());
					} else if (mtbFlowSide2.Text != "" &&
					           mtbFlowSide2.ForeColor != resultTextBoxForeColor){
						// The default goes into column 25 or 26 according to the current option,
						// and the other column is blanked.
						if (comboBoxFlowRateSelection2.SelectedIndex == 0) {
							rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbFlowSide2.Text.ToString());
							rowValues.Cells[1 + (xCol)].Value = "";
							rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
						} else {
							rowValues.Cells[0 + (xCol)].Value = "";
							rowValues.Cells[1 + (xCol)].Value = float.Parse(mtbFlowSide2.Text.ToString());
							rowValues.Cells[1 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
						}
					}
				} else {
					// A hidden or disabled side 2 flow box empties both columns.
					rowValues.Cells[0 + (xCol)].Value = null;
					rowValues.Cells[1 + (xCol)].Value = null;
				}
				xCol++;
				// After these two steps xCol is 27, pressure drop 2.
				xCol++;
				// Pressure Drop 2
				if (mtbPressDrop2.Visible && mtbPressDrop2.Enabled) {
					// Column 27, pressure drop 2.
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						if (!float.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out number)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbPressDrop2.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbPressDrop2.Text.ToString());
					} else if (mtbPressDrop2.Text != "" &&
					           mtbPressDrop2.ForeColor != resultTextBoxForeColor){
						rowValues.Cells[0 + (xCol)].Value = float.Parse(mtbPressDrop2.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				xCol++;
				// Column 28, the side 2 pass number handled at the top, is skipped here.
				xCol++;

				// Number of Plates
				if (mtbPlateNumber.Visible && mtbPlateNumber.Enabled) {
					if (rowValues.Cells[0 + (xCol)].Value != null &&
					    rowValues.Cells[0 + (xCol)].Style.ForeColor != resultTextBoxForeColor &&
					    rowValues.Cells[0 + (xCol)].Value.ToString().Trim().Length > 0) {
						int plateNumber;
						// Column 29, the plate count. A value that is not a whole number marks the
						// row as an error.
						if (!int.TryParse(rowValues.Cells[0 + (xCol)].Value.ToString(), out plateNumber)) { rowValues.HeaderCell.Value = resHeat.GetString("error"); continue; }
						mtbPlateNumber.Text = rowValues.Cells[0 + (xCol)].Value.ToString();
						// The plate count is parsed as int, so a decimal entry such as "12.0"
						// is refused by the check above instead of being rounded.
						rowValues.Cells[0 + (xCol)].Value = int.Parse(mtbPlateNumber.Text.ToString());
					} else if (mtbPlateNumber.Text != "" &&
					           mtbPlateNumber.ForeColor != resultTextBoxForeColor){
						// The plate box is parsed as an int when it fills the default.
						rowValues.Cells[0 + (xCol)].Value = int.Parse(mtbPlateNumber.Text.ToString());
						rowValues.Cells[0 + (xCol)].Style.ForeColor = resultTextBoxForeColor;
					}
				} else {
					rowValues.Cells[0 + (xCol)].Value = null;
				}
				// xCol is now 30, the first column after the inputs. It is passed on to
				// SetMultiCalcResultValue.
				xCol++;
				#endregion
				#endregion
				
				#region Calculations
				//Run calculations for the row input
				InputsOK = true;
				// InputsOK is set to true before each row. The three calls below can then leave it
				// false to reject this row's inputs.
				IsTempProfileShown = false;
				// The calls run in order: results are cleared, the controls are turned into
				// calculation inputs, and the fluid state is updated, all before InputsOK is
				// checked.
				CleanResultsOnInputs();
				SetHeatExchangerInputs();
				UpdateFluidState();
				// A row whose inputs were rejected gets the error header and no calculation.
				if (!InputsOK) {
					rowValues.HeaderCell.Value = resHeat.GetString("error");
					continue;
				} else {
					// The wait cursor and the disabled calculate button cover only the engine run.
					// They are restored right after it returns.
					this.Cursor = Cursors.WaitCursor;
					// Turn off the calculation button
					this.btnCalc.Enabled = false;
					// Run the calculation
					RunCalculationEngine(0);
					// After a run, the row header is cleared and the row's text colour returns to
					// the grid default saved at the start.
					this.btnCalc.Enabled = true;
					this.Cursor = Cursors.Default;
					rowValues.HeaderCell.Value = "";
					rowValues.DefaultCellStyle.ForeColor = cellForeColor;
					
					//Process the results
					SinglePhaseHeatExchangerResults results;
					// Only the first entry of the results list is used, cast to the single-phase
					// results type.
					if (HeatExchangerResultsList.Count > 0) {
						results = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[0];
					} else {
						// With an empty list, a fresh results object is used, so the plate type
						// test below decides whether the row counts as an error.
						results = new SinglePhaseHeatExchangerResults();
					}
					
					// An empty plate type is treated as a failed calculation. The row gets the
					// error header and no results are written.
					if ((results.PlateType == "")) {
						rowValues.HeaderCell.Value = resHeat.GetString("error");
					} else {
						// Results are written starting from the first column after the inputs.
						SetMultiCalcResultValue(dgv, rowValues, xCol, results);
						// In performance mode, inlet and outlet temperatures that the user left
						// empty are filled from the results.
						if (rdbPerformance.Checked) {
							if ((rowValues.Cells[18].Value == null) || (rowValues.Cells[18].Value.ToString() == "")) {
								// Each value is formatted with the temperature display format and
								// then parsed back, so the cell holds it at display precision. For
								// example, with a one-decimal format, 45.678 is stored as 45.7.
								rowValues.Cells[18].Value = float.Parse(results.OutletTempSide1.ToString(FormUnits.FormatTemp));
								// A light blue background marks temperatures that were filled from
								// the results rather than typed.
								rowValues.Cells[18].Style.BackColor = Color.LightBlue;
							}
							if ((rowValues.Cells[17].Value == null) || (rowValues.Cells[17].Value.ToString() == "")) {
								rowValues.Cells[17].Value = float.Parse(results.InletTempSide1.ToString(FormUnits.FormatTemp));
								rowValues.Cells[17].Style.BackColor = Color.LightBlue;
							}
							// Columns 23 and 24 hold the side 2 inlet and outlet temperatures.
							if ((rowValues.Cells[23].Value == null) || (rowValues.Cells[23].Value.ToString() == "")) {
								rowValues.Cells[23].Value = float.Parse(results.InletTempSide2.ToString(FormUnits.FormatTemp));
								rowValues.Cells[23].Style.BackColor = Color.LightBlue;
							}
							if ((rowValues.Cells[24].Value == null) || (rowValues.Cells[24].Value.ToString() == "")) {
								rowValues.Cells[24].Value = float.Parse(results.OutletTempSide2.ToString(FormUnits.FormatTemp));
								rowValues.Cells[24].Style.BackColor = Color.LightBlue;
							}
						}
					}
				}
				#endregion
			}
		}
	}
}
