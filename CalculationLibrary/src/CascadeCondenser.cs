/*
 * Rates and sizes a plate heat exchanger in which side 2 condenses and side 1 evaporates, using
 * HeatExchangerSolver for the thermal solution, PropertiesRef for fluid properties and RCListQuery
 * for plate catalog data. RatingCalc is the core step: it reads the shared Inputs, runs the solver
 * once and writes its result into OutputsList[0]. PerformanceCalc bisects the condensing dew
 * temperature, calling RatingCalc each round, until the margin balances the fouling target or 20
 * rounds pass. DesignCalc builds candidate plate models, channels, plate counts and unit counts,
 * swaps a copy of each into Inputs and reruns RatingCalc while resizing it. It then restores
 * Inputs, attaches a cost relative to the cheapest result and sorts what passed; every method
 * reports success as a bool and failure through OutputsList[0].Message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalculationLibrary
{
    /// <summary>
    /// Holds one set of inputs and one results list; the calculation methods replace the list's
    /// contents, so results from an earlier call must be read before the next call.
    /// </summary>
    public class  CascadeCondenser
    {
        /// <summary>
        /// Read by every calculation. DesignCalc temporarily points it at copies of candidate
        /// inputs and restores the caller's object at the end; PerformanceCalc writes CondDewTemp
        /// and evaporator outlet values straight into it.
        /// </summary>
        private CascadeCondenserInputs _Inputs;
        /// <summary>
        /// RatingCalc and PerformanceCalc leave their result at index 0; DesignCalc may leave
        /// several sorted entries.
        /// </summary>
        private List<CascadeCondenserResults> _OutputsList;

        /// <summary>
        /// Both properties start non-null, so a calculation can run right after construction as
        /// long as the input strings are set.
        /// </summary>
        public CascadeCondenser()
        {
            Inputs = new CascadeCondenserInputs();
            OutputsList = new List<CascadeCondenserResults>();
        }

        public CascadeCondenserInputs Inputs
        {
            get { return _Inputs; }
            set { _Inputs = value; }
        }

        public List<CascadeCondenserResults> OutputsList
        {
            get { return _OutputsList; }
            set { _OutputsList = value; }
        }

        /// <summary>
        /// Runs the solver once for the current Inputs and copies its outputs into a new
        /// OutputsList[0]. Returns false when the solver throws or reports NaN for CdDP; the entry
        /// then carries only an empty PlateType and an error message.
        /// </summary>
        public bool RatingCalc()
        {
            bool status = true;

            String side2Fluid, plateType, side1Fluid;
            int intSide2Fluid, intSide1Fluid, intPlateType;

            Double CondQuality, CondXqOut, CondTempIn, CondTempDew, CondScOut;
            Double EvapQuality, EvapXqOut, EvapLiquidTempAtValve, EvapTempDew, EvapShOut;
            Double HeatXLoad;
            int UnitNum1, UnitNum2;
            int Side1pass, Side2pass;
            int PassNum;
            int plateNum;
            double Side1massFR, Side2massFR;

            double side1DPConn, side2DPConn;
            double sideCdBubbleTemp, sideCdDensLiq, sideCdDensVap, sideCdViscLiq, sideCdViscVap, sideCdCondLiq, sideCdCondVap, sideCdCpLiq, sideCdCpVap, sideCdLatenHeat, sideCdReferTemp, sideCdWallTemp, sideCdChannelVel, sideCdPortVel;
            double sideEvOutTemp, sideEvInTemp;
            double sideCdFilmHtc, sideEvFilmHtc;
            double sideEvRefTemp, sideEvWallTemp, sideEvChannelVel, sideEvDensLiq, sideEvDensVap, sideEvDPrefdis;

            double sideEvPortVel, sideEvViscLiq, sideEvViscVap, sideEvCondLiq, sideEvCondVap, sideEvCpLiq, sideEvCpVap;
            double sideEvLatenHeat;

            double heatTransCap, LMTD, CdDP;

            double sideEvPD, sideCdPD;

            double betHT, avaHT;

            // C# requires every ref argument to be definitely assigned before the call, so each
            // solver output starts at zero here.
            sideEvDPrefdis = 0.0;
            sideCdFilmHtc = 0.0;
            sideEvFilmHtc = 0.0;
            CdDP = 0.0;
            heatTransCap = 0.0;
            LMTD = 0.0;
            betHT = 0.0;
            avaHT = 0.0;
            sideCdBubbleTemp = 0.0; sideCdChannelVel = 0.0; sideCdCondLiq = 0.0;
            sideCdCondVap = 0.0; sideCdCpLiq = 0.0; sideCdCpVap = 0.0;
            sideCdDensLiq = 0.0; sideCdDensVap = 0.0;
            sideCdLatenHeat = 0.0; sideCdPortVel = 0.0; sideCdReferTemp = 0.0;
            sideCdViscLiq = 0.0; sideCdViscVap = 0.0;
            sideCdWallTemp = 0.0;
            sideEvChannelVel = 0.0; sideEvCondLiq = 0.0; sideEvCondVap = 0.0;
            sideEvCpLiq = 0.0; sideEvCpVap = 0.0; sideEvDensLiq = 0.0;
            sideEvDensVap = 0.0; sideEvInTemp = 0.0; sideEvLatenHeat = 0.0;
            sideEvOutTemp = 0.0; sideEvPD = 0.0; sideCdPD = 0.0;
            sideEvPortVel = 0.0; sideEvRefTemp = 0.0;
            sideEvViscLiq = 0.0; sideEvViscVap = 0.0;
            sideEvWallTemp = 0.0;
            Side1massFR = 0;
            Side2massFR = 0;
            side2DPConn = 0;
            side1DPConn = 0;

            UnitNum1 = 1;
            UnitNum2 = 1;

            // For series units the count goes to the first unit argument (nseries), and for
            // parallel units it goes to the second (nparall). Both start at 1 so the side not
            // multiplied stays at a single unit.
            if (Inputs.UnitConnection == UnitConnectionType.Series)
            {
                UnitNum1 = Inputs.UnitConnectNumber;
            }
            else
            {
                UnitNum2 = Inputs.UnitConnectNumber;
            }

            // The solver receives PlateCode, not PlateType, along with the length of each string;
            // PlateType is only copied into the result.
            plateType = Inputs.PlateCode;
            intPlateType = plateType.Length;

            string chanType = Inputs.ChannelType;
            int intChannelType = chanType.Length;

            // Both pass counts start at 1 and go in by ref; whatever the solver leaves in them is
            // reported as Side1PassNumber and Side2PassNumber.
            Side1pass = 1;
            Side2pass = 1;

            // Side 2 carries the condensing values and side 1 the evaporating ones; the solver
            // takes side 2 first in its argument list.
            side1Fluid = Inputs.Side1FluidName;
            side2Fluid = Inputs.Side2FluidName;
            intSide2Fluid = side2Fluid.Length;
            intSide1Fluid = side1Fluid.Length;

            // The state values are copied into locals because the solver takes them by ref;
            // whatever it leaves in them goes into the result and never back into Inputs.
            CondQuality = Inputs.CondXqIn;
            CondXqOut = Inputs.CondXqOut;
            CondTempIn = Inputs.CondTempIn;
            CondTempDew = Inputs.CondDewTemp;
            CondScOut = Inputs.CondScOut;
            HeatXLoad = Inputs.HeatExchangerLoad;
            EvapQuality = Inputs.EvapXqIn;
            EvapXqOut = Inputs.EvapXqOut;
            EvapLiquidTempAtValve = Inputs.EvapLiqTempAtValve;
            EvapTempDew = Inputs.EvapDewTemp;
            EvapShOut = Inputs.EvapShOut;

            // PassNum tells the solver the flow arrangement: 1 for co-current, 0 otherwise.
            PassNum = 0;

            if (Inputs.CoCurrent == true)
                PassNum = 1;
            
            // When PassNumber1 is 1, an odd plate count is rounded up to the next even number,
            // e.g. 31 becomes 32. The solver sees this adjusted count, and PlateNumber reports it.
            if (Inputs.PassNumber1 == 1 && Inputs.PlateNumber % 2 > 0)
                plateNum = Inputs.PlateNumber + 1;
            else
                plateNum = Inputs.PlateNumber;


            // Clearing first puts the new result at index 0, which every following line and every
            // caller reads.
            OutputsList.Clear();

            try
            {
                // Argument order must match the solver's signature exactly; the trailing four ints
                // are the lengths of the two fluid names, the plate code and the channel type.
                HeatExchangerSolver.CasCondRatingCalc(side2Fluid, side1Fluid, ref UnitNum1, ref UnitNum2,
                                ref Side1pass, ref Side2pass, plateType, chanType, ref CondTempIn, ref CondQuality,
                                ref CondXqOut, ref CondTempDew, ref CondScOut, ref HeatXLoad, ref EvapLiquidTempAtValve,
                                ref EvapQuality, ref EvapXqOut, ref EvapTempDew, ref EvapShOut, ref PassNum, ref plateNum,
                                ref Side2massFR, ref Side1massFR, ref sideCdBubbleTemp, ref sideEvOutTemp,
                                ref sideEvInTemp, ref sideCdPD, ref sideEvPD,
                                ref heatTransCap, ref CdDP, ref LMTD, ref betHT, ref avaHT,
                                ref side2DPConn, ref side1DPConn, ref sideEvDPrefdis,
                                ref sideCdPortVel, ref sideEvPortVel, ref sideCdChannelVel, ref sideEvChannelVel,
                                ref sideCdFilmHtc, ref sideEvFilmHtc, ref sideCdWallTemp, ref sideEvWallTemp,
                                ref sideCdReferTemp, ref sideEvRefTemp,
                                ref sideCdDensLiq, ref sideCdDensVap, ref sideCdViscLiq, ref sideCdViscVap,
                                ref sideCdCondLiq, ref sideCdCondVap, ref sideCdCpLiq, ref sideCdCpVap,
                                ref sideCdLatenHeat,
                                ref sideEvDensLiq, ref sideEvDensVap, ref sideEvViscLiq, ref sideEvViscVap,
                                ref sideEvCondLiq, ref sideEvCondVap, ref sideEvCpLiq, ref sideEvCpVap,
                                ref sideEvLatenHeat, intSide2Fluid,
                                intSide1Fluid, intPlateType, intChannelType);

                OutputsList.Add(new CascadeCondenserResults());

                // A NaN in CdDP is taken as the solver's failure signal; otherwise CdDP is
                // published as HeatExchangerMargin.
                if (double.IsNaN(CdDP))
                {
                    status = false;
                    OutputsList[0].PlateType = "";
                    OutputsList[0].Message = "Solver failed to find the solution.";
                }
                else
                {

                    // Outside MTD mode, a requested plate count above PNumberMax still yields a
                    // result but marks it with Warning. For example, PNumberMax 100 with
                    // PlateNumber 101 is flagged. The check uses the requested count, not the
                    // even-adjusted one.
                    if (Inputs.CalcMode != CalculationMode.MTD && Inputs.PlateNumber > Inputs.PNumberMax)
                    {
                        OutputsList[0].Status = SelectionStatus.Warning;
                    }

                    // These pass-through fields carry the stock type code and connection that
                    // DesignCalc sets for stock models into the result.
                    OutputsList[0].DENTypeCode = Inputs.DENTypeCode;
                    OutputsList[0].isHighPressFluid = Inputs.isHighPressFluid;
                    OutputsList[0].stockConn = Inputs.stockConn;

                    OutputsList[0].PlateType = Inputs.PlateType;
                    OutputsList[0].Side1FluidName = Inputs.Side1FluidName;
                    OutputsList[0].Side2FluidName = Inputs.Side2FluidName;
                    OutputsList[0].PlateNumber = plateNum;
                    OutputsList[0].ChannelType = chanType;
                    OutputsList[0].UnitConnection = Inputs.UnitConnection;
                    OutputsList[0].UnitNumber = Inputs.UnitConnectNumber;
                    OutputsList[0].Side1PassNumber = Side1pass;
                    OutputsList[0].Side2PassNumber = Side2pass;

                    // The solver's CdDP is reported as the margin and heatTransCap as the area.
                    // PerformanceCalc and DesignCalc read these two fields back to steer their
                    // searches.
                    OutputsList[0].HeatExchangerMargin = CdDP;
                    OutputsList[0].HeatExchangerArea = heatTransCap;

                    OutputsList[0].RequiredHeatTransferCoefficient = betHT;
                    OutputsList[0].AvailableHeatTransferCoefficient = avaHT;

                    // The evaporating drop is reported for side 1 and the condensing drop for side
                    // 2.
                    OutputsList[0].PressureDropSide1 = sideEvPD;
                    OutputsList[0].PressureDropSide2 = sideCdPD;

                    // The fouling allowance is the reciprocal of the required coefficient inflated
                    // by the margin percent, minus the reciprocal of the available coefficient.
                    // With betHT 2000, margin 10 and avaHT 2500: 1/2200 − 1/2500 ≈ 0.0004545 −
                    // 0.0004 = 0.0000545. A zero betHT or avaHT makes a term infinite.
                    OutputsList[0].FoulingFactor = (1.0 / (betHT * (1 + Inputs.HeatExchangerMargin * 0.01))) - (1.0 / (avaHT));

                    OutputsList[0].InletTempSide1 = sideEvInTemp;
                    OutputsList[0].EvapXqIn = EvapQuality;
                    OutputsList[0].EvapDewTemp = EvapTempDew;
                    // Selector 2 and the dew temperature go in by ref, so local copies are passed
                    // rather than Inputs fields.
                    int PropertySide1 = 2;
                    OutputsList[0].EvapDewPress = PropertiesRef.SaturationPressureT(side1Fluid, ref EvapTempDew, ref PropertySide1, intSide1Fluid);
                    OutputsList[0].EvapShOut = EvapShOut;
                    // Side 1 outlet temperature is the dew temperature plus superheat, e.g. 5 + 3
                    // = 8.
                    OutputsList[0].OutletTempSide1 = EvapTempDew + EvapShOut;

                    // PerformanceCalc stores 2.0 for a superheated outlet, so the reported outlet
                    // quality is capped at 1.
                    OutputsList[0].EvapXqOut = EvapXqOut > 1.0 ? 1.0 : EvapXqOut;
                    // A positive, finite user mass flow is kept. Zero, negative, NaN or infinite
                    // values fall back to the solver's Side1massFR.
                    if (Inputs.Side1MassFlow > 0 && !double.IsInfinity(Inputs.Side1MassFlow))
                    {
                        OutputsList[0].MassFlowSide1 = Inputs.Side1MassFlow;
                    }
                    else
                    {
                        OutputsList[0].MassFlowSide1 = Side1massFR;
                    }

                    // Volumetric flow is copied only when the user gave a positive value;
                    // otherwise the result keeps its default.
                    if (Inputs.Side1VolumetricFlow > 0)
                    {
                        OutputsList[0].VolumetricFlowSide1 = Inputs.Side1VolumetricFlow;
                    }

                    OutputsList[0].InletTempSide2 = CondTempIn;

                    // Side 2 inlet quality is capped at 1, and its outlet quality is floored at 0.
                    OutputsList[0].CondXqIn = CondQuality > 1.0 ? 1.0 : CondQuality;
                    OutputsList[0].CondDewTemp = CondTempDew;
                    int PropertiesSide2 = 2;
                    OutputsList[0].CondDewPress = PropertiesRef.SaturationPressureT(side2Fluid, ref CondTempDew, ref PropertiesSide2, intSide2Fluid);
                    OutputsList[0].CondBubbleTemp = sideCdBubbleTemp;
                    OutputsList[0].CondScOut = CondScOut;
                    // Side 2 outlet temperature is the solver's bubble temperature minus
                    // subcooling, e.g. 35 − 3 = 32.
                    OutputsList[0].OutletTempSide2 = sideCdBubbleTemp - CondScOut;
                    OutputsList[0].CondXqOut = CondXqOut < 0.0 ? 0.0 : CondXqOut;
                    if (Inputs.Side2MassFlow > 0 && !double.IsInfinity(Inputs.Side2MassFlow))
                    {
                        OutputsList[0].MassFlowSide2 = Inputs.Side2MassFlow;
                    }
                    else
                    {
                        OutputsList[0].MassFlowSide2 = Side2massFR;
                    }

                    if (Inputs.Side2VolumetricFlow > 0)
                    {
                        OutputsList[0].VolumetricFlowSide2 = Inputs.Side2VolumetricFlow;
                    }

                    OutputsList[0].HeatExchangerLoad = HeatXLoad;
                    // Heat flux divides the load by the solver's area output, e.g. 50 / 10 = 5; a
                    // zero area gives infinity or NaN.
                    OutputsList[0].HeatFlux = HeatXLoad / heatTransCap;

                    OutputsList[0].MTD = LMTD;

                    OutputsList[0].ConnectionPressureDrop2 = side2DPConn;
                    OutputsList[0].ConnectionPressureDrop1 = side1DPConn;
                    OutputsList[0].dpRefdis = sideEvDPrefdis;

                    // Side 1 channel drop removes both the connection drop and dpRefdis, while
                    // side 2 removes only its connection drop. DesignCalc checks these channel
                    // values against the per-channel limits.
                    OutputsList[0].ChannelPressureDrop1 = OutputsList[0].PressureDropSide1 - OutputsList[0].ConnectionPressureDrop1 - OutputsList[0].dpRefdis;
                    OutputsList[0].ChannelPressureDrop2 = OutputsList[0].PressureDropSide2 - OutputsList[0].ConnectionPressureDrop2;

                    OutputsList[0].PortVelocity2 = sideCdPortVel;
                    OutputsList[0].PortVelocity1 = sideEvPortVel;

                    OutputsList[0].ChannelVelocity2 = sideCdChannelVel;
                    OutputsList[0].ChannelVelocity1 = sideEvChannelVel;

                    // This call produces no Reynolds numbers, so both are reported as zero.
                    OutputsList[0].Re1 = 0.0;
                    OutputsList[0].Re2 = 0.0;

                    OutputsList[0].FilmHTC2 = sideCdFilmHtc;
                    OutputsList[0].FilmHTC1 = sideEvFilmHtc;

                    OutputsList[0].WallTempAve2 = sideCdWallTemp;
                    OutputsList[0].WallTempAve1 = sideEvWallTemp;

                    OutputsList[0].ReferTemp2 = sideCdReferTemp;
                    OutputsList[0].ReferTemp1 = sideEvRefTemp;

                    OutputsList[0].VaporViscosity2 = sideCdViscVap;
                    OutputsList[0].LiquidViscosity2 = sideCdViscLiq;

                    OutputsList[0].VaporDensity2 = sideCdDensVap;
                    OutputsList[0].LiquidDensity2 = sideCdDensLiq;

                    OutputsList[0].VaporHeatCapacity2 = sideCdCpVap;
                    OutputsList[0].LiquidHeatCapacity2 = sideCdCpLiq;

                    OutputsList[0].VaporThermalConductivity2 = sideCdCondVap;
                    OutputsList[0].LiquidThermalConductivity2 = sideCdCondLiq;

                    OutputsList[0].LiquidViscosity1 = sideEvViscLiq;
                    OutputsList[0].LiquidDensity1 = sideEvDensLiq;
                    OutputsList[0].LiquidHeatCapacity1 = sideEvCpLiq;
                    OutputsList[0].LiquidThermalConductivity1 = sideEvCondLiq;

                    OutputsList[0].VaporViscosity1 = sideEvViscVap;
                    OutputsList[0].VaporDensity1 = sideEvDensVap;
                    OutputsList[0].VaporHeatCapacity1 = sideEvCpVap;
                    OutputsList[0].VaporThermalConductivity1 = sideEvCondVap;

                    OutputsList[0].LatenHeat2 = sideCdLatenHeat;
                    OutputsList[0].LatenHeat1 = sideEvLatenHeat;
                }
                
            }
            catch
            {
                // Any exception from the solver or the property calls ends in the same failure
                // message as a NaN margin.
                status = false;
                OutputsList.Add(new CascadeCondenserResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
            }

            return status;
        }

        /// <summary>
        /// Finds the condensing dew temperature at which the margin just covers the requested
        /// fouling, by bisecting between a condensing-side end (cTdew) and an evaporating-side end
        /// (eTdew). Each round calls RatingCalc. Mode 1 first derives the evaporator outlet state
        /// from load and side 1 mass flow and writes it into Inputs.
        /// </summary>
        public bool PerformanceCalc()
        {
            string Side1FluidName = Inputs.Side1FluidName;
            int Side1FluidLen = Side1FluidName.Length;
            double edt = Inputs.EvapDewTemp;
            int s1 = 2;
            // The evaporating dew pressure is used for both the inlet enthalpy and the outlet
            // state in mode 1.
            double edp = PropertiesRef.SaturationPressureT(Side1FluidName, ref edt, ref s1, Side1FluidLen);
            double ehin = 0, eqin = Inputs.EvapXqIn;
            double elt = Inputs.EvapLiqTempAtValve;
            double cTdew = 0.0, eTdew = 0.0, error = 0.0001, chError = 0.0;
            int iteration = 0;
            string Side2FluidName = Inputs.Side2FluidName;
            int Side2FluidLen = Side2FluidName.Length;
            // The condensing end is capped at the saturation temperature at 95% of side 2's
            // critical pressure.
            double pL = PropertiesRef.CriticalPressure(Side2FluidName, Side2FluidLen) * 0.95;
            int s2 = 2;
            double maxTdew = PropertiesRef.SaturationTemperatureP(Side2FluidName, ref pL, ref s2, Side2FluidLen);
            
            // With superheated inlet vapour (quality above 1), the condensing end starts 0.1 below
            // the inlet temperature instead, e.g. 70 gives 69.9.
            if (Inputs.CondXqIn > 1.0)
            {
                cTdew = Inputs.CondTempIn - 0.1;
            }
            else
            {
                cTdew = maxTdew;
            }
            
            // Each mode sets eTdew. For any other PerformanceMode, eTdew stays zero and the loop
            // never changes CondDewTemp.
            switch (Inputs.PerformanceMode)
            {
                case 0:
                    // Co-current flow uses evaporator outlet temperature plus subcooling.
                    // Otherwise the end is the larger of the outlet temperature and the inlet
                    // temperature plus subcooling, e.g. outlet 8, inlet 5, subcooling 3 gives
                    // max(8, 8) = 8.
                    if (Inputs.CoCurrent)
                    {
                        eTdew = Inputs.EvapTempOut + Inputs.CondScOut;
                    }
                    else
                    {
                        eTdew = Math.Max(Inputs.EvapTempOut, Inputs.EvapTempIn + Inputs.CondScOut);
                    }
                    break;

                case 1:
                    // A two-phase inlet takes its enthalpy from pressure and quality. Otherwise
                    // the inlet is treated as saturated liquid at the valve temperature, which
                    // must not exceed the saturation temperature at 95% of critical pressure.
                    if (eqin > 0)
                    {
                        ehin = PropertiesRef.EnthalpyPQ(Side1FluidName, ref edp, ref eqin, Side1FluidLen);
                    }
                    else
                    {
                        double vp = 0.95 * PropertiesRef.CriticalPressure(Side1FluidName, Side1FluidLen);
                        int swp = 2;
                        double vst = PropertiesRef.SaturationTemperatureP(Side1FluidName, ref vp, ref swp, Side1FluidLen);
                        if (vst >= elt)
                        {
                            swp = 1;
                            ehin = PropertiesRef.SaturationEnthalpyT(Side1FluidName, ref elt, ref swp, Side1FluidLen);
                        }
                        else
                        {
                            // This validation failure returns a fresh single-entry list without
                            // running any rating.
                            OutputsList.Clear();
                            OutputsList.Add(new CascadeCondenserResults());
                            OutputsList[0].PlateType = "";
                            OutputsList[0].Message = "Error: Liquid temperature at valve of evaporating side is above critical temperature.";
                            return false;
                        }
                    }
                    // Outlet enthalpy is inlet enthalpy plus load per unit mass flow, e.g. 250 +
                    // 100 / 0.5 = 450; a zero Side1MassFlow makes it infinite.
                    double evout = ehin + Inputs.HeatExchangerLoad / Inputs.Side1MassFlow;
                    int sqavout = 2;
                    // Saturation enthalpy at the dew temperature (selector 2) is the threshold; an
                    // outlet enthalpy above it means superheated vapour.
                    double satenOut = PropertiesRef.SaturationEnthalpyT(Side1FluidName, ref edt, ref sqavout, Side1FluidLen);
                    if (evout > satenOut)
                    {
                        // Quality 2.0 marks a superheated outlet. Temperature comes from pressure
                        // and enthalpy, and superheat is its excess over the dew temperature.
                        Inputs.EvapXqOut = 2.0;
                        Inputs.EvapTempOut = PropertiesRef.TemperaturePH(Side1FluidName, ref edp, ref evout, Side1FluidLen);
                        Inputs.EvapShOut = Inputs.EvapTempOut - Inputs.EvapDewTemp;
                    }
                    else
                    {
                        // Otherwise the outlet is two-phase at the dew temperature with no
                        // superheat.
                        Inputs.EvapXqOut = PropertiesRef.QualityPH(Side1FluidName, ref edp, ref evout, Side1FluidLen);
                        Inputs.EvapShOut = 0;
                        Inputs.EvapTempOut = Inputs.EvapDewTemp;
                    }
                    // Same end rule as mode 0, now using the computed outlet temperature.
                    if (Inputs.CoCurrent)
                    {
                        eTdew = Inputs.EvapTempOut + Inputs.CondScOut;
                    }
                    else
                    {
                        eTdew = Math.Max(Inputs.EvapTempOut, Inputs.EvapTempIn + Inputs.CondScOut);
                    }
                    break;
            }
            
            bool chTdew;
            // Each round sets CondDewTemp to the midpoint, rates it, and moves one end to that
            // midpoint according to the sign of chError. With ends 40 and 10 the first try is 25;
            // a positive chError makes 25 the new cTdew, so the next try is 17.5.
            do
            {
                chTdew = true;
                double insideTdew;
                switch (Inputs.PerformanceMode)
                {
                    case 0:
                    case 1:
                        insideTdew = 0.5 * (cTdew + eTdew);
                        // A midpoint equal to the previous CondDewTemp to three decimals means the
                        // bracket has collapsed. This stops the loop only once chError is
                        // positive, and chError starts at zero, so the first round always rates.
                        if (Inputs.CondDewTemp.ToString("F3") == insideTdew.ToString("F3"))
                            chTdew = false;
                        Inputs.CondDewTemp = insideTdew;
                        break;
                }
                if (chTdew == false && chError > 0) break;
                // Clearing before each rating leaves OutputsList holding only the latest round's
                // result.
                OutputsList.Clear();
                if (!RatingCalc()) return false;
                // chError is the margin as a fraction minus the fouling target times the available
                // coefficient; zero means the margin exactly covers the fouling. For margin 12%,
                // fouling 0.00005 and coefficient 2000: 0.12 − 0.1 = 0.02, so the condensing end
                // moves down.
                chError = OutputsList[0].HeatExchangerMargin * 0.01 - Inputs.HeatExchangerFouling * OutputsList[0].AvailableHeatTransferCoefficient;
                switch (Inputs.PerformanceMode)
                {
                    case 0:
                    case 1:
                        iteration = iteration + 1;
                        // Residuals within ±0.0001 move neither end, and the loop condition then
                        // ends the search.
                        if (chError > error)
                            cTdew = Inputs.CondDewTemp;
                        else if (chError < -error)
                            eTdew = Inputs.CondDewTemp;
                        break;
                }
            } while (Math.Abs(chError) > error && iteration < 20);
            // Reaching 20 rounds only adds a message; the method still returns true with the last
            // rating in OutputsList.
            if (iteration == 20) OutputsList[0].Message = "Exceeding max numbers of iteration.";

            return true;
        }
        /// <summary>
        /// Works in three phases. First, each allowed plate model is roughly sized into candidate
        /// inputs. Next, each candidate is rated and resized in plates, channel and units until all
        /// limits pass or it is dropped. Last, the passing results are priced and sorted. The
        /// search stops early once maxResultNum results are collected, and Inputs is restored
        /// before returning.
        /// </summary>
        public bool DesignCalc(int maxResultNum)
        {
            RCListQuery RCQuery = new RCListQuery();
            List<string> chanTypes = null;

            List<CascadeCondenserInputs> inputsList = new List<CascadeCondenserInputs>();
            List<CascadeCondenserResults> capaResultsList = new List<CascadeCondenserResults>();

            // tmpInputs keeps the caller's Inputs reference. Limits and catalog filters are read
            // from it while Inputs points at copies, and it is restored at the end.
            CascadeCondenserInputs tmpInputs = Inputs;
            // Catalog lists of BPHE and MPHE plate models allowed for this application and
            // pressure, plus stock lists for the Europe and NAM regions keyed by the first
            // character of AppType.
            List<string> BPList = RCQuery.getPlateList(tmpInputs.AppType, "CascadeCondenser", false, "BPHE", false, tmpInputs.maxOpressFluid);
            List<string> MPList = RCQuery.getPlateList(tmpInputs.AppType, "CascadeCondenser", false, "MPHE", false, tmpInputs.maxOpressFluid);
            List<string> StockPlateList_Eu = RCQuery.getStockList("Europe", tmpInputs.AppType.Substring(0, 1), tmpInputs.ProfileType);
            List<string> StockPlateList_Am = RCQuery.getStockList("NAM", tmpInputs.AppType.Substring(0, 1), tmpInputs.ProfileType);

            bool StandMPHE = false, StandMPHE_Am = false;
            // isAmmonia is true when either side's fluid name equals one of these two names; it is
            // passed to every stock lookup.
            string[] fluidSymbols = { "R410A.mix", "R32" };
            bool isAmmonia = fluidSymbols.Contains(Inputs.Side1FluidName) || fluidSymbols.Contains(Inputs.Side2FluidName);

            // The requested unit count is the ceiling for splitting plates across units; a
            // candidate needing more is dropped.
            int maxParallelNum = Inputs.UnitConnectNumber;
            // The rough first count divides the load by this constant, the temperature difference
            // and the plate area.
            double maxCondVelocity = 2000.0;
            int multiple = 1;

            string side1Fluid = Inputs.Side1FluidName;
            int lenSide1Fluid = side1Fluid.Length;
            string side2Fluid = Inputs.Side2FluidName;
            int lenSide2Fluid = side2Fluid.Length;
            string plateType = "";
            string channelType = "H";
            string plateCode = "";
            string hexType = "";
            int lenplateCode = 0;
            double condDewTemp = Inputs.CondDewTemp;
            double evapDewTemp = Inputs.EvapDewTemp;
            // Flows per unit and the dew temperatures go to the estimators by ref, so they are
            // held in locals.
            double side1FRbyUnit = Inputs.Side1MassFlow;
            double side2FRbyUnit = Inputs.Side2MassFlow;
            int Side1FanRate, Side2FanRate, FanRateByUnitNum = 1;

            // Minimum plate count for any rough estimate and for a reduced count after a channel
            // change.
            int roughePlateNum = 6;
            double hLoad = Inputs.HeatExchangerLoad;
            // Absolute gap between the two dew temperatures; a zero gap skips rough sizing for
            // every model.
            double tdiff = Math.Abs(condDewTemp - evapDewTemp);//temperature difference

            double marginForInequality = Inputs.HeatExchangerMargin;
            double maximumPressureDropSide2 = Inputs.CondPressDropMax;
            double maximumVelocityPressureDropSide2 = Inputs.CondPressDropChannelMax;
            double maximumPressureDropSide1 = Inputs.EvapPressDropMax;
            double maximumVelocityPressureDropSide1 = Inputs.EvapPressDropChannelMax;
            double fouling = Inputs.HeatExchangerFouling;

            // A passing result whose margin surplus and fouling surplus both exceed this value
            // counts as oversized, which can trigger a channel change.
            double maxMargin = 5.0;

            int maxpnum = 0, pnum = 0, pnum1 = 0, pnum2 = 0, pnum3 = 0, pnum4 = 0;
            bool sucMargin, sucFouling, sucDP1, sucDP2;
            int num = 0;
            bool breakFlag = false;
            int id = 0, i1 = 0, i2 = 0, i3 = 0;
            plateType = Inputs.PlateType;

            // Phase one. A HeatExchangerType other than BPHE or MPHE yields no candidates and ends
            // with the "Solver failed" result.
            switch (Inputs.HeatExchangerType)
            {
                case PlateHeatExchangerType.BPHE:
                    {
                        hexType = "BPHE";
                        // A PlateType found in the list restricts the search to that one model;
                        // otherwise every listed model is tried.
                        id = BPList.Contains(plateType) ? BPList.IndexOf(plateType) : 0;
                        i1 = BPList.Contains(plateType) ? id + 1 : BPList.Count;

                        for (i2 = id; i2 < i1; i2++)
                        {
                            plateType = BPList[i2];
                            lenplateCode = plateType.Length;
                            int maxPlateNumber = RCQuery.getPlateInfoInt(plateType, hexType, "MaxPlate");

                            // Non-positive height or width limits mean no limit; models exceeding
                            // a set limit are skipped.
                            if (tmpInputs.HeightLimitation > 0.0)
                            {
                                double plateHeight = RCQuery.getPlateInfoDouble(plateType, hexType, "Height");
                                if (plateHeight > tmpInputs.HeightLimitation) continue;
                            }
                            if (tmpInputs.WidthLimitation > 0.0)
                            {
                                double plateWidth = RCQuery.getPlateInfoDouble(plateType, hexType, "Width");
                                if (plateWidth > tmpInputs.WidthLimitation) continue;
                            }

                            // Fan rates are reset for each model because the estimators update
                            // them by ref.
                            Side2FanRate = 0;
                            Side1FanRate = 0;

                            double plateTransArea = RCQuery.getPlateInfoDouble(plateType, hexType, "Area");

                            chanTypes = RCQuery.GetChannelType(Inputs.compType, plateType, false, hexType);

                            // The user's channel type is used when this model offers it; otherwise
                            // the model's first channel is used.
                            channelType = chanTypes.IndexOf(tmpInputs.ChannelType) < 0 ? chanTypes[0] : tmpInputs.ChannelType;

                            // A model with no positive area, or a zero temperature gap, produces
                            // no candidate.
                            if (plateTransArea > 0.0 && tdiff > 0.0)
                            {
                                breakFlag = false;
                                // The rough count is truncated, then raised to at least 6. For
                                // load 100000, tdiff 5 and area 1: 100000 / 2000 / 5 / 1 = 10.
                                pnum = (int)(hLoad / maxCondVelocity / tdiff / plateTransArea);
                                pnum = Math.Max(pnum, roughePlateNum);

                                // Each pass tries one channel type and then records a candidate,
                                // moves to the next channel or abandons the model.
                                for (i3 = 0; i3 < chanTypes.Count; i3++)
                                {
                                    maxpnum = pnum;
                                    // The condensing estimate runs first with maxpnum seeded by
                                    // the rough count. The evaporating estimate then starts from
                                    // the condensing result, so this order affects pnum2.
                                    HeatExchangerSolver.CondDPPlateNumEstimate(ref Side2FanRate, side2Fluid, plateType, channelType, ref condDewTemp, ref side2FRbyUnit,
                                        ref maximumPressureDropSide2, ref maxpnum, lenSide2Fluid, lenplateCode, multiple);
                                    pnum3 = maxpnum;

                                    HeatExchangerSolver.EvapDPPlateNumEstimate(ref Side1FanRate, side1Fluid, plateType, channelType, ref evapDewTemp, ref side1FRbyUnit,
                                        ref maximumPressureDropSide1, ref maxpnum, lenSide1Fluid, lenplateCode, multiple);

                                    pnum2 = maxpnum;

                                    // The needed count is the largest of the rough, evaporating
                                    // and condensing estimates.
                                    num = Math.Max(pnum, Math.Max(pnum2, pnum3));

                                    FanRateByUnitNum = 1;

                                    if (num > maxPlateNumber)
                                    {
                                        // With too many plates, a free channel choice and channels
                                        // left, the next channel is tried if the rough count alone
                                        // fits one frame; otherwise plates are split over units.
                                        if (pnum < maxPlateNumber && chanTypes.IndexOf(tmpInputs.ChannelType) < 0 && i3 < chanTypes.Count - 1)
                                        {
                                            channelType = chanTypes[i3 + 1];
                                            continue;
                                        }
                                        else
                                        {
                                            // Ceiling of frames needed: 130 plates with a 60-plate
                                            // maximum need 130/60 = 2, plus 1 for the remainder,
                                            // so 3 units.
                                            FanRateByUnitNum = num / maxPlateNumber + (num % maxPlateNumber > 0 ? 1 : 0);
                                            if (FanRateByUnitNum > maxParallelNum)
                                            {
                                                // Running out of units on the last model in the
                                                // range, with no candidate found, ends the whole
                                                // design with an error. Earlier models are simply
                                                // skipped.
                                                if (i2 == i1 - 1 && inputsList.Count == 0)
                                                {
                                                    OutputsList.Clear();
                                                    OutputsList.Add(new CascadeCondenserResults());
                                                    OutputsList[0].PlateType = "";
                                                    OutputsList[0].Message = "Too many plates are needed. Out of range.";
                                                    return false;
                                                }
                                                break;
                                            }
                                            else
                                            {
                                                breakFlag = true;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        breakFlag = true;
                                        break;
                                    }
                                }

                                // A candidate stores the model, channel, unit count and ceiling
                                // share per unit: 130 plates over 3 units gives 43 + 1 = 44 each.
                                if (breakFlag)
                                {
                                    num = Math.Max(pnum, Math.Max(pnum2, pnum3));
                                    inputsList.Add(Inputs.ShallowCopy());
                                    CascadeCondenserInputs lastInputs = inputsList.Last();
                                    lastInputs.PlateType = plateType;
                                    lastInputs.PlateNumber = num / FanRateByUnitNum + (num % FanRateByUnitNum > 0 ? 1 : 0);
                                    lastInputs.UnitConnectNumber = FanRateByUnitNum;
                                    lastInputs.ChannelType = channelType;
                                }
                            }
                        }

                        break;
                    }
                case PlateHeatExchangerType.MPHE:
                    {
                        hexType = "MPHE";
                        // Models in the "Standard MPHE" or "NAM Std MPHE" family have their plate
                        // counts snapped to the Europe or NAM stock list.
                        StandMPHE = Inputs.PlateType.Contains("Standard MPHE");//加考AmStd标准板式换热器
                        StandMPHE_Am = Inputs.PlateType.Contains("NAM Std MPHE");
                        id = MPList.Contains(plateType) ? MPList.IndexOf(plateType) : 0;
                        i1 = MPList.Contains(plateType) ? id + 1 : MPList.Count;

                        for (i2 = id; i2 < i1; i2++)
                        {
                            plateType = MPList[i2];
                            // For MPHE, the estimators and later the rating solver get the catalog
                            // plate code rather than the model name.
                            plateCode = RCQuery.getPlateCode(plateType, false, hexType, false);
                            lenplateCode = plateCode.Length;
                            FanRateByUnitNum = 1;

                            int maxPlateNumber = RCQuery.getPlateInfoInt(plateType, hexType, "MaxPlate");


                            if (tmpInputs.HeightLimitation > 0.0)
                            {
                                double plateHeight = RCQuery.getPlateInfoDouble(plateType, hexType, "Height");
                                if (plateHeight > tmpInputs.HeightLimitation) continue;
                            }
                            if (tmpInputs.WidthLimitation > 0.0)
                            {
                                double plateWidth = RCQuery.getPlateInfoDouble(plateType, hexType, "Width");
                                if (plateWidth > tmpInputs.WidthLimitation) continue;
                            }

                            Side2FanRate = 0;

                            // These two plate codes start the evaporating-side fan rate at 1; all
                            // others start at 0.
                            if (plateCode == "M-062X" || plateCode == "M-062Z")
                            {
                                Side1FanRate = 1;
                            }
                            else
                            {
                                Side1FanRate = 0;
                            }
                            double plateTransArea = RCQuery.getPlateInfoDouble(plateType, hexType, "Area");

                            chanTypes = RCQuery.GetChannelType(Inputs.compType, plateType, false, hexType);

                            channelType = chanTypes.IndexOf(tmpInputs.ChannelType) < 0 ? chanTypes[0] : tmpInputs.ChannelType;

                            if (plateTransArea > 0.0 && tdiff > 0.0)
                            {
                                breakFlag = false;
                                // Unlike the BPHE branch, MPHE estimates once with the chosen
                                // channel and tries no other channel here.
                                pnum = (int)(hLoad / maxCondVelocity / tdiff / plateTransArea);
                                pnum = Math.Max(pnum, roughePlateNum);
                                maxpnum = pnum;


                                HeatExchangerSolver.CondDPPlateNumEstimate(ref Side2FanRate, side2Fluid, plateCode, channelType, ref condDewTemp, ref side2FRbyUnit,
                                    ref maximumPressureDropSide2, ref maxpnum, lenSide2Fluid, lenplateCode, multiple);
                                pnum3 = maxpnum;

                                HeatExchangerSolver.EvapDPPlateNumEstimate(ref Side1FanRate, side1Fluid, plateCode, channelType, ref evapDewTemp, ref side1FRbyUnit,
                                    ref maximumPressureDropSide1, ref maxpnum, lenSide1Fluid, lenplateCode, multiple);

                                pnum2 = maxpnum;

                                num = Math.Max(pnum, Math.Max(pnum2, pnum3));

                                if (num > maxPlateNumber)
                                {
                                    FanRateByUnitNum = num / maxPlateNumber + (num % maxPlateNumber > 0 ? 1 : 0);

                                    if (FanRateByUnitNum > maxParallelNum)
                                    {
                                        // Running out of units on the last model, with no
                                        // candidate found, ends the design with an error; earlier
                                        // models are skipped.
                                        if (i2 == i1 - 1 && inputsList.Count == 0)
                                        {
                                            OutputsList.Clear();
                                            OutputsList.Add(new CascadeCondenserResults());
                                            OutputsList[0].PlateType = "";
                                            OutputsList[0].Message = "Too many plates are needed. Out of range.";
                                            return false;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        breakFlag = true;
                                    }
                                }
                                else
                                {
                                    breakFlag = true;
                                }

                                if (breakFlag)
                                {
                                    // Per-unit count by ceiling division, before any stock
                                    // snapping.
                                    num = num / FanRateByUnitNum + (num % FanRateByUnitNum > 0 ? 1 : 0);

                                    if (StandMPHE)
                                    {
                                        // A positive answer is the stock plate count to use;
                                        // otherwise more units are tried until a per-unit share
                                        // matches a stock count.
                                        pnum4 = HeatExchangerSolver.GetStockPlateNumber(plateType, num, StockPlateList_Eu, isAmmonia);

                                        if (pnum4 > 0)
                                        {
                                            num = pnum4;

                                            inputsList.Add(Inputs.ShallowCopy());
                                            CascadeCondenserInputs lastInputs = inputsList.Last();
                                            lastInputs.PlateType = plateType;
                                            lastInputs.PlateCode = plateCode;
                                            lastInputs.PlateNumber = num;
                                            lastInputs.UnitConnectNumber = FanRateByUnitNum;
                                            lastInputs.ChannelType = channelType;
                                        }
                                        else
                                        {
                                            int totalNum = 0;

                                            // The unit-increase search below runs only when this
                                            // lookup with a count of zero returns a positive
                                            // value.
                                            pnum4 = HeatExchangerSolver.GetStockPlateNumber(plateType, totalNum, StockPlateList_Eu, isAmmonia);
                                            if (pnum4 > 0)
                                            {
                                                // Units rise one at a time, each try using the
                                                // integer share of the total. For a total of 120
                                                // starting at 2 units, 40 is tried at 3 units and 30
                                                // at 4. The search stops at the first stock hit or
                                                // once units exceed the maximum.
                                                totalNum = num * FanRateByUnitNum;
                                                do
                                                {
                                                    FanRateByUnitNum = FanRateByUnitNum + 1;

                                                    if (FanRateByUnitNum > maxParallelNum)
                                                        break;

                                                    pnum4 = HeatExchangerSolver.GetStockPlateNumber(plateType, totalNum / FanRateByUnitNum, StockPlateList_Eu, isAmmonia);
                                                    if (pnum4 > 0)
                                                        break;
                                                }
                                                while (true);

                                                // A candidate is recorded only when a stock count
                                                // was found within the unit limit.
                                                if (FanRateByUnitNum <= maxParallelNum)
                                                {
                                                    inputsList.Add(Inputs.ShallowCopy());
                                                    CascadeCondenserInputs lastInputs = inputsList.Last();
                                                    lastInputs.PlateType = plateType;
                                                    lastInputs.PlateCode = plateCode;
                                                    lastInputs.UnitConnectNumber = FanRateByUnitNum;
                                                    lastInputs.ChannelType = channelType;
                                                    lastInputs.PlateNumber = pnum4;
                                                }
                                            }
                                        }
                                    }
                                    else if (StandMPHE_Am)
                                    {
                                        // Same stock snapping as the Europe branch, against the
                                        // NAM list.
                                        pnum4 = HeatExchangerSolver.GetStockPlateNumber(plateType, num, StockPlateList_Am, isAmmonia);

                                        if (pnum4 > 0)
                                        {
                                            num = pnum4;

                                            inputsList.Add(Inputs.ShallowCopy());
                                            CascadeCondenserInputs lastInputs = inputsList.Last();
                                            lastInputs.PlateType = plateType;
                                            lastInputs.PlateCode = plateCode;
                                            lastInputs.PlateNumber = num;
                                            lastInputs.UnitConnectNumber = FanRateByUnitNum;
                                            lastInputs.ChannelType = channelType;
                                        }
                                        else
                                        {
                                            int totalNum = 0;

                                            pnum4 = HeatExchangerSolver.GetStockPlateNumber(plateType, totalNum, StockPlateList_Am, isAmmonia);
                                            if (pnum4 > 0)
                                            {
                                                totalNum = num * FanRateByUnitNum;
                                                do
                                                {
                                                    FanRateByUnitNum = FanRateByUnitNum + 1;

                                                    if (FanRateByUnitNum > maxParallelNum)
                                                        break;
                                                    pnum4 = HeatExchangerSolver.GetStockPlateNumber(plateType, totalNum / FanRateByUnitNum, StockPlateList_Am, isAmmonia);
                                                    if (pnum4 > 0)
                                                        break;
                                                }
                                                while (true);

                                                if (FanRateByUnitNum <= maxParallelNum)
                                                {
                                                    inputsList.Add(Inputs.ShallowCopy());
                                                    CascadeCondenserInputs lastInputs = inputsList.Last();
                                                    lastInputs.PlateType = plateType;
                                                    lastInputs.PlateCode = plateCode;
                                                    lastInputs.UnitConnectNumber = FanRateByUnitNum;
                                                    lastInputs.ChannelType = channelType;
                                                    lastInputs.PlateNumber = pnum4;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Other models take the computed per-unit count as is.
                                        inputsList.Add(Inputs.ShallowCopy());
                                        CascadeCondenserInputs lastInputs = inputsList.Last();
                                        lastInputs.PlateType = plateType;
                                        lastInputs.PlateCode = plateCode;
                                        lastInputs.PlateNumber = num;
                                        lastInputs.UnitConnectNumber = FanRateByUnitNum;
                                        lastInputs.ChannelType = channelType;
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
            breakFlag = false;
            // Phase two. Once this many results are collected, the whole search ends.
            int capaMaxResultNum = maxResultNum;
            int index = 0;
            int unitNum = 1;
            // The clearance caps how far a shortfall can shrink a count estimate's divisor: it
            // never drops below 0.95.
            double stPlateNumClearance = -0.05;
            int multiplier;
            int maxPlateNum;
            int nonStockPlateNum;
            //Calculation for each of the resulting plate.
            for (nonStockPlateNum = 0; nonStockPlateNum < inputsList.Count; nonStockPlateNum++)
            {
                // The copy leaves the candidate entry unchanged, so its starting plate number can
                // be restored after a channel change.
                Inputs = inputsList[nonStockPlateNum].ShallowCopy();

                switch (Inputs.HeatExchangerType)
                {
                    case PlateHeatExchangerType.BPHE:
                        chanTypes = RCQuery.GetChannelType(Inputs.compType, Inputs.PlateType, false, hexType);
                        maxPlateNum = RCQuery.getPlateInfoInt(Inputs.PlateType, hexType, "MaxPlate");
                        break;
                    case PlateHeatExchangerType.MPHE:
                        chanTypes = RCQuery.GetChannelType(Inputs.compType, Inputs.PlateType, false, hexType);
                        maxPlateNum = RCQuery.getPlateInfoInt(Inputs.PlateType, hexType, "MaxPlate");
                        break;
                    default:
                        chanTypes = null;
                        maxPlateNum = 0;
                        break;
                }

                // amStand picks the stock region: 1 for the Europe list, 0 for NAM.
                int amStand = 0;

                while (true)
                {
                    if (StandMPHE) amStand = 1;

                    if (StandMPHE_Am || StandMPHE)//只选择STD板片
                    {
                        // Stock models pick up the catalog type code and connection for the
                        // current plate count before each rating, so both reach the result.
                        Inputs.DENTypeCode = RCQuery.getStockLanvodexCode(amStand == 0 ? "NAM" : "Europe", tmpInputs.AppType.Substring(0, 1), Inputs.PlateType, isAmmonia, Inputs.PlateNumber, tmpInputs.ProfileType);
                        Inputs.stockConn = RCQuery.getStockConn(amStand == 0 ? "NAM" : "Europe", tmpInputs.AppType.Substring(0, 1), Inputs.PlateType, isAmmonia, Inputs.PlateNumber, tmpInputs.ProfileType);
                    }

                    //Calculation for rating mode.
                    if (RatingCalc())
                    {
                        // Total plates across all units; each requirement estimate below scales
                        // from this total.
                        unitNum = OutputsList[0].UnitNumber;
                        num = OutputsList[0].PlateNumber * unitNum;
                        double resultMargin = OutputsList[0].HeatExchangerMargin;
                        double resultDP = OutputsList[0].PressureDropSide1;
                        double resultChDP = OutputsList[0].ChannelPressureDrop1;
                        double resultValueCdDP = OutputsList[0].PressureDropSide2;
                        double resultVDP2 = OutputsList[0].ChannelPressureDrop2;
                        double heatTransCoeff2 = OutputsList[0].AvailableHeatTransferCoefficient;
                        double resultFouling = OutputsList[0].FoulingFactor;

                        if (resultMargin - marginForInequality < 0.0)
                        {
                            // A margin shortfall in percent shrinks the divisor, floored at 0.95.
                            // For 40 plates and margin 2 against 10: −0.08 is clamped to −0.05,
                            // and 40/0.95 = 42.1 truncates to 42, plus 1 gives 43.
                            pnum1 = (int)(num / (1 + Math.Max((resultMargin - marginForInequality) * 0.01, stPlateNumClearance))) + 1;
                            sucMargin = false;
                        }
                        else
                        {
                            pnum1 = 0;
                            sucMargin = true;
                        }

                        if (resultFouling - fouling < 0.0)
                        {
                            // The fouling shortfall is scaled by the available coefficient before
                            // the same clamp and estimate.
                            pnum4 = (int)(num / (1 + Math.Max((resultFouling - fouling) * heatTransCoeff2, stPlateNumClearance))) + 1;
                            sucFouling = false;
                        }
                        else
                        {
                            pnum4 = 0;
                            sucFouling = true;
                        }

                        // A zero total limit on side 1 disables both side 1 checks. Otherwise both
                        // the total drop and the channel drop must stay strictly below their
                        // limits.
                        if (maximumPressureDropSide1 == 0 || (resultDP < maximumPressureDropSide1 && resultChDP < maximumVelocityPressureDropSide1))
                        {
                            pnum2 = 0;
                            sucDP1 = true;
                        }
                        else
                        {
                            // Plate count scales with the square root of the drop ratio: 40 plates
                            // at 90 against a limit of 40 give 40 × 1.5 + 1 = 61. The larger of
                            // the total and channel requirements wins.
                            pnum2 = (int)(num * Math.Sqrt(resultDP / maximumPressureDropSide1)) + 1;
                            pnum3 = (int)(num * Math.Sqrt(resultChDP / maximumVelocityPressureDropSide1)) + 1;
                            pnum2 = Math.Max(pnum3, pnum2);
                            sucDP1 = false;
                        }

                        if (maximumPressureDropSide2 == 0 || (resultValueCdDP < maximumPressureDropSide2 && resultVDP2 < maximumVelocityPressureDropSide2))
                        {
                            pnum = 0;
                            sucDP2 = true;
                        }
                        else
                        {
                            pnum = (int)(num * Math.Sqrt(resultValueCdDP / maximumPressureDropSide2)) + 1;
                            pnum3 = (int)(num * Math.Sqrt(resultVDP2 / maximumVelocityPressureDropSide2)) + 1;
                            pnum = Math.Max(pnum3, pnum);
                            sucDP2 = false;
                        }

                        // Position of the current channel in this model's list, or -1 when absent.
                        index = chanTypes.IndexOf(Inputs.ChannelType);

                        bool channelSwitched = false;

                        if (sucMargin)
                        {
                            if (sucFouling)
                            {
                                if (sucDP1)
                                {
                                    if (sucDP2)
                                    {
                                        // The stored object is the one this RatingCalc created.
                                        // The next RatingCalc clears the list and adds a new
                                        // object, so the stored result is not overwritten.
                                        capaResultsList.Add(OutputsList[0]);

                                        // Both surpluses above 5 mark the result oversized, e.g.
                                        // margin 18 against 10, and a fouling surplus of 0.00004 ×
                                        // 2000 × 100 = 8.
                                        if (resultMargin - marginForInequality > maxMargin && (resultFouling - fouling) * heatTransCoeff2 * 100.0 > maxMargin)
                                        {
                                            // When the user fixed the channel or only one channel
                                            // exists, an oversized result is kept as is.
                                            if (chanTypes.Count == 1 || chanTypes.IndexOf(tmpInputs.ChannelType) >= 0)
                                            {
                                                // Below the target count, break moves on to the next
                                                // candidate; at the target, breakFlag ends the whole
                                                // search.
                                                if (capaResultsList.Count < capaMaxResultNum) break;
                                                breakFlag = true;
                                                break;
                                            }
                                            else
                                            {
                                                // Otherwise the next channel is tried with 80% of
                                                // the plates, at least 6: 40 becomes 32.
                                                if (index < chanTypes.Count - 1)
                                                {
                                                    Inputs.ChannelType = chanTypes[index + 1];
                                                    num = Math.Max(roughePlateNum, (int)(OutputsList[0].PlateNumber * 0.8));
                                                    Inputs.PlateNumber = num;
                                                }
                                                // At the last channel, the oversized result stands
                                                // and the candidate is finished.
                                                if (chanTypes.Count > 1 && index == chanTypes.Count - 1)
                                                {
                                                    if (capaResultsList.Count < capaMaxResultNum) break;
                                                    breakFlag = true;
                                                    break;
                                                }
                                                channelSwitched = true;
                                            }
                                        }
                                        else
                                        {
                                            if (capaResultsList.Count < capaMaxResultNum) break;
                                            breakFlag = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Unless the channel was just switched, the next plate count is the
                        // largest requirement; passed checks contribute 0, so failed checks
                        // decide.
                        if (!channelSwitched)
                        {
                            num = Math.Max(Math.Max(pnum1, pnum4), Math.Max(pnum2, pnum));

                            if (num > maxPlateNum)
                            {
                                // Over the frame limit, a free channel choice with margin and
                                // fouling needs that still fit switches to the next channel and
                                // restarts from the candidate's count. Otherwise plates are spread
                                // over more units, and the candidate is dropped if that exceeds
                                // maxParallelNum.
                                if (Math.Max(pnum1, pnum4) < maxPlateNum && chanTypes.IndexOf(tmpInputs.ChannelType) < 0 && index < chanTypes.Count - 1)
                                {
                                    Inputs.ChannelType = chanTypes[index + 1];
                                    Inputs.PlateNumber = inputsList[nonStockPlateNum].PlateNumber;
                                }
                                else
                                {
                                    // 130 plates with a 60-plate maximum give 3 units of 130/3 =
                                    // 43 + 1 = 44 plates.
                                    unitNum = num / maxPlateNum + (num % maxPlateNum > 0 ? 1 : 0);
                                    if (unitNum > maxParallelNum) break;
                                    Inputs.UnitConnectNumber = unitNum;
                                    Inputs.PlateNumber = num / unitNum + (num % unitNum > 0 ? 1 : 0);
                                }
                            }
                            else
                            {
                                // With the count fitting in one frame, the total is redistributed
                                // over the current unit count using ceiling division.
                                Inputs.PlateNumber = num / Inputs.UnitConnectNumber + (num % Inputs.UnitConnectNumber > 0 ? 1 : 0);
                            }
                        }

                        // Standard Europe models snap the new count to stock. Without a match,
                        // units rise until a per-unit share matches a stock count, and exceeding
                        // the unit limit drops the candidate.
                        if (StandMPHE && Inputs.HeatExchangerType == PlateHeatExchangerType.MPHE)
                        {
                            pnum2 = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, Inputs.PlateNumber, StockPlateList_Eu, isAmmonia);

                            if (pnum2 > 0)
                            {
                                Inputs.PlateNumber = pnum2;
                            }
                            else
                            {
                                num = Inputs.PlateNumber * Inputs.UnitConnectNumber;
                                do
                                {
                                    Inputs.UnitConnectNumber += 1;
                                    if (Inputs.UnitConnectNumber > maxParallelNum)
                                        break;

                                    pnum2 = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, num / Inputs.UnitConnectNumber, StockPlateList_Eu, isAmmonia);
                                    if (pnum2 > 0)
                                        break;
                                }
                                while (true);

                                if (Inputs.UnitConnectNumber <= maxParallelNum)
                                    Inputs.PlateNumber = pnum2;
                            }

                            if (Inputs.UnitConnectNumber > maxParallelNum)
                                break;
                        }

                        // Same stock snapping for the NAM family against the NAM list.
                        if (StandMPHE_Am && Inputs.HeatExchangerType == PlateHeatExchangerType.MPHE)
                        {
                            pnum4 = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, Inputs.PlateNumber, StockPlateList_Am, isAmmonia);

                            if (pnum4 > 0)
                            {
                                Inputs.PlateNumber = pnum4;
                            }
                            else
                            {
                                num = Inputs.PlateNumber * Inputs.UnitConnectNumber;
                                do
                                {
                                    Inputs.UnitConnectNumber += 1;
                                    if (Inputs.UnitConnectNumber > maxParallelNum)
                                        break;

                                    pnum4 = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, num / Inputs.UnitConnectNumber, StockPlateList_Am, isAmmonia);
                                    if (pnum4 > 0)
                                        break;
                                }
                                while (true);

                                if (Inputs.UnitConnectNumber <= maxParallelNum)
                                    Inputs.PlateNumber = pnum4;
                            }

                            if (Inputs.UnitConnectNumber > maxParallelNum)
                                break;
                        }
                    }
                    else
                    {
                        // A failed rating that still reports a positive area drops the candidate.
                        // Otherwise 2 plates are added and the rating is retried, splitting over
                        // units past the frame limit.
                        if (OutputsList[0].HeatExchangerArea > 0.0)
                        {
                            break;
                        }
                        else
                        {
                            Inputs.PlateNumber = Inputs.PlateNumber + 2;
                            unitNum = Inputs.UnitConnectNumber;

                            if (Inputs.PlateNumber > maxPlateNum)
                            {
                                // 62 plates on 1 unit with a 60-plate maximum give 62/60 = 1, plus
                                // 1 for the remainder, so 2 units; the plate number becomes 62 × 1
                                // / 2 = 31.
                                multiplier = Inputs.PlateNumber * unitNum / maxPlateNum + (Inputs.PlateNumber % maxPlateNum > 0 ? 1 : 0);

                                if (multiplier > maxParallelNum)
                                {
                                    break;
                                }
                                else
                                {
                                    Inputs.UnitConnectNumber = multiplier;
                                    Inputs.PlateNumber = Inputs.PlateNumber * unitNum / multiplier;
                                }
                            }
                        }
                        // Rate again with the enlarged count.
                        continue;
                    }
                }

                if (breakFlag)
                {
                    //如果输出的方案大于需求的个数，则停止循环。
                    break;
                }
            }

            // Phase three. Intermediate ratings are discarded; only collected results are
            // returned.
            OutputsList.Clear();

            bool iflag = true;
            // Restores the caller's Inputs object, since the search changed only copies.
            Inputs = tmpInputs;
            //Sorting
            if (capaResultsList.Count > 0)
            {
                // OutputsList and capaResultsList hold the same result objects, so cost updates
                // through either list show in both.
                OutputsList.AddRange(capaResultsList);
                // Costs are computed only for two or more results; a single result keeps its
                // default TotalCost.
                if (capaResultsList.Count > 1)
                {
                    double currencyValue = 0.0, currencyValue_Am = 0.0;
                    int n, intLen, i;
                    string quotationName;

                    for (i = 0; i < capaResultsList.Count; i++)
                    {
                        quotationName = "";

                        // The catalog type for pricing comes from the PlateType text: names
                        // containing "B3" are looked up as BPHE, all others as MPHE.
                        if (capaResultsList[i].PlateType.Contains("B3"))
                        {
                            hexType = "BPHE";
                        }
                        else
                        {
                            hexType = "MPHE";
                        }
                        quotationName = RCQuery.getPlateInfoString(capaResultsList[i].PlateType, hexType, "QuotationName");
                        intLen = quotationName.Length;
                        n = OutputsList[i].PlateNumber;

                        // rcPriceCalc fills both price values for the per-unit plate count. Fluid
                        // names containing R410A or R32 use the second value, and each cost is
                        // unit price times unit count.
                        HeatExchangerSolver.rcPriceCalc(quotationName, ref n, ref currencyValue, ref currencyValue_Am, intLen);

                        if (OutputsList[i].Side1FluidName.Contains("R410A") || OutputsList[i].Side1FluidName.Contains("R32") || OutputsList[i].Side2FluidName.Contains("R410A") || OutputsList[i].Side2FluidName.Contains("R32"))
                        {
                            OutputsList[i].TotalCost = currencyValue_Am * OutputsList[i].UnitNumber;
                        }
                        else
                        {
                            OutputsList[i].TotalCost = currencyValue * OutputsList[i].UnitNumber;
                        }
                    }

                    // heatTransCoeff2 is reused here to hold the lowest TotalCost.
                    double heatTransCoeff2 = OutputsList[0].TotalCost;
                    for (i = 1; i < capaResultsList.Count; i++)
                    {
                        if (heatTransCoeff2 > OutputsList[i].TotalCost) heatTransCoeff2 = OutputsList[i].TotalCost;
                    }
                    for (i = 0; i < capaResultsList.Count; i++)
                    {
                        // Costs become percentages of the cheapest: 500 and 600 become 100 and
                        // 120. A zero lowest cost gives infinity or NaN.
                        OutputsList[i].TotalCost = OutputsList[i].TotalCost / heatTransCoeff2 * 100.0;
                    }
                }

                // The final order comes from MarginAscendCascadeCondenserClass's comparison.
                IComparer<CascadeCondenserResults> DescendCompare = new MarginAscendCascadeCondenserClass();
                OutputsList.Sort(DescendCompare);
            }
            else
            {
                // With no collected result, a single failure entry is left and the method returns
                // false.
                OutputsList.Add(new CascadeCondenserResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
                iflag = false;
            }

            return iflag;
        }
    }
}
