/*
 * Appends one row of condenser design inputs and results to a spreadsheet, writing a shaded header
 * row first when needed. The flow checks for an existing .xls or .xlsx file, opens the workbook
 * through OpenExcel, and finds the last used row in column A. It then compares the units label
 * stored in column B of that row with the current units system and writes a header when the sheet
 * is empty or the units differ. Finally it fills the data row with converted values, autofits the
 * columns, saves, and closes the workbook and Excel. The thread culture is then reset from oldCI.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalculationLibrary;
using excel = Microsoft.Office.Interop.Excel;

namespace IxsaTia
{
    internal partial class ExcelReport
    {
        /// <summary>
        /// Each call adds exactly one data row. The 31 data columns must stay in the same order as
        /// the 31 header titles, so adding a column means editing both blocks at the same position.
        /// </summary>
        public void CondenserSaving(CondenserInputs Inputs, CondenserResults Results)
        {
            //Define Nessary Variable
            string xlsPath = Environment.CurrentDirectory + "\\Saving in Excel\\" + "CondenserSaving";
            string xlsName = "CondenserSaving";
            bool newFile = true;
            string name1 = ".xls";
            string name2 = ".xlsx";
            // A file with either extension counts as existing, so newFile is true only when
            // neither is present.
            if (System.IO.File.Exists(xlsPath + name1) || System.IO.File.Exists(xlsPath + name2))
            {
                newFile = false;
            }
            // Nothing is written, saved or closed unless OpenExcel reports success; the culture
            // reset below runs either way.
            if (OpenExcel(xlsPath, newFile, xlsName))
            {
                //Make Title for Saving Excel Sheet
                string unit;
                double valBase, tmpVal;
                int irow, icol;
                irow = 1;
                icol = 1;
                string currentUnitsSystem = "";
                //Get the Last Full Row
                irow = eWorkSheet.Application.get_Range("A65536", oMissing).get_End(excel.XlDirection.xlUp).Row;
                if ((irow != 1))
                {
                    //Get the Unit of the last row
                    excel.Range xlRange = eWorkSheet.get_Range("A" + irow, "C" + irow);
                    // Value2 of a multi-cell range is a 1-based two-dimensional array, so (1, 2)
                    // is column B of that row, where each data row stores its units label.
                    Array myvalues = (Array)xlRange.Cells.Value2;
                    currentUnitsSystem = myvalues.GetValue(1, 2).ToString();
                    // The stored label is passed through resHeat.GetString before it is compared
                    // with the current units system name.
                    currentUnitsSystem = resHeat.GetString(currentUnitsSystem);
                }
                // A new header is needed for an empty sheet, or when the previous rows were
                // written under a different units system.
                if (irow == 1 || currentUnitsSystem != FormUnits.CurrentUnitsSystem.ToString())
                {
                    //leave 2 more lines after the last full line
                    if (irow != 1 && currentUnitsSystem != FormUnits.CurrentUnitsSystem.ToString())
                    {
                        // Example: if the last used row is 10, the header goes to row 12 and the
                        // data to row 13, leaving row 11 blank.
                        irow = irow + 2;
                    }
                    //add titles
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Date");
                    // The "Units" title appears here and again in the column after "Parallel";
                    // both occupy their own column.
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Units");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("HeatExchanger");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("ChannelType");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Co-current");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Fluid") + "-" + resHeat.GetString("RefSide");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Fluid") + "-" + resHeat.GetString("BriSide");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Concentration") + "-" + resHeat.GetString("BriSide") + " [%]";
                    unit = FormUnits.UnitsSystemList["Load"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("HeatLoad") + " [" + unit + "]";
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Margin") + " [%]";
                    unit = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("RefSide") + " [" + unit + "]";
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Qin") + "-" + resHeat.GetString("RefSide");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("CondTemp") + " [" + unit + "]";
                    unit = FormUnits.UnitsSystemList["TempDiff"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Subcooling") + " [" + unit + "]";
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Qout") + "-" + resHeat.GetString("RefSide");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("OutletTemp") + "-" + resHeat.GetString("RefSide") + " [" + FormUnits.UnitsSystemList["Temp"] + "]";
                    unit = FormUnits.UnitsSystemList["MassFlowRate"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("MassFlowRate") + "-" + resHeat.GetString("RefSide") + " [" + unit + "]";
                    unit = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("RefSide") + " [" + unit + "]";
                    unit = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("BriSide") + " [" + unit + "]";
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("OutletTemp") + "-" + resHeat.GetString("BriSide") + " [" + unit + "]";
                    unit = FormUnits.UnitsSystemList["MassFlowRate"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("MassFlowRate") + "-" + resHeat.GetString("BriSide") + " [" + unit + "]";
                    unit = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("BriSide") + " [" + unit + "]";
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Parallel");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("Units");
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("NumofPlates");
                    unit = FormUnits.UnitsSystemList["Area"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("TotalArea") + " [" + unit + "]";
                    unit = FormUnits.UnitsSystemList["HTC"];
                    eWorkSheet.Cells[irow, icol++] = "HTC" + " [" + unit + "]";
                    unit = FormUnits.UnitsSystemList["HeatFlux"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("HeatFlux") + " [" + unit + "]";
                    unit = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("TotalDP") + "-" + resHeat.GetString("RefSide") + " [" + unit + "]";
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("TotalDP") + "-" + resHeat.GetString("BriSide") + " [" + unit + "]";
                    eWorkSheet.Cells[irow, icol++] = resHeat.GetString("ReyNumber") + "-" + resHeat.GetString("BriSide");
                    // After the last title, icol points one past it. The pre-decrement brings it
                    // back, so with 31 titles the shaded range is columns 1 to 31 of the header
                    // row.
                    eWorkSheet.get_Range(eWorkSheet.Cells[irow, 1], eWorkSheet.Cells[irow, --icol]).Interior.ColorIndex = 15;
                }
                else
                {
                    // With matching units, the last used row is found again so the new row goes
                    // directly beneath the existing data.
                    irow = eWorkSheet.Application.get_Range("A65536", oMissing).get_End(excel.XlDirection.xlUp).Row;
                }
                // The data row is always the row after either the header just written or the last
                // existing row.
                irow = irow + 1;
                icol = 1;
                // The timestamp is written as a date value, while most later cells receive
                // preformatted strings.
                eWorkSheet.Cells[irow, icol++] = DateTime.Now;

                currentUnitsSystem = FormUnits.CurrentUnitsSystem.ToString();
                // The checks run in order and the first substring match wins, so "SI" is tested
                // before the shorter single-letter patterns. A name matching none of them is
                // written as the raw enum text.
                if (currentUnitsSystem.Contains("SI"))
                {
                    currentUnitsSystem = resHeat.GetString("SI");
                }
                else if (currentUnitsSystem.Contains("B"))
                {
                    currentUnitsSystem = resHeat.GetString("British");
                }
                else if (currentUnitsSystem.Contains("US"))
                {
                    currentUnitsSystem = resHeat.GetString("US");
                }
                else if (currentUnitsSystem.Contains("M"))
                {
                    currentUnitsSystem = resHeat.GetString("Metric");
                }
                else if (currentUnitsSystem.Contains("UDefined"))
                {
                    currentUnitsSystem = resHeat.GetString("UserDefined");
                }
                eWorkSheet.Cells[irow, icol++] = currentUnitsSystem;
                
                eWorkSheet.Cells[irow, icol++] = Results.HeatExchangerName.ToString();
                eWorkSheet.Cells[irow, icol++] = Results.ChannelType.ToString();

                // The units variable is reused as a scratch string here. A value whose text
                // contains an uppercase T, such as a bool's "True", becomes "1", and anything else
                // becomes "0".
                currentUnitsSystem = Results.CoCurrent.ToString();
                if (currentUnitsSystem.Contains("T"))
                    currentUnitsSystem = "1";
                else
                    currentUnitsSystem = "0";

                eWorkSheet.Cells[irow, icol++] = currentUnitsSystem;
                currentUnitsSystem = query_Ref.getRefName(Inputs.Side1FluidName);
                // Fluid names are translated only for languages other than en-US; for en-US the
                // lookup name is written unchanged.
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                    currentUnitsSystem = GetFluidLanguage(currentUnitsSystem, Language.CurrentLanguageSystem);
                eWorkSheet.Cells[irow, icol++] = currentUnitsSystem;
                currentUnitsSystem = query_Bri.getBriName(Inputs.Side2FluidName);
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                    currentUnitsSystem = GetFluidLanguage(currentUnitsSystem, Language.CurrentLanguageSystem);
                eWorkSheet.Cells[irow, icol++] = currentUnitsSystem;
                // Any concentration whose FormatRe text is exactly "0" shows a dash, including
                // small values that round to zero. Other values are written with the temperature
                // format.
                if (Inputs.Side2FluidConc.ToString(FormUnits.FormatRe) == "0")
                    eWorkSheet.Cells[irow, icol++] = "-";
                else
                    eWorkSheet.Cells[irow, icol++] = Inputs.Side2FluidConc.ToString(FormUnits.FormatTemp);
                
                unit = FormUnits.UnitsSystemList["Load"];
                valBase = Results.HeatExchangerLoad;
                // Each numeric cell follows the same steps. The unit label is taken from
                // UnitsSystemList, the base value is converted with ConvertFromBase, and the
                // result is formatted to text, so the cells hold strings rather than numbers.
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatLoad);
                // Margin is a percentage and is written without unit conversion.
                eWorkSheet.Cells[irow, icol++] = Results.HeatExchangerMargin.ToString(FormUnits.FormatMargin);

                unit = FormUnits.UnitsSystemList["Temp"];
                valBase = Inputs.RefTempIn;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatTemp);
                // The inlet quality XqIn is written unconverted, using the temperature format only
                // for its digits.
                eWorkSheet.Cells[irow, icol++] = Results.XqIn.ToString(FormUnits.FormatTemp);
                valBase = Inputs.RefTempCond;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatTemp);
                // Subcooling uses the TempDiff unit, matching its header, instead of the absolute
                // Temp unit used for the surrounding columns.
                unit = FormUnits.UnitsSystemList["TempDiff"];
                valBase = Inputs.RefSCOut;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatTemp);
                // The outlet quality XqOut is likewise unconverted.
                eWorkSheet.Cells[irow, icol++] = Results.XqOut.ToString(FormUnits.FormatTemp);
                unit = FormUnits.UnitsSystemList["Temp"];
                valBase = Results.OutletTempSide1;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatTemp);
                unit = FormUnits.UnitsSystemList["MassFlowRate"];
                valBase = Results.MassFlowSide1;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatMassFlowRate);
                // A maximum pressure drop that formats to "0" shows a dash. The PressureDrop unit
                // is then set only in the else branch.
                if (Inputs.RefPressDropMax.ToString(FormUnits.FormatRe) == "0")
                    eWorkSheet.Cells[irow, icol++] = "-";
                else
                {
                    unit = FormUnits.UnitsSystemList["PressureDrop"];
                    valBase = Inputs.RefPressDropMax;
                    tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                    eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatPressure);
                }
                // The unit must be set again here because the pressure-drop branch above may not
                // have run, leaving the TempDiff or MassFlowRate label in place.
                unit = FormUnits.UnitsSystemList["Temp"];
                valBase = Results.InletTempSide2;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatTemp);
                valBase = Results.OutletTempSide2;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatTemp);
                unit = FormUnits.UnitsSystemList["MassFlowRate"];
                valBase = Results.MassFlowSide2;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatMassFlowRate);
                // The brine-side maximum pressure drop uses the same dash rule as the refrigerant
                // side.
                if (Inputs.BriPressDropMax.ToString(FormUnits.FormatRe) == "0")
                    eWorkSheet.Cells[irow, icol++] = "-";
                else
                {
                    unit = FormUnits.UnitsSystemList["PressureDrop"];
                    valBase = Inputs.BriPressDropMax;
                    tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                    eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatPressure);
                }
                // UnitConnection fills the "Parallel" column using the same T-to-"1" mapping as
                // the co-current flag.
                currentUnitsSystem = Results.UnitConnection.ToString();
                if (currentUnitsSystem.Contains("T"))
                    currentUnitsSystem = "1";
                else
                    currentUnitsSystem = "0";
                eWorkSheet.Cells[irow, icol++] = currentUnitsSystem;
                // Unit and plate counts are plain integers with no conversion.
                eWorkSheet.Cells[irow, icol++] = Results.UnitNumber.ToString();
                eWorkSheet.Cells[irow, icol++] = Results.PlateNumber.ToString();
                unit = FormUnits.UnitsSystemList["Area"];
                valBase = Results.HeatExchangerArea;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatArea);
                unit = FormUnits.UnitsSystemList["HTC"];
                // The HTC cell holds two values as "available/required" in the same unit. For
                // example, converted values 4500 and 4000 give "4500/4000", with digits depending
                // on FormatHTC.
                valBase = Results.AvailableHeatTransferCoefficient;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                string tmpString = tmpVal.ToString(FormUnits.FormatHTC);
                valBase = Results.RequiredHeatTransferCoefficient;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                tmpString = tmpString + "/" + tmpVal.ToString(FormUnits.FormatHTC);
                eWorkSheet.Cells[irow, icol++] = tmpString;
                unit = FormUnits.UnitsSystemList["HeatFlux"];
                valBase = Results.HeatFlux;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                // Heat flux is converted with its own HeatFlux unit but formatted with the load
                // format.
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatLoad);
                unit = FormUnits.UnitsSystemList["PressureDrop"];
                // Both total pressure drops share the PressureDrop unit set on the line before.
                valBase = Results.PressureDropSide1;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatPressure);
                valBase = Results.PressureDropSide2;
                tmpVal = FormUnits.ConvertFromBase(valBase, unit);
                eWorkSheet.Cells[irow, icol++] = tmpVal.ToString(FormUnits.FormatPressure);
                // The brine-side Reynolds number is dimensionless, so it is formatted without
                // conversion.
                eWorkSheet.Cells[irow, icol++] = Results.Re2.ToString(FormUnits.FormatRe);

                // Autofit runs after all text is written so column widths match the longest header
                // or value.
                eWorkSheet.Columns.EntireColumn.AutoFit();
                // The workbook is saved before it is closed, and closed before the Excel
                // application is shut down.
                Save(xlsName);
                eWorkBook.Close(oMissing, oMissing, oMissing);
                CloseExcel(eApp);
            }
            // The culture is restored from oldCI whether or not OpenExcel succeeded.
            Thread.CurrentThread.CurrentCulture = oldCI;
        }
    }
}
