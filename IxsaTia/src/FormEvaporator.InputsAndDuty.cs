/*
 * Converts the evaporator form's input boxes between unit systems and decides which boxes are
 * inputs and which are results. ConvertInputsUnits reads each value in the unit its label still
 * shows, takes it to base units and writes it back in the newly selected unit. Along the way it
 * derives refrigerant and side-2 densities so a flow box can switch between mass and volumetric
 * flow. The TextChanged handlers clear status marks on edit, and UpdateFluidInputBoxes,
 * CleanResultsOnInputs and ShowResultsOnInputs set boxes as inputs or results. SetupLoadDuty and
 * SetupSaveDuty copy user entries to and from the shared Duty instance, and the rest exports the
 * selected result and builds the multi-calculation grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using System.ServiceModel;

using System.Data.SQLite;

using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormEvaporator : FormHeatExchanger
    {
        /// <summary>
        /// Rewrites the evaporator-specific boxes in the unit system now chosen. Each unit label
        /// still holds the unit the box was typed in, so every section reads fromUnit from its
        /// label first and writes toUnit back to the label last; reversing that order would convert
        /// from the new unit. A section is skipped when its label is empty, leaving the box text
        /// unconverted, but the label still receives the new unit.
        /// </summary>
        protected override void ConvertInputsUnits()
        {
            // The base class converts the shared boxes first; this override only adds the
            // evaporator ones.
            base.ConvertInputsUnits();

            double value = 0, previousValue;
            string fromUnit = "", toUnit = "";
            string strValue = "";
            
            double enthalpy = 0;
            // -1 marks a density, quality or pressure not yet computed; later steps test for a
            // positive value before using it, so a skipped lookup leaves flow conversion without a
            // density.
            double density_liq = -1, QualityIn = -1;
            double pressureEvap = -1;

            double density_2 = -1;

            // Cleared while boxes are rewritten so the TextChanged handlers below do not reset
            // fore colors for these programmatic changes; set again at the end of the method.
            colorChange = false;

            // Refrigerant side
            string fluidName1 = cbSide1Fluid.Text;
            // Outside en-US the combo text is localized, so it is mapped back before the
            // refrigerant id is looked up.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
                fluidName1 = GetFluidLanguage(fluidName1, Language.CurrentLanguageSystem);
            string RefId = query_Ref.getRefID(fluidName1);
            // The property functions take a name together with its length, so each refrigerant
            // lookup passes RefId with lenRef, and each side-2 lookup passes the side-2 name with
            // lenbrine.
            int lenRef = RefId.Length;

            // Brine
            string fluidName2 = cbSide2Fluid.Text;
            // Decides whether side 2 uses refrigerant property calls (CO2) or brine property
            // calls.
            bool isCO2 = false;
            // check if CO2 fluid and then it IS a brine
            fluidName2 = GetFluidName(fluidName2);
            // A final "T" on the name from GetFluidName flags CO2 on side 2. The string needs at
            // least two characters, or the Substring calls throw.
            if (fluidName2.Substring(fluidName2.Length - 1) == "T")
                isCO2 = true;
            // Drops the last two characters so only the fluid name reaches the property functions.
            fluidName2 = fluidName2.Substring(0, fluidName2.Length - 2);
            int lenbrine = fluidName2.Length;
            double concentration = 0;
            // An empty concentration box leaves concentration at 0 for the brine specific-volume
            // call.
            if (mtbSide2FluidConcentration.Text.Length > 0)
                concentration = strHelp.stringConverttoDouble(mtbSide2FluidConcentration.Text);

            // Side 2 pressure
            double PressureSide2 = 0;
            // A box marked with the error back color is not read, so PressureSide2 stays 0.
            if (mtbGasPressure2.BackColor != ErrorBackColor)
            {
                // An enabled box supplies the pressure; when it is disabled the pressure is
                // derived instead.
                if (mtbGasPressure2.Enabled)
                {
                    strValue = mtbGasPressure2.Text;
                    if (strValue.Length > 0)
                    {
                        value = strHelp.stringConverttoDouble(strValue);
                        PressureSide2 = FormUnits.ConvertToBase(value, lblGasPressure2Unit.Text);
                    }

                }
                else
                {
                    if (isCO2)
                    {
                        // A disabled pressure box for CO2 uses 95% of the critical pressure; for
                        // example, a critical pressure of 100 in base units gives 95.
                        PressureSide2 = 0.95 * PropertiesRef.CriticalPressure(fluidName2, lenbrine);
                    }
                    else
                    {
                        PressureSide2 = 0;
                    }
                }
            }

            // Set only for CO2, as the intermediate enthalpy from which the side-2 density is
            // taken.
            double enthalpyInlet2 = 0;
            // condenser temperature
            fromUnit = lblCondTempUnit.Text;
            previousValue = 0;
            // All four temperature boxes share the condenser temperature label's unit, which is
            // why a single fromUnit is read here and all four labels are rewritten together after
            // this block.
            toUnit = FormUnits.UnitsSystemList["Temp"];

            if (fromUnit.Length > 0)
            {
                // The evaporation temperature is handled first because its saturation pressure,
                // pressureEvap, is needed by the condenser temperature and inlet quality steps for
                // the refrigerant density.
                TextBoxFloatCheck(mtbEvapTemp, FormUnits.FormatTemp);
                strValue = mtbEvapTemp.Text;

                if (strValue.Length > 0)
                {
                    value = strHelp.stringConverttoDouble(strValue);
                    previousValue = FormUnits.ConvertToBase(value, fromUnit);
                    int satState = 2;
                    // satState and previousValue go by ref, so the conversion back to GUI units
                    // uses previousValue as it stands after the call. If the box is empty
                    // pressureEvap stays -1 and the density steps below are skipped.
                    pressureEvap = PropertiesRef.SaturationPressureT(RefId, ref previousValue, ref satState, lenRef);
                    // convert from base units to gui units and then refresh textbox
                    value = FormUnits.ConvertFromBase(previousValue, toUnit);
                    mtbEvapTemp.Text = value.ToString();
                    TextBoxFloatCheck(mtbEvapTemp, FormUnits.FormatTemp);
                }

                // The condenser temperature is converted even when hidden; only the density
                // derivation depends on its visibility.
                TextBoxFloatCheck(mtbCondTemp, FormUnits.FormatTemp);
                strValue = mtbCondTemp.Text;

                if (strValue.Length > 0)
                {
                    value = strHelp.stringConverttoDouble(strValue);
                    previousValue = FormUnits.ConvertToBase(value, fromUnit);

                    // When the condenser temperature box is shown, the refrigerant density is
                    // taken at the evaporation pressure with the saturation enthalpy at this
                    // temperature (satState 1).
                    if (mtbCondTemp.Visible)
                    {
                        int satState = 1;
                        enthalpy = PropertiesRef.SaturationEnthalpyT(RefId, ref previousValue, ref satState, lenRef);
                        // calculate the Density from P and H, ref conditions BOILING_POINT_X1 (liquid phase)
                        if (pressureEvap > 0)
                            density_liq = PropertiesRef.DensityPH(RefId, ref pressureEvap, ref enthalpy, lenRef );
                        
                    }

                    // convert from base units to gui units and then refresh textbox
                    value = FormUnits.ConvertFromBase(previousValue, toUnit);
                    mtbCondTemp.Text = value.ToString();
                    TextBoxFloatCheck(mtbCondTemp, FormUnits.FormatTemp);
                }
                
                // When the inlet quality box is shown and filled, it replaces the density from the
                // condenser temperature: enthalpy comes from evaporation pressure and quality,
                // then density from pressure and enthalpy. Quality has no unit, so the box text is
                // not rewritten.
                if (mtbQualityIn.Visible)
                {
                    strValue = mtbQualityIn.Text;
                    if (strValue.Length > 0)
                    {
                        QualityIn = strHelp.stringConverttoDouble(strValue);

                        if (pressureEvap > 0)
                        {
                            enthalpy = PropertiesRef.EnthalpyPQ(RefId, ref pressureEvap, ref QualityIn, lenRef);

                            // calculate the Density from P and H, ref conditions BOILING_POINT_X1 (liquid phase)
                            density_liq = PropertiesRef.DensityPH(RefId, ref pressureEvap, ref enthalpy, lenRef);
                        }
                    }
                }

                // evaporator inlet temperature
                TextBoxFloatCheck(mtbInletTemp, FormUnits.FormatTemp);
                strValue = mtbInletTemp.Text;

                if (strValue.Length > 0)
                {
                    value = strHelp.stringConverttoDouble(strValue);
                    previousValue = FormUnits.ConvertToBase(value, fromUnit);

                    // Side-2 density at the inlet temperature. For CO2 with a positive pressure it
                    // goes through enthalpy from T and P, then density from P and H; otherwise it
                    // is the reciprocal of the brine specific volume, so a specific volume of
                    // 0.001 gives a density of 1000.
                    if (isCO2 && PressureSide2 > 0)
                    {
                        enthalpyInlet2 = PropertiesRef.EnthalpyTP(fluidName2, ref previousValue, ref PressureSide2, lenbrine); 
                        // calculate the Density from P and H, ref conditions BOILING_POINT_X1 (liquid phase)
                        density_2 = PropertiesRef.DensityPH(fluidName2, ref PressureSide2, ref enthalpyInlet2, lenbrine);
                    }
                    else
                    {
                        // CO2 without a positive pressure also lands here. PressureSide2 is 0 when
                        // its box was empty, flagged, or disabled for a non-CO2 fluid, so the
                        // brine call still runs; only a negative entered pressure skips it and
                        // leaves density_2 at -1.
                        if (PressureSide2 >= 0)
                        {
                            density_2 = 1 / PropertiesBrine.SpecificVolume(fluidName2, ref concentration, ref previousValue, ref PressureSide2, lenbrine);
                        }
                    }

                    // convert from base units to gui units and then refresh textbox
                    value = FormUnits.ConvertFromBase(previousValue, toUnit);
                    mtbInletTemp.Text = value.ToString();
                    TextBoxFloatCheck(mtbInletTemp, FormUnits.FormatTemp);
                }

                // evaporator outlet temperature
                TextBoxFloatCheck(mtbOutletTemp, FormUnits.FormatTemp);
                // The outlet temperature feeds no property calculation; it is only reformatted in
                // the new unit.
                strValue = mtbOutletTemp.Text;

                if (strValue.Length > 0)
                {
                    value = strHelp.stringConverttoDouble(strValue);
                    previousValue = FormUnits.ConvertToBase(value, fromUnit);

                    // convert from base units to gui units and then refresh textbox
                    value = FormUnits.ConvertFromBase(previousValue, toUnit);
                    mtbOutletTemp.Text = value.ToString();
                    TextBoxFloatCheck(mtbOutletTemp, FormUnits.FormatTemp);
                }
            }
            // refresh the labels
            lblCondTempUnit.Text = toUnit;
            // Together with the condenser label just above, puts the new unit on all four
            // temperature labels, even when the conversion block was skipped.
            lblInletTempUnit.Text = toUnit;
            lblOutletTempUnit.Text = toUnit;
            lblEvapTempUnit.Text = toUnit;

            // superheat
            fromUnit = lblSuperheatUnit.Text;
            // Superheat is a temperature difference, so it uses the TempDiff unit of the system
            // rather than Temp.
            toUnit = FormUnits.UnitsSystemList["TempDiff"];

            if (fromUnit.Length > 0)
            {
                // The superheat check runs before reading and again after writing, as the
                // temperature boxes do with TextBoxFloatCheck.
                TextBoxSuperheatCheck(mtbSuperheat);
                strValue = mtbSuperheat.Text;

                if (strValue.Length > 0)
                {
                    value = strHelp.stringConverttoDouble(strValue);
                    previousValue = FormUnits.ConvertToBase(value, fromUnit);

                    // convert from base units to gui units and then refresh textbox
                    value = FormUnits.ConvertFromBase(previousValue, toUnit);
                    mtbSuperheat.Text = value.ToString();
                    TextBoxSuperheatCheck(mtbSuperheat);
                }
            }
            // refresh the labels
            lblSuperheatUnit.Text = toUnit;

            // mass/volumetric flow rate 1
            fromUnit = lblFlowSide1Unit.Text;

            // Selection index 0 means mass flow; any other index means volumetric flow.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0)
                toUnit = FormUnits.UnitsSystemList["MassFlowRate"];
            else
                toUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];

            if (fromUnit.Length > 0)
            {
                double massFlowRate = 0;
                double volumetricFlowRate = 0;
                // FlowRate1BaseLastTime is the selection that was active when the box was last
                // written, so it tells whether the text is currently a mass flow (0) or a
                // volumetric flow. Either way the value is first taken to a base mass flow.
                if (FlowRate1BaseLastTime == 0)
                {
                    TextBoxPositiveFloatCheck(mtbFlowSide1);
                    strValue = mtbFlowSide1.Text;

                    if (strValue.Length > 0)
                    {
                        value = strHelp.stringConverttoDouble(strValue);
                        massFlowRate = FormUnits.ConvertToBase(value, fromUnit);
                    }
                    else
                        massFlowRate = 0;
                }
                else
                {
                    // A volumetric entry becomes mass through the refrigerant density; for
                    // example, 0.002 with density_liq 1200 gives 2.4. Without a positive density
                    // massFlowRate stays 0.
                    strValue = mtbFlowSide1.Text;

                    if (strValue.Length > 0)
                    {
                        value = strHelp.stringConverttoDouble(strValue);
                        volumetricFlowRate = FormUnits.ConvertToBase(value, fromUnit);
                        if (density_liq > 0)
                            massFlowRate = volumetricFlowRate * density_liq;
                    }
                    else
                        massFlowRate = 0;
                }

                // The base mass flow is then written in the target form; dividing by the same
                // density gives the round trip back, for example 2.4 / 1200 = 0.002.
                if (comboBoxFlowRateSelection1.SelectedIndex == 0)
                {
                    // convert from base units to gui units and then refresh textbox
                    value = FormUnits.ConvertFromBase(massFlowRate, toUnit);
                    mtbFlowSide1.Text = value.ToString();
                }
                else
                {
                    // Without a positive density, volumetricFlowRate keeps the value read above if
                    // the box held a volumetric flow, or 0 if it held a mass flow.
                    if (density_liq > 0)
                        volumetricFlowRate = massFlowRate / density_liq;
                    // convert from base units to gui units and then refresh textbox
                    value = FormUnits.ConvertFromBase(volumetricFlowRate, toUnit);
                    mtbFlowSide1.Text = value.ToString();
                }
                TextBoxPositiveFloatCheck(mtbFlowSide1);
            }
            // Stored after the conversion so the next call reads the box in the form just written.
            FlowRate1BaseLastTime = comboBoxFlowRateSelection1.SelectedIndex;
            // refresh the labels
            lblFlowSide1Unit.Text = toUnit;

            // mass/volumetric flow rate 2
            fromUnit = lblFlowSide2Unit.Text;
            // Side-2 flow follows the same mass/volumetric round trip as side 1, but with
            // density_2 from the side-2 inlet temperature instead of the refrigerant density.
            if (comboBoxFlowRateSelection2.SelectedIndex == 0)
                toUnit = FormUnits.UnitsSystemList["MassFlowRate"];
            else
                toUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];

            if (fromUnit.Length > 0)
            {
                double massFlowRate = 0;
                double volumetricFlowRate = 0;
                if (FlowRate2BaseLastTime == 0)
                {
                    TextBoxPositiveFloatCheck(mtbFlowSide2);
                    strValue = mtbFlowSide2.Text;

                    if (strValue.Length > 0)
                    {
                        value = strHelp.stringConverttoDouble(strValue);
                        massFlowRate = FormUnits.ConvertToBase(value, fromUnit);
                    }
                    else
                        massFlowRate = 0;
                }
                else
                {
                    strValue = mtbFlowSide2.Text;

                    if (strValue.Length > 0)
                    {
                        value = strHelp.stringConverttoDouble(strValue);
                        volumetricFlowRate = FormUnits.ConvertToBase(value, fromUnit);
                        // For example, a volumetric 0.5 with density_2 1000 gives a mass flow of
                        // 500; with no positive density_2 the mass stays 0.
                        if (density_2 > 0)
                            massFlowRate = volumetricFlowRate * density_2;
                    }
                    else
                        massFlowRate = 0;
                }

                if (comboBoxFlowRateSelection2.SelectedIndex == 0)
                {
                    // convert from base units to gui units and then refresh textbox
                    value = FormUnits.ConvertFromBase(massFlowRate, toUnit);
                    mtbFlowSide2.Text = value.ToString();
                }
                else
                {
                    if (density_2 > 0)
                        volumetricFlowRate = massFlowRate / density_2;
                    // convert from base units to gui units and then refresh textbox
                    value = FormUnits.ConvertFromBase(volumetricFlowRate, toUnit);
                    mtbFlowSide2.Text = value.ToString();
                }
                TextBoxPositiveFloatCheck(mtbFlowSide2);
            }
            // Same bookkeeping as FlowRate1BaseLastTime, for the side-2 box.
            FlowRate2BaseLastTime = comboBoxFlowRateSelection2.SelectedIndex;
            // refresh the labels
            lblFlowSide2Unit.Text = toUnit;

            // Lets the TextChanged handlers reset fore colors again now that all boxes are
            // rewritten.
            colorChange = true;
        }

        /// <summary>
        /// Each of these handlers casts the sender to MaskedTextBox, so it may only be attached to
        /// such boxes. A user edit resets that box's fore color, but not during unit conversion.
        /// The status of all fluid boxes is reset on every change, including those made by
        /// ConvertInputsUnits.
        /// </summary>
        void mtbQualityIn_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            if (colorChange)
                ResetTextBoxForeColor(mtb);

            ResetFluidTextBoxes();
        }

        /// <summary>
        /// Same handling for the side-2 inlet temperature, which also feeds the side-2 density.
        /// </summary>
        void mtbInletTemp_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            if (colorChange)
                ResetTextBoxForeColor(mtb);

            ResetFluidTextBoxes();
        }

        void mtbOutletTemp_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            if (colorChange)
                ResetTextBoxForeColor(mtb);

            ResetFluidTextBoxes();
        }

        /// <summary>
        /// Same handling for the evaporation temperature, which feeds the saturation pressure.
        /// </summary>
        void mtbEvapTemp_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            if (colorChange)
                ResetTextBoxForeColor(mtb);

            ResetFluidTextBoxes();
        }

        void mtbSuperheat_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            if (colorChange)
                ResetTextBoxForeColor(mtb);

            ResetFluidTextBoxes();
        }

        /// <summary>
        /// Clears the status of the seven evaporator boxes after the base class clears its own;
        /// every text change in this class calls it.
        /// </summary>
        protected override void ResetFluidTextBoxes()
        {
            base.ResetFluidTextBoxes();

            ResetTextBoxStatus(mtbCondTemp);
            ResetTextBoxStatus(mtbQualityIn);
            ResetTextBoxStatus(mtbEvapTemp);
            ResetTextBoxStatus(mtbSuperheat);
            ResetTextBoxStatus(mtbQualityOut);
            ResetTextBoxStatus(mtbInletTemp);
            ResetTextBoxStatus(mtbOutletTemp);
        }

        void mtbCondTemp_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            if (colorChange)
                ResetTextBoxForeColor(mtb);

            ResetFluidTextBoxes();
        }

        void mtbQualityOut_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            if (colorChange)
                ResetTextBoxForeColor(mtb);

            ResetFluidTextBoxes();
        }

        /// <summary>
        /// Reapplies which boxes are editable after the base class switches mode.
        /// </summary>
        protected override void SetPerformanceMode()
        {
            base.SetPerformanceMode();
            UpdateFluidInputBoxes();
        }

        /// <summary>
        /// Sets which boxes take input, after the base class sets its own.
        /// </summary>
        protected override void UpdateFluidInputBoxes()
        {
            base.UpdateFluidInputBoxes();
            // In performance mode the evaporation temperature is a result, so it is disabled
            // before the selection is checked.
            if (rdbPerformance.Checked)
            {
                //Inlet cond, outlet evap
                DisableTextBox(mtbEvapTemp);

                switch (comboBoxPerformanceMode.SelectedIndex)
                {
                    // Selection 0: the loads and temperatures are inputs and both flow rates are
                    // results.
                    case 0:
                        EnableTextBox(mtbLoad);
                        EnableTextBox(mtbCondTemp);
                        EnableTextBox(mtbQualityIn);
                        EnableTextBox(mtbSuperheat);
                        EnableTextBox(mtbQualityOut);
                        DisableTextBox(mtbFlowSide1);
                        EnableTextBox(mtbInletTemp);
                        EnableTextBox(mtbOutletTemp);
                        DisableTextBox(mtbFlowSide2);
                        break;
                    // Selection 1: the side-2 flow becomes an input and the side-2 outlet
                    // temperature a result; the refrigerant flow stays a result.
                    case 1:
                        EnableTextBox(mtbLoad);
                        EnableTextBox(mtbCondTemp);
                        EnableTextBox(mtbQualityIn);
                        EnableTextBox(mtbSuperheat);
                        EnableTextBox(mtbQualityOut);
                        DisableTextBox(mtbFlowSide1);
                        EnableTextBox(mtbInletTemp);
                        DisableTextBox(mtbOutletTemp);
                        EnableTextBox(mtbFlowSide2);
                        break;
                    // Any other selection changes only the evaporation temperature box and leaves
                    // the others as they were.
                    default:
                        break;
                }
            }
            else
            {
                // Outside performance mode all ten evaporator boxes are inputs.
                EnableTextBox(mtbLoad);
                EnableTextBox(mtbCondTemp);
                EnableTextBox(mtbQualityIn);
                EnableTextBox(mtbEvapTemp);
                EnableTextBox(mtbSuperheat);
                EnableTextBox(mtbQualityOut);
                EnableTextBox(mtbFlowSide1);
                EnableTextBox(mtbInletTemp);
                EnableTextBox(mtbOutletTemp);
                EnableTextBox(mtbFlowSide2);
            }
        }

        #region Public Methods

        /// <summary>
        /// Opens a Word report for the first selected grid row. The base runs first even when
        /// nothing is selected. The row index is used directly as the index into
        /// HeatExchangerResultsList, so grid rows must stay in the same order as that list.
        /// </summary>
        public override void GenerateReport()
        {
            base.GenerateReport();

            // With no row selected, an error message from the resources is shown and nothing is
            // generated.
            if (DataGridViewSelection.SelectedRows.Count == 0)
            {
                String strError = resHeat.GetString("noResultSave");
                String strCaption = resHeat.GetString("inReport");
                MessageBox.Show(strError, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            WordReport report = new WordReport();
            int index = DataGridViewSelection.SelectedRows[0].Index;

            // The stored inputs and result must be the evaporator types, or these casts throw.
            EvaporatorInputs heatExchangerInputs = (EvaporatorInputs)HeatExchangerInputsObj;
            EvaporatorResults heatExchangerResults = (EvaporatorResults)HeatExchangerResultsList[index];
            report.GenerateEvaporatorReport(heatExchangerInputs, heatExchangerResults);
        }

        /// <summary>
        /// Same selection rule and casts as GenerateReport, writing the Excel export instead.
        /// </summary>
        public override void SaveInExcel()
        {
            base.SaveInExcel();

            if (DataGridViewSelection.SelectedRows.Count == 0)
            {
                String strError = resHeat.GetString("noResultSave");
                String strCaption = resHeat.GetString("inSaving");
                MessageBox.Show(strError, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ExcelReport report = new ExcelReport();
            int index = DataGridViewSelection.SelectedRows[0].Index;

            EvaporatorInputs heatExchangerInputs = (EvaporatorInputs)HeatExchangerInputsObj;
            EvaporatorResults heatExchangerResults = (EvaporatorResults)HeatExchangerResultsList[index];

            report.EvaporatorSaving(heatExchangerInputs, heatExchangerResults);
        }
        #endregion

        /// <summary>
        /// Fills the evaporator boxes from the Duty singleton after the base class has loaded the
        /// common fields. The states are stored as index strings: "0" selects index 0, and any
        /// other value, including an empty one, selects index 1.
        /// </summary>
        public override void SetupLoadDuty()
        {
            base.SetupLoadDuty(); //load all basic things first

            //Load data from Duty model (do not allow to edit directly)
            Duty d = Duty.GetInstance();

            int index;
            string mystring = d.InletStateEvap;
            if (mystring == "0")
                index = 0;
            else
                index = 1;
            cbInletState.SelectedIndex = index;

            // The condenser temperature box loads from InletTempEvap and the evaporation
            // temperature box from DewTempEvap, the same pairs that SetupSaveDuty writes.
            mtbCondTemp.Text = d.InletTempEvap;
            mtbQualityIn.Text = d.InletQualityEvap;

            mystring = d.OutletStateEvap;
            if (mystring == "0")
                index = 0;
            else
                index = 1;
            cbOutletState.SelectedIndex = index;

            mtbSuperheat.Text = d.OutletSuperHeatingEvap;
            mtbQualityOut.Text = d.OutletQualityEvap;
            mtbEvapTemp.Text = d.DewTempEvap;
            mtbInletTemp.Text = d.InletTemp2;
            mtbOutletTemp.Text = d.OutletTemp2;

        }

        /// <summary>
        /// Writes the evaporator boxes back to the Duty singleton. A box is saved only if it is
        /// enabled and its fore color differs from resultTextBoxForeColor, meaning it does not show
        /// a calculated result. Otherwise an empty string is stored, so results are not reloaded as
        /// inputs.
        /// </summary>
        public override void SetupSaveDuty()
        {
            base.SetupSaveDuty();

            //Save data to Duty model
            Duty d = Duty.GetInstance();
            // The combo index is stored as a string, which SetupLoadDuty maps back by testing "0"
            // against anything else.
            d.InletStateEvap = cbInletState.SelectedIndex.ToString();
            string temp = ""; string quality = "";
            // The state-dependent boxes must also be visible, so only the box matching the chosen
            // inlet or outlet state is kept.
            if ( (mtbCondTemp.ForeColor != resultTextBoxForeColor) && (mtbCondTemp.Enabled) && (mtbCondTemp.Visible) )
                temp = mtbCondTemp.Text;
            if ((mtbQualityIn.ForeColor != resultTextBoxForeColor) && (mtbQualityIn.Enabled) && (mtbQualityIn.Visible))
                quality = mtbQualityIn.Text;
            d.InletTempEvap = temp;
            d.InletQualityEvap = quality;

            d.OutletStateEvap = cbOutletState.SelectedIndex.ToString();
            string superheat = "";
            quality = "";
            if ((mtbSuperheat.ForeColor != resultTextBoxForeColor) && (mtbSuperheat.Enabled) && (mtbSuperheat.Visible))
                superheat = mtbSuperheat.Text;
            if ((mtbQualityOut.ForeColor != resultTextBoxForeColor) && (mtbQualityOut.Enabled) && (mtbQualityOut.Visible))
                quality = mtbQualityOut.Text;
            d.OutletSuperHeatingEvap = superheat;
            d.OutletQualityEvap = quality;
            string temp1 = "";
            // These three temperatures are saved without a visibility check.
            if ((mtbEvapTemp.ForeColor != resultTextBoxForeColor) && (mtbEvapTemp.Enabled))
                temp1 = mtbEvapTemp.Text;
            d.DewTempEvap = temp1;
            string temp2 = "";
            if ((mtbInletTemp.ForeColor != resultTextBoxForeColor) && (mtbInletTemp.Enabled))
                temp2 = mtbInletTemp.Text;
            d.InletTemp2 = temp2;
            string temp3 = "";
            if ((mtbOutletTemp.ForeColor != resultTextBoxForeColor) && (mtbOutletTemp.Enabled))
                temp3 = mtbOutletTemp.Text;
            d.OutletTemp2 = temp3;
        }

        #region SetupResultsOfInputs
        /// <summary>
        /// Clears results from the boxes that ShowResultsOnInputs can fill, leaving typed inputs
        /// alone.
        /// </summary>
        protected override void CleanResultsOnInputs()
        {
            base.CleanResultsOnInputs();

            CleanResultOnTextBox(mtbInletTemp);
            CleanResultOnTextBox(mtbOutletTemp);
            CleanResultOnTextBox(mtbSuperheat);
            CleanResultOnTextBox(mtbQualityOut);
            CleanResultOnTextBox(mtbFlowSide1);
            CleanResultOnTextBox(mtbFlowSide2);

            // The evaporation temperature holds a result only in performance mode, so it is
            // cleared only then.
            if (rdbPerformance.Checked)
            {
                CleanResultOnTextBox(mtbEvapTemp);
            }
        }

        /// <summary>
        /// Copies the selected result into the input boxes, each in its current unit label. It
        /// returns false without touching the boxes when the base reports nothing to show.
        /// </summary>
        protected override bool ShowResultsOnInputs()
        {
            if(!base.ShowResultsOnInputs())
                return false;

            EvaporatorResults heatResult = (EvaporatorResults)SelectedResult; 

            //You always have these two
            SetTextBoxResults(mtbInletTemp, heatResult.InletTempSide2, lblInletTempUnit.Text, FormUnits.FormatTemp);
            SetTextBoxResults(mtbOutletTemp, heatResult.OutletTempSide2, lblOutletTempUnit.Text, FormUnits.FormatTemp);

            // A positive superheat selects outlet state 0 and shows the superheat; zero or a
            // negative value selects state 1 and shows the outlet quality.
            if(heatResult.dTsh > 0)
            {
                cbOutletState.SelectedIndex = 0;
                SetTextBoxResults(mtbSuperheat, heatResult.dTsh, lblSuperheatUnit.Text, FormUnits.FormatTemp);
            }
            else
            {
                cbOutletState.SelectedIndex = 1;
                SetTextBoxResults(mtbQualityOut, heatResult.XqOut, "", FormUnits.FormatQuality);
            }

            // A zero volumetric result for side 2 forces the selection to mass flow, so the box
            // shows the mass value rather than 0.
            if (comboBoxFlowRateSelection2.SelectedIndex == 1 && heatResult.VolumetricFlowSide2 == 0)
                comboBoxFlowRateSelection2.SelectedIndex = 0;
            
            // Side 1 is always shown as a mass flow from the result.
            SetTextBoxResults(mtbFlowSide1, heatResult.MassFlowSide1, lblFlowSide1Unit.Text, FormUnits.FormatMassFlowRate);
            //Mass or Volume form results
            if (comboBoxFlowRateSelection2.SelectedIndex == 1)
                SetTextBoxResults(mtbFlowSide2, heatResult.VolumetricFlowSide2, lblFlowSide2Unit.Text, FormUnits.FormatVolumetricFlowRate);
            else
                SetTextBoxResults(mtbFlowSide2, heatResult.MassFlowSide2, lblFlowSide2Unit.Text, FormUnits.FormatMassFlowRate);

            // The evaporation temperature result is shown only in performance mode, where its box
            // is disabled as an input.
            if (rdbPerformance.Checked)
            {
                SetTextBoxResults(mtbEvapTemp, heatResult.TempEvap, lblEvapTempUnit.Text, FormUnits.FormatTemp);
            }

            return true;
        }
        #endregion

        #region Multi Calculation Grid
        /// <summary>
        /// Identifies this form's exchanger type to the base class as "Evaporator".
        /// </summary>
        protected override string SetHeatExchanger() {
            return "Evaporator";
        }

        /// <summary>
        /// Adds the evaporator columns after the base ones, then the result columns from
        /// SetMultiCalcResultsItems, and fills the first row with the current GUI inputs. Headers
        /// that carry a unit take it from FormUnits when the grid is built, and their "\n" puts the
        /// unit on a second header line.
        /// </summary>
        protected override void SetMultiCalcGrid(DataGridView dataGridView1)
        {
            base.SetMultiCalcGrid(dataGridView1);

            // One text-cell template is shared by all the columns added here.
            DataGridViewCell rowTemplateTxt = new DataGridViewTextBoxCell();

            DataGridViewColumn singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("HeatExchanger");
            singleColumn.Name = "clmHeatExchanger";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("ChannelType");
            singleColumn.Name = "clmChannelType";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Co-current");
            singleColumn.Name = "clmCoCurrent";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Parallel");
            singleColumn.Name = "clmIsParrallel";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            // The units column is headed as a maximum in design mode and as a plain unit count
            // otherwise.
            if (rdbDesign.Checked)
                singleColumn.HeaderText = resHeat.GetString("MaxUnitsIn");
            else
                singleColumn.HeaderText = resHeat.GetString("Units");
            singleColumn.Name = "clmUnits";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Fluid") + "-" + resHeat.GetString("RefSide");
            singleColumn.Name = "clmFluidSide1";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Fluid") + "-" + resHeat.GetString("BriSide");
            singleColumn.Name = "clmFluidSide2";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Concentration") + "-" + resHeat.GetString("BriSide") + "\n[%]";
            singleColumn.Name = "clmConc2";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            // Units in headers come from the current unit system, so the load, temperature and
            // flow headers show whatever units were active when the grid was built.
            singleColumn.HeaderText = resHeat.GetString("HeatLoad") + "\n[" + FormUnits.UnitsSystemList["Load"] + "]";
            singleColumn.Name = "clmLoad";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Margin") + "\n[%]";
            singleColumn.Name = "clmMargin";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("LiqTempVlv") + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            singleColumn.Name = "clmTliq";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Qin") + "-" + resHeat.GetString("RefSide");
            singleColumn.Name = "clmXqIn";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("EvapTemp") + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            singleColumn.Name = "clmTevap";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("SuperHeating") + "\n[" + FormUnits.UnitsSystemList["TempDiff"] + "]";
            singleColumn.Name = "clmDTSH";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Qout") + "-" + resHeat.GetString("RefSide");
            singleColumn.Name = "clmXqOut";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate") + "-" + resHeat.GetString("RefSide") + "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            singleColumn.Name = "clmFlowRateRef";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("RefSide") + "\n[" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            singleColumn.Name = "clmMaxPDRef";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("InletTemp") + "-" + resHeat.GetString("BriSide") + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            singleColumn.Name = "clmTliqIn";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("OutletTemp") + "-" + resHeat.GetString("BriSide") + "\n[" + FormUnits.UnitsSystemList["Temp"] + "]";
            singleColumn.Name = "clmTliqOut";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate") + "-" + resHeat.GetString("BriSide") + "\n[" + FormUnits.UnitsSystemList["MassFlowRate"] + "]";
            singleColumn.Name = "clmMassFlowRateLiq";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate") + "-" + resHeat.GetString("BriSide") + "\n[" + FormUnits.UnitsSystemList["VolumetricFlowRate"] + "]";
            singleColumn.Name = "clmVolumetricFlowRateLiq";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("MaxPD") + "-" + resHeat.GetString("BriSide") + " [" + FormUnits.UnitsSystemList["PressureDrop"] + "]";
            singleColumn.Name = "clmFlowRateLiq";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            singleColumn = new DataGridViewColumn();
            singleColumn.HeaderText = resHeat.GetString("NumofPlates");
            singleColumn.Name = "clmPlateNum";
            singleColumn.CellTemplate = rowTemplateTxt;
            singleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(singleColumn);

            // The result columns follow all input columns, so the row filling below relies on this
            // order.
            SetMultiCalcResultsItems(dataGridView1);

            // Triples the header height so the wrapped two-line headers fit.
            dataGridView1.ColumnHeadersHeight = dataGridView1.ColumnHeadersHeight * 3;

            List<string> grid0 = new List<string>();
            // GetDataInGui's values are placed by position: entry i goes to column i. Its order
            // must therefore match the column order built above, including the base columns, and
            // it must not have more entries than there are columns.
            grid0 = GetDataInGui();

            dataGridView1.Rows.Add();
            for (int i = 0; i < grid0.Count; i++)
            {
                // Empty entries are skipped, leaving those cells without a value.
                if (grid0[i] != "")
                {
                    dataGridView1.Rows[0].Cells[i].Value = grid0[i];
                }
            }
        }
        #endregion
    }
}
