/*
 * Fills the multi-calculation results grid and the input text boxes of the duty form from
 * calculated heat-exchanger results, and exports the grid to a spreadsheet.
 * SetMultiCalcResultValue writes one grid row, choosing each cell's content by the column's name
 * and by the column's "-1"/"-2" side suffix. In two-unit (2AC) mode some cells join the values of
 * both result objects as "first/second". ShowResultsOnInputs copies the selected result back into
 * the input boxes through SetTextBoxResults, which only writes into boxes that are empty or
 * already show a result. ExportReport packs the grid together with a three-entry header built by
 * SetMultiCalcExcelInputsList.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;
using eQuotation;

namespace IxsaTia
{
/*---------------------------------------------------------------------------
 * Class for Duty Screen and Results
 * ---------------------------------------------------------------------------*/

    public partial class FormTMDutyScreen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills every cell of dgvr from column clmBegin to the last column, using each column's
        /// name as the key. tmpResultsItem supplies every value; tmpResultsItem2 is read only when
        /// is2AC is true, so it may be unused otherwise. Columns whose name matches no branch get
        /// an empty string. Each cell receives a string, already unit-converted and formatted, so
        /// the grid shows display text rather than numbers.
        /// </summary>
        private void SetMultiCalcResultValue(bool is2AC, DataGridView dgv, DataGridViewRow dgvr, int clmBegin, SinglePhaseHeatExchangerResults tmpResultsItem, SinglePhaseHeatExchangerResults tmpResultsItem2)
        {
            // Plate type, channel type and pass count of the first result are used for
            // product-name lookup and for the first half of the combined cells.
            string plateType = tmpResultsItem.PlateType,
                channel = tmpResultsItem.ChannelType;
            int pass = tmpResultsItem.Side1PassNumber,
                plateNumber = tmpResultsItem.PlateNumber,
                plateNumber2 = tmpResultsItem.PlateNumber2;
            // A standard calculation changes both how the channel string is shortened below and
            // several of the DEN lookups.
            bool isstandardCalc = tmpResultsItem.isstandardCalc;
            // Channel counts per pass and side, passed together to GetGrouping to build the
            // grouping text.
            int chP1S1 = tmpResultsItem.chP1S1,
                chP1S2 = tmpResultsItem.chP1S2,
                chP2S1 = tmpResultsItem.chP2S1,
                chP2S2 = tmpResultsItem.chP2S2;
            // ch is the channel code used only for the product-name lookup; the full channel
            // string is still passed to the other DEN queries.
            var ch = channel;
            // Mixed channel codes are cut to their first letter: with H and M, with L and M, or
            // with H and L in a non-standard calculation. For example "HM" becomes "H", while "HL"
            // in a standard calculation stays "HL" and "H" alone is left as is.
            if ((channel.Contains("H") && ((channel.Contains("L") && !isstandardCalc) || (channel.Contains("M"))))
                || (channel.Contains("L") && channel.Contains("M")))
            {
                ch = channel.Substring(0, 1);
            }

            // get product name from DEN
            string prodName = query_DEN.getProductName(plateType, ch, pass);
            // These three locals are shared by all column branches and overwritten in each one, so
            // no value carries over from a previous column that the current branch reads.
            string tmpUnitsSys = "";
            double tmpvNUMBER0 = 0.0d;
            double tmpvNUMBER = 0.0d;
            // Columns left of clmBegin are never written, so whatever the caller placed there
            // stays in the row.
            for (int clm = clmBegin; clm < dgv.Columns.Count; clm++)
            {
                // The last two characters of the name are read without a length check, so every
                // column from clmBegin on needs a name of at least two characters.
                string clmNameTap = dgv.Columns[clm].Name;
                string clmName = clmNameTap;
                // HL records the side: 1 for a "-1" suffix, 3 for "-2", and 2 when there is no
                // suffix. Per-side branches test only HL == 1, so both "-2" and unsuffixed columns
                // read side 2 values.
                int HL = 2;

                // Example: "clmInletTemp-1" gives HL = 1 and, after the suffix and "clm" are
                // removed, the key "InletTemp", which reads InletTempSide1.
                if (clmNameTap.Substring(clmNameTap.Length - 2) == "-1")
                {
                    HL = 1;
                    clmName = clmNameTap.Substring(0, clmNameTap.Length - 2);
                }
                else if (clmNameTap.Substring(clmNameTap.Length - 2) == "-2")
                {
                    HL = 3;
                    clmName = clmNameTap.Substring(0, clmNameTap.Length - 2);
                }
                // Replace removes every "clm" in the name, not only a prefix, so the key is the
                // name with all such occurrences dropped.
                clmName = clmName.Replace("clm", "");
                // Stays empty for columns matching no branch, which clears those cells.
                string sClmValue = "";
                if (clmName == "HeatExchanger")
                {
                    // Mixed-channel grouping mode changes how the exchanger name is composed for
                    // the first result.
                    bool isGrouping = tmpResultsItem.DENGroupingModeNum == DENGroupingMode.MixedChannelMode ? true : false;

                    // The second unit's name call below always passes false for grouping, whatever
                    // the second result's mode is.
                    sClmValue = query_DEN.GetResultHeatExchangerName(false, isstandardCalc, isGrouping, plateType, channel, pass, plateNumber, plateNumber2, tmpResultsItem.connSize, tmpResultsItem.connL);
                    if (is2AC)
                    {
                        string sClmValue2 = query_DEN.GetResultHeatExchangerName(false, isstandardCalc, false, tmpResultsItem2.PlateType, tmpResultsItem2.ChannelType, tmpResultsItem2.Side1PassNumber, tmpResultsItem2.PlateNumber, tmpResultsItem2.PlateNumber2, tmpResultsItem2.connSize, tmpResultsItem2.connL);
                        // Two-unit cells show "first/second", for example "A/B" when the two names
                        // are A and B.
                        sClmValue = string.Format("{0}/{1}", sClmValue, sClmValue2);
                    }
                }
                else if (clmName == "DorreviaCode")
                {
                    // getSTDorreviaCode returns an array and only its first element is shown.
                    sClmValue = query_DEN.getSTDorreviaCode(false,isstandardCalc,true, appID, HeatExchangerType, prodName, plateNumber, plateNumber2,
                        tmpResultsItem.plateMaterial, tmpResultsItem.connSize, tmpResultsItem.connL,tmpResultsItem.maxOpress)[0];//OK
                    if (is2AC)
                    {
                        // get product name from DEN
                        string prodName2 = query_DEN.getProductName(tmpResultsItem2.PlateType, tmpResultsItem2.ChannelType, tmpResultsItem2.Side1PassNumber);
                        string sClmValue2 = query_DEN.getSTDorreviaCode(false,isstandardCalc,true, appID, HeatExchangerType, prodName2, tmpResultsItem2.PlateNumber, tmpResultsItem2.PlateNumber2,
                            tmpResultsItem2.plateMaterial, tmpResultsItem2.connSize, tmpResultsItem2.connL, tmpResultsItem2.maxOpress)[0];//OK
                        sClmValue = string.Format("{0}/{1}", sClmValue, sClmValue2);
                    }
                }
                else if (clmName == "Grouping")
                {
                    // Only the first unit's grouping text honours mixed-channel mode; the second
                    // call passes false.
                    bool isGrouping = tmpResultsItem.DENGroupingModeNum == DENGroupingMode.MixedChannelMode ? true : false;
                    sClmValue = query_DEN.GetGrouping(isGrouping, chP1S1, chP1S2, chP2S1, chP2S2, pass, channel);//OK
                    if (is2AC)
                    {
                        string sClmValue2 = query_DEN.GetGrouping(false, tmpResultsItem2.chP1S1, tmpResultsItem2.chP1S2,
                            tmpResultsItem2.chP2S1, tmpResultsItem2.chP2S2, tmpResultsItem2.Side1PassNumber, tmpResultsItem2.ChannelType);
                        sClmValue = string.Format("{0}/{1}", sClmValue, sClmValue2);
                    }
                }
                else if (clmName == priceName)
                {
                    double TotalCost = tmpResultsItem.TotalCost;
                    // A zero total is shown as plain "0" without going through UpdateTotalCost or
                    // the cost format.
                    if (TotalCost != 0.0)
                    {
                        // UpdateTotalCost receives the result's own defaultCurrent, so each unit's
                        // cost is converted from the currency it was stored in.
                        double tmpTotalCost = UpdateTotalCost(TotalCost, tmpResultsItem.defaultCurrent);
                        sClmValue = tmpTotalCost.ToString(FormUnits.FormatCost);
                    }
                    else
                    {
                        sClmValue = "0";
                    }
                    if (is2AC)
                    {
                        double TotalCost2 = tmpResultsItem2.TotalCost;
                        // When the second unit's cost is zero nothing is appended, so the cell
                        // holds only the first price instead of "price/0".
                        if (TotalCost2 != 0.0)
                        {
                            double tmpTotalCost = UpdateTotalCost(TotalCost2, tmpResultsItem2.defaultCurrent);
                            string sClmValue2 = tmpTotalCost.ToString(FormUnits.FormatCost);
                            sClmValue = string.Format("{0}/{1}", sClmValue, sClmValue2);
                        }
                    }
                }
                else if (clmName == "DEConcept")
                {
                    // Delivery concept depends on form state as well as on the result: whether the
                    // standard-PN check box is enabled, the application and exchanger types, plant
                    // name and the form's deConcept.
                    sClmValue = query_DEN.getRealDeleveryConcept(checkBoxStandardPN.Enabled, isstandardCalc, false, AppType, HeatExchangerType, appID,
                        plantName, plateType, channel, pass, deConcept, tmpResultsItem.DEConcept, tmpResultsItem.maxOtemp,
                        tmpResultsItem.plateThickness, tmpResultsItem.plateMaterial, tmpResultsItem.gasketMaterial,
                        tmpResultsItem.connType, tmpResultsItem.connSize, tmpResultsItem.frameMaterial,
                        plateNumber, plateNumber2);//OK
                    if (is2AC)
                    {
                        string sClmValue2 = query_DEN.getRealDeleveryConcept(checkBoxStandardPN.Enabled, isstandardCalc, false, AppType, HeatExchangerType, appID,
                        plantName, tmpResultsItem2.PlateType, tmpResultsItem2.ChannelType, tmpResultsItem2.Side1PassNumber, deConcept, tmpResultsItem2.DEConcept, tmpResultsItem2.maxOtemp,
                            tmpResultsItem2.plateThickness, tmpResultsItem2.plateMaterial, tmpResultsItem2.gasketMaterial,
                            tmpResultsItem2.connType, tmpResultsItem2.connSize, tmpResultsItem2.frameMaterial,
                            tmpResultsItem2.PlateNumber, tmpResultsItem2.PlateNumber2);//OK
                        sClmValue = string.Format("{0}/{1}", sClmValue, sClmValue2);
                    }
                }
                else if (clmName == "PED")
                {

                    // PED text is shown as stored on the result, with no conversion.
                    sClmValue = tmpResultsItem.DenPED;//OK
                    if (is2AC)
                    {
                        sClmValue = string.Format("{0}/{1}", sClmValue, tmpResultsItem2.DenPED);
                    }
                }
                else if (clmName == "Margin")
                {
                    // Margin is formatted directly, with no unit conversion.
                    double tmpvNUMBER4 = tmpResultsItem.HeatExchangerMargin;
                    sClmValue = tmpvNUMBER4.ToString(FormUnits.FormatMargin);//OK
                    if (is2AC)
                    {
                        sClmValue = string.Format("{0}/{1}", sClmValue, tmpResultsItem2.HeatExchangerMargin.ToString(FormUnits.FormatMargin));
                    }
                }
                else if (clmName == "TotalArea")
                {
                    // Results hold values in base units; ConvertFromBase turns them into the unit
                    // chosen for "Area" in UnitsSystemList before formatting.
                    tmpUnitsSys = FormUnits.UnitsSystemList["Area"];
                    tmpvNUMBER0 = tmpResultsItem.HeatExchangerArea;
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatArea);//OK
                    if (is2AC)
                    {
                        // The second unit's area reuses the unit looked up for the first, so both
                        // halves of the cell are in the same unit.
                        tmpvNUMBER0 = tmpResultsItem2.HeatExchangerArea;
                        tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                        sClmValue = string.Format("{0}/{1}", sClmValue, tmpvNUMBER.ToString(FormUnits.FormatArea));
                    }
                }
                else if (clmName == "HTC(A/R)")
                {
                    // This column ignores the side suffix and is2AC; it always shows
                    // available/required coefficient of the first result, for example "5000/4500".
                    tmpUnitsSys = FormUnits.UnitsSystemList["HTC"];
                    tmpvNUMBER0 = tmpResultsItem.AvailableHeatTransferCoefficient;
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatHTC);
                    tmpvNUMBER0 = tmpResultsItem.RequiredHeatTransferCoefficient;
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = string.Format("{0}/{1}", sClmValue, tmpvNUMBER.ToString(FormUnits.FormatHTC));//OK
                }
                else if (clmName == "HeatLoad")
                {
                    // Heat load, like area, is side-independent and joined with the second unit's
                    // load in two-unit mode.
                    tmpUnitsSys = FormUnits.UnitsSystemList["Load"];
                    tmpvNUMBER0 = tmpResultsItem.HeatExchangerLoad;
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatLoad);//OK
                    if (is2AC)
                    {
                        tmpvNUMBER0 = tmpResultsItem2.HeatExchangerLoad;
                        tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                        sClmValue = string.Format("{0}/{1}", sClmValue, tmpvNUMBER.ToString(FormUnits.FormatLoad));
                    }
                }
                else if (clmName == "InletTemp")
                {
                    // From here on the per-side columns use HL to choose side 1 or side 2 of the
                    // first result only; the second result is never shown in them.
                    tmpUnitsSys = FormUnits.UnitsSystemList["Temp"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.InletTempSide1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.InletTempSide2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatTemp);
                }
                else if (clmName == "OutletTemp")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["Temp"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.OutletTempSide1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.OutletTempSide2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatTemp);
                }
                else if (clmName == "MassFlowRate")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["MassFlowRate"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.MassFlowSide1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.MassFlowSide2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatMassFlowRate);
                }
                else if (clmName == "VolumetricFlowRate")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.VolumetricFlowSide1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.VolumetricFlowSide2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatVolumetricFlowRate);
                }
                else if (clmName == "LMTD")
                {
                    // The mean temperature difference is a difference, so it is converted with the
                    // "TempDiff" unit rather than "Temp".
                    tmpUnitsSys = FormUnits.UnitsSystemList["TempDiff"];
                    tmpvNUMBER0 = tmpResultsItem.MTD;
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatTemp);

                }
                else if (clmName == "NTU")
                {
                    // NTU values are dimensionless and are formatted without unit conversion.
                    if (HL == 1)
                    {
                        double tmpvNUMBER7 = tmpResultsItem.NTU1;
                        sClmValue = tmpvNUMBER7.ToString(FormUnits.FormatTemp);//OK

                    }
                    else
                    {
                        double tmpvNUMBER8 = tmpResultsItem.NTU2;
                        sClmValue = tmpvNUMBER8.ToString(FormUnits.FormatTemp);//OK

                    }
                }
                else if (clmName == "TotalDP")
                {
                    // Total, port and channel pressure drops all convert through the
                    // "PressureDrop" unit, so they share one display unit.
                    tmpUnitsSys = FormUnits.UnitsSystemList["PressureDrop"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.PressureDropSide1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.PressureDropSide2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatPressure);

                }
                else if (clmName == "PortDP")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["PressureDrop"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.ConnectionPressureDrop1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.ConnectionPressureDrop2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatPressure);

                }
                else if (clmName == "PortVel")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["Velocity"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.PortVelocity1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.PortVelocity2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatVelocity);

                }
                else if (clmName == "ChannelDP")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["PressureDrop"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.ChannelPressureDrop1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.ChannelPressureDrop2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatPressure);

                }
                else if (clmName == "ChannelVel")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["Velocity"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.ChannelVelocity1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.ChannelVelocity2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatVelocity);

                }
                else if (clmName == "ReyNumber")
                {
                    // Reynolds numbers are dimensionless; only the FormatRe pattern is applied.
                    if (HL == 1)
                    {
                        double tmpvNUMBER9 = tmpResultsItem.Re1;//OK
                        sClmValue = tmpvNUMBER9.ToString(FormUnits.FormatRe);
                    }
                    else
                    {
                        sClmValue = tmpResultsItem.Re2.ToString(FormUnits.FormatRe);//OK
                    }

                }
                else if (clmName == "FilmCoeff")
                {
                    // Film coefficients share the "HTC" unit with the HTC(A/R) column.
                    tmpUnitsSys = FormUnits.UnitsSystemList["HTC"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.FilmHTC1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.FilmHTC2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatHTC);

                }
                else if (clmName == "RefTemp")
                {
                    // Reference and average wall temperatures convert through "Temp", like inlet
                    // and outlet temperatures.
                    tmpUnitsSys = FormUnits.UnitsSystemList["Temp"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.ReferTemp1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.ReferTemp2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatTemp);

                }
                else if (clmName == "AveWallTemp")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["Temp"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.WallTempAve1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.WallTempAve2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatTemp);

                }
                else if (clmName == "Viscosity")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["Viscosity"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.Viscosity1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.Viscosity2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatViscosity);

                }
                else if (clmName == "ViscosityWall")
                {
                    // Wall viscosity uses the same unit entry as bulk viscosity, so both columns
                    // show comparable numbers.
                    tmpUnitsSys = FormUnits.UnitsSystemList["Viscosity"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.WallViscosity1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.WallViscosity2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatViscosity);

                }
                else if (clmName == "Density")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["Density"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.Density1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.Density2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatDensity);

                }
                else if (clmName == "HeatCp")
                {
                    // Specific heat capacity is looked up under "SpecificHeatCapacity" and
                    // formatted with FormatHeatCapacity.
                    tmpUnitsSys = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.Cp1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.Cp2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatHeatCapacity);

                }
                else if (clmName == "ThermCond")
                {
                    tmpUnitsSys = FormUnits.UnitsSystemList["ThermalConductivity"];
                    if (HL == 1)
                    {
                        tmpvNUMBER0 = tmpResultsItem.ThermalConductivity1;//OK
                    }
                    else
                    {
                        tmpvNUMBER0 = tmpResultsItem.ThermalConductivity2;//OK
                    }
                    tmpvNUMBER = FormUnits.ConvertFromBase(tmpvNUMBER0, tmpUnitsSys);
                    sClmValue = tmpvNUMBER.ToString(FormUnits.FormatThermalConductivity);

                }
                // Every visited column is written, including ones no branch matched, which get an
                // empty string.
                dgvr.Cells[clm].Value = sClmValue;
            }
        }

        /// <summary>
        /// Sends the grid to an Excel report together with the calculation-mode header and the
        /// two-unit flag taken from rdbConfig2AC.
        /// </summary>
        private void ExportReport(DataGridView dataGridView1)
        {
            // A grid with fewer than two rows is not exported and no report object is created.
            if (dataGridView1.Rows.Count < 2) return;
            // The header list is built first so the report receives the mode, application and
            // exchanger type text.
            string[] inputs = SetMultiCalcExcelInputsList();
            ExcelReport excelReport = new ExcelReport();
            excelReport.ExportSingleMultiCalc(dataGridView1, inputs, rdbConfig2AC.Checked);

        }

        /// <summary>
        /// Returns exactly three strings: the checked mode button's text, then the resource text
        /// for AppType, then for HeatExchangerType. If none of the three mode buttons is checked
        /// the first entry stays null while the other two are still filled.
        /// </summary>
        protected virtual string[] SetMultiCalcExcelInputsList()
        {
            string[] uexcelInput = new string[3];
            int index = 0;

            if (rdbDesign.Checked)
            {
                uexcelInput[index] = rdbDesign.Text;
            }
            else if (rdbRating.Checked)
            {
                uexcelInput[index] = rdbRating.Text;
            }
            else if (rdbPerformance.Checked)
            {
                uexcelInput[index] = rdbPerformance.Text;
            }
            // The index advances even when no mode was written, so application and exchanger type
            // always land at positions 1 and 2.
            index++;
            uexcelInput[index] = resHeat.GetString(AppType);
            index++;
            uexcelInput[index] = resHeat.GetString(HeatExchangerType);
            return uexcelInput;
        }


        /// <summary>
        /// Results count as ready as soon as the selection grid has any row, regardless of
        /// selection or content.
        /// </summary>
        private bool IsResultsReady()
        {
            if (DataGridViewSelection.RowCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the selected result into the input boxes and returns true; returns false without
        /// touching anything when there are no results or the second cell of the first selected row
        /// is null. At least one row must be selected, since SelectedRows[0] is read directly.
        /// </summary>
        protected virtual bool ShowResultsOnInputs()
        {
            if (HeatExchangerResultsList.Count == 0 || DataGridViewSelection.SelectedRows[0].Cells[1].Value == null) return false;
            int side1isHotterInt;
            // Single-unit layout: load, both sides' temperatures and flows, margin, LMTD and NTU
            // go into the ordinary input boxes.
            if (!rdbConfig2AC.Checked)
            {
                // Unit labels supply the target unit, so each value is converted into whatever
                // unit the box's label currently shows.
                SetTextBoxResults(mtbLoad, SelectedResult.HeatExchangerLoad, lblLoadUnit.Text, FormUnits.FormatLoad);
                // Side 1 temperatures and flows, LMTD and NTU are skipped when the result comes
                // from an isRofCalc run; side 2 values and margin are still written.
                if (!SelectedResult.isRofCalc)
                {

                    SetTextBoxResults(mtbInletTemp1, SelectedResult.InletTempSide1, lblInletTemp1Unit.Text, FormUnits.FormatTemp);
                    SetTextBoxResults(mtbOutletTemp1, SelectedResult.OutletTempSide1, lblOutletTemp1Unit.Text, FormUnits.FormatTemp);
                    // The flow combo decides which quantity fills the box: index 0 writes mass
                    // flow, index 1 volumetric flow, and any other index leaves the box unchanged.
                    if (cbFlowRate1.SelectedIndex == 0)
                    {
                        SetTextBoxResults(mtbFlowSide1, SelectedResult.MassFlowSide1, lblFlowSide1Unit.Text, FormUnits.FormatMassFlowRate);
                    }
                    else if (cbFlowRate1.SelectedIndex == 1)
                    {
                        SetTextBoxResults(mtbFlowSide1, SelectedResult.VolumetricFlowSide1, lblFlowSide1Unit.Text, FormUnits.FormatVolumetricFlowRate);
                    }
                    if (rdbPerformance.Checked)
                    {
                        SetTextBoxResults(mtbOutletTemp1, SelectedResult.OutletTempSide1, lblOutletTemp1Unit.Text, FormUnits.FormatTemp);
                    }

                    // LMTD and NTU are assigned directly instead of through SetTextBoxResults, so
                    // they are overwritten every time, even when the user typed into them.
                    mtbLMTD.Text = FormUnits.ConvertFromBase(SelectedResult.MTD, FormUnits.UnitsSystemList["TempDiff"]).ToString(FormUnits.FormatTemp);
                    mtbNTU1.Text = SelectedResult.NTU1.ToString(FormUnits.FormatNTU);
                    mtbNTU2.Text = SelectedResult.NTU2.ToString(FormUnits.FormatNTU);
                }
                // Margin passes an empty unit string, so SetTextBoxResults shows the raw value
                // without conversion.
                SetTextBoxResults(mtbMargin, SelectedResult.HeatExchangerMargin, "", FormUnits.FormatMargin);
                SetTextBoxResults(mtbInletTemp2, SelectedResult.InletTempSide2, lblInletTemp2Unit.Text, FormUnits.FormatTemp);
                SetTextBoxResults(mtbOutletTemp2, SelectedResult.OutletTempSide2, lblOutletTemp2Unit.Text, FormUnits.FormatTemp);
                if (cbFlowRate2.SelectedIndex == 0)
                {
                    SetTextBoxResults(mtbFlowSide2, SelectedResult.MassFlowSide2, lblFlowSide2Unit.Text, FormUnits.FormatMassFlowRate);
                }
                else if (cbFlowRate2.SelectedIndex == 1)
                {
                    SetTextBoxResults(mtbFlowSide2, SelectedResult.VolumetricFlowSide2, lblFlowSide2Unit.Text, FormUnits.FormatVolumetricFlowRate);
                }
            }
            else
            {
                // Two-unit layout is filled only in performance mode, when the 2AC calculation
                // mode index is above 1, or for an isRofCalc result; otherwise nothing is written
                // but the method still returns true.
                if (rdbPerformance.Checked || cb2ACCalcMode.SelectedIndex > 1 || SelectedResult.isRofCalc)
                {
                    // side1isHotterInt is 1 or 0 and works as a selector: s * A + (1 - s) * B
                    // gives A when side 1 is hotter and B otherwise. For example with side 1
                    // hotter, the cold inlet of HEX2 is ACHEX2Tin2, and with side 2 hotter it is
                    // ACHEX2Tin1.
                    side1isHotterInt = (side1isHotter ? 1 : 0);
                SetTextBoxResults(mtb2ACHEX2CTin, side1isHotterInt * SelectedResult.ACHEX2Tin2 + (1 - side1isHotterInt) * SelectedResult.ACHEX2Tin1, lbl2ACHEX2CTinUnit.Text, FormUnits.FormatTemp);

                // The cold stream's flow box follows the combo of whichever side is cold: side 2's
                // combo when side 1 is hotter, side 1's combo otherwise.
                if ((side1isHotter && cbFlowRate2.SelectedIndex == 0) || (!side1isHotter && cbFlowRate1.SelectedIndex == 0))
                {
                    SetTextBoxResults(mtb2ACHEX2CGin, side1isHotterInt * SelectedResult.ACHEX2MassFlow2 + (1 - side1isHotterInt) * SelectedResult.ACHEX2MassFlow1, lbl2ACHEX2CGinUnit.Text, FormUnits.FormatMassFlowRate);
                }
                else if ((side1isHotter && cbFlowRate2.SelectedIndex == 1) || (!side1isHotter && cbFlowRate1.SelectedIndex == 1))
                {
                    SetTextBoxResults(mtb2ACHEX2CGin, side1isHotterInt * SelectedResult.ACHEX2VolmetricFlow2 + (1 - side1isHotterInt) * SelectedResult.ACHEX2VolmetricFlow1, lbl2ACHEX2CGinUnit.Text, FormUnits.FormatVolumetricFlowRate);
                }

                SetTextBoxResults(mtb2ACHEX1CTout, side1isHotterInt * SelectedResult.ACHEX1Tout2 + (1 - side1isHotterInt) * SelectedResult.ACHEX1Tout1, lbl2ACHEX1CToutUnit.Text, FormUnits.FormatTemp);
                // Hot-stream boxes swap the selector: the hot inlet reads the side 1 value when
                // side 1 is hotter and the side 2 value when it is not.
                SetTextBoxResults(mtb2ACHEX1HTin, side1isHotterInt * SelectedResult.ACHEX1Tin1 + (1 - side1isHotterInt) * SelectedResult.ACHEX1Tin2, lbl2ACHEX1HTinUnit.Text, FormUnits.FormatTemp);

                SetTextBoxResults(mtb2ACHEX2CTout, side1isHotterInt * SelectedResult.ACHEX2Tout2 + (1 - side1isHotterInt) * SelectedResult.ACHEX2Tout1, lbl2ACHEX2CToutUnit.Text, FormUnits.FormatTemp);
                SetTextBoxResults(mtb2ACHEX2HTin, side1isHotterInt * SelectedResult.ACHEX2Tin1 + (1 - side1isHotterInt) * SelectedResult.ACHEX2Tin2, lbl2ACHEX2HTinUnit.Text, FormUnits.FormatTemp);

                // The hot stream's flow box follows the combo of the hot side, the mirror of the
                // cold-stream test above.
                if ((side1isHotter && cbFlowRate1.SelectedIndex == 0) || (!side1isHotter && cbFlowRate2.SelectedIndex == 0))
                {
                    SetTextBoxResults(mtb2ACHEX2HGout, side1isHotterInt * SelectedResult.ACHEX2MassFlow1 + (1 - side1isHotterInt) * SelectedResult.ACHEX2MassFlow2, lbl2ACHEX2HGoutUnit.Text, FormUnits.FormatMassFlowRate);
                }
                else if ((side1isHotter && cbFlowRate1.SelectedIndex == 1) || (!side1isHotter && cbFlowRate2.SelectedIndex == 1))
                {
                    SetTextBoxResults(mtb2ACHEX2HGout, side1isHotterInt * SelectedResult.ACHEX2VolmetricFlow1 + (1 - side1isHotterInt) * SelectedResult.ACHEX2VolmetricFlow2, lbl2ACHEX2HGoutUnit.Text, FormUnits.FormatVolumetricFlowRate);
                }
                SetTextBoxResults(mtb2ACHEX2HTout, side1isHotterInt * SelectedResult.ACHEX2Tout1 + (1 - side1isHotterInt) * SelectedResult.ACHEX2Tout2, lbl2ACHEX2HToutUnit.Text, FormUnits.FormatTemp);

                SetTextBoxResults(mtb2ACHEX1CTin, side1isHotterInt * SelectedResult.ACHEX1Tin2 + (1 - side1isHotterInt) * SelectedResult.ACHEX1Tin1, lbl2ACHEX1CTinUnit.Text, FormUnits.FormatTemp);
                if ((side1isHotter && cbFlowRate2.SelectedIndex == 0) || (!side1isHotter && cbFlowRate1.SelectedIndex == 0))
                {
                    // This box is filled only when empty, which also skips it when it already
                    // shows an earlier result that SetTextBoxResults would otherwise refresh.
                    if (mtb2ACHEX1CGout.Text == "")
                        SetTextBoxResults(mtb2ACHEX1CGout, side1isHotterInt * SelectedResult.ACHEX1MassFlow2 + (1 - side1isHotterInt) * SelectedResult.ACHEX1MassFlow1, lbl2ACHEX1CGoutUnit.Text, FormUnits.FormatMassFlowRate);
                }
                else if ((side1isHotter && cbFlowRate2.SelectedIndex == 1) || (!side1isHotter && cbFlowRate1.SelectedIndex == 1))
                {
                    if (mtb2ACHEX1CGout.Text == "")
                        SetTextBoxResults(mtb2ACHEX1CGout, side1isHotterInt * SelectedResult.ACHEX1VolmetricFlow2 + (1 - side1isHotterInt) * SelectedResult.ACHEX1VolmetricFlow1, lbl2ACHEX1CGoutUnit.Text, FormUnits.FormatVolumetricFlowRate);
                }

                // HEX1's hot inlet flow uses the same side and combo test as HEX2's hot outlet
                // flow.
                if ((side1isHotter && cbFlowRate1.SelectedIndex == 0) || (!side1isHotter && cbFlowRate2.SelectedIndex == 0))
                {
                    SetTextBoxResults(mtb2ACHEX1HGin, side1isHotterInt * SelectedResult.ACHEX1MassFlow1 + (1 - side1isHotterInt) * SelectedResult.ACHEX1MassFlow2, lbl2ACHEX1HGinUnit.Text, FormUnits.FormatMassFlowRate);
                }
                else if ((side1isHotter && cbFlowRate1.SelectedIndex == 1) || (!side1isHotter && cbFlowRate2.SelectedIndex == 1))
                {
                    SetTextBoxResults(mtb2ACHEX1HGin, side1isHotterInt * SelectedResult.ACHEX1VolmetricFlow1 + (1 - side1isHotterInt) * SelectedResult.ACHEX1VolmetricFlow2, lbl2ACHEX1HGinUnit.Text, FormUnits.FormatVolumetricFlowRate);
                }

                SetTextBoxResults(mtb2ACHEX1HTout, side1isHotterInt * SelectedResult.ACHEX1Tout1 + (1 - side1isHotterInt) * SelectedResult.ACHEX1Tout2, lbl2ACHEX1HToutUnit.Text, FormUnits.FormatTemp);
            }
            }
            return true;
        }

        /// <summary>
        /// Writes only into an empty box or one whose ForeColor already marks a result, so values
        /// in any other color are kept. A non-empty UnitSign converts result from base units into
        /// that unit; an empty one shows result unchanged. Example: a box holding a typed value in
        /// a different color is left alone, while an empty box gets the converted, formatted
        /// result.
        /// </summary>
        protected void SetTextBoxResults(MaskedTextBox obj, double result, string UnitSign, string formatStr)
        {
            double tresult = 0.0d;
            if (obj.Text.Length < 1 || obj.ForeColor == resultTextBoxForeColor)
            {
                if (UnitSign.Length > 0)
                {
                    tresult = FormUnits.ConvertFromBase(result, UnitSign);

                }
                else
                {
                    tresult = result;

                }
                // The color is set both before and after the text is assigned, so the box is left
                // marked as a result once the new text is in place.
                obj.ForeColor = resultTextBoxForeColor;
                obj.Text = tresult.ToString(formatStr);
                obj.ForeColor = resultTextBoxForeColor;
            }
        }

        /// <summary>
        /// Simpler overload: fills only an empty box, with no unit conversion and the default
        /// number format, and does not check the box's current color.
        /// </summary>
        protected void SetTextBoxResults(MaskedTextBox obj, double result)
        {
            if (obj.Text.Length < 1)
            {
                obj.ForeColor = resultTextBoxForeColor;
                obj.Text = result.ToString();
                obj.ForeColor = resultTextBoxForeColor;
            }
        }
    }
}
