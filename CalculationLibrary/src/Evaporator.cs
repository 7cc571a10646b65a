/*
 * Sizes and rates a plate heat exchanger whose side 1 is an evaporating refrigerant and whose side
 * 2 is a brine or a second refrigerant. RatingCalc copies the current Inputs into locals and
 * passes them by reference to HeatExchangerSolver. It then turns the solver's outputs into a
 * single EvaporatorResults at OutputsList[0]. PerformanceCalc bisects the evaporating temperature,
 * calling RatingCalc each step until the capacity surplus left after fouling is near zero.
 * DesignCalc builds candidate plate selections and rates each one repeatedly, changing plate and
 * unit counts until margin, fouling and pressure-drop targets hold, then prices and sorts the
 * passing results. All three methods share, and write into, the same Inputs and OutputsList
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalculationLibrary
{
    /// <summary>
    /// An instance holds one input set and one result list, and its methods are coupled through
    /// them. PerformanceCalc overwrites Inputs.RefTempEvap and Inputs.BriTempOut. DesignCalc swaps
    /// Inputs for working copies and only puts the caller's object back once its search loop ends,
    /// so a caller should read Inputs and OutputsList only after a method returns.
    /// </summary>
    public class Evaporator
    {
        /// <summary>
        /// Replaced wholesale by the Inputs setter. DesignCalc points it at per-candidate copies
        /// while it searches.
        /// </summary>
        private EvaporatorInputs _Inputs;
        /// <summary>
        /// RatingCalc fills only index 0. DesignCalc refills the list with every passing candidate.
        /// </summary>
        private List<EvaporatorResults> _OutputsList;

        /// <summary>
        /// Both backing fields start non-null, because RatingCalc calls OutputsList.Clear() outside
        /// its try block and would throw on a null list.
        /// </summary>
        public Evaporator()
        {
            _Inputs = new EvaporatorInputs();
            _OutputsList = new List<EvaporatorResults>();
        }

        /// <summary>
        /// Returns the stored object itself, so changes made here are seen by the caller. For
        /// example, RatingCalc can rewrite Inputs.PlateNumber.
        /// </summary>
        public EvaporatorInputs Inputs
        {
            set { _Inputs = value; }
            get { return _Inputs; }
        }

        /// <summary>
        /// Exposes the live list. Each RatingCalc call clears it, so a caller must copy any entries
        /// it wants to keep before rating again.
        /// </summary>
        public List<EvaporatorResults> OutputsList
        {
            set { _OutputsList = value; }
            get { return _OutputsList; }
        }

        /// <summary>
        /// Rates one fixed geometry taken from Inputs. It returns false when the solver yields NaN
        /// for the margin or when any exception is thrown, and true otherwise, even when Status is
        /// set to Warning. Callers read the outcome from OutputsList[0].
        /// </summary>
        public Boolean RatingCalc()
        {
            // Every solver output starts at 0 because C# needs a definitely assigned variable
            // before it can be passed by ref.
            Boolean flag = true;
            string Fluid1, Fluid2, p, q;
            int LenFluidHot, LenFluidCold, pChar, qChar;
            double FluidHotConc, TempRefLiqIn, QdotLoad, TempBriIn, TempBriOut;
            double TempRefEvap, XqIn, XqOut, dTshRefOut;
            int Side1UnitNum, Side2UnitNum, Side1PerUnit, Side2PerUnit, FlowArrangement, PlateNumberReserve;
            double AhotCalc = 0, AcoldCalc = 0, TempRefIn = 0, PressDropHot = 0, PressDropCold = 0, AreaCalc = 0, UreqCalc = 0, LMTD = 0, Ucalc = 0, UPeriphery = 0;
            double PortPressHot = 0, PortPressCold = 0, PlatePortRefin = 0, PortRef = 0, PortRef3 = 0, MassVelocityHot = 0, PassVelocityCold = 0, ReCold = 0;
            double HTCoutHot = 0, HTCoutCold = 0, WallTempAveHot = 0, WallTempAveCold = 0, ReferTempHot = 0, ReferTempCold = 0;
            double LiqDensity = 0, VapDensity = 0, ColdDensity = 0, LiqViscosity = 0, VapViscosity = 0, ColdViscosity = 0;
            double LiqThermalConductivity = 0, VapThermalConductivity = 0, ColdThermalCond = 0, SpecificHeatHotOut = 0, SpecificHeatHot = 0, SpecificHeatCold = 0;
            double LatenHeat = 0, dpRef2ph = 0;

            // Only one side gets the unit count. For a Parallel connection with UnitConnectNumber
            // 3, Side1UnitNum is 1 and Side2UnitNum is 3. Any other connection type puts the 3 on
            // side 1 instead.
            Side1UnitNum = 1;
            Side2UnitNum = 1;
            if (Inputs.UnitConnection == UnitConnectionType.Parallel)
                Side2UnitNum = Inputs.UnitConnectNumber;
            else
                Side1UnitNum = Inputs.UnitConnectNumber;

            // The solver takes each string together with its length, so plate code, channel type
            // and fluid names are each paired with a length variable.
            p = Inputs.PlateCode;
            pChar = p.Length;
            q = Inputs.ChannelType;
            qChar = q.Length;

            // Pass counts start at 1 and go to the solver by reference. The values it hands back
            // are reported as Side1PassNumber and Side2PassNumber.
            Side1PerUnit = 1;
            Side2PerUnit = 1;

            Fluid1 = Inputs.Side1FluidName;
            Fluid2 = Inputs.Side2FluidName;
            LenFluidHot = Fluid1.Length;
            LenFluidCold = Fluid2.Length;
            // The Side2 concentration is stored under this name and is the value used later for
            // side-2 brine properties.
            FluidHotConc = Inputs.Side2FluidConc;
            TempRefLiqIn = Inputs.RefLiqTempAtValve;
            XqIn = Inputs.RefXqIn;
            TempRefEvap = Inputs.RefTempEvap;
            XqOut = Inputs.RefXqOut;
            dTshRefOut = Inputs.RefSHOut;
            QdotLoad = Inputs.HeatExchangerLoad;
            TempBriIn = Inputs.BriTempIn;
            TempBriOut = Inputs.BriTempOut;

            // The solver receives the flow direction as an integer: 1 for co-current, 0 otherwise.
            if (Inputs.CoCurrent) FlowArrangement = 1 ; else FlowArrangement = 0;
            // With one pass on side 1, an odd plate count is raised to the next even number. For
            // example, 25 becomes 26, while 26 stays as it is.
            if (Inputs.PassNumber1 == 1 &&
                Inputs.PlateNumber % 2 > 0) PlateNumberReserve = Inputs.PlateNumber + 1; else PlateNumberReserve = Inputs.PlateNumber;
            // Plate codes starting with "B3" and containing "D" are forced to a count of the form
            // 4d+2. From 26: a=25, b=12, d=6, giving 26. From 28: a=27, b=13, d=7, giving 30. The
            // result is written back to Inputs.PlateNumber. Substring(0, 2) needs a plate code of
            // at least two characters and runs before the try block.
            if (p.Substring(0, 2) == "B3" && p.Contains("D")) 
            {
                int a, b, d;
                a = PlateNumberReserve - 1;
                b = (int)(a / 2);
                d = (int)(b / 2) + b % 2;
                PlateNumberReserve = d * 2 * 2 + 1 + 1;
                Inputs.PlateNumber = PlateNumberReserve;
            }

            // Clearing here means that both the success path and the catch path put their entry at
            // index 0.
            OutputsList.Clear();

            try
            {
                    // A refrigerant on side 2 selects EconomizerRatingCalc, which takes no
                    // concentration. Otherwise EvaporatorRatingCalc is used. Every ref argument
                    // may come back changed, including inputs such as QdotLoad, TempBriOut, XqOut
                    // and PlateNumberReserve, and the values after the call are the ones reported
                    // below.
                    if (Inputs.IsSide2Ref)
                        HeatExchangerSolver.EconomizerRatingCalc(Fluid1, Fluid2, ref Side1UnitNum, ref Side2UnitNum,
                                                                 ref Side1PerUnit, ref Side2PerUnit, p, q,
                                                                 ref TempRefLiqIn, ref XqIn, ref TempRefEvap, ref XqOut, ref dTshRefOut,
                                                                 ref QdotLoad, ref TempBriIn, ref TempBriOut,
                                                                 ref FlowArrangement, ref PlateNumberReserve,
                                                                 ref AhotCalc, ref AcoldCalc, ref TempRefIn, ref PressDropHot, ref PressDropCold,
                                                                 ref AreaCalc, ref UreqCalc, ref LMTD, ref Ucalc, ref UPeriphery,
                                                                 ref PortPressHot, ref PortPressCold, ref PlatePortRefin, ref PortRef, ref PortRef3,
                                                                 ref MassVelocityHot, ref PassVelocityCold, ref ReCold, ref HTCoutHot, ref HTCoutCold,
                                                                 ref WallTempAveHot, ref WallTempAveCold, ref ReferTempHot, ref ReferTempCold,
                                                                 ref LiqDensity, ref VapDensity, ref ColdDensity, ref LiqViscosity, ref VapViscosity, ref ColdViscosity,
                                                                 ref LiqThermalConductivity, ref VapThermalConductivity, ref ColdThermalCond,
                                                                 ref SpecificHeatHotOut, ref SpecificHeatHot, ref SpecificHeatCold, ref LatenHeat, ref dpRef2ph,
                                                                 LenFluidHot, LenFluidCold, pChar, qChar);
                    else
                        HeatExchangerSolver.EvaporatorRatingCalc(Fluid1, Fluid2, ref FluidHotConc, ref Side1UnitNum, ref Side2UnitNum,
                                                                 ref Side1PerUnit, ref Side2PerUnit, p, q,
                                                                 ref TempRefLiqIn, ref XqIn, ref TempRefEvap, ref XqOut, ref dTshRefOut,
                                                                 ref QdotLoad, ref TempBriIn, ref TempBriOut,
                                                                 ref FlowArrangement, ref PlateNumberReserve,
                                                                 ref AhotCalc, ref AcoldCalc, ref TempRefIn, ref PressDropHot, ref PressDropCold,
                                                                 ref AreaCalc, ref UreqCalc, ref LMTD, ref Ucalc, ref UPeriphery,
                                                                 ref PortPressHot, ref PortPressCold, ref PlatePortRefin, ref PortRef, ref PortRef3,
                                                                 ref MassVelocityHot, ref PassVelocityCold, ref ReCold, ref HTCoutHot, ref HTCoutCold,
                                                                 ref WallTempAveHot, ref WallTempAveCold, ref ReferTempHot, ref ReferTempCold,
                                                                 ref LiqDensity, ref VapDensity, ref ColdDensity, ref LiqViscosity, ref VapViscosity, ref ColdViscosity,
                                                                 ref LiqThermalConductivity, ref VapThermalConductivity, ref ColdThermalCond,
                                                                 ref SpecificHeatHotOut, ref SpecificHeatHot, ref SpecificHeatCold, ref LatenHeat, ref dpRef2ph,
                                                                 LenFluidHot, LenFluidCold, pChar, qChar);
 

                // IsFluid2Liquid is set true right here, so the side-2 properties further down go
                // into the Liquid slots.
                OutputsList.Add(new EvaporatorResults());
                OutputsList[0].IsFluid2Liquid = true;
                // NaN from the solver is treated as failure without any exception. The result
                // carries Error status and a message, and the method returns false.
                if (Double.IsNaN(UreqCalc))
                {
                    flag = false;
                    OutputsList[0].Status = SelectionStatus.Error;
                    OutputsList[0].PlateType = "";
                    OutputsList[0].Message = "Solver failed to find the solution.";
                }
                else
                {
                    // Going over PNumberMax only raises a Warning outside performance mode. The
                    // Status is otherwise left as the new result's default.
                    if (Inputs.CalcMode != CalculationMode.PerformanceMode)
                    {
                        if (Inputs.PlateNumber > Inputs.PNumberMax)
                            OutputsList[0].Status = SelectionStatus.Warning;
                    }

                    // These fields pass straight through from Inputs. DesignCalc sets DENTypeCode
                    // and stockConn before rating stock plates.
                    OutputsList[0].DENTypeCode = Inputs.DENTypeCode;
                    OutputsList[0].isHighPressFluid = Inputs.isHighPressFluid;
                    OutputsList[0].stockConn = Inputs.stockConn;

                    OutputsList[0].PlateType = Inputs.PlateType;
                    OutputsList[0].Side1FluidName = Inputs.Side1FluidName;
                    OutputsList[0].Side2FluidName = Inputs.Side2FluidName;
                    // Reports the plate count after the B3/D adjustment and after any change the
                    // solver made through its ref argument, so it can differ from the requested
                    // count.
                    OutputsList[0].PlateNumber = PlateNumberReserve;
                    OutputsList[0].ChannelType = q;
                    OutputsList[0].UnitConnection = Inputs.UnitConnection;
                    OutputsList[0].UnitNumber = Inputs.UnitConnectNumber;
                    OutputsList[0].Side1PassNumber = Side1PerUnit;
                    OutputsList[0].Side2PassNumber = Side2PerUnit;
                    // DesignCalc and PerformanceCalc read these four fields: the margin comes from
                    // UreqCalc, the required coefficient from Ucalc and the available one from
                    // UPeriphery.
                    OutputsList[0].HeatExchangerMargin = UreqCalc;
                    OutputsList[0].HeatExchangerArea = AreaCalc;
                    OutputsList[0].RequiredHeatTransferCoefficient = Ucalc;
                    OutputsList[0].AvailableHeatTransferCoefficient = UPeriphery;
                    OutputsList[0].PressureDropSide1 = PressDropHot;
                    OutputsList[0].PressureDropSide2 = PressDropCold;
                    // Fouling is 1/(U·(1+m/100)) − 1/U_avail, using the requested margin m. For
                    // example, Ucalc 2000, m 10 and UPeriphery 2500 give 1/2200 − 1/2500, which is
                    // about 5.45e-5. A zero coefficient gives infinity or NaN, not an exception.
                    OutputsList[0].FoulingFactor = 1 / (Ucalc * (1 + Inputs.HeatExchangerMargin * 0.01)) - 1 / UPeriphery;
                    OutputsList[0].InletTempSide1 = TempRefIn;
                    OutputsList[0].XqIn = XqIn;
                    OutputsList[0].InletTempSide2 = TempBriIn;
                    OutputsList[0].TempEvap = TempRefEvap ;
                    int PropModeDP = 2;
                    // Evaporating pressure comes from the refrigerant's saturation pressure at
                    // TempRefEvap. The mode value 2 is passed by reference.
                    OutputsList[0].PEvap = PropertiesRef.SaturationPressureT(Fluid1, ref TempRefEvap, ref PropModeDP, LenFluidHot);
                    // A solver quality above 1 is reported as 1. For example, 1.2 is shown as 1.
                    OutputsList[0].XqOut = (XqOut >= 1) ? 1 : XqOut;
                    OutputsList[0].dTsh = dTshRefOut ;
                    // The refrigerant outlet is the evaporating temperature plus superheat. For
                    // example, −5 plus 5 gives 0.
                    OutputsList[0].OutletTempSide1 = TempRefEvap + dTshRefOut ;
                    OutputsList[0].OutletTempSide2 = TempBriOut;
                    // A user-given mass flow wins only when it is positive and finite. Zero,
                    // negative, infinite or NaN input falls back to the solver's AhotCalc.
                    if (Inputs.Side1MassFlow > 0 && !Double.IsInfinity(Inputs.Side1MassFlow))
                        OutputsList[0].MassFlowSide1 = Inputs.Side1MassFlow;
                    else
                        OutputsList[0].MassFlowSide1 = AhotCalc;
                    //For checking inputted volumetric flow in input class
                    if (Inputs.Side1VolumetricFlow > 0)
                        OutputsList[0].VolumetricFlowSide1 = Inputs.Side1VolumetricFlow;
                    // Side 2 uses the same rule as side 1, with the solver's AcoldCalc as the
                    // fallback.
                    if (Inputs.Side2MassFlow > 0 && !Double.IsInfinity(Inputs.Side2MassFlow))
                        OutputsList[0].MassFlowSide2 = Inputs.Side2MassFlow;
                    else
                        OutputsList[0].MassFlowSide2 = AcoldCalc;
                    // A given volumetric flow is reported as is. Otherwise, a brine side gets mass
                    // flow times specific volume at the brine inlet temperature and
                    // Side2FluidPress. A refrigerant side 2 with no given value gets no volumetric
                    // flow.
                    if (Inputs.Side2VolumetricFlow > 0)
                        OutputsList[0].VolumetricFlowSide2 = Inputs.Side2VolumetricFlow;
                    else if (Inputs.IsSide2Ref == false)
                    {
                        double PresBrine = Inputs.Side2FluidPress;
                        double BrineSpecVolume = PropertiesBrine.SpecificVolume(Fluid2, ref FluidHotConc, ref TempBriIn, ref PresBrine, LenFluidCold);
                        OutputsList[0].VolumetricFlowSide2 = OutputsList[0].MassFlowSide2 * BrineSpecVolume;
                    }
                    // Heat flux is load divided by the solved area. A zero area gives infinity or
                    // NaN instead of throwing.
                    OutputsList[0].HeatExchangerLoad = QdotLoad ;
                    OutputsList[0].HeatFlux = QdotLoad / AreaCalc;
                    // Plate codes starting with "M", apart from M-055EPH, get a Warning above
                    // 20000. The non-short-circuit & evaluates both tests.
                    if (Inputs.PlateCode.Substring(0, 1) == "M" & !(Inputs.PlateCode.ToString().Contains("M-055EPH")))
                    {
                        if (OutputsList[0].HeatFlux > 20000)
                            OutputsList[0].Status = SelectionStatus.Warning;
                    }
                    // M-055EPH is held to a band instead: a flux below 2200 or above 4500 gives a
                    // Warning.
                    if (Inputs.PlateCode.ToString().Contains("M-055EPH"))
                    {
                        if (OutputsList[0].HeatFlux > 4500 || OutputsList[0].HeatFlux < 2200)
                            OutputsList[0].Status = SelectionStatus.Warning;
                    }
                    OutputsList[0].MTD = LMTD  ;
                    OutputsList[0].ConnectionPressureDrop1 = PortPressHot;
                    OutputsList[0].ConnectionPressureDrop2 = PortPressCold;
                    OutputsList[0].dpRefdis = dpRef2ph;
                    // Channel drop is the part of the total not spent in the connections. On side
                    // 1 the two-phase distribution drop dpRef2ph is subtracted as well. For
                    // example, 50 − 8 − 2 leaves 40.
                    OutputsList[0].ChannelPressureDrop1 = OutputsList[0].PressureDropSide1 - OutputsList[0].ConnectionPressureDrop1 - OutputsList[0].dpRefdis;
                    OutputsList[0].ChannelPressureDrop2 = OutputsList[0].PressureDropSide2 - OutputsList[0].ConnectionPressureDrop2;
                    OutputsList[0].PortRefinVelocity = PlatePortRefin;
                    OutputsList[0].PortVelocity1 = PortRef;
                    OutputsList[0].PortVelocity2 = PortRef3;
                    OutputsList[0].ChannelVelocity1 = MassVelocityHot;
                    OutputsList[0].ChannelVelocity2 = PassVelocityCold;
                    // Only side 2 gets a Reynolds number from the solver. Side 1 is reported as 0.
                    OutputsList[0].Re1 = 0;
                    OutputsList[0].Re2 = ReCold;
                    OutputsList[0].FilmHTC1 = HTCoutHot;
                    OutputsList[0].FilmHTC2 = HTCoutCold;
                    OutputsList[0].WallTempAve1 = WallTempAveHot;
                    OutputsList[0].WallTempAve2 = WallTempAveCold;
                    OutputsList[0].ReferTemp1 = ReferTempHot;
                    OutputsList[0].ReferTemp2 = ReferTempCold;
                    OutputsList[0].VaporViscosity1 = VapViscosity;
                    OutputsList[0].LiquidViscosity1 = LiqViscosity;
                    OutputsList[0].VaporDensity1 = VapDensity;
                    OutputsList[0].LiquidDensity1 = LiqDensity;
                    // The solver's SpecificHeatHot goes into the vapour slot and
                    // SpecificHeatHotOut into the liquid slot.
                    OutputsList[0].VaporHeatCapacity1  = SpecificHeatHot;
                    OutputsList[0].LiquidHeatCapacity1 = SpecificHeatHotOut;
                    OutputsList[0].VaporThermalConductivity1 = VapThermalConductivity;
                    OutputsList[0].LiquidThermalConductivity1 = LiqThermalConductivity;
                    // The flag decides whether the side-2 properties fill the Liquid slots or the
                    // Vapour slots.
                    if (OutputsList[0].IsFluid2Liquid)
                    {
                        OutputsList[0].LiquidViscosity2 = ColdViscosity;
                        OutputsList[0].LiquidDensity2 = ColdDensity;
                        OutputsList[0].LiquidHeatCapacity2 = SpecificHeatCold;
                        OutputsList[0].LiquidThermalConductivity2 = ColdThermalCond;
                    }
                    else
                    {
                        OutputsList[0].VaporViscosity2 = ColdViscosity;
                        OutputsList[0].VaporDensity2 = ColdDensity;
                        OutputsList[0].VaporHeatCapacity2 = SpecificHeatCold;
                        OutputsList[0].VaporThermalConductivity2 = ColdThermalCond;
                    }
                    OutputsList[0].LatenHeat1 = LatenHeat;
                }
            }
            catch (Exception)
            {
                // Any exception is caught here. If it is thrown after the entry at index 0 was
                // added, a second entry is appended, and the message lands on the partly filled
                // entry at index 0. Status is not set on this path.
                flag = false;
                OutputsList.Add(new EvaporatorResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
            }
                return flag;
            }
        
        /// <summary>
        /// Finds the evaporating temperature at which the exchanger has no capacity left over after
        /// fouling. It brackets that temperature between TvRefOut (lower) and TsLRefOut (upper) and
        /// bisects, calling RatingCalc at each midpoint. It returns false only when a rating fails.
        /// Non-convergence still returns true and is marked by a Warning status.
        /// </summary>
        public Boolean PerformanceCalc()
        {
            double BrineConc = Inputs.Side2FluidConc;
            double BrinePress = Inputs.Side2FluidPress;
            double BriTempIn = Inputs.BriTempIn;
            // Rate is the tolerance on UAclearance. Count counts only bisection steps taken after
            // a bracket is found, and it caps them at 30.
            double BriTempOutNew = 0, Tem2 = 0, TsLRefOut = 0, TvRefOut = 0, Rate = 1e-4, UAclearance = 0;
            int count = 0;
            bool bracketed = false;
            double Cp_out = 0, Cp = 0, CpThreshold = 1e-3;

            string FluidName1;
            string FluidName2;
            FluidName1 = Inputs.Side1FluidName;
            FluidName2 = Inputs.Side2FluidName;
            int lenFluidName1 = FluidName1.Length;
            int lenFluidName2 = FluidName2.Length;

            // A refrigerant side 2 with no pressure given is evaluated at 0.95 times that fluid's
            // critical pressure.
            if (Inputs.IsSide2Ref && BrinePress == 0) BrinePress = 0.95 * PropertiesRef.CriticalPressure(FluidName2, lenFluidName2);
            
            // Estimate evaporating temperature by iterations until the UA clearance vanishes
            double EnthalpyIn, EnthalpyNew;
            // Only PerformanceMode 0 and 1 set the bounds. Any other value leaves both at 0, and
            // the loop below then never changes RefTempEvap.
            switch (Inputs.PerformanceMode)
            {
                // The upper bound for mode 0 depends on flow direction. Co-current uses BriTempOut
                // − SH. Counter-current uses the smaller of BriTempOut and BriTempIn − SH, or the
                // larger one for fluid names containing "R407C.mix". For example, inlet 12, outlet
                // 7 and SH 5 give min(7, 7) = 7.
                case 0:    // Flow temp 2 is known
                    if (Inputs.CoCurrent == true)
                        TsLRefOut = Inputs.BriTempOut - Inputs.RefSHOut;
                    else if (FluidName1.Contains("R407C.mix"))
                        TsLRefOut = Math.Max(Inputs.BriTempOut, Inputs.BriTempIn  - Inputs.RefSHOut);
                    else
                        TsLRefOut = Math.Min(Inputs.BriTempOut, Inputs.BriTempIn - Inputs.RefSHOut);
                    // The first search interval spans 10 K below the upper bound.
                    TvRefOut = TsLRefOut - 10;
                    break;
                case 1:    // heat load is known
                    // For mode 1 the brine outlet temperature is not given, so it is derived from
                    // the load. A refrigerant side 2 subtracts Q/m from its inlet enthalpy and
                    // converts the result back to a temperature at BrinePress.
                    if (Inputs.IsSide2Ref)
                    {
                        EnthalpyIn = PropertiesRef.EnthalpyTP(FluidName2, ref BriTempIn, ref BrinePress, lenFluidName2);
                        EnthalpyNew = EnthalpyIn - Inputs.HeatExchangerLoad / Inputs.Side2MassFlow;
                        BriTempOutNew = PropertiesRef.TemperaturePH(FluidName2, ref BrinePress, ref EnthalpyNew, lenFluidName2);
                    }
                    else
                    {
                        // For a brine, this is a fixed-point loop on specific heat. It starts with
                        // Cp at the inlet temperature, computes the outlet, then re-evaluates Cp
                        // at the mean temperature until the change is at most 1e-3. For example, Q
                        // 10000, m 0.5 and Cp 4000 give an outlet of 12 − 5 = 7 and a mean of 9.5.
                        // The loop has no iteration cap.
                        Cp_out = PropertiesBrine.SpecificHeat(Inputs.Side2FluidName, ref BrineConc, ref BrinePress, ref BriTempIn, Inputs.Side2FluidName.Length);
                        do
                        {
                            BriTempOutNew = BriTempIn - Inputs.HeatExchangerLoad / (Inputs.Side2MassFlow * Cp_out);
                            Tem2 = 0.5 * (BriTempIn + BriTempOutNew);
                            Cp = Cp_out;
                            Cp_out = PropertiesBrine.SpecificHeat(Inputs.Side2FluidName, ref BrineConc, ref BrinePress, ref Tem2, Inputs.Side2FluidName.Length);                        
                        } while (Math.Abs(Cp_out - Cp) > CpThreshold);
                    }
                    // The derived outlet temperature is stored in Inputs, so that the bounds below
                    // and each RatingCalc call use it.
                    Inputs.BriTempOut = BriTempOutNew;
                    if (Inputs.CoCurrent == true)
                        TsLRefOut = Inputs.BriTempOut - Inputs.RefSHOut;
                    else if (FluidName1.Contains("R407C.mix"))
                        TsLRefOut = Math.Max(Inputs.BriTempOut, Inputs.BriTempIn - Inputs.RefSHOut);
                    else
                        TsLRefOut = Math.Min(Inputs.BriTempOut, Inputs.BriTempIn - Inputs.RefSHOut);
                    // The bounds are set the same way as in mode 0, but now from the derived
                    // outlet temperature.
                    TvRefOut = TsLRefOut - 10;
                    break;
            }

            bool breakflag;
            // Each pass sets RefTempEvap to the midpoint of the current bounds. When suction stays
            // below the brine inlet, it then rates that midpoint and moves one bound according to
            // UAclearance.
            do
            {
                breakflag = true;
                switch (Inputs.PerformanceMode)
                {
                    case 0:
                    case 1:
                        // The midpoint of the bounds becomes the next evaporating temperature. For
                        // example, bounds 7 and −3 give 2.
                        double TsReff = 0.5 * (TsLRefOut + TvRefOut);
                        // Once the interval has shrunk until the new midpoint matches the previous
                        // temperature to three decimals, breakflag is cleared.
                        if (Inputs.RefTempEvap.ToString("F3") == TsReff.ToString("F3")) breakflag = false;        //When low and high temp converged to one value.
                        Inputs.RefTempEvap = TsReff;
                        break;
                }

                // A collapsed interval ends the search only if the last clearance was positive.
                // Otherwise the loop rates once more at the same temperature.
                if (!breakflag && UAclearance > 0) break;

                // Rating happens only while the suction temperature (evaporating temperature plus
                // superheat) is below the brine inlet. Otherwise the clearance is zeroed, so the
                // loop ends. The Warning is then written to the entry already at index 0, which
                // needs an earlier rating or a caller-supplied entry to exist.
                if (Inputs.RefTempEvap + Inputs.RefSHOut < Inputs.BriTempIn) // Brine inlet temp. should be higher than refrg. suction temp.
                {
                    OutputsList.Clear();
                    if (!RatingCalc())
                        return false;

                    // Clearance is the surplus margin fraction minus the fouling resistance times
                    // the available coefficient. For example, a 12% margin with 0.00004 × 2500
                    // gives 0.12 − 0.1 = 0.02, which counts as positive.
                    UAclearance = OutputsList[0].HeatExchangerMargin * 0.01 -
                                  Inputs.HeatExchangerFouling * OutputsList[0].AvailableHeatTransferCoefficient;

                    // Before any positive clearance is seen, a negative clearance moves the lower
                    // bound so that the next midpoint lands on BriTempOut − (1 − UA)(BriTempOut −
                    // Tevap). For example, outlet 7, Tevap 2 and UA −0.1 give 7 − 1.1 × 5 = 1.5.
                    switch (Inputs.PerformanceMode)
                    {
                        case 0:
                        case 1:
                            // Once bracketed, this is plain bisection. A positive clearance raises
                            // the lower bound to the current temperature, and a negative one
                            // lowers the upper bound to it. A clearance within ±Rate moves neither
                            // bound, and the loop then exits.
                            if (bracketed)
                            {
                                count++;
                                if (UAclearance > Rate) TvRefOut = Inputs.RefTempEvap;
                                else if (UAclearance < -Rate) TsLRefOut = Inputs.RefTempEvap;
                            }
                            else if (UAclearance > Rate)
                            {
                                // The first positive clearance fixes the lower bound and switches
                                // the search to bisection.
                                TvRefOut = Inputs.RefTempEvap;
                                bracketed = true;
                            }
                            else if (UAclearance < -Rate)
                                TvRefOut = 2 * (Inputs.BriTempOut - (1 - UAclearance) * (Inputs.BriTempOut - Inputs.RefTempEvap)) - TsLRefOut;
                            break;
                    }
                }
                else
                {
                    // Clearing the clearance ends the do-while on its own condition.
                    UAclearance = 0;
                    OutputsList[0].Status = SelectionStatus.Warning;
                }

            } while (Math.Abs(UAclearance) > Rate && count < 30);
            
            // After 30 bisection steps without meeting the tolerance, a margin whose magnitude is
            // above 2e-2 is flagged as a Warning. The method still returns true.
            if (count == 30 && Math.Abs(OutputsList[0].HeatExchangerMargin) > 2e-2)
                OutputsList[0].Status = SelectionStatus.Warning; 
            
            return true;
        }

        /// <summary>
        /// Returns true with one or more rated selections in OutputsList, or false with a single
        /// message entry. First it builds candidate inputs, one per usable plate, from the
        /// pressure-drop plate estimates. Then it rates each candidate in a loop, growing the plate
        /// count or the unit count until every check passes or a limit is hit. maxResultNum limits
        /// how many passing results end the search early.
        /// </summary>
        public Boolean DesignCalc(int maxResultNum)
        {
            // The query object supplies the plate lists, the stock lists, plate dimensions and
            // limits, channel types, and stock codes.
            RCListQuery listQuery = new RCListQuery();
            List<string> ChannelList = null;
            List<EvaporatorInputs> _InputsList = new List<EvaporatorInputs>();
            List<EvaporatorResults> _OutputsList = new List<EvaporatorResults>();

            // Keeps the caller's input object, so it can be restored after the search loop
            // reassigns Inputs.
            var _Inputs = Inputs;
            // The BPHE list is queried with the fixed profile "Evaporator". The MPHE list uses the
            // caller's ProfileType and isPhaseOut.
            List<string> plateListBPHE = listQuery.getPlateList(_Inputs.AppType, "Evaporator", false, "BPHE", false, _Inputs.maxOpressFluid);
            List<string> plateListMPHE = listQuery.getPlateList(_Inputs.AppType, _Inputs.ProfileType, false, "MPHE", _Inputs.isPhaseOut, _Inputs.maxOpressFluid);
            // Stock lists for "Europe" and "NAM" are keyed by the first character of AppType.
            List<string> plateNameStockList = listQuery.getStockList("Europe", _Inputs.AppType.Substring(0, 1), _Inputs.ProfileType);
            List<string> plateNameStockListNAM = listQuery.getStockList("NAM", _Inputs.AppType.Substring(0, 1), _Inputs.ProfileType);

            bool Std_MPHE_OnlyApp = false;
            bool NAM_Std_OnlyApp = false;

            // True only when a fluid name equals one of these two strings exactly. The cost step
            // further down instead matches substrings "R410A" and "R32".
            var refrigerant_types = new[] { "R410A.mix", "R32" };
            bool RefApp = refrigerant_types.Contains(Inputs.Side1FluidName) || refrigerant_types.Contains(Inputs.Side2FluidName);

            // No candidate may be split across more units than the caller's UnitConnectNumber.
            int maxConn = Inputs.UnitConnectNumber;

            // This assumed flux sets the first rough plate count, PlateNumber, for each plate.
            double MaxHeatFlux = 4000.0;
            string FluidHot, FluidCold;
            FluidHot = Inputs.Side1FluidName;
            int lenFluidHot = FluidHot.Length;
            FluidCold = Inputs.Side2FluidName;
            int lenFluidCold = FluidCold.Length;
            double FluidHotConc = Inputs.Side1FluidConc;
            double FluidColdConc = Inputs.Side2FluidConc;
            double FluidColdPress = Inputs.Side2FluidPress;

            string p;
            p = "";
            string q;
            q = "H";
            string plateCode;
            plateCode = "";
            int pChar, qChar;
            pChar = 0;
            qChar = 1;
            // This value goes by reference to the side-2 plate estimators.
            int TSatEval = 1;
            double TempRefEvap = Inputs.RefTempEvap;
            // The driving temperature difference is the mean brine temperature minus the
            // evaporating temperature. For example, brine 12→7 with evaporation at 2 gives |9.5 −
            // 2| = 7.5. When it is 0, no plate gets past the area test and no candidate is made.
            double TempBriAve = (Inputs.BriTempIn + Inputs.BriTempOut) * 0.5;
            double FluidHotMassflow = Inputs.Side1MassFlow, FluidColdMassflow = Inputs.Side2MassFlow;
            int ConnNumber, PlateNumber_max;
            int PlateNumber_min = 6;
            double QdotLoad = Inputs.HeatExchangerLoad;

            double trySatT = Math.Abs(TempBriAve - TempRefEvap);

            EvaporatorInputs tempInputs;

            // The targets are saved once, because Inputs is later replaced by copies. The pressure
            // limits are also passed by reference to the estimators.
            var reserveMargin = Inputs.HeatExchangerMargin;
            var reservePress1 = Inputs.RefPressDropMax;
            var reservePressChannel1 = Inputs.RefPressDropChannelMax;
            var reservePress2 = Inputs.BriPressDropMax;
            var reserveFouling = Inputs.HeatExchangerFouling;
            
            double marginCalc, press1Calc, pressChannelCalc, press2Calc, foulingCalc, htc2Calc;
            // A surplus of more than 5 points in both margin and fouling triggers a try of the
            // next channel type.
            double MarginLimit = 5;
            int PlateNumber = 0, PlateNumberReserve = 0, PlateNumberCold = 0;
            int ConnNumberPre, ConnNumberPre2, ConnNumber12, ConnNumberChannel, ConnNumberCold, ConnNumberCold2;
            bool GoodMargin, GoodPressH, GoodPressL, NoFouling;
            int PlateNumberEst = 0;
            bool SolutionFound = false;
            bool GoOut = false;
            
            // PlateType names either one plate or a group label. A name found in the plate list
            // limits the search to that plate alone. Any other name searches the whole list.
            p = Inputs.PlateType;

            int i = 0, j = 0, plateCounter;
            bool OnlyEuropeanRequest = false;
            bool H55_EP_OnlyApp = false;
            int UnitConnNumber = 1, ConnNumberReserve;
            int Side1PerUnit = 0, Side2PerUnit = 0;
            string pMPHE = "";

            switch (Inputs.HeatExchangerType)
            {
                case CalculationLibrary.PlateHeatExchangerType.BPHE:
                    pMPHE = "BPHE";
                    // The search range is [i, j). For example, a name found at index 2 gives i=2
                    // and j=3. A name that is not in the list gives 0 up to the list count.
                    i = plateListBPHE.Contains(p) ? plateListBPHE.IndexOf(p) : 0;
                    j = plateListBPHE.Contains(p) ? i + 1 : plateListBPHE.Count();

                    // For optimum-BPHE, Q and D plates are only used when requested
                    if (Inputs.PlateType.Contains("Optimum-BPHE"))
                    {
                        if (Inputs.PlateType.Contains("Q")) OnlyEuropeanRequest = true;
                        if (Inputs.PlateType.Contains("D")) H55_EP_OnlyApp = true;
                    }

                    // Each plate goes through the optional filters, then the pressure-drop
                    // estimates. The plate yields a candidate only if its estimated count fits
                    // within maxConn units.
                    for (plateCounter = i; plateCounter < j; plateCounter++)
                    {
                        p = plateListBPHE[plateCounter];
                        pChar = p.Length;
                        UnitConnNumber = 1;

                        // This is the maximum plate count for one unit of this plate.
                        PlateNumber_max = listQuery.getPlateInfoInt(p, pMPHE, "MaxPlate");

                        // A "Q" or "D" request keeps only plates whose names contain that letter.
                        // Without the request, plates containing it are skipped.
                        if (Inputs.PlateType.Contains("Optimum-BPHE"))
                        {
                            if (OnlyEuropeanRequest) { if (p.Contains("Q")) { } else continue; }
                            else { if (p.Contains("Q")) continue; }
                            if (H55_EP_OnlyApp) { if (p.Contains("D")) { } else continue; }
                            else { if (p.Contains("D")) continue; }
                        }
                                               
                        // A height or width limit of zero or less turns that filter off.
                        if (Inputs.HeightLimitation > 0)
                        {
                            double plateHeight = listQuery.getPlateInfoDouble(p, pMPHE, "Height");
                            if (plateHeight > Inputs.HeightLimitation)
                                continue;
                        }
                        if (Inputs.WidthLimitation > 0)
                        {
                            double plateWidth = listQuery.getPlateInfoDouble(p, pMPHE, "Width");
                            if (plateWidth > Inputs.WidthLimitation)
                                continue;
                        }

                        // Each plate's estimate starts from the 6-plate minimum, with both pass
                        // counts reset to 0 for the estimators to fill.
                        PlateNumberEst = PlateNumber_min;
                        Side1PerUnit = 0;
                        Side2PerUnit = 0;

                        double AreaPlate = listQuery.getPlateInfoDouble(p, pMPHE, "Area");

                        // The requested channel is used if this plate offers it. Otherwise the
                        // first offered channel is used.
                        ChannelList = listQuery.GetChannelType(Inputs.compType, p, false, pMPHE);                     
                        q = (ChannelList.IndexOf(Inputs.ChannelType) < 0) ? ChannelList[0] : Inputs.ChannelType;

                        if (AreaPlate > 0 && trySatT > 0)
                        {
                            SolutionFound = false;
                            // The rough count is floor(Q / flux / ΔT / area), but never below 6.
                            // For example, 50000 / 4000 / 7.5 / 0.1 gives 16. It is used only to
                            // decide whether a change of channel can help.
                            PlateNumber = Math.Max((int)(QdotLoad / MaxHeatFlux / trySatT / AreaPlate), PlateNumber_min);

                            // The loop index is reused over channels. PlateNumberEst goes by ref
                            // through the side-1 estimator and then the side-2 estimator, so the
                            // side-2 estimate starts from the side-1 result.
                            for (i = 0; i < ChannelList.Count(); i++)
                            {
                                HeatExchangerSolver.EvapDPPlateNumEstimate(ref Side1PerUnit, FluidHot, p, q, ref TempRefEvap, ref FluidHotMassflow, ref reservePress1, ref PlateNumberEst, lenFluidHot, pChar, qChar);
                                PlateNumberReserve = PlateNumberEst;

                                if (Inputs.IsSide2Ref)
                                    HeatExchangerSolver.RefDPPlateNumEstimate(ref Side2PerUnit, FluidCold, p, q, ref TSatEval, ref TempBriAve, ref FluidColdPress, ref FluidColdMassflow, ref reservePress2, ref PlateNumberEst, lenFluidCold, pChar, qChar);
                                else
                                    HeatExchangerSolver.FluidDPPlateNumEstimate(ref Side2PerUnit, FluidCold, ref FluidColdConc, p, q, ref TSatEval, ref TempBriAve, ref FluidColdPress, ref FluidColdMassflow, ref reservePress2, ref PlateNumberEst, lenFluidCold, pChar, qChar);
                                PlateNumberCold = PlateNumberEst;

                                // This manipulation is just to estimate port number
                                ConnNumber = Math.Max(PlateNumberReserve, PlateNumberCold);

                                // When the larger estimate exceeds one unit's maximum, the next
                                // channel is tried first, as long as no channel was requested and
                                // more remain. Otherwise the plate is split into
                                // ceil(ConnNumber/max) units. For example, 250 plates with a
                                // maximum of 100 need 3 units.
                                if (ConnNumber > PlateNumber_max)
                                {
                                    if (PlateNumber < PlateNumber_max && ChannelList.IndexOf(Inputs.ChannelType) < 0 && i < ChannelList.Count() - 1)
                                    {
                                        q = ChannelList[i + 1];
                                        continue;
                                    }

                                    UnitConnNumber = ConnNumber / PlateNumber_max + ((ConnNumber % PlateNumber_max > 0) ? 1 : 0);

                                    // A plate that needs more than maxConn units produces no
                                    // candidate.
                                    if (UnitConnNumber > maxConn)
                                    {
                                        if (plateCounter == j)
                                        {
                                            OutputsList.Clear();
                                            OutputsList.Add(new EvaporatorResults());
                                            OutputsList[0].PlateType = "";
                                            OutputsList[0].Message = "Too many plates are needed. Out of range.";
                                            return false;
                                        }
                                        SolutionFound = false;
                                        break;
                                    }
                                }
                                // Reaching this point means the current channel fits, so the
                                // channel loop stops.
                                SolutionFound = true;
                                break;
                            }

                            // The candidate is a copy of Inputs with this plate, channel and unit
                            // count. Its per-unit plate count is rounded up: for example, 250
                            // plates over 3 units gives 84.
                            if (SolutionFound)
                            {
                                ConnNumber = Math.Max(PlateNumberReserve, PlateNumberCold);
                                tempInputs = Inputs.ShallowCopy();
                                _InputsList.Add(tempInputs);
                                tempInputs = _InputsList.Last();
                                tempInputs.PlateType = p;
                                tempInputs.PlateNumber = ConnNumber / UnitConnNumber + ((ConnNumber % UnitConnNumber > 0) ? 1 : 0);
                                tempInputs.UnitConnectNumber = UnitConnNumber;
                                tempInputs.ChannelType = q;
                            }
                        }
                    }
                    break;

                // The labels "Standard MPHE" and "NAM Std MPHE" restrict candidates to stock plate
                // counts from the Europe or NAM stock list.
                case CalculationLibrary.PlateHeatExchangerType.MPHE:
                    pMPHE = "MPHE";
                    Std_MPHE_OnlyApp = Inputs.PlateType.Contains("Standard MPHE");
                    NAM_Std_OnlyApp = Inputs.PlateType.Contains("NAM Std MPHE");

                    i = plateListMPHE.Contains(p) ? plateListMPHE.IndexOf(p) : 0;
                    j = plateListMPHE.Contains(p) ? i + 1 : plateListMPHE.Count();

                    for (plateCounter = i; plateCounter < j; plateCounter++)
                    {
                        p = plateListMPHE[plateCounter];
                        // The estimators get the plate code from the query, not the list name.
                        plateCode = listQuery.getPlateCode(p, false, pMPHE, Inputs.isThermosyphon);
                        pChar = plateCode.Length;
                        UnitConnNumber = 1;

                        PlateNumber_max = listQuery.getPlateInfoInt(p, pMPHE, "MaxPlate");

                        if (Inputs.HeightLimitation > 0)
                        {
                            double plateHeight = listQuery.getPlateInfoDouble(p, pMPHE, "Height");
                            if (plateHeight > Inputs.HeightLimitation)
                                continue;
                        }
                        if (Inputs.WidthLimitation > 0)
                        {
                            double plateWidth = listQuery.getPlateInfoDouble(p, pMPHE, "Width");
                            if (plateWidth > Inputs.WidthLimitation)
                                continue;
                        }                        

                        PlateNumberEst = PlateNumber_min;                       
                        Side2PerUnit = 0;
                        if (plateCode == "M-062X" || plateCode == "M-062Z")  //X and Z plates are one-pass, oppositite to F, H, S, U plates
                            Side1PerUnit = 1;
                        else
                            Side1PerUnit = 0;

                        double AreaPlate = listQuery.getPlateInfoDouble(p, pMPHE, "Area");

                        ChannelList = listQuery.GetChannelType(Inputs.compType, p, false, pMPHE);
                        q = (ChannelList.IndexOf(Inputs.ChannelType) < 0) ? ChannelList[0] : Inputs.ChannelType;

                        if (AreaPlate > 0 && trySatT > 0)
                        {
                            SolutionFound = false;
                            // Unlike BPHE, MPHE plates are estimated once with the chosen channel,
                            // with no loop over channels.
                            PlateNumber = Math.Max((int)(QdotLoad / MaxHeatFlux / trySatT / AreaPlate), PlateNumber_min);

                            HeatExchangerSolver.EvapDPPlateNumEstimate(ref Side1PerUnit, FluidHot, plateCode, q, ref TempRefEvap, ref FluidHotMassflow, ref reservePress1, ref PlateNumberEst, lenFluidHot, pChar, qChar);
                            PlateNumberReserve = PlateNumberEst;

                            if (Inputs.IsSide2Ref)
                                HeatExchangerSolver.RefDPPlateNumEstimate(ref Side2PerUnit, FluidCold, plateCode, q, ref TSatEval, ref TempBriAve, ref FluidColdPress, ref FluidColdMassflow, ref reservePress2, ref PlateNumberEst, lenFluidCold, pChar, qChar);
                            else
                                HeatExchangerSolver.FluidDPPlateNumEstimate(ref Side2PerUnit, FluidCold, ref FluidColdConc, plateCode, q, ref TSatEval, ref TempBriAve, ref FluidColdPress, ref FluidColdMassflow, ref reservePress2, ref PlateNumberEst, lenFluidCold, pChar, qChar);
                            PlateNumberCold = PlateNumberEst;

                            // This manipulation is just to estimate port number
                            ConnNumber = Math.Max(PlateNumberReserve, PlateNumberCold);

                            // Too many plates for one unit are split across units, rounding up. A
                            // unit count above maxConn rejects the plate.
                            if (ConnNumber > PlateNumber_max)
                            {
                                UnitConnNumber = ConnNumber / PlateNumber_max + ((ConnNumber % PlateNumber_max > 0) ? 1 : 0);

                                if (UnitConnNumber > maxConn)
                                {
                                    // When even the last plate cannot fit and no candidate exists
                                    // yet, the method returns false with an out-of-range message.
                                    if (plateCounter == j - 1 && _InputsList.Count == 0)
                                    {
                                        OutputsList.Clear();
                                        OutputsList.Add(new EvaporatorResults());
                                        OutputsList[0].PlateType = "";
                                        OutputsList[0].Message = "Too many plates are needed. Out of range.";
                                        return false;
                                    }
                                    SolutionFound = false;
                                }
                                else
                                    SolutionFound = true;
                            }
                            else
                                SolutionFound = true;

                            if (SolutionFound)
                            {
                                // The total is turned into a per-unit count, rounding up. For
                                // example, 250 over 3 units gives 84.
                                ConnNumber = ConnNumber / UnitConnNumber + ((ConnNumber % UnitConnNumber > 0) ? 1 : 0);

                                // Stock plate counts come from GetStockPlateNumber, where a
                                // positive return is a stock count. When the needed count has no
                                // stock match, the same call made with 0 checks whether the plate
                                // has stock at all. If it does, units are added until the total
                                // divided by units has a stock match. For example, 300 total tried
                                // at 3 units asks for 100.
                                if (Std_MPHE_OnlyApp || Inputs.PlateType.Contains("H55-EP"))
                                {
                                    int PlateNumberReserveStd = HeatExchangerSolver.GetStockPlateNumber(p, ConnNumber, plateNameStockList, RefApp);

                                    if (PlateNumberReserveStd > 0)
                                    {
                                        ConnNumber = PlateNumberReserveStd;
                                        tempInputs = Inputs.ShallowCopy();
                                        _InputsList.Add(tempInputs);
                                        tempInputs = _InputsList.Last();
                                        tempInputs.PlateType = p;
                                        tempInputs.PlateCode = plateCode;
                                        tempInputs.PlateNumber = ConnNumber;
                                        tempInputs.UnitConnectNumber = UnitConnNumber;
                                        tempInputs.ChannelType = q;
                                    }
                                    else
                                    {
                                        int PlateNumberTotalStd = 0;
                                        PlateNumberReserveStd = HeatExchangerSolver.GetStockPlateNumber(p, PlateNumberTotalStd, plateNameStockList, RefApp);
                                        if (PlateNumberReserveStd > 0)
                                        {
                                            PlateNumberTotalStd = ConnNumber * UnitConnNumber;
                                            do
                                            {
                                                ++UnitConnNumber;
                                                if (UnitConnNumber > maxConn)
                                                    break;
                                                PlateNumberReserveStd = HeatExchangerSolver.GetStockPlateNumber(p, PlateNumberTotalStd / UnitConnNumber, plateNameStockList, RefApp);                                                
                                            } while (PlateNumberReserveStd <= 0);
                                            // Running past maxConn skips this plate, because
                                            // continue moves the outer loop to the next plate.
                                            if (UnitConnNumber > maxConn)
                                                continue;
                                            tempInputs = Inputs.ShallowCopy();
                                            _InputsList.Add(tempInputs);
                                            tempInputs = _InputsList.Last();
                                            tempInputs.PlateType = p;
                                            tempInputs.PlateCode = plateCode;
                                            tempInputs.UnitConnectNumber = UnitConnNumber;
                                            tempInputs.ChannelType = q;
                                            tempInputs.PlateNumber = PlateNumberReserveStd;
                                        }
                                    }
                                }
                                else if (NAM_Std_OnlyApp)
                                {
                                    // Same stock fitting as above, against the NAM stock list.
                                    int PlateNumberReserveStdNAM = HeatExchangerSolver.GetStockPlateNumber(p, ConnNumber, plateNameStockListNAM, RefApp);

                                    if (PlateNumberReserveStdNAM > 0)
                                    {
                                        ConnNumber = PlateNumberReserveStdNAM;
                                        tempInputs = Inputs.ShallowCopy();
                                        _InputsList.Add(tempInputs);
                                        tempInputs = _InputsList.Last();
                                        tempInputs.PlateType = p;
                                        tempInputs.PlateCode = plateCode;
                                        tempInputs.PlateNumber = ConnNumber;
                                        tempInputs.UnitConnectNumber = UnitConnNumber;
                                        tempInputs.ChannelType = q;
                                    }
                                    else
                                    {
                                        int PlateNumberTotalStdNAM = 0;
                                        PlateNumberReserveStdNAM = HeatExchangerSolver.GetStockPlateNumber(p, PlateNumberTotalStdNAM, plateNameStockListNAM, RefApp);
                                        if (PlateNumberReserveStdNAM > 0)
                                        {
                                            PlateNumberTotalStdNAM = ConnNumber * UnitConnNumber;
                                            do
                                            {
                                                ++UnitConnNumber;
                                                if (UnitConnNumber > maxConn)
                                                    break;
                                                PlateNumberReserveStdNAM = HeatExchangerSolver.GetStockPlateNumber(p, PlateNumberTotalStdNAM / UnitConnNumber, plateNameStockListNAM, RefApp);
                                            } while (PlateNumberReserveStdNAM <= 0);
                                            if (UnitConnNumber > maxConn)
                                                continue;
                                            tempInputs = Inputs.ShallowCopy();
                                            _InputsList.Add(tempInputs);
                                            tempInputs = _InputsList.Last();
                                            tempInputs.PlateType = p;
                                            tempInputs.PlateCode = plateCode;
                                            tempInputs.UnitConnectNumber = UnitConnNumber;
                                            tempInputs.ChannelType = q;
                                            tempInputs.PlateNumber = PlateNumberReserveStdNAM;
                                        }
                                    }
                                }
                                else
                                {                                    
                                    // Without a stock restriction, the per-unit estimate is used
                                    // as is.
                                    tempInputs = Inputs.ShallowCopy();
                                    _InputsList.Add(tempInputs);
                                    tempInputs = _InputsList.Last();
                                    tempInputs.PlateType = p;
                                    tempInputs.PlateCode = plateCode;
                                    tempInputs.PlateNumber = ConnNumber;
                                    tempInputs.UnitConnectNumber = UnitConnNumber;
                                    tempInputs.ChannelType = q;
                                }
                            }
                        }
                    }                    
                    break;
            }

            int maxRes = maxResultNum;
            int PlateCount = 0, UnitConnmin = 1;
            // A shortfall can grow the plate count by at most 1/0.95. For example, 100 plates 10
            // points short use max(−0.1, −0.05) and become ceil(100/0.95) = 106.
            double i_r = -0.05;  // Currently set for Std MPHE & H55-EP

            // Each candidate is rated from a fresh copy, so changes made while searching never
            // touch the stored candidate.
            for (i = 0; i < _InputsList.Count; i++)
            {
                Inputs = _InputsList[i].ShallowCopy();
                ConnNumber = Inputs.PlateNumber;

                // The channel list and the per-unit maximum are fetched again for the candidate's
                // plate name.
                switch (Inputs.HeatExchangerType)
                {
                    case PlateHeatExchangerType.BPHE:
                        ChannelList = listQuery.GetChannelType(Inputs.compType, Inputs.PlateType, false, pMPHE);
                        PlateNumber_max = listQuery.getPlateInfoInt(Inputs.PlateType, pMPHE, "MaxPlate");
                        break;
                    case PlateHeatExchangerType.MPHE:
                        ChannelList = listQuery.GetChannelType(Inputs.compType, Inputs.PlateType, false, pMPHE);
                        PlateNumber_max = listQuery.getPlateInfoInt(Inputs.PlateType, pMPHE, "MaxPlate");
                        break;
                    default:
                        ChannelList = null;
                        PlateNumber_max = 0;
                        break;
                }
                // The location becomes "Europe" for Std MPHE and H55-EP and then stays that way
                // for every later candidate.
                var pLocation = "NAM";

                do
                {
                    if (Std_MPHE_OnlyApp || Inputs.PlateType.Contains("H55-EP")) pLocation = "Europe";
                    // Stock plates get their stock code and connection for the current plate count
                    // before each rating, using the caller's AppType and ProfileType.
                    if (NAM_Std_OnlyApp == true || Std_MPHE_OnlyApp || Inputs.PlateType.Contains("H55-EP"))
                    {
                        Inputs.DENTypeCode = listQuery.getStockLanvodexCode(pLocation, _Inputs.AppType.Substring(0, 1), Inputs.PlateType, RefApp, Inputs.PlateNumber, _Inputs.ProfileType);
                        Inputs.stockConn = listQuery.getStockConn(pLocation, _Inputs.AppType.Substring(0, 1), Inputs.PlateType, RefApp, Inputs.PlateNumber, _Inputs.ProfileType);
                    }

                    // Each pass rates the current geometry. A passing rating ends the loop. A
                    // failing one computes a larger count for the next pass, and a rating that
                    // fails outright adds two plates.
                    if (RatingCalc())
                    {
                        // Checks below work on the total plate count across all units.
                        ConnNumber = OutputsList[0].PlateNumber * OutputsList[0].UnitNumber;
                        marginCalc = OutputsList[0].HeatExchangerMargin;
                        press1Calc = OutputsList[0].PressureDropSide1;
                        pressChannelCalc = OutputsList[0].ChannelPressureDrop1;
                        press2Calc = OutputsList[0].PressureDropSide2;
                        htc2Calc = OutputsList[0].AvailableHeatTransferCoefficient;
                        foulingCalc = OutputsList[0].FoulingFactor;
                        // Each failed check gives its own needed total, and a passing check leaves
                        // 0. Margin and fouling shortfalls scale the count by 1/(1+shortfall),
                        // using the fouling shortfall times the available coefficient. Each
                        // shortfall is floored at i_r.
                        ConnNumberReserve = OutputsList[0].UnitNumber;

                        // check margin
                        if (marginCalc - reserveMargin < 0)
                        { ConnNumberPre = (int)Math.Ceiling(ConnNumber / (1 + Math.Max((marginCalc - reserveMargin) * 0.01, i_r))); GoodMargin = false; }
                        else { ConnNumberPre = 0; GoodMargin = true; }
                        // Fouling check
                        if (foulingCalc - reserveFouling < 0)
                        { ConnNumberCold2 = (int)Math.Ceiling(ConnNumber / (1 + Math.Max((foulingCalc - reserveFouling) * htc2Calc, i_r))); NoFouling = false; }
                        else { ConnNumberCold2 = 0; NoFouling = true; }

                        // check pressure drop
                        if (reservePress1 == 0 || (press1Calc < reservePress1 && pressChannelCalc < reservePressChannel1))
                        { ConnNumber12 = 0; GoodPressH = true; }
                        else
                        {
                            // Side-1 drop scales with the cube root of the ratio to the limit. For
                            // example, 100 plates at 1.331 times the limit need 110. The total
                            // drop and the channel drop are each scaled this way, and the larger
                            // result is kept.
                            ConnNumberPre2 = (int)(ConnNumber * Math.Pow((press1Calc / reservePress1), (1.0 / 3)));
                            ConnNumber12 = (ConnNumberPre2 == ConnNumber) ? ConnNumberPre2 + 1 : ConnNumberPre2;   // Add a plate if calculated number is same as reserved number

                            ConnNumberPre2 = (int)(ConnNumber * Math.Pow((pressChannelCalc / reservePressChannel1), (1.0 / 3)));
                            ConnNumberChannel = (ConnNumberPre2 == ConnNumber) ? ConnNumberPre2 + 1 : ConnNumberPre2;   // Add a plate if calculated number is same as reserved number

                            ConnNumber12 = Math.Max(ConnNumberChannel, ConnNumber12);
                            GoodPressH = false;
                        }
                        // check pressure drop
                        if (reservePress2 == 0 || press2Calc < reservePress2)
                        { ConnNumberCold = 0; GoodPressL = true; }
                        else
                        {
                            // Side-2 drop scales with the square root instead. For example, 100
                            // plates at 1.21 times the limit need 110.
                            ConnNumberPre2 = (int)(ConnNumber * Math.Sqrt(press2Calc / reservePress2));
                            ConnNumberCold = (ConnNumberPre2 == ConnNumber) ? ConnNumberPre2 + 1 : ConnNumberPre2;   // Add a plate if calculated number is same as reserved number
                            GoodPressL = false;
                        }

                        // This holds the current channel's position in the list, or −1 when the
                        // channel is absent.
                        PlateCount = ChannelList.IndexOf(Inputs.ChannelType);

                        // Result check                    
                        if (GoodMargin && NoFouling && GoodPressH && GoodPressL)
                        {
                            _OutputsList.Add(OutputsList[0]);

                            // A surplus above 5 in both margin and fouling means the plate is
                            // oversized. For example, 20 against a 10 target is 10 over.
                            if (marginCalc - reserveMargin > MarginLimit && (foulingCalc - reserveFouling) * htc2Calc * 100 > MarginLimit)
                            {
                                // With only one channel, or a channel the caller asked for, there
                                // is nothing tighter to try. The candidate stops here, and the
                                // search ends once maxRes results exist.
                                if (ChannelList.Count() == 1 || ChannelList.IndexOf(_Inputs.ChannelType) >= 0)
                                {
                                    if (_OutputsList.Count >= maxRes)
                                        GoOut = true;
                                    break;
                                }

                                // The next channel is tried with 80% of the plates, but no fewer
                                // than 6. For example, 40 plates become 32.
                                if (PlateCount < ChannelList.Count() - 1)
                                {
                                    Inputs.ChannelType = ChannelList[PlateCount + 1];
                                    ConnNumber = Math.Max(PlateNumber_min, (int)(OutputsList[0].PlateNumber * 0.8));
                                    Inputs.PlateNumber = ConnNumber;
                                }
                                // The loop continues with the new channel unless the channel just
                                // rated was the last one.
                                if (ChannelList.Count() <= 1 || PlateCount != ChannelList.Count() - 1)
                                    continue;
                                if (_OutputsList.Count > maxRes)
                                    GoOut = true;
                                break;
                            }

                            if (_OutputsList.Count > maxRes)
                                GoOut = true;
                            break;
                        }
                        
                        // The new total is the largest requirement from the checks that failed.
                        ConnNumber = Math.Max(Math.Max(ConnNumberPre, ConnNumberCold2), Math.Max(ConnNumber12, ConnNumberCold));

                        // A total above one unit's maximum first tries the next channel, at the
                        // candidate's original count, when no channel was requested. Otherwise it
                        // adds units, rounding up, or gives up once maxConn is exceeded.
                        if (ConnNumber > PlateNumber_max)
                        {
                            if (Math.Max(ConnNumberPre, ConnNumberCold2) < PlateNumber_max && ChannelList.IndexOf(_Inputs.ChannelType) < 0 && PlateCount < ChannelList.Count() - 1)
                            {
                                Inputs.ChannelType = ChannelList[PlateCount + 1];
                                Inputs.PlateNumber = _InputsList[i].PlateNumber;
                            }
                            else
                            {
                                ConnNumberReserve = ConnNumber / PlateNumber_max + ((ConnNumber % PlateNumber_max > 0) ? 1 : 0);

                                if (ConnNumberReserve > maxConn)
                                {
                                    break;
                                }
                                else
                                {
                                    Inputs.UnitConnectNumber = ConnNumberReserve;
                                    Inputs.PlateNumber = ConnNumber / ConnNumberReserve + ((ConnNumber % ConnNumberReserve > 0) ? 1 : 0);
                                }
                            }
                        }
                        else
                        {
                            // Within the maximum, the total count is spread over the current unit
                            // count, rounding up.
                            Inputs.PlateNumber = ConnNumber / Inputs.UnitConnectNumber + ((ConnNumber % Inputs.UnitConnectNumber > 0) ? 1 : 0);
                        }

                        //1) Apply standard plate for Std MPHE & H55-EP only.
                        if (Std_MPHE_OnlyApp || Inputs.PlateType.Contains("H55-EP"))
                        {
                            // Stock plates are snapped to a stock count, adding units when no
                            // stock count matches. Running past maxConn abandons this candidate.
                            if (Inputs.HeatExchangerType == CalculationLibrary.PlateHeatExchangerType.MPHE)
                            {
                                int ConnNumberPreStd = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, Inputs.PlateNumber, plateNameStockList, RefApp);
                                if (ConnNumberPreStd > 0)
                                {
                                    Inputs.PlateNumber = ConnNumberPreStd;
                                }
                                else
                                {
                                    int ConnNumberStd = Inputs.PlateNumber * Inputs.UnitConnectNumber;
                                    do
                                    {
                                        ++Inputs.UnitConnectNumber;
                                        if (Inputs.UnitConnectNumber > maxConn)
                                        {
                                            break;
                                        }
                                        ConnNumberPreStd = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, ConnNumberStd / Inputs.UnitConnectNumber, plateNameStockList, RefApp);                                        
                                    } while (ConnNumberPreStd <= 0);
                                    if (Inputs.UnitConnectNumber <= maxConn)
                                        Inputs.PlateNumber = ConnNumberPreStd;
                                }

                                if (Inputs.UnitConnectNumber > maxConn)
                                {
                                    break;
                                }
                            }
                        }

                        //2) Apply standard plate for NAM Std MPHE only.
                        if (NAM_Std_OnlyApp)
                        {
                            // Same stock fitting, against the NAM stock list.
                            if (Inputs.HeatExchangerType == CalculationLibrary.PlateHeatExchangerType.MPHE)
                            {
                                int ConnNumberPreStd = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, Inputs.PlateNumber, plateNameStockListNAM, RefApp);
                                if (ConnNumberPreStd > 0)
                                {
                                    Inputs.PlateNumber = ConnNumberPreStd;
                                }
                                else
                                {
                                    int ConnNumberStd = Inputs.PlateNumber * Inputs.UnitConnectNumber;
                                    do
                                    {
                                        ++Inputs.UnitConnectNumber;
                                        if (Inputs.UnitConnectNumber > maxConn)
                                        {
                                            break;
                                        }
                                        ConnNumberPreStd = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, ConnNumberStd / Inputs.UnitConnectNumber, plateNameStockListNAM, RefApp);                                        
                                    } while (ConnNumberPreStd <= 0);
                                    if (Inputs.UnitConnectNumber <= maxConn)
                                        Inputs.PlateNumber = ConnNumberPreStd;
                                }

                                if (Inputs.UnitConnectNumber > maxConn)
                                {
                                    break;
                                }
                            }
                        }
                        // This continue jumps to the while(true) condition and re-rates with the
                        // new counts.
                        continue;
                    }

                    // A rating that failed but still reports a positive area stops this candidate.
                    // Otherwise two plates are added and the rating is retried.
                    if (OutputsList[0].HeatExchangerArea > 0)
                        break;
                    Inputs.PlateNumber = Inputs.PlateNumber+2;
                    UnitConnmin = Inputs.UnitConnectNumber;
                    if (Inputs.PlateNumber > PlateNumber_max)
                    {
                        // Going past the maximum moves the total onto more units. For example, 102
                        // plates on 1 unit with a maximum of 100 gives 2 units of 51.
                        ConnNumberReserve = Inputs.PlateNumber * UnitConnmin / PlateNumber_max + ((Inputs.PlateNumber % PlateNumber_max > 0) ? 1 : 0);  //{1, 2, 4,...}
                        if (ConnNumberReserve > maxConn)
                        {
                            break;
                        }
                        Inputs.UnitConnectNumber = ConnNumberReserve;
                        Inputs.PlateNumber = Inputs.PlateNumber * UnitConnmin / ConnNumberReserve;
                    }
                } while (true);

                // GoOut skips the remaining candidates once enough results have been collected.
                if (GoOut) break;
            }
            
            OutputsList.Clear();          
            
            bool flag = true;

            // Inputs is restored to the caller's object, so the results are the only trace the
            // search leaves.
            Inputs = _Inputs;
            if (_OutputsList.Count > 0)
            {
                OutputsList.AddRange(_OutputsList);

                double currencyCost, tempcost;
                double MinCost;
                string Type;
                int lenType;

                // Costs are computed only when there is more than one result to compare.
                if (_OutputsList.Count > 1)
                {
                    currencyCost = 0;

                    tempcost = 0;
                    for (j = 0; j < _OutputsList.Count; j++)
                    {
                        Type = "";
                        // The plate type for the quotation lookup is chosen by name: "B3" in the
                        // name means BPHE, anything else means MPHE.
                        if (_OutputsList[j].PlateType.Contains("B3"))
                        { pMPHE = "BPHE"; }
                        else { pMPHE = "MPHE"; }
                        Type = listQuery.getPlateInfoString(_OutputsList[j].PlateType, pMPHE, "QuotationName");
                        lenType = Type.Length;
                        // The plate count goes by reference to the price call. Fluids containing
                        // "R410A" or "R32" use its second price, and all others use the first. The
                        // chosen price is multiplied by the unit count.
                        plateCounter = OutputsList[j].PlateNumber;
                        HeatExchangerSolver.rcPriceCalc(Type, ref plateCounter, ref currencyCost, ref tempcost, lenType);
                        if (OutputsList[j].Side1FluidName.Contains("R410A") || OutputsList[j].Side1FluidName.Contains("R32") || OutputsList[j].Side2FluidName.Contains("R410A") || OutputsList[j].Side2FluidName.Contains("R32"))
                            OutputsList[j].TotalCost = tempcost * OutputsList[j].UnitNumber;
                        else
                            OutputsList[j].TotalCost = currencyCost * OutputsList[j].UnitNumber;
                    }
                    // Costs are rescaled as a percentage of the cheapest, so the cheapest shows
                    // 100. For example, 500 and 750 become 100 and 150. A zero minimum gives
                    // infinity or NaN.
                    MinCost = OutputsList[0].TotalCost;
                    for (j = 1; j < _OutputsList.Count; j++)
                    {
                        if (MinCost > OutputsList[j].TotalCost)
                            MinCost = OutputsList[j].TotalCost;
                    }
                    for (j = 0; j < _OutputsList.Count; j++)
                    {
                        OutputsList[j].TotalCost = OutputsList[j].TotalCost / MinCost * 100;
                    }
                }

                // Results are ordered by the MarginAscendEvaporatorClass comparer.
                IComparer<EvaporatorResults> comparer = new MarginAscendEvaporatorClass();
                OutputsList.Sort(comparer);
            }            
            else
            {
                // When no candidate passed, a single message entry is returned with false.
                OutputsList.Add(new EvaporatorResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
                flag = false;
            }

            return flag;
        }
    }
}
