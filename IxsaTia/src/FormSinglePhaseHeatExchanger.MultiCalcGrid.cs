/*
 * Handles the grid-and-results side of the single-phase heat exchanger form. ShowResultsOnInputs
 * copies a selected result back into the input boxes, converting each value into the unit shown
 * beside its box. SetMultiCalcGrid builds a batch-calculation grid: a fixed run of input columns,
 * then result columns from the base class. It then seeds the first row with the form's current
 * inputs, collected by GetDataInGui, a positional list whose order matches the input columns added
 * here. SetMultiCalcUnits supplies the bracketed unit suffixes, and GotoExcelMultiCalcTemplate
 * passes the grid on to ExcelReport.
 */
using CalculationLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormSinglePhaseHeatExchanger : FormHeatExchanger
    {
        /// <summary>
        /// Fills the input text boxes from SelectedResult so a chosen result can be inspected, or
        /// reused, in the same fields the user edits. The base implementation runs first and acts
        /// as a gate: if it returns false, nothing here is touched and false is passed on.
        /// </summary>
        protected override bool ShowResultsOnInputs()
        {
            if (!base.ShowResultsOnInputs()) return false;

            // A direct cast rather than "as", so a SelectedResult of any other result type throws
            // InvalidCastException instead of quietly writing nothing.
            SinglePhaseHeatExchangerResults results = (SinglePhaseHeatExchangerResults) SelectedResult;

            // Each unit label's current text is passed along, so the value is written in whatever
            // unit the form is showing at the moment, not in the library's base unit.
            SetTextBoxResults(mtbInletTemp1, results.InletTempSide1, lblInletTemp1Unit.Text, FormUnits.FormatTemp);
            SetTextBoxResults(mtbInletTemp2, results.InletTempSide2, lblInletTemp2Unit.Text, FormUnits.FormatTemp);
            SetTextBoxResults(mtbOutletTemp1, results.OutletTempSide1, lblOutletTemp1Unit.Text, FormUnits.FormatTemp);
            SetTextBoxResults(mtbOutletTemp2, results.OutletTempSide2, lblOutletTemp2Unit.Text, FormUnits.FormatTemp);
            // The flow box shows one quantity at a time, chosen by the selector: index 0 is mass
            // flow and index 1 is volumetric flow. With any other index, such as -1 when nothing
            // is selected, the box keeps its old text.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0)
            {
                SetTextBoxResults(mtbFlowSide1, results.MassFlowSide1, lblFlowSide1Unit.Text, FormUnits.FormatMassFlowRate);
            }
            else if (comboBoxFlowRateSelection1.SelectedIndex == 1)
            {
                SetTextBoxResults(mtbFlowSide1, results.VolumetricFlowSide1, lblFlowSide1Unit.Text, FormUnits.FormatVolumetricFlowRate);
            }
            // Same mass-or-volumetric choice as side 1, driven by side 2's own selector, so the
            // two sides can show different flow kinds.
            if (comboBoxFlowRateSelection2.SelectedIndex == 0)
            {
                SetTextBoxResults(mtbFlowSide2, results.MassFlowSide2, lblFlowSide2Unit.Text, FormUnits.FormatMassFlowRate);
            }
            else if (comboBoxFlowRateSelection2.SelectedIndex == 1)
            {
                SetTextBoxResults(mtbFlowSide2, results.VolumetricFlowSide2, lblFlowSide2Unit.Text, FormUnits.FormatVolumetricFlowRate);
            }
            if (rdbPerformance.Checked)
            {
                SetTextBoxResults(mtbOutletTemp1, results.OutletTempSide1, lblOutletTemp1Unit.Text, FormUnits.FormatTemp);
            }
            // MTD is converted from the base unit into the unit registered under "TempDiff" before
            // formatting. The NTU format string is reused here only for the number of decimals.
            mtbLMTD.Text = FormUnits.ConvertFromBase(results.MTD, FormUnits.UnitsSystemList["TempDiff"]).ToString(FormUnits.FormatNTU);
            // NTU values are dimensionless, so they are formatted as they are, with no unit
            // conversion.
            mtbNTU1.Text = results.NTU1.ToString(FormUnits.FormatNTU);
            mtbNTU2.Text = results.NTU2.ToString(FormUnits.FormatNTU);

            return true;
        }

        /// <summary>
        /// Returns the fixed tag "Single" to the base form, marking this form as the single-phase
        /// kind.
        /// </summary>
        protected override string SetHeatExchanger()
        {
            return "Single";
        }

        /// <summary>
        /// Builds the batch grid. The base columns come first, then 30 input columns in the order
        /// GetDataInGui emits its values, then the result columns, and finally one row holding the
        /// current inputs. To add or move an input column, make the same change to GetDataInGui, or
        /// row values will land under the wrong headers.
        /// </summary>
        protected override void SetMultiCalcGrid(DataGridView dataGridView1)
        {
            base.SetMultiCalcGrid(dataGridView1);
            DataGridViewColumn dataGridViewColumn;
            // One template instance is shared by every column. DataGridView clones CellTemplate
            // when it creates cells, so the columns do not share cell state.
            DataGridViewCell cellTemplate = new DataGridViewTextBoxCell();

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("HeatExchanger");
            dataGridViewColumn.Name = "clmHeatExchanger";
            dataGridViewColumn.CellTemplate = cellTemplate;
            // AllCells sizes each column to fit both its header and every cell, so wide unit
            // suffixes or long fluid names are not clipped.
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            
            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("ChannelType");
            dataGridViewColumn.Name = "clmChannelType";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);
            
            
            dataGridViewColumn = new DataGridViewColumn();
            // The co-current column holds "1" or "0", as written by GetDataInGui, rather than a
            // check box.
            dataGridViewColumn.HeaderText = resHeat.GetString("Co-current");
            dataGridViewColumn.Name = "clmCoCurrent";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Parallel");
            dataGridViewColumn.Name = "clmIsParrallel";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            // In design mode this column is headed as a maximum unit count; otherwise it is a
            // plain unit count. The column name stays "clmUnits" either way, so any lookup by name
            // works in both modes.
            if (rdbDesign.Checked)
            {
                dataGridViewColumn.HeaderText = resHeat.GetString("MaxUnitsIn");
            }
            else
            {
                dataGridViewColumn.HeaderText = resHeat.GetString("Units");
            }
            dataGridViewColumn.Name = "clmUnits";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            // Header text is assembled from localized resource strings, so headers follow the UI
            // language. Only the column Name is fixed.
            dataGridViewColumn.HeaderText = resHeat.GetString("Fluid") + " " + resHeat.GetString("Side1");
            dataGridViewColumn.Name = "clmFluidSide1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Gas") + "1";
            dataGridViewColumn.Name = "clmIsGas1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            // The "\n" puts the unit on a second header line. This is why the header height is
            // increased after all the columns are added.
            dataGridViewColumn.HeaderText = resHeat.GetString("Concentration") + "1\n[%]";
            dataGridViewColumn.Name = "clmConc1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            // The pressure unit is taken from the side-1 label's current text, so the header shows
            // the unit the user sees on the form at build time.
            dataGridViewColumn.HeaderText = resHeat.GetString("Pressure") + "1" + "\n[" + lblGasPressure1Unit.Text + "]";
            dataGridViewColumn.Name = "clmGasPressure1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Ts") + "1" + "\n[" + lblTs1Unit.Text + "]";
            dataGridViewColumn.Name = "clmTs1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Fluid") + " " + resHeat.GetString("Side2");
            dataGridViewColumn.Name = "clmFluidSide2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Gas") + "2";
            dataGridViewColumn.Name = "clmIsGas2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Concentration") + "2\n[%]";
            dataGridViewColumn.Name = "clmConc2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Pressure") + "2" + "\n[" + lblGasPressure1Unit.Text + "]";
            dataGridViewColumn.Name = "clmGasPressure2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Ts") + "2" + "\n[" + lblTs1Unit.Text + "]";
            dataGridViewColumn.Name = "clmTs2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            // From here on, units come straight from FormUnits.UnitsSystemList rather than from
            // form labels. Changing the unit system later does not update these headers; the grid
            // has to be rebuilt.
            dataGridViewColumn.HeaderText = resHeat.GetString("HeatLoad") + "\n[" + FormUnits.UnitsSystemList["Load"] + "]";
            dataGridViewColumn.Name = "clmLoad";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Margin") + "\n[%]";
            dataGridViewColumn.Name = "clmMargin";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("InletTemp") + "1" + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            dataGridViewColumn.Name = "clmTin1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("OutletTemp") + "1" + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            dataGridViewColumn.Name = "clmTout1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            // Mass and volumetric flow get separate columns for each side, although the form has
            // one flow box per side. GetDataInGui fills exactly one of the pair and leaves the
            // other empty.
            dataGridViewColumn.HeaderText = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate") + "1" + "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            dataGridViewColumn.Name = "clmMassFlowRate1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate") + "1" + "\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]";
            dataGridViewColumn.Name = "clmVolumetricFlowRate1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("MaxPD") + "1" + "\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            dataGridViewColumn.Name = "clmMaxPD1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            // Pass number carries no unit suffix, because it is a count.
            dataGridViewColumn.HeaderText = resHeat.GetString("PassNum") + "1";
            dataGridViewColumn.Name = "clmPassNum1";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("InletTemp") + "2" + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            dataGridViewColumn.Name = "clmTin2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("OutletTemp") + "2" + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            dataGridViewColumn.Name = "clmTout2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate") + "2" + "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            dataGridViewColumn.Name = "clmMassFlowRate2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate") + "2" + "\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]";
            dataGridViewColumn.Name = "clmVolumetricFlowRate2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("MaxPD") + "2" + "\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            dataGridViewColumn.Name = "clmMaxPD2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("PassNum") + "2";
            dataGridViewColumn.Name = "clmPassNum2";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            dataGridViewColumn = new DataGridViewColumn();
            dataGridViewColumn.HeaderText = resHeat.GetString("NumofPlates");
            dataGridViewColumn.Name = "clmPlateNum";
            dataGridViewColumn.CellTemplate = cellTemplate;
            dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(dataGridViewColumn);

            // Called only after all the input columns exist, so the result columns it adds are
            // placed to their right.
            SetMultiCalcResultsItems(dataGridView1);

            // Triples the default header height so that two-line headers of the form name plus
            // "\n[unit]" have room. For example, a 20-pixel header becomes 60.
            dataGridView1.ColumnHeadersHeight = dataGridView1.ColumnHeadersHeight * 3;

            List<string> addList = new List<string>();
            // The list created on the line above is replaced at once by the one GetDataInGui
            // builds.
            addList = GetDataInGui();

            // Adds the single row that receives the form's current inputs. Further rows are left
            // for the user or other code to add.
            dataGridView1.Rows.Add();
            // Item i goes into cell i of row 0. The list has one entry per input column, so its
            // length (30) sets how many leading cells are written.
            for (int i = 0; i < addList.Count; i++)
            {
                // Empty strings are skipped, so those cells keep a null Value rather than "". An
                // empty string here means the field was blank or held a result value, not an
                // input.
                if (addList[i] != "")
                {
                    dataGridView1.Rows[0].Cells[i].Value = addList[i];
                }
            }
        }

        protected override void GotoExcelMultiCalcTemplate(DataGridView dgv, string heatType, string modeType,
            List<string> exchangerTypeList, List<string> fluid1List
            , List<string> fluid2List)
        {
            // The base handling runs before the template is produced, so anything it prepares is
            // in place when ExcelReport reads the grid.
            base.GotoExcelMultiCalcTemplate(dgv, heatType, modeType, exchangerTypeList, fluid1List, fluid2List);
            ExcelReport excelReport = new ExcelReport();
            // HeatExchangerType is passed in the heatType position, while modeType and the three
            // lists are forwarded unchanged.
            excelReport.TemplateMultiCalc(dgv, HeatExchangerType, modeType, 30, exchangerTypeList, fluid1List, fluid2List);
        }


        /// <summary>
        /// Snapshots the form's inputs as a list of strings, positionally matched to the input
        /// columns built in SetMultiCalcGrid. Switches and selections become "1" or "0". Text boxes
        /// whose fore color equals resultTextBoxForeColor are treated as output, not input, and
        /// contribute "", as do empty boxes. The list always has 30 entries, because every branch
        /// adds exactly one item.
        /// </summary>
        private List<string> GetDataInGui()
        {
            List<string> list = new List<string>();
            #region
            list.Add(cbHeatExchanger.Text);
            list.Add(cbChannelType.Text);
            // Only the co-current radio button is tested; any other flow arrangement is recorded
            // as "0".
            if (rdbCoCurrent.Checked == true)
            {
                list.Add("1");
            }
            else
            {
                list.Add("0");
            }
            // Compared against the localized "Parallel" string, so the test holds in whatever
            // language the combo box was filled in. Any other text, including an empty one, gives
            // "0".
            if (cbUnitsConnectionMode.Text == resHeat.GetString("Parallel"))
            {
                list.Add("1");
            }
            else
            {
                list.Add("0");
            }
            // Combo box texts like this one are copied unconditionally, even when empty, because
            // they are never colored as results.
            list.Add(cbUnitNumber.Text);
            list.Add(cbSide1Fluid.Text);
            // Phase is reduced to a gas flag: "1" only when the text equals the localized "Gas",
            // otherwise "0" (liquid or blank).
            if (cbPhaseSide1.Text == resHeat.GetString("Gas"))
            {
                list.Add("1");
            }
            else
            {
                list.Add("0");
            }
            // The standard input test: the box must have text and must not be drawn in the result
            // color. A concentration computed by the program and shown in result color is
            // therefore not carried into the grid as if the user had entered it.
            if (mtbSide1FluidConcentration.Text != "" && mtbSide1FluidConcentration.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbSide1FluidConcentration.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbGasPressure1.Text != "" && mtbGasPressure1.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbGasPressure1.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbTs1.Text != "" && mtbTs1.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbTs1.Text);
            }
            else
            {
                list.Add("");
            }
            list.Add(cbSide2Fluid.Text);
            if (cbPhaseSide2.Text == resHeat.GetString("Gas"))
            {
                list.Add("1");
            }
            else
            {
                list.Add("0");
            }
            if (mtbSide2FluidConcentration.Text != "" && mtbSide2FluidConcentration.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbSide2FluidConcentration.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbGasPressure2.Text != "" && mtbGasPressure2.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbGasPressure2.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbTs2.Text != "" && mtbTs2.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbTs2.Text);
            }
            else
            {
                list.Add("");
            }
            // Load and margin use the same input test as the side fields. In a design where one of
            // them is computed, only the user-entered one reaches the grid.
            if (mtbLoad.Text != "" && mtbLoad.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbLoad.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbMargin.Text != "" && mtbMargin.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbMargin.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbInletTemp1.Text != "" && mtbInletTemp1.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbInletTemp1.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbOutletTemp1.Text != "" && mtbOutletTemp1.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbOutletTemp1.Text);
            }
            else
            {
                list.Add("");
            }
            // The single flow box feeds two slots. This one, the mass slot, takes the text only
            // when the selector's text equals the localized "Mass". For example, selector "Mass"
            // with box "2.5" gives mass "2.5" and volumetric "".
            if (comboBoxFlowRateSelection1.Text == resHeat.GetString("Mass") && mtbFlowSide1.Text != "" &&
                mtbFlowSide1.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbFlowSide1.Text);
            }
            else
            {
                list.Add("");
            }
            // The complementary test puts the same text into the volumetric slot whenever the
            // selector shows anything other than "Mass". At most one of the pair is ever
            // non-empty.
            if (comboBoxFlowRateSelection1.Text != resHeat.GetString("Mass") && mtbFlowSide1.Text != "" &&
                mtbFlowSide1.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbFlowSide1.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbPressDrop1.Text);
            }
            else
            {
                list.Add("");
            }
            // Pass number comes from a combo box and is copied as shown, with no result-color
            // check.
            list.Add(comboBoxPassNumber1.Text);
            if (mtbInletTemp2.Text != "" && mtbInletTemp2.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbInletTemp2.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbOutletTemp2.Text != "" && mtbOutletTemp2.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbOutletTemp2.Text);
            }
            else
            {
                list.Add("");
            }
            // Side 2 repeats side 1's mass-or-volumetric split using its own selector. Unlike
            // ShowResultsOnInputs, which uses SelectedIndex, this compares selector text.
            if (comboBoxFlowRateSelection2.Text == resHeat.GetString("Mass") && mtbFlowSide2.Text != "" &&
                mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbFlowSide2.Text);
            }
            else
            {
                list.Add("");
            }
            if (comboBoxFlowRateSelection2.Text != resHeat.GetString("Mass") && mtbFlowSide2.Text != "" &&
                mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbFlowSide2.Text);
            }
            else
            {
                list.Add("");
            }
            if (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbPressDrop2.Text);
            }
            else
            {
                list.Add("");
            }
            list.Add(comboBoxPassNumber2.Text);
            // Plate number is the last entry, matching "clmPlateNum", the last input column.
            if (mtbPlateNumber.Text != "" && mtbPlateNumber.ForeColor != resultTextBoxForeColor)
            {
                list.Add(mtbPlateNumber.Text);
            }
            else
            {
                list.Add("");
            }

            #endregion

            return list;
        }

        /// <summary>
        /// Returns the unit suffixes the base class attaches to result headers. Each entry is
        /// either "" for a unitless quantity or "\n[unit]", matching the two-line header style. The
        /// meaning of each entry comes only from its position, and a new list is built on every
        /// call, so it reflects the unit system in force at that moment. To insert or remove an
        /// entry, make the matching change wherever the base pairs these suffixes with result
        /// columns.
        /// </summary>
        protected override List<string> SetMultiCalcUnits()
        {
            return new List<string>
            {
                "", "", "\n[%]",
                "\n[" + FormUnits.UnitsSystemList["Area"] + "]", "\n[" + FormUnits.UnitsSystemList["HTC"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Load"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Temp"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Temp"] + "]",
                "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]",
                "\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]",
                "\n[" + FormUnits.UnitsSystemList["TempDiff"] + "]", "",
                "\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]",
                "\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Velocity"] + "]",
                "\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Velocity"] + "]",
                "", "\n[" + FormUnits.UnitsSystemList["HTC"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Temp"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Temp"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Viscosity"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Viscosity"] + "]",
                "\n[" + FormUnits.UnitsSystemList["Density"] + "]",
                "\n[" + FormUnits.UnitsSystemList["SpecificHeatCapacity"] + "]",
                "\n[" + FormUnits.UnitsSystemList["ThermalConductivity"] + "]",
                "\n[" + FormUnits.UnitsSystemList["HeatFlux"] + "]"
            };
        }
    }
}
