/*
 * Builds the multi-calculation grid for the 2AC duty screen. SetMultiCalcGrid2AC first adds 46
 * fixed input columns with headers tagged "-Hex1" or "-Hex2", built from the form's label, combo
 * box and radio button texts plus unit names from FormUnits.UnitsSystemList. It then calls
 * SetMultiCalcResultsItems, which appends read-only result columns taken from the saved
 * "TMDutyScreen" multi-setting; the setting at index i takes its unit suffix from index i of the
 * list SetMultiCalcUnits returns. Finally one row is added and filled position by position from
 * GetDataInGui2AC, so that list's order has to follow the column order built here.
 */
using CalculationLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Source of the saved multi-calculation setting lines that SetMultiCalcResultsItems reads;
        /// it has to be assigned before SetMultiCalcGrid2AC runs, or the getMultiSetting call
        /// fails.
        /// </summary>
        protected SavingInputsValue save_Inputs;
        protected Label lblPressure1;
        /// <summary>
        /// Items[0] and Items[1] give the mass and volumetric flow wording for the side 2 flow
        /// headers, so this combo box needs at least two items by the time the grid is built.
        /// </summary>
        protected ComboBox cbFlowRate2;
        /// <summary>
        /// Same use as cbFlowRate2 but for the side 1 flow headers; Items[0] is paired with the
        /// mass flow unit and Items[1] with the volumetric flow unit.
        /// </summary>
        protected ComboBox cbFlowRate1;
        protected Label lblMaxPressDrop;
        protected Label lblFlowRate;
        private Label lblFluid;
        protected Label lblSide2;
        protected Label lblSide1;
        protected Label lblMargin;
        protected Label lblLoad;
        protected Label lblInletTemp;
        protected Label lblOutletTemp;
        private Label lblHeatExchangerType;
        protected RadioButton rdbCoCurrent;
        /// <summary>
        /// Only Items[0] is read here, as the header text of the clmIsParrallel column, so the
        /// combo box must already hold at least one item.
        /// </summary>
        protected ComboBox cbUnitsConnectionMode;
        private Label lblMaxUnits;
        protected Label lblConcentration1;
        protected Label lblConcentration2;
        protected Label lblPressure2;
        private DataGridViewTextBoxColumn clmUnits;
        private Label lbl2ACCenterHeatingGinUnit;
        private Label lbl2ACCenterHeating;
        private Label lbl2ACCirculHWGinUnit;
        private Label lbl2ACCirculHW;
        private Label lbl2ACCalMode;
        private DataGridViewTextBoxColumn clmMargin;

        /// <summary>
        /// Appends columns to whatever the grid already holds and then adds a row, so it is meant
        /// to run once per grid. A second call would add a duplicate set of columns, triple the
        /// header height again and fill Rows[0] rather than the new row. Input columns come first,
        /// then the result columns from the settings, then the single data row.
        /// </summary>
        protected virtual void SetMultiCalcGrid2AC(DataGridView dataGridView1)
        {          
            // Lets the row header column widen to fit its displayed header text instead of keeping
            // a fixed width.
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;

            DataGridViewColumn column;

            // One cell template instance is assigned to every input column below, so all of them
            // use plain text box cells.
            DataGridViewCell testCell = new DataGridViewTextBoxCell();

            // The first five columns hold flag-like inputs; their headers come from a resource
            // string, the co-current radio button text and the first connection mode item.
            column = new DataGridViewColumn();
            column.HeaderText = "isROT";
            column.Name = "clmisROT";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("isStandard");
            column.Name = "clmisStandard";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("allowMixed");
            column.Name = "clmallowMixed";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = rdbCoCurrent.Text;
            column.Name = "clmCoCurrent";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = cbUnitsConnectionMode.Items[0].ToString();
            column.Name = "clmIsParrallel";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = lblMaxUnits.Text;
            column.Name = "clmUnits";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            // The two exchangers get twin columns whose headers differ by the "-Hex1"/"-Hex2" tag,
            // while the column names differ by a trailing "2" or "Hex2"; code that looks columns
            // up by name has to use these exact names.
            column.HeaderText = lblHeatExchangerType.Text+"-Hex1";
            column.Name = "clmHeatExchanger";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = lblHeatExchangerType.Text + "-Hex2";
            column.Name = "clmHeatExchanger2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChannelType") + "-Hex1";
            column.Name = "clmChannelType";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChannelType") + "-Hex2";
            column.Name = "clmChannelType2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            // Four channel columns per exchanger follow, Hex1's four first and then Hex2's four,
            // each header built from a resource key plus the exchanger tag.
            column.HeaderText = resHeat.GetString("ChnP1S1")+"-Hex1";
            column.Name = "clmChnunP1S1";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChnP1S2") + "-Hex1";
            column.Name = "clmChnunP1S2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChnP2S1") + "-Hex1";
            column.Name = "clmChnunP2S1";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChnP2S2") + "-Hex1";
            column.Name = "clmChnunP2S2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChnP1S1") + "-Hex2";
            column.Name = "clmChnunP1S1Hex2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChnP1S2") + "-Hex2";
            column.Name = "clmChnunP1S2Hex2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChnP2S1") + "-Hex2";
            column.Name = "clmChnunP2S1Hex2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChnP2S2") + "-Hex2";
            column.Name = "clmChnunP2S2Hex2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = lbl2ACCalMode.Text;
            column.Name = "clm2ACCalMode";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            // The "\n" puts the unit on a second header line, which is why the header height is
            // raised after all columns exist.
            column.HeaderText = lblLoad.Text +"-Hex2\n[%]";
            column.Name = "clmHex2HeatLoad";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = lblMargin.Text+"-Hex1\n[%]";
            column.Name = "clmMargin";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = lblMargin.Text + "-Hex2\n[%]";
            column.Name = "clmMargin2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            // Fluid columns pair the fluid label with the side label; the gas, concentration and
            // pressure columns after it carry a literal side number "1" or "2" in their headers.
            column.HeaderText = lblFluid.Text + " " + lblSide1.Text;
            column.Name = "clmFluidSide1";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Gas")+"1"; 
            column.Name = "clmIsGas1";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = lblConcentration1.Text + "1\n[%]";
            column.Name = "clmConc1";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            // The unit shown in brackets is whatever the current units table holds under
            // "Pressure", so headers reflect the unit system active when the grid is built.
            column.HeaderText = lblPressure1.Text + "1\n[" + FormUnits.UnitsSystemList["Pressure"] + "]";
            column.Name = "clmGasPressure1";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = lblFluid.Text + " " + lblSide2.Text;
            column.Name = "clmFluidSide2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Gas")+"2"; 
            column.Name = "clmIsGas2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = lblConcentration2.Text +"2\n[%]";
            column.Name = "clmConc2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = lblPressure2.Text + "2\n[" + FormUnits.UnitsSystemList["Pressure"] + "]";
            column.Name = "clmGasPressure2";
            column.CellTemplate = testCell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            // Temperature and flow headers combine a side number with an exchanger tag, e.g. inlet
            // temperature of side 1 is asked for Hex1 while outlet temperature of side 1 belongs
            // to Hex2; side 2 columns below mirror this with Hex2 inlet and Hex1 outlet.
            column.HeaderText            = lblInletTemp.Text +"1-Hex1\n[" + FormUnits.UnitsSystemList["Temp"] + "]";

            column.Name                  = "clmHex1HTin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lblOutletTemp.Text + "1-Hex2\n[" + FormUnits.UnitsSystemList["Temp"] + "]"; 
            column.Name                  = "clmHex2HTout";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            // Items[0] is paired with the mass flow unit here and Items[1] with the volumetric
            // flow unit in the next column, so both flow forms get their own column.
            column.HeaderText       = cbFlowRate1.Items[0].ToString() + " " + lblFlowRate.Text + "1-Hex1\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            column.Name                  = "clmHex1HGin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = cbFlowRate1.Items[1].ToString() + " " + lblFlowRate.Text + "1-Hex1\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]";
            column.Name                  = "clmHex1HVin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lblMaxPressDrop.Text +"1-Hex1\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            column.Name                  = "clmHex1HmaxDP";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lblMaxPressDrop.Text +"1-Hex2\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]"; 
            column.Name                  = "clmHex2HmaxDP";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lblInletTemp.Text +"2-Hex2\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
						

            column.Name                  = "clmHex2CTin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lblOutletTemp.Text +"2-Hex1\n[" + FormUnits.UnitsSystemList["Temp"] + "]"; 
            column.Name                  = "clmHex1CTout";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = cbFlowRate2.Items[0].ToString() + " " + lblFlowRate.Text +"2-Hex2\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]"; 
            column.Name                  = "clmHex2CGin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = cbFlowRate2.Items[1].ToString() + " " + lblFlowRate.Text +"2-Hex2\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]"; 
            column.Name                  = "clmHex2CVin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lblMaxPressDrop.Text +"2-Hex1\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            column.Name                  = "clmHex1CmaxDP";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lblMaxPressDrop.Text +"2-Hex2\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]"; 
            column.Name                  = "clmHex2CmaxDP";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lbl2ACCenterHeating.Text +"Tin\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column.Name                  = "clmCentTin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            // The unit for this column and for clmCircGin comes from a label's text rather than
            // from the units table.
            column.HeaderText            = lbl2ACCenterHeating.Text +"Gin\n[" + lbl2ACCenterHeatingGinUnit.Text + "]"; 
            column.Name                  = "clmCentGin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lbl2ACCirculHW.Text +"Tin\n[" + FormUnits.UnitsSystemList["Temp"] + "]"; 
            column.Name                  = "clmCircTin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column                       = new DataGridViewColumn();
            column.HeaderText            = lbl2ACCirculHW.Text +"Gin\n[" + lbl2ACCirculHWGinUnit.Text + "]";
            column.Name                  = "clmCircGin";
            column.CellTemplate          = testCell;
            column.AutoSizeMode          = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            // Result columns are appended after the 46 input columns, so on an empty grid the
            // first result column sits at index 46.
            SetMultiCalcResultsItems(dataGridView1);
            // Multiplies whatever height the header row has at this moment, so it runs after every
            // column is added; each extra call triples it again.
            dataGridView1.ColumnHeadersHeight = dataGridView1.ColumnHeadersHeight * 3;//this need to be set after all settings

            List<String> lst = new List<string>();
            // Value i of this list is written into column i of the first row, so its order must
            // match the column order above.
            lst = this.GetDataInGui2AC();
            dataGridView1.Rows.Add();
            for (int i = 0; i < lst.Count; i++)
            {
                // Empty strings leave the cell value unset; a list with more entries than the grid
                // has columns throws on Cells[i].
                if (lst[i] != "")
                {
                    // Rows[0] is the row just added only when the grid held no rows before the
                    // call.
                    dataGridView1.Rows[0].Cells[i].Value = lst[i];
                }
            }

        }
        /// <summary>
        /// Each setting line is split on ';'. Field 1 is the result key, field 2 decides whether it
        /// is shown, and field 3 picks the header suffix and how many columns it gets. All
        /// generated columns are read-only, light blue and use three-decimal formatting.
        /// </summary>
        private void SetMultiCalcResultsItems(DataGridView dgv)
        { 
            // Light blue background marks calculated result columns apart from the editable input
            // columns.
            Color clSet = System.Drawing.Color.LightBlue;
            // "N3" shows numeric values with three decimals and group separators.
            string ft = "N3";
            DataGridViewColumn column;
            DataGridViewCell testCell = new DataGridViewTextBoxCell();
            // Each line must split into at least four ';'-separated fields or indexing s[3]
            // throws; field 0 is not read here.
            List<String> lstCalcText = save_Inputs.getMultiSetting("TMDutyScreen");
            // Unit suffixes are matched to settings by position, so the settings list may hold at
            // most as many lines as this list has entries (30) before lstCalcUnits[i] throws.
            List<string> lstCalcUnits = SetMultiCalcUnits();
            for (int i = 0; i < lstCalcText.Count; i++)
            {              
                string[] s = lstCalcText[i].Split(';');
                // Translated header text for the key; when the lookup yields null or an empty
                // string the raw key is shown instead.
                string target = resHeat.GetString(s[1]);
                // Lines whose show flag is not "1" add nothing, but the loop index still advances,
                // so later settings keep their matching unit.
                if (s[2] == "1")
                { 
                    column = new DataGridViewColumn();
                    string targetName = s[1];
                    // Mode "1" and "4" tag the column "-1", mode "2" adds no tag, mode "3" tags it
                    // "-2", and mode "4" adds a second "-2" column below. For example, line
                    // "a;K;1;4" at index 7 gives columns clmK-1 and clmK-2, both headers ending
                    // with the Area unit.
                    if (s[3] == "1" || s[3] == "4")
                    {
                        targetName = targetName + "-1";
                        // The unit suffix already starts with "\n", so the unit lands on a second
                        // header line after the tagged name.
                        column.HeaderText = (target != "" && target != null) ? target + "-1" + lstCalcUnits[i] : s[1] + "-1" + lstCalcUnits[i];
                    }
                    else if (s[3] == "2")
                    {
                        column.HeaderText = (target != "" && target != null) ? target + lstCalcUnits[i] : s[1] + lstCalcUnits[i];
                    }
                    else if (s[3] == "3")
                    {
                        targetName = targetName + "-2";
                        column.HeaderText = (target != "" && target != null) ? target + "-2" + lstCalcUnits[i] : s[1] + "-2" + lstCalcUnits[i];
                    }
                    // With a mode outside "1" to "4" the header text stays unset and the name is
                    // just "clm" plus the key.
                    column.Name = String.Format("clm{0}", targetName);
                    column.DefaultCellStyle.Format = ft;
                    column.CellTemplate = testCell;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    column.ReadOnly = true;
                    column.DefaultCellStyle.BackColor = clSet;
                    dgv.Columns.Add(column);
                    // Only mode "4" reaches here, producing the second column of the pair; it
                    // repeats the styling of the first so both look the same.
                    if (s[3] == "4")
                    {
                        column = new DataGridViewColumn();
                        targetName = s[1] + "-2";
                        column.HeaderText = (target != "" && target != null) ? target + "-2" + lstCalcUnits[i] : s[1] + "-2" + lstCalcUnits[i];
                        column.Name = String.Format("clm{0}", targetName);
                        column.DefaultCellStyle.Format = ft;
                        column.CellTemplate = testCell;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        column.ReadOnly = true;
                        column.DefaultCellStyle.BackColor = clSet;
                        dgv.Columns.Add(column);
                    }
                }
            }
        }
        /// <summary>
        /// Returns one header suffix per saved result setting, in the same order as the setting
        /// lines; an empty entry means that result is shown without a unit.
        /// </summary>
        private List<string> SetMultiCalcUnits()
        {
            // Index 3 carries the currency label, read by casting ParentForm to FormMain, so the
            // form must sit inside a FormMain when this runs or the cast fails; the other
            // non-empty entries format a unit name from FormUnits.UnitsSystemList as "\n[unit]".
            List<string> lu = new List<string>() {"","","",string.Format("\n[{0}]",((FormMain)this.ParentForm).CurrencyLabel),"","",
                                                      "\n[%]",string.Format("\n[{0}]",FormUnits.UnitsSystemList["Area"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["HTC"]),
                string.Format("\n[{0}]",FormUnits.UnitsSystemList["Load"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["Temp"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["Temp"]),
                string.Format("\n[{0}]",FormUnits.UnitsSystemList["MassFlowRate"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["VolumetricFlowRate"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["TempDiff"]),
                "",string.Format("\n[{0}]",FormUnits.UnitsSystemList["PressureDrop"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["PressureDrop"]),
                string.Format("\n[{0}]",FormUnits.UnitsSystemList["Velocity"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["PressureDrop"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["Velocity"]),"",string.Format("\n[{0}]",FormUnits.UnitsSystemList["HTC"]),
                string.Format("\n[{0}]",FormUnits.UnitsSystemList["Temp"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["Temp"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["Viscosity"]),
                string.Format("\n[{0}]",FormUnits.UnitsSystemList["Viscosity"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["Density"]),string.Format("\n[{0}]",FormUnits.UnitsSystemList["SpecificHeatCapacity"]),
                string.Format("\n[{0}]",FormUnits.UnitsSystemList["ThermalConductivity"])};
            // A new list is built on each call, so unit changes made in the units table show up
            // the next time the grid is set up.
            return lu;
        }
    }
}
