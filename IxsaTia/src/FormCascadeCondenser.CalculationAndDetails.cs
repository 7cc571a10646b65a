/*
 * Runs the cascade condenser calculation in the mode chosen in its inputs and shows one result as
 * a table on the details tab. RunCalculationEngine lets the base class run first, then asks
 * CascadeCondenserObj for a design, rating or performance calculation and copies its OutputsList
 * into HeatExchangerResultsList. UpdateTabControlDetails also calls its base first, then reads the
 * row picked in DataGridViewSelection and SelectedResult and writes rows into DataGridViewDetails.
 * Each row's label comes from resHeat, its unit from FormUnits.UnitsSystemList, and its values
 * from FormUnits.ConvertFromBase with a FormUnits format string. Column 2 holds the evaporator
 * side, column 4 the condenser side, and column 3 values that belong to the whole exchanger.
 */
using System;
using System.Windows.Forms; 
using System.Drawing;
using System.Data;
using CalculationLibrary; 

namespace IxsaTia
{
    public partial class FormCascadeCondenser : FormHeatExchanger
    {
        #region Calculation
        /// <summary>
        /// Calls the base engine first, then runs the calculation that matches CalcMode, and
        /// appends what the calculator produced to HeatExchangerResultsList. maxResultNum is passed
        /// on only in design mode; rating and performance calls take no limit.
        /// </summary>
        protected override void RunCalculationEngine(int maxResultNum)
        {
            //update calculation according to different type
            base.RunCalculationEngine(maxResultNum);
            // There is no default branch, so any other CalcMode value runs no cascade calculation
            // here. OutputsList is still copied below.
            switch (CascadeCondenserObj.Inputs.CalcMode)
            {
                case CalculationLibrary.CalculationMode.DesignMode:
                    CascadeCondenserObj.DesignCalc(maxResultNum);
                    break;
                case CalculationLibrary.CalculationMode.RatingMode:
                    CascadeCondenserObj.RatingCalc();
                    break;

                case CalculationLibrary.CalculationMode.PerformanceMode:
                    CascadeCondenserObj.PerformanceCalc();
                    break;
            }
            // The count is read once into i before the loop starts, and n runs from 0 to i - 1.
            // Entries are appended in OutputsList order, after anything already in
            // HeatExchangerResultsList. With three outputs, n takes the values 0, 1 and 2.
            for (int i = CascadeCondenserObj.OutputsList.Count, n = 0; n < i; n++)
            {
                HeatExchangerResultsList.Add(CascadeCondenserObj.OutputsList[n]);
            }

        }

        #endregion

        #region Update control
        /// <summary>
        /// After the base update, builds the details table for the selected result one row at a
        /// time. Row indices are counted by hand in i, so every Rows.Add must be matched by exactly
        /// one i++ for values to land in the row just added. The counting assumes the grid holds no
        /// rows before the first Add below.
        /// </summary>
        protected override void UpdateTabControlDetails(bool showWarning)
        {
            base.UpdateTabControlDetails(showWarning);

             // If the name cell of the selected row is empty, only the base update is shown and no
             // detail rows are added.
             if (DataGridViewSelection.SelectedRows[0].Cells[1].Value == null)
                return;

            // These three working variables are reused by every row. resulunits is often carried
            // over: a row that does not set it uses the unit left by the row above it. Moving or
            // removing a row that sets the unit changes the unit of the rows that follow it.
            double resultvalue = 0;
            double convertvalue = 0;
            String resulunits = "";

            // SelectedResult must be a CascadeCondenserResults; any other type makes this cast
            // throw InvalidCastException.
            CascadeCondenserResults result = (CascadeCondenserResults)SelectedResult;

            // One bold font is used for the title row and both section header rows.
            Font myFont = new Font("Tahoma", 9, FontStyle.Bold);

            // Row 0 stays blank as a top spacer, and i starts on it.
            DataGridViewDetails.Rows.Add();

            int i = 0;

            DataGridViewDetails.Rows.Add();
            i++;
            // Title row with the exchanger name taken from column 1 of the selected row, and, in
            // column 3, the unit number followed by the connection mode in brackets.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("HeatExchanger");
            DataGridViewDetails.Rows[i].Cells[1].Value = DataGridViewSelection.SelectedRows[0].Cells[1].Value;
            DataGridViewDetails.Rows[i].Cells[2].Value = resHeat.GetString("Units");
            DataGridViewDetails.Rows[i].Cells[3].Value = result.UnitNumber + " (" + cbUnitsConnectionMode.SelectedItem.ToString() + ")";
            DataGridViewDetails.Rows[i].Cells[0].Style.Font = myFont;
            DataGridViewDetails.Rows[i].Cells[1].Style.Font = myFont;
            DataGridViewDetails.Rows[i].Cells[2].Style.Font = myFont;
            DataGridViewDetails.Rows[i].Cells[3].Style.Font = myFont;

            // A blank spacer row, then the header of the calculation parameters section. Its
            // column headers match the data layout: evaporator side in column 2, condenser side in
            // column 4.
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("CalcParameters");
            DataGridViewDetails.Rows[i].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[i].Cells[2].Value = resHeat.GetString("EvapSide");
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            DataGridViewDetails.Rows[i].Cells[4].Value = resHeat.GetString("CondSide");
            DataGridViewDetails.Rows[i].Cells[0].Style.Font = myFont;
            DataGridViewDetails.Rows[i].Cells[1].Style.Font = myFont;
            DataGridViewDetails.Rows[i].Cells[2].Style.Font = myFont;
            // Column 3 of the header is empty, so it gets no bold font.
            DataGridViewDetails.Rows[i].Cells[4].Style.Font = myFont;

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("InletTemp");
            // Sets the temperature unit. The dew temperature row below reuses it without setting
            // it again.
            resulunits = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.InletTempSide1;
            // ConvertFromBase turns the stored base value into the display unit named by
            // resulunits. The same conversion is used for side 2 in column 4.
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.InletTempSide2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            i++;
            // Evaporator and condenser dew temperatures sit in the same row, each on its own side.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("DewTemp");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.EvapDewTemp;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.CondDewTemp;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatTemp);

            // In performance mode, when the result message contains "Exceeding" and the condenser
            // dew temperature box is empty, the evaporator dew temperature cell is coloured red.
            // The full message is shown as its tooltip.
            if (rdbPerformance.Checked && result.Message.Contains("Exceeding")  && mtbDewTempCond.Text=="")
            {
                DataGridViewDetails[2, i].Style.ForeColor = Color.Red;
                DataGridViewDetails[2, i].ToolTipText = result.Message;
            }

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("SuperHeating");
            // Switches to the temperature difference unit. The subcooling row reuses it.
            resulunits = FormUnits.UnitsSystemList["TempDiff"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            // Superheating is shown only for the evaporator side, so columns 3 and 4 stay empty.
            resultvalue = result.EvapShOut;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            DataGridViewDetails.Rows[i].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("Subcooling");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            // Subcooling is shown only for the condenser side, in column 4, and column 2 stays
            // empty.
            resultvalue = result.CondScOut;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("OutletTemp");
            // The unit must be reset to Temp here, because the two rows above left resulunits set
            // to TempDiff.
            resulunits = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.OutletTempSide1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.OutletTempSide2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate");
            resulunits = FormUnits.UnitsSystemList["MassFlowRate"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;

            // When the side 1 selector is at index 0, the flow box is not empty, and its text is
            // not drawn in resultTextBoxForeColor, the typed number is shown as it is. No unit
            // conversion is applied, because the text is taken to be in display units already. In
            // every other case the calculated side 1 mass flow is converted from base units.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0 && this.mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)    // 0: mass flow rate is aiming
            {
                convertvalue = strHelp.stringConverttoDouble(this.mtbFlowSide1.Text);
            }
            else
            {
                resultvalue = result.MassFlowSide1;
                convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            }

            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatMassFlowRate);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";

            // The same choice is made for the condenser side, using the side 2 selector and text
            // box.
            if (comboBoxFlowRateSelection2.SelectedIndex == 0 && this.mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                convertvalue = strHelp.stringConverttoDouble(this.mtbFlowSide2.Text);
            }
            else
            {
                resultvalue = result.MassFlowSide2;
                convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            }

            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatMassFlowRate);

            // The volumetric flow row is added only when at least one side has a positive value. A
            // side whose value is zero or negative gets an empty cell. Example: side 1 = 0 and
            // side 2 = 0.002 gives a row with column 2 blank and column 4 filled. If both are
            // zero, the row is left out entirely and the rows below move up by one.
            if (result.VolumetricFlowSide1 > 0 || result.VolumetricFlowSide2 > 0)
            {
                DataGridViewDetails.Rows.Add();
                i++;
                DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate");
                resulunits = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;

                if (result.VolumetricFlowSide1 > 0)
                {
                    resultvalue = result.VolumetricFlowSide1;
                    convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
                    DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatVolumetricFlowRate);
                }
                else
                {
                    DataGridViewDetails.Rows[i].Cells[2].Value = "";
                }

                DataGridViewDetails.Rows[i].Cells[3].Value = "";

                if (result.VolumetricFlowSide2 > 0)
                {
                    resultvalue = result.VolumetricFlowSide2;
                    convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
                    DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatVolumetricFlowRate);
                }
                else
                {
                    DataGridViewDetails.Rows[i].Cells[4].Value = "";
                }
            }

            DataGridViewDetails.Rows.Add();
            i++;
            // Heat load is one value for the whole exchanger, so it goes in the middle column 3
            // and both side cells stay empty.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("HeatLoad");
            resulunits = FormUnits.UnitsSystemList["Load"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            resultvalue = result.HeatExchangerLoad;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[3].Value = convertvalue.ToString(FormUnits.FormatLoad);
            DataGridViewDetails.Rows[i].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            i++;
            // LMTD is placed in column 3 like the heat load, using the temperature difference unit
            // and the FormatNTU format string.
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("LMTD");
            resulunits = FormUnits.UnitsSystemList["TempDiff"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            resultvalue = result.MTD;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[3].Value = convertvalue.ToString(FormUnits.FormatNTU);
            DataGridViewDetails.Rows[i].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("HeatFlux");
            resulunits = FormUnits.UnitsSystemList["HeatFlux"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            DataGridViewDetails.Rows[i].Cells[2].Value = "";
            resultvalue = result.HeatFlux;
            // Heat flux is converted to the display unit before the check below, so the threshold
            // is converted to the same unit for the comparison.
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);


            // The limit of 20000 is given in base units. A heat flux above it turns the cell red
            // and adds the warningHeatflux tooltip, unless PlateType contains "B3". Example: a
            // base flux of 25000 is marked, while 15000, or 25000 on a B3 plate type, is not. The
            // style is set before the value, and this order has no effect on the result.
            if (convertvalue > FormUnits.ConvertFromBase(20000, resulunits) && !(result.PlateType.Contains("B3")))
            {
                DataGridViewDetails[3, i].Style.ForeColor = Color.Red;
                DataGridViewDetails[3, i].ToolTipText = resHeat.GetString("warningHeatflux");
            }

            DataGridViewDetails.Rows[i].Cells[3].Value = convertvalue.ToString(FormUnits.FormatHeatFlux);
            DataGridViewDetails.Rows[i].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            i++;
            // The label is the saturation pressure text with "Abs." put in front of it. The row
            // shows evaporator and condenser dew pressures.
            DataGridViewDetails.Rows[i].Cells[0].Value = String.Format("Abs.{0}",resHeat.GetString("SatPressure"));
            resulunits = FormUnits.UnitsSystemList["Pressure"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.EvapDewPress;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.CondDewPress;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatPressure);

            // A blank spacer row, then the header of the fluid properties section, laid out like
            // the first header.
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("PropertiesFluid"); 
            DataGridViewDetails.Rows[i].Cells[1].Value = resHeat.GetString("Unit");
            DataGridViewDetails.Rows[i].Cells[2].Value = resHeat.GetString("EvapSide");
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            DataGridViewDetails.Rows[i].Cells[4].Value = resHeat.GetString("CondSide");
            DataGridViewDetails.Rows[i].Cells[0].Style.Font = myFont;
            DataGridViewDetails.Rows[i].Cells[1].Style.Font = myFont;
            DataGridViewDetails.Rows[i].Cells[2].Style.Font = myFont;
            DataGridViewDetails.Rows[i].Cells[4].Style.Font = myFont;

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("TotalDP");
            // The pressure drop unit set here is reused by the channel, port and distributor rows
            // below.
            resulunits = FormUnits.UnitsSystemList["PressureDrop"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.PressureDropSide1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.PressureDropSide2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatPressure);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("ChannelDP");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            // Channel pressure drop for each side, in the pressure drop unit set for the total
            // row.
            resultvalue = result.ChannelPressureDrop1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.ChannelPressureDrop2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatPressure);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("PortDP");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            // Port (connection) pressure drop for each side, still in the pressure drop unit.
            resultvalue = result.ConnectionPressureDrop1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.ConnectionPressureDrop2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatPressure);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("DistributorDP");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            // The distributor drop is shown only on the evaporator side.
            resultvalue = result.dpRefdis;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatPressure);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            DataGridViewDetails.Rows[i].Cells[4].Value = "";

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("PortVel");
            // The velocity unit is shared by the port and channel velocity rows.
            resulunits = FormUnits.UnitsSystemList["Velocity"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.PortVelocity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatVelocity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.PortVelocity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatVelocity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("ChannelVel");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            // Channel velocities use the velocity unit set by the port row.
            resultvalue = result.ChannelVelocity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatVelocity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.ChannelVelocity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatVelocity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("FilmCoeff");
            // Film heat transfer coefficient for side 1 and side 2, each in its own column.
            resulunits = FormUnits.UnitsSystemList["HTC"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.FilmHTC1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatHTC);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.FilmHTC2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatHTC);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("AveWallTemp");
            // Switches back to Temp for both the average wall temperature row and the reference
            // temperature row below.
            resulunits = FormUnits.UnitsSystemList["Temp"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.WallTempAve1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.WallTempAve2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("RefTemp");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            // Reference temperatures reuse the Temp unit set for the wall temperature row.
            resultvalue = result.ReferTemp1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatTemp);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.ReferTemp2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatTemp);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("LiqViscosity");
            // The viscosity unit covers both the liquid and the vapour viscosity rows.
            resulunits = FormUnits.UnitsSystemList["Viscosity"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.LiquidViscosity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.LiquidViscosity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatViscosity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("VapViscosity");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            // Vapour viscosity uses the unit set by the liquid row just above.
            resultvalue = result.VaporViscosity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatViscosity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.VaporViscosity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatViscosity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("LiqDensity");
            // The density unit covers both the liquid and the vapour density rows.
            resulunits = FormUnits.UnitsSystemList["Density"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.LiquidDensity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatDensity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.LiquidDensity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatDensity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("VapDensity");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.VaporDensity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatDensity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.VaporDensity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatDensity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("LiqCp");
            // The specific heat unit covers both the liquid and the vapour Cp rows.
            resulunits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.LiquidHeatCapacity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatHeatCapacity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.LiquidHeatCapacity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatHeatCapacity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("VapCp");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.VaporHeatCapacity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatHeatCapacity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.VaporHeatCapacity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatHeatCapacity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("LiqThermCond");
            // The thermal conductivity unit covers both the liquid and the vapour conductivity
            // rows.
            resulunits = FormUnits.UnitsSystemList["ThermalConductivity"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.LiquidThermalConductivity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.LiquidThermalConductivity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatThermalConductivity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("VapThermCond");
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.VaporThermalConductivity1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatThermalConductivity);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.VaporThermalConductivity2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatThermalConductivity);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("LatentHeat");
            // Latent heat is shown per side in the specific energy unit.
            resulunits = FormUnits.UnitsSystemList["SpecificEnergy"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.LatenHeat1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatLatenHeat);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.LatenHeat2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatLatenHeat);

            DataGridViewDetails.Rows.Add();
            i++;
            DataGridViewDetails.Rows[i].Cells[0].Value = resHeat.GetString("PortDia");
            // Port diameters use the millimetre length unit and are the last row of the table.
            resulunits = FormUnits.UnitsSystemList["Lengthmm"];
            DataGridViewDetails.Rows[i].Cells[1].Value = resulunits;
            resultvalue = result.portDiameter1;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[2].Value = convertvalue.ToString(FormUnits.FormatLengthmm);
            DataGridViewDetails.Rows[i].Cells[3].Value = "";
            resultvalue = result.portDiameter2;
            convertvalue = FormUnits.ConvertFromBase(resultvalue, resulunits);
            DataGridViewDetails.Rows[i].Cells[4].Value = convertvalue.ToString(FormUnits.FormatLengthmm);

            // Clears the selection after filling, so no cell is shown as selected in the details
            // grid.
            DataGridViewDetails.ClearSelection();
        }
        #endregion
    }
}
