/*
 * Rates and sizes a plate condenser on top of an external solver and catalogue queries. RatingCalc
 * rates the exchanger described by Inputs and puts its result at OutputsList[0]; PerformanceCalc
 * and DesignCalc call it repeatedly and read OutputsList[0] straight after each call.
 * PerformanceCalc bisects the condensing temperature until the margin, net of the fouling
 * allowance, is close to zero, and leaves the last trial temperature in Inputs. DesignCalc derives
 * candidate plate types, plate counts, channel types and unit counts, then re-rates and resizes
 * each one until it meets the margin, fouling and pressure-drop limits; it then prices and sorts
 * the passing results. Inputs is shared mutable state: RatingCalc may rewrite PlateNumber,
 * PerformanceCalc rewrites RefTempCond and can rewrite BriTempOut, and DesignCalc swaps in copies
 * before restoring the caller's object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CalculationLibrary
{
    public class Condenser
    {
        /// <summary>
        /// The Inputs setter and DesignCalc replace this reference outright, so code that kept an
        /// earlier reference does not see the object used by later calculations.
        /// </summary>
        private CondenserInputs _Inputs;
        /// <summary>
        /// RatingCalc clears this list before each rating and adds new result objects, so result
        /// objects taken from it earlier stay intact after later ratings.
        /// </summary>
        private List<CondenserResults> _OutputsList;

        /// <summary>
        /// Starts with a new CondenserInputs and an empty results list; callers fill or replace
        /// Inputs before running a calculation.
        /// </summary>
        public Condenser()
        {
            _Inputs = new CondenserInputs();
            _OutputsList = new List<CondenserResults>();
        }

        public CondenserInputs Inputs
        {
            get
            {
                return _Inputs;
            }
            set
            {
                _Inputs = value;
            }
        }

        public List<CondenserResults> OutputsList
        {
            get
            {
                return _OutputsList;
            }
            set
            {
                _OutputsList = value;
            }
        }
        /// <summary>
        /// Returns false when the solver throws or reports a NaN margin, and in both cases
        /// OutputsList[0] carries the failure message. Exceptions raised before the try block, such
        /// as from null strings or the brine property call, reach the caller.
        /// </summary>
        public bool RatingCalc()
        {
            bool success = true;
            string Side1Fluid;
            string Side2Fluid;
            string Plate;
            string Channel;
            int Side1FluidLength;
            int Side2FluidLength;
            int PlateLength;
            int ChannelLength;
            double Side2Conc;
            double xOut;
            double xIn, Tsat, Tsh, Tsc, Load, TCond, TBriOut;
            // These solver outputs start at zero and are set only through the ref arguments below.
            double Channel1MassFlow = 0, Channel2MassFlow = 0, TBubble = 0, PressDrop1 = 0, PressDrop2 = 0, Aava = 0, Margin = 0, MTD = 0, U2 = 0, Qavail = 0;
            double PressDrop_Port1 = 0, PressDrop_Port2 = 0, GammaRefin = 0, GammaPort1 = 0, GammaPort2 = 0, GammaChannel1 = 0, GammaChannel2 = 0, Re2 = 0, h_l = 0, h_ol = 0;
            double TWall1 = 0, TWall2 = 0, TRefer1 = 0, TRefer2 = 0;
            double ReferRho_l1 = 0, ReferRho_v1 = 0, ReferRho2 = 0, ReferVisc_l1 = 0, ReferVisc_v1 = 0, ReferVisc2 = 0;
            double ReferLambda_l1 = 0, ReferLambda_v1 = 0, ReferLambda2 = 0, ReferCP_l1 = 0, ReferCP_v1 = 0, ReferCP2 = 0;
            double LatenHeat = 0, PressDrop_RefDis = 0;

            // Pass numbers start at 1 and go to the solver by ref, so the result reports whatever
            // the solver leaves in them.
            int Side1PassNumber = 1;
            int Side2PassNumber = 1;
            int UnitNumber1 = 1;
            int UnitNumber2 = 1;

            // A parallel connection puts the unit count in UnitNumber2 and any other connection
            // puts it in UnitNumber1; the other one stays 1. Example: 3 units in parallel give
            // UnitNumber1 = 1 and UnitNumber2 = 3.
            if (Inputs.UnitConnection == UnitConnectionType.Parallel)
            {
                UnitNumber2 = Inputs.UnitConnectNumber;
            }
            else
            {
                UnitNumber1 = Inputs.UnitConnectNumber;
            }

            // Each string goes to the solver together with its length; a null name throws here,
            // outside the try block.
            Plate = Inputs.PlateCode;
            PlateLength = Plate.Length;
            Channel = Inputs.ChannelType;
            ChannelLength = Channel.Length;
            Side1Fluid = Inputs.Side1FluidName;
            Side2Fluid = Inputs.Side2FluidName;
            Side1FluidLength = Side1Fluid.Length;
            Side2FluidLength = Side2Fluid.Length;
            Side2Conc = Inputs.Side2FluidConc;
            xIn = Inputs.RefXqIn;
            xOut = Inputs.RefXqOut;
            Tsh = Inputs.RefTempIn;
            Tsat = Inputs.RefTempCond;
            Tsc = Inputs.RefSCOut;
            Load = Inputs.HeatExchangerLoad;
            TCond = Inputs.BriTempIn;
            TBriOut = Inputs.BriTempOut;


            // The solver takes the flow arrangement as an int flag: 1 for co-current, 0 otherwise.
            int CoCon = 0;
            if (Inputs.CoCurrent == true) CoCon = 1;
            // A single-pass request with an odd plate count is rounded up to the next even count,
            // so 31 becomes 32. The non-short-circuit & evaluates both tests in every case.
            int NoPlate = (Inputs.PassNumber1 == 1) & (Inputs.PlateNumber % 2 > 0) ? Inputs.PlateNumber + 1 : Inputs.PlateNumber;
            // Plate codes that start with B3 and contain D are rounded up to the form 4k + 2. For
            // 32: n1 = 31, n2 = 15, n3 = 8, giving 34; 30 stays 30. The new count is written back
            // to Inputs.PlateNumber. A plate code shorter than two characters throws here.
            if (Plate.Substring(0, 2) == "B3" && Plate.Contains("D"))
            {
                int n1 = NoPlate - 1;
                int n2 = n1 / 2;
                int n3 = n2 / 2 + n2 % 2;
                NoPlate = n3 * 2 * 2 + 1 + 1;
                Inputs.PlateNumber = NoPlate;
            }

            // This brine property is evaluated at the inlet temperature and Side2FluidPress; later
            // it is multiplied by the side-2 mass flow to give a volumetric flow when none was
            // supplied.
            double Density2Inlet = 0;
            double SpentPress = Inputs.Side2FluidPress;
            Density2Inlet = PropertiesBrine.SpecificVolume(Side2Fluid, ref Side2Conc, ref TCond, ref SpentPress, Side2FluidLength);

            // Old results are dropped so the new result lands at index 0, where PerformanceCalc
            // and DesignCalc read it right after calling this method.
            OutputsList.Clear();
            try
            {
                // All numeric values pass by ref, so xIn, xOut, Tsh, Load, NoPlate and the others
                // may come back changed. The result below reports the values held after this call,
                // not the requested ones.
                HeatExchangerSolver.CondenserRatingCalc(Side1Fluid, Side2Fluid, ref Side2Conc, ref UnitNumber1, ref UnitNumber2, ref Side1PassNumber, ref Side2PassNumber,
                    Plate, Channel, ref xIn, ref xOut, ref Tsh, ref Tsat, ref Tsc, ref Load, ref TCond, ref TBriOut, ref CoCon, ref NoPlate,
                    ref Channel1MassFlow, ref Channel2MassFlow, ref TBubble, ref PressDrop1, ref PressDrop2, ref Aava, ref Margin, ref MTD, ref U2, ref Qavail,
                    ref PressDrop_Port1, ref PressDrop_Port2, ref GammaRefin, ref GammaPort1, ref GammaPort2, ref GammaChannel1, ref GammaChannel2, ref Re2,
                    ref h_l, ref h_ol, ref TWall1, ref TWall2, ref TRefer1, ref TRefer2, ref ReferRho_l1, ref ReferRho_v1, ref ReferRho2,
                    ref ReferVisc_l1, ref ReferVisc_v1, ref ReferVisc2, ref ReferLambda_l1, ref ReferLambda_v1, ref ReferLambda2,
                    ref ReferCP_l1, ref ReferCP_v1, ref ReferCP2, ref LatenHeat, ref PressDrop_RefDis, Side1FluidLength, Side2FluidLength, PlateLength,
                    ChannelLength);
                OutputsList.Add(new CondenserResults());

                OutputsList[0].IsFluid2Liquid = true; // Assume that Fluid2 is liquid phase

                // A NaN margin is the solver's failure signal when it does not throw. The result
                // gets Error status and an empty plate type, so callers can tell it apart from a
                // real selection.
                if (double.IsNaN(Margin))
                {
                    success = false;
                    OutputsList[0].Status = SelectionStatus.Error;
                    OutputsList[0].PlateType = "";
                    OutputsList[0].Message = "Solver failed to find the solution.";
                }
                else
                {
                    //Check if plate number is over than maximum no.
                    if (Inputs.CalcMode != CalculationMode.RatingMode && Inputs.PlateNumber > Inputs.PNumberMax)
                    {
                        // This is only flagged as a warning: success stays true and the rest of
                        // the result is still filled in.
                        OutputsList[0].Status = SelectionStatus.Warning;
                    }

                    // Stock identifiers that DesignCalc sets on Inputs before rating pass straight
                    // through to the result.
                    OutputsList[0].DENTypeCode = Inputs.DENTypeCode;
                    OutputsList[0].isHighPressFluid = Inputs.isHighPressFluid;
                    OutputsList[0].stockConn = Inputs.stockConn;

                    OutputsList[0].PlateType = Inputs.PlateType;
                    OutputsList[0].Side1FluidName = Inputs.Side1FluidName;
                    OutputsList[0].Side2FluidName = Inputs.Side2FluidName;
                    // NoPlate reflects the rounding above and any value the solver returned
                    // through ref.
                    OutputsList[0].PlateNumber = NoPlate;
                    OutputsList[0].ChannelType = Channel;
                    OutputsList[0].UnitConnection = Inputs.UnitConnection;
                    OutputsList[0].UnitNumber = Inputs.UnitConnectNumber;
                    OutputsList[0].Side1PassNumber = Side1PassNumber;
                    OutputsList[0].Side2PassNumber = Side2PassNumber;
                    OutputsList[0].HeatExchangerMargin = Margin;
                    OutputsList[0].HeatExchangerArea = Aava;
                    OutputsList[0].RequiredHeatTransferCoefficient = U2;
                    OutputsList[0].AvailableHeatTransferCoefficient = Qavail;
                    OutputsList[0].PressureDropSide1 = PressDrop1;
                    OutputsList[0].PressureDropSide2 = PressDrop2;
                    // This is the difference between the reciprocal of required U with the
                    // requested margin added and the reciprocal of available U. Example: U2 2000,
                    // margin 10 and Qavail 2500 give 1/2200 − 1/2500 ≈ 0.0000545.
                    OutputsList[0].FoulingFactor = 1.0 / (U2 * (1.0 + Inputs.HeatExchangerMargin * 0.01)) - 1.0 / Qavail;
                    OutputsList[0].InletTempSide1 = Tsh;
                    // Qualities are clamped to the range 0 to 1 for reporting: an inlet quality of
                    // 1.05 is shown as 1, and an outlet quality of −0.1 is shown as 0.
                    OutputsList[0].XqIn = xIn > 1.0 ? 1.0 : xIn;
                    OutputsList[0].InletTempSide2 = TCond;
                    OutputsList[0].TempBubbleCond = TBubble;
                    OutputsList[0].TempDewCond = Tsat;
                    // The dew temperature Tsat is converted to the condensing pressure, using
                    // option value 2, the same value PerformanceCalc passes to this property call.
                    int ip = 2;
                    OutputsList[0].PCond = PropertiesRef.SaturationPressureT(Side1Fluid, ref Tsat, ref ip, Side1Fluid.Length);
                    OutputsList[0].XqOut = xOut < 0 ? 0 : xOut;
                    OutputsList[0].dTsc = Tsc;
                    // The refrigerant outlet temperature is the bubble temperature minus the
                    // subcooling: TBubble 40 with Tsc 3 gives 37.
                    OutputsList[0].OutletTempSide1 = TBubble - Tsc;
                    OutputsList[0].OutletTempSide2 = TBriOut;

                    // A supplied mass flow that is positive and finite is echoed back; otherwise
                    // the solver's channel mass flow is reported.
                    if (Inputs.Side1MassFlow > 0 && !double.IsInfinity(Inputs.Side1MassFlow))
                    {
                        OutputsList[0].MassFlowSide1 = Inputs.Side1MassFlow;
                    }
                    else
                    {
                        OutputsList[0].MassFlowSide1 = Channel1MassFlow;
                    }

                    // Side-1 volumetric flow is reported only when it was supplied; unlike side 2,
                    // it has no derived fallback.
                    if (Inputs.Side1VolumetricFlow > 0)
                    {
                        OutputsList[0].VolumetricFlowSide1 = Inputs.Side1VolumetricFlow;
                    }

                    if (Inputs.Side2MassFlow > 0 && !double.IsInfinity(Inputs.Side2MassFlow))
                    {
                        OutputsList[0].MassFlowSide2 = Inputs.Side2MassFlow;
                    }
                    else
                    {
                        OutputsList[0].MassFlowSide2 = Channel2MassFlow;
                    }

                    if (Inputs.Side2VolumetricFlow > 0)
                    {
                        OutputsList[0].VolumetricFlowSide2 = Inputs.Side2VolumetricFlow;
                    }
                    else
                    {
                        // Derived as the side-2 mass flow multiplied by the inlet property value
                        // computed before the solver call.
                        OutputsList[0].VolumetricFlowSide2 = OutputsList[0].MassFlowSide2 * Density2Inlet;
                    }

                    OutputsList[0].HeatExchangerLoad = Load;
                    // Heat flux is load divided by available area; a zero area from the solver
                    // makes it infinite or NaN.
                    OutputsList[0].HeatFlux = Load / Aava;
                    // Plate codes starting with M get a warning when heat flux is above 20000; as
                    // with the plate-count warning, success stays true.
                    if (Inputs.PlateCode.Substring(0, 1) == "M" & OutputsList[0].HeatFlux > 20000) OutputsList[0].Status = SelectionStatus.Warning;
                    OutputsList[0].MTD = MTD;
                    OutputsList[0].ConnectionPressureDrop1 = PressDrop_Port1;
                    OutputsList[0].ConnectionPressureDrop2 = PressDrop_Port2;
                    OutputsList[0].dpRefdis = PressDrop_RefDis;
                    // Channel drop is what remains after subtracting the port drop and, on side 1
                    // only, the distributor drop. Example: 50 total, 8 port and 2 distributor give
                    // 40.
                    OutputsList[0].ChannelPressureDrop1 = OutputsList[0].PressureDropSide1 - OutputsList[0].ConnectionPressureDrop1 - PressDrop_RefDis;
                    OutputsList[0].ChannelPressureDrop2 = OutputsList[0].PressureDropSide2 - OutputsList[0].ConnectionPressureDrop2;
                    OutputsList[0].PortRefinVelocity = GammaRefin;
                    OutputsList[0].PortVelocity1 = GammaPort1;
                    OutputsList[0].PortVelocity2 = GammaPort2;
                    OutputsList[0].ChannelVelocity1 = GammaChannel1;
                    OutputsList[0].ChannelVelocity2 = GammaChannel2;
                    // Re1 is always reported as 0; only the side-2 Reynolds number comes from the
                    // solver.
                    OutputsList[0].Re1 = 0;
                    OutputsList[0].Re2 = Re2;
                    OutputsList[0].FilmHTC1 = h_l;
                    OutputsList[0].FilmHTC2 = h_ol;
                    OutputsList[0].WallTempAve1 = TWall1;
                    OutputsList[0].WallTempAve2 = TWall2;
                    OutputsList[0].ReferTemp1 = TRefer1;
                    OutputsList[0].ReferTemp2 = TRefer2;
                    OutputsList[0].VaporViscosity1 = ReferVisc_v1;
                    OutputsList[0].LiquidViscosity1 = ReferVisc_l1;
                    OutputsList[0].VaporDensity1 = ReferRho_v1;
                    OutputsList[0].LiquidDensity1 = ReferRho_l1;
                    OutputsList[0].VaporHeatCapacity1 = ReferCP_v1;
                    OutputsList[0].LiquidHeatCapacity1 = ReferCP_l1;
                    OutputsList[0].VaporThermalConductivity1 = ReferLambda_v1;
                    OutputsList[0].LiquidThermalConductivity1 = ReferLambda_l1;
                    if (OutputsList[0].IsFluid2Liquid)
                    {
                        OutputsList[0].LiquidViscosity2 = ReferVisc2;
                        OutputsList[0].LiquidDensity2 = ReferRho2;
                        OutputsList[0].LiquidHeatCapacity2 = ReferCP2;
                        OutputsList[0].LiquidThermalConductivity2 = ReferLambda2;
                    }
                    else
                    {
                        OutputsList[0].VaporViscosity2 = ReferVisc2;
                        OutputsList[0].VaporDensity2 = ReferRho2;
                        OutputsList[0].VaporHeatCapacity2 = ReferCP2;
                        OutputsList[0].VaporThermalConductivity2 = ReferLambda2;
                    }
                    OutputsList[0].LatenHeat1 = LatenHeat;
                }
            }
            catch
            {
                // Any exception from the solver or from building the result lands here. A new
                // result is appended, but the message goes to index 0, which is that new result
                // only when the exception came before the first Add. No Status is set here, unlike
                // the NaN path.
                success = false;
                OutputsList.Add(new CondenserResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
            }
            return success;
        }

        /// <summary>
        /// Searches for the condensing temperature whose rating gives a margin, net of the fouling
        /// allowance, within 0.0001 of zero, by bisection between lower bound Tb and upper bound
        /// Tc. Returns false only when a rating fails. Hitting 30 iterations still returns true,
        /// with a message added.
        /// </summary>
        public bool PerformanceCalc()
        {
            double Side2Conc = Inputs.Side2FluidConc;
            double TCond = Inputs.BriTempIn;
            double Tsat, Tb = 0, Tc;
            double MarginTolerance = 0.0001;
            double Delta = 0;
            double DeltaP;
            int Iteration = 0;
            int iterationMax = 30;
            double Side2Density = 0;
            double Side2SpecificHeat;
            double tb, tc, Delta1;
            double BriTempDeltaTolerance = 1.0E-3;
            // TCondLast starts at the brine outlet temperature and then holds the previous trial
            // temperature. It is used to detect a stalled bisection and as the point to fall back
            // toward when a trial is out of range.
            double TCondLast = Inputs.BriTempOut;
            string Side1Fluid = Inputs.Side1FluidName;
            int Side1FluidLength = Inputs.Side1FluidName.Length;
            // The search ceiling is the saturation temperature at 95% of the critical pressure.
            // Trials whose pressure is above this limit are pulled back in the loop below.
            double pcrit = PropertiesRef.CriticalPressure(Side1Fluid, Side1FluidLength) * 0.95;
            int iopt = 2;
            double Tcrit = PropertiesRef.SaturationTemperatureP(Side1Fluid, ref pcrit, ref iopt, Side1FluidLength);

            // When the inlet quality is above 1, the upper bound is set 0.1 below the refrigerant
            // inlet temperature; otherwise the near-critical temperature is used.
            if(Inputs.RefXqIn > 1)
            {
                Tc = Inputs.RefTempIn - 0.1;
            }
            else
            {
                Tc = Tcrit;
            }

            // Counter-current flow uses the larger of brine outlet and brine inlet plus
            // subcooling, minus 1, as the lower bound. Co-current flow uses brine outlet plus
            // subcooling. Example, counter-current: outlet 35, inlet 30, subcooling 3 give max(35,
            // 33) − 1 = 34. Modes other than 0 and 1 leave Tb at 0.
            switch(Inputs.PerformanceMode)
            {
                case 0:
                    if (Inputs.CoCurrent == false)
                    {
                        Tb = Math.Max(Inputs.BriTempOut, Inputs.BriTempIn + Inputs.RefSCOut) - 1.0;
                    }
                    else
                    {
                        Tb = Inputs.BriTempOut + Inputs.RefSCOut;
                    }
                    break;
                case 1: // calc of Waterside outlet temp. from cond. heat load and waterside mass flow
                    // The brine outlet temperature comes from a fixed-point iteration on specific
                    // heat: tb = TCond + Load / (m · cp), with cp re-evaluated at the mean of the
                    // inlet temperature and tb until two successive values differ by at most
                    // 0.001. Example: inlet 30, load 10000, flow 0.5 and cp 4180 give tb ≈ 34.78,
                    // and cp is then re-evaluated at about 32.39.
                    Side2SpecificHeat = PropertiesBrine.SpecificHeat(Inputs.Side2FluidName, ref Side2Conc, ref Side2Density, ref TCond, Inputs.Side2FluidName.Length);
                    tb = TCond + Inputs.HeatExchangerLoad / (Inputs.Side2MassFlow * Side2SpecificHeat);
                    tc = 0.5 * (TCond + tb);
                    Delta1 = Side2SpecificHeat;
                    Side2SpecificHeat = PropertiesBrine.SpecificHeat(Inputs.Side2FluidName, ref Side2Conc, ref Side2Density, ref tc, Inputs.Side2FluidName.Length);
                    while (Math.Abs(Side2SpecificHeat - Delta1) > BriTempDeltaTolerance)
                    {
                        tb = TCond + Inputs.HeatExchangerLoad / (Inputs.Side2MassFlow * Side2SpecificHeat);
                        tc = 0.5 * (TCond + tb);
                        Delta1 = Side2SpecificHeat;
                        Side2SpecificHeat = PropertiesBrine.SpecificHeat(Inputs.Side2FluidName, ref Side2Conc, ref Side2Density, ref tc, Inputs.Side2FluidName.Length);
                    }
                    // The computed outlet temperature overwrites the caller's Inputs.BriTempOut
                    // and is not restored; the lower bound and every later rating use it.
                    Inputs.BriTempOut = tb;
                    if (Inputs.CoCurrent == false)
                    {
                        Tb = Math.Max(Inputs.BriTempOut, Inputs.BriTempIn + Inputs.RefSCOut) - 1.0;
                    }
                    else
                    {
                        Tb = Inputs.BriTempOut + Inputs.RefSCOut;
                    }
                    break;
            }

            // Each pass tries the midpoint of Tb and Tc, keeps it within the pressure limits,
            // rates it, and moves one bound to it.
            do
            {
                bool iterationFlag = true;


                switch (Inputs.PerformanceMode)
                {
                    case 0: // BriTempOut -> CondTemp
                    case 1: // BriTempIn -> BriTempOut -> CondTemp
                        Inputs.RefTempCond = 0.5 * (Tc + Tb);
                        // The bisection has stalled when the new midpoint matches the previous
                        // trial to three decimals. It stops then only if the last Delta was
                        // positive, so a stall after a negative Delta keeps iterating.
                        if((Inputs.RefTempCond).ToString("F3") == TCondLast.ToString("F3"))
                        {
                            iterationFlag = false;
                        }
                        break;
                }
                if (iterationFlag == false)
                {
                    if(Delta > 0)
                    {
                        break;
                    }
                }

                // The reference pressure is the saturation pressure at the brine temperature on
                // the refrigerant outlet side plus subcooling: brine outlet for co-current flow,
                // brine inlet otherwise.
                Tsat = Inputs.CoCurrent == true ? Inputs.BriTempOut + Inputs.RefSCOut : Inputs.BriTempIn + Inputs.RefSCOut;
                iopt = 1;
                double PBudle = PropertiesRef.SaturationPressureT(Side1Fluid, ref Tsat, ref iopt, Side1FluidLength);

                iopt = 2;
                double PFluid;
                // tempT keeps the previous trial so that an out-of-range trial can be halved back
                // toward it.
                double tempT = TCondLast;
                TCondLast = Inputs.RefTempCond;
                PFluid = PropertiesRef.SaturationPressureT(Side1Fluid, ref TCondLast, ref iopt, Side1FluidLength);
                DeltaP = PFluid - PBudle;
                // While the trial pressure is below the reference pressure or above 95% of
                // critical, the trial moves halfway back toward the previous one, and
                // Inputs.RefTempCond follows it. Example: previous 40 and trial 50 give 45, then
                // 42.5.
                while (DeltaP < 0 || PFluid > pcrit)
                {
                    TCondLast = (TCondLast + tempT) / 2.0;
                    PFluid = PropertiesRef.SaturationPressureT(Side1Fluid, ref TCondLast, ref iopt, Side1FluidLength);
                    DeltaP = PFluid - PBudle;
                    Inputs.RefTempCond = TCondLast;
                }
                // The loop above ends only when DeltaP is not negative, so the else branch covers
                // only a DeltaP of exactly zero or NaN.
                if (DeltaP > 0)
                {
                    OutputsList.Clear();
                    if (RatingCalc() == false) return false;
                    // Delta is the margin as a fraction minus fouling times available U. Example:
                    // margin 10% with fouling 0.00002 and U 3000 gives 0.10 − 0.06 = 0.04. A
                    // positive Delta lowers the upper bound to the trial temperature; a negative
                    // Delta raises the lower bound.
                    Delta = OutputsList[0].HeatExchangerMargin * 0.01 - Inputs.HeatExchangerFouling * OutputsList[0].AvailableHeatTransferCoefficient;
                    switch (Inputs.PerformanceMode)
                    {
                        case 0:
                        case 1:
                            Iteration += 1;
                            if (Delta > MarginTolerance)
                            {
                                Tc = Inputs.RefTempCond;
                            }
                            else if (Delta < -MarginTolerance)
                            {
                                Tb = Inputs.RefTempCond;
                            }
                            break;
                    }
                }
                else // Delta is less than 0 thus this case is warning mode. 
                {
                    // This branch writes to OutputsList[0], so it relies on a result left by an
                    // earlier pass. Setting Delta to 0 ends the loop.
                    Delta = 0.0;
                    OutputsList[0].Status = SelectionStatus.Warning;
                }
            } while (Math.Abs(Delta) > MarginTolerance & Iteration < iterationMax);

            // The loop ended either within tolerance or after 30 ratings; the second case only
            // adds this message.
            if (Iteration == iterationMax)
            {
                OutputsList[0].Message = "Exceeding max numbers of iteration.";
            }
            return true;
        }

        /// <summary>
        /// Selects condenser designs that meet the minimum margin, the fouling allowance and both
        /// pressure-drop limits. Phase one builds one candidate input set per usable plate type;
        /// phase two rates and resizes each candidate. Returns false when nothing passes, or when
        /// the last plate type needs more than Conn1 units and no candidate exists yet.
        /// </summary>
        public bool DesignCalc(int maxResultNum)
        {
            RCListQuery querylib = new RCListQuery();
            List<string> myConnList = null;
            List<CondenserInputs> CondInputsList = new List<CondenserInputs> { };
            List<CondenserResults> mycondresults = new List<CondenserResults> { };
            // Inputs_org keeps the caller's object. Phase two assigns copies to Inputs, and this
            // reference is put back before a normal return.
            CondenserInputs Inputs_org = Inputs;
            List<string> PlateListBPHE = querylib.getPlateList(Inputs_org.AppType, "Condenser", Inputs.isTransfer, "BPHE", false, Inputs_org.maxOpressFluid);
            List<string> PlateListMPHE = querylib.getPlateList(Inputs_org.AppType, Inputs_org.ProfileType, Inputs.isTransfer, "MPHE", false, Inputs_org.maxOpressFluid);
            // Stock lists are selected by region, by the first character of AppType and by profile
            // type; AppType must not be empty.
            List<string> myStockList = querylib.getStockList("Europe", Inputs_org.AppType.Substring(0, 1), Inputs_org.ProfileType);
            List<string> myStockList_NAM = querylib.getStockList("NAM", Inputs_org.AppType.Substring(0, 1), Inputs_org.ProfileType);
            bool StockFlag = false;
            bool enableNamStock = false;
            // Exact fluid names in this array set containsCPclaim, which is passed to every stock
            // lookup. Pricing later uses a substring test instead.
            string[] cpFluids = { "R410A.mix", "R32" };
            bool containsCPclaim = cpFluids.Contains(Inputs.Side1FluidName) || cpFluids.Contains(Inputs.Side2FluidName);
            // Conn1 is the largest number of units a design may be split into; any count above it
            // discards the candidate.
            int Conn1 = Inputs.UnitConnectNumber;
            // p0 is a fixed divisor in the load-based plate estimate. tci is the absolute gap
            // between mean brine temperature and condensing temperature; a zero gap skips every
            // plate type.
            double p0 = 4.0E+3;
            string Side1Fluid = Inputs.Side1FluidName;
            int Side1Length = Side1Fluid.Length;
            string Side2Fluid = Inputs.Side2FluidName;
            int Side2Length = Side2Fluid.Length;
            double side2conc = Inputs.Side2FluidConc;
            // Side2FluidPress is carried in this variable into the side-2 pressure-drop estimate.
            double DeltatBudle = Inputs.Side2FluidPress;

            string PlateType = "N";
            string Channel = "H";
            string Brandname = "";
            string PlatePara = "";
            int PlateLength = 0;
            int PassNumber = 1;
            int FluidOpt = 1;
            double RefTempCond = Inputs.RefTempCond;
            double BriTempAve = 0.5 * (Inputs.BriTempIn + Inputs.BriTempOut);
            double FlowRateUnit = Inputs.Side1MassFlow;
            double FlowRateUnit2 = Inputs.Side2MassFlow;
            double Plate_Area;
            double height;
            double width;
            int NoPlate;
            int max_nP_nPR = 0;
            int plateMax;
            // Six plates is the floor for the load-based estimate, for the MPHE brine average and
            // for the reduced count used when changing channel type.
            int MinPlate = 6;
            double tci = Math.Abs(BriTempAve - RefTempCond);
            CondenserInputs Inputs_save;
            double MinimumMargin = Inputs.HeatExchangerMargin;
            double MaxDPRef = Inputs.RefPressDropMax;
            double MaxDPRefCh = Inputs.RefPressDropChannelMax;
            double MaxDPBri = Inputs.BriPressDropMax;
            double minaval2fouling = Inputs.HeatExchangerFouling;
            double stock_mgn, stock_upr, stock_vis, stock_dp2, stock2, stock_hep;
            // stock_k is the excess, in margin percent and in fouling times U times 100, above
            // which a passing design counts as oversized.
            double stock_k = 5.0;
            int nPB1 = 0;
            int nP = 0;
            int nPR = 0;
            int nPB2 = 0;
            int MAXPN = 0;
            int MINPN = 0;
            int MaxNoPlate = 0;
            bool nb = false;
            int Unit = 1;
            int NoPlate1 = 0;
            int NoPlate2 = 0;
            int nplate_ichi;

            PlateType = Inputs.PlateType;

            int iPlate1, iPlate2, indexP;
            // Phase one uses the requested plate type if the catalogue lists it, otherwise every
            // listed type.
            switch (Inputs.HeatExchangerType)
            {
                case PlateHeatExchangerType.BPHE:
                    PlatePara = "BPHE";
                    iPlate1 = PlateListBPHE.Contains(PlateType) == true ? PlateListBPHE.IndexOf(PlateType) : 0;
                    iPlate2 = PlateListBPHE.Contains(PlateType) == true ? iPlate1 + 1 : PlateListBPHE.Count;
                    // For an Optimum-BPHE request, plates containing -D are kept only when the
                    // request names BPHE-D, and are skipped otherwise.
                    bool bExposed = Inputs.PlateType.Contains("Optimum-BPHE") ? Inputs.PlateType.Contains("BPHE-D") == true ? true : false : false;
                    for (indexP = iPlate1; indexP < iPlate2; indexP++)
                    {
                        PlateType = PlateListBPHE[indexP];
                        PlateLength = PlateType.Length;
                        Unit = 1;
                        plateMax = querylib.getPlateInfoInt(PlateType, PlatePara, "MaxPlate"); // GET MAX NO. PLATE FROM PLATE TYPE
                        if (Inputs.PlateType.Contains("Optimum-BPHE"))
                        {
                            if (bExposed)
                            {
                                if (!PlateType.Contains("-D")) continue;
                            }
                            else
                            {
                                if (PlateType.Contains("-D")) continue;
                            }
                        }
                        // A positive height or width limit skips plate types larger than the
                        // limit; zero or a negative value means no limit.
                        if (Inputs.HeightLimitation > 0)
                        {
                            height = querylib.getPlateInfoDouble(PlateType, PlatePara, "Height");
                            if (height > Inputs.HeightLimitation)
                            {
                                continue;
                            }
                        }
                        if (Inputs.WidthLimitation > 0)
                        {
                            width = querylib.getPlateInfoDouble(PlateType, PlatePara, "Width");
                            if (width > Inputs.WidthLimitation)
                            {
                                continue;
                            }
                        }
                        MaxNoPlate = MinPlate; // PLATE NUMBER INITIAL
                        Plate_Area = querylib.getPlateInfoDouble(PlateType, PlatePara, "Area");
                        myConnList = querylib.GetChannelType(Inputs.compType, PlateType, false, PlatePara);
                        // The requested channel type is used when this plate offers it; otherwise
                        // the first offered type is used. An empty channel list throws here.
                        Channel = myConnList.IndexOf(Inputs.ChannelType) < 0 ? myConnList[0] : Inputs.ChannelType;
                        NoPlate1 = 0;
                        NoPlate2 = 0;
                        if (Plate_Area > 0 && tci > 0)
                        {
                            nb = false;
                            // Load-based estimate, never below six: load 100000, tci 10 and area
                            // 0.1 give 100000 / 4000 / 10 / 0.1 = 25 plates.
                            nPB1 = Math.Max((int)(Inputs.HeatExchangerLoad / p0 / tci / Plate_Area), MinPlate);
                            // Each pass estimates the plates needed for the refrigerant and brine
                            // pressure-drop limits with the current channel type. MaxNoPlate goes
                            // by ref, so the brine estimate starts from the refrigerant result.
                            for (int cstock = 0; cstock < myConnList.Count; cstock++)
                            {
                                HeatExchangerSolver.CondDPPlateNumEstimate(ref NoPlate1, Side1Fluid, PlateType, Channel, ref RefTempCond, ref FlowRateUnit, ref MaxDPRef,
                                    ref MaxNoPlate, Side1Length, PlateLength, PassNumber);
                                nP = MaxNoPlate;
                                HeatExchangerSolver.FluidDPPlateNumEstimate(ref NoPlate2, Side2Fluid, ref side2conc, PlateType, Channel, ref FluidOpt, ref BriTempAve, ref DeltatBudle, ref FlowRateUnit2, ref MaxDPBri, ref MaxNoPlate,
                                    Side2Length, PlateLength, PassNumber);
                                nPR = MaxNoPlate;
                                max_nP_nPR = Math.Max(nP, nPR);
                                Unit = 1;
                                // Too many plates for one unit: if the load estimate alone fits,
                                // the requested channel is not offered and another type remains,
                                // the next channel type is tried. Otherwise the count is split
                                // over units.
                                if (max_nP_nPR > plateMax)
                                {
                                    if (nPB1 < plateMax && myConnList.IndexOf(Inputs.ChannelType) < 0 && cstock < myConnList.Count - 1)
                                    {
                                        Channel = myConnList[cstock + 1];
                                        continue;
                                    }
                                    else
                                    {
                                        // Ceiling division: 250 plates with a 100-plate maximum
                                        // give 2 + 1 = 3 units.
                                        Unit = max_nP_nPR / plateMax + (max_nP_nPR % plateMax > 0 ? 1 : 0);
                                        if (Unit > Conn1)
                                        {
                                            // If even the last model in the range needs more units
                                            // than allowed and no candidate was found, the whole
                                            // design fails. Earlier models are only skipped.
                                            if (indexP == iPlate2 - 1 && CondInputsList.Count == 0)
                                            {
                                                OutputsList.Clear();
                                                OutputsList.Add(new CondenserResults());
                                                OutputsList[0].PlateType = "";
                                                OutputsList[0].Message = "Too many plates are needed. Out of range.";
                                                return false;
                                            }
                                            break;
                                        }
                                        else
                                        {
                                            nb = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    nb = true;
                                    break;
                                }
                            }

                            if (nb)
                            {
                                // The candidate is a shallow copy of Inputs with plate type,
                                // per-unit count, units and channel overwritten. Example: 250
                                // plates over 3 units gives 84 per unit.
                                max_nP_nPR = Math.Max(nP, nPR);
                                CondInputsList.Add(Inputs.ShallowCopy());
                                Inputs_save = CondInputsList.Last();
                                Inputs_save.PlateType = PlateType;
                                NoPlate = max_nP_nPR / Unit + (max_nP_nPR % Unit > 0 ? 1 : 0);
                                Inputs_save.PlateNumber = NoPlate;
                                Inputs_save.UnitConnectNumber = Unit;
                                Inputs_save.ChannelType = Channel;
                            }
                        }
                    }
                    break;

                case PlateHeatExchangerType.MPHE:
                    PlatePara = "MPHE";
                    // MPHE stock mode follows the request: Standard MPHE uses the Europe list and
                    // NAM Std MPHE uses the NAM list.
                    StockFlag = Inputs.PlateType.Contains("Standard MPHE");
                    enableNamStock = Inputs.PlateType.Contains("NAM Std MPHE");
                    iPlate1 = PlateListMPHE.Contains(PlateType) == true ? PlateListMPHE.IndexOf(PlateType) : 0;
                    iPlate2 = PlateListMPHE.Contains(PlateType) == true ? iPlate1 + 1 : PlateListMPHE.Count;

                    for (indexP = iPlate1; indexP < iPlate2; indexP++)
                    {
                        PlateType = PlateListMPHE[indexP];
                        // MPHE estimates and the stored candidate use the catalogue plate code and
                        // its length, not the plate type name.
                        Brandname = querylib.getPlateCode(PlateType, Inputs.isTransfer, PlatePara, false);

                        PlateLength = Brandname.Length;
                        Unit = 1;
                        plateMax = querylib.getPlateInfoInt(PlateType, PlatePara, "MaxPlate"); // GET MAX NO. PLATE FROM PLATE TYPE

                        if (Inputs.HeightLimitation > 0)
                        {
                            height = querylib.getPlateInfoDouble(PlateType, PlatePara, "Height");
                            if (height > Inputs.HeightLimitation)
                            {
                                continue;
                            }
                        }
                        if (Inputs.WidthLimitation > 0)
                        {
                            width = querylib.getPlateInfoDouble(PlateType, PlatePara, "Width");
                            if (width > Inputs.WidthLimitation)
                            {
                                continue;
                            }
                        }

                        MaxNoPlate = MinPlate;
                        NoPlate2 = 0;
                        // These two plate codes start the refrigerant estimate with NoPlate1 = 1;
                        // all others start with 0.
                        if (Brandname == "M-062X")
                        {
                            NoPlate1 = 1;
                        }
                        else if (Brandname == "M-062Z")
                        {
                            NoPlate1 = 1;
                        }
                        else { NoPlate1 = 0; }
                        Plate_Area = querylib.getPlateInfoDouble(PlateType, PlatePara, "Area");
                        myConnList = querylib.GetChannelType(Inputs.compType, PlateType, Inputs.isTransfer, PlatePara);
                        Channel = myConnList.IndexOf(Inputs.ChannelType) < 0 ? myConnList[0] : Inputs.ChannelType;
                        if (Plate_Area > 0 && tci > 0)
                        {
                            nb = false;
                            nPB1 = Math.Max((int)(Inputs.HeatExchangerLoad / p0 / tci / Plate_Area), MinPlate);
                            // Unlike BPHE, the MPHE estimate starts from the load-based count and
                            // runs once, with the initial channel type only.
                            MaxNoPlate = nPB1;
                            HeatExchangerSolver.CondDPPlateNumEstimate(ref NoPlate1, Side1Fluid, Brandname, Channel, ref RefTempCond, ref FlowRateUnit, ref MaxDPRef,
                                ref MaxNoPlate, Side1Length, PlateLength, PassNumber);
                            nP = MaxNoPlate;
                            HeatExchangerSolver.FluidDPPlateNumEstimate(ref NoPlate2, Side2Fluid, ref side2conc, Brandname, Channel, ref FluidOpt, ref BriTempAve, ref DeltatBudle, ref FlowRateUnit2, ref MaxDPBri, ref MaxNoPlate,
                                Side2Length, PlateLength, PassNumber);
                            // The brine estimate is averaged with the six-plate floor before
                            // comparison: 30 becomes (30 + 6) / 2 = 18.
                            MaxNoPlate = (MaxNoPlate + MinPlate) / 2;
                            nPB2 = MaxNoPlate;
                            max_nP_nPR = Math.Max(nP, nPB2);
                            if (max_nP_nPR > plateMax)
                            {
                                Unit = max_nP_nPR / plateMax + (max_nP_nPR % plateMax > 0 ? 1 : 0);
                                // Needing more than Conn1 units skips this plate type, or fails
                                // the whole design when it is the last type and no candidate
                                // exists yet.
                                if (Unit > Conn1)
                                {
                                    if (indexP == iPlate2 - 1 && CondInputsList.Count == 0)
                                    {
                                        OutputsList.Clear();
                                        OutputsList.Add(new CondenserResults());
                                        OutputsList[0].PlateType = "";
                                        OutputsList[0].Message = "Too many plates are needed. Out of range.";
                                        return false;
                                    }
                                    continue;
                                }
                                nb = true;
                            }
                            else
                            {
                                nb = true;
                            }

                            if (nb)
                            {
                                // Per-unit count by ceiling division: 130 plates over 2 units
                                // gives 65.
                                max_nP_nPR = max_nP_nPR / Unit + (max_nP_nPR % Unit > 0 ? 1 : 0);
                                if (StockFlag)
                                {
                                    // In stock mode the per-unit count is passed to the stock
                                    // lookup, and a positive return becomes the plate count.
                                    nplate_ichi = HeatExchangerSolver.GetStockPlateNumber(PlateType, max_nP_nPR, myStockList, containsCPclaim);
                                    if (nplate_ichi > 0)
                                    {
                                        max_nP_nPR = nplate_ichi;
                                        CondInputsList.Add(Inputs.ShallowCopy());
                                        Inputs_save = CondInputsList.Last();
                                        Inputs_save.PlateType = PlateType;
                                        Inputs_save.PlateCode = Brandname;
                                        Inputs_save.PlateNumber = max_nP_nPR;
                                        Inputs_save.UnitConnectNumber = Unit;
                                        Inputs_save.ChannelType = Channel;
                                    }
                                    else
                                    {
                                        // When the count has no stock match but a lookup with 0
                                        // returns positive, the total is spread over more units
                                        // until the integer per-unit share gets a positive lookup.
                                        // The candidate is kept only if that stays within Conn1.
                                        // Example: 65 × 2 = 130 tries 43 with 3 units, then 32
                                        // with 4.
                                        int first_NP = 0;
                                        nplate_ichi = HeatExchangerSolver.GetStockPlateNumber(PlateType, first_NP, myStockList, containsCPclaim);
                                        if (nplate_ichi > 0)
                                        {
                                            first_NP = max_nP_nPR * Unit;
                                            do
                                            {
                                                Unit++;
                                                if (Unit > Conn1)
                                                {
                                                    break;
                                                }
                                                nplate_ichi = HeatExchangerSolver.GetStockPlateNumber(PlateType, first_NP / Unit, myStockList, containsCPclaim);
                                            } while (nplate_ichi <= 0);
                                            if (Unit <= Conn1)
                                            {
                                                CondInputsList.Add(Inputs.ShallowCopy());
                                                Inputs_save = CondInputsList.Last();
                                                Inputs_save.PlateType = PlateType;
                                                Inputs_save.PlateCode = Brandname;
                                                Inputs_save.UnitConnectNumber = Unit;
                                                Inputs_save.ChannelType = Channel;
                                                Inputs_save.PlateNumber = nplate_ichi;
                                            }
                                        }
                                    }

                                }
                                else if (enableNamStock)
                                {
                                    // Same procedure, run against the NAM stock list.
                                    nplate_ichi = HeatExchangerSolver.GetStockPlateNumber(PlateType, max_nP_nPR, myStockList_NAM, containsCPclaim);
                                    if (nplate_ichi > 0)
                                    {
                                        max_nP_nPR = nplate_ichi;
                                        CondInputsList.Add(Inputs.ShallowCopy());
                                        Inputs_save = CondInputsList.Last();
                                        Inputs_save.PlateType = PlateType;
                                        Inputs_save.PlateCode = Brandname;
                                        Inputs_save.PlateNumber = max_nP_nPR;
                                        Inputs_save.UnitConnectNumber = Unit;
                                        Inputs_save.ChannelType = Channel;
                                    }
                                    else
                                    {
                                        int first_NP = 0;
                                        nplate_ichi = HeatExchangerSolver.GetStockPlateNumber(PlateType, first_NP, myStockList_NAM, containsCPclaim);
                                        if (nplate_ichi > 0)
                                        {
                                            first_NP = max_nP_nPR * Unit;
                                            do
                                            {
                                                Unit++;
                                                if (Unit > Conn1)
                                                {
                                                    break;
                                                }
                                                nplate_ichi = HeatExchangerSolver.GetStockPlateNumber(PlateType, first_NP / Unit, myStockList_NAM, containsCPclaim);
                                            } while (nplate_ichi <= 0);
                                            if (Unit <= Conn1)
                                            {
                                                CondInputsList.Add(Inputs.ShallowCopy());
                                                Inputs_save = CondInputsList.Last();
                                                Inputs_save.PlateType = PlateType;
                                                Inputs_save.PlateCode = Brandname;
                                                Inputs_save.UnitConnectNumber = Unit;
                                                Inputs_save.ChannelType = Channel;
                                                Inputs_save.PlateNumber = nplate_ichi;
                                            }
                                        }
                                    }
                                }
                                else
                                {

                                    // Without a stock mode, the computed per-unit count is used as
                                    // it is.
                                    CondInputsList.Add(Inputs.ShallowCopy());
                                    Inputs_save = CondInputsList.Last();
                                    Inputs_save.PlateType = PlateType;
                                    Inputs_save.PlateCode = Brandname;
                                    Inputs_save.PlateNumber = max_nP_nPR;
                                    Inputs_save.UnitConnectNumber = Unit;
                                    Inputs_save.ChannelType = Channel;
                                }
                            }
                        }
                    }
                    break;
            }
            // Phase two rates each candidate and adjusts plates, units and channel type until it
            // passes, fails or is abandoned.
            bool ResultNumReachedFlag = false;
            // minAval stops the divisors below from falling under 0.95, so one margin or fouling
            // step raises the total by at most about 5.3%.
            double minAval = -0.05;
            int stock_number_now;
            int stockNumber;
            int MaxUnit_LessThan_Limit;
            int UnitSave;
            int indexS;
            bool sdyna;
            bool slam;
            bool sheat;
            bool snRef;
            string stockRegion;
            for (int iPlate = 0; iPlate < CondInputsList.Count; iPlate++)
            {
                // Each candidate is rated from its own copy, so resizing does not change the
                // stored candidate.
                Inputs = CondInputsList[iPlate].ShallowCopy();

                switch (Inputs.HeatExchangerType)
                {
                    case PlateHeatExchangerType.BPHE:
                        // Both types query the channel list with isTransfer false, using PlatePara
                        // as last set in phase one.
                        myConnList = querylib.GetChannelType(Inputs.compType, Inputs.PlateType, false, PlatePara);
                        plateMax = querylib.getPlateInfoInt(Inputs.PlateType, PlatePara, "MaxPlate");
                        break;
                    case PlateHeatExchangerType.MPHE:
                        myConnList = querylib.GetChannelType(Inputs.compType, Inputs.PlateType, false, PlatePara);
                        plateMax = querylib.getPlateInfoInt(Inputs.PlateType, PlatePara, "MaxPlate");
                        break;
                    default:
                        myConnList = null;
                        plateMax = 0;
                        break;
                }
                // The region defaults to NAM and becomes Europe in Standard MPHE mode. The codes
                // looked up here reach the result through RatingCalc.
                stockRegion = "NAM";
                while (true) // loop for managing unit number of channel connections
                {
                    if (StockFlag)
                    {
                        stockRegion = "Europe";
                    }
                    if (enableNamStock || StockFlag)
                    {
                        Inputs.DENTypeCode = querylib.getStockLanvodexCode(stockRegion, Inputs_org.AppType.Substring(0, 1), Inputs.PlateType, containsCPclaim, Inputs.PlateNumber, Inputs_org.ProfileType);
                        Inputs.stockConn = querylib.getStockConn(stockRegion, Inputs_org.AppType.Substring(0, 1), Inputs.PlateType, containsCPclaim, Inputs.PlateNumber, Inputs_org.ProfileType);
                    }

                    // After a successful rating, each unmet requirement yields a plate total that
                    // would meet it, and the largest becomes the next trial.
                    if (RatingCalc())
                    {
                        // Work is done in total plates across all units, so the split into units
                        // can be redone.
                        stock_number_now = OutputsList[0].PlateNumber * OutputsList[0].UnitNumber;
                        stock_mgn = OutputsList[0].HeatExchangerMargin;
                        stock_upr = OutputsList[0].PressureDropSide1;
                        stock_vis = OutputsList[0].ChannelPressureDrop1;
                        stock_dp2 = OutputsList[0].PressureDropSide2;
                        stock_hep = OutputsList[0].AvailableHeatTransferCoefficient;
                        stock2 = OutputsList[0].FoulingFactor;
                        Unit = OutputsList[0].UnitNumber;
                        if (stock_mgn - MinimumMargin < 0)
                        {
                            // A margin shortfall scales the total: 40 plates at margin 5 against a
                            // minimum of 10 gives 40 / 0.95 = 42.1, rounded up to 43.
                            MaxNoPlate = (int)Math.Ceiling(stock_number_now / (1.0 + Math.Max((stock_mgn - MinimumMargin) * 0.01, minAval)));
                            sheat = false;
                        }
                        else
                        {
                            MaxNoPlate = 0;
                            sheat = true;
                        }
                        if (stock2 - minaval2fouling < 0)
                        {
                            // A fouling shortfall is converted through available U in the same
                            // way, with the same 5% cap.
                            MAXPN = (int)Math.Ceiling(stock_number_now / (1.0 + Math.Max((stock2 - minaval2fouling) * stock_hep, minAval)));
                            slam = false;
                        }
                        else
                        {
                            MAXPN = 0;
                            slam = true;
                        }
                        // A zero refrigerant limit turns off both refrigerant checks; otherwise
                        // the total drop and the channel drop must each be below their limits.
                        if (MaxDPRef == 0 || (stock_upr < MaxDPRef && stock_vis < MaxDPRefCh))
                        {
                            MINPN = 0;
                            sdyna = true;
                        }
                        else
                        {
                            // Plates scale with the square root of the drop ratio, plus one: 40
                            // plates at 80 against 50 gives 40 × 1.265 = 50.6, truncated to 50,
                            // plus 1 = 51. The larger of the total and channel results is kept.
                            MINPN = (int)(stock_number_now * Math.Sqrt(stock_upr / MaxDPRef)) + 1;
                            nP = (int)(stock_number_now * Math.Sqrt(stock_vis / MaxDPRefCh)) + 1;
                            MINPN = Math.Max(nP, MINPN);
                            sdyna = false;
                        }
                        if (MaxDPBri == 0 || stock_dp2 < MaxDPBri)
                        {
                            nPB1 = 0;
                            snRef = true;
                        }
                        else
                        {
                            nPB1 = (int)(stock_number_now * Math.Sqrt(stock_dp2 / MaxDPBri)) + 1;
                            snRef = false;
                        }
                        indexS = myConnList.IndexOf(Inputs.ChannelType);
                        // All four checks pass, so the result object is kept. The next RatingCalc
                        // creates new objects, so kept results are not overwritten.
                        if (sheat && slam && sdyna && snRef)
                        {
                            mycondresults.Add(OutputsList[0]);
                            // An oversized pass, with both excesses above stock_k, may still try
                            // another channel type; otherwise this candidate is finished.
                            if (stock_mgn - MinimumMargin > stock_k && (stock2 - minaval2fouling) * stock_hep * 100 > stock_k)
                            {
                                // With a single channel type, or when the user's channel type is
                                // offered, this candidate ends. Reaching maxResultNum here stops
                                // the whole search.
                                if (myConnList.Count == 1 || myConnList.IndexOf(Inputs_org.ChannelType) >= 0)
                                {
                                    if (mycondresults.Count < maxResultNum)
                                    {

                                        break;
                                    }
                                    else
                                    {
                                        ResultNumReachedFlag = true;
                                        break;
                                    }
                                }
                                // Otherwise move to the next channel type with 80% of the plates,
                                // at least six: 40 plates become 32.
                                if (indexS < myConnList.Count - 1)
                                {
                                    Inputs.ChannelType = myConnList[indexS + 1];
                                    stock_number_now = Math.Max(MinPlate, (int)(OutputsList[0].PlateNumber * 0.8));
                                    Inputs.PlateNumber = stock_number_now;
                                }
                                if (myConnList.Count <= 1)
                                {
                                    continue;
                                }
                                // After the last channel type this candidate ends; only a count
                                // above maxResultNum stops the whole search.
                                if (indexS == myConnList.Count - 1)
                                {
                                    if (mycondresults.Count <= maxResultNum)
                                    {
                                            break;
                                    }
                                    else
                                    {
                                            ResultNumReachedFlag = true;
                                            break;
                                    }
                                }
                                continue;
                            }
                            else
                            {
                                // A pass without large excess ends this candidate; the whole
                                // search stops only when the count exceeds maxResultNum.
                                if (mycondresults.Count <= maxResultNum)
                                {
                                        break;
                                }
                                else
                                {
                                        ResultNumReachedFlag = true;
                                        break;
                                }
                            }
                        }

                        // The next trial total is the largest of the four requirements;
                        // requirements already met contribute 0.
                        stock_number_now = Math.Max(Math.Max(MaxNoPlate, MAXPN), Math.Max(nPB1, MINPN));
                        if (stock_number_now > plateMax)
                        {
                            // If the heat requirements alone fit one unit, the user's channel type
                            // is not offered and another type remains, the next type is tried at
                            // the candidate's original per-unit count.
                            if (Math.Max(MaxNoPlate, MAXPN) < plateMax && myConnList.IndexOf(Inputs_org.ChannelType) < 0 && indexS < myConnList.Count - 1)
                            {
                                Inputs.ChannelType = myConnList[indexS + 1];
                                Inputs.PlateNumber = CondInputsList[iPlate].PlateNumber;
                            }
                            else
                            {
                                // Otherwise the total is split over units by ceiling division, and
                                // the candidate is abandoned if more than Conn1 units are needed.
                                Unit = stock_number_now / plateMax + (stock_number_now % plateMax > 0 ? 1 : 0);
                                if (Unit > Conn1)
                                {
                                    break;
                                }
                                else
                                {
                                    Inputs.UnitConnectNumber = Unit;
                                    Inputs.PlateNumber = stock_number_now / Unit + (stock_number_now % Unit > 0 ? 1 : 0);
                                }
                            }
                        }
                        else
                        {
                            // When the total fits one unit, it is redistributed over the current
                            // unit count.
                            Inputs.PlateNumber = stock_number_now / Inputs.UnitConnectNumber + (stock_number_now % Inputs.UnitConnectNumber > 0 ? 1 : 0);
                        }


                        if (StockFlag && Inputs.HeatExchangerType == PlateHeatExchangerType.BPHE)
                        {
                            stockNumber = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, Inputs.PlateNumber, myStockList, containsCPclaim);
                            if (stockNumber > 0)
                            {
                                Inputs.PlateNumber = stockNumber;
                            }
                            else
                            {
                                MaxUnit_LessThan_Limit = Inputs.PlateNumber * Inputs.UnitConnectNumber;
                                while (true)
                                {
                                    Inputs.UnitConnectNumber += 1;
                                    if (Inputs.UnitConnectNumber > Conn1) break;
                                    stockNumber = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, MaxUnit_LessThan_Limit / Inputs.UnitConnectNumber, myStockList, containsCPclaim);
                                    if (stockNumber > 0) break;
                                }
                                Inputs.PlateNumber = stockNumber;
                            }
                            if (Inputs.UnitConnectNumber > Conn1)
                            {
                                break;
                            }
                        }
                        if (enableNamStock && Inputs.HeatExchangerType == PlateHeatExchangerType.BPHE)
                        {
                            stockNumber = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, Inputs.PlateNumber, myStockList_NAM, containsCPclaim);
                            if (stockNumber > 0)
                            {
                                Inputs.PlateNumber = stockNumber;
                            }
                            else
                            {
                                MaxUnit_LessThan_Limit = Inputs.PlateNumber * Inputs.UnitConnectNumber;
                                while (true)
                                {
                                    Inputs.UnitConnectNumber += 1;
                                    if (Inputs.UnitConnectNumber > Conn1) break;
                                    stockNumber = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, MaxUnit_LessThan_Limit / Inputs.UnitConnectNumber, myStockList_NAM, containsCPclaim);
                                    if (stockNumber > 0) break;
                                }
                                Inputs.PlateNumber = stockNumber;
                            }
                            if (Inputs.UnitConnectNumber > Conn1)
                            {
                                break;
                            }
                        }
                        // Re-rate with the new sizes.
                        continue;
                    }
                    else if (OutputsList[0].HeatExchangerArea > 0)
                    {
                        // A failed rating that still reports a positive area abandons this
                        // candidate. Otherwise two plates are added and the rating is retried.
                        break;
                    }

                    Inputs.PlateNumber += 2;
                    UnitSave = Inputs.UnitConnectNumber;
                    if (Inputs.PlateNumber > plateMax)
                    {
                        // Example: 102 plates on 1 unit with a 100-plate maximum gives 1 + 1 = 2
                        // units of 51 plates.
                        Unit = Inputs.PlateNumber * UnitSave / plateMax + (Inputs.PlateNumber % plateMax > 0 ? 1 : 0);
                        if (Unit > Conn1)
                        {
                            break;
                        }
                        else
                        {
                            Inputs.UnitConnectNumber = Unit;
                            Inputs.PlateNumber = Inputs.PlateNumber * UnitSave / Unit;
                        }
                    }
                }
                // Set only when the result count limit was reached above.
                if (ResultNumReachedFlag)
                {
                    break;
                }
            }

            OutputsList.Clear();
            bool tracalc_success = true;
            // The caller's Inputs object is restored, and OutputsList receives the kept results in
            // the order they were found.
            Inputs = Inputs_org;
            if (mycondresults.Count > 0)
            {
                OutputsList.AddRange(mycondresults);
                // Prices are computed only when there is more than one result; a single result
                // keeps its default TotalCost.
                if (mycondresults.Count > 1)
                {
                    double min_all;
                    double price1 = 0;
                    double price2 = 0;
                    for (int i = 0; i < mycondresults.Count; i++)
                    {
                        string quotationname = "";
                        // Plate types containing B3 are priced from the BPHE catalogue; all others
                        // from the MPHE catalogue.
                        if (mycondresults[i].PlateType.Contains("B3"))
                        {
                            PlatePara = "BPHE";
                        }
                        else
                        {
                            PlatePara = "MPHE";
                        }
                        quotationname = querylib.getPlateInfoString(mycondresults[i].PlateType, PlatePara, "QuotationName");

                        int inumber = OutputsList[i].PlateNumber;
                        // rcPriceCalc fills two prices for one unit's plate count. Fluids whose
                        // names contain R410A or R32 take the second price, others the first,
                        // multiplied by the unit count.
                        HeatExchangerSolver.rcPriceCalc(quotationname, ref inumber, ref price1, ref price2, quotationname.Length);
                        if (OutputsList[i].Side1FluidName.Contains("R410A") || OutputsList[i].Side1FluidName.Contains("R32") || OutputsList[i].Side2FluidName.Contains("R410A") || OutputsList[i].Side2FluidName.Contains("R32"))
                        {
                            OutputsList[i].TotalCost = price2 * OutputsList[i].UnitNumber;
                        }
                        else
                        {
                            OutputsList[i].TotalCost = price1 * OutputsList[i].UnitNumber;
                        }
                    }

                    // Costs become percentages of the cheapest: 200 and 250 turn into 100 and 125.
                    min_all = OutputsList[0].TotalCost;
                    for (int i = 1; i < mycondresults.Count; i++)
                    {
                        if (min_all > OutputsList[i].TotalCost)
                        {
                            min_all = OutputsList[i].TotalCost;
                        }
                    }
                    for (int i = 0; i < mycondresults.Count; i++)
                    {
                        OutputsList[i].TotalCost = OutputsList[i].TotalCost / min_all * 100;
                    }
                }
                // The final order is the one MarginAscendCondenserClass defines, applied after
                // pricing so TotalCost is already set.
                IComparer<CondenserResults> icomp = new MarginAscendCondenserClass();
                OutputsList.Sort(icomp);
            }
            else
            {
                // With no passing design, a single placeholder result with an empty plate type
                // carries the failure message.
                OutputsList.Add(new CondenserResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
                tracalc_success = false;
            }
            return tracalc_success;
        }

    }
}
