/*
 * Sets up the multi-calculation grid for the cascade condenser form and supplies its unit suffixes
 * and Excel export. SetMultiCalcGrid first lets the base form prepare the grid. It then adds 24
 * input columns, one for each setting of the two circuits, and calls SetMultiCalcResultsItems to
 * append the result columns. Finally it adds one row and fills it from GetDataInGui, which reads
 * the form controls into a positional list of strings. That list must follow the column order
 * exactly, because the grid is filled by index and not by column name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using CalculationLibrary;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ServiceModel;
using Office = Microsoft.Office.Core;

namespace IxsaTia
{
    public partial class FormCascadeCondenser : FormHeatExchanger
    {
        #region Overriden Functions
        /// <summary>
        /// Builds the column layout, then seeds one row with the current form values. Columns are
        /// added in a fixed order that GetDataInGui mirrors entry for entry, so inserting, removing
        /// or reordering a column here also needs the same change in GetDataInGui.
        /// </summary>
        protected override void SetMultiCalcGrid(DataGridView dataGridView1)
        {
            base.SetMultiCalcGrid(dataGridView1);
            DataGridViewColumn column;
            // One text-box cell is shared as the template of every column. DataGridView clones the
            // template for each new cell, so columns do not share cell values.
            DataGridViewCell cell = new DataGridViewTextBoxCell();

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("HeatExchanger");  // Heat Exchanger
            column.Name = "clmHeatExchanger";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("ChannelType");
            column.Name = "clmChannelType";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Co-current");
            column.Name = "clmCoCurrent";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Parallel");
            column.Name = "clmIsParrallel";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);


            // The header depends on the Design radio button. In design mode the column holds an
            // upper limit on units rather than a fixed unit count.
            column = new DataGridViewColumn();
            if (this.rdbDesign.Checked)
            {
                column.HeaderText = resHeat.GetString("MaxUnitsIn");
            }
            else
            {
                column.HeaderText = resHeat.GetString("Units");
            }
            column.Name = "clmUnits";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);


            column = new DataGridViewColumn();
            // Evaporator-side columns come first and condenser-side columns second, for fluids
            // here and again for each state value below. The 1 and 2 suffixes in the column names
            // follow that order.
            column.HeaderText = resHeat.GetString("Fluid") + "-" + resHeat.GetString("EvapSide");
            column.Name = "clmFluidSide1";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Fluid") + "-" + resHeat.GetString("CondSide");
            column.Name = "clmFluidSide2";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            // Headers with a physical unit put it on a second line, taken from the current unit
            // system. The labels are read once when the column is built, so they only change when
            // the grid is rebuilt.
            column.HeaderText = resHeat.GetString("HeatLoad") + "\n[" + FormUnits.UnitsSystemList["Load"] + "]";
            column.Name = "clmLoad";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Margin") + "\n[%]";
            column.Name = "clmMargin";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("LiqTempVlv") + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            // Column 9, the evaporator inlet liquid temperature, and column 10, the inlet quality,
            // form a pair. GetDataInGui fills only one of the two, depending on the selected inlet
            // state.
            column.Name = "clmTvlvInEvap";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Qin") + "-" + resHeat.GetString("EvapSide");
            column.Name = "clmXqInEvap";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("EvapTemp") + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column.Name = "clmTevap";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("SuperHeating") + "\n[" + FormUnits.UnitsSystemList["TempDiff"] + "]";
            // Columns 12 and 13 are the superheat and outlet quality pair for the evaporator.
            // Columns 19 and 20 play the same role for the condenser.
            column.Name = "clmDTSHEvap";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Qout") + "-" + resHeat.GetString("EvapSide");
            column.Name = "clmXqOutEvap";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate") +
                "-" + resHeat.GetString("EvapSide") + "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            column.Name = "clmFlowRateEvap";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("EvapSide") +
                "\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            column.Name = "clmMaxPDEvap";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("CondSide") +
                "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column.Name = "clmTinCond";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Qin") + "-" + resHeat.GetString("CondSide");
            column.Name = "clmXqInCond";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("CondTemp") + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            column.Name = "clmTcond";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Subcooling") + "\n[" + FormUnits.UnitsSystemList["TempDiff"] + "]";
            column.Name = "clmDTSCCond";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Qout") + "-" + resHeat.GetString("CondSide");
            column.Name = "clmXqOutCond";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate") +
                "-" + resHeat.GetString("CondSide") + "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            column.Name = "clmFlowRateCond";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);

            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("CondSide") +
                "\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            column.Name = "clmMaxPDCond";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);


            // The plate-count column is the last input column, at position 23, giving 24 input
            // columns (0 to 23). Result columns follow from SetMultiCalcResultsItems.
            column = new DataGridViewColumn();
            column.HeaderText = resHeat.GetString("NumofPlates");
            column.Name = "clmPlateNum";
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(column);


            // Called after all input columns exist, so the result columns are appended to the
            // right of the inputs.
            SetMultiCalcResultsItems(dataGridView1);

            // Tripling the header height leaves room for headers that wrap onto a second line,
            // such as a name followed by its unit.
            dataGridView1.ColumnHeadersHeight = dataGridView1.ColumnHeadersHeight * 3;

            List<string> stringList = new List<string>();
            // The list has one entry per input column, in column order. An empty string means the
            // control held nothing the user had typed.
            stringList = GetDataInGui();

            {
                // Only a single row is seeded, reflecting the form as it is now. Further rows are
                // left for the user to add.
                dataGridView1.Rows.Add();

                for (int i = 0; i < stringList.Count; i++)
                {
                    // Empty entries are skipped, so their cells keep no value rather than an empty
                    // string.
                    if (stringList[i] != "")
                    {
                        // Entry i goes to cell i of the first row. Position alone decides which
                        // column receives the value, so the list order must match the column order
                        // built above.
                        dataGridView1.Rows[0].Cells[i].Value = stringList[i];
                    }
                }
            }
        }

        /// <summary>
        /// Returns the unit suffix for each result item, as a newline and a bracketed unit,
        /// matching the header style used above. The list is positional: the first two items have
        /// no unit and the third is a percentage. The order and count (32 entries) must stay in
        /// step with the result items they label. Unit names are looked up at call time, so they
        /// follow the active unit system.
        /// </summary>
        protected override List<string> SetMultiCalcUnits()
        {
            return new List<string>() { "", "", "\n[%]", String.Format("\n[{0}]", FormUnits.UnitsSystemList["Area"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["HTC"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Load"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Temp"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Temp"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Temp"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Temp"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Temp"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["MassFlowRate"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["TempDiff"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["HeatFlux"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Pressure"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["PressureDrop"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["PressureDrop"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Velocity"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["PressureDrop"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Velocity"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["HTC"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Temp"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Temp"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Viscosity"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Viscosity"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Density"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Density"]), 
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["SpecificHeatCapacity"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["SpecificHeatCapacity"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["ThermalConductivity"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["ThermalConductivity"]),
                                                String.Format("\n[{0}]", FormUnits.UnitsSystemList["SpecificEnergy"]),};
        }

        protected override void GotoExcelMultiCalcTemplate(DataGridView dgv, string heatType, string modeType,
            List<string> exchangerTypeList, List<string> fluid1List, List<string> fluid2List)
        {
            // The base export runs first, and then a second report is built from the same grid
            // through ExcelReport.
            base.GotoExcelMultiCalcTemplate(dgv, heatType, modeType, exchangerTypeList, fluid1List, fluid2List);

            ExcelReport excelReport = new ExcelReport();
            // The form's own HeatExchangerType is passed here rather than the heatType argument.
            excelReport.TemplateMultiCalc(dgv, this.HeatExchangerType, modeType, 
                24, exchangerTypeList, fluid1List, fluid2List);

        }
        #endregion

        #region Functions

        /// <summary>
        /// Reads the form controls into a list of 24 strings, one for each input column of the
        /// grid, in the same order. Selections and combo-box texts are copied as they are. Flags
        /// are written as "1" or "0". A numeric field is copied only when it is non-empty and its
        /// ForeColor differs from resultTextBoxForeColor; a field shown in the result colour is
        /// treated as computed output, not user input, and gives "". Each inlet or outlet state
        /// always writes two entries, so later positions stay aligned whichever state is chosen.
        /// </summary>
        private List<string> GetDataInGui()
        {
            List<string> strList = new List<string>();

            // 0 Heat Exchanger       
            strList.Add(cbHeatExchanger.Text);

            // 1 Channel Type
            strList.Add(cbChannelType.Text);

            // 2 flow arrangement
            if (rdbCoCurrent.Checked == true)
            {
                // "1" marks co-current flow; any other arrangement gives "0".
                strList.Add("1");
            }
            else
            {
                strList.Add("0");
            }

            // 3 Connection Mode
            if (cbUnitsConnectionMode.Text == resHeat.GetString("Parallel")) // Parallel              
            {
                // The combo-box text is compared with the localized "Parallel" label. Any other
                // text, including an empty one, is recorded as "0".
                strList.Add("1"); // Parallel 
            }
            else
            {
                strList.Add("0"); // Series 
            }

            // 4 Unit Numbers
            strList.Add(cbUnitNumber.Text);

            // 5. Fluid in Hot Channel
            strList.Add(cbSide1Fluid.Text);

            // 6. Fluid in Cold Channel            
            strList.Add(cbSide2Fluid.Text);
            
            // 7. Heat Load
            if (mtbLoad.Text != "" && (mtbLoad.ForeColor != resultTextBoxForeColor))
            {
                // With Load showing "150" typed by the user, entry 7 becomes "150". If the same
                // field holds a result drawn in the result colour, entry 7 becomes "".
                strList.Add(mtbLoad.Text);
            }
            else
            {
                strList.Add("");
            }

            // 8. Heat Load Margin
            if (mtbMargin.Text != "" && (mtbMargin.ForeColor != resultTextBoxForeColor))
            {
                strList.Add(mtbMargin.Text);
            }
            else
            {
                strList.Add("");
            }

            // 9. Inlet State Evaporator
            if (cbInletStateEvap.SelectedIndex == 0)
            {
                // SelectedIndex 0 selects the temperature input. The liquid temperature goes into
                // entry 9 and entry 10 is left blank.
                if (mtbLiqTempEvap.Text != "" && (mtbLiqTempEvap.ForeColor != resultTextBoxForeColor))
                {
                    strList.Add(mtbLiqTempEvap.Text);
                }
                else
                {
                    strList.Add("");
                }
                // This placeholder fills the quality slot, so that the dew temperature always
                // lands at entry 11.
                strList.Add("");
            }
            else
            {
                // For any other inlet state the temperature slot is blank and the quality goes
                // into entry 10. For example, a quality of "0.2" gives entries 9 and 10 as "" and
                // "0.2".
                strList.Add("");

                if (mtbQualityInEvap.Text != "" && (mtbQualityInEvap.ForeColor != resultTextBoxForeColor))
                {
                    strList.Add(mtbQualityInEvap.Text);
                }
                else
                {
                    strList.Add("");
                }
            }

            // 10. Dew Temperature Evaporator
            if (mtbDewTempEvap.Text != "" && (mtbDewTempEvap.ForeColor != resultTextBoxForeColor))
            {
                strList.Add(mtbDewTempEvap.Text);
            }
            else
            {
                strList.Add("");
            }

            // 11. Outlet State Evaporator
            if (cbOutletStateEvap.SelectedIndex == 0)
            {
                // SelectedIndex 0 selects superheat, which goes to entry 12, with entry 13 blank.
                // Any other outlet state leaves entry 12 blank and puts the quality in entry 13.
                if (mtbSuperheatEvap.Text != "" && (mtbSuperheatEvap.ForeColor != resultTextBoxForeColor))
                {
                    strList.Add(mtbSuperheatEvap.Text);
                }
                else
                {
                    strList.Add("");
                }
                strList.Add("");
            }
            else
            {
                strList.Add("");

                if (mtbQualityOutEvap.Text != "" && (mtbQualityOutEvap.ForeColor != resultTextBoxForeColor))
                {
                    strList.Add(mtbQualityOutEvap.Text);
                }
                else
                {
                    strList.Add("");
                }
            }

            // 12. Flowrate at Evaporator Channel
            if (mtbFlowSide1.Text != "" && (mtbFlowSide1.ForeColor != resultTextBoxForeColor))
            {
                // The evaporator flow rate is taken whenever it holds user input; no flow-rate
                // type is checked on this side.
                strList.Add(mtbFlowSide1.Text);
            }
            else
            {
                strList.Add("");
            }

            // 13. Pressure Drop at Evaporator Channel
            if (mtbPressDrop1.Text != "" && (mtbPressDrop1.ForeColor != resultTextBoxForeColor))
            {
                // The evaporator pressure drop fills entry 15, the last evaporator entry.
                strList.Add(mtbPressDrop1.Text);
            }
            else
            {
                strList.Add("");
            }

            // 14.Inlet State Condenser
            if (cbInletStateCond.SelectedIndex == 0)
            {
                // Same pairing as the evaporator inlet. SelectedIndex 0 writes the inlet
                // temperature to entry 16 with entry 17 blank; otherwise entry 16 is blank and the
                // quality goes into entry 17.
                if (mtbInTempCond.Text != "" && (mtbInTempCond.ForeColor != resultTextBoxForeColor))
                {
                    strList.Add(mtbInTempCond.Text);
                }
                else
                {
                    strList.Add("");
                }
                strList.Add("");
            }
            else
            {
                strList.Add("");

                if (mtbQualityInCond.Text != "" && (mtbQualityInCond.ForeColor != resultTextBoxForeColor))
                {
                    strList.Add(mtbQualityInCond.Text);
                }
                else
                {
                    strList.Add("");
                }
            }

            // 15. Dew Temperature Condenser
            if (mtbDewTempCond.Text != "" && (mtbDewTempCond.ForeColor != resultTextBoxForeColor))
            {
                // The condenser dew temperature fills entry 18, between the two condenser state
                // pairs.
                strList.Add(mtbDewTempCond.Text);
            }
            else
            {
                strList.Add("");
            }

            // 16. Outlet State Condenser
            if (cbOutletStateCond.SelectedIndex == 0)
            {
                // SelectedIndex 0 writes the subcooling to entry 19 with entry 20 blank; otherwise
                // the outlet quality goes into entry 20.
                if (mtbSubcoolCond.Text != "" && (mtbSubcoolCond.ForeColor != resultTextBoxForeColor))
                {
                    strList.Add(mtbSubcoolCond.Text);
                }
                else
                {
                    strList.Add("");
                }
                strList.Add("");
            }
            else
            {
                strList.Add("");

                if (mtbQualityOutCond.Text != "" && (mtbQualityOutCond.ForeColor != resultTextBoxForeColor))
                {
                    strList.Add(mtbQualityOutCond.Text);
                }
                else
                {
                    strList.Add("");
                }
            }

            // 17. Flowrate at Condenser Channel     
            if (comboBoxFlowRateSelection2.Text == resHeat.GetString("Mass") &&
                mtbFlowSide2.Text != "" && (mtbFlowSide2.ForeColor != resultTextBoxForeColor))
            {
                // Unlike the evaporator side, the condenser flow rate is copied only when the
                // selector shows the localized "Mass" label. Under any other selection entry 21
                // stays blank, since its column header is labelled as a mass flow rate.
                strList.Add(mtbFlowSide2.Text);
            }
            else
            {
                strList.Add("");
            }

            // 18. Pressure Drop at Condenser Channel
            if (mtbPressDrop2.Text != "" && (mtbPressDrop2.ForeColor != resultTextBoxForeColor))
            {
                strList.Add(mtbPressDrop2.Text);
            }
            else
            {
                strList.Add("");
            }

            // 19. Plate Numbers
            if (mtbPlateNumber.Text != "" && (mtbPlateNumber.ForeColor != resultTextBoxForeColor))
            {
                // The plate count fills entry 23, the final input column.
                strList.Add(mtbPlateNumber.Text);
            }
            else
            {
                strList.Add("");
            }

            // The returned list always holds 24 entries, since every branch above adds the same
            // number of items.
            return strList;
        }

        #endregion

    }

}
