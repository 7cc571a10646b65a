using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;
using System.ServiceModel;
using System.Resources;
using System.ServiceModel.Security;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : System.Windows.Forms.Form
    {
        #region "TailorMode"
        /// <summary>Updates the value of the Log Mean Temperature Difference (LMTD).</summary>
        private void UpdateLMTD()
        {
            // Nothing runs unless LMTDcalc is set; the method clears this flag itself during the
            // write-back step further down.
            if (LMTDcalc == true)
            {
                // InputsOK starts true for each run, and every check below can only clear it. The
                // field keeps the final verdict after the method returns, whichever early return
                // was taken.
                InputsOK = true;
                string msgStr = "";
                // In performance mode the only requirement is that every enabled box is non-empty.
                // All seven boxes are tested before the return below, so the user sees every
                // missing entry at once rather than one per attempt.
                if (rdbPerformance.Checked == true)
                {
                    // Every empty box in this mode gets the same "addInputs" resource text, with
                    // no label appended.
                    msgStr = resHeat.GetString("addInputs");
                    //'the validation considers the display mode
                    if ((mtbLoad.Enabled == true) && (mtbLoad.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbLoad, msgStr);
                        InputsOK = false;
                    }

                    if ((mtbInletTemp1.Enabled == true) && (mtbInletTemp1.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbInletTemp1, msgStr);
                        InputsOK = false;
                    }

                    if ((mtbOutletTemp1.Enabled == true) && (mtbOutletTemp1.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbOutletTemp1, msgStr);
                        InputsOK = false;
                    }

                    if ((mtbFlowSide1.Enabled == true) && (mtbFlowSide1.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbFlowSide1, msgStr);
                        InputsOK = false;
                    }

                    if ((mtbInletTemp2.Enabled == true) && (mtbInletTemp2.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbInletTemp2, msgStr);
                        InputsOK = false;
                    }

                    if ((mtbOutletTemp2.Enabled == true) && (mtbOutletTemp2.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbOutletTemp2, msgStr);
                        InputsOK = false;
                    }

                    if ((mtbFlowSide2.Enabled == true) && (mtbFlowSide2.Text.Length == 0))
                    {
                        SetTextBoxWarning(mtbFlowSide2, msgStr);
                        InputsOK = false;
                    }

                }

                if (InputsOK == false) return;

                // In design or rating mode, each side is judged by which of inlet temperature,
                // outlet temperature and flow its Given* flags mark as given. A side with exactly
                // one of the three, or none, gets a warning on each missing box. A side with two
                // of the three passes this block because the third can be derived later. Example:
                // side 1 with only the inlet given warns the outlet and flow boxes with the
                // "add1Inputs" text followed by their labels.
                if ((rdbDesign.Checked == true) || (rdbRating.Checked == true))
                {
                    // Because of the extra Enabled test, a side 1 with only the inlet given raises
                    // no warning here while the side 1 outlet box is disabled.
                    if ((GivenT1Fld1 == true) && (GivenT2Fld1 == false) && (GivenMassFlowFld1 == false) &&
                        (mtbOutletTemp1.Enabled == true))
                    {
                        msgStr = resHeat.GetString("add1Inputs") + " " + lblOutletTemp.Text + " / " + lblFlowRate.Text;
                        SetTextBoxWarning(mtbOutletTemp1, msgStr);
                        SetTextBoxWarning(mtbFlowSide1, msgStr);
                        InputsOK = false;
                    }
                    else if ((GivenT1Fld1 == false) && (GivenT2Fld1 == true) && (GivenMassFlowFld1 == false))
                    {
                        msgStr = resHeat.GetString("add1Inputs") + " " + lblInletTemp.Text + " / " + lblFlowRate.Text;
                        SetTextBoxWarning(mtbInletTemp1, msgStr);
                        SetTextBoxWarning(mtbFlowSide1, msgStr);
                        InputsOK = false;
                    }
                    else if ((GivenT1Fld1 == false) && (GivenT2Fld1 == false) && (GivenMassFlowFld1 == true))
                    {
                        msgStr = resHeat.GetString("add1Inputs") + " " + lblInletTemp.Text + " / " + lblOutletTemp.Text;
                        SetTextBoxWarning(mtbInletTemp1, msgStr);
                        SetTextBoxWarning(mtbOutletTemp1, msgStr);
                        InputsOK = false;
                    }
                    else if ((GivenT1Fld1 == false) && (GivenT2Fld1 == false) && (GivenMassFlowFld1 == false))
                    {
                        // A side with none of the three given gets the "add2Inputs" text on all
                        // three boxes, followed by all three labels.
                        msgStr = resHeat.GetString("add2Inputs") + " " + lblInletTemp.Text + " / " +
                                 lblOutletTemp.Text + " / " + lblFlowRate.Text;
                        SetTextBoxWarning(mtbInletTemp1, msgStr);
                        SetTextBoxWarning(mtbOutletTemp1, msgStr);
                        SetTextBoxWarning(mtbFlowSide1, msgStr);
                        InputsOK = false;
                    }

                    // Side 2 is run through the same four patterns independently of side 1, so
                    // both sides can be warned in a single pass.
                    if ((GivenT1Fld2 == true) && (GivenT2Fld2 == false) && (GivenMassFlowFld2 == false))
                    {
                        msgStr = resHeat.GetString("add1Inputs") + " " + lblOutletTemp.Text + " / " + lblFlowRate.Text;
                        SetTextBoxWarning(mtbOutletTemp2, msgStr);
                        SetTextBoxWarning(mtbFlowSide2, msgStr);
                        InputsOK = false;
                    }
                    else if ((GivenT1Fld2 == false) && (GivenT2Fld2 == true) && (GivenMassFlowFld2 == false))
                    {
                        msgStr = resHeat.GetString("add1Inputs") + " " + lblInletTemp.Text + " / " + lblFlowRate.Text;
                        SetTextBoxWarning(mtbInletTemp2, msgStr);
                        SetTextBoxWarning(mtbFlowSide2, msgStr);
                        InputsOK = false;
                    }
                    else if ((GivenT1Fld2 == false) && (GivenT2Fld2 == false) && (GivenMassFlowFld2 == true))
                    {
                        msgStr = resHeat.GetString("add1Inputs") + " " + lblInletTemp.Text + " / " + lblOutletTemp.Text;
                        SetTextBoxWarning(mtbInletTemp2, msgStr);
                        SetTextBoxWarning(mtbOutletTemp2, msgStr);
                        InputsOK = false;
                    }
                    else if ((GivenT1Fld2 == false) && (GivenT2Fld2 == false) && (GivenMassFlowFld2 == false))
                    {
                        msgStr = resHeat.GetString("add2Inputs") + " " + lblInletTemp.Text + " / " +
                                 lblOutletTemp.Text + " / " + lblFlowRate.Text;
                        SetTextBoxWarning(mtbInletTemp2, msgStr);
                        SetTextBoxWarning(mtbOutletTemp2, msgStr);
                        SetTextBoxWarning(mtbFlowSide2, msgStr);
                        InputsOK = false;
                    }

                    // When no load is given, at least one side must have all three values so that
                    // the load can be worked out from it. If both sides lack something, and the
                    // side 1 outlet box is enabled, the load box and every missing box on both
                    // sides are warned. If all six values are given, every box gets the
                    // "remove1Inputs" text. Example: side 1 fully given while side 2 has only its
                    // inlet and outlet passes, and side 2's flow is solved from the derived load
                    // later.
                    if (GivenLoad == false)
                    {
                        if (((GivenT1Fld1 == false) || (GivenT2Fld1 == false) || (GivenMassFlowFld1 == false)) &&
                            ((GivenT1Fld2 == false) || (GivenT2Fld2 == false) || (GivenMassFlowFld2 == false)) &&
                            (mtbOutletTemp1.Enabled == true))
                        {
                            msgStr = resHeat.GetString("add1Inputs") + " " + lblLoad.Text + " / " + lblInletTemp.Text +
                                     " / " + lblOutletTemp.Text + " / " + lblFlowRate.Text;
                            SetTextBoxWarning(mtbLoad, msgStr);
                            if (GivenT1Fld1 == false) { SetTextBoxWarning(mtbInletTemp1, msgStr); }

                            if (GivenT1Fld2 == false) { SetTextBoxWarning(mtbInletTemp2, msgStr); }

                            if (GivenT2Fld1 == false) { SetTextBoxWarning(mtbOutletTemp1, msgStr); }

                            if (GivenT2Fld2 == false) { SetTextBoxWarning(mtbOutletTemp2, msgStr); }

                            if (GivenMassFlowFld1 == false) { SetTextBoxWarning(mtbFlowSide1, msgStr); }

                            if (GivenMassFlowFld2 == false) { SetTextBoxWarning(mtbFlowSide2, msgStr); }

                            InputsOK = false;
                        }
                        else if ((GivenT1Fld1 == true) && (GivenT2Fld1 == true) && (GivenMassFlowFld1 == true) &&
                                 (GivenT1Fld2 == true) && (GivenT2Fld2 == true) && (GivenMassFlowFld2 == true))
                        {
                            msgStr = resHeat.GetString("remove1Inputs") + " " + lblLoad.Text + " / " + lblInletTemp.Text +
                                     " / " + lblOutletTemp.Text + " / " + lblFlowRate.Text;
                            {
                                SetTextBoxWarning(mtbLoad, msgStr);
                                SetTextBoxWarning(mtbInletTemp1, msgStr);
                                SetTextBoxWarning(mtbInletTemp2, msgStr);
                                SetTextBoxWarning(mtbOutletTemp1, msgStr);
                                SetTextBoxWarning(mtbOutletTemp2, msgStr);
                                SetTextBoxWarning(mtbFlowSide1, msgStr);
                                SetTextBoxWarning(mtbFlowSide2, msgStr);
                                InputsOK = false;
                            }
                        }
                    }
                    else
                    {
                        // When a load is given, a side with all three values given is warned with
                        // "remove1Inputs". Side 1 is tested first, and because of the else-if,
                        // side 2 is reported only when side 1 is not fully given.
                        if ((GivenT1Fld1 == true) && (GivenT2Fld1 == true) && (GivenMassFlowFld1 == true))
                        {
                            msgStr = resHeat.GetString("remove1Inputs") + " " + lblOutletTemp.Text + " / " +
                                     lblFlowRate.Text;
                            SetTextBoxWarning(mtbOutletTemp1, msgStr);
                            SetTextBoxWarning(mtbFlowSide1, msgStr);
                            InputsOK = false;
                        }
                        else if ((GivenT1Fld2 == true) && (GivenT2Fld2 == true) && (GivenMassFlowFld2 == true))
                        {
                            msgStr = resHeat.GetString("remove1Inputs") + " " + lblInletTemp.Text + " / " +
                                     lblOutletTemp.Text + " / " + lblFlowRate.Text;
                            SetTextBoxWarning(mtbInletTemp2, msgStr);
                            SetTextBoxWarning(mtbOutletTemp2, msgStr);
                            SetTextBoxWarning(mtbFlowSide2, msgStr);
                            InputsOK = false;
                        }
                    }
                }

                // Stops before any property lookups when the pattern of given inputs failed the
                // checks above.
                if (InputsOK == false) return;

                // CheckTempMaxMin replaces InputsOK outright. The flag was true at this point, so
                // a false value here comes only from that range check.
                InputsOK = CheckTempMaxMin();
                if (InputsOK == false) return;

                // InputsOK is true going into UpdateFluidStateFluid, so the test after it stops
                // the run only if that call cleared the flag. Fluid names, pressures,
                // concentrations and refrigerant flags are then read from TailorModeObj.Inputs.
                // Each name's length is passed alongside the name to every property routine below.
                UpdateFluidStateFluid();
                if (InputsOK == false) return;
                string side1FluidName = TailorModeObj.Inputs.Side1FluidName;
                string side2FluidName = TailorModeObj.Inputs.Side2FluidName;
                int side1NameLength = side1FluidName.Length;
                int side2NameLength = side2FluidName.Length;
                double side1FldPress = TailorModeObj.Inputs.Side1FluidPress;
                double side2FldPress = TailorModeObj.Inputs.Side2FluidPress;
                double side1FldConc = TailorModeObj.Inputs.Side1FluidConc;
                double side2FldConc = TailorModeObj.Inputs.Side2FluidConc;

                bool bSide1Ref = TailorModeObj.Inputs.IsSide1Ref;
                bool bSide2Ref = TailorModeObj.Inputs.IsSide2Ref;

                // The phase is taken from whether the phase combo text contains the localised
                // resource string for "Liquid". Any other phase text sends the side down the gas
                // branch of the saturation checks.
                bool bSide1Liquid = (cbPhase1.Text.Contains(resHeat.GetString("Liquid")));
                bool bSide2Liquid = (cbPhase2.Text.Contains(resHeat.GetString("Liquid")));

                //'dutyscreen
                string strCaption = resHeat.GetString("error");
                // The error caption, OK button and Hand icon are shared by the two
                // supercritical-pressure message boxes below.
                MessageBoxButtons msgButton = MessageBoxButtons.OK;
                MessageBoxIcon msgIcon = MessageBoxIcon.Hand;

                //'Variable declarations
                double SatTempSide1VapourBase = 0; //'degC
                // The saturation temperatures act as phase limits in the refrigerant temperature
                // checks: a liquid side may not rise above its liquid base, and a gas side may not
                // fall below its vapour base. For sides that are not refrigerants they stay 0 and
                // are never tested.
                double SatTempSide1LiquidBase = 0; //'degC
                double SatTempSide2VapourBase = 0; //'degC
                double SatTempSide2LiquidBase = 0; //'degC
                double CritPresSide1 = 0; //'bar
                double CritPresSide2 = 0; //'bar
                // flagPhase is shared by both sides and is set again just before every saturation
                // call: 1 for the liquid branch and 2 for the gas branch.
                int flagPhase = 0;

                // For a liquid refrigerant side, the working pressure is replaced by 95% of the
                // critical pressure. The saturation temperature at that pressure becomes the upper
                // limit for liquid temperatures. For example, a critical pressure of 40 bar gives
                // 38 bar. This replaced pressure is the one used later for enthalpy, density and
                // heat capacity on this side.
                if (bSide1Ref == true)
                {
                    CritPresSide1 = PropertiesRef.CriticalPressure(side1FluidName, side1NameLength);
                    if (bSide1Liquid == true)
                    {
                        side1FldPress = 0.95 * CritPresSide1;
                        flagPhase = 1;
                        SatTempSide1LiquidBase = PropertiesRef.SaturationTemperatureP(side1FluidName, ref
                            side1FldPress, ref flagPhase, side1NameLength);
                    }
                    else
                    {
                        // When a gas side's pressure is above the critical pressure, the run is
                        // abandoned with a message box that names the side by its label. Otherwise
                        // the saturation temperature at the entered pressure becomes the lower
                        // limit for gas temperatures.
                        if (CritPresSide1 < side1FldPress)
                        {
                            InputsOK = false;
                            string side1msg = "(" + lblSide1.Text + ") " + resHeat.GetString("superCritical");
                            MessageBox.Show(side1msg, strCaption, msgButton, msgIcon);
                            return;
                        }

                        flagPhase = 2;
                        SatTempSide1VapourBase = PropertiesRef.SaturationTemperatureP(side1FluidName, ref
                            side1FldPress, ref flagPhase, side1NameLength);
                    }
                }

                // Side 2 follows the same rules as side 1, using its own critical pressure,
                // working pressure and saturation limits.
                if (bSide2Ref == true)
                {
                    CritPresSide2 = PropertiesRef.CriticalPressure(side2FluidName, side2NameLength);
                    if (bSide2Liquid == true)
                    {
                        side2FldPress = 0.95 * CritPresSide2;
                        flagPhase = 1;
                        SatTempSide2LiquidBase = PropertiesRef.SaturationTemperatureP(side2FluidName, ref
                            side2FldPress, ref flagPhase, side2NameLength);
                    }
                    else
                    {
                        if (CritPresSide2 < side2FldPress)
                        {
                            InputsOK = false;
                            string side2msg = "(" + lblSide2.Text + ") " + resHeat.GetString("superCritical");
                            MessageBox.Show(side2msg, strCaption, msgButton, msgIcon);
                            return;
                        }

                        flagPhase = 2;
                        SatTempSide2VapourBase = PropertiesRef.SaturationTemperatureP(side2FluidName, ref
                            side2FldPress, ref flagPhase, side2NameLength);
                    }
                }

                // These are working values in base units. A quantity that is neither read from a
                // user entry nor derived below stays 0. iterSpecificHeat is the convergence
                // tolerance on specific heat between passes of the iterations further down.
                double load = 0; //'W
                double inletTempSide1 = 0; //'degC
                double outletTempSide1 = 0; //'degC
                double flowSide1 = 0; //'kg/s
                double inletTempSide2 = 0; //'degC
                double outletTempSide2 = 0; //'degC
                double flowSide2 = 0; //'kg/s
                double Enthalpy1A = 0; //'kJ/kg
                double Enthalpy1B = 0; //'kJ/kg
                double Enthalpy2A = 0; //'kJ/kg
                double Enthalpy2B = 0; //'kJ/kg
                double iterSpecificHeat = 0.001;
                double specificHeat1 = 0; //'kJ/(kg*degC)
                double specificHeat2 = 0; //'kJ/(kg*degC)
                double prevSpecificHeat = 0; //'kJ/(kg*degC)
                double dens1 = 1;
                double dens2 = 1;
                double LMTD = 0;

                // A box whose ForeColor equals resultTextBoxForeColor holds a value written by
                // this method on an earlier run, so it is skipped and the quantity stays unknown
                // at 0. Only entries the user typed are parsed by strHelp.stringConverttoDouble
                // and converted to base units from the unit shown in the matching label.
                if ((mtbLoad.Text.Length > 0) && (mtbLoad.ForeColor != resultTextBoxForeColor))
                {
                    load = strHelp.stringConverttoDouble(mtbLoad.Text);
                    load = FormUnits.ConvertToBase(load, lblLoadUnit.Text);
                }

                if ((mtbInletTemp1.Text.Length > 0) && (mtbInletTemp1.ForeColor != resultTextBoxForeColor))
                {
                    inletTempSide1 = strHelp.stringConverttoDouble(mtbInletTemp1.Text);
                    inletTempSide1 = FormUnits.ConvertToBase(inletTempSide1, lblInletTemp1Unit.Text);
                    // For refrigerants, the inlet must lie on the allowed side of the saturation
                    // limit for the chosen phase; otherwise its box is warned and the run ends.
                    // Example: a liquid side with a 30 degC limit rejects a 35 degC inlet. Inlet
                    // enthalpy at the inlet temperature and working pressure is computed only for
                    // refrigerant sides.
                    if (bSide1Ref == true)
                    {
                        if (bSide1Liquid == true)
                        {
                            if (SatTempSide1LiquidBase < inletTempSide1)
                            {
                                InputsOK = false;
                                string side1msg = resHeat.GetString("inletNoLiquid");
                                SetTextBoxWarning(mtbInletTemp1, side1msg);
                                return;
                            }
                        }
                        else
                        {
                            if (SatTempSide1VapourBase > inletTempSide1)
                            {
                                InputsOK = false;
                                string side1msg = resHeat.GetString("inletNoGas");
                                SetTextBoxWarning(mtbInletTemp1, side1msg);
                                return;
                            }
                        }

                        Enthalpy1A = PropertiesRef.EnthalpyTP(side1FluidName, ref inletTempSide1, ref side1FldPress,
                            side1NameLength);
                    }
                }

                // Steam is detected from the fluid name through query_Bri.IsSteam. For a steam
                // side the outlet box is ignored and the outlet is set 0.001 below the inlet, so
                // the side counts as cooling in the direction checks further down. For other
                // fluids the outlet is read and limit-checked the same way as the inlet.
                if (!query_Bri.IsSteam(side1FluidName))
                {
                    if ((mtbOutletTemp1.Text.Length > 0) && (mtbOutletTemp1.ForeColor != resultTextBoxForeColor))
                    {
                        outletTempSide1 = strHelp.stringConverttoDouble(mtbOutletTemp1.Text);
                        outletTempSide1 = FormUnits.ConvertToBase(outletTempSide1, lblOutletTemp1Unit.Text);
                        if (bSide1Ref == true)
                        {
                            if (bSide1Liquid == true)
                            {
                                if (SatTempSide1LiquidBase < outletTempSide1)
                                {
                                    InputsOK = false;
                                    string side1msg = resHeat.GetString("outletNoLiquid");
                                    SetTextBoxWarning(mtbOutletTemp1, side1msg);
                                    return;
                                }
                            }
                            else
                            {
                                if (SatTempSide1VapourBase > outletTempSide1)
                                {
                                    InputsOK = false;
                                    string side1msg = resHeat.GetString("outletNoGas");
                                    SetTextBoxWarning(mtbOutletTemp1, side1msg);
                                    return;
                                }
                            }

                            Enthalpy1B = PropertiesRef.EnthalpyTP(side1FluidName, ref outletTempSide1,
                                ref side1FldPress,
                                side1NameLength);
                        }
                    }
                }
                else
                {
                    // Approx., outlet as vapour only
                    outletTempSide1 = inletTempSide1 - 0.001;
                }

                // Density is needed only to turn a volumetric flow entry into mass flow.
                // Refrigerant sides take it from the working pressure and the inlet enthalpy.
                // Other fluids use the reciprocal of the brine specific volume at the inlet
                // temperature and concentration.
                dens1 = 1;
                if (bSide1Ref == true)
                {
                    dens1 = PropertiesRef.DensityPH(side1FluidName, ref side1FldPress, ref Enthalpy1A,
                        side1NameLength);
                }
                else
                {
                    dens1 = 1 / PropertiesBrine.SpecificVolume(side1FluidName, ref side1FldConc, ref inletTempSide1,
                                ref side1FldPress, side1NameLength);
                }

                // Flow-type combo index 1 marks a volumetric entry, which is multiplied by density
                // to give mass flow; for example, 0.002 with a density of 1000 gives 2. An entry
                // under index 0 is used directly as mass flow.
                if ((mtbFlowSide1.Text.Length > 0) && (mtbFlowSide1.ForeColor != resultTextBoxForeColor))
                {
                    flowSide1 = strHelp.stringConverttoDouble(mtbFlowSide1.Text);
                    flowSide1 = FormUnits.ConvertToBase(flowSide1, lblFlowSide1Unit.Text);
                    if (cbFlowRate1.SelectedIndex == 1) { flowSide1 = flowSide1 * dens1; }
                }

                // Side 2's inlet, outlet, density and flow are read with the same result-colour
                // skip, saturation limits and steam rule as side 1.
                if ((mtbInletTemp2.Text.Length > 0) && (mtbInletTemp2.ForeColor != resultTextBoxForeColor))
                {
                    inletTempSide2 = strHelp.stringConverttoDouble(mtbInletTemp2.Text);
                    inletTempSide2 = FormUnits.ConvertToBase(inletTempSide2, lblInletTemp2Unit.Text);
                    if (bSide2Ref == true)
                    {
                        if (bSide2Liquid == true)
                        {
                            if (SatTempSide2LiquidBase < inletTempSide2)
                            {
                                InputsOK = false;
                                string side2msg = resHeat.GetString("inletNoLiquid");
                                SetTextBoxWarning(mtbInletTemp2, side2msg);
                                return;
                            }
                        }
                        else
                        {
                            if (SatTempSide2VapourBase > inletTempSide2)
                            {
                                InputsOK = false;
                                string side2msg = resHeat.GetString("inletNoGas");
                                SetTextBoxWarning(mtbInletTemp2, side2msg);
                                return;
                            }
                        }

                        Enthalpy2A = PropertiesRef.EnthalpyTP(side2FluidName, ref inletTempSide2, ref side2FldPress,
                            side2NameLength);
                    }
                }

                if (!query_Bri.IsSteam(side2FluidName))
                {
                    if ((mtbOutletTemp2.Text.Length > 0) && (mtbOutletTemp2.ForeColor != resultTextBoxForeColor))
                    {
                        outletTempSide2 = strHelp.stringConverttoDouble(mtbOutletTemp2.Text);
                        outletTempSide2 = FormUnits.ConvertToBase(outletTempSide2, lblOutletTemp2Unit.Text);
                        if (bSide2Ref == true)
                        {
                            if (bSide2Liquid == true)
                            {
                                if (SatTempSide2LiquidBase < outletTempSide2)
                                {
                                    InputsOK = false;
                                    string side2msg = resHeat.GetString("outletNoLiquid");
                                    SetTextBoxWarning(mtbOutletTemp2, side2msg);
                                    return;
                                }
                            }
                            else
                            {
                                if (SatTempSide2VapourBase > outletTempSide2)
                                {
                                    InputsOK = false;
                                    string side2msg = resHeat.GetString("outletNoGas");
                                    SetTextBoxWarning(mtbOutletTemp2, side2msg);
                                    return;
                                }
                            }

                            Enthalpy2B = PropertiesRef.EnthalpyTP(side2FluidName, ref outletTempSide2,
                                ref side2FldPress,
                                side2NameLength);
                        }
                    }
                }
                else
                {
                    // Approx., outlet as vapour only
                    outletTempSide2 = inletTempSide2 - 0.001;
                }

                dens2 = 1;
                if (bSide2Ref == true)
                {
                    dens2 = PropertiesRef.DensityPH(side2FluidName, ref side2FldPress, ref Enthalpy2A,
                        side2NameLength);
                }
                else
                {
                    dens2 = 1 / PropertiesBrine.SpecificVolume(side2FluidName, ref side2FldConc, ref inletTempSide2,
                                ref side2FldPress, side2NameLength);
                }

                if ((mtbFlowSide2.Text.Length > 0) && (mtbFlowSide2.ForeColor != resultTextBoxForeColor))
                {
                    flowSide2 = strHelp.stringConverttoDouble(mtbFlowSide2.Text);
                    flowSide2 = FormUnits.ConvertToBase(flowSide2, lblFlowSide2Unit.Text);
                    if (cbFlowRate2.SelectedIndex == 1) { flowSide2 = flowSide2 * dens2; }
                }

                // Design and rating modes solve the energy balance and compute LMTD. Any other
                // mode only gets the rough profile checks in the else branch, and then stores the
                // values it read.
                if ((rdbRating.Checked == true) || (rdbDesign.Checked == true))
                {
                    // With no given load, the load is taken from whichever side is fully given
                    // while the other side is not. Refrigerants use flow times enthalpy change,
                    // steam uses flow times latent heat at the inlet temperature, and other fluids
                    // use flow times specific heat at the mean temperature times the temperature
                    // change. Example: 2 kg/s, a specific heat of 4.18 and a drop from 80 to 60
                    // degC give 2 * 4.18 * 20 = 167.2. A disabled side 1 outlet box counts as
                    // given for side 1 here.
                    if (GivenLoad == false)
                    {
                        if ((GivenT1Fld1 == true) &&
                            ((GivenT2Fld1 == true) || (mtbOutletTemp1.Enabled == false)) &&
                            (GivenMassFlowFld1 == true) &&
                            ((GivenT1Fld2 == false) || (GivenT2Fld2 == false) ||
                             (GivenMassFlowFld2 == false)))
                        {
                            if (bSide1Ref == true) { load = flowSide1 * Math.Abs(Enthalpy1A - Enthalpy1B); }
                            else
                            {
                                if (query_Bri.IsSteam(side1FluidName))
                                {
                                    double latH1 = PropertiesBrine.SteamLatentHeat(inletTempSide1);
                                    load = flowSide1 * latH1;
                                }
                                else
                                {
                                    double meanTemp = 0.5 * (inletTempSide1 + outletTempSide1);
                                    specificHeat1 = PropertiesBrine.SpecificHeat(side1FluidName, ref side1FldConc,
                                        ref side1FldPress, ref meanTemp, side1NameLength);
                                    load = flowSide1 * specificHeat1 * Math.Abs(inletTempSide1 - outletTempSide1);
                                }
                            }
                        }
                        else if (((GivenT1Fld1 == false) || (GivenT2Fld1 == false) || (GivenMassFlowFld1 == false)) &&
                                 (GivenT1Fld2 == true) && (GivenT2Fld2 == true) && (GivenMassFlowFld2 == true))
                        {
                            if (bSide2Ref == true)
                            {
                                load = flowSide2 * Math.Abs(Enthalpy2A - Enthalpy2B);
                            }
                            else
                            {
                                if (query_Bri.IsSteam(side2FluidName))
                                {
                                    double latH2 = PropertiesBrine.SteamLatentHeat(inletTempSide2);
                                    load = flowSide2 * latH2;
                                }
                                else
                                {
                                    double meanTemp = 0.5 * (inletTempSide2 + outletTempSide2);
                                    specificHeat2 = PropertiesBrine.SpecificHeat(side2FluidName, ref side2FldConc,
                                        ref side2FldPress, ref meanTemp, side2NameLength);
                                    load = flowSide2 * specificHeat2 * Math.Abs(inletTempSide2 - outletTempSide2);
                                }
                            }
                        }
                    }

                    int iterateNum = 0;

                    // Unknown flows and temperatures are solved only when the load is positive.
                    // With a load of 0 they keep the values that were read, and the checks that
                    // follow judge those values.
                    if (load > 0)
                    {
                        // When side 1 is missing only its flow, the flow is the load divided by
                        // the duty per unit of flow, which inverts the load formulas above. With
                        // the example numbers, 167.2 / (4.18 * 20) = 2.
                        if ((GivenT1Fld1 == true) && (GivenT2Fld1 == true) && (GivenMassFlowFld1 == false))
                        {
                            if (bSide1Ref == true)
                            {
                                flowSide1 = load / Math.Abs(Enthalpy1A - Enthalpy1B);
                            }
                            else
                            {
                                if (query_Bri.IsSteam(side1FluidName))
                                {
                                    double latH1 = PropertiesBrine.SteamLatentHeat(inletTempSide1);
                                    flowSide1 = load / latH1;
                                }
                                else
                                {
                                    double meanTemp = 0.5 * (inletTempSide1 + outletTempSide1);
                                    specificHeat1 = PropertiesBrine.SpecificHeat(side1FluidName, ref side1FldConc,
                                        ref side1FldPress, ref meanTemp, side1NameLength);
                                    flowSide1 = load / (specificHeat1 * Math.Abs(inletTempSide1 - outletTempSide1));
                                }
                            }
                        }
                        else if ((GivenT1Fld1 == true) && (GivenT2Fld1 == false) && (GivenMassFlowFld1 == true))
                        {
                            // When side 1 is missing only its outlet on a refrigerant side,
                            // load/flow is subtracted from the inlet enthalpy if side1isHotter and
                            // added otherwise. The result is then turned back into a temperature
                            // at the working pressure. A steam side again takes an outlet 0.001
                            // below its inlet.
                            if (bSide1Ref == true)
                            {
                                Enthalpy1B = (side1isHotter) ? Enthalpy1A - (load / flowSide1) : Enthalpy1A + (load / flowSide1);
                                outletTempSide1 = PropertiesRef.TemperaturePH(side1FluidName, ref side1FldPress,
                                    ref Enthalpy1B,
                                    side1NameLength);
                            }
                            else
                            {
                                if (query_Bri.IsSteam(side1FluidName))
                                {
                                    outletTempSide1 = inletTempSide1 - 0.001;
                                }
                                else
                                {
                                    // For a brine side the outlet is found by fixed-point
                                    // iteration. Specific heat starts at the inlet temperature,
                                    // the outlet follows from the balance, and specific heat is
                                    // re-evaluated at the new mean temperature. This repeats until
                                    // two successive values differ by no more than
                                    // iterSpecificHeat. Example: inlet 80, load 167.2, flow 2,
                                    // specific heat 4.18 and side 1 hotter give an outlet of 60,
                                    // and the next pass uses the specific heat at 70.
                                    iterateNum = 0;
                                    specificHeat1 = PropertiesBrine.SpecificHeat(side1FluidName, ref side1FldConc,
                                        ref side1FldPress, ref inletTempSide1, side1NameLength);
                                    do
                                    {
                                        iterateNum = iterateNum + 1;
                                        outletTempSide1 = (side1isHotter) ? inletTempSide1 - (load /
                                            (flowSide1 * specificHeat1))
                                            : inletTempSide1 + (load / (flowSide1 * specificHeat1));
                                        // An outlet on the wrong side of the inlet for side 1's
                                        // direction forces iterateNum to 11. That way the break is
                                        // reported as a failure by the same test that catches
                                        // running out of passes. A run that reaches an eleventh
                                        // pass is also reported as failed.
                                        if ((side1isHotter && (inletTempSide1 < outletTempSide1)) ||
                                            ((!side1isHotter) && (inletTempSide1 > outletTempSide1)))
                                        {
                                            iterateNum = 11;
                                            break;
                                        }

                                        double continuedMeanTemp = 0.5 * (inletTempSide1 + outletTempSide1);
                                        prevSpecificHeat = specificHeat1;
                                        specificHeat1 = PropertiesBrine.SpecificHeat(side1FluidName,
                                            ref side1FldConc,
                                            ref side1FldPress, ref continuedMeanTemp, side1NameLength);
                                    } while ((Math.Abs(specificHeat1 - prevSpecificHeat) > iterSpecificHeat) &&
                                             (iterateNum <= 10));

                                    // A failure clears InputsOK and warns the inlet and flow
                                    // boxes, but the method still goes on to solve side 2. It
                                    // returns only at the shared InputsOK test after both sides,
                                    // so both can be warned in one run.
                                    if (iterateNum > 10)
                                    {
                                        InputsOK = false;
                                        string side1msg = resHeat.GetString("invalidData");
                                        SetTextBoxWarning(mtbInletTemp1, side1msg);
                                        SetTextBoxWarning(mtbFlowSide1, side1msg);
                                    }
                                }
                            }
                        }
                        else if ((GivenT1Fld1 == false) && (GivenT2Fld1 == true) && (GivenMassFlowFld1 == true))
                        {
                            // When side 1 is missing only its inlet, the same steps run backwards
                            // from the outlet. A hotter refrigerant side adds load/flow to the
                            // outlet enthalpy. Other fluids iterate starting from a specific heat
                            // evaluated at the outlet temperature.
                            if (bSide1Ref == true)
                            {
                                Enthalpy1A = (side1isHotter) ? Enthalpy1B + (load / flowSide1) : Enthalpy1B - (load / flowSide1);
                                inletTempSide1 = PropertiesRef.TemperaturePH(side1FluidName, ref side1FldPress,
                                    ref Enthalpy1A,
                                    side1NameLength);
                            }
                            else
                            {
                                iterateNum = 0;
                                specificHeat1 = PropertiesBrine.SpecificHeat(side1FluidName, ref side1FldConc,
                                    ref side1FldPress, ref outletTempSide1, side1NameLength);
                                do
                                {
                                    iterateNum = iterateNum + 1;
                                    inletTempSide1 = (side1isHotter) ? outletTempSide1 + (load / (flowSide1 * specificHeat1)) 
                                        : outletTempSide1 - (load / (flowSide1 * specificHeat1));
                                    // This uses the same direction guard and eleven-pass limit as
                                    // the outlet iteration, but a failure warns the outlet and
                                    // flow boxes instead.
                                    if ((side1isHotter && (inletTempSide1 < outletTempSide1)) ||
                                        ((!side1isHotter) && (inletTempSide1 > outletTempSide1)))
                                    {
                                        iterateNum = 11;
                                        break;
                                    }

                                    double meanTemp = 0.5 * (inletTempSide1 + outletTempSide1);
                                    prevSpecificHeat = specificHeat1;
                                    specificHeat1 = PropertiesBrine.SpecificHeat(side1FluidName, ref side1FldConc,
                                        ref side1FldPress, ref meanTemp, side1NameLength);
                                } while ((Math.Abs(specificHeat1 - prevSpecificHeat) > iterSpecificHeat) &&
                                         (iterateNum <= 10));

                                if (iterateNum > 10)
                                {
                                    InputsOK = false;
                                    string side1msg = resHeat.GetString("invalidData");
                                    SetTextBoxWarning(mtbOutletTemp1, side1msg);
                                    SetTextBoxWarning(mtbFlowSide1, side1msg);
                                }
                            }
                        }

                        // Side 2 is solved in the same three ways, but with signs opposite to side
                        // 1: when side1isHotter, side 2 is being heated, so its outlet enthalpy or
                        // temperature rises by load/flow. Example: inlet 20, load 167.2, flow 2
                        // and specific heat 4.18 give an outlet of 40 when side 1 is hotter.
                        if ((GivenT1Fld2 == true) && (GivenT2Fld2 == true) && (GivenMassFlowFld2 == false))
                        {
                            if (bSide2Ref == true)
                            {
                                flowSide2 = load / Math.Abs(Enthalpy2A - Enthalpy2B);
                            }
                            else
                            {
                                if (query_Bri.IsSteam(side2FluidName))
                                {
                                    double latH2 = PropertiesBrine.SteamLatentHeat(inletTempSide2);
                                    flowSide2 = load / latH2;
                                }
                                else
                                {
                                    double meanTemp = 0.5 * (inletTempSide2 + outletTempSide2);
                                    specificHeat2 = PropertiesBrine.SpecificHeat(side2FluidName, ref side2FldConc,
                                        ref side2FldPress, ref meanTemp, side2NameLength);
                                    flowSide2 = load / (specificHeat2 * Math.Abs(inletTempSide2 - outletTempSide2));
                                }
                            }
                        }
                        else if ((GivenT1Fld2 == true) && (GivenT2Fld2 == false) && (GivenMassFlowFld2 == true))
                        {
                            if (bSide2Ref == true)
                            {
                                Enthalpy2B = (side1isHotter) ? Enthalpy2A + (load / flowSide2) : Enthalpy2A - (load / flowSide2);
                                outletTempSide2 = PropertiesRef.TemperaturePH(side2FluidName, ref side2FldPress,
                                    ref Enthalpy2B,
                                    side2NameLength);
                            }
                            else
                            {
                                if (query_Bri.IsSteam(side2FluidName))
                                {
                                    outletTempSide2 = inletTempSide2 - 0.001;
                                }
                                else
                                {
                                    iterateNum = 0;
                                    specificHeat2 = PropertiesBrine.SpecificHeat(side2FluidName, ref side2FldConc,
                                        ref side2FldPress, ref inletTempSide2, side2NameLength);
                                    do
                                    {
                                        iterateNum = iterateNum + 1;
                                        outletTempSide2 = (side1isHotter) ? inletTempSide2 + (load /
                                            (flowSide2 * specificHeat2))
                                            : inletTempSide2 - (load / (flowSide2 * specificHeat2));
                                        // The direction guard is mirrored as well: with side 1
                                        // hotter, a side 2 outlet below its inlet counts as a
                                        // failure.
                                        if ((side1isHotter && (inletTempSide2 > outletTempSide2)) ||
                                            ((!side1isHotter) && (inletTempSide2 < outletTempSide2)))
                                        {
                                            iterateNum = 11;
                                            break;
                                        }

                                        double continuedMeanTemp = 0.5 * (inletTempSide2 + outletTempSide2);
                                        prevSpecificHeat = specificHeat2;
                                        specificHeat2 = PropertiesBrine.SpecificHeat(side2FluidName,
                                            ref side2FldConc,
                                            ref side2FldPress, ref continuedMeanTemp, side2NameLength);
                                    } while ((Math.Abs(specificHeat2 - prevSpecificHeat) > iterSpecificHeat) &&
                                             (iterateNum <= 10));

                                    if (iterateNum > 10)
                                    {
                                        InputsOK = false;
                                        string side1msg = resHeat.GetString("invalidData");
                                        SetTextBoxWarning(mtbInletTemp2, side1msg);
                                        SetTextBoxWarning(mtbFlowSide2, side1msg);
                                    }
                                }
                            }
                        }
                        else if ((GivenT1Fld2 == false) && (GivenT2Fld2 == true) && (GivenMassFlowFld2 == true))
                        {
                            if (bSide2Ref == true)
                            {
                                Enthalpy2A = (side1isHotter) ? Enthalpy2B - (load / flowSide2) : Enthalpy2B + (load / flowSide2);
                                inletTempSide2 = PropertiesRef.TemperaturePH(side2FluidName, ref side2FldPress,
                                    ref Enthalpy2A,
                                    side2NameLength);
                            }
                            else
                            {
                                iterateNum = 0;
                                specificHeat2 = PropertiesBrine.SpecificHeat(side2FluidName, ref side2FldConc,
                                    ref side2FldPress, ref outletTempSide2, side2NameLength);
                                do
                                {
                                    iterateNum = iterateNum + 1;
                                    inletTempSide2 = (side1isHotter) ? outletTempSide2 - (load / (flowSide2 * specificHeat2))
                                        : outletTempSide2 + (load / (flowSide2 * specificHeat2));
                                    if ((side1isHotter && (inletTempSide2 > outletTempSide2)) ||
                                        ((!side1isHotter) && (inletTempSide2 < outletTempSide2)))
                                    {
                                        iterateNum = 11;
                                        break;
                                    }

                                    double meanTemp = 0.5 * (inletTempSide2 + outletTempSide2);
                                    prevSpecificHeat = specificHeat2;
                                    specificHeat2 = PropertiesBrine.SpecificHeat(side2FluidName, ref side2FldConc,
                                        ref side2FldPress, ref meanTemp, side2NameLength);
                                } while ((Math.Abs(specificHeat2 - prevSpecificHeat) > iterSpecificHeat) &&
                                         (iterateNum <= 10));

                                if (iterateNum > 10)
                                {
                                    InputsOK = false;
                                    string side1msg = resHeat.GetString("invalidData");
                                    SetTextBoxWarning(mtbOutletTemp2, side1msg);
                                    SetTextBoxWarning(mtbFlowSide2, side1msg);
                                }
                            }
                        }
                    }

                    // Any failure from either side's iteration stops the run here, before the
                    // temperature profile is judged.
                    if (InputsOK == false) return;

                    // Check if steam state valid.
                    if ((query_Bri.IsSteam(side1FluidName) && ((inletTempSide1 + outletTempSide1) <= (inletTempSide2 + outletTempSide2)))
                        || (query_Bri.IsSteam(side2FluidName) && ((inletTempSide2 + outletTempSide2) <= (inletTempSide1 + outletTempSide1))))
                    {
                        // Reached when a steam side is not strictly warmer on average than the
                        // other side. Comparing the sums of inlet and outlet is the same as
                        // comparing mean temperatures; for example, steam at 100 and 99.999
                        // against water from 20 to 40 passes. The "steamHot" text is shown with an
                        // Information icon.
                        InputsOK = false;
                        msgStr = resHeat.GetString("steamHot");
                        MessageBox.Show(msgStr, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The two end temperature differences depend on the flow arrangement.
                    // Co-current pairs inlet with inlet and outlet with outlet. Otherwise each
                    // side's inlet is paired with the other side's outlet.
                    double d_side1toside2C1 = 0.0;
                    double d_side1toside2C2 = 0.0;
                    if (rdbCoCurrent.Checked == true)
                    {
                        d_side1toside2C1 = inletTempSide1 - inletTempSide2;
                        d_side1toside2C2 = outletTempSide1 - outletTempSide2;
                    }
                    else
                    {
                        d_side1toside2C1 = inletTempSide1 - outletTempSide2;
                        d_side1toside2C2 = outletTempSide1 - inletTempSide2;
                    }
                    // A product of zero or less means the two end differences have opposite signs
                    // or one of them is zero, so the temperature lines cross or touch. Example,
                    // co-current: side 1 from 80 to 40 and side 2 from 20 to 50 give 60 and -10.
                    // The result boxes are cleared. This check also keeps the logarithm below from
                    // receiving a ratio that is not positive.
                    if ((d_side1toside2C1 * d_side1toside2C2) <= 0)
                    {
                        InputsOK = false;
                        IsTempProfileShown = true;
                        TempValidationMessage = resHeat.GetString("tempCrossing");
                        mtbLMTD.Text = "";
                        mtbNTU1.Text = "";
                        mtbNTU2.Text = "";
                        return;
                    }

                    // The side that is hotter on average must be the one that cools, and the other
                    // side must warm. Any other combination of mean difference and temperature
                    // changes is rejected as impossible. Example: side 1 from 80 to 60 with side 2
                    // from 20 to 40 passes; side 1 from 80 to 90 with the same side 2 fails.
                    if (!(((inletTempSide1 + outletTempSide1 - (inletTempSide2 + outletTempSide2)) > 0 &&
                           (inletTempSide1 - outletTempSide1) > 0 && (inletTempSide2 - outletTempSide2) < 0) ||
                          ((inletTempSide1 + outletTempSide1 - (inletTempSide2 + outletTempSide2)) < 0 &&
                           (inletTempSide1 - outletTempSide1) < 0 && (inletTempSide2 - outletTempSide2) > 0)))
                    {
                        InputsOK = false;
                        IsTempProfileShown = true;
                        TempValidationMessage = resHeat.GetString("impossibleTemp");
                        return;
                    }

                    // The log-mean formula is used only when one end difference is at least twice
                    // the other. Closer pairs use the arithmetic mean, which also covers equal
                    // differences, where the logarithm would be zero. Example: 40 and 10 give 30 /
                    // ln 4 = 21.64, while 30 and 20 give 25 where the log mean would be 24.66.
                    if (d_side1toside2C1 / d_side1toside2C2 >= 2)
                        LMTD = Math.Abs((d_side1toside2C1 - d_side1toside2C2) / Math.Log(d_side1toside2C1 / d_side1toside2C2));
                    else if (d_side1toside2C2 / d_side1toside2C1 >= 2)
                        LMTD = Math.Abs((d_side1toside2C2 - d_side1toside2C1) / Math.Log(d_side1toside2C2 / d_side1toside2C1));
                    else LMTD = Math.Abs((d_side1toside2C1 + d_side1toside2C2) * 0.5);

                    // A small LMTD only produces a warning. The threshold is 2 K when AppType
                    // contains "RC General" and 1 K otherwise. The message is stored, but results
                    // are still written out below.
                    if (Math.Abs(LMTD) < 2 && AppType.Contains("RC General"))
                    {
                        IsTempProfileShown = true;
                        TempValidationMessage = resHeat.GetString("tempPinch") + " (< 2 K)";
                    }
                    else if (Math.Abs(LMTD) < 1 && !AppType.Contains("RC General"))
                    {
                        IsTempProfileShown = true;
                        TempValidationMessage = resHeat.GetString("tempPinch") + " (< 1 K)";
                    }

                    // The LMTD is shown with the FormUnits.FormatNTU format and coloured as a
                    // result.
                    mtbLMTD.Text = Math.Abs(LMTD).ToString(FormUnits.FormatNTU);
                    TextBoxFloatCheck(mtbLMTD, FormUnits.FormatNTU);
                    mtbLMTD.ForeColor = resultTextBoxForeColor;

                    // Refrigerant sides get their specific heat from HeatCapacityTP at the mean
                    // temperature and working pressure. Other sides keep whatever specific heat
                    // was last assigned by the balance or iteration above.
                    if (bSide1Ref == true)
                    {
                        double meanTemp = 0.5 * (inletTempSide1 + outletTempSide1);
                        specificHeat1 = PropertiesRef.HeatCapacityTP(side1FluidName, ref meanTemp, ref side1FldPress,
                            side1NameLength);
                    }

                    if (bSide2Ref == true)
                    {
                        double meanTemp = 0.5 * (inletTempSide2 + outletTempSide2);
                        specificHeat2 = PropertiesRef.HeatCapacityTP(side2FluidName, ref meanTemp, ref side2FldPress,
                            side2NameLength);
                    }

                    // Each side's NTU is load divided by LMTD, divided again by flow times
                    // specific heat. It stays 0 for a steam side, which is detected here from the
                    // fluid combo text through GetFluidLanguage and query_Bri.getBriID. Example:
                    // 167.2 / 21.64 = 7.73, and dividing by 2 * 4.18 = 8.36 gives about 0.92.
                    double ntu1 = 0;
                    if (query_Bri.getBriID(GetFluidLanguage(cbFluid1.Text, Language.CurrentLanguageSystem)) != "Steam")
                        { ntu1 = (load / LMTD) / (flowSide1 * specificHeat1); }
                    double ntu2 = 0;
                    if (query_Bri.getBriID(GetFluidLanguage(cbFluid2.Text, Language.CurrentLanguageSystem)) != "Steam")
                        { ntu2 = (load / LMTD) / (flowSide2 * specificHeat2); }
                    mtbNTU1.Text = ntu1.ToString(FormUnits.FormatNTU);
                    TextBoxFloatCheck(mtbNTU1, FormUnits.FormatNTU);
                    mtbNTU1.ForeColor = resultTextBoxForeColor;

                    mtbNTU2.Text = ntu2.ToString(FormUnits.FormatNTU);
                    TextBoxFloatCheck(mtbNTU2, FormUnits.FormatNTU);
                    mtbNTU2.ForeColor = resultTextBoxForeColor;

                    // Both flags are cleared while computed values are written back. Because
                    // LMTDcalc is false, any call to this method made during these writes does
                    // nothing until both flags are restored at the end.
                    ResetInputmtbBackColorToopTips();
                    colorChange = false;
                    LMTDcalc = false;
                    // Each box is overwritten only when it is empty, or when its value, converted
                    // to base units, differs from the computed one by more than 1. Values that are
                    // close stay as typed. For example, a typed load of 167 is left alone against
                    // a computed 167.2. Overwritten boxes take the result colour, so the next run
                    // treats them as unknown.
                    if ((mtbLoad.Text.Length < 1) ||
                        (Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbLoad.Text), lblLoadUnit.Text)
                                  - load) > 1))
                    {
                        mtbLoad.ForeColor = resultTextBoxForeColor;
                        mtbLoad.Text = FormUnits.ConvertFromBase(load, lblLoadUnit.Text).ToString();
                        TextBoxPositiveFloatCheck(mtbLoad);
                    }

                    if ((mtbInletTemp1.Text.Length < 1) ||
                        (Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbInletTemp1.Text),
                                      lblInletTemp1Unit.Text) - inletTempSide1) > 1))
                    {
                        mtbInletTemp1.ForeColor = resultTextBoxForeColor;
                        mtbInletTemp1.Text = FormUnits.ConvertFromBase(inletTempSide1, lblInletTemp1Unit.Text)
                            .ToString();
                        TextBoxFloatCheck(mtbInletTemp1, FormUnits.FormatTemp);
                        // ShowTempProfileSingleDEN is called after each temperature box that gets
                        // rewritten, so it can run up to four times in one pass.
                        ShowTempProfileSingleDEN();
                    }

                    if ((mtbInletTemp2.Text.Length < 1) ||
                        (Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbInletTemp2.Text),
                                      lblInletTemp2Unit.Text) - inletTempSide2) > 1))
                    {
                        mtbInletTemp2.ForeColor = resultTextBoxForeColor;
                        mtbInletTemp2.Text = FormUnits.ConvertFromBase(inletTempSide2, lblInletTemp2Unit.Text)
                            .ToString();
                        TextBoxFloatCheck(mtbInletTemp2, FormUnits.FormatTemp);
                        ShowTempProfileSingleDEN();
                    }

                    if ((mtbOutletTemp1.Text.Length < 1) ||
                        (Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbOutletTemp1.Text),
                                      lblOutletTemp1Unit.Text) - outletTempSide1) > 1))
                    {
                        mtbOutletTemp1.ForeColor = resultTextBoxForeColor;
                        mtbOutletTemp1.Text = FormUnits.ConvertFromBase(outletTempSide1, lblOutletTemp1Unit.Text)
                            .ToString();
                        TextBoxFloatCheck(mtbOutletTemp1, FormUnits.FormatTemp);
                        ShowTempProfileSingleDEN();
                    }

                    if ((mtbOutletTemp2.Text.Length < 1) ||
                        (Math.Abs(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbOutletTemp2.Text),
                                      lblOutletTemp2Unit.Text) - outletTempSide2) > 1))
                    {
                        mtbOutletTemp2.ForeColor = resultTextBoxForeColor;
                        mtbOutletTemp2.Text = FormUnits.ConvertFromBase(outletTempSide2, lblOutletTemp2Unit.Text)
                            .ToString();
                        TextBoxFloatCheck(mtbOutletTemp2, FormUnits.FormatTemp);
                        ShowTempProfileSingleDEN();
                    }

                    // Flows are compared in display units, with a tolerance of 0.01. Index 0 shows
                    // mass flow. Index 1 converts back to volume by dividing by the same density
                    // used on input. Each uses its own FormUnits format.
                    if (cbFlowRate1.SelectedIndex == 0)
                    {
                        double flowSide1Conv = FormUnits.ConvertFromBase(flowSide1, lblFlowSide1Unit.Text);
                        if ((mtbFlowSide1.Text.Length < 1) ||
                            (Math.Abs(strHelp.stringConverttoDouble(mtbFlowSide1.Text) - flowSide1Conv) > 0.01))
                        {
                            mtbFlowSide1.ForeColor = resultTextBoxForeColor;
                            mtbFlowSide1.Text = flowSide1Conv.ToString(FormUnits.FormatMassFlowRate);
                        }
                    }
                    else
                    {
                        double flowSide1Conv = FormUnits.ConvertFromBase(flowSide1 / dens1, lblFlowSide1Unit.Text);
                        if ((mtbFlowSide1.Text.Length < 1) ||
                            (Math.Abs(strHelp.stringConverttoDouble(mtbFlowSide1.Text) - flowSide1Conv) > 0.01))
                        {
                            mtbFlowSide1.ForeColor = resultTextBoxForeColor;
                            mtbFlowSide1.Text = flowSide1Conv.ToString(FormUnits.FormatVolumetricFlowRate);
                        }
                    }

                    if (cbFlowRate2.SelectedIndex == 0)
                    {
                        double flowSide2Conv = FormUnits.ConvertFromBase(flowSide2, lblFlowSide2Unit.Text);
                        if ((mtbFlowSide2.Text.Length < 1) ||
                            (Math.Abs(strHelp.stringConverttoDouble(mtbFlowSide2.Text) - flowSide2Conv) > 0.01))
                        {
                            mtbFlowSide2.ForeColor = resultTextBoxForeColor;
                            mtbFlowSide2.Text = flowSide2Conv.ToString(FormUnits.FormatMassFlowRate);
                        }
                    }
                    else
                    {
                        double flowSide2Conv = FormUnits.ConvertFromBase(flowSide2 / dens2, lblFlowSide2Unit.Text);
                        if ((mtbFlowSide2.Text.Length < 1) ||
                            (Math.Abs(strHelp.stringConverttoDouble(mtbFlowSide2.Text) - flowSide2Conv) > 0.01))
                        {
                            mtbFlowSide2.ForeColor = resultTextBoxForeColor;
                            mtbFlowSide2.Text = flowSide2Conv.ToString(FormUnits.FormatVolumetricFlowRate);
                        }
                    }

                    // Restores both flags now that the write-back is finished.
                    colorChange = true;
                    LMTDcalc = true;
                }
                else
                {
                    // Outside design and rating, only a rough profile check runs, selected by
                    // cbPerformanceMode, and index 2 skips it. For indices 0 and 3, the side 1
                    // inlet must not lie on the same side of the side 2 outlet as the side 2 inlet
                    // does. For example, side 2 from 50 to 30 with a side 1 inlet of 40 is
                    // rejected.
                    if (cbPerformanceMode.SelectedIndex != 2)
                    {
                        if ((cbPerformanceMode.SelectedIndex == 0 || cbPerformanceMode.SelectedIndex == 3) &&
                            ((inletTempSide2 > outletTempSide2 && inletTempSide1 > outletTempSide2) ||
                             (inletTempSide2 < outletTempSide2 && inletTempSide1 < outletTempSide2)))
                        {
                            InputsOK = false;
                            IsTempProfileShown = true;
                            TempValidationMessage = resHeat.GetString("impossibleTemp");
                            return;
                        }

                        // Index 1 applies the mirror test: the side 2 inlet must not lie on the
                        // same side of the side 1 outlet as the side 1 inlet does. Example: side 1
                        // from 20 to 40 with side 2 entering at 30 is rejected.
                        if (cbPerformanceMode.SelectedIndex == 1 &&
                            ((inletTempSide1 < outletTempSide1 && inletTempSide2 < outletTempSide1) ||
                             (inletTempSide1 > outletTempSide1 && inletTempSide2 > outletTempSide1)))
                        {
                            InputsOK = false;
                            IsTempProfileShown = true;
                            TempValidationMessage = resHeat.GetString("impossibleTemp");
                            return;
                        }
                    }
                }

                // Reached only when no check returned early. The base-unit values are stored in
                // TailorModeObj.Inputs, including unknowns left at 0. Outside design and rating,
                // LMTD is stored as 0 because that path never computes it.
                TailorModeObj.Inputs.HeatExchangerLoad = load;
                TailorModeObj.Inputs.InletTemp1 = inletTempSide1;
                TailorModeObj.Inputs.OutletTemp1 = outletTempSide1;
                TailorModeObj.Inputs.Side1MassFlow = flowSide1;
                TailorModeObj.Inputs.InletTemp2 = inletTempSide2;
                TailorModeObj.Inputs.OutletTemp2 = outletTempSide2;
                TailorModeObj.Inputs.Side2MassFlow = flowSide2;
                TailorModeObj.Inputs.LMTD = LMTD;
            }
        }
        #endregion "TailorMode"
    }
}
