/*
 * Builds the multi-calculation grid for the normal calculation page and seeds it with the values
 * currently entered on that page. Each input column is added in a fixed sequence, with headers
 * built from the current texts of form labels, radio buttons and combo boxes, from resHeat
 * resource strings, and from unit names in FormUnits.UnitsSystemList. The grid then goes to
 * SetMultiCalcResultsItems, its header row is made taller, and one row is filled from
 * GetDataInGuiNormal. Values are placed by position, so the order of the columns here must match
 * the order of that list.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace IxsaTia
{
    /// <summary>
    /// Class for the Duty Screen (Normal, high accuracy, advanced and Multicalculaion pages)
    /// </summary>
    public partial class FormTMDutyScreen : Form
    {
        #region Methods

        /// <summary>
        /// Method to add columns having data in Normal Calculation Screen
        /// </summary>
        /// <param name="dataGridView1">Instance of grid view for multi calculation page</param>
        protected virtual void SetMultiCalcGridNormal(DataGridView dataGridView1)
        {
            // Lets the row header column size itself to the header cells on screen, instead of
            // keeping a fixed width.
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            DataGridViewColumn column2;
            // A single text box cell serves as the CellTemplate for every column below, so every
            // column holds plain text cells and values are shown as entered.
            DataGridViewCell cell2 = new DataGridViewTextBoxCell();
            column2 = new DataGridViewColumn();
            // This header is a fixed literal rather than a resHeat lookup, so it stays the same
            // whatever language the other headers use.
            column2.HeaderText = "isROT";
            column2.Name = "clmisROT";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // resHeat lookups are read once at this point, so the header holds whatever text the
            // resource returns for the current culture when the grid is built.
            column2.HeaderText = resHeat.GetString("isStandard");
            column2.Name = "clmisStandard";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = resHeat.GetString("allowMixed");
            column2.Name = "clmallowMixed";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // The header copies the radio button's caption, so the column uses the same wording as
            // the option on the form.
            column2.HeaderText = rdbCoCurrent.Text;
            column2.Name = "clmCoCurrent";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // Item 0 of the connection mode combo box gives the header, so the combo box must
            // already have at least one item, otherwise indexing Items throws.
            column2.HeaderText = cbUnitsConnectionMode.Items[0].ToString();
            column2.Name = "clmIsParrallel";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // Headers taken from label texts are copied at this moment; renaming a label later
            // does not change the grid header.
            column2.HeaderText = lblMaxUnits.Text;
            column2.Name = "clmUnits";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = lblPassNumber.Text;
            column2.Name = "clmPassNum";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = lblHeatExchangerType.Text;
            column2.Name = "clmHeatExchanger";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // Only the header text comes from resources; the Name "clmChannelType" stays fixed, so
            // code that looks columns up by name does not depend on the language.
            column2.HeaderText = resHeat.GetString("ChannelType");
            column2.Name = "clmChannelType";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // The four channel columns follow the P1S1, P1S2, P2S1, P2S2 order of their resource
            // keys, and that order is part of the positional match with the input list.
            column2.HeaderText = resHeat.GetString("ChnP1S1");
            column2.Name = "clmChnunP1S1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = resHeat.GetString("ChnP1S2");
            column2.Name = "clmChnunP1S2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = resHeat.GetString("ChnP2S1");
            column2.Name = "clmChnunP2S1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = resHeat.GetString("ChnP2S2");
            column2.Name = "clmChnunP2S2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // Headers with units have two lines, the label and the unit in brackets taken from
            // UnitsSystemList under a quantity key. For example, label "Load" with unit "kW" gives
            // "Load" over "[kW]". The unit is read once, so changing the unit system later leaves
            // this header unchanged.
            column2.HeaderText = lblLoad.Text + "\n[" + FormUnits.UnitsSystemList["Load"] + "]";
            column2.Name = "clmLoad";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // Margin is always shown in percent, so the unit is written directly rather than
            // looked up.
            column2.HeaderText = lblMargin.Text + "\n[%]";
            column2.Name = "clmMargin";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // The fluid header joins the generic fluid label with the side label, separated by a
            // space, so sides 1 and 2 share wording and differ only in the side caption.
            column2.HeaderText = lblFluid.Text + " " + lblSide1.Text;
            column2.Name = "clmFluidSide1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // The digit appended to a resource or label text marks which side a column belongs to.
            // The same pattern repeats for side 2 and the temperature, flow and pressure drop
            // columns.
            column2.HeaderText = resHeat.GetString("Gas") + "1";
            column2.Name = "clmIsGas1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // Concentration is given in percent for side 1; its side 2 counterpart is built the
            // same way further down.
            column2.HeaderText = lblConcentration1.Text + "1\n[%]";
            column2.Name = "clmConc1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // The side 1 gas pressure uses the "Pressure" unit, while the pressure drop limits
            // below use the separate "PressureDrop" unit key.
            column2.HeaderText = lblPressure1.Text + "1\n[" + FormUnits.UnitsSystemList["Pressure"] + "]";
            column2.Name = "clmGasPressure1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = lblFluid.Text + " " + lblSide2.Text;
            column2.Name = "clmFluidSide2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = resHeat.GetString("Gas") + "2";
            column2.Name = "clmIsGas2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = lblConcentration2.Text + "2\n[%]";
            column2.Name = "clmConc2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = lblPressure2.Text + "2\n[" + FormUnits.UnitsSystemList["Pressure"] + "]";
            column2.Name = "clmGasPressure2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // Inlet and outlet temperatures for side 1 both use the "Temp" unit, and the same four
            // quantities are then built again for side 2 in the same order.
            column2.HeaderText = lblInletTemp.Text + "1\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column2.Name = "clmTin1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = lblOutletTemp.Text + "1\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column2.Name = "clmTout1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // Mass and volumetric flow get separate columns. Items 0 and 1 of cbFlowRate1 supply
            // the leading word and are paired with the "MassFlowRate" and "VolumetricFlowRate"
            // units, so the combo box needs at least two items.
            column2.HeaderText = cbFlowRate1.Items[0].ToString() + " " + lblFlowRate.Text + "1\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            column2.Name = "clmMassFlowRate1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = cbFlowRate1.Items[1].ToString() + " " + lblFlowRate.Text + "1\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]";
            column2.Name = "clmVolumetricFlowRate1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // The side 1 maximum pressure drop closes the side 1 block; the side 2 block that
            // follows keeps the same order of inlet, outlet, mass flow, volumetric flow and
            // pressure drop.
            column2.HeaderText = lblMaxPressDrop.Text + "1\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            column2.Name = "clmMaxPD1";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = lblInletTemp.Text + "2\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column2.Name = "clmTin2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = lblOutletTemp.Text + "2\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column2.Name = "clmTout2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // Side 2 takes its flow wording from cbFlowRate2, not cbFlowRate1, so the two sides
            // can carry different item texts.
            column2.HeaderText = cbFlowRate2.Items[0].ToString() + " " + lblFlowRate.Text + "2\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            column2.Name = "clmMassFlowRate2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = cbFlowRate2.Items[1].ToString() + " " + lblFlowRate.Text + "2\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]";
            column2.Name = "clmVolumetricFlowRate2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = lblMaxPressDrop.Text + "2\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            column2.Name = "clmMaxPD2";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // The AC columns use cbFlowRateAC, lblFlowRateAC and the "AC" resource suffix instead
            // of a side digit. The same two-item requirement applies to this combo box.
            column2.HeaderText = cbFlowRateAC.Items[0].ToString() + " " + lblFlowRateAC.Text + " " + resHeat.GetString("AC") + "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            column2.Name = "clmMassFlowRateAC";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            column2.HeaderText = cbFlowRateAC.Items[1].ToString() + " " + lblFlowRateAC.Text + " " + resHeat.GetString("AC") + "\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]";
            column2.Name = "clmVolumetricFlowRateAC";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            column2 = new DataGridViewColumn();
            // The AC maximum pressure drop is the last input column, so it has the highest index
            // that values from the input list can reach.
            column2.HeaderText = lblMaxPressDropAC.Text + " " + resHeat.GetString("AC") + "\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            column2.Name = "clmMaxPDAC";
            column2.CellTemplate = cell2;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column2);
            // Called only after all input columns exist, so any columns it adds come after them
            // and do not shift the input positions that the fill loop relies on.
            SetMultiCalcResultsItems(dataGridView1);
            // Triples the header height so that the two-line headers, label over bracketed unit,
            // have room. AutoSizeMode AllCells only sets column widths, not header height.
            dataGridView1.ColumnHeadersHeight = dataGridView1.ColumnHeadersHeight * 3;
            List<string> calcInputs = new List<string>();
            // GetDataInGuiNormal supplies the current page inputs as strings, and the index of
            // each string is treated as its column index.
            calcInputs = GetDataInGuiNormal();
            // Adds one empty row. Row 0 below is this row when the grid starts with no rows.
            dataGridView1.Rows.Add();
            // Values are written by position. A list longer than the grid's column count would
            // make the Cells index throw, and a shorter one leaves the remaining columns empty.
            for (int currentCell = 0; currentCell < calcInputs.Count; currentCell++)
            {
                // Empty strings are skipped, so their cells keep no value rather than an empty
                // string. For example, inputs "1", "" and "5" fill cells 0 and 2 and leave cell 1
                // blank.
                if (calcInputs[currentCell] != "")
                    dataGridView1.Rows[0].Cells[currentCell].Value = calcInputs[currentCell];
            }
        }
        #endregion

    }
}
