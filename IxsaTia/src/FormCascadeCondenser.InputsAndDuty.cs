/*
 * Handles the cascade condenser form's input side. When the unit system changes, it rewrites
 * entered temperatures, temperature differences and flow rates in the new units, using refrigerant
 * property calls to get inlet densities so that flows can move between mass and volumetric forms.
 * It enables or disables input boxes for the selected calculation mode, and exports the selected
 * result row to a report or a spreadsheet. It copies inputs to and from the Duty object, writes a
 * chosen result back into the outlet and flow boxes, and clears them again. Each override calls
 * its base method first, and every listed text-change handler calls ResetFluidTextBoxes.
 */
using CalculationLibrary;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

//
// FormCascadeCondenser.cs - contains all methods to control, use and exchange information
// between algorithms of FormCascadeCondenser - main form, with main methods.
//

namespace IxsaTia
{
    /// <summary>
    /// FormCascadeCondenser class
    /// </summary>
    public partial class FormCascadeCondenser : FormHeatExchanger
    {
        /// <summary>
        /// ConvertInputsUnits - procedure, which check all entered values and change values after change of units
        /// </summary>
        protected override void ConvertInputsUnits()
        {
            // The base conversion runs before this form's own boxes are rewritten.
            base.ConvertInputsUnits();
            // Local variables
            double tvalue = 0.0, tbase = 0.0;
            string CurrentUnits = "", OLDunits = "", stringvalue = "";
            // Densities and pressures start at -1 so that the later "> 0" checks skip any property
            // call or flow conversion whose inputs were never computed. tpress2 and tdens belong
            // to side 1 (condenser), while tpress and tdens2 belong to side 2 (evaporator).
            double tdens = -1.0, tpress = -1.0, tentha = 0.0, tdens2 = -1.0, tpress2 = -1.0, tqual1 = -1.0, tqual2 = -1.0;

            // colorChange stays false while the boxes below are rewritten and is set back to true
            // as the last step of the method.
            colorChange = false;

            //Cond sets
            string fluid1 = cbSide1Fluid.Text;
            // The combo box shows the fluid name in the current UI language, so for any culture
            // other than en-US it is mapped through GetFluidLanguage before the ID lookup.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                fluid1 = GetFluidLanguage(fluid1, Language.CurrentLanguageSystem);
            }
            // The refrigerant ID and its length (len1) are passed together to every side 1
            // property call below.
            string S1FLUID = query_Ref.getRefID(fluid1);
            int len1 = S1FLUID.Length;

            //Evap sets
            string fluid2 = cbSide2Fluid.Text;
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                fluid2 = GetFluidLanguage(fluid2, Language.CurrentLanguageSystem);
            }
            string S2FLUID = query_Ref.getRefID(fluid2);
            int len2 = S2FLUID.Length;

            // Temperatures                 
            CurrentUnits = lblDewTempCondUnit.Text;
            // CurrentUnits is read from the unit label, so it holds the units the text is still
            // written in. OLDunits holds the target units from the current unit system. The labels
            // are only overwritten after the conversion, so this method needs them to still show
            // the previous units when it is called.
            OLDunits = FormUnits.UnitsSystemList["Temp"];
            // An empty label means the boxes hold no units yet, so only the labels are set,
            // further down.
            if (CurrentUnits.Length > 0)
            {
                //Cond sets
                TextBoxFloatCheck(mtbDewTempCond, FormUnits.FormatTemp);
                stringvalue = mtbDewTempCond.Text;
                if (stringvalue.Length > 0)
                {
                    tvalue = strHelp.stringConverttoDouble(stringvalue);
                    // Each value goes to base units first, then the property calls run in base
                    // units, and only then is the value converted to the target units for display.
                    tbase = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                    int unitcode = 2;
                    // The condenser dew temperature gives the side 1 saturation pressure tpress2.
                    // The inlet density lookups below depend on it, so the dew temperature must be
                    // handled before the inlet temperature and quality.
                    tpress2 = CalculationLibrary.PropertiesRef.SaturationPressureT(S1FLUID, ref tbase, ref unitcode, len1);
                    tvalue = FormUnits.ConvertFromBase(tbase, OLDunits);
                    mtbDewTempCond.Text = tvalue.ToString();
                    TextBoxFloatCheck(mtbDewTempCond, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtbInTempCond, FormUnits.FormatTemp);
                stringvalue = mtbInTempCond.Text;
                if (stringvalue.Length > 0)
                {
                    tvalue = strHelp.stringConverttoDouble(stringvalue);
                    tbase = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                    // The inlet density comes from temperature and pressure: enthalpy from (T, p),
                    // then density from (p, h). It is computed only when the inlet temperature box
                    // is visible and a positive pressure was found.
                    if (mtbInTempCond.Visible && tpress2 > 0)
                    {
                        tentha = CalculationLibrary.PropertiesRef.EnthalpyTP(S1FLUID, ref tbase, ref tpress2, len1);
                        tdens = CalculationLibrary.PropertiesRef.DensityPH(S1FLUID, ref tpress2, ref tentha, len1);
                    }
                    tvalue = FormUnits.ConvertFromBase(tbase, OLDunits);
                    mtbInTempCond.Text = tvalue.ToString();
                    TextBoxFloatCheck(mtbInTempCond, FormUnits.FormatTemp);
                }
                // Quality is dimensionless, so its text is not rewritten. When the quality box is
                // visible and filled, the density from (p, x) replaces any density taken from the
                // inlet temperature, because it is computed afterwards.
                if (mtbQualityInCond.Visible)
                {
                    stringvalue = mtbQualityInCond.Text;
                    if (stringvalue.Length > 0)
                    {
                        tqual2 = strHelp.stringConverttoDouble(stringvalue);
                        if (tpress2 > 0)
                        {
                            tentha = CalculationLibrary.PropertiesRef.EnthalpyPQ(S1FLUID, ref tpress2, ref tqual2, len1);
                            tdens = CalculationLibrary.PropertiesRef.DensityPH(S1FLUID, ref tpress2, ref tentha, len1);
                        }
                    }
                }

                TextBoxFloatCheck(mtbDewTempEvap, FormUnits.FormatTemp);
                stringvalue = mtbDewTempEvap.Text;
                if (stringvalue.Length > 0)
                {
                    tvalue = strHelp.stringConverttoDouble(stringvalue);
                    tbase = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                    int unitcode = 2;
                    // The evaporator dew temperature gives the side 2 saturation pressure tpress,
                    // which the evaporator inlet density below needs.
                    tpress = CalculationLibrary.PropertiesRef.SaturationPressureT(S2FLUID, ref tbase, ref unitcode, len2);
                    tvalue = FormUnits.ConvertFromBase(tbase, OLDunits);
                    mtbDewTempEvap.Text = tvalue.ToString();
                    TextBoxFloatCheck(mtbDewTempEvap, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtbLiqTempEvap, FormUnits.FormatTemp);
                stringvalue = mtbLiqTempEvap.Text;
                if (stringvalue.Length > 0)
                {
                    tvalue = strHelp.stringConverttoDouble(stringvalue);
                    tbase = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                    // For a visible liquid inlet temperature, the enthalpy is the saturation
                    // enthalpy at that temperature, and the density is evaluated at the
                    // evaporating pressure only if that pressure is positive.
                    if (mtbLiqTempEvap.Visible)
                    {
                        int unitcode = 1;
                        tentha = CalculationLibrary.PropertiesRef.SaturationEnthalpyT(S2FLUID, ref tbase, ref unitcode, len2);
                        if (tpress > 0)
                        {
                            tdens2 = CalculationLibrary.PropertiesRef.DensityPH(S2FLUID, ref tpress, ref tentha, len2);
                        }
                    }
                    tvalue = FormUnits.ConvertFromBase(tbase, OLDunits);
                    mtbLiqTempEvap.Text = tvalue.ToString();
                    TextBoxFloatCheck(mtbLiqTempEvap, FormUnits.FormatTemp);
                }
                // A visible, filled evaporator inlet quality replaces tdens2 in the same way the
                // condenser quality replaces tdens.
                if (mtbQualityInEvap.Visible)
                {
                    stringvalue = mtbQualityInEvap.Text;
                    if (stringvalue.Length > 0)
                    {
                        tqual1 = strHelp.stringConverttoDouble(stringvalue);
                        if (tpress > 0)
                        {
                            tentha = CalculationLibrary.PropertiesRef.EnthalpyPQ(S2FLUID, ref tpress, ref tqual1, len2);
                            tdens2 = CalculationLibrary.PropertiesRef.DensityPH(S2FLUID, ref tpress, ref tentha, len2);
                        }
                    }
                }
            }
            // The labels are set even when no conversion ran, so the next call reads the new units
            // as current.
            lblInTempCondUnit.Text = OLDunits;
            lblLiqTempEvapUnit.Text = OLDunits;
            lblDewTempCondUnit.Text = OLDunits;
            lblDewTempEvapUnit.Text = OLDunits;

            // Temp.Units
            CurrentUnits = lblSubcoolCondUnit.Text;
            // Subcooling and superheat are temperature differences, so they use the TempDiff
            // units. For example, a 5 K difference becomes 9 in Fahrenheit-type difference units,
            // with no offset added.
            OLDunits = FormUnits.UnitsSystemList["TempDiff"];
            if (CurrentUnits.Length > 0)
            {
                // The superheat check runs before reading and again after writing, so both the
                // text that is parsed and the text that is shown pass it.
                TextBoxSuperheatCheck(mtbSubcoolCond);
                stringvalue = mtbSubcoolCond.Text;
                if (stringvalue.Length > 0)
                {
                    tvalue = strHelp.stringConverttoDouble(stringvalue);
                    tbase = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                    tvalue = FormUnits.ConvertFromBase(tbase, OLDunits);
                    mtbSubcoolCond.Text = tvalue.ToString();
                    TextBoxSuperheatCheck(mtbSubcoolCond);
                }

                TextBoxSuperheatCheck(mtbSuperheatEvap);
                stringvalue = mtbSuperheatEvap.Text;
                if (stringvalue.Length > 0)
                {
                    tvalue = strHelp.stringConverttoDouble(stringvalue);
                    tbase = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                    tvalue = FormUnits.ConvertFromBase(tbase, OLDunits);
                    mtbSuperheatEvap.Text = tvalue.ToString();
                    TextBoxSuperheatCheck(mtbSuperheatEvap);
                }
            }
            lblSubcoolCondUnit.Text = OLDunits;
            lblSuperheatEvapUnit.Text = OLDunits;

            // Flowrates
            CurrentUnits = lblFlowSide1Unit.Text;
            // The target unit depends on whether the flow selector is on mass (index 0) or
            // volumetric flow.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0)
            {
                OLDunits = FormUnits.UnitsSystemList["MassFlowRate"];
            }
            else
            {
                OLDunits = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            }
            if (CurrentUnits.Length > 0)
            {
                double massrate = 0.0, volrate = 0.0;
                // FlowRate1BaseLastTime holds the selector index from the previous call, which
                // tells what kind of flow the text holds now. For 0 the text is taken as a mass
                // flow; otherwise it is a volumetric flow and is turned into mass using the side 1
                // inlet density.
                if (FlowRate1BaseLastTime == 0)
                {
                    TextBoxPositiveFloatCheck(mtbFlowSide1);
                    stringvalue = mtbFlowSide1.Text;
                    if (stringvalue.Length > 0)
                    {
                        tvalue = strHelp.stringConverttoDouble(stringvalue);
                        massrate = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                    }
                    else
                    {
                        massrate = 0.0;
                    }
                }
                else
                {
                    stringvalue = mtbFlowSide1.Text;
                    if (stringvalue.Length > 0)
                    {
                        tvalue = strHelp.stringConverttoDouble(stringvalue);
                        volrate = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                        // With no positive density, massrate stays 0, so a volumetric entry is
                        // shown as 0 after the conversion.
                        if (tdens > 0)
                        {
                            massrate = volrate * tdens;
                        }
                    }
                    else
                    {
                        massrate = 0.0;
                    }
                }

                // The value is written in the kind the selector now asks for. For example, a
                // volumetric 0.002 (base units) with tdens 1200 gives massrate 2.4. With mass
                // selected, 2.4 is shown in the mass units. With volumetric still selected, 2.4 /
                // 1200 = 0.002 is shown in the new volumetric units.
                if (comboBoxFlowRateSelection1.SelectedIndex == 0)
                {
                    tvalue = FormUnits.ConvertFromBase(massrate, OLDunits);
                    mtbFlowSide1.Text = tvalue.ToString();
                }
                else
                {
                    if (tdens > 0)
                    {
                        volrate = massrate / tdens;
                    }
                    tvalue = FormUnits.ConvertFromBase(volrate, OLDunits);
                    mtbFlowSide1.Text = tvalue.ToString();
                }
                TextBoxPositiveFloatCheck(mtbFlowSide1);
            }
            // The selector index is stored only after the conversion, so the next call knows which
            // kind the rewritten text holds.
            FlowRate1BaseLastTime = comboBoxFlowRateSelection1.SelectedIndex;
            lblFlowSide1Unit.Text = OLDunits;

            // Side 2 follows the same steps, using FlowRate2BaseLastTime and the evaporator inlet
            // density tdens2.
            CurrentUnits = lblFlowSide2Unit.Text;
            if (comboBoxFlowRateSelection2.SelectedIndex == 0)
            {
                OLDunits = FormUnits.UnitsSystemList["MassFlowRate"];
            }
            else
            {
                OLDunits = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            }
            if (CurrentUnits.Length > 0)
            {
                double massrate = 0.0, volrate = 0.0;
                // As on side 1, a previous index of 0 means the text is a mass flow. Any other
                // index means a volumetric flow, which becomes mass only when tdens2 is positive.
                if (FlowRate2BaseLastTime == 0)
                {
                    TextBoxPositiveFloatCheck(mtbFlowSide2);
                    stringvalue = mtbFlowSide2.Text;
                    if (stringvalue.Length > 0)
                    {
                        tvalue = strHelp.stringConverttoDouble(stringvalue);
                        massrate = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                    }
                    else
                    {
                        massrate = 0.0;
                    }
                }
                else
                {
                    stringvalue = mtbFlowSide2.Text;
                    if (stringvalue.Length > 0)
                    {
                        tvalue = strHelp.stringConverttoDouble(stringvalue);
                        volrate = FormUnits.ConvertToBase(tvalue, CurrentUnits);
                        if (tdens2 > 0)
                        {
                            massrate = volrate * tdens2;
                        }
                    }
                    else
                    {
                        massrate = 0.0;
                    }
                }

                if (comboBoxFlowRateSelection2.SelectedIndex == 0)
                {
                    tvalue = FormUnits.ConvertFromBase(massrate, OLDunits);
                    mtbFlowSide2.Text = tvalue.ToString();
                }
                else
                {
                    if (tdens2 > 0)
                    {
                        volrate = massrate / tdens2;
                    }
                    tvalue = FormUnits.ConvertFromBase(volrate, OLDunits);
                    mtbFlowSide2.Text = tvalue.ToString();
                }
                TextBoxPositiveFloatCheck(mtbFlowSide2);
            }
            // This stores the side 2 selector after its conversion, for the same reason as on side
            // 1.
            FlowRate2BaseLastTime = comboBoxFlowRateSelection2.SelectedIndex;
            lblFlowSide2Unit.Text = OLDunits;

            colorChange = true;
        }

        /// <summary>
        /// SetPerformanceMode - method which set inputs textboxes after
        /// clicking on Performance Mode
        /// </summary>
        protected override void SetPerformanceMode()
        {
            // Switching to performance mode re-applies the mode-dependent box states.
            base.SetPerformanceMode();
            UpdateFluidInputBoxes();
        }

        /// <summary>
        /// UpdateFluidInputBoxes - method which update inputs acording to Calculation and ModePerformance selected
        /// </summary>
        protected override void UpdateFluidInputBoxes()
        {
            base.UpdateFluidInputBoxes();
            // In performance mode the condenser dew temperature is always a result.
            // ShowResultsOnInputs fills it and CleanResultsOnInputs clears it, so it is disabled
            // here.
            if (rdbPerformance.Checked)
            {
                DisableTextBox(mtbDewTempCond);
                // Case 0 computes temperatures from load with both flows as results; case 1 takes
                // the side 1 flow as input, with the evaporator outlet state as a result.
                switch (comboBoxPerformanceMode.SelectedIndex)
                {
                    // Calculate Condensing Temperature and Evaporating Temperature from Load.
                    case 0:
                        EnableTextBox(mtbLoad);
                        EnableTextBox(mtbInTempCond);
                        EnableTextBox(mtbQualityInCond);
                        EnableTextBox(mtbSubcoolCond);
                        EnableTextBox(mtbQualityOutCond);
                        DisableTextBox(mtbFlowSide1);
                        EnableTextBox(mtbDewTempEvap);
                        EnableTextBox(mtbLiqTempEvap);
                        EnableTextBox(mtbQualityInEvap);
                        cbOutletStateEvap.Enabled = true;
                        EnableTextBox(mtbSuperheatEvap);
                        EnableTextBox(mtbQualityOutEvap);
                        DisableTextBox(mtbFlowSide2);
                        break;
                    // Calculate Load, Flow Rate from Inputs
                    case 1:
                        EnableTextBox(mtbLoad);
                        EnableTextBox(mtbInTempCond);
                        EnableTextBox(mtbQualityInCond);
                        EnableTextBox(mtbSubcoolCond);
                        EnableTextBox(mtbQualityOutCond);
                        EnableTextBox(mtbFlowSide1);
                        EnableTextBox(mtbDewTempEvap);
                        EnableTextBox(mtbLiqTempEvap);
                        EnableTextBox(mtbQualityInEvap);
                        cbOutletStateEvap.Enabled = false;
                        DisableTextBox(mtbSuperheatEvap);
                        DisableTextBox(mtbQualityOutEvap);
                        DisableTextBox(mtbFlowSide2);
                        break;
                    // Any other mode index leaves the remaining boxes in whatever state they
                    // already had.
                    default:
                        break;
                }
            }
            else
            {
                // Outside performance mode every input box and the evaporator outlet state
                // selector are editable.
                EnableTextBox(mtbLoad);
                EnableTextBox(mtbDewTempCond);
                EnableTextBox(mtbInTempCond);
                EnableTextBox(mtbQualityInCond);
                EnableTextBox(mtbSubcoolCond);
                EnableTextBox(mtbQualityOutCond);
                EnableTextBox(mtbFlowSide1);
                EnableTextBox(mtbDewTempEvap);
                EnableTextBox(mtbLiqTempEvap);
                EnableTextBox(mtbQualityInEvap);
                cbOutletStateEvap.Enabled = true;
                EnableTextBox(mtbSuperheatEvap);
                EnableTextBox(mtbQualityOutEvap);
                EnableTextBox(mtbFlowSide2);
            }
        }

        /// <summary>
        /// GenerateReport - method which generate Report
        /// </summary>
        public override void GenerateReport()
        {
            // The base report step runs before the check for a selected row.
            base.GenerateReport();
            // Check if there are result
            if (DataGridViewSelection.SelectedRows.Count == 0)
            {
                // Without a selected row there is no result to report, so an error message is
                // shown and nothing is generated.
                string message = resHeat.GetString("noResultSave");
                string caption = resHeat.GetString("inReport");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Genereta Report
            WordReport exp = new WordReport();
            // The grid's selected row index is used directly as the index into
            // HeatExchangerResultsList, so the grid rows and the list must be in the same order.
            int rindex = DataGridViewSelection.SelectedRows[0].Index;
            // The casts expect this form's shared input and result objects to hold the cascade
            // condenser types; any other type throws InvalidCastException.
            CascadeCondenserInputs Inputs = (CascadeCondenserInputs)HeatExchangerInputsObj;
            CascadeCondenserResults Results = (CascadeCondenserResults)HeatExchangerResultsList[rindex];
            exp.GenerateCascadeCondenserReport(Inputs, Results);
        }

        /// <summary>
        /// SaveInExcel - method which export data to Excel
        /// </summary>
        public override void SaveInExcel()
        {
            // The spreadsheet export follows the same pattern as GenerateReport: base call, a
            // check for a selected row, then casts of the shared inputs and the selected result.
            base.SaveInExcel();
            // Check if there are result
            if (DataGridViewSelection.SelectedRows.Count == 0)
            {
                string message = resHeat.GetString("noResultSave");
                string caption = resHeat.GetString("inSaving");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Save in Excel
            ExcelReport exp = new ExcelReport();
            // As in GenerateReport, the selected row index must match the position of the result
            // in HeatExchangerResultsList.
            int rindex = DataGridViewSelection.SelectedRows[0].Index;
            CascadeCondenserInputs Inputs = (CascadeCondenserInputs)HeatExchangerInputsObj;
            CascadeCondenserResults Results = (CascadeCondenserResults)HeatExchangerResultsList[rindex];
            exp.CascadeCondenserSaving(Inputs, Results);
        }

        /// <summary>
        /// mtbInTempCond_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbInTempCond_TextChanged(object sender, EventArgs e)
        {
            // Every input that changes the fluid state calls ResetFluidTextBoxes. This includes
            // the text rewrites made by ConvertInputsUnits and SetupLoadDuty when these handlers
            // are attached to the boxes' TextChanged events.
            ResetFluidTextBoxes();
        }

        /// <summary>
        /// mtbQualityInCond_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbQualityInCond_TextChanged(object sender, EventArgs e)
        {
            ResetFluidTextBoxes();
        }

        /// <summary>
        /// mtbLiqTempEvap_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbLiqTempEvap_TextChanged(object sender, EventArgs e)
        {
            ResetFluidTextBoxes();
        }

        /// <summary>
        /// mtbQualityInEvap_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbQualityInEvap_TextChanged(object sender, EventArgs e)
        {
            ResetFluidTextBoxes();
        }

        /// <summary>
        /// mtbSubcoolCond_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbSubcoolCond_TextChanged(object sender, EventArgs e)
        {
            ResetFluidTextBoxes();
        }
        
        /// <summary>
        /// mtbQualityOutCond_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbQualityOutCond_TextChanged(object sender, EventArgs e)
        {
            ResetFluidTextBoxes();
        }

        /// <summary>
        /// mtbSuperheatEvap_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbSuperheatEvap_TextChanged(object sender, EventArgs e)
        {
            // Editing the evaporator outlet superheat resets the fluid boxes like the other state
            // inputs.
            ResetFluidTextBoxes();
        }

        /// <summary>
        /// mtbQualityOutEvap_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbQualityOutEvap_TextChanged(object sender, EventArgs e)
        {
            ResetFluidTextBoxes();
        }

        /// <summary>
        /// mtbDewTempCond_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbDewTempCond_TextChanged(object sender, EventArgs e)
        {
            // The dew temperature edits also reset the fluid boxes, because they fix the
            // saturation pressures used for both sides.
            ResetFluidTextBoxes();
        }

        /// <summary>
        /// mtbDewTempEvap_TextChanged - method which update fluids inputs after text change
        /// </summary>
        /// <param name="sender">sender is object type</param>
        /// <param name="e">e is EventArgs type</param>
        private void mtbDewTempEvap_TextChanged(object sender, EventArgs e)
        {
            ResetFluidTextBoxes();
        }

        /// <summary>
        /// SetupLoadDuty - Method to import from Enfusion
        /// </summary>
        public override void SetupLoadDuty()
        {
            base.SetupLoadDuty();
            // Inlet and Outlet condition from Enfusion value
            Duty Duty = Duty.GetInstance();
            // A stored state of "0" selects index 0. Any other value, including an empty string or
            // "-1", selects index 1.
            string inputValue = Duty.InletStateEvap;
            cbInletStateEvap.SelectedIndex = (inputValue == "0") ? 0 : 1;
            // Both the temperature and the quality are loaded whatever the selected state, so the
            // box that is not shown still receives its stored text.
            mtbLiqTempEvap.Text = Duty.InletTempEvap;
            mtbQualityInEvap.Text = Duty.InletQualityEvap;

            inputValue = Duty.InletStateCond;
            cbInletStateCond.SelectedIndex = (inputValue == "0") ? 0 : 1;
            mtbInTempCond.Text = Duty.InletTempCond;
            mtbQualityInCond.Text = Duty.InletQualityCond;

            inputValue = Duty.OutletStateEvap;
            cbOutletStateEvap.SelectedIndex = (inputValue == "0") ? 0 : 1;
            mtbSuperheatEvap.Text = Duty.OutletSuperHeatingEvap;
            mtbQualityOutEvap.Text = Duty.OutletQualityEvap;

            inputValue = Duty.OutletStateCond;
            cbOutletStateCond.SelectedIndex = (inputValue == "0") ? 0 : 1;
            mtbSubcoolCond.Text = Duty.OutletSubcoolingCond;
            mtbQualityOutCond.Text = Duty.OutletQualityCond;

            // The dew temperatures are loaded last, after all inlet and outlet boxes.
            mtbDewTempEvap.Text = Duty.DewTempEvap;
            mtbDewTempCond.Text = Duty.DewTempCond;
        }

        /// <summary>
        /// SetupSaveDuty - Method to export to Enfusion
        /// </summary>
        public override void SetupSaveDuty()
        {
            base.SetupSaveDuty();
            // Inlet and Outlet condition from Enfusion value
            Duty Duty = Duty.GetInstance();
            // The state is stored as the selector index text, so a selector with nothing selected
            // saves "-1", which SetupLoadDuty reads back as index 1.
            Duty.InletStateEvap = this.cbInletStateEvap.SelectedIndex.ToString();
            string liqtempEvap = "";
            string iqualityEvap = "";
            // Only values the user entered are exported. A box whose ForeColor equals
            // resultTextBoxForeColor is treated as holding a result, and a disabled or hidden box
            // counts as not in use; each of these cases is saved as an empty string.
            if ((mtbLiqTempEvap.ForeColor != resultTextBoxForeColor) && mtbLiqTempEvap.Enabled && mtbLiqTempEvap.Visible)
            {
                liqtempEvap = mtbLiqTempEvap.Text;
            }
            if ((mtbQualityInEvap.ForeColor != resultTextBoxForeColor) && mtbQualityInEvap.Enabled && mtbQualityInEvap.Visible)
            {
                iqualityEvap = mtbQualityInEvap.Text;
            }
            Duty.InletTempEvap = liqtempEvap;
            Duty.InletQualityEvap = iqualityEvap;

            Duty.InletStateCond = this.cbInletStateCond.SelectedIndex.ToString();
            string IntempCond = "";
            string iqualityCond = "";
            if ((mtbInTempCond.ForeColor != resultTextBoxForeColor) && mtbInTempCond.Enabled && mtbInTempCond.Visible)
            {
                IntempCond = mtbInTempCond.Text;
            }
            if ((mtbQualityInCond.ForeColor != resultTextBoxForeColor) && mtbQualityInCond.Enabled && mtbQualityInCond.Visible)
            {
                iqualityCond = mtbQualityInCond.Text;
            }
            Duty.InletTempCond = IntempCond;
            Duty.InletQualityCond = iqualityCond;

            Duty.OutletStateEvap = this.cbOutletStateEvap.SelectedIndex.ToString();
            string oSuperheatEvap = "";
            string oqualityEvap = "";
            // The same rule means that in performance mode case 1, where the evaporator outlet
            // boxes are disabled, both outlet values are saved empty.
            if ((mtbSuperheatEvap.ForeColor != resultTextBoxForeColor) && mtbSuperheatEvap.Enabled && mtbSuperheatEvap.Visible)
            {
                oSuperheatEvap = mtbSuperheatEvap.Text;
            }
            if ((mtbQualityOutEvap.ForeColor != resultTextBoxForeColor) && mtbQualityOutEvap.Enabled && mtbQualityOutEvap.Visible)
            {
                oqualityEvap = mtbQualityOutEvap.Text;
            }
            Duty.OutletSuperHeatingEvap = oSuperheatEvap;
            Duty.OutletQualityEvap = oqualityEvap;

            Duty.OutletStateCond = this.cbOutletStateCond.SelectedIndex.ToString();
            string oSubcoolCond = "";
            string oqualityCond = "";
            if ((mtbSubcoolCond.ForeColor != resultTextBoxForeColor) && mtbSubcoolCond.Enabled && mtbSubcoolCond.Visible)
            {
                oSubcoolCond = mtbSubcoolCond.Text;
            }
            if ((mtbQualityOutCond.ForeColor != resultTextBoxForeColor) && mtbQualityOutCond.Enabled && mtbQualityOutCond.Visible)
            {
                oqualityCond = mtbQualityOutCond.Text;
            }
            Duty.OutletSubcoolingCond = oSubcoolCond;
            Duty.OutletQualityCond = oqualityCond;

            string dewtempCond = "";
            string dewtempEvap = "";
            // The dew temperatures check only ForeColor and Enabled, not Visible. In performance
            // mode the disabled condenser dew temperature is therefore always saved empty.
            if ((mtbDewTempCond.ForeColor != resultTextBoxForeColor) && (mtbDewTempCond.Enabled))
            {
                dewtempCond = mtbDewTempCond.Text;
            }

            if ((mtbDewTempEvap.ForeColor != resultTextBoxForeColor) && (mtbDewTempEvap.Enabled))
            {
                dewtempEvap = mtbDewTempEvap.Text;
            }

            Duty.DewTempEvap = dewtempEvap;
            Duty.DewTempCond = dewtempCond;
        }

        /// <summary>
        /// CleanResultsOnInputs - method which clean results
        /// </summary>
        protected override void CleanResultsOnInputs()
        {
            base.CleanResultsOnInputs();
            // The outlet and flow boxes can hold results in any mode, so they are always cleared.
            CleanResultOnTextBox(mtbSubcoolCond);
            CleanResultOnTextBox(mtbQualityOutCond);
            CleanResultOnTextBox(mtbSuperheatEvap);
            CleanResultOnTextBox(mtbQualityOutEvap);
            CleanResultOnTextBox(mtbFlowSide1);
            CleanResultOnTextBox(mtbFlowSide2);
            // The condenser dew temperature holds a result only in performance mode (see
            // ShowResultsOnInputs), so only then is it cleared.
            if (rdbPerformance.Checked)
            {
                CleanResultOnTextBox(mtbDewTempCond);
            }
        }

        /// <summary>
        /// ShowResultsOnInputs - method which show results
        /// </summary>
        protected override bool ShowResultsOnInputs()
        {
            // Nothing is shown when the base step reports no usable selection.
            if (!base.ShowResultsOnInputs()) return false;
            CascadeCondenserResults results = (CascadeCondenserResults)SelectedResult;
            // Outlet conditions
            if (results.CondScOut > 0)
            {
                cbOutletStateCond.SelectedIndex = 0;
                SetTextBoxResults(mtbSubcoolCond, results.CondScOut, lblSubcoolCondUnit.Text, FormUnits.FormatTemp);
            }
            else {
                cbOutletStateCond.SelectedIndex = 1;
                SetTextBoxResults(mtbQualityOutCond, results.CondXqOut, "", FormUnits.FormatQuality);
            }
            // The evaporator outlet uses the same rule: positive superheat selects index 0, and
            // otherwise the outlet quality is shown with index 1.
            if (results.EvapShOut > 0)
            {
                cbOutletStateEvap.SelectedIndex = 0;
                SetTextBoxResults(mtbSuperheatEvap, results.EvapShOut, lblSuperheatEvapUnit.Text, FormUnits.FormatTemp);
            }
            else {
                cbOutletStateEvap.SelectedIndex = 1;
                SetTextBoxResults(mtbQualityOutEvap, results.EvapXqOut, "", FormUnits.FormatQuality);
            }
            // The flows are written from the mass flow results, using the unit text the flow
            // labels currently show.
            SetTextBoxResults(mtbFlowSide1, results.MassFlowSide1, lblFlowSide1Unit.Text, FormUnits.FormatMassFlowRate);
            SetTextBoxResults(mtbFlowSide2, results.MassFlowSide2, lblFlowSide2Unit.Text, FormUnits.FormatMassFlowRate);
            // Only in performance mode is the condenser dew temperature a result, which matches
            // the box being disabled in UpdateFluidInputBoxes.
            if (rdbPerformance.Checked) {
                SetTextBoxResults(mtbDewTempCond, results.CondDewTemp, lblDewTempCondUnit.Text, FormUnits.FormatTemp);
            }
            return true;

        }

        /// <summary>
        /// SetHeatExchanger - Method which set the model of heat exchanger for the exchange data
        /// and send/recive this model to be use in the query of thermal performance
        /// </summary>
        /// <returns>SetHeatExchanger in string format </returns>
        protected override string SetHeatExchanger()
        {
            // This fixed identifier names the heat exchanger model that the base form uses in its
            // data exchange and performance queries.
            return "CascadeCondenser";
        }
    }
}
