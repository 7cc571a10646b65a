/*
 * Validates the heat exchanger form's inputs, fills in the one missing quantity from an energy
 * balance, and computes LMTD and NTU for a single-phase exchanger with a fluid on each side. The
 * method first checks which of load, temperatures and flows are given, then reads and checks the
 * fluid names, pressures, saturation temperatures and concentrations. It copies fluid data into
 * SinglePhaseHeatExchangerObj.Inputs and reads the numeric boxes, converted to base units. In
 * design or rating mode it derives the missing load, flow or temperature, checks the temperature
 * profile, writes results back to the boxes and sets LMTD and NTU. In performance mode it only
 * checks that heat can flow. The shared InputsOK flag records whether the inputs passed, and
 * LMTDcalc and colorChange are cleared while results are written.
 */
using System;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormSinglePhaseHeatExchanger : FormHeatExchanger
    {
        /// <summary>
        /// Returns early, with InputsOK set false, at the first input it rejects. It does not
        /// return after a temperature crossing or an impossible profile; those cases still reach
        /// the final copy into SinglePhaseHeatExchangerObj.Inputs with LMTD left at 0.
        /// </summary>
        protected override void UpdateLMTD()
        {
            // The base update runs first on every call. The LMTDcalc test comes after it, so the
            // base work still happens when this override stops early.
            base.UpdateLMTD();

            // LMTDcalc is cleared while computed values are written into the boxes further down.
            // Any call made while it is false ends here and leaves the form state unchanged.
            if (!LMTDcalc) return;

            // Reset on each pass. The checks below set it false when they reject input. The return
            // just below for two incomplete fluids leaves it true.
            InputsOK = true;
            string warnMessage = "";

            //Check inputs for plausibility
            if (rdbDesign.Checked || rdbRating.Checked)
            {
                //# Design or rating mode:
                if (!GivenLoad)
                {
                    //#If Load q is NOT given and neither fluid is completely given: nothing to calculate
                    if (!(GivenT1Fld1 && GivenT2Fld1 && GivenMassFlowFld1) && !(GivenT1Fld2 && GivenT2Fld2 && GivenMassFlowFld2))
                        return;

                    //#and all temperatures and flow rates are given:
                    if (GivenT1Fld1 && GivenT2Fld1 && GivenMassFlowFld1 && GivenT1Fld2 && GivenT2Fld2 && GivenMassFlowFld2)
                    {
                        //#show inputs are overdetermined:
                        warnMessage = resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("HeatLoad") + " / " + resHeat.GetString("InletTemp") + " / " + resHeat.GetString("OutletTemp") + " / " + resHeat.GetString("Flowrate");
                        // With the load unknown but both fluids fully given, the exchanger is
                        // overdetermined. All seven quantity boxes get the same warning, since
                        // removing any one of them makes the problem solvable.
                        SetTextBoxWarning(mtbLoad, warnMessage);
                        SetTextBoxWarning(mtbInletTemp1, warnMessage);
                        SetTextBoxWarning(mtbInletTemp2, warnMessage);
                        SetTextBoxWarning(mtbOutletTemp1, warnMessage);
                        SetTextBoxWarning(mtbOutletTemp2, warnMessage);
                        SetTextBoxWarning(mtbFlowSide1, warnMessage);
                        SetTextBoxWarning(mtbFlowSide2, warnMessage);
                        InputsOK = false;
                        return;
                    }
                }
                else
                {
                    //#If Q and all temperatures and flow rates are given:
                    if (GivenT1Fld1 && GivenT2Fld1 && GivenMassFlowFld1)
                    {
                        //#show inputs are overdetermined:
                        warnMessage = resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("OutletTemp") + " / " + resHeat.GetString("Flowrate");
                        // Load plus a complete fluid 1 is one value too many. Only fluid 1's
                        // outlet temperature and flow boxes are marked, and the inlet temperature
                        // box is not.
                        SetTextBoxWarning(mtbOutletTemp1, warnMessage);
                        SetTextBoxWarning(mtbFlowSide1, warnMessage);
                        InputsOK = false;
                        return;
                    }
                    else if (GivenT1Fld2 && GivenT2Fld2 && GivenMassFlowFld2)
                    {
                        //#show inputs are overdetermined:
                        warnMessage = resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("InletTemp") + " / " + resHeat.GetString("OutletTemp") + " / " + resHeat.GetString("Flowrate");
                        // The same overdetermined case for fluid 2 marks its inlet, outlet and
                        // flow boxes.
                        SetTextBoxWarning(mtbInletTemp2, warnMessage);
                        SetTextBoxWarning(mtbOutletTemp2, warnMessage);
                        SetTextBoxWarning(mtbFlowSide2, warnMessage);
                        InputsOK = false;
                    }
                    //# if Q, one fluid's temperatures OR flow rate given: nothing is displayed
                    else if (GivenT1Fld1 && !GivenT2Fld1 && !GivenMassFlowFld1 || !GivenT1Fld1 && GivenT2Fld1 && !GivenMassFlowFld1 || !GivenT1Fld1 && !GivenT2Fld1 && GivenMassFlowFld1 || !GivenT1Fld1 && !GivenT2Fld1 && !GivenMassFlowFld1)
                    {
                        // Reached when fluid 1 has exactly one or none of inlet temperature,
                        // outlet temperature and flow. With the load given, a fluid needs two of
                        // the three to solve for the third, so the method stops silently with no
                        // warning.
                        InputsOK = false;
                        return;
                    }
                    //# if Q, one fluid's temperatures OR flow rate given: nothing is displayed
                    else if (GivenT1Fld2 && !GivenT2Fld2 && !GivenMassFlowFld2 || !GivenT1Fld2 && GivenT2Fld2 && !GivenMassFlowFld2 || !GivenT1Fld2 && !GivenT2Fld2 && GivenMassFlowFld2 || !GivenT1Fld2 && !GivenT2Fld2 && !GivenMassFlowFld2)
                    {
                        // Reached only when fluid 1 has exactly two of its three values. Fluid 2
                        // is then held to the same rule of needing two of three.
                        InputsOK = false;
                        return;
                    }
                }
            }

            //#Assign fluid symbols and concentrations to properly treat in the library
            string Side1FluidName = cbSide1Fluid.Text;
            // The concentration stays 0 unless the concentration box below has text.
            double Side1FluidConc = 0;
            string Side2FluidName = cbSide2Fluid.Text;
            double Side2FluidConc = 0;
            // A side with no fluid chosen gives nothing to look up, so the update stops here.
            if (Side1FluidName == "" || Side2FluidName == "")
            {
                InputsOK = false;
                return;
            }

            //#Initialize temperatures at saturation for different conditions
            double Ts1Temperature = 0;
            double Ts2Temperature = 0;
            double Ts1SaturationTemperature = 0;             // Saturation temperature at given P
            double Ts2SaturationTemperature = 0;
            double Ts1CriticalPressure = 0;
            double Ts2CriticalPressure = 0;
            // The phase is taken from whether the phase combo's text contains the localized word
            // for liquid. Any other selection counts as gas in the saturation logic below.
            bool Side1FluidIsLiquid = cbPhaseSide1.Text.Contains(resHeat.GetString("Liquid"));
            bool Side2FluidIsLiquid = cbPhaseSide2.Text.Contains(resHeat.GetString("Liquid"));
            int Phase = 0;                // 1: Liquid; 2: Gas; 3: Two-phase; 4: Supercritical Gas; 5: Supercritical Liquid
            double Side1MinConc = 0;
            double Side1MaxConc = 0;

            //flags for fluid states
            
            Side1FluidName = GetFluidName(Side1FluidName);
            // The name returned by GetFluidName carries a two-character suffix. A final T marks a
            // refrigerant, which is sent to PropertiesRef; otherwise the side is treated as a
            // brine, sent to PropertiesBrine.
            if (Side1FluidName.Substring(Side1FluidName.Length - 1) == "T")       // Look for a refrigerant fluid
                IsSide1Ref = true;
            else
                IsSide1Ref = false;
            // Removes the two-character suffix so the library gets the bare fluid name. Substring
            // needs the returned name to have at least two characters.
            Side1FluidName = Side1FluidName.Substring(0, Side1FluidName.Length - 2);
            // InputsOK is tested right after, so a rejection set inside checkFluidname ends the
            // update before any property call.
            checkFluidname(isSide1Stream);
            if (!InputsOK) return;

            // Side 2 is handled the same way: the suffix check sets IsSide2Ref, the suffix is
            // removed, and checkFluidname can end the update.
            Side2FluidName = GetFluidName(Side2FluidName);
            if (Side2FluidName.Substring(Side2FluidName.Length - 1) == "T")       // Look for a refrigerant fluid
                IsSide2Ref = true;
            else
                IsSide2Ref = false;
            Side2FluidName = Side2FluidName.Substring(0, Side2FluidName.Length - 2);
            checkFluidname(isSide2Stream);
            if (!InputsOK) return;

            // The lengths of the stripped names are passed into every property library call below.
            int Side1FluidNameLength = Side1FluidName.Length;     // To force fluid type in blend libraries
            int Side2FluidNameLength = Side2FluidName.Length;

            //First check for steam on both sides to avoid no results
            if (query_Bri.IsSteam(Side1FluidName) && query_Bri.IsSteam(Side2FluidName))
            {
                // When both sides are steam there is no other fluid to heat or cool, so the user
                // is told and nothing is computed.
                InputsOK = false;
                String text = resHeat.GetString("oneSteam");
                String title = resHeat.GetString("message");
                MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            double GasPressure1 = 0;
            double GasPressure2 = 0;
            // Phase defaults to liquid. It is passed by ref into the library calls below, so its
            // value can change between them.
            Phase = 1;

            string error = resHeat.GetString("error");
            // A disabled pressure box is skipped and leaves GasPressure1 at 0, and so does an
            // empty one. A box showing the error background rejects the whole update.
            if (mtbGasPressure1.Enabled)
            {
                if (mtbGasPressure1.BackColor != ErrorBackColor)
                {
                    if (mtbGasPressure1.Text.Length > 0)
                    {
                        GasPressure1 = strHelp.stringConverttoDouble(mtbGasPressure1.Text);
                        //Convert to base units
                        GasPressure1 = FormUnits.ConvertToBase(GasPressure1, lblGasPressure1Unit.Text);
                    }
                }
                else { InputsOK = false; return; }
            }
            // When a saturation temperature box is enabled and filled, the pressure is derived
            // from it. That overrides any pressure read from the box above.
            if (mtbTs1.Enabled)
            {
                if (mtbTs1.BackColor != ErrorBackColor)
                {
                    if (mtbTs1.Text.Length > 0)
                    {
                        Ts1Temperature = strHelp.stringConverttoDouble(mtbTs1.Text);
                        //Convert to base units
                        Ts1Temperature = FormUnits.ConvertToBase(Ts1Temperature, lblTs1Unit.Text);
                        // The phase hint tells SaturationPressureT which saturation branch to use,
                        // liquid or vapour. Phase and Ts1Temperature are passed by ref and may be
                        // changed by the call.
                        if (Side1FluidIsLiquid) //Subcooled or saturated?
                            Phase = 1;
                        else
                            Phase = 2; //subheated or saturated                        
                        GasPressure1 = CalculationLibrary.PropertiesRef.SaturationPressureT(Side1FluidName, ref Ts1Temperature, ref Phase, Side1FluidNameLength);
                    }
                }
                else { InputsOK = false; return; }
            }

            // Side 2's pressure and saturation temperature follow the same order as side 1. A
            // filled Ts2 box overrides the pressure read here.
            if (mtbGasPressure2.Enabled)
            {
                if (mtbGasPressure2.BackColor != ErrorBackColor)
                {
                    if (mtbGasPressure2.Text.Length > 0)
                    {
                        GasPressure2 = strHelp.stringConverttoDouble(mtbGasPressure2.Text);
                        //Convert to base units
                        GasPressure2 = FormUnits.ConvertToBase(GasPressure2, lblGasPressure2Unit.Text);
                    }
                }
                else { InputsOK = false; return; }
            }
            if (mtbTs2.Enabled)
            {
                if (mtbTs2.BackColor != ErrorBackColor)
                {
                    if (mtbTs2.Text.Length > 0)
                    {
                        Ts2Temperature = strHelp.stringConverttoDouble(mtbTs2.Text);
                        //Convert to base units
                        Ts2Temperature = FormUnits.ConvertToBase(Ts2Temperature, lblTs2Unit.Text);
                        if (Side2FluidIsLiquid) //Subcooled or saturated?
                            Phase = 1;
                        else
                            Phase = 2; //subheated or saturated
                        GasPressure2 = CalculationLibrary.PropertiesRef.SaturationPressureT(Side2FluidName, ref Ts2Temperature, ref Phase, Side2FluidNameLength);
                    }
                }
                else { InputsOK = false; return; }
            }

            // The entered concentration is checked against the library's limits for this fluid.
            // For example, limits 0 and 60 with an entry of 70 give the warning suffix "(0 - 60)"
            // and stop the update. An empty box keeps the concentration at 0 and skips the check.
            if (mtbSide1FluidConcentration.Text.Length > 0)
            {
                Side1FluidConc = strHelp.stringConverttoDouble(mtbSide1FluidConcentration.Text);
                Side1MinConc = query_Bri.getConcLowLimit(Side1FluidName);
                Side1MaxConc = query_Bri.getConcUpperLimit(Side1FluidName);
                if (Side1FluidConc < Side1MinConc || Side1FluidConc > Side1MaxConc)
                {
                    warnMessage = resHeat.GetString("outRange") + "(" + Side1MinConc.ToString() + " - " + Side1MaxConc.ToString() + ")";
                    SetTextBoxWarning(mtbSide1FluidConcentration, warnMessage);
                    InputsOK = false;
                    return;
                }
            }
            if (mtbSide2FluidConcentration.Text.Length > 0)
            {
                Side2FluidConc = strHelp.stringConverttoDouble(mtbSide2FluidConcentration.Text);
                // The variables named Side1MinConc and Side1MaxConc are reused here to hold side
                // 2's limits.
                Side1MinConc = query_Bri.getConcLowLimit(Side2FluidName);
                Side1MaxConc = query_Bri.getConcUpperLimit(Side2FluidName);
                if (Side2FluidConc < Side1MinConc || Side2FluidConc > Side1MaxConc)
                {
                    warnMessage = resHeat.GetString("outRange") + "(" + Side1MinConc.ToString() + " - " + Side1MaxConc.ToString() + ")";
                    SetTextBoxWarning(mtbSide2FluidConcentration, warnMessage);
                    InputsOK = false;
                    return;
                }
            }

            // These values are copied now. Later changes to GasPressure1 and GasPressure2, such as
            // the liquid-refrigerant pressure set below, do not reach Side1FluidPress or
            // Side2FluidPress.
            SinglePhaseHeatExchangerObj.Inputs.Side1FluidName = Side1FluidName;
            SinglePhaseHeatExchangerObj.Inputs.Side1FluidConc = Side1FluidConc;
            SinglePhaseHeatExchangerObj.Inputs.Side1FluidPress = GasPressure1;
            SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref = IsSide1Ref;

            SinglePhaseHeatExchangerObj.Inputs.Side2FluidName = Side2FluidName;
            SinglePhaseHeatExchangerObj.Inputs.Side2FluidConc = Side2FluidConc;
            SinglePhaseHeatExchangerObj.Inputs.Side2FluidPress = GasPressure2;
            SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref = IsSide2Ref;

            if (IsSide1Ref)
            {
                // For Air.mix the critical pressure is replaced by 110% of the current pressure.
                // For any non-negative pressure, the supercritical test below therefore never
                // rejects air.
                Ts1CriticalPressure = CalculationLibrary.PropertiesRef.CriticalPressure(Side1FluidName, Side1FluidNameLength);
                //If air then critical pressure is different
                if (Side1FluidName == "Air.mix")
                    Ts1CriticalPressure = 1.10 * GasPressure1;

                if (Side1FluidIsLiquid)
                {
                    // A liquid refrigerant is evaluated at 95% of its critical pressure, for
                    // example 3800 when the critical pressure is 4000. Its saturation temperature
                    // at that pressure becomes the upper bound for the liquid temperatures checked
                    // below.
                    GasPressure1 = 0.95 * Ts1CriticalPressure;
                    Phase = 1;
                    Ts1SaturationTemperature = CalculationLibrary.PropertiesRef.SaturationTemperatureP(Side1FluidName, ref GasPressure1, ref Phase, Side1FluidNameLength);
                }
                else
                {
                    // A gas-side pressure above the critical pressure has no saturation line, so
                    // the side is reported as supercritical and the update stops.
                    if (Ts1CriticalPressure < GasPressure1)
                    {
                        InputsOK = false;
                        String msg = "(" + resHeat.GetString("Side1") + ") " + resHeat.GetString("superCritical");
                        MessageBox.Show(msg, error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        Phase = 2;
                        // The saturation temperature comes from the entered pressure. Air above
                        // 3860 uses a fixed value of -200 instead of a library call. If neither
                        // the pressure box nor the Ts1 box has text, Ts1SaturationTemperature
                        // stays 0, and the gas checks below compare against 0.
                        if (mtbGasPressure1.Text.Length > 0)
                        {
                            if (Side1FluidName == "Air.mix" && GasPressure1 > 3860)
                                Ts1SaturationTemperature = -200;
                            else
                                Ts1SaturationTemperature = CalculationLibrary.PropertiesRef.SaturationTemperatureP(Side1FluidName, ref GasPressure1, ref Phase, Side1FluidNameLength);
                        }
                        // A typed saturation temperature takes priority over the one computed from
                        // pressure.
                        if (mtbTs1.Text.Length > 0) //Temperature1 given as input
                            Ts1SaturationTemperature = Ts1Temperature;
                    }

                }
            }
            if (IsSide2Ref)
            {
                // Side 2 applies the same refrigerant rules as side 1: the air override, 95% of
                // critical pressure for liquid, the supercritical rejection for gas, and a typed
                // Ts2 taking priority.
                Ts2CriticalPressure = CalculationLibrary.PropertiesRef.CriticalPressure(Side2FluidName, Side2FluidNameLength);
                //If air then critical pressure is different
                if (Side2FluidName == "Air.mix")
                    Ts2CriticalPressure = 1.10 * GasPressure2;

                if (Side2FluidIsLiquid)
                {
                    GasPressure2 = 0.95 * Ts2CriticalPressure;
                    Phase = 1;
                    Ts2SaturationTemperature = CalculationLibrary.PropertiesRef.SaturationTemperatureP(Side2FluidName, ref GasPressure2, ref Phase, Side2FluidNameLength);
                }
                else
                {
                    if (Ts2CriticalPressure < GasPressure2)
                    {
                        InputsOK = false;
                        String msg = "(" + resHeat.GetString("Side2") + ") " + resHeat.GetString("superCritical");
                        MessageBox.Show(msg, error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        Phase = 2;
                        if (mtbGasPressure2.Text.Length > 0)
                        {
                            if (Side2FluidName == "Air.mix" && GasPressure2 > 3860)
                                Ts2SaturationTemperature = -200;
                            else
                                Ts2SaturationTemperature = CalculationLibrary.PropertiesRef.SaturationTemperatureP(Side2FluidName, ref GasPressure2, ref Phase, Side2FluidNameLength);
                        }
                        if (mtbTs2.Text.Length > 0) //Temperature2 given as input
                            Ts2SaturationTemperature = Ts2Temperature;
                    }
                }
            }

            // The exchanger type depends only on the two refrigerant flags. Two refrigerants give
            // Ref2Ref, none gives Fld2Fld, and one of each gives Ref2Fld.
            if (IsSide1Ref && IsSide2Ref)  
                SinglePhaseHeatExchangerObj.Inputs.SingleHeatExchangerType = CalculationLibrary.SinglePhaseHeatExchangerType.Ref2Ref;
            else if (!IsSide1Ref && !IsSide2Ref)  
                SinglePhaseHeatExchangerObj.Inputs.SingleHeatExchangerType = CalculationLibrary.SinglePhaseHeatExchangerType.Fld2Fld;
            else
                SinglePhaseHeatExchangerObj.Inputs.SingleHeatExchangerType = CalculationLibrary.SinglePhaseHeatExchangerType.Ref2Fld;

            // All quantities start at 0. One not given and not derived below keeps 0 when it
            // reaches the final copy into Inputs.
            double Load = 0, InletTemp1 = 0, OutletTemp1 = 0, MassFlow1 = 0, InletTemp2 = 0, OutletTemp2 = 0, MassFlow2 = 0;
            double Side1Density = 0, Side2Density = 0;
            double InletEnthalpy1 = 0, OutletEnthalpy1 = 0, InletEnthalpy2 = 0, OutletEnthalpy2 = 0, HeatCapacity1 = 0, HeatCapacity2 = 0;
            // Tol is the convergence limit on the change in specific heat between passes of the
            // outlet and inlet temperature iterations below.
            double Tol = 0.001;
            double LMTD = 0;

            double avTemp1, avTemp2 = 0;
            double prevVal = 0;

            // A box whose text has the result colour holds a value computed by an earlier run. It
            // is treated as not given here, so it is recomputed rather than used as input.
            if (mtbLoad.Text.Length > 0 && mtbLoad.ForeColor != resultTextBoxForeColor)
            {
                Load = strHelp.stringConverttoDouble(mtbLoad.Text);
                //Convert to base units
                Load = FormUnits.ConvertToBase(Load, lblLoadUnit.Text);
            }
            if (mtbInletTemp1.Text.Length > 0 && mtbInletTemp1.ForeColor != resultTextBoxForeColor)
            {
                InletTemp1 = strHelp.stringConverttoDouble(mtbInletTemp1.Text);
                //Convert to base units
                InletTemp1 = FormUnits.ConvertToBase(InletTemp1, lblInletTemp1Unit.Text);
                // A refrigerant temperature must lie strictly on its phase's side of saturation.
                // Liquid must be below it and gas above it, and equality is rejected in both
                // cases. Only then is the enthalpy looked up at this temperature and pressure.
                if (IsSide1Ref)
                {
                    //Check liq temp is below saturation
                    if (Side1FluidIsLiquid)
                    {
                        if (Ts1SaturationTemperature <= InletTemp1)
                        {
                            InputsOK = false;
                            warnMessage = resHeat.GetString("inletNoLiquid");
                            SetTextBoxWarning(mtbInletTemp1, warnMessage);
                            return;
                        }
                    }
                    else //Check gas temp is above saturation
                    {
                        if (Ts1SaturationTemperature >= InletTemp1)
                        {
                            InputsOK = false;
                            warnMessage = resHeat.GetString("inletNoGas");
                            SetTextBoxWarning(mtbInletTemp1, warnMessage);
                            return;
                        }
                    }
                    // Inlet and outlet enthalpies feed the refrigerant energy balance, Load =
                    // MassFlow1 × |InletEnthalpy1 − OutletEnthalpy1|, and the inverse calculations
                    // below.
                    InletEnthalpy1 = CalculationLibrary.PropertiesRef.EnthalpyTP(Side1FluidName, ref InletTemp1, ref GasPressure1, Side1FluidNameLength);
                }
            }
            // For steam the outlet box is ignored. OutletTemp1 is set to 0.001 below the inlet,
            // for example 150 becomes 149.999. This keeps the side marked as cooling and keeps its
            // end temperature differences from collapsing to the same value.
            if (!query_Bri.IsSteam(Side1FluidName))
            {
                if (mtbOutletTemp1.Text.Length > 0 && mtbOutletTemp1.ForeColor != resultTextBoxForeColor)
                {
                    OutletTemp1 = strHelp.stringConverttoDouble(mtbOutletTemp1.Text);
                    //Convert to base units
                    OutletTemp1 = FormUnits.ConvertToBase(OutletTemp1, lblOutletTemp1Unit.Text);
                    if (IsSide1Ref)
                    {
                        //Check liq temp is below saturation
                        if (Side1FluidIsLiquid)
                        {
                            if (Ts1SaturationTemperature <= OutletTemp1)
                            {
                                InputsOK = false;
                                warnMessage = resHeat.GetString("outletNoLiquid");
                                SetTextBoxWarning(mtbOutletTemp1, warnMessage);
                                return;
                            }
                        }
                        else //Check gas temp is above saturation
                        {
                            if (Ts1SaturationTemperature >= OutletTemp1)
                            {
                                InputsOK = false;
                                warnMessage = resHeat.GetString("outletNoGas");
                                SetTextBoxWarning(mtbOutletTemp1, warnMessage);
                                return;
                            }
                        }
                        OutletEnthalpy1 = CalculationLibrary.PropertiesRef.EnthalpyTP(Side1FluidName, ref OutletTemp1, ref GasPressure1, Side1FluidNameLength);
                    }
                }
            }
            else
                OutletTemp1 = InletTemp1 - 0.001;
            // The density is taken at inlet conditions. A refrigerant uses pressure and inlet
            // enthalpy; a brine uses 1 over the specific volume at the inlet temperature. It
            // converts a volumetric flow into a mass flow here and back again when results are
            // shown.
            Side1Density = 1;
            if (IsSide1Ref)
                Side1Density = CalculationLibrary.PropertiesRef.DensityPH(Side1FluidName, ref GasPressure1, ref InletEnthalpy1, Side1FluidNameLength);
            else
                Side1Density = 1 / CalculationLibrary.PropertiesBrine.SpecificVolume(Side1FluidName, ref Side1FluidConc, ref InletTemp1, ref GasPressure1, Side1FluidNameLength);

            if (mtbFlowSide1.Text.Length > 0 && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
            {
                MassFlow1 = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
                //Convert to base units
                MassFlow1 = FormUnits.ConvertToBase(MassFlow1, lblFlowSide1Unit.Text);
                // Selection index 1 means the box holds a volumetric flow. For example, 0.002 with
                // a density of 1000 gives a mass flow of 2.
                if (comboBoxFlowRateSelection1.SelectedIndex == 1)
                    MassFlow1 = MassFlow1 * Side1Density;
            }

            // Side 2's inlet and outlet temperatures, saturation checks, enthalpies, density and
            // flow conversion follow the same rules as side 1.
            if (mtbInletTemp2.Text.Length > 0 && mtbInletTemp2.ForeColor != resultTextBoxForeColor)
            {
                InletTemp2 = strHelp.stringConverttoDouble(mtbInletTemp2.Text);
                //Convert to base units
                InletTemp2 = FormUnits.ConvertToBase(InletTemp2, lblInletTemp2Unit.Text);
                if (IsSide2Ref)
                {
                    //Check liq temp is below saturation
                    if (Side2FluidIsLiquid)
                    {
                        if (Ts2SaturationTemperature <= InletTemp2)
                        {
                            InputsOK = false;
                            warnMessage = resHeat.GetString("inletNoLiquid");
                            SetTextBoxWarning(mtbInletTemp2, warnMessage);
                            return;
                        }
                    }
                    else //Check gas temp is above saturation
                    {
                        if (Ts2SaturationTemperature >= InletTemp2)
                        {
                            InputsOK = false;
                            warnMessage = resHeat.GetString("inletNoGas");
                            SetTextBoxWarning(mtbInletTemp2, warnMessage);
                            return;
                        }
                    }
                    InletEnthalpy2 = CalculationLibrary.PropertiesRef.EnthalpyTP(Side2FluidName, ref InletTemp2, ref GasPressure2, Side2FluidNameLength);
                }
            }
            if (!query_Bri.IsSteam(Side2FluidName))
            {
                if (mtbOutletTemp2.Text.Length > 0 && mtbOutletTemp2.ForeColor != resultTextBoxForeColor)
                {
                    OutletTemp2 = strHelp.stringConverttoDouble(mtbOutletTemp2.Text);
                    //Convert to base units
                    OutletTemp2 = FormUnits.ConvertToBase(OutletTemp2, lblOutletTemp2Unit.Text);
                    if (IsSide2Ref)
                    {
                        //Check liq temp is below saturation
                        if (Side2FluidIsLiquid)
                        {
                            if (Ts2SaturationTemperature <= OutletTemp2)
                            {
                                InputsOK = false;
                                warnMessage = resHeat.GetString("outletNoLiquid");
                                SetTextBoxWarning(mtbOutletTemp2, warnMessage);
                                return;
                            }
                        }
                        else //Check gas temp is above saturation
                        {
                            if (Ts2SaturationTemperature >= OutletTemp2)
                            {
                                InputsOK = false;
                                warnMessage = resHeat.GetString("outletNoGas");
                                SetTextBoxWarning(mtbOutletTemp2, warnMessage);
                                return;
                            }
                        }
                        OutletEnthalpy2 = CalculationLibrary.PropertiesRef.EnthalpyTP(Side2FluidName, ref OutletTemp2, ref GasPressure2, Side2FluidNameLength);
                    }
                }
            }
            else
                OutletTemp2 = InletTemp2 - 0.001;
            // Like side 1, the density is evaluated at inlet conditions and is used both to read
            // and to display a volumetric flow.
            Side2Density = 1;
            if (IsSide2Ref)
                Side2Density = CalculationLibrary.PropertiesRef.DensityPH(Side2FluidName, ref GasPressure2, ref InletEnthalpy2, Side2FluidNameLength);
            else
                Side2Density = 1 / CalculationLibrary.PropertiesBrine.SpecificVolume(Side2FluidName, ref Side2FluidConc, ref InletTemp2, ref GasPressure2, Side2FluidNameLength);

            if (mtbFlowSide2.Text.Length > 0 && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                MassFlow2 = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
                //Convert to base units
                MassFlow2 = FormUnits.ConvertToBase(MassFlow2, lblFlowSide2Unit.Text);
                if (comboBoxFlowRateSelection2.SelectedIndex == 1)
                    MassFlow2 = MassFlow2 * Side2Density;
            }

            //# calculation
            //## heat load calculation
            if (rdbRating.Checked || rdbDesign.Checked)      //# design/rating
            {
                // Only one fluid can be complete here, because the case where both are complete
                // returned earlier. That complete fluid alone sets the load.
                if (!GivenLoad)
                {
                    //### temperatures and mass flow rates of both fluids given: enthalpy balance
                    if (GivenT1Fld1 && GivenT2Fld1 && GivenMassFlowFld1 && (!GivenT1Fld2 || !GivenT2Fld2 || !GivenMassFlowFld2))     //# given: T1_1, T2_1, V1_1
                    {
                        // Refrigerant: load = mass flow × enthalpy change. Steam: mass flow ×
                        // latent heat at the inlet temperature. Other fluids: mass flow × specific
                        // heat at the mean temperature × |ΔT|. For example, 2 × 4.18 × (30 − 20) =
                        // 83.6.
                        if (IsSide1Ref)
                            Load = MassFlow1 * Math.Abs(InletEnthalpy1 - OutletEnthalpy1);
                        else if (query_Bri.IsSteam(Side1FluidName)) //#steam
                        {
                            // All steam on this side is treated as condensing, so only the latent
                            // heat at the inlet temperature counts and the outlet temperature
                            // plays no part.
                            double SteamLatentHeat = CalculationLibrary.PropertiesBrine.SteamLatentHeat(InletTemp1);
                            Load = MassFlow1 * SteamLatentHeat;
                        }
                        else
                        {
                            avTemp1 = (InletTemp1 + OutletTemp1) / 2;
                            HeatCapacity1 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side1FluidName, ref Side1FluidConc, ref GasPressure1, ref avTemp1, Side1FluidNameLength);
                            Load = MassFlow1 * HeatCapacity1 * Math.Abs(InletTemp1 - OutletTemp1);
                        }
                    }
                    else if (GivenT1Fld2 && GivenT2Fld2 && GivenMassFlowFld2 && (!GivenT1Fld1 || !GivenT2Fld1 || !GivenMassFlowFld1))     // # given: T1_2, T2_2, V1_2
                    {
                        // Fluid 2 sets the load by the same three rules when it is the complete
                        // side.
                        if (IsSide2Ref)
                            Load = MassFlow2 * Math.Abs(InletEnthalpy2 - OutletEnthalpy2);
                        else if (query_Bri.IsSteam(Side2FluidName)) //#steam
                        {
                            double SteamLatentHeat2 = CalculationLibrary.PropertiesBrine.SteamLatentHeat(InletTemp2);
                            Load = MassFlow2 * SteamLatentHeat2;
                        }
                        else
                        {
                            avTemp2 = (InletTemp2 + OutletTemp2) / 2;
                            HeatCapacity2 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side2FluidName, ref Side2FluidConc, ref GasPressure2, ref avTemp2, Side2FluidNameLength);
                            Load = MassFlow2 * HeatCapacity2 * Math.Abs(InletTemp2 - OutletTemp2);
                        }
                    }
                }

                // True when side 1 is the hot side, as shown by any given pair. For example, inlet
                // 1 above inlet 2, fluid 1 cooling, or fluid 2 heating. When true, side 1's outlet
                // is computed below its inlet and side 2's outlet above its inlet; when false, the
                // reverse.
                bool backwards = (GivenT1Fld1 && GivenT1Fld2 && InletTemp1 > InletTemp2) || (GivenT1Fld1 && GivenT2Fld1 && InletTemp1 > OutletTemp1) || (GivenT1Fld2 && GivenT2Fld2 && InletTemp2 < OutletTemp2) ? true : false;

                //## Calculation with given load
                if (Load > 0)
                {
                    // Everything from here to the LMTD needs a positive load. If the load is still
                    // 0 or negative, the method skips straight to the final copy into Inputs with
                    // LMTD at 0. In this first case the flow follows from the load, e.g. 83.6 /
                    // (4.18 × 10) = 2.
                    if (GivenT1Fld1 && GivenT2Fld1 && !GivenMassFlowFld1)  //given: T1_1, T2_1
                    {
                        // The mass flow is the same balance solved for flow: load divided by the
                        // enthalpy change, the latent heat, or specific heat × |ΔT|.
                        if (IsSide1Ref)
                            MassFlow1 = Load / Math.Abs(InletEnthalpy1 - OutletEnthalpy1);
                        else if (query_Bri.IsSteam(Side1FluidName)) //#steam
                        {
                            double SteamLatentHeat = CalculationLibrary.PropertiesBrine.SteamLatentHeat(InletTemp1);
                            MassFlow1 = Load / SteamLatentHeat;
                        }
                        else
                        {
                            avTemp1 = (InletTemp1 + OutletTemp1) / 2;
                            HeatCapacity1 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side1FluidName, ref Side1FluidConc, ref GasPressure1, ref avTemp1, Side1FluidNameLength);
                            MassFlow1 = Load / (HeatCapacity1 * Math.Abs(InletTemp1 - OutletTemp1));
                        }
                    }
                    else if (GivenT1Fld1 && !GivenT2Fld1 && GivenMassFlowFld1)  //given: T1_1, V1_1
                    {
                        if (IsSide1Ref)
                        {
                            // The refrigerant outlet comes directly from enthalpy. The outlet
                            // enthalpy is the inlet enthalpy ∓ load / mass flow, and the
                            // temperature is then found from pressure and enthalpy.
                            OutletEnthalpy1 = (backwards ? InletEnthalpy1 - Load / MassFlow1 : InletEnthalpy1 + Load / MassFlow1);
                            OutletTemp1 = CalculationLibrary.PropertiesRef.TemperaturePH(Side1FluidName, ref GasPressure1, ref OutletEnthalpy1, Side1FluidNameLength);
                        }
                        else
                        {
                            // Specific heat depends on the unknown outlet temperature, so the two
                            // are solved by repeated substitution. Start with specific heat at the
                            // inlet, compute the outlet, and re-evaluate specific heat at the
                            // mean. Repeat until specific heat changes by no more than Tol.
                            int counter = 0;
                            HeatCapacity1 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side1FluidName, ref Side1FluidConc, ref GasPressure1, ref InletTemp1, Side1FluidNameLength);
                            do
                            {
                                counter = counter + 1;
                                // For example, inlet 20, load 83.6, flow 2, specific heat 4.18,
                                // not backwards gives an outlet of 20 + 83.6 / 8.36 = 30. The next
                                // specific heat is then taken at 25.
                                OutletTemp1 = (backwards ? InletTemp1 - Load / (MassFlow1 * HeatCapacity1) : InletTemp1 + Load / (MassFlow1 * HeatCapacity1));
                                // Because the load is positive, an outlet on the wrong side of the
                                // inlet needs a negative flow or specific heat. Setting counter to
                                // 11 turns this into the failure handled after the loop.
                                if (backwards && InletTemp1 < OutletTemp1 || !backwards && InletTemp1 > OutletTemp1)
                                {
                                    counter = 11;
                                    break;
                                }
                                    // prevVal keeps the specific heat from before this pass. The
                                    // loop condition compares the new value against it.
                                    avTemp1 = 0.5 * (InletTemp1 + OutletTemp1);
                                    prevVal = HeatCapacity1;
                                    HeatCapacity1 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side1FluidName, ref Side1FluidConc, ref GasPressure1, ref avTemp1, Side1FluidNameLength);
                            } while (Math.Abs(HeatCapacity1 - prevVal) > Tol && counter <= 10);

                            // The failure is taken when the direction check fires or the loop
                            // starts an eleventh pass without converging. Warnings are set but the
                            // method does not return until both sides are processed, further down.
                            if (counter > 10)
                            {
                                InputsOK = false;
                                warnMessage = resHeat.GetString("invalidData");
                                SetTextBoxWarning(mtbInletTemp1, warnMessage);
                                SetTextBoxWarning(mtbFlowSide1, warnMessage);
                            }
                        }
                    }
                    else if (!GivenT1Fld1 && GivenT2Fld1 && GivenMassFlowFld1)  //given: T2_1, V1_1
                    {
                        if (IsSide1Ref)
                        {
                            // Inverse of the outlet case: the inlet enthalpy is the outlet
                            // enthalpy ± load / mass flow, and the inlet temperature is then found
                            // from pressure and enthalpy.
                            InletEnthalpy1 = (backwards ? OutletEnthalpy1 + Load / MassFlow1 : OutletEnthalpy1 - Load / MassFlow1);
                            InletTemp1 = CalculationLibrary.PropertiesRef.TemperaturePH(Side1FluidName, ref GasPressure1, ref InletEnthalpy1, Side1FluidNameLength);
                        }
                        else
                        {
                            // The same fixed-point loop as for the outlet, but the first specific
                            // heat is taken at the known outlet temperature and the loop solves
                            // for the inlet temperature.
                            int counter = 0;
                            HeatCapacity1 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side1FluidName, ref Side1FluidConc, ref GasPressure1, ref OutletTemp1, Side1FluidNameLength);
                            do
                            {
                                counter = counter + 1;
                                InletTemp1 = (backwards ? OutletTemp1 + Load / (MassFlow1 * HeatCapacity1) : OutletTemp1 - Load / (MassFlow1 * HeatCapacity1));
                                if (backwards && InletTemp1 < OutletTemp1 || !backwards && InletTemp1 > OutletTemp1)
                                {
                                    counter = 11;
                                    break;
                                }
                                avTemp1 = 0.5 * (InletTemp1 + OutletTemp1);
                                prevVal = HeatCapacity1;
                                HeatCapacity1 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side1FluidName, ref Side1FluidConc, ref GasPressure1, ref avTemp1, Side1FluidNameLength);
                            } while (Math.Abs(HeatCapacity1 - prevVal) > Tol && counter <= 10);
                            if (counter > 10)
                            {
                                InputsOK = false;
                                warnMessage = resHeat.GetString("invalidData");
                                SetTextBoxWarning(mtbOutletTemp1, warnMessage);
                                SetTextBoxWarning(mtbFlowSide1, warnMessage);
                            }
                        }
                    }
                    // Side 2 is resolved independently of side 1, so a load from either source can
                    // fix one missing value on each fluid.
                    if (GivenT1Fld2 && GivenT2Fld2 && !GivenMassFlowFld2)  //given: T1_2, T2_2
                    {
                        if (IsSide2Ref)
                            MassFlow2 = Load / Math.Abs(InletEnthalpy2 - OutletEnthalpy2);
                        else if (query_Bri.IsSteam(Side2FluidName)) //#steam
                        {
                            double SteamLatentHeat = CalculationLibrary.PropertiesBrine.SteamLatentHeat(InletTemp2);
                            MassFlow2 = Load / SteamLatentHeat;
                        }
                        else
                        {
                            avTemp2 = (InletTemp2 + OutletTemp2) / 2;
                            HeatCapacity2 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side2FluidName, ref Side2FluidConc, ref GasPressure2, ref avTemp2, Side2FluidNameLength);
                            MassFlow2 = Load / (HeatCapacity2 * Math.Abs(InletTemp2 - OutletTemp2));
                        }
                    }
                    else if (GivenT1Fld2 && !GivenT2Fld2 && GivenMassFlowFld2)  //given: T1_2, V1_2
                    {
                        if (IsSide2Ref)
                        {
                            // The signs are mirrored from side 1. When backwards, side 2 is the
                            // cold side and its outlet enthalpy rises by load / mass flow.
                            OutletEnthalpy2 = (backwards ? InletEnthalpy2 + Load / MassFlow2 : InletEnthalpy2 - Load / MassFlow2);
                            OutletTemp2 = CalculationLibrary.PropertiesRef.TemperaturePH(Side2FluidName, ref GasPressure2, ref OutletEnthalpy2, Side2FluidNameLength);
                        }
                        else
                        {
                            int counter = 0;
                            HeatCapacity2 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side2FluidName, ref Side2FluidConc, ref GasPressure2, ref InletTemp2, Side2FluidNameLength);
                            do
                            {
                                counter = counter + 1;
                                // The same iteration as on side 1, but with the signs reversed, so
                                // that when backwards, side 2's outlet ends up above its inlet.
                                OutletTemp2 = (backwards ? InletTemp2 + Load / (MassFlow2 * HeatCapacity2) : InletTemp2 - Load / (MassFlow2 * HeatCapacity2));
                                // The direction test is mirrored too. When backwards, an outlet
                                // below the inlet is the wrong side, and it forces the failure
                                // path.
                                if (backwards && InletTemp2 > OutletTemp2 || !backwards && InletTemp2 < OutletTemp2)
                                {
                                    counter = 11;
                                    break;
                                }
                                avTemp2 = 0.5 * (InletTemp2 + OutletTemp2);
                                prevVal = HeatCapacity2;
                                HeatCapacity2 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side2FluidName, ref Side2FluidConc, ref GasPressure2, ref avTemp2, Side2FluidNameLength);
                            } while (Math.Abs(HeatCapacity2 - prevVal) > Tol && counter <= 10);
                            if (counter > 10)
                            {
                                InputsOK = false;
                                warnMessage = resHeat.GetString("invalidData");
                                SetTextBoxWarning(mtbInletTemp2, warnMessage);
                                SetTextBoxWarning(mtbFlowSide2, warnMessage);
                            }
                        }
                    }
                    else if (!GivenT1Fld2 && GivenT2Fld2 && GivenMassFlowFld2)  //given: T2_2, V1_2
                    {
                        if (IsSide2Ref)
                        {
                            InletEnthalpy2 = (backwards ? OutletEnthalpy2 - Load / MassFlow2 : OutletEnthalpy2 + Load / MassFlow2);
                            InletTemp2 = CalculationLibrary.PropertiesRef.TemperaturePH(Side2FluidName, ref GasPressure2, ref InletEnthalpy2, Side2FluidNameLength);
                        }
                        else
                        {
                            int counter = 0;
                            HeatCapacity2 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side2FluidName, ref Side2FluidConc, ref GasPressure2, ref OutletTemp2, Side2FluidNameLength);
                            do
                            {
                                counter = counter + 1;
                                // Solving for the inlet from the outlet: when backwards, the inlet
                                // is below the outlet by load / (mass flow × specific heat).
                                InletTemp2 = (backwards ? OutletTemp2 - Load / (MassFlow2 * HeatCapacity2) : OutletTemp2 + Load / (MassFlow2 * HeatCapacity2));
                                if (backwards && InletTemp2 > OutletTemp2 || !backwards && InletTemp2 < OutletTemp2)
                                {
                                    counter = 11;
                                    break;
                                }
                                avTemp2 = 0.5 * (InletTemp2 + OutletTemp2);
                                prevVal = HeatCapacity2;
                                HeatCapacity2 = CalculationLibrary.PropertiesBrine.SpecificHeat(Side2FluidName, ref Side2FluidConc, ref GasPressure2, ref avTemp2, Side2FluidNameLength);
                            } while (Math.Abs(HeatCapacity2 - prevVal) > Tol && counter <= 10);
                            if (counter > 10)
                            {
                                InputsOK = false;
                                warnMessage = resHeat.GetString("invalidData");
                                SetTextBoxWarning(mtbOutletTemp2, warnMessage);
                                SetTextBoxWarning(mtbFlowSide2, warnMessage);
                            }
                        }
                    }
                    // A failed iteration on either side ends the update here, after both sides
                    // have been attempted and warned.
                    if (!InputsOK) return;
                    // Comparing sums of inlet and outlet temperature compares the two sides' mean
                    // temperatures without halving. A steam side that is not strictly hotter than
                    // the other fluid is rejected.
                    if ((query_Bri.IsSteam(Side1FluidName) && (InletTemp1 + OutletTemp1) <= (InletTemp2 + OutletTemp2)) || (query_Bri.IsSteam(Side2FluidName) && (InletTemp2 + OutletTemp2) <= (InletTemp1 + OutletTemp1)))
                    {
                        InputsOK = false;
                        String txt = resHeat.GetString("steamHot");
                        MessageBox.Show(txt, error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    //## Calculate LMTD and display
                    // # check to avoid temperature crossing:
                    double InletDiff = 0, OutletDiff = 0;
                    // Co-current flow pairs the two inlets at one end and the two outlets at the
                    // other.
                    if (rdbCoCurrent.Checked)  //Method #0
                    {
                        InletDiff = InletTemp1 - InletTemp2;
                        OutletDiff = OutletTemp1 - OutletTemp2;
                    }
                    else //Counterflow
                    {
                        // Counterflow pairs each side's inlet with the other side's outlet. For
                        // example, hot 80→40 and cold 20→60 give end differences of 20 and 20.
                        InletDiff = InletTemp1 - OutletTemp2;
                        OutletDiff = OutletTemp1 - InletTemp2;
                    }

                    // The end differences must share a sign for the hot side to stay hotter along
                    // the whole exchanger. A product of zero or below means the profiles meet or
                    // cross. The result boxes are then cleared and no LMTD is written, but the
                    // method still reaches the final copy into Inputs.
                    if (InletDiff * OutletDiff <= 0)
                    {
                        InputsOK = false;
                        IsTempProfileShown = true;
                        TempValidationMessage = resHeat.GetString("tempCrossing");
                        mtbLMTD.Text = "";
                        mtbNTU1.Text = "";
                        mtbNTU2.Text = "";
                    }
                    //# verification of invalid temperatures
                    else if (!(InletTemp1 + OutletTemp1 > InletTemp2 + OutletTemp2 && InletTemp1 > OutletTemp1 && InletTemp2 < OutletTemp2) && !(InletTemp1 + OutletTemp1 < InletTemp2 + OutletTemp2 && InletTemp1 < OutletTemp1 && InletTemp2 > OutletTemp2))
                    {
                        // Valid profiles have one side cooling and the other heating, with the
                        // cooling side having the higher mean temperature, in either assignment of
                        // sides. Anything else is flagged as impossible and no results are
                        // written.
                        InputsOK = false;
                        IsTempProfileShown = true;
                        TempValidationMessage = resHeat.GetString("impossibleTemp");
                    }
                    else
                    {
                        //# calculate LMTD
                        if (InletDiff / OutletDiff > 2)
                            LMTD = Math.Abs((InletDiff - OutletDiff) / Math.Log((InletDiff) / (OutletDiff)));
                        else if (OutletDiff / InletDiff > 2)
                            LMTD = Math.Abs((OutletDiff - InletDiff) / Math.Log((OutletDiff) / (InletDiff)));
                        else
                            LMTD = Math.Abs((InletDiff + OutletDiff) / 2);

                        //# if DT pinch < 2 or 1 K the result is not valid
                        if (LMTD < 2 && AppType.Contains("RC General"))
                        {
                            // The LMTD above uses the log-mean formula only when one end
                            // difference is more than twice the other; otherwise it uses the
                            // arithmetic mean. For example, 40 and 10 give 30 / ln 4 ≈ 21.64,
                            // while 20 and 20 give 20. Math.Abs makes negative difference pairs
                            // give the same positive result. A small LMTD only sets a pinch
                            // message here: the limit is 2 K for app types containing "RC General"
                            // and 1 K otherwise. Results are still written.
                            IsTempProfileShown = true;
                            TempValidationMessage = resHeat.GetString("tempPinch") + " (< 2 K)";
                        }
                        else if (LMTD < 1 && !AppType.Contains("RC General"))
                        {
                            IsTempProfileShown = true;
                            TempValidationMessage = resHeat.GetString("tempPinch") + " (< 1 K)";
                        }


                        // Both flags stay false while the boxes are rewritten and are set true
                        // again after the flow boxes. Any call made meanwhile stops at the
                        // LMTDcalc check at the top.
                        colorChange = false;
                        LMTDcalc = false;
                        // A box is overwritten with the computed value, and given the result
                        // colour, when it is empty, already shows a result, or differs from the
                        // computed value by more than 0.5 base units. For example, a typed 20.3
                        // against a computed 20.0 is kept as entered.
                        if (mtbLoad.Text.Length < 1 || mtbLoad.ForeColor == resultTextBoxForeColor || Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbLoad.Text), lblLoadUnit.Text) - Load) > 0.5)
                        {
                            mtbLoad.ForeColor = resultTextBoxForeColor;
                            mtbLoad.Text = FormUnits.ConvertFromBase(Load, lblLoadUnit.Text).ToString();
                            TextBoxPositiveFloatCheck(mtbLoad);
                        }

                        // The temperature boxes apply the same 0.5 tolerance, compared after
                        // converting the displayed text back to base units.
                        if (mtbInletTemp1.Text.Length < 1 || mtbInletTemp1.ForeColor == resultTextBoxForeColor || Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbInletTemp1.Text), lblInletTemp1Unit.Text) - InletTemp1) > 0.5)
                        {
                            mtbInletTemp1.ForeColor = resultTextBoxForeColor;
                            mtbInletTemp1.Text = FormUnits.ConvertFromBase(InletTemp1, lblInletTemp1Unit.Text).ToString();
                            TextBoxFloatCheck(mtbInletTemp1, FormUnits.FormatTemp);
                        }
                        if (mtbInletTemp2.Text.Length < 1 || mtbInletTemp2.ForeColor == resultTextBoxForeColor || Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbInletTemp2.Text), lblInletTemp2Unit.Text) - InletTemp2) > 0.5)
                        {
                            mtbInletTemp2.ForeColor = resultTextBoxForeColor;
                            mtbInletTemp2.Text = FormUnits.ConvertFromBase(InletTemp2, lblInletTemp2Unit.Text).ToString();
                            TextBoxFloatCheck(mtbInletTemp2, FormUnits.FormatTemp);
                        }
                        if (mtbOutletTemp1.Text.Length < 1 || mtbOutletTemp1.ForeColor == resultTextBoxForeColor || Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbOutletTemp1.Text), lblOutletTemp1Unit.Text) - OutletTemp1) > 0.5)
                        {
                            mtbOutletTemp1.ForeColor = resultTextBoxForeColor;
                            mtbOutletTemp1.Text = FormUnits.ConvertFromBase(OutletTemp1, lblOutletTemp1Unit.Text).ToString();
                            TextBoxFloatCheck(mtbOutletTemp1, FormUnits.FormatTemp);
                        }
                        if (mtbOutletTemp2.Text.Length < 1 || mtbOutletTemp2.ForeColor == resultTextBoxForeColor || Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbOutletTemp2.Text), lblOutletTemp2Unit.Text) - OutletTemp2) > 0.5)
                        {
                            mtbOutletTemp2.ForeColor = resultTextBoxForeColor;
                            mtbOutletTemp2.Text = FormUnits.ConvertFromBase(OutletTemp2, lblOutletTemp2Unit.Text).ToString();
                            TextBoxFloatCheck(mtbOutletTemp2, FormUnits.FormatTemp);
                        }
                        // Index 0 shows the flow as mass flow. Otherwise it is shown as volume
                        // flow, mass / density, with the same density used when the box was read.
                        // The limit for rewriting is 0.01 instead of 0.5.
                        if (comboBoxFlowRateSelection1.SelectedIndex == 0)
                        {
                            // A flow box keeps user text that matches the computed mass flow to
                            // within 0.01 base units.
                            if (mtbFlowSide1.Text.Length < 1 || mtbFlowSide1.ForeColor == resultTextBoxForeColor || Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide1.Text), lblFlowSide1Unit.Text) - MassFlow1) > 0.01)
                            {
                                mtbFlowSide1.ForeColor = resultTextBoxForeColor;
                                mtbFlowSide1.Text = FormUnits.ConvertFromBase(MassFlow1, lblFlowSide1Unit.Text).ToString(FormUnits.FormatMassFlowRate);
                            }
                        }
                        else
                            if (mtbFlowSide1.Text.Length < 1 || mtbFlowSide1.ForeColor == resultTextBoxForeColor || Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide1.Text), lblFlowSide1Unit.Text) - MassFlow1 / Side1Density) > 0.01)
                        {
                            // For a volumetric box the comparison is against mass flow / density,
                            // for example 2 / 1000 = 0.002.
                            mtbFlowSide1.ForeColor = resultTextBoxForeColor;
                            mtbFlowSide1.Text = FormUnits.ConvertFromBase(MassFlow1 / Side1Density, lblFlowSide1Unit.Text).ToString(FormUnits.FormatVolumetricFlowRate);
                        }
                        if (comboBoxFlowRateSelection2.SelectedIndex == 0)
                        {
                            if (mtbFlowSide2.Text.Length < 1 || mtbFlowSide2.ForeColor == resultTextBoxForeColor || Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide2.Text), lblFlowSide2Unit.Text) - MassFlow2) > 0.01)
                            {
                                mtbFlowSide2.ForeColor = resultTextBoxForeColor;
                                mtbFlowSide2.Text = FormUnits.ConvertFromBase(MassFlow2, lblFlowSide2Unit.Text).ToString(FormUnits.FormatMassFlowRate);
                            }
                        }
                        else
                            if (mtbFlowSide2.Text.Length < 1 || mtbFlowSide2.ForeColor == resultTextBoxForeColor || Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide2.Text), lblFlowSide2Unit.Text) - MassFlow2 / Side2Density) > 0.01)
                        {
                            mtbFlowSide2.ForeColor = resultTextBoxForeColor;
                            mtbFlowSide2.Text = FormUnits.ConvertFromBase(MassFlow2 / Side2Density, lblFlowSide2Unit.Text).ToString(FormUnits.FormatVolumetricFlowRate);
                        }

                        // Restoring the flags here marks the write-back as finished.
                        colorChange = true;
                        LMTDcalc = true;
                        // LMTD is formatted with the NTU format string.
                        mtbLMTD.Text = LMTD.ToString(FormUnits.FormatNTU);
                        TextBoxFloatCheck(mtbLMTD, FormUnits.FormatNTU);
                        mtbLMTD.ForeColor = resultTextBoxForeColor;
                        // Refrigerant sides get their specific heat at the mean temperature only
                        // here. Brine sides keep the specific heat from the load, flow or
                        // iteration steps above.
                        if (IsSide1Ref)
                        {
                            avTemp1 = 0.5 * (InletTemp1 + OutletTemp1);
                            // HeatCapacityTP takes temperature before pressure, unlike the brine
                            // SpecificHeat call, which takes pressure before temperature.
                            HeatCapacity1 = CalculationLibrary.PropertiesRef.HeatCapacityTP(Side1FluidName, ref avTemp1, ref GasPressure1, Side1FluidNameLength);
                        }
                        if (IsSide2Ref)
                        {
                            avTemp2 = 0.5 * (InletTemp2 + OutletTemp2);
                            HeatCapacity2 = CalculationLibrary.PropertiesRef.HeatCapacityTP(Side2FluidName, ref avTemp2, ref GasPressure2, Side2FluidNameLength);
                        }

                        // Each NTU is load / LMTD / (mass flow × specific heat). For example, 83.6
                        // / 20 / (2 × 4.18) = 0.5.
                        double NTU1 = 0, NTU2 = 0;

                        // A steam side is found through its ID in the current display language and
                        // keeps an NTU of 0, since latent heat has no finite specific heat.
                        if (query_Bri.getBriID(GetFluidLanguage(cbSide1Fluid.Text, Language.CurrentLanguageSystem)) != "Steam")
                            NTU1 = Load / LMTD / (MassFlow1 * HeatCapacity1);

                        if (query_Bri.getBriID(GetFluidLanguage(cbSide2Fluid.Text, Language.CurrentLanguageSystem)) != "Steam")
                            NTU2 = Load / LMTD / (MassFlow2 * HeatCapacity2);

                        // Both NTU boxes are always written in this branch; a steam side shows 0.
                        mtbNTU1.Text = NTU1.ToString(FormUnits.FormatNTU);
                        TextBoxFloatCheck(mtbNTU1, FormUnits.FormatNTU);
                        mtbNTU1.ForeColor = resultTextBoxForeColor;
                        mtbNTU2.Text = NTU2.ToString(FormUnits.FormatNTU);
                        TextBoxFloatCheck(mtbNTU2, FormUnits.FormatNTU);
                        mtbNTU2.ForeColor = resultTextBoxForeColor;

                        // A successful result clears the warning tooltips and, below, the error
                        // backgrounds of the seven quantity boxes.
                        ToolTipInputError.SetToolTip(mtbLoad, "");
                        ToolTipInputError.SetToolTip(mtbInletTemp1, "");
                        ToolTipInputError.SetToolTip(mtbOutletTemp1, "");
                        ToolTipInputError.SetToolTip(mtbInletTemp2, "");
                        ToolTipInputError.SetToolTip(mtbOutletTemp2, "");
                        ToolTipInputError.SetToolTip(mtbFlowSide1, "");
                        ToolTipInputError.SetToolTip(mtbFlowSide2, "");

                        //# set normal background color in case of error
                        mtbLoad.BackColor = NormalTextBoxBackColor;
                        // NormalTextBoxBackColor removes the error background that
                        // SetTextBoxWarning and the other checks test for.
                        mtbInletTemp1.BackColor = NormalTextBoxBackColor;
                        mtbOutletTemp1.BackColor = NormalTextBoxBackColor;
                        mtbInletTemp2.BackColor = NormalTextBoxBackColor;
                        mtbOutletTemp2.BackColor = NormalTextBoxBackColor;
                        mtbFlowSide1.BackColor = NormalTextBoxBackColor;
                        mtbFlowSide2.BackColor = NormalTextBoxBackColor;
                    }   //# temperature crossing
                }
            }
            else        //# performance mode 
            {
                // Performance mode checks only that heat can flow. For mode 0 or 3: if side 2
                // cools, side 1's inlet must not be above side 2's outlet; if side 2 heats, side
                // 1's inlet must not be below it. For mode 1 the same test is applied to side 2's
                // inlet against side 1's outlet.
                if ((comboBoxPerformanceMode.SelectedIndex == 0 || comboBoxPerformanceMode.SelectedIndex == 3) && ((InletTemp2 > OutletTemp2 && InletTemp1 > OutletTemp2) || ((InletTemp2 < OutletTemp2 && InletTemp1 < OutletTemp2))) || (comboBoxPerformanceMode.SelectedIndex == 1 && ((InletTemp1 < OutletTemp1 && InletTemp2 < OutletTemp1) || ((InletTemp1 > OutletTemp1 && InletTemp2 > OutletTemp1)))))
                //Impossible case is found for heat transfer
                {
                    // Here the impossible case is shown in a message box, instead of only being
                    // stored in TempValidationMessage as in design and rating mode.
                    InputsOK = false;
                    TempValidationMessage = resHeat.GetString("impossibleTemp");
                    MessageBox.Show(TempValidationMessage, resHeat.GetString("error"), MessageBoxButtons.OK);
                    return;
                }
            }

            // Reached after a full design or rating result, after a temperature crossing or
            // impossible profile with InputsOK false, with a load that stayed at 0, and in
            // performance mode. In these cases LMTD is still 0.
            SinglePhaseHeatExchangerObj.Inputs.HeatExchangerLoad = Load;
            SinglePhaseHeatExchangerObj.Inputs.InletTemp1 = InletTemp1;
            SinglePhaseHeatExchangerObj.Inputs.OutletTemp1 = OutletTemp1;
            SinglePhaseHeatExchangerObj.Inputs.Side1MassFlow = MassFlow1;
            SinglePhaseHeatExchangerObj.Inputs.InletTemp2 = InletTemp2;
            SinglePhaseHeatExchangerObj.Inputs.OutletTemp2 = OutletTemp2;
            SinglePhaseHeatExchangerObj.Inputs.Side2MassFlow = MassFlow2;
            // In performance mode, LMTD is always 0 when it is stored here.
            SinglePhaseHeatExchangerObj.Inputs.LMTD = LMTD;            
        }
    }
}
