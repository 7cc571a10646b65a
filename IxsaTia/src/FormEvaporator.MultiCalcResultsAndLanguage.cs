/*
 * Fills one row of a results grid from one evaporator calculation result, and refreshes the
 * evaporator form's localized text, combo box entries and disabled inputs. SetMultiCalcResultValue
 * reads each column's name from a start column onward. From the name it picks a result field and a
 * side, converts the value from its base unit into the unit currently selected in FormUnits, and
 * writes formatted text into the cell. UpdateFormHeatExchangerUILanguage, UpdateInitialForm and
 * setDisableControl each run the base class version first and then apply the evaporator's own
 * changes, so their settings are the last applied to those controls. The Enter handlers highlight
 * a text box and select its contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CalculationLibrary;

namespace IxsaTia
{
    /// <summary>
    /// 蒸发器窗体
    /// </summary>
    public partial class FormEvaporator : FormHeatExchanger
    {

       
        /// <summary>
        /// 设置多组工况计算结果的界面显示
        /// </summary>
        private void SetMultiCalcResultValue(DataGridView dgv, DataGridViewRow dgvr, int clmBegin, EvaporatorResults tmpResultsItem)
        {
            // Each column from clmBegin to the last column is handled the same way: the column
            // name is decoded into a quantity key and a side, the matching field of tmpResultsItem
            // is read and converted if it has a unit, and the formatted text goes into the cell
            // with the same index.
            string tmpPlateType = tmpResultsItem.PlateType;
            string tmpChannelType = tmpResultsItem.ChannelType;
            int tmpSide1PassNumber = tmpResultsItem.Side1PassNumber;

            // Both plate counts are used only by GetHeatExchangerName for the "HeatExchanger"
            // column.
            int tmpPlateNumber = tmpResultsItem.PlateNumber;
            int tmpPlateNumber2 = tmpResultsItem.PlateNumber2;
            // Holds the unit-system entry looked up per quantity; it is reassigned before each
            // conversion that uses it.
            string tmpUnitsSystem = "";

            // tmpCalcResult holds the raw base-unit value and tmpDisplayed holds its converted
            // value. Both keep their values from earlier columns, but every branch that reads them
            // assigns them first.
            double tmpCalcResult = 0, tmpDisplayed = 0;


            // Cells are addressed with the column index i, so dgvr must have the same column
            // layout as dgv. Columns before clmBegin are never written.
            for (int i = clmBegin; i < dgv.Columns.Count; i++)
            {
                string tmpClmName = dgv.Columns[i].Name;    // 列的名称

                // Column names are expected to look like "clm" + quantity key + optional "-1"/"-2"
                // side suffix.
                string tmpCustomType = tmpClmName;          // 自定义的单位系统后缀, 默认为2

                // Only flag 1 selects a Side1 field below. Flag 2 (no suffix) and flag 3 ("-2")
                // both select the Side2 field, and single-value quantities ignore the flag.
                int tmpHalfFlag = 2;                        // 半流程标志
                // The last two characters are taken unconditionally, so every column name from
                // clmBegin onward must have at least two characters or Substring throws. Example:
                // "clmInletTemp-1" gives flag 1 and "clmInletTemp"; "clmMargin" keeps flag 2 and
                // its full name.
                if (tmpClmName.Substring(tmpClmName.Length - 2) == "-1")
                {
                    tmpHalfFlag = 1;
                    tmpCustomType = tmpClmName.Substring(0, tmpClmName.Length - 2);
                }
                else if (tmpClmName.Substring(tmpClmName.Length - 2) == "-2")
                {
                    tmpHalfFlag = 3;
                    tmpCustomType = tmpClmName.Substring(0, tmpClmName.Length - 2);
                }

                // Replace removes every occurrence of "clm", not only the leading one, so
                // "clmInletTemp" becomes the key "InletTemp" that the branches below compare
                // against (case-sensitive).
                tmpCustomType = tmpCustomType.Replace("clm", "");

                // If the key matches no branch, this empty string is written, which clears
                // anything the cell showed before.
                string tmpText = "";

                if (tmpCustomType == "HeatExchanger")
                {
                    // The heat exchanger name and the channel layout are text built by shared
                    // helpers, so these two columns need no unit conversion.
                    tmpText = GetHeatExchangerName(tmpResultsItem.isHighPressFluid, tmpPlateType, tmpChannelType, tmpPlateNumber, tmpPlateNumber2);
                }
                else if (tmpCustomType == "Channel")
                {
                    tmpText = GetResultsChannels(tmpResultsItem.Side1Channels, tmpResultsItem.Side2Channels, tmpChannelType);
                }
                else if (tmpCustomType == "Margin")
                {
                    // The margin is formatted as stored, with no unit conversion.
                    tmpCalcResult = tmpResultsItem.HeatExchangerMargin;
                    tmpText = tmpCalcResult.ToString(FormUnits.FormatMargin);
                }
                else if (tmpCustomType == "TotalArea")
                {
                    // Each quantity looks up its currently selected unit system by key, converts
                    // the stored base-unit value with ConvertFromBase, and then formats it with
                    // that quantity's format string. The other converted branches follow the same
                    // three steps.
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Area"];
                    tmpCalcResult = tmpResultsItem.HeatExchangerArea;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatArea);
                }
                else if (tmpCustomType == "HTC(A/R)")
                {
                    // The available and required coefficients share one unit and are shown in a
                    // single cell as "available/required". For example, displayed values a and r
                    // give the text "a/r".
                    tmpUnitsSystem = FormUnits.UnitsSystemList["HTC"];
                    tmpCalcResult = tmpResultsItem.AvailableHeatTransferCoefficient;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatHTC);

                    tmpCalcResult = tmpResultsItem.RequiredHeatTransferCoefficient;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = string.Format("{0}/{1}", tmpText, tmpDisplayed.ToString(FormUnits.FormatHTC));
                }
                else if (tmpCustomType == "HeatLoad")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Load"];
                    tmpCalcResult = tmpResultsItem.HeatExchangerLoad;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatLoad);
                }
                else if (tmpCustomType == "InletTemp")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Temp"];
                    // A "-1" column shows the side 1 inlet temperature. A column with no suffix or
                    // with "-2" shows side 2.
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.InletTempSide1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.InletTempSide2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatTemp);
                }
                else if (tmpCustomType == "EvapTemp")
                {
                    // Evaporating temperature is converted with the Temp unit, superheat with the
                    // TempDiff unit, and both are formatted with FormatLoad, so they show the
                    // load's number of decimals.
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Temp"];
                    // The evaporating temperature is a single value, so a side suffix on the
                    // column name does not change it.
                    tmpCalcResult = tmpResultsItem.TempEvap;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatLoad);
                }
                else if (tmpCustomType == "SuperHeating")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["TempDiff"];
                    // Superheat is a temperature difference, so it goes through the "TempDiff"
                    // unit, as LMTD does below.
                    tmpCalcResult = tmpResultsItem.dTsh;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatLoad);
                }
                else if (tmpCustomType == "OutletTemp")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Temp"];
                    // The outlet temperature follows the same side rule as the inlet temperature.
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.OutletTempSide1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.OutletTempSide2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatTemp);
                }
                else if (tmpCustomType == "MassFlowRate")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["MassFlowRate"];
                    // Mass flow is converted with the "MassFlowRate" unit and shown per side.
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.MassFlowSide1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.MassFlowSide2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatMassFlowRate);
                }
                else if (tmpCustomType == "LMTD")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["TempDiff"];
                    // MTD is converted as a temperature difference but shown with the temperature
                    // format.
                    tmpCalcResult = tmpResultsItem.MTD;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatTemp);
                }
                else if (tmpCustomType == "HeatFlux")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["HeatFlux"];
                    // Heat flux is a single value for the whole exchanger, so the side flag is not
                    // consulted.
                    tmpCalcResult = tmpResultsItem.HeatFlux;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatHeatFlux);
                }
                else if (tmpCustomType == "EvapPressure")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Pressure"];
                    // The evaporating pressure is converted with the general "Pressure" unit,
                    // while the drop columns below use "PressureDrop".
                    tmpCalcResult = tmpResultsItem.PEvap;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatHeatFlux);
                }
                else if (tmpCustomType == "TotalDP")
                {
                    // Total, port and channel pressure drops all use the "PressureDrop" unit and
                    // the pressure format. A "-1" column shows side 1 and any other column shows
                    // side 2.
                    tmpUnitsSystem = FormUnits.UnitsSystemList["PressureDrop"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.PressureDropSide1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.PressureDropSide2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatPressure);
                }
                else if (tmpCustomType == "PortDP")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["PressureDrop"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.ConnectionPressureDrop1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.ConnectionPressureDrop2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatPressure);
                }
                else if (tmpCustomType == "PortVel")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Velocity"];
                    if (tmpHalfFlag == 1)
                    {
                        // For side 1 the cell holds two velocities: the inlet value from
                        // PortRefinVelocity and the outlet value from PortVelocity1, each followed
                        // by localized Inlet/Outlet text. The result looks like
                        // "vIn(Inlet)/vOut(Outlet)". Side 2 shows a single plain value.
                        tmpCalcResult = tmpResultsItem.PortRefinVelocity;
                        tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                        tmpText = string.Format("{0}({1})/", tmpDisplayed.ToString(FormUnits.FormatVelocity), resHeat.GetString("Inlet"));

                        tmpCalcResult = tmpResultsItem.PortVelocity1;
                        tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                        tmpText = string.Format("{0}{1}({2})", tmpText, tmpDisplayed.ToString(FormUnits.FormatVelocity), resHeat.GetString("Outlet"));
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.PortVelocity2;
                        tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                        tmpText = tmpDisplayed.ToString(FormUnits.FormatVelocity);
                    }
                }
                else if (tmpCustomType == "ChannelDP")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["PressureDrop"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.ChannelPressureDrop1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.ChannelPressureDrop2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatPressure);
                }
                else if (tmpCustomType == "ChannelVel")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Velocity"];
                    if (tmpHalfFlag == 1)
                    {
                        // Channel velocities are converted with the same "Velocity" unit as port
                        // velocities.
                        tmpCalcResult = tmpResultsItem.ChannelVelocity1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.ChannelVelocity2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatVelocity);
                }
                else if (tmpCustomType == "DistributorDP")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["PressureDrop"];
                    // The distributor pressure drop is one value, so every DistributorDP column
                    // shows the same number whatever its suffix.
                    tmpCalcResult = tmpResultsItem.dpRefdis;
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatPressure);
                }
                else if (tmpCustomType == "ReyNumber")
                {
                    // The Reynolds number has no unit, so it is only formatted and never passed
                    // through ConvertFromBase.
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.Re1;
                        tmpText = tmpCalcResult.ToString(FormUnits.FormatRe);
                    }
                    else
                    {
                        tmpText = tmpResultsItem.Re2.ToString(FormUnits.FormatRe);
                    }
                }
                else if (tmpCustomType == "FilmCoeff")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["HTC"];
                    if (tmpHalfFlag == 1)
                    {
                        // Film coefficients share the "HTC" unit and format with the overall
                        // coefficients above.
                        tmpCalcResult = tmpResultsItem.FilmHTC1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.FilmHTC2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatHTC);
                }
                else if (tmpCustomType == "RefTemp")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Temp"];
                    if (tmpHalfFlag == 1)
                    {
                        // Reference and average wall temperatures use the "Temp" unit and follow
                        // the "-1" rule for side 1.
                        tmpCalcResult = tmpResultsItem.ReferTemp1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.ReferTemp2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatTemp);
                }
                else if (tmpCustomType == "AveWallTemp")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Temp"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.WallTempAve1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.WallTempAve2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatTemp);
                }
                else if (tmpCustomType == "LiqViscosity")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Viscosity"];
                    if (tmpHalfFlag == 1)
                    {
                        // The fluid property columns from here to the end (viscosity, density,
                        // heat capacity, conductivity, latent heat) each come as liquid/vapor
                        // pairs or per-side values, chosen by the same "-1" rule.
                        tmpCalcResult = tmpResultsItem.LiquidViscosity1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.LiquidViscosity2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatViscosity);
                }
                else if (tmpCustomType == "VapViscosity")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Viscosity"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.VaporViscosity1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.VaporViscosity2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatViscosity);
                }
                else if (tmpCustomType == "LiqDensity")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Density"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.LiquidDensity1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.LiquidDensity2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatDensity);
                }
                else if (tmpCustomType == "VapDensity")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["Density"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.VaporDensity1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.VaporDensity2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatDensity);
                }
                else if (tmpCustomType == "LiqCp")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.LiquidHeatCapacity1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.LiquidHeatCapacity2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatHeatCapacity);
                }
                else if (tmpCustomType == "VapCp")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.VaporHeatCapacity1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.VaporHeatCapacity2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatHeatCapacity);
                }
                else if (tmpCustomType == "LiqThermCond")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["ThermalConductivity"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.LiquidThermalConductivity1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.LiquidThermalConductivity2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatThermalConductivity);
                }
                else if (tmpCustomType == "VapThermCond")
                {
                    tmpUnitsSystem = FormUnits.UnitsSystemList["ThermalConductivity"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.VaporThermalConductivity1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.VaporThermalConductivity2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatThermalConductivity);
                }
                else if (tmpCustomType == "LatentHeat")
                {
                    // Latent heat is converted with the "SpecificEnergy" unit.
                    tmpUnitsSystem = FormUnits.UnitsSystemList["SpecificEnergy"];
                    if (tmpHalfFlag == 1)
                    {
                        tmpCalcResult = tmpResultsItem.LatenHeat1;
                    }
                    else
                    {
                        tmpCalcResult = tmpResultsItem.LatenHeat2;
                    }
                    tmpDisplayed = FormUnits.ConvertFromBase(tmpCalcResult, tmpUnitsSystem);
                    tmpText = tmpDisplayed.ToString(FormUnits.FormatLatenHeat);
                }

                // Every column in the range gets a value, including unmatched ones, which receive
                // the empty text.
                dgvr.Cells[i].Value = tmpText;
            }        
        }

        #region Initializing

        private void mtbInletTemp_Enter(object sender, System.EventArgs e)
        {
            // Highlights the box and selects all its text, so typing replaces the whole value
            // instead of inserting into it. These handlers do not restore the colour.
            mtbInletTemp.BackColor = Color.LightBlue;
            mtbInletTemp.SelectAll();
        }

        private void mtbOutletTemp_Enter(object sender, System.EventArgs e)
        {
            // Same highlight-and-select behaviour as the inlet temperature box.
            mtbOutletTemp.BackColor = Color.LightBlue;
            mtbOutletTemp.SelectAll();
        }

        private void mtbCondTemp_Enter(object sender, System.EventArgs e)
        {
            // Same highlight-and-select behaviour as the inlet temperature box.
            mtbCondTemp.BackColor = Color.LightBlue;
            mtbCondTemp.SelectAll();
        }

        private void mtbQualityIn_Enter(object sender, System.EventArgs e)
        {
            // Same highlight-and-select behaviour for the inlet quality input.
            mtbQualityIn.BackColor = Color.LightBlue;
            mtbQualityIn.SelectAll();
        }

        private void mtbEvapTemp_Enter(object sender, System.EventArgs e)
        {
            // Same highlight-and-select behaviour for the evaporating temperature input.
            mtbEvapTemp.BackColor = Color.LightBlue;
            mtbEvapTemp.SelectAll();
        }

        private void mtbSuperheat_Enter(object sender, System.EventArgs e)
        {
            // Same highlight-and-select behaviour for the superheat input.
            mtbSuperheat.BackColor = Color.LightBlue;
            mtbSuperheat.SelectAll();
        }

        private void mtbQualityOut_Enter(object sender, System.EventArgs e)
        {
            // Same highlight-and-select behaviour for the outlet quality input.
            mtbQualityOut.BackColor = Color.LightBlue;
            mtbQualityOut.SelectAll();
        }
        #endregion
        #region FormUnitesMode

        /// <summary>
        /// 前端控件加语言本地化
        /// </summary>
        public override void UpdateFormHeatExchangerUILanguage()
        {
            // The base class runs first, so the resources applied below are the last values set on
            // these controls.
            base.UpdateFormHeatExchangerUILanguage();

            //加载语言资源
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEvaporator));

            #region GroupBox

            //输入参数第一组参数
            resources.ApplyResources(this.panelInputs, this.panelInputs.Name);
            //第一列
            resources.ApplyResources(this.lblSide1, this.lblSide1.Name);
            //第三列
            resources.ApplyResources(this.lblSide2, this.lblSide2.Name);

            #endregion

            #region Label

            //第一行
            resources.ApplyResources(this.lblInletTemp, this.lblInletTemp.Name);

            //第二行
            resources.ApplyResources(this.lblOutletTemp, this.lblOutletTemp.Name);

            // ApplyResources looks up the entries stored under the control's Name for the current
            // UI culture and assigns the localized properties found there, such as Text.
            resources.ApplyResources(this.lblEvapTemp, this.lblEvapTemp.Name);

            #endregion

            #region ComboBox

            // Only properties stored in the resources under these names are reapplied. The
            // performance-mode and state lists themselves are rebuilt in UpdateInitialForm.
            resources.ApplyResources(this.comboBoxFlowRateSelection1, this.comboBoxFlowRateSelection1.Name);
            resources.ApplyResources(this.comboBoxFlowRateSelection2, this.comboBoxFlowRateSelection2.Name);
            resources.ApplyResources(this.lblFlowRate, this.lblFlowRate.Name);

            #endregion

            #region Button

            // The maximum pressure drop label is localized here along with the other labels.
            resources.ApplyResources(this.lblMaxPressDrop, this.lblMaxPressDrop.Name);

            #endregion

            // The plate number label and the calculate button are refreshed last, after the
            // grouped controls.
            resources.ApplyResources(this.lblPlateNumber, this.lblPlateNumber.Name);

            // The calculate button's localized text comes from the same resource set as the
            // labels.
            resources.ApplyResources(this.btnCalc, this.btnCalc.Name);

        }

        public override void UpdateInitialForm()
        {
            // The base class runs first, so the evaporator's combo box lists below replace any it
            // set up on the same boxes.
            base.UpdateInitialForm();

            //组合框选择性能模式
            List<String> comboBoxPerformModeItems = new List<string>();

            // Falls back to index 0 when nothing is selected yet (SelectedIndex is -1).
            int currentSelectedIndex = 0;
            // Mode entries are localized strings, so rebuilding them after a language change shows
            // the same modes in the new language.
            string strMode1 = resHeat.GetString("FindEvapLiquidFlow");

            //获取模式2
            string strMode2 = resHeat.GetString("FindEvapLiquidTemp");

            comboBoxPerformModeItems.Add(strMode1);
            comboBoxPerformModeItems.Add(strMode2);

            // The selection must be read before Items.Clear, because clearing the items also drops
            // the selection. The rebuilt list has the same two entries in the same order, so the
            // saved index points to the same mode in the new language.
            if (comboBoxPerformanceMode.SelectedIndex >= 0)
            {
                currentSelectedIndex = comboBoxPerformanceMode.SelectedIndex;
            }

            comboBoxPerformanceMode.Items.Clear();
            // AddComboBoxList fills the box from the list. The saved index is restored only after
            // the box has items again.
            AddComboBoxList(comboBoxPerformanceMode, comboBoxPerformModeItems);
            comboBoxPerformanceMode.SelectedIndex = currentSelectedIndex;
            // The same list object is reused for each box, so it is emptied after every fill to
            // keep the next box from getting earlier entries.
            comboBoxPerformModeItems.Clear();


            //相态选择
            string tmpLiquid = resHeat.GetString("Liquid");
            // Side 2 gets a single "Liquid" entry, is set to it and locked, so no other phase can
            // be chosen there.
            comboBoxPerformModeItems.Add(tmpLiquid);

            cbPhaseSide2.Items.Clear();
            AddComboBoxList(cbPhaseSide2, comboBoxPerformModeItems);
            cbPhaseSide2.SelectedIndex = 0;
            // Disabling after selecting keeps the Liquid choice visible but not editable.
            cbPhaseSide2.Enabled = false;
            comboBoxPerformModeItems.Clear();


            //相态Inlet选择
            currentSelectedIndex = 0;
            // The inlet-state box is rebuilt the same way as the mode box. The saved index is
            // reset to 0 first, so a selection from the previous box is not carried over.
            string strMode3 = resHeat.GetString("LiqTempVlv");
            string strMode4 = resHeat.GetString("Qin");
            comboBoxPerformModeItems.Add(strMode3);
            comboBoxPerformModeItems.Add(strMode4);
            // An inlet-state selection of 0 or 1 stays valid because the rebuilt list again has
            // exactly two entries.
            if (cbInletState.SelectedIndex >= 0)
            {
                currentSelectedIndex = cbInletState.SelectedIndex;
            }
            cbInletState.Items.Clear();
            AddComboBoxList(cbInletState, comboBoxPerformModeItems);
            cbInletState.SelectedIndex = currentSelectedIndex;
            comboBoxPerformModeItems.Clear();


            //相态Outlet选择
            currentSelectedIndex = 0;
            // The outlet state is listed with superheating first and outlet quality second, so
            // index 0 selects superheating.
            string strMode5 = resHeat.GetString("SuperHeating");
            string strMode6 = resHeat.GetString("Qout");
            comboBoxPerformModeItems.Add(strMode5);
            comboBoxPerformModeItems.Add(strMode6);
            if (cbOutletState.SelectedIndex >= 0)
            {
                // The current outlet-state choice is kept across rebuilds in the same way.
                currentSelectedIndex = cbOutletState.SelectedIndex;
            }
            cbOutletState.Items.Clear();
            AddComboBoxList(cbOutletState, comboBoxPerformModeItems);
            cbOutletState.SelectedIndex = currentSelectedIndex;
            comboBoxPerformModeItems.Clear();

        }

        #endregion

        #region FormStatus

        /// <summary>
        /// 设置不需要的控件禁用
        /// </summary>
        protected override void setDisableControl()
        {
            // The base class disables its own controls first; the lines below disable further
            // inputs that this form does not use.
            base.setDisableControl();

            #region 第一组

            //第三行
            DisableTextBox(mtbSide1FluidConcentration);
            // The side 1 concentration input and its label are disabled together.
            lblSide1Concentration.Enabled = false;

            // Clearing the items leaves the side 1 phase box with no choices, in addition to being
            // disabled.
            cbPhaseSide1.Items.Clear();
            cbPhaseSide1.Enabled = false;

            // The side 1 gas pressure input and its unit label are disabled as a pair.
            DisableTextBox(mtbGasPressure1);
            lblGasPressure1Unit.Enabled = false;

            //第五行
            DisableTextBox(mtbTs2);
            lblTs1Unit.Enabled = false;

            // Disabling the group box also makes every child control inside it unusable, whatever
            // each child's own Enabled value is.
            groupBoxSide1.Enabled = false;
            #endregion

            #region 第二组
            //第二行
            DisableTextBox(mtbGasPressure2);
            // The side 2 gas pressure input and its unit label are disabled as a pair.
            lblGasPressure2Unit.Enabled = false;

            //第五行
            DisableTextBox(mtbTs2);
            // The side 2 unit label is disabled alongside the text box call above it.
            lblTs2Unit.Enabled = false;
            #endregion
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit Dispose
            // (disposing is true) and only if it was created. The base call then releases the
            // form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
