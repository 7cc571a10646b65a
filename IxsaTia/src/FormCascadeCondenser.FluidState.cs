/*
 * Checks the cascade condenser form's entries, turns them into refrigerant states on both sides,
 * and fills CascadeCondenserObj.Inputs for the calculation. The evaporating fluid is side 1 and
 * the condensing fluid is side 2. For each side, the inlet enthalpy, outlet enthalpy and flow are
 * worked out from the state inputs the user chose, using PropertiesRef calls, and flags record
 * which of them are known. In rating and design modes a missing heat load is taken from a fully
 * defined side, then the one missing quantity on each side is solved from the energy balance and
 * the end temperatures are checked. Performance mode only requires every shown field to be filled.
 * Errors mark text boxes and clear InputsOK, usually returning early, and the allowed pressure
 * drops are stored last.
 */
using System;

namespace IxsaTia
{
    public partial class FormCascadeCondenser : FormHeatExchanger
    {
        /// <summary>
        /// Reads every input control, derives the missing quantities and writes them into
        /// CascadeCondenserObj.Inputs. The order matters: the saturation pressures from the dew
        /// temperatures must exist before any inlet or outlet enthalpy, and both sides must be
        /// resolved before the heat balance and the temperature profile checks.
        /// </summary>
        protected override void UpdateFluidState()
        {
            // The base update runs first, so InputsOK as checked below reflects its result
            // together with the plate number check.
            base.UpdateFluidState();

            TextBoxPositiveIntCheck(mtbPlateNumber);

            // The plate number is required except in design mode, where an empty field is allowed.
            if (!rdbDesign.Checked && mtbPlateNumber.Text.Length == 0)
            {
                InputsOK = false;
                ToolTipInputError.SetToolTip(mtbPlateNumber, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("NumofPlates"));
                mtbPlateNumber.BackColor = ErrorBackColor;
            }
            else
            {
                // PlateNumber is reset to 0 first, so an empty field in design mode leaves 0
                // rather than a value from an earlier update.
                HeatExchangerInputsObj.PlateNumber = 0;
                if (mtbPlateNumber.Text.Length > 0)
                {
                    HeatExchangerInputsObj.PlateNumber = Convert.ToInt32(mtbPlateNumber.Text);

                    // A plate count above PNumberMax only colours the box with the warning colour
                    // and sets a tooltip. InputsOK is left unchanged, so the calculation can still
                    // go ahead.
                    if (HeatExchangerInputsObj.PlateNumber > HeatExchangerInputsObj.PNumberMax)
                    {
                        mtbPlateNumber.BackColor = WarningBackColor;
                        string MsgPlateNumberHigh = resHeat.GetString("plateNumberhigh") + " " + HeatExchangerInputsObj.PNumberMax.ToString();
                        ToolTipInputError.SetToolTip(mtbPlateNumber, MsgPlateNumberHigh);
                    }
                    else
                    {
                        mtbPlateNumber.BackColor = NormalTextBoxBackColor;
                        ToolTipInputError.SetToolTip(mtbPlateNumber, "");
                    }
                 }
            }

            // Stops before any property call if the base update or the plate check has cleared
            // InputsOK.
            if (InputsOK == false)
            {
                return;
            }

            // The side 1 combo box gives the evaporating fluid and the side 2 combo box the
            // condensing fluid. The rest of the method keeps this pairing, for example
            // Side1MassFlow for the evaporator.
            string FluidEvap = cbSide1Fluid.Text;
            string FluidCond = cbSide2Fluid.Text;

            // translate fluid to english if language is not english

            if (Language.CurrentLanguageSystem.ToString() != "en-US") 
            {
                // getRefID is called with the names after translation, so under a language other
                // than en-US the displayed fluid text is mapped through GetFluidLanguage before
                // the lookup.
                FluidEvap = GetFluidLanguage(FluidEvap, Language.CurrentLanguageSystem);
                FluidCond = GetFluidLanguage(FluidCond, Language.CurrentLanguageSystem);
            }

            string RefIDEvap = query_Ref.getRefID(FluidEvap);
            // Every PropertiesRef call takes the reference ID string together with its length, so
            // IDEvap and IDCond are simply the string lengths.
            int IDEvap = RefIDEvap.Length;

            string RefIDCond = query_Ref.getRefID(FluidCond);
            int IDCond = RefIDCond.Length;

            string MsgError = "";

            // set data into object

            ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side1FluidName = RefIDEvap;
            ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side2FluidName = RefIDCond;
            ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).ProfileType = ProfileType;

            // declare input variables

            double QEvaporator_Evap = 0;
            // LoadIsKnown is true only when the load box has text. Otherwise QEvaporator_Evap may
            // be derived later from a fully defined side.
            bool LoadIsKnown = false;

            // condenser side
            double TCond = 0;
            double ScCond = 0;
            double QualityInCond = 0;
            double QualityOutCond = 0;
            double HInCond = 0;
            double HOutCond = 0;
            double TInCond = 0;
            double TOutCond = 0;
            double MassFlowCond = 0;
            // Each side has three flags, for the inlet enthalpy, the outlet enthalpy and the flow.
            // The balance logic later uses them to decide which single quantity is solved and
            // which combination is an over- or under-specification.
            bool CondInletIsFixedEvap = false;
            bool CondOutletIsFixedEvap = false;
            bool FlowIsFixedCond = false;
            double PCond = 0;
            double PCondOut = 0;

            // evaporator side
            double TSatEvap = 0;
            double ShOutEvap = 0;
            double QualityInEvap = 0;
            double QualityOutEvap = 0;
            double HInEvap = 0;
            double HOutEvap = 0;
            double TInEvap = 0;
            double TOutEvap = 0;
            double MassFlowEvap = 0;
            bool EvapInletIsFixedEvap = false;
            bool EvapOutletIsFixedEvap = false;
            bool FlowIsFixedEvap = false;
            double TLiqInEvap = 0;
            double PEvapIn = 0;
            double PEvap = 0;

            //intermediate values
            double PseudoCritReducedPressure = 0.95;
            // The pseudo-critical pressure is 0.95 times each fluid's critical pressure. The
            // saturation temperature there is the highest dew temperature this form accepts for
            // that fluid.
            double PseudoCritPressureCond = PseudoCritReducedPressure * CalculationLibrary.PropertiesRef.CriticalPressure(RefIDCond, IDCond);
            double PseudoCritPressureEvap = PseudoCritReducedPressure * CalculationLibrary.PropertiesRef.CriticalPressure(RefIDEvap, IDEvap);
            // Q is passed by reference to the property routines and is set again just before most
            // calls that need a particular value, instead of relying on what it held before.
            int Q = 2;

            // maximum saturation temperatures
            double TCondDewMax = CalculationLibrary.PropertiesRef.SaturationTemperatureP(RefIDCond, ref PseudoCritPressureCond, ref Q, IDCond);
            double TEvapDewMax = CalculationLibrary.PropertiesRef.SaturationTemperatureP(RefIDEvap, ref PseudoCritPressureEvap, ref Q, IDEvap);

            // The densities start at 1 on purpose. The volumetric flow written at the end is only
            // computed from mass flow when the density is above 1, so an untouched default leads
            // to a stored volumetric flow of 0.
            double DensityMix = 1;
            double DensityMixEvap = 1;
            double DensityMixCond = 1;

            // heat load

            if (mtbLoad.Text.Length > 0)
            {
                LoadIsKnown = true;

                // The load text is parsed and converted from the unit shown in lblLoadUnit to the
                // base unit before any energy balance uses it.
                QEvaporator_Evap = strHelp.stringConverttoDouble(mtbLoad.Text);
                QEvaporator_Evap = FormUnits.ConvertToBase(QEvaporator_Evap, lblLoadUnit.Text);
            }

            // Evaporator side

            if (mtbDewTempEvap.Enabled == true)
            {
                // If the evaporator dew temperature box is disabled, this block is skipped and
                // PEvap stays 0. Every later evaporator enthalpy step is guarded by PEvap > 0, so
                // those states then stay unresolved without raising an error here.
                if (mtbDewTempEvap.Text.Length > 0)
                {
                    TSatEvap = strHelp.stringConverttoDouble(mtbDewTempEvap.Text);
                    TSatEvap = FormUnits.ConvertToBase(TSatEvap, lblDewTempEvapUnit.Text);

                    // A dew temperature above TEvapDewMax is rejected. The message shows the limit
                    // in the box's own unit, using FormUnits.ConvertFromBase.
                    if (TSatEvap > TEvapDewMax)
                    {
                        MsgError = resHeat.GetString("evapTempHigh") + " < " + FormUnits.ConvertFromBase(TEvapDewMax, lblDewTempEvapUnit.Text).ToString(FormUnits.FormatTemp);
                        SetTextBoxWarning(mtbDewTempEvap, MsgError);
                        InputsOK = false;
                        return;
                    }

                    Q = 2;

                    // PEvap is the saturation pressure at the entered dew temperature. DelPE is 0,
                    // so PEvapIn always equals PEvap and inlet and outlet states are evaluated at
                    // the same pressure.
                    PEvap = CalculationLibrary.PropertiesRef.SaturationPressureT(RefIDEvap, ref TSatEvap, ref Q, IDEvap);
                    double DelPE = 0;

                    PEvapIn = PEvap + DelPE;

                }
                else
                {
                    MsgError = resHeat.GetString("lessEvapTemp");
                    SetTextBoxWarning(mtbDewTempEvap, MsgError);
                    InputsOK = false;
                    return;
                }
            }

            // liquid state at evap valve

            if (cbInletStateEvap.SelectedIndex == 0)
            {
                // Inlet given as a liquid temperature at the valve: HInEvap becomes the saturation
                // enthalpy at TLiqInEvap. QualityInEvap is set to -1, which marks an inlet defined
                // by liquid temperature rather than by quality.
                if (mtbLiqTempEvap.Text.Length > 0)
                {
                    TLiqInEvap = strHelp.stringConverttoDouble(mtbLiqTempEvap.Text);
                    TLiqInEvap = FormUnits.ConvertToBase(TLiqInEvap, lblLiqTempEvapUnit.Text);


                    // The PEvap > 0 guard only ensures the dew temperature was read. The enthalpy
                    // itself depends on the liquid temperature alone.
                    if (PEvap > 0)
                    {
                        Q = 1;
                        HInEvap = CalculationLibrary.PropertiesRef.SaturationEnthalpyT(RefIDEvap, ref TLiqInEvap, ref Q, IDEvap);
                        QualityInEvap = -1;
                        EvapInletIsFixedEvap = true;
                    }
                               
                }
            }

            // input mass quality at evap valve
            if (cbInletStateEvap.SelectedIndex == 1)
            {
                if (mtbQualityInEvap.Text.Length > 0)
                {
                    QualityInEvap = strHelp.stringConverttoDouble(mtbQualityInEvap.Text);
                    // Inlet given as a quality: the enthalpy is taken at PEvapIn and the entered
                    // quality. An empty box leaves EvapInletIsFixedEvap false.
                    if (PEvapIn > 0)
                    {
                        HInEvap = CalculationLibrary.PropertiesRef.EnthalpyPQ(RefIDEvap, ref PEvapIn, ref QualityInEvap, IDEvap);
                        EvapInletIsFixedEvap = true;
                    }
                }
            }

            // Once PEvap is known, the inlet temperature follows from pressure and enthalpy. If
            // the inlet entry chosen in cbInletStateEvap was empty, that box gets the warning and
            // the method returns.
            if (PEvap > 0)
            {
                if (EvapInletIsFixedEvap == true)
                {
                    TInEvap = CalculationLibrary.PropertiesRef.TemperaturePH(RefIDEvap, ref PEvapIn, ref HInEvap, IDEvap);
                }
                else
                {
                    if (cbInletStateEvap.SelectedIndex == 0)
                    {
                        MsgError = resHeat.GetString("lessLiqVlv");
                        SetTextBoxWarning(mtbLiqTempEvap, MsgError);
                    }
                    else if (cbInletStateEvap.SelectedIndex == 1)
                    {
                        MsgError = resHeat.GetString("lessQin");
                        SetTextBoxWarning(mtbQualityInEvap, MsgError);
                    }

                    InputsOK = false;
                    return;
                }
            }

            // superheat is known
            if (cbOutletStateEvap.SelectedIndex == 0)
            {
                // Outlet given as superheat: TOutEvap = TSatEvap + ShOutEvap, for example a dew
                // temperature of -20 with 5 K of superheat gives -15. The enthalpy is then taken
                // at that temperature and PEvap, and QualityOutEvap 2 marks a vapour outlet.
                if (mtbSuperheatEvap.Text.Length > 0)
                {
                    ShOutEvap = strHelp.stringConverttoDouble(mtbSuperheatEvap.Text);
                    ShOutEvap = FormUnits.ConvertToBase(ShOutEvap, lblSuperheatEvapUnit.Text);
                    QualityOutEvap = 2;
                    TOutEvap = TSatEvap + ShOutEvap;


                    if (PEvap > 0)
                    {
                        HOutEvap = CalculationLibrary.PropertiesRef.EnthalpyTP(RefIDEvap, ref TOutEvap, ref PEvap, IDEvap);
                        EvapOutletIsFixedEvap = true;
                    }
                }
            }

            // quality is known
            if (cbOutletStateEvap.SelectedIndex == 1)
            {
                if (mtbQualityOutEvap.Text.Length > 0)
                {
                    QualityOutEvap = strHelp.stringConverttoDouble(mtbQualityOutEvap.Text);


                    if (PEvap > 0)
                    {
                        // With an outlet quality, the outlet temperature is simply set to the dew
                        // temperature, while the enthalpy comes from PEvap and the entered
                        // quality.
                        TOutEvap = TSatEvap;

                        HOutEvap = CalculationLibrary.PropertiesRef.EnthalpyPQ(RefIDEvap, ref PEvap, ref QualityOutEvap, IDEvap);
                        EvapOutletIsFixedEvap = true;
                    }
                }
           }

            // The evaporator flow is converted to the base unit. DensityPH is evaluated at the
            // inlet state (PEvapIn, HInEvap) and kept in DensityMixEvap for the volumetric flow
            // written later.
            if (mtbFlowSide1.Text.Length > 0)
            {
                MassFlowEvap = strHelp.stringConverttoDouble(mtbFlowSide1.Text);

                MassFlowEvap = FormUnits.ConvertToBase(MassFlowEvap, lblFlowSide1Unit.Text);

                DensityMix = CalculationLibrary.PropertiesRef.DensityPH(RefIDEvap, ref PEvapIn, ref HInEvap, IDEvap);

                DensityMixEvap = DensityMix;

                // Index 1 of the flow selection means the entered value is a volumetric flow,
                // which becomes a mass flow by multiplying it by the inlet density.
                if (comboBoxFlowRateSelection1.SelectedIndex == 1)
                {
                    MassFlowEvap = MassFlowEvap * DensityMix;
                }

                FlowIsFixedEvap = true;
            }



            //Condenser side

            //Condenser saturated temperature

            if (mtbDewTempCond.Enabled == true)
            {
                // The condenser dew temperature mirrors the evaporator side. An empty enabled box
                // is an error, a value above TCondDewMax is rejected, and a disabled box leaves
                // PCond at 0.
                if (mtbDewTempCond.Text.Length > 0)
                {
                    TCond = strHelp.stringConverttoDouble(mtbDewTempCond.Text);
                    TCond = FormUnits.ConvertToBase(TCond, lblDewTempCondUnit.Text);

                    if (TCond > TCondDewMax)
                    {
                        MsgError = resHeat.GetString("condTempHigh") + " < " + FormUnits.ConvertFromBase(TCondDewMax, lblDewTempCondUnit.Text).ToString(FormUnits.FormatTemp);
                        SetTextBoxWarning(mtbDewTempCond, MsgError);
                        InputsOK = false;
                        return;
                    }

                    Q = 2;

                    // DelPC is 0, so PCondOut equals PCond and the outlet states use the same
                    // pressure as the inlet.
                    PCond = CalculationLibrary.PropertiesRef.SaturationPressureT(RefIDCond, ref TCond, ref Q, IDCond);
                    double DelPC = 0;

                    PCondOut = PCond - DelPC;
                }
                else
                {
                    MsgError = resHeat.GetString("lessCondTemp");
                    SetTextBoxWarning(mtbDewTempCond, MsgError);
                    InputsOK = false;
                    return;
                }
            }

            // temperature is known
            if (cbInletStateCond.SelectedIndex == 0)
            {
                // Inlet given as a temperature: QualityInCond 2 marks a superheated inlet. The
                // temperature must be strictly above TCond, for example 60 against a dew
                // temperature of 40, or the box is flagged and the method returns.
                if (mtbInTempCond.Text.Length > 0)
                {
                    QualityInCond = 2;

                    TInCond = strHelp.stringConverttoDouble(mtbInTempCond.Text);
                    TInCond = FormUnits.ConvertToBase(TInCond, lblInTempCondUnit.Text);

                    if (TInCond > TCond)
                    {
                        if (PCond > 0)
                        {
                            Q = 1;
                            // The inlet enthalpy comes from temperature and PCond. Q is assigned
                            // here but EnthalpyTP does not take it.
                            HInCond = CalculationLibrary.PropertiesRef.EnthalpyTP(RefIDCond, ref TInCond, ref PCond, IDCond);
                            CondInletIsFixedEvap = true;
                        }
                    }
                    else
                    {
                        MsgError = resHeat.GetString("inletTempCond");
                        SetTextBoxWarning(mtbInTempCond, MsgError);
                        InputsOK = false;
                        return;
                    }
                }
            }

            // quality is known
            if (cbInletStateCond.SelectedIndex == 1)
            {
                if (mtbQualityInCond.Text.Length > 0)
                {
                    QualityInCond = strHelp.stringConverttoDouble(mtbQualityInCond.Text);

                    if (PCond > 0)
                    {

                        HInCond = CalculationLibrary.PropertiesRef.EnthalpyPQ(RefIDCond, ref PCond, ref QualityInCond, IDCond);
                        CondInletIsFixedEvap = true;
                    }
                }
            }

            // As on the evaporator side, a known PCond with an unresolved inlet flags whichever
            // inlet box is selected and returns.
            if (PCond > 0)
            {
                if (CondInletIsFixedEvap == true)
                {
                    TInCond = CalculationLibrary.PropertiesRef.TemperaturePH(RefIDCond, ref PCond, ref HInCond, IDCond);
                }
                else
                {
                    if (cbInletStateCond.SelectedIndex == 0)
                    {
                        MsgError = resHeat.GetString("lessRefInletTemp");
                        SetTextBoxWarning(mtbInTempCond, MsgError);
                    }
                    else if (cbInletStateCond.SelectedIndex == 1)
                    {
                        MsgError = resHeat.GetString("lessQin");
                        SetTextBoxWarning(mtbQualityInCond, MsgError);
                    }
                    InputsOK = false;
                    return;
                }
            }

            // subcooling is known
            if (cbOutletStateCond.SelectedIndex == 0)
            {
                if (mtbSubcoolCond.Text.Length > 0)
                {
                    ScCond = strHelp.stringConverttoDouble(mtbSubcoolCond.Text);
                    ScCond = FormUnits.ConvertToBase(ScCond, lblSubcoolCondUnit.Text);

                    QualityOutCond = -1;
                    // Outlet given as subcooling: TOutCond = TCond - ScCond, for example 40 - 5
                    // gives 35. QualityOutCond -1 marks a subcooled outlet, and the enthalpy is
                    // taken at PCondOut.
                    TOutCond = TCond - ScCond;
                    if (PCondOut > 0)
                    {
                        HOutCond = CalculationLibrary.PropertiesRef.EnthalpyTP(RefIDCond, ref TOutCond, ref PCondOut, IDCond);
                        CondOutletIsFixedEvap = true;
                    }

                  }
            }

            // quality is known
            if (cbOutletStateCond.SelectedIndex == 1)
            {
                if (mtbQualityOutCond.Text.Length > 0)
                {
                    QualityOutCond = strHelp.stringConverttoDouble(mtbQualityOutCond.Text);

                    if (PCondOut > 0)
                    {
                        // With an outlet quality, both the outlet enthalpy and the outlet
                        // temperature are derived at PCondOut, unlike the evaporator side, which
                        // just reuses the dew temperature.
                        HOutCond = CalculationLibrary.PropertiesRef.EnthalpyPQ(RefIDCond, ref PCondOut, ref QualityOutCond, IDCond);

                        TOutCond = CalculationLibrary.PropertiesRef.TemperaturePH(RefIDCond, ref PCondOut, ref HOutCond, IDCond);
                        CondOutletIsFixedEvap = true;
                    }
                }
            }

            if (mtbFlowSide2.Text.Length > 0)
            {
                MassFlowCond = strHelp.stringConverttoDouble(mtbFlowSide2.Text);

                MassFlowCond = FormUnits.ConvertToBase(MassFlowCond, lblFlowSide2Unit.Text);

                // The condenser density uses the outlet pressure with the inlet enthalpy. It is
                // kept in DensityMixCond and, for volumetric input, multiplied in to get a mass
                // flow.
                DensityMix = CalculationLibrary.PropertiesRef.DensityPH(RefIDCond, ref PCondOut, ref HInCond, IDCond);

                DensityMixCond = DensityMix;

                if (comboBoxFlowRateSelection2.SelectedIndex == 1)
                {
                    MassFlowCond = MassFlowCond * DensityMix;
                }

                FlowIsFixedCond = true;
            }



            // The energy balance and the temperature checks run only in rating or design mode.
            // Performance mode skips straight to its own completeness checks.
            if (rdbRating.Checked == true || rdbDesign.Checked == true)
            {
                // heat load from the side that is fully defined

                if (LoadIsKnown == false)
                {
                    // A side counts as fixed only when its inlet, outlet and flow are all known.
                    // Without a load, exactly one fixed side supplies it, for example 0.1 × (400 −
                    // 250) = 15 in base units for the evaporator.
                    bool EvapSideIsFixed = EvapInletIsFixedEvap == true && EvapOutletIsFixedEvap == true && FlowIsFixedEvap == true;
                    bool CondSideIsFixed = CondInletIsFixedEvap == true && CondOutletIsFixedEvap == true && FlowIsFixedCond == true;

                    if (EvapSideIsFixed == true && CondSideIsFixed == false)
                    {
                        QEvaporator_Evap = MassFlowEvap * (HOutEvap - HInEvap);
                    }
                    else if (EvapSideIsFixed == false && CondSideIsFixed == true)
                    {
                        QEvaporator_Evap = MassFlowCond * (HInCond - HOutCond);
                    }
                    else if (EvapSideIsFixed == true && CondSideIsFixed == true)
                    {
                        // With no load but both sides fully defined, the inputs are
                        // over-specified, so every entry of both sides plus the load box is
                        // flagged. QEvaporator_Evap stays 0, so the balance block below is
                        // skipped.
                        MsgError = resHeat.GetString("remove1Inputs") + " " +
                                resHeat.GetString("HeatLoad") + " / " + resHeat.GetString("InletState") + " / " +
                                resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        SetTextBoxWarning(mtbLoad, MsgError);
                        if (cbInletStateCond.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbInTempCond, MsgError);
                        }
                        else if (cbInletStateCond.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityInCond, MsgError);
                        }
                        if (cbOutletStateCond.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcoolCond, MsgError);
                        }
                        else if (cbOutletStateCond.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOutCond, MsgError);
                        }
                        SetTextBoxWarning(mtbFlowSide1, MsgError);
                        if (cbInletStateEvap.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbLiqTempEvap, MsgError);
                        }
                        else
                        {
                            SetTextBoxWarning(mtbQualityInEvap, MsgError);
                        }

                        if (cbOutletStateEvap.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheatEvap, MsgError);
                        }
                        else
                        {
                            SetTextBoxWarning(mtbQualityOutEvap, MsgError);
                        }
                        SetTextBoxWarning(mtbFlowSide2, MsgError);
                    }
                    else
                    {
                        // Neither side is fully defined and there is no load, so only the entries
                        // still missing are flagged along with the load box, and the method
                        // returns.
                        MsgError = resHeat.GetString("add1Inputs") + " " +
                                resHeat.GetString("HeatLoad") + " / " + resHeat.GetString("InletState") + " / " +
                                resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");
                        SetTextBoxWarning(mtbLoad, MsgError);
                        if (CondInletIsFixedEvap == false)
                        {
                            if (cbInletStateCond.SelectedIndex == 0)
                            {
                                SetTextBoxWarning(mtbInTempCond, MsgError);
                            }
                            else if (cbInletStateCond.SelectedIndex == 1)
                            {
                                SetTextBoxWarning(mtbQualityInCond, MsgError);
                            }
                        }
                        if (CondOutletIsFixedEvap == false)
                        {
                            if (cbOutletStateCond.SelectedIndex == 0)
                            {
                                SetTextBoxWarning(mtbSubcoolCond, MsgError);
                            }
                            else if (cbOutletStateCond.SelectedIndex == 1)
                            {
                                SetTextBoxWarning(mtbQualityOutCond, MsgError);
                            }
                        }
                        if (FlowIsFixedCond == false)
                        {
                            SetTextBoxWarning(mtbFlowSide1, MsgError);
                        }
                        if (EvapInletIsFixedEvap == false)
                        {
                            if (cbInletStateEvap.SelectedIndex == 0)
                            {
                                SetTextBoxWarning(mtbLiqTempEvap, MsgError);
                            }
                            else if (cbInletStateEvap.SelectedIndex == 1)
                            {
                                SetTextBoxWarning(mtbQualityInEvap, MsgError);
                            }
                        }
                        if (EvapOutletIsFixedEvap == false)
                        {
                            if (cbOutletStateEvap.SelectedIndex == 0)
                            {
                                SetTextBoxWarning(mtbSuperheatEvap, MsgError);
                            }
                            else if (cbOutletStateEvap.SelectedIndex == 1)
                            {
                                SetTextBoxWarning(mtbQualityOutEvap, MsgError);
                            }
                        }
                        if (FlowIsFixedEvap == false)
                        {
                            SetTextBoxWarning(mtbFlowSide2, MsgError);
                        }

                        InputsOK = false;
                        return;
                    }
                }

                // With a positive load, each side is solved on its own. If exactly one of inlet,
                // outlet or flow is missing it is derived from the load. If everything is known
                // while the load was entered, the side is over-specified. If two or more are
                // missing, it is under-specified.
                if (QEvaporator_Evap > 0)
                {
                    // Cond - In, Out, flow and load known
                    if (LoadIsKnown == true &&
                        CondInletIsFixedEvap == true &&
                        CondOutletIsFixedEvap == true &&
                        FlowIsFixedCond == true)
                    {
                        // report error message
                        MsgError = resHeat.GetString("remove1Inputs") + " " +
                            resHeat.GetString("OutletState")+ " / " + resHeat.GetString("Flowrate");

                        if (cbOutletStateCond.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcoolCond, MsgError);
                        }
                        else if (cbOutletStateCond.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOutCond, MsgError);
                        }
                        SetTextBoxWarning(mtbFlowSide1, MsgError);

                        InputsOK = false;
                    }

                    // Cond - In, Out known, flow unknown
                    else if (CondInletIsFixedEvap == true &&
                        CondOutletIsFixedEvap == true &&
                        FlowIsFixedCond == false)
                    {
                        // Condenser flow from the balance: m = Q / (HIn − HOut), for example 20 /
                        // (450 − 250) = 0.1.
                        MassFlowCond = QEvaporator_Evap / (HInCond - HOutCond);

                    }

                    // Cond - In, flow known, Out unknown
                    else if (CondInletIsFixedEvap == true &&
                        CondOutletIsFixedEvap == false &&
                        FlowIsFixedCond == true)
                    {
                        // The outlet enthalpy follows from HIn − Q/m. It is compared with the
                        // saturated liquid enthalpy at PCondOut (quality 0). Below it, the outlet
                        // is subcooled and ScCond is the saturation temperature minus TOutCond.
                        // Otherwise the outlet quality comes from QualityPH and the subcooling is
                        // 0.
                        HOutCond = HInCond - QEvaporator_Evap / MassFlowCond;
                        TOutCond = CalculationLibrary.PropertiesRef.TemperaturePH(RefIDCond, ref PCondOut, ref HOutCond, IDCond);

                        double QualityLiquid = 0;

                        double Hliq_OutCond = CalculationLibrary.PropertiesRef.EnthalpyPQ(RefIDCond, ref PCondOut, ref QualityLiquid, IDCond);

                        if (HOutCond < Hliq_OutCond)
                        {
                            Q = 1;
                            double TSatCond = CalculationLibrary.PropertiesRef.SaturationTemperatureP(RefIDCond, ref PCondOut, ref Q, IDCond);
                            ScCond = TSatCond - TOutCond;
                            QualityOutCond = -1;
                        }
                        else
                        {
                            QualityOutCond = CalculationLibrary.PropertiesRef.QualityPH(RefIDCond, ref PCondOut, ref HOutCond, IDCond);
                            ScCond = 0;
                        }
                    }

                    // Cond - Out, flow known, In unknown
                    else if (CondInletIsFixedEvap == false &&
                        CondOutletIsFixedEvap == true &&
                        FlowIsFixedCond == true)
                    {
                        // The inlet enthalpy follows from HOut + Q/m. A quality above 1 means
                        // superheated vapour, so it is replaced by the marker 2 and the
                        // temperature is taken from pressure and enthalpy. Otherwise the inlet
                        // temperature is set to the dew temperature.
                        HInCond = HOutCond + QEvaporator_Evap / MassFlowCond;
                        QualityInCond = CalculationLibrary.PropertiesRef.QualityPH(RefIDCond, ref PCond, ref HInCond, IDCond);

                        if (QualityInCond > 1)
                        {
                            QualityInCond = 2;
                            TInCond = CalculationLibrary.PropertiesRef.TemperaturePH(RefIDCond, ref PCond, ref HInCond, IDCond);
                        }
                        else
                        {
                            TInCond = TCond;
                        }
                    }

                    // Cond - In known, Out unknown, flow unknown
                    else if (CondInletIsFixedEvap == true &&
                        CondOutletIsFixedEvap == false &&
                        FlowIsFixedCond == false)
                    {
                        // report error message
                        MsgError = resHeat.GetString("add1Inputs") + " " +  
                                resHeat.GetString("OutletState")+ " / " + resHeat.GetString("Flowrate");
                        // Only the inlet is known, so the outlet and flow are both open and one
                        // more entry is needed. The outlet box and a flow box are flagged.
                        if (cbOutletStateCond.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcoolCond, MsgError);
                        }
                        else if (cbOutletStateCond.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOutCond, MsgError);
                        }
                        SetTextBoxWarning(mtbFlowSide1, MsgError);

                        InputsOK = false;
                    }
                    // Cond - In unknown, Out unknown, flow known
                    else if (CondInletIsFixedEvap == false &&
                        CondOutletIsFixedEvap == false &&
                        FlowIsFixedCond == true)
                    {
                        // report error message
                        MsgError = resHeat.GetString("add1Inputs") + " " +
                                resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") ;
                        if (cbInletStateCond.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbInTempCond, MsgError);
                        }
                        else if (cbInletStateCond.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityInCond, MsgError);
                        }

                        if (cbOutletStateCond.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcoolCond, MsgError);
                        }
                        else if (cbOutletStateCond.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOutCond, MsgError);
                        }

                        InputsOK = false;
                    }
                    // Cond - In unknown, Out known, flow unknown
                    else if (CondInletIsFixedEvap == false &&
                        CondOutletIsFixedEvap == true &&
                        FlowIsFixedCond == false)
                    {
                        // report error message
                        MsgError = resHeat.GetString("add1Inputs") + " " +
                                resHeat.GetString("InletState") + " / " + resHeat.GetString("Flowrate");
                        if (cbInletStateCond.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbInTempCond, MsgError);
                        }
                        else if (cbInletStateCond.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityInCond, MsgError);
                        }

                        SetTextBoxWarning(mtbFlowSide1, MsgError);

                        InputsOK = false;
                    }
                    // Cond - In, Out, flow unknown
                    else if (CondInletIsFixedEvap == false &&
                        CondOutletIsFixedEvap == false &&
                        FlowIsFixedCond == false)
                    {
                        // report error message
                        MsgError = resHeat.GetString("add2Inputs")  +" " +  
                                resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState")+ " / " +
                                resHeat.GetString("Flowrate");

                        // Nothing on the condenser side is known, so two more entries are needed.
                        // This branch and the other under-specified branches clear InputsOK
                        // without returning, so the evaporator side is still checked before the
                        // combined return below.
                        if (cbInletStateCond.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbInTempCond, MsgError);
                        }
                        else if (cbInletStateCond.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityInCond, MsgError);
                        }

                        if (cbOutletStateCond.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSubcoolCond, MsgError);
                        }
                        else if (cbOutletStateCond.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOutCond, MsgError);
                        }

                        SetTextBoxWarning(mtbFlowSide1, MsgError);

                        InputsOK = false;
                    }

                 

                    // Evap - In, Out, flow and load known
                    if (LoadIsKnown == true &&
                        EvapInletIsFixedEvap == true &&
                        EvapOutletIsFixedEvap == true &&
                        FlowIsFixedEvap == true)
                    {
                        // report error message
                        MsgError = resHeat.GetString("remove1Inputs") + " " +
                            resHeat.GetString("OutletState") + " / " + resHeat.GetString("Flowrate");

                        // Over-specified evaporator: the load, inlet, outlet and flow were all
                        // given, so the outlet box and a flow box are flagged.
                        if (cbOutletStateEvap.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheatEvap, MsgError);
                        }
                        else if (cbOutletStateEvap.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOutEvap, MsgError);
                        }
                        SetTextBoxWarning(mtbFlowSide2, MsgError);

                        InputsOK = false;
                    }

                    // Evap - In, Out known, flow unknown
                    else if (EvapInletIsFixedEvap == true &&
                        EvapOutletIsFixedEvap == true &&
                        FlowIsFixedEvap == false)
                    {
                        // Evaporator flow from the balance: m = Q / (HOut − HIn), the mirror of
                        // the condenser formula with the enthalpies reversed.
                        MassFlowEvap = QEvaporator_Evap / (HOutEvap - HInEvap);

                    }

                    // Evap - In, flow known, Out unknown
                    else if (EvapInletIsFixedEvap == true &&
                        EvapOutletIsFixedEvap == false &&
                        FlowIsFixedEvap == true)
                    {
                        // The outlet enthalpy is HIn + Q/m. Above the saturated vapour enthalpy at
                        // PEvap (quality 1), the outlet is superheated, ShOutEvap is TOutEvap
                        // minus the saturation temperature, and the marker is 2. Otherwise the
                        // quality comes from QualityPH and the superheat is 0.
                        HOutEvap = HInEvap + QEvaporator_Evap / MassFlowEvap;


                        TOutEvap = CalculationLibrary.PropertiesRef.TemperaturePH(RefIDEvap, ref PEvap, ref HOutEvap, IDEvap);

                        double QualityVapor = 1;
                        double Hvapor_OutEvap = CalculationLibrary.PropertiesRef.EnthalpyPQ(RefIDEvap, ref PEvap, ref QualityVapor, IDEvap);

                        if (HOutEvap > Hvapor_OutEvap)
                        {
                            Q = 2;
                            double TSatOutEvap = CalculationLibrary.PropertiesRef.SaturationTemperatureP(RefIDEvap, ref PEvap, ref Q, IDEvap);
                            ShOutEvap = TOutEvap - TSatOutEvap;
                            QualityOutEvap = 2;
                        }
                        else
                        {
                            QualityOutEvap = CalculationLibrary.PropertiesRef.QualityPH(RefIDEvap, ref PEvap, ref HOutEvap, IDEvap);
                            ShOutEvap = 0;
                        }
                    }
                    // Evap - Out, flow known, In unknown
                    else if (EvapInletIsFixedEvap == false &&
                        EvapOutletIsFixedEvap == true &&
                        FlowIsFixedEvap == true)
                    {
                        // The inlet enthalpy is HOut − Q/m. Only the inlet quality is derived from
                        // it, so TInEvap keeps its earlier value.
                        HInEvap = HOutEvap - QEvaporator_Evap / MassFlowEvap;
                        QualityInEvap = CalculationLibrary.PropertiesRef.QualityPH(RefIDEvap, ref PEvapIn, ref HInEvap, IDEvap);
                    }
                    // Evap - In known, Out unknown, flow unknown
                    else if (EvapInletIsFixedEvap == true &&
                        EvapOutletIsFixedEvap == false &&
                        FlowIsFixedEvap == false)
                    {
                        // report error message
                        MsgError = resHeat.GetString("add1Inputs") + " " +  
                                resHeat.GetString("OutletState")+ " / " + resHeat.GetString("Flowrate");
                        if (cbOutletStateEvap.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheatEvap, MsgError);
                        }
                        else if (cbOutletStateEvap.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOutEvap, MsgError);
                        }
                        SetTextBoxWarning(mtbFlowSide2, MsgError);
                        InputsOK = false;
                    }

                    // Evap - In unknown, Out known, flow unknown
                    else if (EvapInletIsFixedEvap == false &&
                        EvapOutletIsFixedEvap == true &&
                        FlowIsFixedEvap == false)
                    {
                        // report error message
                        MsgError = resHeat.GetString("add1Inputs") + " " +
                                resHeat.GetString("InletState") + " / " + resHeat.GetString("Flowrate");
                        if (cbInletStateEvap.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbLiqTempEvap, MsgError);
                        }
                        else if (cbInletStateEvap.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityInEvap, MsgError);
                        }
                        SetTextBoxWarning(mtbFlowSide2, MsgError);
                        InputsOK = false;
                    }
                    // Evap - In unknown, Out unknown, flow known
                    else if (EvapInletIsFixedEvap == false &&
                        EvapOutletIsFixedEvap == false &&
                        FlowIsFixedEvap == true)
                    {
                        // report error message
                        MsgError = resHeat.GetString("add1Inputs") + " " +
                                resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState");

                        if (cbInletStateEvap.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbLiqTempEvap, MsgError);
                        }
                        else if (cbInletStateEvap.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityInEvap, MsgError);
                        }

                        if (cbOutletStateEvap.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheatEvap, MsgError);
                        }
                        else if (cbOutletStateEvap.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOutEvap, MsgError);
                        }

                        InputsOK = false;
                    }
                    // Evap - In, Out, flow unknown
                    else if (EvapInletIsFixedEvap == false &&
                        EvapOutletIsFixedEvap == false &&
                        FlowIsFixedEvap == false)
                    {
                        // report error message
                        MsgError = resHeat.GetString("add2Inputs") + " " +
                                resHeat.GetString("InletState") + " / " + resHeat.GetString("OutletState") + " / " +
                                resHeat.GetString("Flowrate");

                        if (cbInletStateEvap.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbLiqTempEvap, MsgError);
                        }
                        else if (cbInletStateEvap.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityInEvap, MsgError);
                        }

                        if (cbOutletStateEvap.SelectedIndex == 0)
                        {
                            SetTextBoxWarning(mtbSuperheatEvap, MsgError);
                        }
                        else if (cbOutletStateEvap.SelectedIndex == 1)
                        {
                            SetTextBoxWarning(mtbQualityOutEvap, MsgError);
                        }

                        SetTextBoxWarning(mtbFlowSide2, MsgError);

                        InputsOK = false;
                    }

                    // Both sides have been checked and all of their warnings shown before this
                    // single return.
                    if (InputsOK == false) { return; }
                }

                // Pairs the temperatures at each end of the exchanger. In co-current flow, inlet
                // faces inlet and outlet faces outlet. Otherwise, the condenser outlet faces the
                // evaporator inlet and the condenser inlet faces the evaporator outlet.
                double DeltaT1HotEnd = 0;
                double DeltaT2HotEnd = 0;

                if (rdbCoCurrent.Checked == true)
                {
                    DeltaT1HotEnd = TInCond - TInEvap;
                    DeltaT2HotEnd = TOutCond - TOutEvap;
                }
                else
                {
                    DeltaT1HotEnd = TOutCond - TInEvap;
                    DeltaT2HotEnd = TInCond - TOutEvap;
                }

                // A product of zero or less means one end difference is non-positive, so the
                // profiles touch or cross. For example, ends of 5 and −2 give −10. A condensing
                // dew temperature below the evaporating one is rejected the same way.
                if (DeltaT1HotEnd * DeltaT2HotEnd <= 0 || TCond < TSatEvap)
                {
                    InputsOK = false;
                    IsTempProfileShown = true;
                    TempValidationMessage = resHeat.GetString("tempCrossing");
                }

                // check temperature heat balance
                else if (!((TInCond + TOutCond - (TInEvap + TOutEvap)) > 0 &&
                    (TOutEvap - TInEvap) >= 0 &&
                    (TOutCond - TInCond) <= 0))
                {
                    // Reached when the mean condensing temperature is not above the mean
                    // evaporating temperature, or the evaporating fluid cools, or the condensing
                    // fluid heats up along the exchanger.
                    InputsOK = false;
                    IsTempProfileShown = true;
                    TempValidationMessage = resHeat.GetString("impossibleTemp");
                }

                // Set MTD to a minimum 2 K
                else if (Math.Min(DeltaT1HotEnd, DeltaT2HotEnd) < 1.99)
                {
                    // A smallest end difference under 1.99 K, for example ends of 5 and 1.5, only
                    // sets a message and shows the profile. InputsOK stays true, so the pinch is a
                    // warning and not a rejection.
                    IsTempProfileShown = true;
                    TempValidationMessage = resHeat.GetString("tempPinch") + " (< 2 K)";
                }
            }
            
            // Performance mode stores the selected performance mode index and then only requires
            // every visible, enabled entry field to have text. Each empty one is flagged with the
            // same message.
            if (rdbPerformance.Checked == true)
            {
                ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).PerformanceMode = comboBoxPerformanceMode.SelectedIndex;

                MsgError = resHeat.GetString("addInputs");

                if (mtbInTempCond.Visible == true
                        && mtbInTempCond.Enabled == true && mtbInTempCond.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbInTempCond, MsgError);
                    InputsOK = false;
                }

                if (mtbQualityInCond.Visible == true
                    && mtbQualityInCond.Enabled == true && mtbQualityInCond.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbQualityInCond, MsgError);
                    InputsOK = false;
                }

                if (mtbSubcoolCond.Visible == true
                    && mtbSubcoolCond.Enabled == true && mtbSubcoolCond.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbSubcoolCond, MsgError);
                    InputsOK = false;
                }
                if (mtbQualityOutCond.Visible == true
                    && mtbQualityOutCond.Enabled == true && mtbQualityOutCond.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbQualityOutCond, MsgError);
                    InputsOK = false;
                }

                // The flow boxes are checked on Enabled alone, without the Visible test used for
                // the state boxes.
                if (mtbFlowSide1.Enabled == true && mtbFlowSide1.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbFlowSide1, MsgError);
                    InputsOK = false;
                }

                if (mtbLiqTempEvap.Visible == true
                    && mtbLiqTempEvap.Enabled == true && mtbLiqTempEvap.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbLiqTempEvap, MsgError);
                    InputsOK = false;
                }

                if (mtbQualityInEvap.Visible == true
                    && mtbQualityInEvap.Enabled == true && mtbQualityInEvap.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbQualityInEvap, MsgError);
                    InputsOK = false;
                }

                if (mtbSuperheatEvap.Visible == true
                    && mtbSuperheatEvap.Enabled == true && mtbSuperheatEvap.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbSuperheatEvap, MsgError);
                    InputsOK = false;
                }
                if (mtbQualityOutEvap.Visible == true
                    && mtbQualityOutEvap.Enabled == true && mtbQualityOutEvap.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbQualityOutEvap, MsgError);
                    InputsOK = false;
                }

                if (mtbFlowSide2.Enabled == true && mtbFlowSide2.Text.Length == 0)
                {
                    SetTextBoxWarning(mtbFlowSide2, MsgError);
                    InputsOK = false;
                }
            }

            // Set Value to Hx Input object

            // set condenser input
            ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).HeatExchangerLoad = QEvaporator_Evap;
            // The resolved condenser values are written to the shared inputs object whether they
            // were entered or derived above. The quality fields carry the markers 2 and -1 where
            // they were set.
            CascadeCondenserObj.Inputs.CondDewTemp = TCond;
            CascadeCondenserObj.Inputs.CondXqIn = QualityInCond;
            CascadeCondenserObj.Inputs.CondTempIn = TInCond;
            CascadeCondenserObj.Inputs.CondTempOut = TOutCond;
            CascadeCondenserObj.Inputs.CondScOut = ScCond;
            CascadeCondenserObj.Inputs.CondXqOut = QualityOutCond;
            ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side2MassFlow = MassFlowCond;
            // The stored volumetric flow is the entered value when the user chose volumetric
            // input. Otherwise it is the mass flow divided by the density, for example 0.5 / 1000
            // = 0.0005, if a density above 1 was computed, and 0 when none was.
            if (comboBoxFlowRateSelection2.SelectedIndex == 1 && mtbFlowSide2.Text != "")
            {
                ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side2VolumetricFlow = FormUnits.ConvertToBase(strHelp.stringConverttoDouble((mtbFlowSide2.Text)), lblFlowSide2Unit.Text);
            }
            else if (DensityMixCond > 1)
            {
                ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side2VolumetricFlow = MassFlowCond / DensityMixCond;
            }
            else
            { ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side2VolumetricFlow = 0;}

            // set evaporator input
            CascadeCondenserObj.Inputs.EvapDewTemp = TSatEvap;
            // The evaporator values follow the same pattern, including the liquid temperature at
            // the valve, which stays 0 unless the liquid temperature inlet option was used.
            CascadeCondenserObj.Inputs.EvapXqIn = QualityInEvap;
            CascadeCondenserObj.Inputs.EvapLiqTempAtValve = TLiqInEvap;
            CascadeCondenserObj.Inputs.EvapTempIn = TInEvap;
            CascadeCondenserObj.Inputs.EvapTempOut = TOutEvap;
            CascadeCondenserObj.Inputs.EvapShOut = ShOutEvap;
            CascadeCondenserObj.Inputs.EvapXqOut = QualityOutEvap;
            ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side1MassFlow = MassFlowEvap;
            if (comboBoxFlowRateSelection1.SelectedIndex == 1 && mtbFlowSide1.Text != "")
            {
                ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side1VolumetricFlow = FormUnits.ConvertToBase(strHelp.stringConverttoDouble((mtbFlowSide1.Text)), lblFlowSide1Unit.Text);
            }
            else if (DensityMixEvap > 1)
            {
                ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side1VolumetricFlow = MassFlowEvap / DensityMixEvap;
            }
            else
            { ((CalculationLibrary.HeatExchangerInputs)CascadeCondenserObj.Inputs).Side1VolumetricFlow = 0;}

            // Pressure in non isothermal two-phase side

            double TTwoPh;
            // For counter-flow the end used is the evaporator inlet temperature, otherwise its
            // outlet temperature. The condensing fluid's saturation pressure at that temperature
            // is subtracted from PCond, giving the drop that would bring its saturation
            // temperature down to that evaporator temperature.
            if (rdbCounter.Checked == true)
            {
               TTwoPh = TInEvap;
            }
            else
            {TTwoPh = TOutEvap;}

            Q = 1;
            double PCondTemp;
            PCondTemp =  CalculationLibrary.PropertiesRef.SaturationPressureT(RefIDCond, ref TTwoPh, ref Q, IDCond);
            CascadeCondenserObj.Inputs.CondPressDropChannelMax = PCond - PCondTemp;

            double TCondChannel;
            if (rdbCounter.Checked == true)
            { TCondChannel = TOutCond;}
            else
            { TCondChannel = TCond;}
            // In the same way, the evaporating fluid's saturation pressure at a condenser
            // temperature (the outlet temperature for counter-flow, otherwise the dew temperature)
            // minus PEvap gives the evaporator side's channel limit.
            Q = 1;
            double PEvapInlet;
            PEvapInlet = CalculationLibrary.PropertiesRef.SaturationPressureT(RefIDEvap, ref TCondChannel, ref Q, IDEvap);
            CascadeCondenserObj.Inputs.EvapPressDropChannelMax = PEvapInlet - PEvap;

            // An empty pressure drop box stores 0. DpEvap is reused as a scratch value for the
            // condenser entry in the second block.
            double DpEvap = 0;
            if (mtbPressDrop1.Text.Length > 0)
            {
                DpEvap = strHelp.stringConverttoDouble(mtbPressDrop1.Text);
                DpEvap = FormUnits.ConvertToBase(DpEvap, lblDp1Unit.Text);
                CascadeCondenserObj.Inputs.EvapPressDropMax = DpEvap;
            }
            else
            {
                CascadeCondenserObj.Inputs.EvapPressDropMax = 0;
            }

            // The second pressure drop box, converted with lblDp2Unit, sets CondPressDropMax.
            if (mtbPressDrop2.Text.Length > 0)
            {
                DpEvap = strHelp.stringConverttoDouble(mtbPressDrop2.Text);
                DpEvap = FormUnits.ConvertToBase(DpEvap, lblDp2Unit.Text);
                CascadeCondenserObj.Inputs.CondPressDropMax = DpEvap;
            }
            else
            { 
                CascadeCondenserObj.Inputs.CondPressDropMax = 0;
            }

            return;

        }
    }
}
