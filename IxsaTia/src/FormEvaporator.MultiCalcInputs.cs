/*
 * Builds the evaporator form's pieces for multi-case calculation export: a list of unit labels for
 * the report columns, an export step that first runs the base heat exchanger export and then fills
 * an Excel multi-calculation template, and a reader that turns the form's input controls into a
 * positional list of strings. The unit labels are read from FormUnits.UnitsSystemList each time
 * the method runs, so they follow whatever unit system is active at that moment. The input reader
 * always appends exactly one string per slot, 23 in all, even for blank fields or fields showing
 * calculated results. This keeps every position aligned with the index list documented inside it.
 */
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormEvaporator : FormHeatExchanger
    {
        /// <summary>
        /// 按照前面的順序傳值給excel
        /// </summary>
        /// <returns></returns>
        protected override List<string> SetMultiCalcUnits()
        {
            // There are 33 entries, and their order must match the report's column order, because
            // each label is matched to a column by position alone. Each label has the form
            // "\n[unit]", which puts the unit on its own line below the column header. Columns
            // that have no unit get an empty string: the first two and the 21st entry. The third
            // column always uses a fixed percent label, whatever the unit system.
            return new List<string>()
            {
                "",
                "",
                "\n[%]",
                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Area"]),
                String.Format("\n[{0}]", FormUnits.UnitsSystemList["HTC"]),
                String.Format("\n[{0}]", FormUnits.UnitsSystemList["Load"]),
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
                String.Format("\n[{0}]", FormUnits.UnitsSystemList["PressureDrop"]),
                "",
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
                String.Format("\n[{0}]", FormUnits.UnitsSystemList["SpecificEnergy"])
            };
        }

        /// <summary>
        /// 按照前面的順序傳值給excel
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="heatType"></param>
        /// <param name="modeType"></param>
        /// <param name="exchangerTypeList"></param>
        /// <param name="fluid1List"></param>
        /// <param name="fluid2List"></param>
        protected override void GotoExcelMultiCalcTemplate(DataGridView dgv,
                                                           string heatType,
                                                           string modeType,
                                                           List<string> exchangerTypeList,
                                                           List<string> fluid1List,
                                                           List<string> fluid2List)
        {
            // The base export runs first, and only then is the evaporator-specific template filled
            // from the same grid and lists.
            base.GotoExcelMultiCalcTemplate(dgv, heatType, modeType,
                                            exchangerTypeList, fluid1List, fluid2List);

            ExcelReport excelTemplate = new ExcelReport();
            // The template gets the form's HeatExchangerType property rather than the heatType
            // argument, so the heatType argument has no effect on this call.
            excelTemplate.TemplateMultiCalc(dgv, HeatExchangerType, modeType, 23,
                                            exchangerTypeList, fluid1List, fluid2List);
        }

        /// <summary>
        /// Returns 23 strings in the order of the index comment below. For text boxes, the rule is
        /// the same throughout: a value is taken only when the box is non-empty and its ForeColor
        /// differs from resultTextBoxForeColor. In every other case an empty string is added, so
        /// values the form displays as results are never exported as inputs.
        /// </summary>
        private List<string> GetDataInGui()
        {
            List<string> inputAppData = new List<string>();
            /*
            appData[0]: Heat Exchanger Series
            appData[1]: Flow Channel
            appData[2]: Flow Direction
            appData[3]: Unit Connection Mode
            appData[4]: Unit Number
            appData[5]: Fluid Under Sit Side 1
            appData[6]: Fluid Under Sit Side 2
            appData[7]: Specification Concentration
            appData[8]: Load
            appData[9]: Selection Margin
            appData[10]: Condensing Temp. (Tin_Side1)
            appData[11]: Quality (Tin_Side1)
            appData[12]: Evaporating Temp. (Tout_Side1)
            appData[13]: Superheat (Tout_Side1)
            appData[14]: Quality (Tout_Side1)
            appData[15]: Flow Rate (Side1)
            appData[16]: Pressure Drop (Side1)
            appData[17]: Inlet Temp. (Side2)
            appData[18]: Outlet Temp. (Side2)
            appData[19]: Mass Flow Rate (Side2)
            appData[20]: Volume Flow Rate (Side2)
            appData[21]: Pressure Drop (Side2)
            appData[22]: Number of Plates
             */
            inputAppData.Add(cbHeatExchanger.Text);
            // The channel type is taken as raw combo text, with no emptiness or color check.
            inputAppData.Add(cbChannelType.Text);

            // Slot 2 encodes the flow direction as "1" for co-current and "0" for anything else.
            if (rdbCoCurrent.Checked)
            {
                inputAppData.Add("1");
            }
            else
            {
                inputAppData.Add("0");
            }

            // The comparison is against the resHeat resource string for "Parallel", so it matches
            // the text in the current UI language. Slot 3 becomes "1" for parallel and "0"
            // otherwise.
            if (cbUnitsConnectionMode.Text == resHeat.GetString("Parallel"))
            {
                inputAppData.Add("1");
            }
            else
            {
                inputAppData.Add("0");
            }

            // The unit number and the two fluid names (slots 4 to 6) are copied as shown, with no
            // color check.
            inputAppData.Add(cbUnitNumber.Text);
            
            inputAppData.Add(cbSide1Fluid.Text);
            inputAppData.Add(cbSide2Fluid.Text);

            // Slot 7 is the Side 2 concentration and follows the input-versus-result rule.
            if (mtbSide2FluidConcentration.Text != "" &&
                 mtbSide2FluidConcentration.ForeColor != resultTextBoxForeColor)
            {
                inputAppData.Add(mtbSide2FluidConcentration.Text);
            }
            else
            {
                inputAppData.Add("");
            }

            if (mtbLoad.Text != "" &&
                mtbLoad.ForeColor != resultTextBoxForeColor)
            {
                inputAppData.Add(mtbLoad.Text);
            }
            else
            {
                // 8: Load
                inputAppData.Add("");
            }

            if (mtbMargin.Text != "" &&
                mtbMargin.ForeColor != resultTextBoxForeColor)
            {
                inputAppData.Add(mtbMargin.Text);
            }
            else
            {
                // 9: Selection Margin
                inputAppData.Add("");
            }

            // The inlet state decides which of slots 10 and 11 can hold a value. Index 0 uses the
            // condensing temperature, and any other index uses the inlet quality. Both slots are
            // always appended, so the list length does not change with the state.
            if (cbInletState.SelectedIndex == 0)
            {
                 if (mtbCondTemp.Text != "" &&
                    mtbCondTemp.ForeColor != resultTextBoxForeColor)
                {
                    // 10: Condensing Temp. (Tin_Side1)
                    inputAppData.Add(mtbCondTemp.Text);
                }
                 else
                 {
                     inputAppData.Add("");
                 }

                 // 11: Quality (Tin_Side1)
                 inputAppData.Add("");
            }
            else
            {
                // This is the slot 10 placeholder when the inlet is described by quality instead
                // of condensing temperature.
                inputAppData.Add("");

                 if (mtbQualityIn.Text != "" &&
                    mtbQualityIn.ForeColor != resultTextBoxForeColor)
                {
                    // 11: Quality (Tin_Side1)
                    inputAppData.Add(mtbQualityIn.Text);
                }
                 else
                 {
                     inputAppData.Add("");
                 }
            }

            // The evaporating temperature (slot 12) is read whatever the inlet and outlet states
            // are.
            if (mtbEvapTemp.Text != "" &&
                mtbEvapTemp.ForeColor != resultTextBoxForeColor)
                {
                    // 12: Evaporating Temp. (Tout_Side1)
                    inputAppData.Add(mtbEvapTemp.Text);
                }
            else
            {
                 inputAppData.Add("");
            }

            // This mirrors the inlet logic for slots 13 and 14. Outlet state index 0 exports
            // superheat and leaves quality blank; any other index does the reverse.
            if (cbOutletState.SelectedIndex == 0)
            {
                 if (mtbSuperheat.Text != "" &&
                mtbSuperheat.ForeColor != resultTextBoxForeColor)
                {
                    // 13: Superheat (Tout_Side1)
                    inputAppData.Add(mtbSuperheat.Text);
                }
                 else
                 {
                     inputAppData.Add("");
                 }

                // 14: Quality (Tout_Side1)
                inputAppData.Add("");
            }
            else
            {
                // This is the slot 13 placeholder when the outlet is given as quality.
                inputAppData.Add("");

                if (mtbQualityOut.Text != "" &&
                    mtbQualityOut.ForeColor != resultTextBoxForeColor)
                {
                    // 14: Quality (Tout_Side1)
                    inputAppData.Add(mtbQualityOut.Text);
                }
                else
                {
                    inputAppData.Add("");
                }
            }

            // Side 1 flow rate (slot 15) has no mass or volume switch, unlike Side 2.
            if (mtbFlowSide1.Text != "" &&
                mtbFlowSide1.ForeColor != resultTextBoxForeColor)
            {
                // 15: Flow Rate (Side1)
                inputAppData.Add(mtbFlowSide1.Text);
            }
            else
            {
                // 15: Flow Rate (Side1)
                inputAppData.Add("");
            }

            // Side 1 pressure drop goes to slot 16.
            if (mtbPressDrop1.Text != "" &&
                mtbPressDrop1.ForeColor != resultTextBoxForeColor)
            {
                // 16: Pressure Drop (Side1)
                inputAppData.Add(mtbPressDrop1.Text);
            }
            else
            {
                // 16: Pressure Drop (Side1)
                inputAppData.Add("");
            }



            // Side 2 inlet and outlet temperatures fill slots 17 and 18 under the same rule.
            if (mtbInletTemp.Text != "" &&
                mtbInletTemp.ForeColor != resultTextBoxForeColor)
            {
                // 17: Inlet Temp. (Side2)
                inputAppData.Add(mtbInletTemp.Text);
            }
            else
            {
                // 17: Inlet Temp. (Side2)
                inputAppData.Add("");
            }

            if (mtbOutletTemp.Text != "" &&
                mtbOutletTemp.ForeColor != resultTextBoxForeColor)
            {
                // 18: Outlet Temp. (Side2)
                inputAppData.Add(mtbOutletTemp.Text);
            }
            else
            {
                // 18: Outlet Temp. (Side2)
                inputAppData.Add("");
            }

            // One text box, mtbFlowSide2, serves both mass and volume flow. The selection combo
            // decides which slot receives it. For example, if the combo shows the localized "Mass"
            // text and the box holds 1.5 in input color, slot 19 gets "1.5" and slot 20 gets "".
            if (comboBoxFlowRateSelection2.Text == resHeat.GetString("Mass") &&
                mtbFlowSide2.Text != "" &&
                mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                // 19: Mass Flow Rate (Side2)
                inputAppData.Add(mtbFlowSide2.Text);
            }
            else
            {
                // 19: Mass Flow Rate (Side2)
                inputAppData.Add("");
            }

            // This condition is the exact complement of the mass check, so at most one of slots 19
            // and 20 is non-empty. Both are empty when the box is blank or shows a result.
            if (comboBoxFlowRateSelection2.Text != resHeat.GetString("Mass") &&
                mtbFlowSide2.Text != "" &&
                mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                // 20: Volume Flow Rate (Side2)
                inputAppData.Add(mtbFlowSide2.Text);
            }
            else
            {
                // 20: Volume Flow Rate (Side2)
                inputAppData.Add("");
            }

            // Side 2 pressure drop goes to slot 21.
            if (mtbPressDrop2.Text != "" &&
                mtbPressDrop2.ForeColor != resultTextBoxForeColor)
            {
                // 21: Pressure Drop (Side2)
                inputAppData.Add(mtbPressDrop2.Text);
            }
            else
            {
                // 21: Pressure Drop (Side2)
                inputAppData.Add("");
            }

            // The plate count fills the last slot, 22. It too is skipped when the form shows it as
            // a computed result.
            if (mtbPlateNumber.Text != "" &&
                mtbPlateNumber.ForeColor != resultTextBoxForeColor)
            {
                // 22: Number of Plates
                inputAppData.Add(mtbPlateNumber.Text);
            }
            else
            {
                // 22: Number of Plates
                inputAppData.Add("");
            }

            // Callers read the returned list by position, so the order of the Add calls above is
            // the contract.
            return inputAppData;

        }
    }
}
