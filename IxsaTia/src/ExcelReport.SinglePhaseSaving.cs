/*
 * Appends one row of single-phase heat exchanger inputs and results to an Excel workbook kept
 * under the process's current directory, and writes a shaded header row when the sheet is empty or
 * when its last row used a different unit system. The last used row of column A is found first,
 * and its column B unit label is compared with the current unit system to decide between extending
 * the existing block and starting a new one below a blank row. Each physical value is converted
 * from base units with FormUnits.ConvertFromBase, using the unit name from
 * FormUnits.UnitsSystemList, and formatted with a FormUnits format string. Header labels come from
 * resHeat in the same order as the data cells. The worksheet, workbook and application fields are
 * used only after OpenExcel returns true, and the thread culture is reset from oldCI on every
 * path.
 */
using System.Resources;

using Microsoft.Office.Interop.Excel;



namespace IxsaTia
{
    internal partial class ExcelReport
    {

        /// <summary>
        /// Inputs supplies the fluids, concentrations, pressures, saturation temperatures,
        /// pressure-drop limits and pass counts, and Results supplies the computed values. Both
        /// arguments must be non-null, because their members are read directly.
        /// </summary>
        public void SinglePhaseSaving(CalculationLibrary.SinglePhaseHeatExchangerInputs Inputs, CalculationLibrary.SinglePhaseHeatExchangerResults Results)
        {
            // The path has no extension and is built from Environment.CurrentDirectory, so the
            // workbook's location follows the process working directory at call time, not the
            // executable's folder.
            var basePath = string.Concat(System.Environment.CurrentDirectory, "\\Saving in Excel\\SinglePhaseSaving");
            var fileName = "SinglePhaseSaving";
            var createNew = true;

            var xlsExtension = ".xls";
            var xlsxExtension = ".xlsx";
            // An existing file with either extension makes createNew false, so the workbook is
            // reused and appended to. createNew stays true only when neither an .xls nor an .xlsx
            // file exists.
            if (System.IO.File.Exists(string.Concat(basePath, xlsExtension)) || System.IO.File.Exists(string.Concat(basePath, xlsxExtension)))
            {
                createNew = false;
            }
            // All sheet work below runs only when OpenExcel returns true. On a false return only
            // the culture restore at the end of the method runs.
            if (OpenExcel(basePath, createNew, fileName))
            {
                // text is reused throughout, sometimes as a unit name passed to the converters and
                // sometimes as the text written to a cell. Each use must set it first.
                var text = "";
                double baseValue = 0.0;
                double convertedValue = 0.0;
                var row = 1;
                var column = 1;
                var savedUnits = "";
                // End(xlUp) from A65536, the last row of an .xls-format sheet, lands on the last
                // non-empty cell in column A, or on row 1 if the column is empty. For example,
                // dates in A1:A10 give row 10.
                row = eWorkSheet.Application.get_Range("A65536", oMissing).get_End(XlDirection.xlUp).Row;
                if (row != 1)
                {
                    // Value2 of a multi-cell range is a 1-based two-dimensional array, so
                    // GetValue(1, 2) is column B of the last row. That cell holds the unit label
                    // written by the data row below.
                    var range = eWorkSheet.get_Range("A" + row, "C" + row);
                    var value = (System.Array)range.Cells.Value2;
                    savedUnits = value.GetValue(1, 2).ToString();
                    // The saved label is passed back through resHeat.GetString as a resource key,
                    // and the result is compared with CurrentUnitsSystem.ToString() to detect a
                    // change of unit system.
                    savedUnits = resHeat.GetString(savedUnits);
                }
                // A header is written when the sheet has no rows past row 1 or when the units
                // differ. A sheet whose only content is in row 1 gets its header rewritten in
                // place.
                if ((row == 1) || (savedUnits != FormUnits.CurrentUnitsSystem.ToString()))
                {
                    if ((row != 1) && (savedUnits != FormUnits.CurrentUnitsSystem.ToString()))
                    {
                        // The header skips one row, leaving a blank separator. For example, a last
                        // row of 10 puts the new header at row 12, leaves row 11 empty and puts
                        // the data at row 13.
                        row += 2;
                    }
                    // The 39 header cells must stay in the same order as the 39 data writes below.
                    // Adding, removing or moving a column means changing both sequences, or values
                    // will sit under the wrong labels.
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Date");
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Units");
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("HeatExchanger");
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("ChannelType");
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Co-current");
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Fluid") + "-" + resHeat.GetString("Side1");
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Gas") + "1";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Concentration") + "1 [%]";
                    // Each header embeds the current unit name in brackets, so a block's headers
                    // describe the units its values were converted into. This is why a change of
                    // unit system starts a new header.
                    text = FormUnits.UnitsSystemList["Pressure"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Pressure") + "1 [" + text + "]";
                    text = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Ts") + "1 [" + text + "]";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Fluid") + " " + resHeat.GetString("Side2");
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Gas") + "2";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Concentration") + "2 [%]";
                    text = FormUnits.UnitsSystemList["Pressure"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Pressure") + "2 [" + text + "]";
                    text = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Ts") + "2 [" + text + "]";
                    text = FormUnits.UnitsSystemList["Load"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("HeatLoad") + " [" + text + "]";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Margin") + " [%]";
                    text = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("InletTemp") + "1 [" + text + "]";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("OutletTemp") + "1 [" + text + "]";
                    text = FormUnits.UnitsSystemList["MassFlowRate"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("MassFlowRate") + "1 [" + text + "]";
                    text = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("VolumetricFlowRate") + "1 [" + text + "]";
                    text = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("MaxPD") + "1 [" + text + "]";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("PassNum") + "1";
                    text = FormUnits.UnitsSystemList["Temp"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("InletTemp") + "2 [" + text + "]";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("OutletTemp") + "2 [" + text + "]";
                    text = FormUnits.UnitsSystemList["MassFlowRate"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("MassFlowRate") + "2 [" + text + "]";
                    text = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("VolumetricFlowRate") + "2 [" + text + "]";
                    text = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("MaxPD") + "2 [" + text + "]";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("PassNum") + "2";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Parallel");
                    // This second Units label heads column 31, which receives Results.UnitNumber,
                    // not the unit system.
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("Units");
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("NumofPlates");
                    text = FormUnits.UnitsSystemList["Area"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("TotalArea") + " [" + text + "]";
                    text = FormUnits.UnitsSystemList["HTC"];
                    eWorkSheet.Cells[row, column++] = "HTC [" + text + "]";
                    text = FormUnits.UnitsSystemList["HeatFlux"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("HeatFlux") + " [" + text + "]";
                    text = FormUnits.UnitsSystemList["PressureDrop"];
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("TotalDP") + "1 [" + text + "]";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("TotalDP") + "2 [" + text + "]";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("ReyNumber") + "1";
                    eWorkSheet.Cells[row, column++] = resHeat.GetString("ReyNumber") + "2";
                    // After the last header write column is 40, so the assignment sets it to 39,
                    // the last used column. Cells A through that column of the header row then get
                    // palette colour index 15.
                    eWorkSheet.get_Range(eWorkSheet.Cells[row, 1], eWorkSheet.Cells[row, (column = column - 1)]).Interior.ColorIndex = 15;
                }
                else
                {
                    // No header was written, so the last row is found again by the same lookup.
                    // The new data row goes directly beneath the existing block.
                    row = eWorkSheet.Application.get_Range("A65536", oMissing).get_End(XlDirection.xlUp).Row;
                }
                // The data row is always one row below either the header just written or the last
                // existing row.
                row++;
                column = 1;
                // DateTime.Now is assigned as a cell value rather than as preformatted text.
                eWorkSheet.Cells[row, column++] = System.DateTime.Now;
                text = FormUnits.CurrentUnitsSystem.ToString();
                // The tests run in order and the first match wins, so a name containing "SI" is
                // labelled SI before "B", "US" or "M" are checked. A name that matches none is
                // written unchanged as its raw text.
                if (text.Contains("SI"))
                {
                    text = resHeat.GetString("SI");
                }
                else if (text.Contains("B"))
                {
                    text = resHeat.GetString("British");
                }
                else if (text.Contains("US"))
                {
                    text = resHeat.GetString("US");
                }
                else if (text.Contains("M"))
                {
                    text = resHeat.GetString("Metric");
                }
                else if (text.Contains("UDefined"))
                {
                    text = resHeat.GetString("UserDefined");
                }
                eWorkSheet.Cells[row, column++] = text;
                eWorkSheet.Cells[row, column++] = Results.HeatExchangerName.ToString();
                eWorkSheet.Cells[row, column++] = Results.ChannelType.ToString();

                // The value is turned into "1" or "0" by looking for a capital T in its text.
                // "True" gives "1", and "False", which has no capital T, gives "0". The same
                // mapping is used for both gas flags and the unit connection.
                text = Results.CoCurrent.ToString();
                if (text.Contains("T"))
                {
                    text = "1";
                }
                else
                {
                    text = "0";
                }
                eWorkSheet.Cells[row, column++] = text;
                // The side 1 fluid name is resolved as a refrigerant first and as a brine only if
                // that check fails. For any language other than en-US it is then translated by
                // GetFluidLanguage.
                if (query_Ref.IsRef(Inputs.Side1FluidName))
                {
                    text = query_Ref.getRefName(Inputs.Side1FluidName);
                }
                else if (query_Bri.IsBrine(Inputs.Side1FluidName))
                {
                    text = query_Bri.getBriName(Inputs.Side1FluidName);
                }
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                {
                    text = GetFluidLanguage(text, Language.CurrentLanguageSystem);
                }
                eWorkSheet.Cells[row, column++] = text;
                text = Inputs.IsGas1.ToString();
                if (text.Contains("T"))
                {
                    text = "1";
                }
                else
                {
                    text = "0";
                }
                eWorkSheet.Cells[row, column++] = text;
                // Optional inputs are formatted with FormatRe and compared with "0". A value that
                // renders as "0" under that format is treated as not given and written as "-". The
                // concentration is written as-is, with no unit conversion.
                if (Inputs.Side1FluidConc.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[row, column++] = "-";
                }
                else
                {
                    eWorkSheet.Cells[row, column++] = Inputs.Side1FluidConc.ToString(FormUnits.FormatPersent);
                }
                if (Inputs.Side1FluidPress.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[row, column++] = "-";
                }
                else
                {
                    text = FormUnits.UnitsSystemList["Pressure"];
                    // Inputs are held in base units and converted to the unit named by text before
                    // formatting. The output therefore matches the unit shown in the header.
                    baseValue = Inputs.Side1FluidPress;
                    convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                    eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatPressure);
                }
                if (Inputs.SatTemp1.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[row, column++] = "-";
                }
                else
                {
                    text = FormUnits.UnitsSystemList["Temp"];
                    baseValue = Inputs.SatTemp1;
                    convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                    eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatTemp);
                }
                // Side 2 uses the same refrigerant-then-brine lookup and the same translation rule
                // as side 1.
                if (query_Ref.IsRef(Inputs.Side2FluidName))
                {
                    text = query_Ref.getRefName(Inputs.Side2FluidName);
                }
                else if (query_Bri.IsBrine(Inputs.Side2FluidName))
                {
                    text = query_Bri.getBriName(Inputs.Side2FluidName);
                }
                if (Language.CurrentLanguageSystem.ToString() != "en-US")
                {
                    text = GetFluidLanguage(text, Language.CurrentLanguageSystem);
                }
                eWorkSheet.Cells[row, column++] = text;
                text = Inputs.IsGas2.ToString();
                if (text.Contains("T"))
                {
                    text = "1";
                }
                else
                {
                    text = "0";
                }
                eWorkSheet.Cells[row, column++] = text;
                if (Inputs.Side2FluidConc.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[row, column++] = "-";
                }
                else
                {
                    eWorkSheet.Cells[row, column++] = Inputs.Side2FluidConc.ToString(FormUnits.FormatTemp);
                }
                if (Inputs.Side2FluidPress.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[row, column++] = "-";
                }
                else
                {
                    text = FormUnits.UnitsSystemList["Pressure"];
                    baseValue = Inputs.Side2FluidPress;
                    convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                    eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatPressure);
                }
                if (Inputs.SatTemp2.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[row, column++] = "-";
                }
                else
                {
                    text = FormUnits.UnitsSystemList["Temp"];
                    baseValue = Inputs.SatTemp2;
                    convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                    eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatTemp);
                }
                // Result values are always written as numbers, with no "-" substitution, unlike
                // the optional inputs above.
                text = FormUnits.UnitsSystemList["Load"];
                baseValue = Results.HeatExchangerLoad;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatLoad);
                eWorkSheet.Cells[row, column++] = Results.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
                // The temperature unit name is set once and reused for both the inlet and the
                // outlet conversion.
                text = FormUnits.UnitsSystemList["Temp"];
                baseValue = Results.InletTempSide1;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatTemp);
                baseValue = Results.OutletTempSide1;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatTemp);
                text = FormUnits.UnitsSystemList["MassFlowRate"];
                baseValue = Results.MassFlowSide1;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatMassFlowRate);
                text = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                baseValue = Results.VolumetricFlowSide1;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatVolumetricFlowRate);
                // A zero maximum pressure drop for side 1 is shown as "-". Otherwise it is
                // converted with the pressure-drop unit.
                if (Inputs.MaxPressureDrop1.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[row, column++] = "-";
                }
                else
                {
                    text = FormUnits.UnitsSystemList["PressureDrop"];
                    baseValue = Inputs.MaxPressureDrop1;
                    convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                    eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatPressure);
                }
                // Pass numbers are written with plain ToString, with no unit or format string.
                eWorkSheet.Cells[row, column++] = Inputs.PassNumber1.ToString();
                text = FormUnits.UnitsSystemList["Temp"];
                baseValue = Results.InletTempSide2;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatTemp);
                baseValue = Results.OutletTempSide2;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatTemp);
                text = FormUnits.UnitsSystemList["MassFlowRate"];
                baseValue = Results.MassFlowSide2;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatMassFlowRate);
                text = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                baseValue = Results.VolumetricFlowSide2;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatVolumetricFlowRate);
                // The side 2 pressure-drop limit follows the same "-" rule as side 1.
                if (Inputs.MaxPressureDrop2.ToString(FormUnits.FormatRe) == "0")
                {
                    eWorkSheet.Cells[row, column++] = "-";
                }
                else
                {
                    text = FormUnits.UnitsSystemList["PressureDrop"];
                    baseValue = Inputs.MaxPressureDrop2;
                    convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                    eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatPressure);
                }
                eWorkSheet.Cells[row, column++] = Inputs.PassNumber2.ToString();
                // Results.UnitConnection uses the same capital-T mapping, filling the column
                // headed Parallel with "1" or "0".
                text = Results.UnitConnection.ToString();
                if (text.Contains("T"))
                {
                    text = "1";
                }
                else
                {
                    text = "0";
                }
                eWorkSheet.Cells[row, column++] = text;
                eWorkSheet.Cells[row, column++] = Results.UnitNumber.ToString();
                // htcText collects the available and the required heat transfer coefficient in one
                // cell, separated by a slash.
                var htcText = "";
                eWorkSheet.Cells[row, column++] = Results.PlateNumber.ToString();
                text = FormUnits.UnitsSystemList["Area"];
                baseValue = Results.HeatExchangerArea;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatArea);
                text = FormUnits.UnitsSystemList["HTC"];
                baseValue = Results.AvailableHeatTransferCoefficient;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                // Both coefficients are converted with the same HTC unit name. For example,
                // available 3500 and required 3200 give the shape "3500/3200", with the exact
                // digits set by FormatHTC.
                htcText = convertedValue.ToString(FormUnits.FormatHTC);
                baseValue = Results.RequiredHeatTransferCoefficient;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                htcText = htcText + "/" + convertedValue.ToString(FormUnits.FormatHTC);
                eWorkSheet.Cells[row, column++] = htcText;
                // Heat flux is converted with its own unit name from UnitsSystemList before
                // formatting.
                text = FormUnits.UnitsSystemList["HeatFlux"];
                baseValue = Results.HeatFlux;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatLoad);
                // The pressure-drop unit name is set once and reused for the side 1 and side 2
                // totals.
                text = FormUnits.UnitsSystemList["PressureDrop"];
                baseValue = Results.PressureDropSide1;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatPressure);
                baseValue = Results.PressureDropSide2;
                convertedValue = FormUnits.ConvertFromBase(baseValue, text);
                eWorkSheet.Cells[row, column++] = convertedValue.ToString(FormUnits.FormatPressure);
                // The Reynolds numbers are dimensionless, so they are only formatted with FormatRe
                // and not converted.
                eWorkSheet.Cells[row, column++] = Results.Re1.ToString(FormUnits.FormatRe);
                eWorkSheet.Cells[row, column++] = Results.Re2.ToString(FormUnits.FormatRe);
                // Columns are autofitted after the row is written, so widths cover both the header
                // and the new values.
                eWorkSheet.Columns.EntireColumn.AutoFit();
                // The workbook is saved before it is closed, and it is closed before the Excel
                // application is shut down with CloseExcel.
                Save(fileName);
                eWorkBook.Close(oMissing, oMissing, oMissing);
                CloseExcel(eApp);
            }
            // The culture restore sits outside the OpenExcel branch, so it runs whether or not the
            // workbook was opened and written.
            System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
        }
    }
}
