/*
 * Appends one evaporator calculation to a running Excel log kept under the working directory. It
 * asks OpenExcel to open or create the log, then finds the last used row in column A. If the sheet
 * is empty, or its last row was written in a different units system, it first writes a shaded
 * 32-column header row. It then writes a data row whose cells follow the header order, converting
 * each quantity from base units and formatting it through FormUnits. Finally it saves, closes the
 * workbook and Excel, and restores the thread culture from oldCI.
 */
using System;
using System.Windows;
using Microsoft.Office.Interop.Excel;
using CalculationLibrary;
using System.IO;

namespace IxsaTia
{
    internal partial class ExcelReport
    {
        /// <summary>
        /// Inputs holds what the user entered and Results the calculated design, and both are only
        /// read. Nothing is written unless OpenExcel returns true, but the culture reset at the end
        /// runs in either case.
        /// </summary>
        public void EvaporatorSaving(EvaporatorInputs Inputs, EvaporatorResults Results)
        {
            // The path has no extension so that both the .xls and the .xlsx variant can be checked
            // below. It is relative to the process working directory, so the log location follows
            // that directory.
            string SavinSettingPath = System.Environment.CurrentDirectory + "\\Saving in Excel\\EvaporatorSaving";
            string FileName = "EvaporatorSaving";
            bool CreateSavingPath = true;
            string FileExtension_xls = ".xls";
            string FileExtension_xlsx = ".xlsx";
            // CreateSavingPath stays true, and is passed as true to OpenExcel, only when neither
            // extension exists on disk.
            if ((File.Exists(SavinSettingPath + FileExtension_xls)) || (File.Exists(SavinSettingPath + FileExtension_xlsx)))
            {
                CreateSavingPath = false;
            }
            if (OpenExcel(SavinSettingPath, CreateSavingPath, FileName))
            {
                string temp = "";
                double dOriginalValue = 0;
                double dConvertedValue = 0;
                int currentrow = 1;
                int currentcolumn = 1;
                string titleuntis = "";
                // End(xlUp) from A65536 lands on the last non-empty cell in column A within the
                // first 65536 rows. An empty column also yields row 1, which the code below treats
                // as a sheet with nothing in it.
                currentrow = eWorkSheet.Application.Range["A65536"].End[XlDirection.xlUp].Row;

                if (currentrow != 1)
                {
                    Microsoft.Office.Interop.Excel.Range titlerange;
                    // Value2 of a multi-cell range is a 1-based two-dimensional array, so
                    // GetValue(1, 2) is column B of the last row. That is the cell where each data
                    // row stores its units label.
                    titlerange = eWorkSheet.get_Range(("A" + currentrow.ToString()), ("C" + currentrow.ToString()));
                    System.Array titlevalue = (System.Array)titlerange.Cells.Value2;
                    titleuntis = titlevalue.GetValue(1, 2).ToString();
                    // The stored text is passed through resHeat.GetString before it is compared
                    // with the name of FormUnits.CurrentUnitsSystem.
                    titleuntis = resHeat.GetString(titleuntis);
                }

                // The header cells carry unit symbols, so a new header is needed for a fresh sheet
                // or when the units system differs from the last block. Rows in the same units
                // simply continue under the existing header.
                if ((currentrow == 1) || (titleuntis != (FormUnits.CurrentUnitsSystem).ToString()))
                {
                    if ((currentrow != 1) && (titleuntis != (FormUnits.CurrentUnitsSystem).ToString()))
                    {
                        // Skipping two rows leaves one blank row between blocks. For example, with
                        // the last data in row 10, the new header lands on row 12 and its first
                        // data row on row 13.
                        currentrow = currentrow + 2;
                    }

                    // The header order must match the order of the data cells written below,
                    // column for column. Adding or moving a column means changing both lists.
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Date");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Units");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("HeatExchanger");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("ChannelType");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Co-current");

                    //Inputs
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Fluid") + "-" + resHeat.GetString("RefSide");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Fluid") + "-" + resHeat.GetString("BriSide");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Concentration") + "-" + resHeat.GetString("BriSide") + " [%]";
                    // temp holds a FormUnits unit key. The same key names the symbol in the header
                    // here and the conversion target for the matching data cell.
                    temp = FormUnits.UnitsSystemList["Load"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("HeatLoad") + " [" + temp + "]";
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Margin") + " [%]";
                    temp = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("LiqTempVlv") + " [" + temp + "]";
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Qin") + "-" + resHeat.GetString("RefSide");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("RefSide") + " [" + temp + "]";
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("EvapTemp") + " [" + temp + "]";
                    temp = FormUnits.UnitsSystemList["TempDiff"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("SuperHeating") + " [" + temp + "]";
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Qout") + "-" + resHeat.GetString("RefSide");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("OutletTemp") + "-" + resHeat.GetString("RefSide") + " [" + FormUnits.UnitsSystemList["Temp"] + "]";

                    temp = FormUnits.UnitsSystemList["MassFlowRate"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("MassFlowRate") + "-" + resHeat.GetString("RefSide") + " [" + temp + "]";
                    temp = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("RefSide") + " [" + temp + "]";
                    temp = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("BriSide") + " [" + temp + "]";
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("OutletTemp") + "-" + resHeat.GetString("BriSide") + " [" + temp + "]";
                    temp = FormUnits.UnitsSystemList["MassFlowRate"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("MassFlowRate") + "-" + resHeat.GetString("BriSide") + " [" + temp + "]";
                    temp = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("BriSide") + " [" + temp + "]";

                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Parallel");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("Units");
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("NumofPlates");

                    temp = FormUnits.UnitsSystemList["Area"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("TotalArea") + " [" + temp + "]";


                    temp = FormUnits.UnitsSystemList["HTC"];
                    // This column's data cell holds two values, available and required, separated
                    // by a slash.
                    eWorkSheet.Cells[currentrow, currentcolumn++] = "HTC [" + temp + "]";
                    temp = FormUnits.UnitsSystemList["HeatFlux"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("HeatFlux") + " [" + temp + "]";
                    temp = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("TotalDP") + "-" + resHeat.GetString("RefSide") + " [" + temp + "]";
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("TotalDP") + "-" + resHeat.GetString("BriSide") + " [" + temp + "]";
                    eWorkSheet.Cells[currentrow, currentcolumn++] = resHeat.GetString("ReyNumber") + "-" + resHeat.GetString("BriSide");
                    // After the last header cell, currentcolumn is one past the end, so it is
                    // decremented to 32. Columns 1 through 32 of the header row are then filled
                    // with palette colour index 15.
                    eWorkSheet.get_Range(eWorkSheet.Cells[currentrow, 1], eWorkSheet.Cells[currentrow, (currentcolumn = currentcolumn - 1)]).Interior.ColorIndex = 15;
                }
                else
                {
                    // The units match the previous block, so the last row is looked up again and
                    // the new data goes directly beneath it.
                    currentrow = eWorkSheet.Application.Range["A65536"].End[XlDirection.xlUp].Row;
                }

                // From here one data row is written at currentrow, one cell per header column,
                // with currentcolumn advancing after each write.
                currentrow++;
                currentcolumn = 1;

                // A DateTime is assigned rather than text, so Excel stores a date value for this
                // cell.
                eWorkSheet.Cells[currentrow, currentcolumn++] = System.DateTime.Now;
                temp = (FormUnits.CurrentUnitsSystem).ToString();
                // The Contains tests run in this order and the first match wins, so a system name
                // containing several of these substrings gets the earliest label. If none match,
                // the raw enum name is written.
                if (temp.Contains("SI"))
                {
                    temp = resHeat.GetString("SI");
                }
                else if (temp.Contains("B"))
                {
                    temp = resHeat.GetString("British");
                }
                else if (temp.Contains("US"))
                {
                    temp = resHeat.GetString("US");
                }
                else if (temp.Contains("M"))
                {
                    temp = resHeat.GetString("Metric");
                }
                else if (temp.Contains("UDefined"))
                {
                    temp = resHeat.GetString("UserDefined");
                }
                eWorkSheet.Cells[currentrow, currentcolumn++] = temp;
                eWorkSheet.Cells[currentrow, currentcolumn++] = Results.HeatExchangerName.ToString();
                eWorkSheet.Cells[currentrow, currentcolumn++] = Results.ChannelType.ToString();

                temp = Results.CoCurrent.ToString();
                // bool.ToString gives "True" or "False", and only "True" contains an upper-case T.
                // The cell therefore becomes 1 for true and 0 for false.
                if (temp.Contains("T"))
                {
                    temp = "1";
                }
                else
                {
                    temp = "0";
                }
                eWorkSheet.Cells[currentrow, currentcolumn++] = temp;


                // Side 1 is always looked up as a refrigerant. Its display name is translated
                // whenever the current language is not en-US.
                temp = query_Ref.getRefName(Inputs.Side1FluidName);
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                {
                    temp = GetFluidLanguage(temp, Language.CurrentLanguageSystem);
                }
                eWorkSheet.Cells[currentrow, currentcolumn++] = temp;

                // Side 2 is tested as a refrigerant first and as a brine second, and the matching
                // lookup supplies the display name.
                if (query_Ref.IsRef(Inputs.Side2FluidName))
                {
                    temp = query_Ref.getRefName(Inputs.Side2FluidName);
                }
                else if (query_Bri.IsBrine(Inputs.Side2FluidName))
                {
                    temp = query_Bri.getBriName(Inputs.Side2FluidName);
                }
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                {
                    temp = GetFluidLanguage(temp, Language.CurrentLanguageSystem);
                }
                eWorkSheet.Cells[currentrow, currentcolumn++] = temp;
                // If the concentration's FormatRe text is "0", a dash is written, so any value
                // that rounds to zero in that format counts as no concentration. Other values are
                // written with the temperature format.
                if (Inputs.Side2FluidConc.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[currentrow, currentcolumn++] = "-";
                }
                else
                {
                    eWorkSheet.Cells[currentrow, currentcolumn++] = Inputs.Side2FluidConc.ToString(FormUnits.FormatTemp);
                }


                temp = FormUnits.UnitsSystemList["Load"];
                dOriginalValue = Results.HeatExchangerLoad;
                // ConvertFromBase turns the stored base-unit value into the unit named by temp,
                // which is the same unit printed in this column's header. Values are written as
                // formatted strings, so the cell shows the FormUnits format rather than Excel's
                // number formatting.
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatLoad);
                // The margin is a percentage and is written without unit conversion.
                eWorkSheet.Cells[currentrow, currentcolumn++] = Results.HeatExchangerMargin.ToString(FormUnits.FormatMargin);

                temp = FormUnits.UnitsSystemList["Temp"];
                dOriginalValue = Inputs.RefLiqTempAtValve;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatTemp);

                // XqIn is written unconverted. temp still holds the Temp unit key, which the next
                // two conversions rely on.
                eWorkSheet.Cells[currentrow, currentcolumn++] = Results.XqIn.ToString(FormUnits.FormatTemp);

                dOriginalValue = Results.InletTempSide1;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatTemp);

                dOriginalValue = Inputs.RefTempEvap;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatTemp);

                // Superheat is a temperature difference, so it uses the TempDiff unit, not Temp.
                // An offset between scales does not apply to a difference.
                temp = FormUnits.UnitsSystemList["TempDiff"];
                dOriginalValue = Inputs.RefSHOut;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatTemp);

                // XqOut, like XqIn, is written without conversion, between the superheat and the
                // side-1 outlet temperature as in the header.
                eWorkSheet.Cells[currentrow, currentcolumn++] = Results.XqOut.ToString(FormUnits.FormatTemp);

                temp = FormUnits.UnitsSystemList["Temp"];
                dOriginalValue = Results.OutletTempSide1;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatTemp);

                temp = FormUnits.UnitsSystemList["MassFlowRate"];
                dOriginalValue = Results.MassFlowSide1;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatMassFlowRate);

                // A maximum pressure drop whose FormatRe text is "0" is shown as a dash. Otherwise
                // it is converted to the PressureDrop unit.
                if (Inputs.RefPressDropMax.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[currentrow, currentcolumn++] = "-";
                }
                else
                {
                    temp = FormUnits.UnitsSystemList["PressureDrop"];
                    dOriginalValue = Inputs.RefPressDropMax;
                    dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                    eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatPressure);
                }

                temp = FormUnits.UnitsSystemList["Temp"];
                dOriginalValue = Results.InletTempSide2;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatTemp);

                dOriginalValue = Results.OutletTempSide2;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatTemp);

                temp = FormUnits.UnitsSystemList["MassFlowRate"];
                dOriginalValue = Results.MassFlowSide2;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatMassFlowRate);

                if (Inputs.BriPressDropMax.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[currentrow, currentcolumn++] = "-";
                }
                else
                {
                    temp = FormUnits.UnitsSystemList["PressureDrop"];
                    dOriginalValue = Inputs.BriPressDropMax;
                    dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                    eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatPressure);
                }

                // The parallel flag uses the same True/False to 1/0 mapping as the co-current
                // flag.
                temp = Results.UnitConnection.ToString();
                if (temp.Contains("T"))
                {
                    temp = "1";
                }
                else
                {
                    temp = "0";
                }
                eWorkSheet.Cells[currentrow, currentcolumn++] = temp;

                eWorkSheet.Cells[currentrow, currentcolumn++] = Results.UnitNumber.ToString();
                eWorkSheet.Cells[currentrow, currentcolumn++] = Results.PlateNumber.ToString();

                temp = FormUnits.UnitsSystemList["Area"];
                dOriginalValue = Results.HeatExchangerArea;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatArea);

                temp = FormUnits.UnitsSystemList["HTC"];
                dOriginalValue = Results.AvailableHeatTransferCoefficient;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                // The HTC cell combines two values as available/required, both in the HTC unit,
                // for example "1250/1180". The cell therefore holds text, not a number.
                string htcText = dConvertedValue.ToString(FormUnits.FormatHTC);

                dOriginalValue = Results.RequiredHeatTransferCoefficient;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                htcText = htcText + '/' + dConvertedValue.ToString(FormUnits.FormatHTC);

                eWorkSheet.Cells[currentrow, currentcolumn++] = htcText;

                temp = FormUnits.UnitsSystemList["HeatFlux"];
                dOriginalValue = Results.HeatFlux;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                // Heat flux is converted with its own unit key but formatted with FormatLoad.
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatLoad);

                temp = FormUnits.UnitsSystemList["PressureDrop"];
                dOriginalValue = Results.PressureDropSide1;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatPressure);

                // temp still names the pressure drop unit set for the side-1 value just above.
                dOriginalValue = Results.PressureDropSide2;
                dConvertedValue = FormUnits.ConvertFromBase(dOriginalValue, temp);
                eWorkSheet.Cells[currentrow, currentcolumn++] = dConvertedValue.ToString(FormUnits.FormatPressure);

                // The side-2 Reynolds number is dimensionless, so it is only formatted.
                eWorkSheet.Cells[currentrow, currentcolumn++] = Results.Re2.ToString(FormUnits.FormatRe);

                // Every column is auto-fitted after the new cells are written.
                eWorkSheet.Columns.EntireColumn.AutoFit();
                // Save receives the bare file name. The workbook is then closed with oMissing for
                // each optional argument, and Excel is shut down through CloseExcel.
                Save(FileName);
                eWorkBook.Close(oMissing, oMissing, oMissing);
                CloseExcel(eApp);
            }

            // This line sits outside the if block, so the culture is restored from oldCI whether
            // or not the workbook was opened.
            System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
        }
    }
}
