/*
 * Turns one cascade condenser result into display text for a grid row and supports the input panel
 * of the same form. SetMultiCalcResultValue walks the grid's columns from a start index. It reads
 * each column's name to pick a result property and a side, converts that value from base units
 * through FormUnits, formats it and writes it into the matching cell. The Enter handlers highlight
 * condenser and evaporator input boxes. The language, initial-form and disable overrides each call
 * their base first, then reapply resources, rebuild combo box lists while keeping the chosen
 * index, or switch off a fixed set of fluid and side controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    /// <summary>
    /// CascadeCondenser Form 类
    /// </summary>
    public partial class FormCascadeCondenser : FormHeatExchanger
    {
        /// <summary>
        /// Fills dgvr from column clmBegin to the last column of dgv, writing one string per cell,
        /// and leaves the columns before clmBegin untouched. Cell i is written for column i, so
        /// dgvr must have at least as many cells as dgv has columns. Each column name holds a data
        /// key after "clm" and may end in "-1" or "-2" to choose a side. A name that matches no
        /// branch writes an empty string, which also clears any value already in that cell.
        /// </summary>
        private void SetMultiCalcResultValue(DataGridView dgv, DataGridViewRow dgvr, int clmBegin,
                                             CascadeCondenserResults tmpResultsItem)
        {
            // Plate and channel data are read once before the loop because only the HeatExchanger
            // and Channel columns use them.
            string PlateType = tmpResultsItem.PlateType;
            // ChannelType is held as Channel2Size and feeds both the heat exchanger name and the
            // channel text.
            string Channel2Size = tmpResultsItem.ChannelType;
            int Side1PassNumber = tmpResultsItem.Side1PassNumber;
            int NBrazedPlates_High = tmpResultsItem.PlateNumber;
            int NBrazedPlates_Low = tmpResultsItem.PlateNumber2;

            // These three locals are shared by all columns. Every branch that reads them assigns
            // them first, so a value from the previous column never carries into the next cell.
            var unitName = "";
            var value_double = 0.0;
            var unitConvertedValue = 0.0;
            // Columns are visited in grid order, and each iteration decides its text only from
            // that column's own name.
            for (int i = clmBegin; i < dgv.Columns.Count; ++i)
            {
                var nameOrg = dgv.Columns[i].Name;
                var nameTrim = nameOrg;
                // Side code is 2 when the name has no suffix, 1 for "-1" and 3 for "-2". Every
                // side-dependent branch below tests only for 1, so codes 2 and 3 both select the
                // side 2 property.
                var iSide = 2;
                // Column names must be at least two characters long, or Substring throws
                // ArgumentOutOfRangeException. Example: "clmInletTemp-1" sets iSide to 1 and trims
                // to "clmInletTemp". "clmInletTemp-2" sets iSide to 3. "clmMargin" keeps iSide at
                // 2 and is not trimmed.
                if (nameOrg.Substring(nameOrg.Length - 2) == "-1")
                {
                    iSide = 1;
                    nameTrim = nameOrg.Substring(0, nameOrg.Length - 2);
                }
                else if (nameOrg.Substring(nameOrg.Length - 2) == "-2")
                {
                    iSide = 3;
                    nameTrim = nameOrg.Substring(0, nameOrg.Length - 2);
                }
                // Replace removes every "clm" in the name, not only a leading one, so
                // "clmInletTemp" becomes "InletTemp". The keys below are compared exactly and
                // case-sensitively.
                nameTrim = nameTrim.Replace("clm", "");
                var value_text = "";

                // 【注意这里必须保持clmHeatExchanger开始的各个clm就可以】，后续列都是统一规范
                if (nameTrim == "HeatExchanger")
                {
                    // The display name is built by GetHeatExchangerName from the high-pressure
                    // flag, plate type, channel type and both plate counts.
                    value_text = GetHeatExchangerName(tmpResultsItem.isHighPressFluid, PlateType, Channel2Size,
                                            NBrazedPlates_High,
                                            NBrazedPlates_Low);
                }
                else if (nameTrim == "Channel")
                {
                    // Combines the side 1 and side 2 channel counts with the channel type into one
                    // text.
                    value_text = GetResultsChannels(tmpResultsItem.Side1Channels,
                                                        tmpResultsItem.Side2Channels,
                                                        Channel2Size);
                }
                else if (nameTrim == "Margin")
                {
                    // Margin is formatted directly with FormatMargin and does not go through unit
                    // conversion.
                    value_text = tmpResultsItem.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
                }
                else if (nameTrim == "TotalArea")
                {
                    // Pattern shared by the unit branches: look up the chosen unit name for the
                    // quantity in UnitsSystemList, convert the base value into that unit with
                    // ConvertFromBase, then format it with the quantity's format string.
                    unitName = FormUnits.UnitsSystemList["Area"];
                    value_double = tmpResultsItem.HeatExchangerArea;
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatArea);
                }
                else if (nameTrim == "HTC(A/R)")
                {
                    // Puts two values in one cell, available first and required second, both in
                    // the same HTC unit and format. For example, values that convert to 2500 and
                    // 2300 show as "2500/2300" under a format with no decimals.
                    unitName = FormUnits.UnitsSystemList["HTC"];
                    value_double = tmpResultsItem.AvailableHeatTransferCoefficient;
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatHTC);
                    // value_double is reused for the second value, while value_text already holds
                    // the formatted first one.
                    value_double = tmpResultsItem.RequiredHeatTransferCoefficient;
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = string.Format("{0}/{1}", value_text, unitConvertedValue.ToString(FormUnits.FormatHTC));
                }
                else if (nameTrim == "HeatLoad")
                {
                    unitName = FormUnits.UnitsSystemList["Load"];
                    value_double = tmpResultsItem.HeatExchangerLoad;
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatLoad);
                }
                else if (nameTrim == "InletTemp")
                {
                    // A "-1" column reads the Side1 inlet temperature. A "-2" column or an
                    // unsuffixed one reads Side2.
                    unitName = FormUnits.UnitsSystemList["Temp"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.InletTempSide1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.InletTempSide2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatTemp);
                }
                else if (nameTrim == "DewTemp")
                {
                    // A "-1" column reads EvapDewTemp, and any other column reads CondDewTemp.
                    unitName = FormUnits.UnitsSystemList["Temp"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.EvapDewTemp;
                    }
                    else
                    {
                        value_double = tmpResultsItem.CondDewTemp;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatLoad);
                }
                else if (nameTrim == "SuperHeating")
                {
                    // SuperHeating and Subcooling ignore the side suffix and always read EvapShOut
                    // and CondScOut. They convert with the TempDiff unit instead of Temp.
                    unitName = FormUnits.UnitsSystemList["TempDiff"];
                    value_double = tmpResultsItem.EvapShOut;
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatLoad);
                }
                else if (nameTrim == "Subcooling")
                {
                    unitName = FormUnits.UnitsSystemList["TempDiff"];
                    value_double = tmpResultsItem.CondScOut;
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatLoad);
                }
                else if (nameTrim == "OutletTemp")
                {
                    unitName = FormUnits.UnitsSystemList["Temp"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.OutletTempSide1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.OutletTempSide2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatTemp);
                }
                else if (nameTrim == "MassFlowRate")
                {
                    unitName = FormUnits.UnitsSystemList["MassFlowRate"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.MassFlowSide1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.MassFlowSide2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatMassFlowRate);
                }
                else if (nameTrim == "LMTD")
                {
                    // LMTD has no side. It reads MTD and converts it with the TempDiff unit.
                    unitName = FormUnits.UnitsSystemList["TempDiff"];
                    value_double = tmpResultsItem.MTD;
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatTemp);
                }
                else if (nameTrim == "HeatFlux")
                {
                    unitName = FormUnits.UnitsSystemList["HeatFlux"];
                    value_double = tmpResultsItem.HeatFlux;
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatHeatFlux);
                }
                else if (nameTrim == "SatPressure")
                {
                    // Uses the same pairing as DewTemp: a "-1" column reads EvapDewPress, and any
                    // other column reads CondDewPress.
                    unitName = FormUnits.UnitsSystemList["Pressure"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.EvapDewPress;
                    }
                    else
                    {
                        value_double = tmpResultsItem.CondDewPress;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatHeatFlux);
                }
                else if (nameTrim == "TotalDP")
                {
                    // Total, port and channel pressure drops all use the PressureDrop unit and
                    // FormatPressure. A "-1" column picks the side 1 property, and any other
                    // column picks the side 2 one.
                    unitName = FormUnits.UnitsSystemList["PressureDrop"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.PressureDropSide1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.PressureDropSide2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatPressure);
                }
                else if (nameTrim == "PortDP")
                {
                    unitName = FormUnits.UnitsSystemList["PressureDrop"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.ConnectionPressureDrop1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.ConnectionPressureDrop2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatPressure);
                }
                else if (nameTrim == "PortVel")
                {
                    // Port and channel velocities share the Velocity unit and FormatVelocity and
                    // follow the same side rule.
                    unitName = FormUnits.UnitsSystemList["Velocity"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.PortVelocity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.PortVelocity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatVelocity);
                }
                else if (nameTrim == "ChannelDP")
                {
                    unitName = FormUnits.UnitsSystemList["PressureDrop"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.ChannelPressureDrop1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.ChannelPressureDrop2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatPressure);
                }
                else if (nameTrim == "ChannelVel")
                {
                    unitName = FormUnits.UnitsSystemList["Velocity"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.ChannelVelocity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.ChannelVelocity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatVelocity);
                }
                else if (nameTrim == "FilmCoeff")
                {
                    // The film coefficient uses the same HTC unit and format as the HTC(A/R)
                    // column, chosen per side.
                    unitName = FormUnits.UnitsSystemList["HTC"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.FilmHTC1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.FilmHTC2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatHTC);
                }
                else if (nameTrim == "RefTemp")
                {
                    // RefTemp and AveWallTemp are converted as absolute temperatures with the Temp
                    // unit, chosen per side.
                    unitName = FormUnits.UnitsSystemList["Temp"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.ReferTemp1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.ReferTemp2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatTemp);
                }
                else if (nameTrim == "AveWallTemp")
                {
                    unitName = FormUnits.UnitsSystemList["Temp"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.WallTempAve1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.WallTempAve2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatTemp);
                }
                else if (nameTrim == "LiqViscosity")
                {
                    // From here to LatentHeat each column is a per-side fluid property. The column
                    // key selects the liquid or vapor variant, and the suffix selects the side.
                    unitName = FormUnits.UnitsSystemList["Viscosity"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.LiquidViscosity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.LiquidViscosity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatViscosity);
                }
                else if (nameTrim == "VapViscosity")
                {
                    unitName = FormUnits.UnitsSystemList["Viscosity"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.VaporViscosity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.VaporViscosity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatViscosity);
                }
                else if (nameTrim == "LiqDensity")
                {
                    unitName = FormUnits.UnitsSystemList["Density"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.LiquidDensity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.LiquidDensity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatDensity);
                }
                else if (nameTrim == "VapDensity")
                {
                    unitName = FormUnits.UnitsSystemList["Density"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.VaporDensity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.VaporDensity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatDensity);
                }
                else if (nameTrim == "LiqCp")
                {
                    // Heat capacities convert with the SpecificHeatCapacity unit and
                    // FormatHeatCapacity.
                    unitName = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.LiquidHeatCapacity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.LiquidHeatCapacity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatHeatCapacity);
                }
                else if (nameTrim == "VapCp")
                {
                    unitName = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.VaporHeatCapacity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.VaporHeatCapacity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatHeatCapacity);
                }
                else if (nameTrim == "LiqThermCond")
                {
                    // Thermal conductivities convert with the ThermalConductivity unit for both
                    // the liquid and vapor keys.
                    unitName = FormUnits.UnitsSystemList["ThermalConductivity"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.LiquidThermalConductivity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.LiquidThermalConductivity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatThermalConductivity);
                }
                else if (nameTrim == "VapThermCond")
                {
                    unitName = FormUnits.UnitsSystemList["ThermalConductivity"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.VaporThermalConductivity1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.VaporThermalConductivity2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatThermalConductivity);
                }
                else if (nameTrim == "LatentHeat")
                {
                    // Latent heat converts with the SpecificEnergy unit and FormatLatenHeat.
                    unitName = FormUnits.UnitsSystemList["SpecificEnergy"];
                    if (iSide == 1)
                    {
                        value_double = tmpResultsItem.LatenHeat1;
                    }
                    else
                    {
                        value_double = tmpResultsItem.LatenHeat2;
                    }
                    unitConvertedValue = FormUnits.ConvertFromBase(value_double, unitName);
                    value_text = unitConvertedValue.ToString(FormUnits.FormatLatenHeat);
                }
                // Stores the formatted string, not the number, so the cell holds display text in
                // the user's units rather than the base value.
                dgvr.Cells[i].Value = value_text;
            }
        }

        // 冷凝器1开始

        private void mtbInTempCond_Enter(object sender, EventArgs e)
        {
            // Entering the box tints it light blue and selects all of its text, so the first
            // keystroke replaces the old value.
            mtbInTempCond.BackColor = Color.LightBlue;
            mtbInTempCond.SelectAll();
        }

        private void mtbQualityInCond_Enter(object sender, EventArgs e)
        {
            mtbQualityInCond.BackColor = Color.LightBlue;
            mtbQualityInCond.SelectAll();
        }

        private void mtbSubcoolCond_Enter(object sender, EventArgs e)
        {
            mtbSubcoolCond.BackColor = Color.LightBlue;
            mtbSubcoolCond.SelectAll();
        }

        private void mtbQualityOutCond_Enter(object sender, EventArgs e)
        {
            mtbQualityOutCond.BackColor = Color.LightBlue;
            mtbQualityOutCond.SelectAll();
        }

        private void mtbDewTempCond_Enter(object sender, EventArgs e)
        {
            mtbDewTempCond.BackColor = Color.LightBlue;
            mtbDewTempCond.SelectAll();
        }

        // 冷凝器1结束
        // 蒸发器1开始

        private void mtbLiqTempEvap_Enter(object sender, EventArgs e)
        {
            // The evaporator Enter handlers repeat the same highlight-and-select behavior for
            // their own boxes.
            mtbLiqTempEvap.BackColor = Color.LightBlue;
            mtbLiqTempEvap.SelectAll();
        }

        private void mtbQualityInEvap_Enter(object sender, EventArgs e)
        {
            mtbQualityInEvap.BackColor = Color.LightBlue;
            mtbQualityInEvap.SelectAll();
        }

        private void mtbSuperheatEvap_Enter(object sender, EventArgs e)
        {
            mtbSuperheatEvap.BackColor = Color.LightBlue;
            mtbSuperheatEvap.SelectAll();
        }

        private void mtbQualityOutEvap_Enter(object sender, EventArgs e)
        {
            mtbQualityOutEvap.BackColor = Color.LightBlue;
            mtbQualityOutEvap.SelectAll();
        }

        private void mtbDewTempEvap_Enter(object sender, EventArgs e)
        {
            mtbDewTempEvap.BackColor = Color.LightBlue;
            mtbDewTempEvap.SelectAll();
        }

        public override void UpdateFormHeatExchangerUILanguage()
        {
            // Base runs first, so the shared heat exchanger controls are relocalized before this
            // form's own controls.
            base.UpdateFormHeatExchangerUILanguage();

            // A ComponentResourceManager bound to this form's type reads its resources for the
            // current UI culture. ApplyResources sets each control's localizable properties from
            // entries keyed by the name passed, so each control's Name must match its resource
            // key.
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCascadeCondenser));
            resources.ApplyResources(panelInputs, panelInputs.Name);
            resources.ApplyResources(lblSide1, lblSide1.Name);
            resources.ApplyResources(lblSide2, lblSide2.Name);
            resources.ApplyResources(lblInlet, lblInlet.Name);
            resources.ApplyResources(lblOutlet, lblOutlet.Name);
            resources.ApplyResources(lblDewTemp, lblDewTemp.Name);
            resources.ApplyResources(comboBoxFlowRateSelection1, comboBoxFlowRateSelection1.Name);
            resources.ApplyResources(comboBoxFlowRateSelection2, comboBoxFlowRateSelection2.Name);
            resources.ApplyResources(lblFlowRate, lblFlowRate.Name);
            resources.ApplyResources(lblMaxPressDrop, lblMaxPressDrop.Name);
            resources.ApplyResources(lblPlateNumber, lblPlateNumber.Name);
            resources.ApplyResources(btnCalc, btnCalc.Name);
            // The four state combo boxes also get resources here. Their item lists are rebuilt
            // separately in UpdateInitialForm.
            resources.ApplyResources(this.cbInletStateCond, this.cbInletStateCond.Name);
            resources.ApplyResources(this.cbOutletStateCond, this.cbOutletStateCond.Name);
            resources.ApplyResources(this.cbInletStateEvap, this.cbInletStateEvap.Name);
            resources.ApplyResources(this.cbOutletStateEvap, this.cbOutletStateEvap.Name);
        }

        public override void UpdateInitialForm()
        {
            // Base runs first so shared setup is in place before this form's combo boxes are
            // refilled.
            base.UpdateInitialForm();

            // cbItemList is reused for all five combo boxes and is cleared after each one, so
            // every block starts from an empty list.
            var cbItemList = new List<string>();
            var sel = 0;
            // GetString looks up localized text by key. The two texts are added in a fixed order,
            // so indexes 0 and 1 keep their meaning in every language.
            var oneText = resHeat.GetString("FindCondEvapFlow");
            var twoText = resHeat.GetString("FindCondEvapTemp");
            cbItemList.Add(oneText);
            cbItemList.Add(twoText);
            // SelectedIndex is -1 when nothing is chosen, and in that case sel stays 0 and the
            // first item is selected. Restoring the saved index after the refill keeps the user's
            // choice while the texts change language. This works because each list here has
            // exactly two items.
            if (comboBoxPerformanceMode.SelectedIndex >= 0)
            {
                sel = comboBoxPerformanceMode.SelectedIndex;
            }
            comboBoxPerformanceMode.Items.Clear();
            AddComboBoxList(comboBoxPerformanceMode, cbItemList);
            // After Clear the index is -1, so setting it here changes the selection and raises
            // SelectedIndexChanged. Any handler attached to this combo box runs during a language
            // refresh.
            comboBoxPerformanceMode.SelectedIndex = sel;
            cbItemList.Clear();

            
            sel = 0;
            oneText = resHeat.GetString("InletTemp");
            twoText = resHeat.GetString("Qin");
            cbItemList.Add(oneText);
            cbItemList.Add(twoText);
            if (cbInletStateCond.SelectedIndex >= 0)
            {
                sel = cbInletStateCond.SelectedIndex;
            }
            cbInletStateCond.Items.Clear();
            AddComboBoxList(cbInletStateCond, cbItemList);
            cbInletStateCond.SelectedIndex = sel;
            cbItemList.Clear();

            sel = 0;
            oneText = resHeat.GetString("LiqTempVlv");
            cbItemList.Add(oneText);
            // twoText still holds the "Qin" text from the condenser block, so the evaporator inlet
            // list reuses it as its second item. Reordering these blocks would change which text
            // appears.
            cbItemList.Add(twoText);
            if (cbInletStateEvap.SelectedIndex >= 0)
            {
                sel = cbInletStateEvap.SelectedIndex;
            }
            cbInletStateEvap.Items.Clear();
            AddComboBoxList(cbInletStateEvap, cbItemList);
            cbInletStateEvap.SelectedIndex = sel;
            cbItemList.Clear();

            
            sel = 0;
            oneText = resHeat.GetString("Subcooling");
            twoText = resHeat.GetString("Qout");
            cbItemList.Add(oneText);
            cbItemList.Add(twoText);
            if (cbOutletStateCond.SelectedIndex >= 0)
            {
                sel = cbOutletStateCond.SelectedIndex;
            }
            cbOutletStateCond.Items.Clear();
            AddComboBoxList(cbOutletStateCond, cbItemList);
            cbOutletStateCond.SelectedIndex = sel;
            cbItemList.Clear();

            
            sel = 0;
            oneText = resHeat.GetString("SuperHeating");
            cbItemList.Add(oneText);
            // twoText still holds the "Qout" text from the condenser outlet block, so the
            // evaporator outlet list reuses it as its second item.
            cbItemList.Add(twoText);
            if (cbOutletStateEvap.SelectedIndex >= 0)
            {
                sel = cbOutletStateEvap.SelectedIndex;
            }
            cbOutletStateEvap.Items.Clear();
            AddComboBoxList(cbOutletStateEvap, cbItemList);
            cbOutletStateEvap.SelectedIndex = sel;
            cbItemList.Clear();
        }

        protected override void setDisableControl()
        {
            // Base disabling runs first, then this form switches off its own extra controls.
            base.setDisableControl();

            // Text boxes are disabled through DisableTextBox, while labels and combo boxes are
            // disabled by setting Enabled directly.
            DisableTextBox(this.mtbSide1FluidConcentration);
            this.lblSide1Concentration.Enabled = false;
            DisableTextBox(this.mtbSide2FluidConcentration);
            this.lblSide2Concentration.Enabled = false;

            this.cbPhaseSide1.Enabled = false;
            this.cbPhaseSide2.Enabled = false;
            DisableTextBox(this.mtbGasPressure1);
            this.lblGasPressure1Unit.Enabled = false;
            DisableTextBox(this.mtbGasPressure2);
            this.lblGasPressure2Unit.Enabled = false;
            DisableTextBox(this.mtbTs1);
            this.lblTs1Unit.Enabled = false;
            DisableTextBox(this.mtbTs2);
            this.lblTs2Unit.Enabled = false;

            // Disabling a group box also disables every control inside it, so its children cannot
            // be edited even when their own Enabled is true.
            this.groupBoxSide1.Enabled = false;
            this.groupBoxSide2.Enabled = false;
        }

        private void FormCascadeCondenser_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call. Designer components are released
            // then and not when running from a finalizer, and the null check covers forms that
            // created no components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases so the form's own handle and resources are released.
            base.Dispose(disposing);
        }
    }
}
