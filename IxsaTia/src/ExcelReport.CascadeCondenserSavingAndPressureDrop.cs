/*
 * Appends one row of cascade condenser results to a workbook kept under the working directory, and
 * separately exports pressure-drop inputs plus a grid to a new workbook left open on screen. Both
 * methods work through the class-level eApp, eWorkBook and eWorkSheet fields, localise labels
 * through resHeat, and set the thread culture back to oldCI at the end. The saving path writes
 * nothing unless OpenExcel returns true; it then finishes with Save, closing the workbook, and
 * CloseExcel, in that order. A gray header row of 34 columns is written first whenever the sheet
 * is empty or the unit system has changed, and the data row below fills the same 34 columns in the
 * same order.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Office.Interop.Excel;
using CalculationLibrary;

namespace IxsaTia
{
    partial class ExcelReport
    {
        /// <summary>
        /// Create Excel file for Cascade Condenser
        /// </summary>
        public void CascadeCondenserSaving(CascadeCondenserInputs Inputs, CascadeCondenserResults Results)
        {
            // The path has no extension, so both the .xls and the .xlsx variants are checked
            // below.
            string path = Environment.CurrentDirectory + "\\Saving in Excel\\CascadeCondenserSaving";
            string sheetName = "CascadeCondenserSaving";
            bool BoolNew = true;
            string format0 = ".xls";
            string format1 = ".xlsx";
            //Judge whether files exist.
            if (System.IO.File.Exists(path + format0) || System.IO.File.Exists(path + format1))
            {
                // If either file exists, OpenExcel is told not to create a new one, so new rows
                // are added to the existing sheet.
                BoolNew = false;
            }
            if (OpenExcel(path, BoolNew, sheetName))
            {
                string sUnit = "";
                double dbValue = 0, dbReValue = 0;
                int nLastRow = 1, nCol = 1;
                string Value = "";
                // Jumps up from row 65536 in column A, like Ctrl+Up, to find the last used row; on
                // an empty sheet this stops at row 1, so 1 is treated below as "no header yet".
                nLastRow = eWorkSheet.Application.get_Range("A65536", oMissing).get_End(XlDirection.xlUp).Row;
                if (nLastRow != 1)
                {
                    // Value2 of a multi-cell range is a 1-based two-dimensional array, so
                    // GetValue(1, 2) is column B of the last row, where the units label is stored.
                    Range range = eWorkSheet.get_Range("A" + nLastRow, "C" + nLastRow);
                    Array arr = (Array)range.Cells.Value2;
                    Value = arr.GetValue(1, 2).ToString();
                    // The label read from the sheet is passed through resHeat before it is
                    // compared with the current unit system name.
                    Value = resHeat.GetString(Value);
                }
                // A header is written when the sheet is empty or when the last row was written
                // under a different unit system; otherwise the new data continues under the
                // existing header.
                if (nLastRow == 1 || Value != FormUnits.CurrentUnitsSystem.ToString()) //Title
                {
                    if (nLastRow != 1 && Value != FormUnits.CurrentUnitsSystem.ToString())
                    {
                        // When the unit system changed, the new header goes two rows below the
                        // last data row, leaving one blank row; for example, last row 10 puts the
                        // header at row 12.
                        nLastRow = nLastRow + 2;
                    }


                    // Each cell uses nCol++, so header columns follow write order; the data row
                    // below must keep exactly this order, or values land under the wrong titles.
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Date");
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Units");
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("HeatExchanger");
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("ChannelType");
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Co-current");
                    
                    // The condenser-side fluid comes before the evaporator-side fluid; the data
                    // row fills these from Side2 and Side1 in that order.
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Fluid") + "-" + resHeat.GetString("CondSide");
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Fluid") + "-" + resHeat.GetString("EvapSide");
                    
                    // The unit shown in each bracket is taken from the active unit system,
                    // matching the ConvertFromBase calls used for the data.
                    sUnit = FormUnits.UnitsSystemList["Load"]; //Based on units system convert unit.
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("HeatLoad") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Margin") + " [%]";
                    sUnit = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("CondSide") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Qin") + "-" + resHeat.GetString("CondSide");
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("CondTemp") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("OutletTemp") + "-" + resHeat.GetString("CondSide") + " [" + sUnit + "]";
                    sUnit = FormUnits.UnitsSystemList["TempDiff"];
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Subcooling") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Qout") + "-" + resHeat.GetString("CondSide");
                    sUnit = FormUnits.UnitsSystemList["MassFlowRate"];
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("MassFlowRate") + "-" + resHeat.GetString("CondSide") + " [" + sUnit + "]";
                    sUnit = FormUnits.UnitsSystemList["PressureDrop"]; //Based on units system convert unit.
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("CondSide") + " [" + sUnit + "]";
                    sUnit = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("LiqTempVlv") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Qin") + "-" + resHeat.GetString("EvapSide");
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("EvapTemp") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("EvapSide") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("OutletTemp") + "-" + resHeat.GetString("EvapSide") + " [" + sUnit + "]";
                    sUnit = FormUnits.UnitsSystemList["TempDiff"];
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("SuperHeating") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Qout") + "-" + resHeat.GetString("EvapSide");
                    sUnit = FormUnits.UnitsSystemList["MassFlowRate"]; //Based on units system convert unit.
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("MassFlowRate") + "-" + resHeat.GetString("EvapSide") + " [" + sUnit + "]";
                    sUnit = FormUnits.UnitsSystemList["PressureDrop"]; //Based on units system convert unit.
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("EvapSide") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Parallel");
                    // This second "Units" column sits above UnitNumber, not above the unit system
                    // label in column B.
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("Units");
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("NumofPlates");
                    sUnit = FormUnits.UnitsSystemList["Area"]; //Based on units system convert unit.
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("TotalArea") + " [" + sUnit + "]";
                    sUnit = FormUnits.UnitsSystemList["HTC"]; //Based on units system convert unit.
                    eWorkSheet.Cells[nLastRow, nCol++] = "HTC [" + sUnit + "]";
                    sUnit = FormUnits.UnitsSystemList["HeatFlux"]; //Based on units system convert unit.
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("HeatFlux") + " [" + sUnit + "]";
                    sUnit = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("TotalDP") + "-" + resHeat.GetString("CondSide") + " [" + sUnit + "]";
                    eWorkSheet.Cells[nLastRow, nCol++] = resHeat.GetString("TotalDP") + "-" + resHeat.GetString("EvapSide") + " [" + sUnit + "]";

                    // After the last nCol++, nCol is one past the final header, so decrementing it
                    // inside the call shades exactly A through column 34 in gray (ColorIndex 15).
                    eWorkSheet.get_Range((eWorkSheet.Cells[nLastRow, 1]), (eWorkSheet.Cells[nLastRow, nCol = nCol - 1])).Interior.ColorIndex = 15;
                }
                else
                {
                    // No new header is needed, so the last used row is found again and data goes
                    // directly below it.
                    nLastRow = eWorkSheet.Application.get_Range("A65536", oMissing).get_End(XlDirection.xlUp).Row;
                }

                //Write data.
                nLastRow = nLastRow + 1;
                nCol = 1;

                // The date is written as a DateTime value rather than as text, so Excel formats it
                // as a date.
                eWorkSheet.Cells[nLastRow, nCol++] = DateTime.Now;
                // Maps the unit system name to a localised label by substring, checked in order,
                // so the first match wins; a name matching none of them is written unchanged.
                // Column B is what the header check at the start of the next call reads back.
                Value = FormUnits.CurrentUnitsSystem.ToString();
                if (Value.Contains("SI"))
                {
                    Value = resHeat.GetString("SI");
                }
                else if (Value.Contains("B"))
                {
                    Value = resHeat.GetString("British");
                }
                else if (Value.Contains("US"))
                {
                    Value = resHeat.GetString("US");
                }
                else if (Value.Contains("M"))
                {
                    Value = resHeat.GetString("Metric");
                }
                else if (Value.Contains("UDefined"))
                {
                    Value = resHeat.GetString("UserDefined");
                }
                eWorkSheet.Cells[nLastRow, nCol++] = Value;

                eWorkSheet.Cells[nLastRow, nCol++] = Results.HeatExchangerName.ToString();
                eWorkSheet.Cells[nLastRow, nCol++] = Results.ChannelType.ToString();
                // The text form is tested for "T", so "True" becomes "1" and "False" becomes "0".
                Value = Results.CoCurrent.ToString();
                if (Value.Contains("T"))
                {
                    Value = "1";
                }
                else
                {
                    Value = "0";
                }
                eWorkSheet.Cells[nLastRow, nCol++] = Value;
                //Inputs
                Value = query_Ref.getRefName(Inputs.Side2FluidName);
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                {
                    Value = GetFluidLanguage(Value, Language.CurrentLanguageSystem);
                }
                eWorkSheet.Cells[nLastRow, nCol++] = Value;
                Value = query_Ref.getRefName(Inputs.Side1FluidName);
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                {
                    Value = GetFluidLanguage(Value, Language.CurrentLanguageSystem);
                }
                eWorkSheet.Cells[nLastRow, nCol++] = Value;

                // Each physical value is stored in base units and converted to the unit the header
                // shows, then formatted with the matching format string.
                sUnit = FormUnits.UnitsSystemList["Load"];
                dbValue = Results.HeatExchangerLoad;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatLoad);
                // The margin is written without unit conversion, since the header labels it as a
                // percentage.
                eWorkSheet.Cells[nLastRow, nCol++] = Results.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
                sUnit = FormUnits.UnitsSystemList["Temp"];
                dbValue = Results.InletTempSide2;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatTemp);
                // The inlet Xq value is written as-is, with no conversion, using the temperature
                // format.
                eWorkSheet.Cells[nLastRow, nCol++] = Results.CondXqIn.ToString(FormUnits.FormatTemp);
                dbValue = Results.CondDewTemp;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatTemp);
                dbValue = Results.OutletTempSide2;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatTemp);
                sUnit = FormUnits.UnitsSystemList["TempDiff"];
                dbValue = Results.CondScOut;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatTemp);
                eWorkSheet.Cells[nLastRow, nCol++] = Results.CondXqOut.ToString(FormUnits.FormatTemp);
                sUnit = FormUnits.UnitsSystemList["MassFlowRate"];
                dbValue = Results.MassFlowSide2;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatMassFlowRate);
                // The limit is tested by formatting it with FormatRe and comparing the text to
                // "0", so any value that rounds to "0" in that format is shown as "-" rather than
                // as a number.
                if (Inputs.CondPressDropMax.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[nLastRow, nCol++] = "-";
                }
                else
                {
                    // sUnit is only changed in this branch; the next block resets it to Temp, so
                    // the skipped branch leaves nothing stale.
                    sUnit = FormUnits.UnitsSystemList["PressureDrop"];
                    dbValue = Inputs.CondPressDropMax;
                    dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                    eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatPressure);
                }
                // Temp stays in sUnit for the valve, dew, inlet and outlet temperatures that
                // follow.
                sUnit = FormUnits.UnitsSystemList["Temp"];
                dbValue = Inputs.EvapLiqTempAtValve;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatTemp);
                eWorkSheet.Cells[nLastRow, nCol++] = Results.EvapXqIn.ToString(FormUnits.FormatTemp);
                dbValue = Results.EvapDewTemp;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatTemp);
                dbValue = Results.InletTempSide1;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatTemp);
                dbValue = Results.OutletTempSide1;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatTemp);
                sUnit = FormUnits.UnitsSystemList["TempDiff"];
                dbValue = Results.EvapShOut;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatTemp);
                eWorkSheet.Cells[nLastRow, nCol++] = Results.EvapXqOut.ToString(FormUnits.FormatTemp);
                sUnit = FormUnits.UnitsSystemList["MassFlowRate"];
                dbValue = Results.MassFlowSide1;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatMassFlowRate);
                // The evaporator limit follows the same rule: a value that formats to "0" is shown
                // as "-".
                if (Inputs.EvapPressDropMax.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[nLastRow, nCol++] = "-";
                }
                else
                {
                    sUnit = FormUnits.UnitsSystemList["PressureDrop"];
                    dbValue = Inputs.EvapPressDropMax;
                    dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                    eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatPressure);
                }
                // Same "T" rule as CoCurrent: any text containing "T" is written as "1", anything
                // else as "0".
                Value = Results.UnitConnection.ToString();
                if (Value.Contains("T"))
                {
                    Value = "1";
                }
                else
                {
                    Value = "0";
                }
                eWorkSheet.Cells[nLastRow, nCol++] = Value;
                eWorkSheet.Cells[nLastRow, nCol++] = Results.UnitNumber.ToString();
                eWorkSheet.Cells[nLastRow, nCol++] = Results.PlateNumber.ToString();
                sUnit = FormUnits.UnitsSystemList["Area"];
                dbValue = Results.HeatExchangerArea;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatArea);
                // One cell holds both coefficients as "available/required" text, for example
                // "5000/4500", matching the single HTC header column.
                sUnit = FormUnits.UnitsSystemList["HTC"];
                dbValue = Results.AvailableHeatTransferCoefficient;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                Value = dbReValue.ToString(FormUnits.FormatHTC);
                dbValue = Results.RequiredHeatTransferCoefficient;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                Value = Value + "/" + dbReValue.ToString(FormUnits.FormatHTC);
                eWorkSheet.Cells[nLastRow, nCol++] = Value;
                sUnit = FormUnits.UnitsSystemList["HeatFlux"];
                dbValue = Results.HeatFlux;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                // Heat flux is converted with the HeatFlux unit but formatted with FormatLoad.
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatLoad);
                sUnit = FormUnits.UnitsSystemList["PressureDrop"];
                // Side2 comes first to match the condenser-side total pressure drop header, then
                // Side1 for the evaporator side.
                dbValue = Results.PressureDropSide2;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatPressure);
                dbValue = Results.PressureDropSide1;
                dbReValue = FormUnits.ConvertFromBase(dbValue, sUnit);
                eWorkSheet.Cells[nLastRow, nCol++] = dbReValue.ToString(FormUnits.FormatPressure);

                // Column widths are refitted after every append, so the header and the new data
                // both fit.
                eWorkSheet.Columns.EntireColumn.AutoFit();

                // Saving must come before the workbook is closed, and the workbook must be closed
                // before CloseExcel releases the application.
                Save(sheetName);
                eWorkBook.Close(oMissing, oMissing, oMissing);
                CloseExcel(eApp);
            }

            // This runs whether or not OpenExcel succeeded, so the thread culture is always set
            // back to oldCI on exit.
            Thread.CurrentThread.CurrentCulture = oldCI;
        }

        /// <summary>
        /// Export PressureDrop Data
        /// </summary>
        /// <param name="dgv">Output DataGridView data</param>
        /// <param name="excelList">Inputs data</param>
        public void ExportPressureDrop(DataGridView dgv, string[] excelList)
        {
            // Uses the existing eApp; this method creates no Excel application itself, so eApp
            // must already be set.
            eWorkBook = (Workbook)eApp.Workbooks.Add(true);
            ((Worksheet)eWorkBook.Sheets[1]).Name = "Results";
            // eApp.Cells addresses the active sheet, which is the "Results" sheet of the workbook
            // just added.
            eApp.Cells[1, 1] = resHeat.GetString("Date") + ":" + DateTime.Now.ToString();
            eApp.Cells[3, 1] = resHeat.GetString("Inputs") + ":";
            // The date cell and the "Inputs" cell get the same gray fill, blue bold 11-point
            // styling.
            Range range = eApp.get_Range(eApp.Cells[1, 1], eApp.Cells[1, 1]);
            range.Interior.ColorIndex = 15;
            range.Font.Size = 11;
            range.Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
            range.Font.Bold = true;
            range = eApp.get_Range(eApp.Cells[3, 1], eApp.Cells[3, 1]);
            range.Interior.ColorIndex = 15;
            range.Font.Size = 11;
            range.Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
            range.Font.Bold = true;

            // Labels occupy A4:A12, nine rows, one for each expected input value.
            eApp.Cells[4, 1] = resHeat.GetString("HeatExchanger") + ":";
            eApp.Cells[5, 1] = resHeat.GetString("ChannelType") + ":";
            eApp.Cells[6, 1] = resHeat.GetString("PassNum") + ":";
            eApp.Cells[7, 1] = resHeat.GetString("ChannelNum") + ":";
            eApp.Cells[8, 1] = resHeat.GetString("Fluid") + ":";
            eApp.Cells[9, 1] = resHeat.GetString("Concentration") + " [%]:";
            eApp.Cells[10, 1] = resHeat.GetString("Phase") + ":";
            eApp.Cells[11, 1] = resHeat.GetString("Pressure") + " [" + FormUnits.UnitsSystemList["Pressure"] + "]:";
            eApp.Cells[12, 1] = resHeat.GetString("RefTemp") + " [" + FormUnits.UnitsSystemList["Temp"] + "]";
            range = eApp.get_Range(eApp.Cells[4, 1], eApp.Cells[12, 1]);
            range.Interior.ColorIndex = 15;
            range.Font.Size = 11;
            range.Font.Bold = true;

            // Input values go down column B from row 4, one per label; with nine entries they end
            // at row 12, and more entries would run past the labelled rows.
            int n = 4, m = 2;
            for (int i = 0; i < excelList.Length; i++)
            {
                eApp.Cells[n, m] = excelList[i];
                n++;
            }

            // Grid output starts at row 15, leaving rows 13 and 14 blank; each grid row puts its
            // header text in column A and its cells from column B on.
            n = 15;
            object obj;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                m = 1;
                eApp.Cells[n, m] = dgv.Rows[i].HeaderCell.Value.ToString();
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    m++;
                    obj = dgv.Rows[i].Cells[j].Value;
                    // Null grid cells are skipped, so they stay empty in the sheet.
                    if (obj != null)
                    {
                        eApp.Cells[n, m] = obj.ToString();
                    }
                }
                n++;
            }
            // Only A15:A18 are shaded, a fixed four rows whatever the number of grid rows.
            range = eApp.get_Range(eApp.Cells[15, 1], eApp.Cells[18, 1]);
            range.Interior.ColorIndex = 15;
            range.Font.Size = 11;
            range.Font.Bold = true;

            // Left alignment and shrink-to-fit apply to every cell of the active sheet, after the
            // column widths are autofitted.
            eApp.Cells.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            eApp.Columns.EntireColumn.AutoFit();
            eApp.Cells.ShrinkToFit = true;
            // The workbook is shown to the user, not saved, and Excel is maximised.
            eApp.Visible = true;
            eApp.WindowState = XlWindowState.xlMaximized;

            // Dropping the COM references and then forcing a collection and waiting for finalizers
            // lets the runtime wrappers for the Excel objects be released.
            range = null;
            eWorkSheet = null;
            eWorkBook = null;
            eApp = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // Sets the thread culture back to oldCI, as at the end of the saving method.
            Thread.CurrentThread.CurrentCulture = oldCI;
        }
    }
}
