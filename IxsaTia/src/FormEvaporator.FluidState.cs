/*
 * Reads the evaporator form's text boxes, converts each entry to base units, works out the missing
 * thermodynamic quantities and writes the results into EvaporatorObj.Inputs. Side 1 carries the
 * refrigerant that evaporates at the evaporating temperature. Side 2 carries either a brine or a
 * second refrigerant that must stay liquid. The heat load links the two sides: it is either typed
 * in or computed from whichever side is fully given, and it is then used to solve the one missing
 * quantity on each side. Each validation failure marks fields with SetTextBoxWarning, sets
 * InputsOK to false and usually returns at once, so later steps only see values that passed the
 * earlier checks.
 */
namespace IxsaTia
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using CalculationLibrary;
    using eQuotation;

    public partial class FormEvaporator : FormHeatExchanger
    {
        /// <summary>
        /// Runs the base checks first. It then returns with InputsOK false at the first fatal
        /// problem; some problems only colour a field and let the method go on. The fluid names,
        /// concentration and pressure are written to EvaporatorObj.Inputs before the thermodynamic
        /// checks, so they are stored even when a later check fails. The load, temperature and flow
        /// values are written only if the method reaches its end.
        /// </summary>
        protected override void UpdateFluidState()
        {
            // The InputsOK test after the plate-number check also stops on any false value left by
            // this base call.
            base.UpdateFluidState();

            // The plate count is required in every mode except design. In design mode an empty
            // field is allowed and leaves PlateNumber at 0.
            TextBoxPositiveIntCheck(this.mtbPlateNumber);
            //Number of Channel, Plate No.
            if ((!this.rdbDesign.Checked) && (this.mtbPlateNumber.Text.Length == 0))
            {
                // A missing plate count is fatal: the return below fires before any fluid data is
                // read.
                InputsOK = false;
                this.ToolTipInputError.SetToolTip(this.mtbPlateNumber, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("NumofPlates"));
                this.mtbPlateNumber.BackColor = ErrorBackColor;
            }
            else
            {
                // The count is reset first, so an empty field in design mode stores 0 instead of
                // keeping a stale count from an earlier call.
                HeatExchangerInputsObj.PlateNumber = 0;
                if (this.mtbPlateNumber.Text.Length > 0)
                {
                    HeatExchangerInputsObj.PlateNumber = Convert.ToInt32(this.mtbPlateNumber.Text);
                    // Going over PNumberMax only turns the field to the warning colour and sets a
                    // tooltip; InputsOK is not changed, so the calculation still goes ahead.
                    if (HeatExchangerInputsObj.PlateNumber > HeatExchangerInputsObj.PNumberMax)
                    {
                        this.mtbPlateNumber.BackColor = WarningBackColor;
                        string temp = resHeat.GetString("plateNumberhigh") + " " + HeatExchangerInputsObj.PNumberMax;
                        ToolTipInputError.SetToolTip(this.mtbPlateNumber, temp);
                    }
                    else
                    {
                        // Below the limit the normal colour comes back and the tooltip is cleared,
                        // which removes any warning left from an earlier edit.
                        this.mtbPlateNumber.BackColor = NormalTextBoxBackColor;
                        ToolTipInputError.SetToolTip(this.mtbPlateNumber, "");
                    }
                }
            }

            // Stops before any property lookups if either the base checks or the plate-number
            // check failed.
            if (!InputsOK)
            {
                return;
            }

            // The combo text is passed through GetFluidLanguage when the UI language is not en-US,
            // before query_Ref.getRefID looks up the refrigerant ID.
            string side1Fluid = this.cbSide1Fluid.Text;
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                side1Fluid = GetFluidLanguage(side1Fluid, Language.CurrentLanguageSystem);
            }
            string refrigerant = query_Ref.getRefID(side1Fluid);
            // Every refrigerant property call below takes the ID string together with its length,
            // so numOfRef must stay matched to refrigerant.
            int numOfRef = refrigerant.Length;
            
            string side2Fluid = cbSide2Fluid.Text;
            double briconc = 0;
            double limit1 = 0;
            double limit2 = 0;
            double pressure = 0;
            double satp = 0;
            bool side2isRef = false;

            // GetFluidName returns a name whose last character flags a refrigerant ("T"). The last
            // two characters are a suffix and are cut off, so a returned "ABC-T" becomes fluid
            // "ABC" with side2isRef true.
            side2Fluid = base.GetFluidName(side2Fluid);
            if (side2Fluid.Substring(side2Fluid.Length - 1) == "T")
            {
                side2isRef = true;
            }
            side2Fluid = side2Fluid.Substring(0, side2Fluid.Length - 2);
            // numOfBri is the length of the cut name and goes with side2Fluid into every brine or
            // refrigerant property call.
            int numOfBri = side2Fluid.Length;

            string str = "";
            // An empty concentration field leaves briconc at 0 and skips the range check. A value
            // outside the fluid's limits, for example 45 against limits 0 - 40, shows the range in
            // the warning and stops the method.
            if (mtbSide2FluidConcentration.Text.Length > 0)
            {
                briconc = strHelp.stringConverttoDouble(mtbSide2FluidConcentration.Text);
                limit1 = query_Bri.getConcLowLimit(side2Fluid);
                limit2 = query_Bri.getConcUpperLimit(side2Fluid);
                if (briconc < limit1 || briconc > limit2)
                {
                    str = resHeat.GetString("outRange") + "(" + (limit1).ToString() + " - " + (limit2).ToString() + ")";
                    this.SetTextBoxWarning(this.mtbSide2FluidConcentration, str);
                    InputsOK = false;
                    return;
                }
            }
            // A gas pressure field already coloured as an error stops the method. A blank field
            // leaves pressure at 0. A filled field is converted with the unit shown in its label.
            if (mtbGasPressure2.BackColor != ErrorBackColor)
            {
                if (mtbGasPressure2.Text.Length > 0)
                {
                    pressure = strHelp.stringConverttoDouble(mtbGasPressure2.Text);

                    pressure = FormUnits.ConvertToBase(pressure, lblGasPressure2Unit.Text);
                }
            }
            else
            {
                InputsOK = false;
                return;
            }

            ((HeatExchangerInputs)EvaporatorObj.Inputs).Side1FluidName = refrigerant;
            ((HeatExchangerInputs)EvaporatorObj.Inputs).Side2FluidName = side2Fluid;
            ((HeatExchangerInputs)EvaporatorObj.Inputs).Side2FluidConc = briconc;
            ((HeatExchangerInputs)EvaporatorObj.Inputs).Side2FluidPress = pressure;
            EvaporatorObj.Inputs.IsSide2Ref = side2isRef;
            ((HeatExchangerInputs)EvaporatorObj.Inputs).ProfileType = ProfileType;

            // phases is passed by ref to the property routines, so each call below sets it to the
            // value wanted right before the call.
            int phases = 0;
            if (side2isRef)
            {
                // For a refrigerant on side 2, the pressure entered above is replaced. The
                // saturation temperature is computed at 95% and at 90% of the critical pressure,
                // and the higher one is kept together with its pressure. satp then becomes the
                // ceiling that side-2 liquid temperatures are checked against.
                double criticalPressure = PropertiesRef.CriticalPressure(side2Fluid, numOfBri);
                pressure = 0.95 * criticalPressure;
                phases = 1;
                satp = PropertiesRef.SaturationTemperatureP(side2Fluid, ref pressure, ref phases, numOfBri);  //Temp of source, K
                double pressure1 = 0.90 * criticalPressure;
                double satp1 = PropertiesRef.SaturationTemperatureP(side2Fluid, ref pressure1, ref phases, numOfBri);
                // With a critical pressure of 4.9, for example, the two trial pressures are 4.655
                // and 4.41; whichever gives the higher satp is kept in pressure.
                if (satp1 > satp)
                {
                    pressure = pressure1;
                    satp = satp1;
                }
            }

            // The densities start at 1.0 and not 0: they are divided into flows later, and the
            // volumetric-flow step treats a density of 1 or less as "not computed".
            double basicload = 0.0;
            double tempIn = 0.0;
            double tempOut = 0.0;
            double density1 = 1.0;
            double density2 = 1.0;
            double densitySide1 = 1.0;
            double specificHeatliquid = 0.0;
            double averageTemp = 0.0;
            double specificHeatliquid2 = 0.0;
            double quality = 0.0;
            // TemExchanger is the convergence tolerance for the specific-heat iterations that find
            // a missing brine temperature.
            double TemExchanger = 0.001;
            double liqenthalpyIn = 0;
            double liqenthalpyOut = 0;
            double enthalpy2 = 0;
            double enthalpyOut = 0;
            double superheatOut = 0;
            // qualityin starts at -1 and stays there when the inlet state is given as a liquid
            // temperature, not a quality.
            double qualityin = -1;
            double qualityout = 0;
            double temp1 = 0;
            double temp2 = 0;
            double refTempIn = 0;
            double refTempOut = 0;
            double pressure1Prop = 0;

            // These flags record which inputs the user gave. The load-solving logic below decides
            // what to compute, or which fields to warn about, purely from their combination.
            bool loadExist = false;
            bool tempInExist = false;
            bool tempOutExist = false;
            bool flowSide2Exist = false;
            bool superheatExist = false;
            bool flowSide1Exist = false;
            double briflow = 0.0;

            // The load is converted to base units here. When it is empty, basicload stays 0 and
            // may be computed from one side's full data further on.
            if (mtbLoad.Text.Length > 0)
            {
                loadExist = true;
                basicload = strHelp.stringConverttoDouble(mtbLoad.Text);
                basicload = FormUnits.ConvertToBase(basicload, lblLoadUnit.Text);
            }

            double presuriein = 0.0;
            // presuriein holds the saturation pressure at the inlet temperature. It is used only
            // when side 2 is a refrigerant, as the pressure for its density and for solving a
            // missing outlet temperature.
            if (mtbInletTemp.Text.Length > 0)
            {
                tempInExist = true;
                tempIn = strHelp.stringConverttoDouble(mtbInletTemp.Text);
                tempIn = FormUnits.ConvertToBase(tempIn, lblInletTempUnit.Text);
                // A side-2 refrigerant must enter below satp so it stays liquid. Otherwise the
                // field is warned and the method stops. The liquid enthalpy is taken at the fixed
                // 95%-of-critical pressure in pressure1Prop, not at saturation.
                if (side2isRef)
                {
                    pressure1Prop = 0.95 * PropertiesRef.CriticalPressure(side2Fluid, numOfBri);
                    if (satp < tempIn)
                    {
                        InputsOK = false;
                        str = resHeat.GetString("inletNoLiquid");
                        SetTextBoxWarning(mtbInletTemp, str);
                        return;
                    }
                    phases = 1;
                    presuriein = PropertiesRef.SaturationPressureT(side2Fluid, ref tempIn, ref phases, numOfBri);
                    phases = 2;
                    liqenthalpyIn = PropertiesRef.EnthalpyTP(side2Fluid, ref tempIn, ref pressure1Prop, numOfBri);
                }
            }

            double presuriedout = 0.0;
            // Same handling as the inlet: convert, and for a side-2 refrigerant require a liquid
            // state below satp, then store its saturation pressure and liquid enthalpy.
            if (mtbOutletTemp.Text.Length > 0)
            {
                tempOutExist = true;
                tempOut = strHelp.stringConverttoDouble(mtbOutletTemp.Text);
                tempOut = FormUnits.ConvertToBase(tempOut, lblInletTempUnit.Text);
                if (side2isRef)
                {
                    pressure1Prop = 0.95 * PropertiesRef.CriticalPressure(side2Fluid, numOfBri);
                    if (satp < tempOut)
                    {
                        InputsOK = false;
                        str = resHeat.GetString("outletNoLiquid");
                        SetTextBoxWarning(mtbOutletTemp, str);
                        return;
                    }
                    phases = 1;
                    presuriedout = PropertiesRef.SaturationPressureT(side2Fluid, ref tempOut, ref phases, numOfBri);
                    liqenthalpyOut = PropertiesRef.EnthalpyTP(side2Fluid, ref tempOut, ref pressure1Prop, numOfBri);
                }
            }
            // The side-2 density is worked out from whichever temperatures exist: the mean of
            // inlet and outlet when both are given, otherwise the single known end.
            if (mtbFlowSide2.Text.Length > 0)
            {
                flowSide2Exist = true;
                briflow = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
                briflow = FormUnits.ConvertToBase(briflow, lblFlowSide2Unit.Text);
                if (tempInExist && tempOutExist != false)
                {
                    if (side2isRef)
                    {
                        // For a refrigerant, density comes from the mean liquid enthalpy at the
                        // inlet saturation pressure. For brine it is 1 divided by the specific
                        // volume at the mean temperature, concentration and pressure.
                        enthalpy2 = 0.5 * (liqenthalpyIn + liqenthalpyOut);
                        density1 = PropertiesRef.DensityPH(side2Fluid, ref presuriein, ref enthalpy2, numOfBri);
                    }
                    else
                    {
                        averageTemp = 0.5 * (tempIn + tempOut);
                        density1 = 1 / (PropertiesBrine.SpecificVolume(side2Fluid, ref briconc, ref averageTemp, ref pressure, numOfBri));
                    }
                }
                else
                {
                    if (tempInExist)
                    {
                        if (side2isRef)
                        {
                            density1 = PropertiesRef.DensityPH(side2Fluid, ref presuriein, ref liqenthalpyIn, numOfBri);
                        }
                        else
                        {
                            density1 = 1 / (PropertiesBrine.SpecificVolume(side2Fluid, ref briconc, ref tempIn, ref pressure, numOfBri));
                        }
                    }
                    else if (tempOutExist)
                    {
                        if (side2isRef)
                        {
                            density1 = PropertiesRef.DensityPH(side2Fluid, ref presuriedout, ref liqenthalpyOut, numOfBri);
                        }
                        else
                        {
                            density1 = 1 / (PropertiesBrine.SpecificVolume(side2Fluid, ref briconc, ref tempOut, ref pressure, numOfBri));
                        }
                    }
                }
                // density2 keeps the side-2 density after density1 is reused for side 1, so the
                // volumetric flow written at the end can still be derived from it.
                density2 = density1;
                // Index 1 of the flow selector means the entered figure is a volumetric flow.
                // Multiplying by density turns it into mass flow, so briflow is always a mass flow
                // from here on.
                if (this.comboBoxFlowRateSelection2.SelectedIndex == 1)
                {
                    briflow = briflow * density2;
                }
            }

            double tempevap = 0.0;
            double satpevap = 0.0;
            // When the evaporating-temperature field is enabled it must be filled. Its saturation
            // pressure, satpevap, is the pressure for every side-1 property call. When the field
            // is disabled, satpevap stays 0 and the side-1 enthalpy steps below are all skipped.
            if (this.mtbEvapTemp.Enabled)
            {
                if (mtbEvapTemp.Text.Length > 0)
                {
                    tempevap = strHelp.stringConverttoDouble(mtbEvapTemp.Text);
                    tempevap = FormUnits.ConvertToBase(tempevap, lblEvapTempUnit.Text);

                    phases = 2;
                    satpevap = PropertiesRef.SaturationPressureT(refrigerant, ref tempevap, ref phases, numOfRef);
                }
                else
                {
                    str = resHeat.GetString("lessEvapTemp");
                    this.SetTextBoxWarning(this.mtbEvapTemp, str);
                    InputsOK = false;
                    return;
                }
            }
            double enthalpyin = 0.0;
            double condtemp = 0.0;
            bool enthalpycondExist = false;
            double superheat = 0.0;
            // Inlet state index 0 takes a liquid temperature at the valve. The refrigerant's
            // enthalpy there is the saturation enthalpy at that temperature, with phases set to 1,
            // and it is used as the evaporator inlet enthalpy.
            if (this.cbInletState.SelectedIndex == 0 && mtbCondTemp.Text.Length > 0)
            {
                condtemp = strHelp.stringConverttoDouble(mtbCondTemp.Text);
                condtemp = FormUnits.ConvertToBase(condtemp, lblEvapTempUnit.Text);
                if (satpevap > 0.0)
                {
                    phases = 1;
                    enthalpyin = PropertiesRef.SaturationEnthalpyT(refrigerant, ref condtemp, ref phases, numOfRef);
                    qualityin = -1;
                    enthalpycondExist = true;
                }
            }
            // Inlet state index 1 takes a vapour quality, and the inlet enthalpy is read at the
            // evaporating pressure and that quality.
            if (this.cbInletState.SelectedIndex == 1 && mtbQualityIn.Text.Length > 0)
            {
                qualityin = strHelp.stringConverttoDouble(mtbQualityIn.Text);
                if (satpevap > 0.0)
                {
                    enthalpyin = PropertiesRef.EnthalpyPQ(refrigerant, ref satpevap, ref qualityin, numOfRef);
                    enthalpycondExist = true;
                }
            }
            // If an evaporating pressure exists but the inlet state could not be resolved, the
            // field matching the selected inlet state is warned and the method stops. Otherwise
            // the inlet refrigerant temperature comes from pressure and enthalpy.
            if (satpevap > 0.0)
            {
                if (enthalpycondExist)
                {
                    refTempIn = PropertiesRef.TemperaturePH(refrigerant, ref satpevap, ref enthalpyin, numOfRef);

                }
                else
                {
                    if (this.cbInletState.SelectedIndex == 0)
                    {
                        str = resHeat.GetString("lessLiqVlv");
                        SetTextBoxWarning(mtbCondTemp, str);
                    }
                    else if (this.cbInletState.SelectedIndex == 1)
                    {
                        str = resHeat.GetString("lessQin");
                        SetTextBoxWarning(mtbQualityIn, str);
                    }
                    InputsOK = false;
                    return;
                }
            }
            // Outlet state index 0 takes a superheat. Evaporating temperature 268.15 plus
            // superheat 5 gives refTempOut 273.15, and the outlet enthalpy is taken at that
            // temperature and the evaporating pressure.
            if (this.cbOutletState.SelectedIndex == 0 && mtbSuperheat.Text.Length > 0)
            {
                superheat = strHelp.stringConverttoDouble(mtbSuperheat.Text);
                superheat = FormUnits.ConvertToBase(superheat, lblSuperheatUnit.Text);
                // superheatOut doubles as outlet quality. The value 2, above any real quality from
                // 0 to 1, marks a superheated outlet; it is later stored as RefXqOut.
                superheatOut = 2;
                refTempOut = tempevap + superheat;
                if (satpevap > 0.0)
                {
                    enthalpyOut = PropertiesRef.EnthalpyTP(refrigerant, ref refTempOut, ref satpevap, numOfRef);
                    superheatExist = true;
                }
            }
            // Outlet state index 1 takes a quality. The outlet temperature then equals the
            // evaporating temperature, and the enthalpy is read at the evaporating pressure and
            // that quality.
            if (this.cbOutletState.SelectedIndex == 1 && mtbQualityOut.Text.Length > 0)
            {
                superheatOut = strHelp.stringConverttoDouble(mtbQualityOut.Text);
                if (satpevap > 0.0)
                {
                    refTempOut = tempevap;
                    enthalpyOut = PropertiesRef.EnthalpyPQ(refrigerant, ref satpevap, ref superheatOut, numOfRef);
                    superheatExist = true;
                }
            }
            // The side-1 density uses the mean of inlet and outlet enthalpy when both are known,
            // otherwise the inlet enthalpy alone. It always uses the evaporating pressure. A
            // volumetric entry is then turned into mass flow as on side 2.
            double flowside1 = 0.0;
            if (mtbFlowSide1.Text.Length > 0)
            {
                flowside1 = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
                flowside1 = FormUnits.ConvertToBase(flowside1, lblFlowSide1Unit.Text);
                if (enthalpycondExist && superheatExist != false)
                {
                    enthalpy2 = 0.5 * (enthalpyin + enthalpyOut);
                    density1 = PropertiesRef.DensityPH(refrigerant, ref satpevap, ref enthalpy2, numOfRef);
                }
                else
                {
                    density1 = PropertiesRef.DensityPH(refrigerant, ref satpevap, ref enthalpyin, numOfRef);
                }
                densitySide1 = density1;
                if (this.comboBoxFlowRateSelection1.SelectedIndex == 1)
                {
                    flowside1 = flowside1 * densitySide1;
                }
                flowSide1Exist = true;
            }
            // In rating and design modes the load is resolved first. Side 2 is complete with inlet
            // temperature, outlet temperature and flow; side 1 is complete with inlet state,
            // outlet state and flow. The load is computed only when exactly one side is complete.
            if (rdbRating.Checked || rdbDesign.Checked)
            {
                if (!loadExist)
                {
                    // Side 2 complete and side 1 not: load = flow × enthalpy drop for a
                    // refrigerant, or flow × cp × temperature drop for brine. For example, 2 ×
                    // 3800 × (285 − 280) = 38000, with cp taken at the mean temperature 282.5.
                    if (tempInExist && tempOutExist != false && flowSide2Exist != false && (!enthalpycondExist || !superheatExist || !flowSide1Exist))
                    {
                        if (side2isRef)
                        {
                            basicload = briflow * (liqenthalpyIn - liqenthalpyOut);
                        }
                        else
                        {
                            averageTemp = 0.5 * (tempIn + tempOut);
                            specificHeatliquid2 = CalculationLibrary.PropertiesBrine.SpecificHeat(side2Fluid, ref briconc, ref pressure, ref averageTemp, numOfBri);
                            basicload = briflow * specificHeatliquid2 * (tempIn - tempOut);
                        }
                    }
                    else if ((!tempInExist || !tempOutExist || !flowSide2Exist) && enthalpycondExist && superheatExist != false && flowSide1Exist != false)
                    {
                        // Side 1 complete and side 2 not: load = refrigerant mass flow × (outlet
                        // enthalpy − inlet enthalpy).
                        basicload = flowside1 * (enthalpyOut - enthalpyin);
                    }
                    else if (tempInExist && tempOutExist != false && flowSide2Exist != false && enthalpycondExist != false && superheatExist != false && flowSide1Exist != false)
                    {
                        // Both sides complete with no load given is over-specified, and every
                        // field of both sides plus the load is warned. InputsOK is not cleared
                        // here and there is no return, so basicload stays 0 and the solving block
                        // below is skipped.
                        str = resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("HeatLoad") + " / " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        this.SetTextBoxWarning(this.mtbLoad, str);
                        this.SetTextBoxWarning(this.mtbInletTemp, str);
                        this.SetTextBoxWarning(this.mtbOutletTemp, str);
                        this.SetTextBoxWarning(this.mtbFlowSide2, str);
                        if (this.cbInletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbCondTemp, str);
                        }
                        else if (this.cbInletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityIn, str);
                        }
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheat, str);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, str);
                        }
                        this.SetTextBoxWarning(this.mtbFlowSide1, str);
                    }
                    else
                    {
                        // Neither side complete and no load: the load field and every missing
                        // field are warned, and the method stops.
                        str = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("HeatLoad") + " / " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        this.SetTextBoxWarning(this.mtbLoad, str);
                        if (!enthalpycondExist)
                        {
                            {
                                if (this.cbInletState.SelectedIndex == 0)
                                {
                                    SetTextBoxWarning(mtbCondTemp, str);
                                }
                                else if (this.cbInletState.SelectedIndex == 1)
                                {
                                    SetTextBoxWarning(mtbQualityIn, str);
                                }
                            }
                        }
                        if (!superheatExist)
                        {
                            {
                                if (this.cbOutletState.SelectedIndex == 0)
                                {
                                    SetTextBoxWarning(mtbSuperheat, str);
                                }
                                else if (this.cbOutletState.SelectedIndex == 1)
                                {
                                    SetTextBoxWarning(mtbQualityOut, str);
                                }
                            }
                        }
                        if (!flowSide1Exist)
                        {
                            {
                                SetTextBoxWarning(mtbFlowSide1, str);
                            }
                        }
                        if (!tempInExist)
                        {
                            this.SetTextBoxWarning(this.mtbInletTemp, str);
                        }
                        if (!tempOutExist)
                        {
                            this.SetTextBoxWarning(this.mtbOutletTemp, str);
                        }
                        if (!flowSide2Exist)
                        {
                            this.SetTextBoxWarning(this.mtbFlowSide2, str);
                        }
                        InputsOK = false;
                        return;
                    }
                }
                // With a positive load, whether entered or computed, the one missing side-1
                // quantity and then the one missing side-2 quantity are solved. Combinations that
                // leave zero or two unknowns on a side are warned and set InputsOK false. The
                // return happens only after both sides have been checked.
                if (basicload > 0)
                {
                    // A given load plus a complete side 1 is over-specified for side 1.
                    if (loadExist && enthalpycondExist != false && superheatExist != false && flowSide1Exist != false)
                    {
                        str = resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheat, str);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, str);
                        }
                        this.SetTextBoxWarning(this.mtbFlowSide1, str);
                        InputsOK = false;
                    }
                    else if (enthalpycondExist && superheatExist != false && flowSide1Exist == false)
                    {
                        // Missing refrigerant flow: load / (outlet − inlet enthalpy). For example,
                        // 38000 / (400000 − 250000) ≈ 0.253.
                        flowside1 = basicload / (enthalpyOut - enthalpyin);
                    }
                    else if (enthalpycondExist && superheatExist == false && flowSide1Exist != false)
                    {
                        // Missing outlet state: outlet enthalpy = inlet + load / flow. If it lies
                        // above the saturated-vapour enthalpy (quality 1), the outlet is
                        // superheated: its superheat is the temperature minus the saturation
                        // temperature, and superheatOut is set to the marker 2. Otherwise the
                        // outlet quality is computed and superheat is 0.
                        enthalpyOut = enthalpyin + basicload / flowside1;
                        refTempOut = PropertiesRef.TemperaturePH(refrigerant, ref satpevap, ref enthalpyOut, numOfRef);
                        qualityout = 1;
                        enthalpy2 = PropertiesRef.EnthalpyPQ(refrigerant, ref satpevap, ref qualityout, numOfRef);
                        if (enthalpyOut > enthalpy2)
                        {
                            phases = 2;
                            temp2 = PropertiesRef.SaturationTemperatureP(refrigerant, ref satpevap, ref phases, numOfRef);
                            superheat = refTempOut - temp2;
                            superheatOut = 2;
                        }
                        else
                        {
                            superheatOut = PropertiesRef.QualityPH(refrigerant, ref satpevap, ref enthalpyOut, numOfRef);
                            superheat = 0;
                        }
                    }
                    else if (enthalpycondExist == false && superheatExist != false && flowSide1Exist != false)
                    {
                        // Missing inlet state: inlet enthalpy = outlet − load / flow, and the
                        // inlet quality follows from it at the evaporating pressure.
                        enthalpyin = enthalpyOut - basicload / flowside1;
                        qualityin = PropertiesRef.QualityPH(refrigerant, ref satpevap, ref enthalpyin, numOfRef);
                    }
                    else if (enthalpycondExist != false && superheatExist == false && flowSide1Exist == false)
                    {
                        str = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheat, str);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, str);
                        }
                        this.SetTextBoxWarning(this.mtbFlowSide1, str);
                        InputsOK = false;
                    }
                    else if (enthalpycondExist == false && superheatExist == false && flowSide1Exist != false)
                    {

                        str = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState");
                        if (this.cbInletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbCondTemp, str);
                        }
                        else if (this.cbInletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityIn, str);
                        }
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheat, str);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, str);
                        }
                        InputsOK = false;
                    }
                    else if (enthalpycondExist == false && superheatExist != false && flowSide1Exist == false)
                    {
                        str = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("Flowrate");
                        if (this.cbInletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbCondTemp, str);
                        }
                        else if (this.cbInletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityIn, str);
                        }
                        this.SetTextBoxWarning(this.mtbFlowSide1, str);
                        InputsOK = false;
                    }
                    else if (enthalpycondExist == false && superheatExist == false && flowSide1Exist == false)
                    {
                        str = resHeat.GetString("add2Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        if (this.cbInletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbCondTemp, str);
                        }
                        else if (this.cbInletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityIn, str);
                        }
                        if (this.cbOutletState.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheat, str);
                        }
                        else if (this.cbOutletState.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOut, str);
                        }
                        this.SetTextBoxWarning(this.mtbFlowSide1, str);
                        InputsOK = false;
                    }
                    // Side 2 is solved the same way. A load given together with a complete side 2
                    // is over-specified, and the outlet temperature and flow fields are warned.
                    if (loadExist && tempInExist != false && tempOutExist != false && flowSide2Exist != false)
                    {
                        str = resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        this.SetTextBoxWarning(this.mtbOutletTemp, str);
                        this.SetTextBoxWarning(this.mtbFlowSide2, str);
                        InputsOK = false;
                    }
                    else if (tempInExist && tempOutExist != false && flowSide2Exist == false)
                    {
                        // Missing side-2 flow: load divided by the enthalpy drop for a
                        // refrigerant, or by cp × |temperature difference| for brine, with cp at
                        // the mean temperature.
                        if (side2isRef)
                        {
                            briflow = basicload / (liqenthalpyIn - liqenthalpyOut);
                        }
                        else
                        {
                            averageTemp = 0.5 * (tempIn + tempOut);
                            specificHeatliquid = CalculationLibrary.PropertiesBrine.SpecificHeat(side2Fluid, ref briconc, ref pressure, ref averageTemp, numOfBri);
                            briflow = basicload / (specificHeatliquid * Math.Abs(tempIn - tempOut));
                        }
                    }
                    else if (tempInExist && tempOutExist == false && flowSide2Exist != false)
                    {
                        // Missing outlet temperature for a refrigerant: the outlet liquid enthalpy
                        // is inlet − load / flow. The temperature comes from that enthalpy at the
                        // inlet saturation pressure.
                        if (side2isRef)
                        {
                            liqenthalpyOut = liqenthalpyIn - basicload / briflow;
                            tempOut = PropertiesRef.TemperaturePH(side2Fluid, ref presuriein, ref liqenthalpyOut, numOfBri);
                        }
                        else
                        {
                            // Missing brine outlet temperature: cp starts at the inlet
                            // temperature. Each pass computes tempOut from the load, takes cp at
                            // the new mean temperature, and repeats until cp changes by no more
                            // than TemExchanger.
                            specificHeatliquid = CalculationLibrary.PropertiesBrine.SpecificHeat(side2Fluid, ref briconc, ref pressure, ref tempIn, numOfBri);
                            do
                            {
                                tempOut = tempIn - basicload / (briflow * specificHeatliquid);
                                averageTemp = 0.5 * (tempIn + tempOut);
                                specificHeatliquid2 = specificHeatliquid;
                                specificHeatliquid = CalculationLibrary.PropertiesBrine.SpecificHeat(side2Fluid, ref briconc, ref pressure, ref averageTemp, numOfBri);
                            } while (Math.Abs(specificHeatliquid - specificHeatliquid2) > TemExchanger);
                        }
                    }
                    else if (tempInExist == false && tempOutExist != false && flowSide2Exist != false)
                    {
                        if (side2isRef)
                        {
                            // Missing inlet temperature for a refrigerant is found by bisection.
                            // The bracket runs from the saturation temperature at the chosen
                            // pressure (temp1) down to the outlet temperature (temp2). The
                            // variable quality holds the saturation enthalpy returned for the
                            // midpoint.
                            liqenthalpyIn = liqenthalpyOut + basicload / briflow;
                            quality = 0.0;
                            phases = 1;
                            temp1 = PropertiesRef.SaturationTemperatureP(side2Fluid, ref pressure, ref phases, numOfBri);
                            temp2 = tempOut;
                            while ((temp1 - temp2) > 0.001)
                            {
                                tempIn = 0.5 * (temp1 + temp2);
                                quality = PropertiesRef.SaturationEnthalpyT(side2Fluid, ref tempIn, ref phases, numOfBri);
                                // A midpoint enthalpy more than 0.1 above the target lowers the
                                // upper bound, and more than 0.1 below raises the lower bound.
                                // Within ±0.1 the loop stops. It also ends once the bracket is no
                                // wider than 0.001.
                                if ((quality - liqenthalpyIn) > 0.1)
                                {
                                    temp1 = tempIn;
                                }
                                else if ((quality - liqenthalpyIn) < -0.1)
                                {
                                    temp2 = tempIn;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Missing brine inlet temperature uses the same cp fixed-point
                            // iteration as the outlet case, starting from cp at the outlet
                            // temperature and adding the temperature rise.
                            specificHeatliquid = CalculationLibrary.PropertiesBrine.SpecificHeat(side2Fluid, ref briconc, ref pressure, ref tempOut, numOfBri);
                            do
                            {
                                tempIn = tempOut + basicload / (briflow * specificHeatliquid);
                                averageTemp = 0.5 * (tempIn + tempOut);
                                specificHeatliquid2 = specificHeatliquid;
                                specificHeatliquid = CalculationLibrary.PropertiesBrine.SpecificHeat(side2Fluid, ref briconc, ref pressure, ref averageTemp, numOfBri);
                            } while (Math.Abs(specificHeatliquid - specificHeatliquid2) > TemExchanger);
                        }
                    }
                    else if (tempInExist && tempOutExist == false && flowSide2Exist == false)
                    {
                        str = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        this.SetTextBoxWarning(this.mtbOutletTemp, str);
                        this.SetTextBoxWarning(this.mtbFlowSide2, str);
                        InputsOK = false;
                    }
                    else if (tempInExist == false && tempOutExist != false && flowSide2Exist == false)
                    {
                        str = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("Flowrate");
                        this.SetTextBoxWarning(this.mtbInletTemp, str);
                        this.SetTextBoxWarning(this.mtbFlowSide2, str);
                        InputsOK = false;
                    }
                    else if (tempInExist == false && tempOutExist == false && flowSide2Exist != false)
                    {
                        str = resHeat.GetString("add1Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState");
                        this.SetTextBoxWarning(this.mtbInletTemp, str);
                        this.SetTextBoxWarning(this.mtbOutletTemp, str);
                        InputsOK = false;
                    }
                    else if (tempInExist == false && tempOutExist == false && flowSide2Exist == false)
                    {
                        str = resHeat.GetString("add2Inputs") + " " + resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        this.SetTextBoxWarning(this.mtbInletTemp, str);
                        this.SetTextBoxWarning(this.mtbOutletTemp, str);
                        this.SetTextBoxWarning(this.mtbFlowSide2, str);
                        InputsOK = false;
                    }
                    // Any warning set while solving either side stops the method here, before the
                    // temperature-profile checks.
                    if (!InputsOK)
                    {
                        return;
                    }

                }
                // The end-to-end temperature differences depend on flow arrangement. In co-current
                // flow, inlet faces inlet and outlet faces outlet. Otherwise the brine inlet faces
                // the refrigerant outlet and the brine outlet faces the refrigerant inlet.
                double delta1 = 0.0;
                double delta2 = 0.0;
                if (rdbCoCurrent.Checked)
                {
                    delta1 = tempIn - refTempIn;
                    delta2 = tempOut - refTempOut;
                }
                else
                {
                    delta1 = tempIn - refTempOut;
                    delta2 = tempOut - refTempIn;
                }
                // A product of zero or below means the two differences have opposite signs or one
                // is zero, so the profiles meet or cross. This is fatal, and the temperature
                // profile is flagged to be shown.
                if ((delta1 * delta2) <= 0)
                {
                    InputsOK = false;
                    IsTempProfileShown = true;
                    TempValidationMessage = resHeat.GetString("tempCrossing");
                    str = resHeat.GetString("tempCrossing");
                    this.SetTextBoxWarning(this.mtbEvapTemp, str);
                    this.SetTextBoxWarning(this.mtbOutletTemp, str);
                }
                else if (!(tempIn + tempOut - (refTempIn + refTempOut) > 0) || 
                    !(tempIn - tempOut > 0) || 
                    !(strHelp.stringConverttoDouble((refTempIn - refTempOut).ToString("0.000")) <= 0))
                {
                    // Fatal also when the mean side-2 temperature is not above the mean
                    // refrigerant temperature, when side 2 does not cool (tempIn ≤ tempOut), or
                    // when the refrigerant outlet is colder than its inlet. The last test rounds
                    // the difference to three decimals first.
                    InputsOK = false;
                    IsTempProfileShown = true;
                    TempValidationMessage = resHeat.GetString("impossibleTemp");
                    str = resHeat.GetString("tempCrossing");
                    this.SetTextBoxWarning(this.mtbEvapTemp, str);
                }
                else if ((Math.Min(delta1, delta2) < 1.99) && (Math.Min(delta1, delta2) > 0.5))
                {
                    // A smallest difference between 0.5 and 1.99 K is only a pinch warning: the
                    // profile is flagged but InputsOK is left as it is. A smallest difference from
                    // 0.1 to 0.5 K gets no message at all.
                    IsTempProfileShown = true;
                    TempValidationMessage = resHeat.GetString("tempPinch") + " (< 2 K)";
                    str = resHeat.GetString("tempCrossing");
                    this.SetTextBoxWarning(this.mtbEvapTemp, str);
                }
                else if ((Math.Min(delta1, delta2) < 0.1))
                {
                    // A smallest difference below 0.1 K that passed the crossing test is fatal.
                    str = resHeat.GetString("tempPinch") + " (< 0.1 K)";
                    this.SetTextBoxWarning(this.mtbOutletTemp, str);
                    this.SetTextBoxWarning(this.mtbEvapTemp, str);
                    InputsOK = false;
                }
            }
            // In performance mode the selected mode index is stored, and every visible, enabled
            // state field and every enabled flow or temperature field must be filled. Failures
            // clear InputsOK but do not return, so the stores below still run.
            if (rdbPerformance.Checked)
            {
                ((HeatExchangerInputs)EvaporatorObj.Inputs).PerformanceMode = this.comboBoxPerformanceMode.SelectedIndex;
                str = resHeat.GetString("addInputs");
                if (this.mtbCondTemp.Visible && mtbCondTemp.Enabled && (this.mtbCondTemp.Text.Length == 0))
                {
                    this.SetTextBoxWarning(this.mtbCondTemp, str);
                    this.InputsOK = false;
                }
                if (this.mtbQualityIn.Visible && mtbQualityIn.Enabled && (this.mtbQualityIn.Text.Length == 0))
                {
                    this.SetTextBoxWarning(this.mtbQualityIn, str);
                    this.InputsOK = false;
                }
                if (this.mtbSuperheat.Visible && mtbSuperheat.Enabled && (this.mtbSuperheat.Text.Length == 0))
                {
                    this.SetTextBoxWarning(this.mtbSuperheat, str);
                    this.InputsOK = false;
                }
                if (this.mtbQualityOut.Visible && mtbQualityOut.Enabled && (this.mtbQualityOut.Text.Length == 0))
                {
                    this.SetTextBoxWarning(this.mtbQualityOut, str);
                    this.InputsOK = false;
                }
                if (this.mtbFlowSide1.Enabled && (this.mtbFlowSide1.Text.Length == 0))
                {
                    this.SetTextBoxWarning(this.mtbFlowSide1, str);
                    this.InputsOK = false;
                }
                if (this.mtbInletTemp.Enabled && (this.mtbInletTemp.Text.Length == 0))
                {
                    this.SetTextBoxWarning(this.mtbInletTemp, str);
                    this.InputsOK = false;
                }
                if (this.mtbOutletTemp.Enabled && (this.mtbOutletTemp.Text.Length == 0))
                {
                    this.SetTextBoxWarning(this.mtbOutletTemp, str);
                    this.InputsOK = false;
                }
                if (this.mtbFlowSide2.Enabled && (this.mtbFlowSide2.Text.Length == 0))
                {
                    this.SetTextBoxWarning(this.mtbFlowSide2, str);
                    this.InputsOK = false;
                }
            }

            ((HeatExchangerInputs)EvaporatorObj.Inputs).HeatExchangerLoad = basicload;
            // tempIn and tempOut are stored as typed or as solved above. In modes that skip
            // solving they stay 0 when their fields are empty.
            EvaporatorObj.Inputs.BriTempIn = tempIn;
            EvaporatorObj.Inputs.BriTempOut = tempOut;
            EvaporatorObj.Inputs.LiqTempVlv = condtemp;
            EvaporatorObj.Inputs.refInletState = cbInletState.SelectedIndex;// 0 temp 1 quality
            ((HeatExchangerInputs)EvaporatorObj.Inputs).Side2MassFlow = briflow;
            // A volumetric side-2 entry is stored directly after unit conversion. Otherwise the
            // volume is mass flow / density2. When no density was computed, density2 is still 1
            // and the volume is stored as 0.
            if (comboBoxFlowRateSelection2.SelectedIndex == 1 && mtbFlowSide2.Text != "")
            {
                ((HeatExchangerInputs)EvaporatorObj.Inputs).Side2VolumetricFlow = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide2.Text), lblFlowSide2Unit.Text);
            }
            else if (density2 > 1)
            {
                ((HeatExchangerInputs)EvaporatorObj.Inputs).Side2VolumetricFlow = briflow / (density2);
            }
            else
            {
                ((HeatExchangerInputs)EvaporatorObj.Inputs).Side2VolumetricFlow = 0;
            }

            EvaporatorObj.Inputs.RefTempEvap = tempevap;
            // RefXqIn is -1 when the inlet was given as a liquid temperature. RefXqOut is either a
            // real quality or the superheated marker 2.
            EvaporatorObj.Inputs.RefXqIn = (qualityin * 1);
            EvaporatorObj.Inputs.RefLiqTempAtValve = (condtemp * 1);
            EvaporatorObj.Inputs.RefTempIn = refTempIn;
            EvaporatorObj.Inputs.RefTempOut = refTempOut;
            EvaporatorObj.Inputs.RefSHOut = superheat;
            EvaporatorObj.Inputs.RefXqOut = superheatOut;//qualityout
            ((HeatExchangerInputs)EvaporatorObj.Inputs).Side1MassFlow = flowside1;
            // The side-1 volumetric flow follows the same three-way rule as side 2, with
            // densitySide1.
            if (comboBoxFlowRateSelection1.SelectedIndex == 1 && mtbFlowSide1.Text != "")
            {
                ((HeatExchangerInputs)EvaporatorObj.Inputs).Side1VolumetricFlow = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide1.Text), lblFlowSide1Unit.Text);
            }
            else if (densitySide1 > 1)
            {
                ((HeatExchangerInputs)EvaporatorObj.Inputs).Side1VolumetricFlow = flowside1 / densitySide1;
            }
            else
            {
                ((HeatExchangerInputs)EvaporatorObj.Inputs).Side1VolumetricFlow = 0;
            }
            // The allowed refrigerant pressure drop in a channel is the refrigerant's saturation
            // pressure at the side-2 temperature facing the refrigerant outlet, minus the
            // evaporating pressure. That is the outlet brine temperature in counter-flow,
            // otherwise the inlet temperature. For example, 0.45 at 280 minus 0.40 evaporating
            // gives 0.05.
            double tempDP = rdbCounter.Checked ? tempOut : tempIn;
            phases = 1;
            double tempDP2 = PropertiesRef.SaturationPressureT(refrigerant, ref tempDP, ref phases, numOfRef);
            // When the evaporating temperature was disabled, satpevap is 0 and the full saturation
            // pressure is stored.
            EvaporatorObj.Inputs.RefPressDropChannelMax = tempDP2 - satpevap;

            double dp1 = 0.0;
            double dp2 = 0.0;
            // Each pressure-drop limit is converted with its own unit label. An empty field stores
            // 0.
            if (mtbPressDrop1.Text.Length > 0)
            {
                dp1 = strHelp.stringConverttoDouble(mtbPressDrop1.Text);
                dp1 = FormUnits.ConvertToBase(dp1, lblDp1Unit.Text);
                EvaporatorObj.Inputs.RefPressDropMax = dp1;
            }
            else
            {
                EvaporatorObj.Inputs.RefPressDropMax = 0;
            }
            if (mtbPressDrop2.Text.Length > 0)
            {
                dp2 = strHelp.stringConverttoDouble(mtbPressDrop2.Text);
                dp2 = FormUnits.ConvertToBase(dp2, lblDp2Unit.Text);
                EvaporatorObj.Inputs.BriPressDropMax = dp2;
            }
            else
            {
                EvaporatorObj.Inputs.BriPressDropMax = 0;
            }
        }
    }
}
