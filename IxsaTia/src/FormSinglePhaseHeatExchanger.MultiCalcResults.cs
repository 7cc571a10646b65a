/*
 * Fills one results-grid row from one heat exchanger result, writing a display string into each
 * cell from clmBegin to the last column. Each column name is parsed into a quantity header and a
 * side (1 or 2), and the header picks which result field to show. Dimensional values are stored in
 * base units: each branch looks up the user's unit for that quantity in FormUnits.UnitsSystemList,
 * converts with FormUnits.ConvertFromBase and formats with the matching FormUnits format string.
 * The four temperature input boxes get Enter handlers that tint the box and select its text.
 */
using System;
using System.Windows.Forms;
using CalculationLibrary;
using eQuotation;
using System.Drawing;
using Microsoft.Office.Interop.Word;
using NPOI.HPSF;
using NPOI.XSSF.UserModel;
using Microsoft.Office.Interop.Excel;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.Util;
using NPOI.OpenXmlFormats.Dml;
using System.Xml.Serialization;
using System.Data.SQLite;
using Newtonsoft.Json;


namespace IxsaTia
{
    public partial class FormSinglePhaseHeatExchanger : FormHeatExchanger
    {

        /// <summary>
        /// Reads only tmpResultsItem and the column names of dgv, and writes only into dgvr.
        /// Columns before clmBegin are left as they are. dgvr must have at least as many cells as
        /// dgv has columns, because cells are indexed by the grid's column index i.
        /// </summary>
        private void SetMultiCalcResultValue(DataGridView dgv, DataGridViewRow dgvr, int clmBegin, SinglePhaseHeatExchangerResults tmpResultsItem)
        {
            // These values are passed to GetHeatExchangerName and GetResultsChannels below, which
            // build the exchanger name and the channel text from the plate type, channel type and
            // plate counts.
            string plateType = tmpResultsItem.PlateType, channelType = tmpResultsItem.ChannelType;
            int side1PassNum = tmpResultsItem.Side1PassNumber, plateNum = tmpResultsItem.PlateNumber, plateNum2 = tmpResultsItem.PlateNumber2;

            // Shared scratch values reused on every pass of the loop. Each branch that converts a
            // value sets tmpUS and tmpValue first, so nothing carries over from the previous
            // column.
            string tmpUS = "";
            double tmpValue = 0.0, tmpVal = 0.0;
            // One pass per column. The column name alone decides the content, so reordering
            // columns or adding new ones needs no change here as long as the names follow the same
            // pattern.
            for (int i = clmBegin; i < dgv.Columns.Count; i++)
            {
                // tmpHeader starts as the full name and is trimmed below. For example,
                // "clmInletTemp-1" becomes header "InletTemp" with side 1, and "clmMargin" becomes
                // header "Margin".
                string tmpName = dgv.Columns[i].Name, tmpHeader = tmpName;
                // Side defaults to 2. A per-side quantity whose column has no "-1" or "-2" suffix
                // therefore shows the side 2 value.
                int side = 2;
                // Substring(Length - 2) takes the last two characters. A column name shorter than
                // two characters makes Substring throw ArgumentOutOfRangeException, so every
                // column from clmBegin on needs a name of at least that length.
                if (tmpName.Substring(tmpName.Length - 2) == "-1")
                {
                    side = 1; tmpHeader = tmpName.Substring(0, tmpName.Length - 2);
                }
                else if (tmpName.Substring(tmpName.Length - 2) == "-2") { side = 2; tmpHeader = tmpName.Substring(0, tmpName.Length - 2); }
                // Replace removes every "clm" in the name, not only a leading one. A header that
                // itself contains "clm" would therefore no longer match any branch.
                tmpHeader = tmpHeader.Replace("clm", "");

                // Starts empty. A column whose header matches no branch below therefore gets an
                // empty string, which clears any earlier text in that cell.
                string tmpStr = "";
                // Headers are compared by exact, case-sensitive string equality. A column name
                // needs the same spelling and case as the literal here.
                if (tmpHeader == "HeatExchanger")
                {
                    // The name depends on which fluid is on the high-pressure side as well as on
                    // plate type, channel type and both plate counts.
                    tmpStr = GetHeatExchangerName(tmpResultsItem.isHighPressFluid, plateType, channelType, plateNum, plateNum2);
                }
                else if (tmpHeader == "Channel")
                {
                    // Channel counts for both sides are combined into one cell, so this column has
                    // no side suffix handling.
                    tmpStr = GetResultsChannels(tmpResultsItem.Side1Channels, tmpResultsItem.Side2Channels, channelType);
                }
                else if (tmpHeader == "Margin")
                {
                    // Shown as stored, with no unit conversion. Only the FormatMargin format
                    // string is applied.
                    double Margin = tmpResultsItem.HeatExchangerMargin;
                    tmpStr = Margin.ToString(FormUnits.FormatMargin);
                }
                else if (tmpHeader == "TotalArea")
                {
                    // The unit key is read from the current units selection each time, so a change
                    // of unit system takes effect the next time the row is filled.
                    tmpUS = FormUnits.UnitsSystemList["Area"];
                    tmpValue = tmpResultsItem.HeatExchangerArea;
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatArea);
                }
                else if (tmpHeader == "HTC(A/R)")
                {
                    tmpUS = FormUnits.UnitsSystemList["HTC"];
                    tmpValue = tmpResultsItem.AvailableHeatTransferCoefficient;
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatHTC);
                    // tmpValue and tmpVal are overwritten here only after the available value has
                    // been formatted into tmpStr, so the first half of the text is kept.
                    tmpValue = tmpResultsItem.RequiredHeatTransferCoefficient;
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = $"{tmpStr}/{tmpVal.ToString(FormUnits.FormatHTC)}";
                }
                else if (tmpHeader == "HeatLoad")
                {
                    // The heat load is one value for the exchanger, so the side parsed from the
                    // column name is ignored.
                    tmpUS = FormUnits.UnitsSystemList["Load"];
                    tmpValue = tmpResultsItem.HeatExchangerLoad;
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatLoad);
                }
                else if (tmpHeader == "InletTemp")
                {
                    tmpUS = FormUnits.UnitsSystemList["Temp"];
                    // The side parsed from the column suffix picks which fluid's field is read.
                    // Every per-side branch below uses the same pattern.
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.InletTempSide1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.InletTempSide2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatTemp);
                }
                else if (tmpHeader == "OutletTemp")
                {
                    tmpUS = FormUnits.UnitsSystemList["Temp"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.OutletTempSide1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.OutletTempSide2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatTemp);
                }
                else if (tmpHeader == "MassFlowRate")
                {
                    tmpUS = FormUnits.UnitsSystemList["MassFlowRate"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.MassFlowSide1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.MassFlowSide2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatMassFlowRate);
                }
                else if (tmpHeader == "VolumetricFlowRate")
                {
                    tmpUS = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.VolumetricFlowSide1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.VolumetricFlowSide2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatVolumetricFlowRate);
                }
                else if (tmpHeader == "LMTD")
                {
                    // Uses the "TempDiff" unit entry rather than "Temp", because a difference
                    // between two temperatures is converted as an interval, not as a point on a
                    // scale. It reuses the temperature format string.
                    tmpUS = FormUnits.UnitsSystemList["TempDiff"];
                    tmpValue = tmpResultsItem.MTD;
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatTemp);
                }
                else if (tmpHeader == "NTU")
                {
                    // NTU values are shown without unit conversion. They use the FormatTemp format
                    // string only for their number of decimals.
                    if (side == 1)
                    {
                        double NTU1 = tmpResultsItem.NTU1;
                        tmpStr = NTU1.ToString(FormUnits.FormatTemp);
                    }
                    else
                    {
                        double NTU2 = tmpResultsItem.NTU2;
                        tmpStr = NTU2.ToString(FormUnits.FormatTemp);
                    }
                }
                else if (tmpHeader == "TotalDP")
                {
                    // Total, port and channel pressure drops all use the "PressureDrop" unit and
                    // FormatPressure, so the three columns are always in the same units.
                    tmpUS = FormUnits.UnitsSystemList["PressureDrop"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.PressureDropSide1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.PressureDropSide2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatPressure);
                }
                else if (tmpHeader == "PortDP")
                {
                    tmpUS = FormUnits.UnitsSystemList["PressureDrop"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.ConnectionPressureDrop1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.ConnectionPressureDrop2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatPressure);
                }
                else if (tmpHeader == "PortVel")
                {
                    tmpUS = FormUnits.UnitsSystemList["Velocity"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.PortVelocity1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.PortVelocity2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatVelocity);
                }
                else if (tmpHeader == "ChannelDP")
                {
                    tmpUS = FormUnits.UnitsSystemList["PressureDrop"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.ChannelPressureDrop1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.ChannelPressureDrop2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatPressure);
                }
                else if (tmpHeader == "ChannelVel")
                {
                    tmpUS = FormUnits.UnitsSystemList["Velocity"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.ChannelVelocity1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.ChannelVelocity2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatVelocity);
                }
                else if (tmpHeader == "ReyNumber")
                {
                    // Reynolds numbers are not unit-converted. Only FormatRe is applied.
                    if (side == 1)
                    {
                        double Re1 = tmpResultsItem.Re1;
                        tmpStr = Re1.ToString(FormUnits.FormatRe);
                    }
                    else
                    {
                        tmpStr = tmpResultsItem.Re2.ToString(FormUnits.FormatRe);
                    }
                }
                else if (tmpHeader == "FilmCoeff")
                {
                    // Film coefficients share the "HTC" unit and format with the HTC(A/R) column,
                    // so the two can be compared directly.
                    tmpUS = FormUnits.UnitsSystemList["HTC"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.FilmHTC1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.FilmHTC2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatHTC);
                }
                else if (tmpHeader == "RefTemp")
                {
                    // Reference and average wall temperatures are absolute temperatures, so they
                    // use the "Temp" unit rather than "TempDiff".
                    tmpUS = FormUnits.UnitsSystemList["Temp"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.ReferTemp1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.ReferTemp2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatTemp);
                }
                else if (tmpHeader == "AveWallTemp")
                {
                    tmpUS = FormUnits.UnitsSystemList["Temp"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.WallTempAve1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.WallTempAve2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatTemp);
                }
                else if (tmpHeader == "Viscosity")
                {
                    // Bulk and wall viscosity use the same unit entry and format, so the two
                    // columns can be read against each other.
                    tmpUS = FormUnits.UnitsSystemList["Viscosity"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.Viscosity1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.Viscosity2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatViscosity);
                }
                else if (tmpHeader == "ViscosityWall")
                {
                    tmpUS = FormUnits.UnitsSystemList["Viscosity"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.WallViscosity1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.WallViscosity2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatViscosity);
                }
                else if (tmpHeader == "Density")
                {
                    tmpUS = FormUnits.UnitsSystemList["Density"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.Density1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.Density2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatDensity);
                }
                else if (tmpHeader == "HeatCp")
                {
                    tmpUS = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.Cp1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.Cp2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatHeatCapacity);
                }
                else if (tmpHeader == "ThermCond")
                {
                    tmpUS = FormUnits.UnitsSystemList["ThermalConductivity"];
                    if (side == 1)
                    {
                        tmpValue = tmpResultsItem.ThermalConductivity1;
                    }
                    else
                    {
                        tmpValue = tmpResultsItem.ThermalConductivity2;
                    }
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatThermalConductivity);
                }
                else if (tmpHeader == "HeatFlux")
                {
                    // Heat flux is one value for the exchanger, so the side parsed from the column
                    // name is ignored.
                    tmpUS = FormUnits.UnitsSystemList["HeatFlux"];
                    tmpValue = tmpResultsItem.HeatFlux;
                    tmpVal = FormUnits.ConvertFromBase(tmpValue, tmpUS);
                    tmpStr = tmpVal.ToString(FormUnits.FormatHeatFlux);
                }
                // Written as a string, not a number, so the cell shows the formatted text in the
                // chosen units. Any numeric sorting or reuse of the cell would have to parse it
                // back.
                dgvr.Cells[i].Value = tmpStr;
            }
        }



        /// <summary>
        /// Runs when the side 1 inlet temperature box gets focus. It tints the box light blue to
        /// mark the active field and selects its whole text, so typed input replaces the old value
        /// instead of being inserted into it.
        /// </summary>
        private void mtbInletTemp1_Enter(object sender, EventArgs e)
        {
            mtbInletTemp1.BackColor = Color.LightBlue;
            mtbInletTemp1.SelectAll();

        }

        /// <summary>
        /// Same focus behaviour for the side 1 outlet temperature box: light blue background and
        /// all text selected.
        /// </summary>
        private void mtbOutletTemp1_Enter(object sender, EventArgs e)
        {
            mtbOutletTemp1.BackColor = Color.LightBlue;
            mtbOutletTemp1.SelectAll();
        }

        /// <summary>
        /// Same focus behaviour for the side 2 inlet temperature box.
        /// </summary>
        private void mtbInletTemp2_Enter(object sender, EventArgs e)
        {
            mtbInletTemp2.BackColor = Color.LightBlue;
            mtbInletTemp2.SelectAll();
        }

        /// <summary>
        /// Same focus behaviour for the side 2 outlet temperature box, completing the set of four
        /// temperature inputs that share this highlight-and-select pattern.
        /// </summary>
        private void mtbOutletTemp2_Enter(object sender, EventArgs e)
        {
            mtbOutletTemp2.BackColor = Color.LightBlue;
            mtbOutletTemp2.SelectAll();
        }
    }
}
