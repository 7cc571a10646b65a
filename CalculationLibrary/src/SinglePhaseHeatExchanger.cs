/*
 * Sizes and checks single-phase plate heat exchangers. It passes Inputs to HeatExchangerSolver and
 * to catalogue queries, and writes the results to OutputsList. RatingCalc picks one of three
 * rating routines by exchanger type. Each routine reorders side 1 and side 2 into the solver's
 * order, calls the solver with ref arguments, and maps the outputs back into side order at
 * OutputsList[0]. PerformanceCalc bisects an outlet temperature or a load, writing each trial into
 * Inputs and calling RatingCalc until the fouling-adjusted margin settles. DesignCalc builds
 * candidate input copies from plate lists, rates and resizes each one through RatingCalc, keeps
 * the passing results, then prices and sorts them; since all routines share Inputs and
 * OutputsList, read results before the next call overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalculationLibrary
{
    /// <summary>
    ///  板式换热器计算
    /// </summary>

    public class SinglePhaseHeatExchanger
    {
        /// <summary>
        /// Holds the rating inputs. DesignCalc temporarily replaces this with copies of each
        /// candidate and restores the caller's object before it returns.
        /// </summary>
        private SinglePhaseHeatExchangerInputs _Inputs;
        /// <summary>
        /// RatingCalc writes a single result at index 0. DesignCalc leaves one entry per accepted
        /// candidate, or one entry carrying a failure message.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> _OutputsList;

        /// <summary>
        ///  构造函数
        /// </summary>
        public SinglePhaseHeatExchanger()
        {
            // Both members start non-null, so the rating routines can clear and index OutputsList
            // without a null check. The inputs object keeps its defaults until the caller fills it
            // in or assigns a new one through Inputs.
            _Inputs = new SinglePhaseHeatExchangerInputs();
            _OutputsList = new List<SinglePhaseHeatExchangerResults>();
        }

        /// <summary>
        ///  输入参数
        /// </summary>
        public SinglePhaseHeatExchangerInputs Inputs
        {
            // Returns the live object, not a copy. PerformanceCalc writes OutletTemp1, OutletTemp2
            // and HeatExchangerLoad into it while it searches, so after that call the caller's
            // object holds the last trial values rather than the original ones.
            get => _Inputs;
            // DesignCalc assigns through this setter itself, once per candidate copy. That is how
            // the rating routines, which read only Inputs, end up rating each candidate. At the
            // end it assigns the caller's original object back.
            set => _Inputs = value;
        }

        /// <summary>
        ///  结果
        /// </summary>
        public List<SinglePhaseHeatExchangerResults> OutputsList
        {
            // The same list instance serves every calculation, and each run clears it or appends
            // to it. A reference kept by the caller therefore always shows the contents of the
            // latest run, not of the run it was taken after.
            get => _OutputsList;
            set => _OutputsList = value;
        }

        /// <summary>
        ///   校核计算
        /// </summary>
        /// <returns></returns>
        public bool RatingCalc()
        {
            // Stays false when SingleHeatExchangerType matches none of the three cases. In that
            // case no routine runs and OutputsList is left exactly as it was before the call.
            bool result = false;
            // 根据输入板式换热器类型进行判断
            switch (_Inputs.SingleHeatExchangerType)
            {
                case SinglePhaseHeatExchangerType.Fld2Fld:
                    // In this variant both sides go through brine property lookups, and hot and
                    // cold are decided by inlet temperature.
                    result = RatingCalcFld2Fld();
                    break;
                case SinglePhaseHeatExchangerType.Ref2Fld:
                    // One side goes through refrigerant handling and the other through brine
                    // property lookups. IsSide1Ref and IsSide2Ref decide which side is which.
                    result = RatingCalcRef2Fld();
                    break;
                case SinglePhaseHeatExchangerType.Ref2Ref:
                    // Both sides go through refrigerant property lookups, and hot and cold are
                    // decided by inlet temperature.
                    result = RatingCalcRef2Ref();
                    break;
            }

            // PerformanceCalc stops and returns false when this is false. DesignCalc drops the
            // current candidate. Both read OutputsList[0] only after a true result.
            return result;
        }

        /// <summary>
        ///  校核计算 液液
        /// </summary>
        /// <returns></returns>
        public bool RatingCalcFld2Fld()
        {
            // Only a NaN margin or an exception from the solver call turns this false. A
            // plate-count warning still returns true, with the difference recorded in Status.
            bool result = true;
            string HotFluidName;    // 热流体名称
            string ColdFluidName;   // 冷流体名称
            string PlateName;  // 板片名称拷贝
            string ChannlType; // 通道类型拷贝
            int length_s1Name, length_s2Name;  // 流体名字长度
            int length_Pname, length_Cname;  // 板片名称和通道类型的长度
            double HotFluidConc, ColdFluidConc;  // 冷热流体浓度
            double HotFluidPress, ColdFluidPress;    // 冷热流体压力
            int HotFluidPassNumber, ColdFluidPassNumber;  // 冷热流体流程数
            double HotFluidPortTemp, ColdFluidPortTemp;   // 冷热流体入口温度
            double HotFluidOutletTemp, ColdFluidOutletTemp; // 冷热流体出口温度
            double HexLoad;    // 换热速率
            int flagPassNumber;
            int PlateNum1, PlateNum2;  // 主侧和辅助侧板片数量            
            // The solver receives 1 when side 1 is the primary side and 0 otherwise.
            int flag = 1;  // 主侧流体标志
            int plate_per_port1 = 1, plate_per_port2 = 1;  // 冷热流体单个接口板片数量
            double flagHot;  // 侧1为热流体时为1
            if (Inputs.fldAprimary == false)
            {
                flag = 0;
            }

            plate_per_port1 = 1;
            plate_per_port2 = 1;
            // The parallel-unit count goes to the side-2 port argument for an outside connection,
            // and to the side-1 port argument otherwise. The other argument stays 1.
            if (Inputs.UnitConnection == UnitConnectionType.Parallel)
            {
                plate_per_port2 = Inputs.UnitConnectNumber;
            }
            else
            {
                plate_per_port1 = Inputs.UnitConnectNumber;
            }

            // The solver takes each string with a separate length argument, given at the end of
            // the call. Every string handed over therefore needs its length computed here, and
            // PlateCode and ChannelType must be set before rating.
            PlateName = Inputs.PlateCode;
            length_Pname = PlateName.Length;  // 板片名称长度
            ChannlType = Inputs.ChannelType;
            length_Cname = ChannlType.Length;
            // On equal inlet temperatures side 2 is treated as hot.
            if (Inputs.InletTemp1 > Inputs.InletTemp2)
            {
                // flagHot is a 0/1 weight, so each later expression flagHot·a + (1 − flagHot)·b
                // picks exactly a or b without a branch. Example: side 2 hotter gives flagHot = 0,
                // so HotFluidConc becomes Side2FluidConc and ColdFluidConc becomes Side1FluidConc.
                flagHot = 1d;
                HotFluidName = Inputs.Side1FluidName;
                ColdFluidName = Inputs.Side2FluidName;
            }
            else
            {
                flagHot = 0d;
                HotFluidName = Inputs.Side2FluidName;
                ColdFluidName = Inputs.Side1FluidName;
            }

            // These lengths follow the hot and cold names, not side 1 and side 2. length_s1Name
            // describes Side2FluidName whenever side 2 is the hotter fluid.
            length_s1Name = HotFluidName.Length;   // 热流体名称长度
            length_s2Name = ColdFluidName.Length;   // 冷流体名称长度
            // 根据进口温度 重新定义热端和冷端流体
            HotFluidConc = flagHot * Inputs.Side1FluidConc + (1 - flagHot) * Inputs.Side2FluidConc;
            ColdFluidConc = flagHot * Inputs.Side2FluidConc + (1 - flagHot) * Inputs.Side1FluidConc;
            HotFluidPress = flagHot * Inputs.Side1FluidPress + (1 - flagHot) * Inputs.Side2FluidPress;
            ColdFluidPress = flagHot * Inputs.Side2FluidPress + (1 - flagHot) * Inputs.Side1FluidPress;
            // Blending two integer pass counts through a 0/1 double weight gives an exact whole
            // number, so the cast back to int loses nothing.
            HotFluidPassNumber = (int)(flagHot * Inputs.PassNumber1 + (1 - flagHot) * Inputs.PassNumber2);
            ColdFluidPassNumber = (int)(flagHot * Inputs.PassNumber2 + (1 - flagHot) * Inputs.PassNumber1);
            // Pass counts above 2 are capped at 2 before they reach the solver. The stored result
            // still reports the original PassNumber1/PassNumber2.
            if (HotFluidPassNumber > 2)
            {
                HotFluidPassNumber = 2;
            }

            if (ColdFluidPassNumber > 2)
            {
                ColdFluidPassNumber = 2;
            }

            // 温度设定
            HotFluidPortTemp = flagHot * Inputs.InletTemp1 + (1 - flagHot) * Inputs.InletTemp2;
            // All four temperatures are reordered into hot/cold order, including the outlets. They
            // are passed to the solver by ref and read back afterwards, when the result is mapped
            // to side order.
            HotFluidOutletTemp = flagHot * Inputs.OutletTemp1 + (1 - flagHot) * Inputs.OutletTemp2;
            ColdFluidPortTemp = flagHot * Inputs.InletTemp2 + (1 - flagHot) * Inputs.InletTemp1;
            ColdFluidOutletTemp = flagHot * Inputs.OutletTemp2 + (1 - flagHot) * Inputs.OutletTemp1;
            // The load is an input here. The solver may overwrite it through the ref parameter,
            // and the returned value is what gets reported.
            HexLoad = Inputs.HeatExchangerLoad;  // 换热量保持不变
            // The solver receives 1 for co-current flow and 0 for counter-flow, and this value is
            // not read again afterwards.
            flagPassNumber = 0;
            if (Inputs.CoCurrent)
            {
                flagPassNumber = 1;
            }

            // Rf goes only into the solver. The FoulingFactor written to the result is computed
            // afterwards from the two HTCs and the requested margin, not from this value.
            double Rf = Inputs.HeatExchangerFouling;  // 设计污垢系数
            // Adds one primary plate when both sides are 2-pass and the total is even, or when
            // neither side is 2-pass and the total is odd. Example: both sides 2-pass with 10 + 10
            // plates gives PlateNum1 = 11. Single-pass with 10 + 11 plates gives PlateNum1 = 11.
            PlateNum1 = Inputs.PassNumber1 == 2 && Inputs.PassNumber2 == 2 && (Inputs.PlateNumber + Inputs.PlateNumber2) % 2 == 0 || Inputs.PassNumber1 != 2 && Inputs.PassNumber2 != 2 && (Inputs.PlateNumber + Inputs.PlateNumber2) % 2 == 1 ? Inputs.PlateNumber + 1 : Inputs.PlateNumber; ;
            // Both plate counts go to the solver by ref, and the result reports whatever values
            // they hold after the call returns.
            PlateNum2 = Inputs.PlateNumber2;
            double V1 = 0;
            double V2 = 0;
            // Specific volume is taken at inlet conditions. It is used later only to turn solver
            // mass flows into volumetric flows.
            V1 = PropertiesBrine.SpecificVolume(HotFluidName, ref HotFluidConc, ref HotFluidPortTemp, ref HotFluidPress, length_s1Name);
            V2 = PropertiesBrine.SpecificVolume(ColdFluidName, ref ColdFluidConc, ref ColdFluidPortTemp, ref ColdFluidPress, length_s2Name);
            // Every output starts at zero and is filled through ref by the solver. The mapping
            // below treats names ending in 1 or _h as the hot fluid and those ending in 2 or _c as
            // the cold one.
            double HotFluidMassFlow = 0.0d, ColdFluidMassFlow = 0.0d, HotFluidPressDrop = 0.0d, ColdFluidPressDrop = 0.0d,
                        HexArea = 0.0d, HexMargin = 0.0d, MTD = 0.0d, HTC3 = 0.0d, HTC4 = 0.0d,
                        InletPressureDrop1 = 0.0d, InletPressureDrop2 = 0.0d,
                        PortVelocity1 = 0.0d, PortVelocity2 = 0.0d,
                        FlowVelocity1 = 0.0d, FlowVelocity2 = 0.0d,
                        Re1 = 0.0d, Re2 = 0.0d,
                        FilmCorrelation1 = 0.0d, FilmCorrelation2 = 0.0d,
                        Twmean_h = 0.0d, Twmean_c = 0.0d,
                        TempMean1 = 0.0d, TempMean2 = 0.0d,
                        Density1 = 0.0d, Density2 = 0.0d,
                        Viscosity1 = 0.0d, Viscosity2 = 0.0d,
                        WallViscosity1 = 0.0d, WallViscosity2 = 0.0d,
                        ThermalConductivity1 = 0.0d, ThermalConductivity2 = 0.0d,
                        Cp1 = 0.0d, Cp2 = 0.0d,
                        NTU1 = 0.0d, NTU2 = 0.0d;
            // Cleared before the solver runs, so a failure always leaves exactly one entry
            // carrying the message.
            OutputsList.Clear();
            try
            {
                // Arguments are given hot-first throughout. The four lengths at the end must
                // follow the same order as the hot name, cold name, plate code and channel type
                // passed earlier.
                HeatExchangerSolver.FluidToFluidRatingCalc(ref flag, HotFluidName, ref HotFluidConc, ColdFluidName, ref ColdFluidConc,
                     ref plate_per_port1, ref plate_per_port2, ref HotFluidPassNumber, ref ColdFluidPassNumber, PlateName, ChannlType, ref HotFluidPortTemp,
                     ref HotFluidOutletTemp, ref HotFluidPress, ref ColdFluidPortTemp, ref ColdFluidOutletTemp, ref ColdFluidPress, ref HexLoad,
                     ref flagPassNumber, ref Rf, ref PlateNum1, ref PlateNum2,
                     ref HotFluidMassFlow, ref ColdFluidMassFlow, ref HotFluidPressDrop, ref ColdFluidPressDrop, ref HexArea, ref HexMargin, ref MTD, ref HTC3, ref HTC4,
                     ref InletPressureDrop1, ref InletPressureDrop2,
                     ref PortVelocity1, ref PortVelocity2,
                     ref FlowVelocity1, ref FlowVelocity2,
                     ref Re1, ref Re2,
                     ref FilmCorrelation1, ref FilmCorrelation2,
                     ref Twmean_h, ref Twmean_c,
                     ref TempMean1, ref TempMean2,
                     ref Density1, ref Density2,
                     ref Viscosity1, ref Viscosity2,
                     ref WallViscosity1, ref WallViscosity2,
                     ref ThermalConductivity1, ref ThermalConductivity2,
                     ref Cp1, ref Cp2,
                     ref NTU1, ref NTU2,
                     length_s1Name, length_s2Name, length_Pname, length_Cname);
                // The result object is added before the convergence test so that index 0 exists in
                // both the failure branch and the success branch below.
                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                // A NaN margin is the solver's non-convergence signal. The result is kept but
                // marked as failed, with an empty PlateType.
                if (double.IsNaN(HexMargin) == true)
                {
                    result = false;
                    // Failure entries written anywhere in this class carry an empty PlateType
                    // together with a Message.
                    OutputsList[0].PlateType = "";
                    OutputsList[0].Message = "Solver failed to find the solution.";
                }
                else
                {
                    // The plate-count limit is only a warning, and it is not raised in Performance
                    // mode. Here it counts both plate totals. The refrigerant variants compare
                    // only Inputs.PlateNumber.
                    if (Inputs.CalcMode != CalculationMode.PerformanceMode && PlateNum1 + PlateNum2 > Inputs.PNumberMax)  // 一般模式检查板片不能过多
                    {
                        // This warning is the only place Status is set. Otherwise Status keeps
                        // whatever a new results object starts with.
                        OutputsList[0].Status = SelectionStatus.Warning;
                    }

                    // These fields are copied straight from Inputs so that each result still
                    // identifies its configuration once Inputs has moved on, for example when
                    // DesignCalc collects many results.
                    OutputsList[0].DENTypeCode = Inputs.DENTypeCode;
                    OutputsList[0].isHighPressFluid = Inputs.isHighPressFluid;
                    OutputsList[0].stockConn = Inputs.stockConn;
                    OutputsList[0].PlateType = Inputs.PlateType;
                    OutputsList[0].Side1FluidName = Inputs.Side1FluidName;
                    OutputsList[0].Side2FluidName = Inputs.Side2FluidName;
                    OutputsList[0].Side1FluidConc = Inputs.Side1FluidConc;
                    OutputsList[0].Side2FluidConc = Inputs.Side2FluidConc;
                    OutputsList[0].Side1FluidPress = Inputs.Side1FluidPress;
                    OutputsList[0].Side2FluidPress = Inputs.Side2FluidPress;
                    // The reported primary count includes the extra plate that may have been added
                    // before the call, so it can differ from Inputs.PlateNumber by one.
                    OutputsList[0].PlateNumber = PlateNum1;   // 主侧
                    OutputsList[0].PlateNumber2 = PlateNum2;  // 辅侧
                    OutputsList[0].ChannelType = ChannlType;
                    OutputsList[0].UnitConnection = Inputs.UnitConnection;
                    OutputsList[0].UnitNumber = Inputs.UnitConnectNumber;
                    OutputsList[0].Side1PassNumber = Inputs.PassNumber1;
                    OutputsList[0].Side2PassNumber = Inputs.PassNumber2;
                    // The callers use HexMargin as a percentage. PerformanceCalc multiplies it by
                    // 0.01, and DesignCalc compares it in points against HeatExchangerMargin.
                    OutputsList[0].HeatExchangerMargin = HexMargin;
                    OutputsList[0].HeatExchangerArea = HexArea;
                    OutputsList[0].AvailableHeatTransferCoefficient = HTC4;
                    OutputsList[0].RequiredHeatTransferCoefficient = HTC3;
                    // This is the fouling resistance that would use up the requested margin.
                    // Example: HTC3 = 4000, margin = 10 %, HTC4 = 5000 gives 1/4400 − 1/5000 ≈
                    // 2.73e-5.
                    OutputsList[0].FoulingFactor = 1 / (HTC3 * (1 + Inputs.HeatExchangerMargin * 0.01)) - 1 / HTC4;  // 按富余度计算污垢系数
                    // This block and the assignments below it swap hot/cold results back to side 1
                    // / side 2 using the same 0/1 weight.
                    OutputsList[0].PressureDropSide1 = flagHot * HotFluidPressDrop + (1 - flagHot) * ColdFluidPressDrop;
                    OutputsList[0].PressureDropSide2 = flagHot * ColdFluidPressDrop + (1 - flagHot) * HotFluidPressDrop;
                    OutputsList[0].InletTempSide1 = flagHot * HotFluidPortTemp + (1 - flagHot) * ColdFluidPortTemp;
                    OutputsList[0].InletTempSide2 = flagHot * ColdFluidPortTemp + (1 - flagHot) * HotFluidPortTemp;
                    OutputsList[0].OutletTempSide1 = flagHot * HotFluidOutletTemp + (1 - flagHot) * ColdFluidOutletTemp;
                    OutputsList[0].OutletTempSide2 = flagHot * ColdFluidOutletTemp + (1 - flagHot) * HotFluidOutletTemp;
                    OutputsList[0].MassFlowSide1 = flagHot * HotFluidMassFlow + (1 - flagHot) * ColdFluidMassFlow;
                    OutputsList[0].MassFlowSide2 = flagHot * ColdFluidMassFlow + (1 - flagHot) * HotFluidMassFlow;
                    // Volumetric flow is mass flow times the inlet specific volume of the same
                    // side. Example: a side-1 mass flow of 2 with a specific volume of 0.001 gives
                    // 0.002.
                    OutputsList[0].VolumetricFlowSide1 = OutputsList[0].MassFlowSide1 * (flagHot * V1 + (1 - flagHot) * V2);
                    OutputsList[0].VolumetricFlowSide2 = OutputsList[0].MassFlowSide2 * (flagHot * V2 + (1 - flagHot) * V1);
                    OutputsList[0].HeatExchangerLoad = HexLoad;
                    // Heat flux per unit area. A zero area from the solver gives infinity here,
                    // not an exception.
                    OutputsList[0].HeatFlux = HexLoad / HexArea;
                    OutputsList[0].MTD = MTD;
                    // Connection drops come back in hot/cold order and are moved to side order
                    // with the same weight as the total drops above them.
                    OutputsList[0].ConnectionPressureDrop1 = flagHot * InletPressureDrop1 + (1 - flagHot) * InletPressureDrop2;
                    OutputsList[0].ConnectionPressureDrop2 = flagHot * InletPressureDrop2 + (1 - flagHot) * InletPressureDrop1;
                    // The channel drop is whatever remains after subtracting the connection drop
                    // from the total side drop.
                    OutputsList[0].ChannelPressureDrop1 = OutputsList[0].PressureDropSide1 - OutputsList[0].ConnectionPressureDrop1;
                    OutputsList[0].ChannelPressureDrop2 = OutputsList[0].PressureDropSide2 - OutputsList[0].ConnectionPressureDrop2;
                    OutputsList[0].PortVelocity1 = flagHot * PortVelocity1 + (1 - flagHot) * PortVelocity2;
                    OutputsList[0].PortVelocity2 = flagHot * PortVelocity2 + (1 - flagHot) * PortVelocity1;
                    OutputsList[0].ChannelVelocity1 = flagHot * FlowVelocity1 + (1 - flagHot) * FlowVelocity2;
                    OutputsList[0].ChannelVelocity2 = flagHot * FlowVelocity2 + (1 - flagHot) * FlowVelocity1;
                    OutputsList[0].Re1 = flagHot * Re1 + (1 - flagHot) * Re2;
                    OutputsList[0].Re2 = flagHot * Re2 + (1 - flagHot) * Re1;
                    OutputsList[0].FilmHTC1 = flagHot * FilmCorrelation1 + (1 - flagHot) * FilmCorrelation2;
                    OutputsList[0].FilmHTC2 = flagHot * FilmCorrelation2 + (1 - flagHot) * FilmCorrelation1;
                    // Wall temperatures come back as a hot (_h) and a cold (_c) average and land
                    // on side 1 or side 2 by flagHot.
                    OutputsList[0].WallTempAve1 = flagHot * Twmean_h + (1 - flagHot) * Twmean_c;
                    OutputsList[0].WallTempAve2 = flagHot * Twmean_c + (1 - flagHot) * Twmean_h;
                    OutputsList[0].ReferTemp1 = flagHot * TempMean1 + (1 - flagHot) * TempMean2;
                    OutputsList[0].ReferTemp2 = flagHot * TempMean2 + (1 - flagHot) * TempMean1;
                    OutputsList[0].Viscosity1 = flagHot * Viscosity1 + (1 - flagHot) * Viscosity2;
                    OutputsList[0].Viscosity2 = flagHot * Viscosity2 + (1 - flagHot) * Viscosity1;
                    OutputsList[0].Density1 = flagHot * Density1 + (1 - flagHot) * Density2;
                    OutputsList[0].Density2 = flagHot * Density2 + (1 - flagHot) * Density1;
                    OutputsList[0].WallViscosity1 = flagHot * WallViscosity1 + (1 - flagHot) * WallViscosity2;
                    OutputsList[0].WallViscosity2 = flagHot * WallViscosity2 + (1 - flagHot) * WallViscosity1;
                    OutputsList[0].Cp1 = flagHot * Cp1 + (1 - flagHot) * Cp2;
                    OutputsList[0].Cp2 = flagHot * Cp2 + (1 - flagHot) * Cp1;
                    OutputsList[0].ThermalConductivity1 = flagHot * ThermalConductivity1 + (1 - flagHot) * ThermalConductivity2;
                    OutputsList[0].ThermalConductivity2 = flagHot * ThermalConductivity2 + (1 - flagHot) * ThermalConductivity1;
                    OutputsList[0].NTU1 = flagHot * NTU1 + (1 - flagHot) * NTU2;
                    OutputsList[0].NTU2 = flagHot * NTU2 + (1 - flagHot) * NTU1;
                }
            }
            catch
            {
                // Any exception from the native solver is turned into the same failure message as
                // a NaN margin.
                result = false;
                // The list was emptied before the try block, so when the solver call itself
                // throws, this new object becomes index 0.
                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
            }

            // Returns true for both a clean result and a plate-count warning. The two differ only
            // in the Status of the stored result.
            return result;
        }

        /// <summary>
        ///  校核计算 蒸发器
        /// </summary>
        /// <returns></returns>
        public bool RatingCalcRef2Fld()
        {
            // Only a side-flag error, a NaN margin or an exception from the solver call turns this
            // false.
            bool result = true;
            // Both names start empty and are filled only when exactly one side is flagged as
            // refrigerant.
            string Refrigerant = "";  // 工质名称
            string Fld = "";          // 流体名称
            string PlateName, ChannlType;  // 板片名称拷贝
            int length_s1Name, length_s2Name;  // 流体名字长度
            int length_Pname, length_Cname;  // 板片名称和通道类型的长度
            double fldFluidConc;  // 流体浓度
            double RefFluidPress1, fldFluidPress;    // 工质和流体压力
            int RefFluidPassNumber, fldFluidPassNumber;  // 工质和流体流程数
            double RefFluidPortTemp, fldFluidPortTemp;   // 工质和流体入口温度
            double RefTempOut, fldTempOut; // 工质和流体出口温度
            double HexLoad;    // 换热速率
            int flagPassNumber;
            int PlateNum1, PlateNum2;  // 主侧和辅助侧板片数量            
            // 1 means side 1 is the refrigerant. All later blends use this flag to choose between
            // the refrigerant and liquid values.
            int flag = 1;  // 侧1为工质时为1

            int plate_per_port1 = 1, plate_per_port2 = 1;  // 单个接口板片数量

            plate_per_port1 = 1;
            plate_per_port2 = 1;
            // Same port rule as the liquid-liquid routine: a Parallel connection puts the unit
            // count on the side-2 port argument, and any other connection puts it on side 1.
            if (Inputs.UnitConnection == UnitConnectionType.Parallel)
            {
                plate_per_port2 = Inputs.UnitConnectNumber;
            }
            else
            {
                plate_per_port1 = Inputs.UnitConnectNumber;
            }

            PlateName = Inputs.PlateCode;
            length_Pname = PlateName.Length;  // 板片名称长度
            ChannlType = Inputs.ChannelType;
            length_Cname = ChannlType.Length;
            // 判断工质侧
            if (Inputs.IsSide1Ref && !Inputs.IsSide2Ref)
            {
                // Side 1 is the refrigerant, so flag stays 1 and side-1 values feed the
                // refrigerant arguments.
                Refrigerant = Inputs.Side1FluidName;
                Fld = Inputs.Side2FluidName;
            }
            else if (!Inputs.IsSide1Ref && Inputs.IsSide2Ref)
            {
                // flag becomes 0, so every later blend takes the refrigerant values from side 2
                // and the liquid values from side 1.
                Refrigerant = Inputs.Side2FluidName;
                Fld = Inputs.Side1FluidName;
                flag = 0;
            }
            else
            {
                // This branch runs when both sides or neither side is flagged as refrigerant. The
                // list is not cleared first, so the error entry is appended after any earlier
                // contents.
                result = false;
                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Heat exchanger type error.";
                return result;
            }

            // length_s1Name is the refrigerant name's length here, whichever side holds the
            // refrigerant.
            length_s1Name = Refrigerant.Length;   // 工质名称长度
            length_s2Name = Fld.Length;   // 流体名称长度
            // 根据流体的类型 重新定义工质侧和流体侧
            fldFluidConc = flag * Inputs.Side2FluidConc + (1 - flag) * Inputs.Side1FluidConc;
            // The refrigerant pressure goes to the solver as given, including a zero value.
            RefFluidPress1 = flag * Inputs.Side1FluidPress + (1 - flag) * Inputs.Side2FluidPress;
            fldFluidPress = flag * Inputs.Side2FluidPress + (1 - flag) * Inputs.Side1FluidPress;
            // Unlike the liquid-liquid routine, pass counts are passed to the solver without the
            // cap at 2.
            RefFluidPassNumber = (int)(flag * Inputs.PassNumber1 + (1 - flag) * Inputs.PassNumber2);
            fldFluidPassNumber = (int)(flag * Inputs.PassNumber2 + (1 - flag) * Inputs.PassNumber1);
            // 温度设定
            RefFluidPortTemp = flag * Inputs.InletTemp1 + (1 - flag) * Inputs.InletTemp2;
            RefTempOut = flag * Inputs.OutletTemp1 + (1 - flag) * Inputs.OutletTemp2;
            fldFluidPortTemp = flag * Inputs.InletTemp2 + (1 - flag) * Inputs.InletTemp1;
            fldTempOut = flag * Inputs.OutletTemp2 + (1 - flag) * Inputs.OutletTemp1;
            HexLoad = Inputs.HeatExchangerLoad;  // 换热量保持不变
            flagPassNumber = 0;
            if (Inputs.CoCurrent)
            {
                flagPassNumber = 1;
            }

            // Same extra-plate rule as the liquid-liquid routine. One plate is added to the
            // primary count when both sides are 2-pass with an even total, or neither is 2-pass
            // with an odd total.
            PlateNum1 = Inputs.PassNumber1 == 2 && Inputs.PassNumber2 == 2 && (Inputs.PlateNumber + Inputs.PlateNumber2) % 2 == 0 || Inputs.PassNumber1 != 2 && Inputs.PassNumber2 != 2 && (Inputs.PlateNumber + Inputs.PlateNumber2) % 2 == 1 ? Inputs.PlateNumber + 1 : Inputs.PlateNumber; ;
            PlateNum2 = Inputs.PlateNumber2;
            double V1 = 0;
            // Only the liquid side's specific volume is taken from brine properties. The
            // refrigerant side's volume comes from the solver's density further down.
            V1 = PropertiesBrine.SpecificVolume(Fld, ref fldFluidConc, ref fldFluidPortTemp, ref fldFluidPress, length_s2Name);
            // Outputs start at zero. In the mass-flow and pressure-drop pairs the refrigerant
            // value comes first, and the mapping below uses flag to send each value to side 1 or
            // side 2.
            double FldFluidMassFlow = 0.0d, WorkFldMassFlow = 0.0d, FldFluidPressDrop = 0.0d, WorkFldPressDrop = 0.0d,
                        HexArea = 0.0d, HexMargin = 0.0d, MTD = 0.0d, HTC3 = 0.0d, HTC4 = 0.0d,
                        InletPressureDrop1 = 0.0d, InletPressureDrop2 = 0.0d,
                        PortVelocity1 = 0.0d, PortVelocity2 = 0.0d,
                        FlowVelocity1 = 0.0d, FlowVelocity2 = 0.0d,
                        Re1 = 0.0d, Re2 = 0.0d,
                        FilmCorrelation1 = 0.0d, FilmCorrelation2 = 0.0d,
                        Twmean_1 = 0.0d, Twmean_2 = 0.0d,
                        TempMean1 = 0.0d, TempMean2 = 0.0d,
                        Density1 = 0.0d, Density2 = 0.0d,
                        Viscosity1 = 0.0d, Viscosity2 = 0.0d,
                        WallViscosity1 = 0.0d, WallViscosity2 = 0.0d,
                        ThermalConductivity1 = 0.0d, ThermalConductivity2 = 0.0d,
                        Cp1 = 0.0d, Cp2 = 0.0d,
                        NTU1 = 0.0d, NTU2 = 0.0d;
            OutputsList.Clear();
            try
            {
                // The refrigerant name and the liquid name are both passed, with a concentration
                // only for the liquid. The four lengths at the end follow that order: refrigerant,
                // liquid, plate code, channel type.
                HeatExchangerSolver.RefToFluidRatingCalc(ref flag, Refrigerant, Fld, ref fldFluidConc, ref plate_per_port1, ref plate_per_port2,
                     ref RefFluidPassNumber, ref fldFluidPassNumber, PlateName, ChannlType, ref RefFluidPress1, ref RefFluidPortTemp,
                     ref RefTempOut, ref fldFluidPortTemp, ref fldTempOut, ref fldFluidPress, ref HexLoad,
                     ref flagPassNumber, ref PlateNum1, ref PlateNum2,
                     ref WorkFldMassFlow, ref FldFluidMassFlow, ref WorkFldPressDrop, ref FldFluidPressDrop, ref HexArea, ref HexMargin, ref MTD, ref HTC3, ref HTC4,
                     ref InletPressureDrop1, ref InletPressureDrop2,
                     ref PortVelocity1, ref PortVelocity2,
                     ref FlowVelocity1, ref FlowVelocity2,
                     ref Re1, ref Re2,
                     ref FilmCorrelation1, ref FilmCorrelation2,
                     ref Twmean_1, ref Twmean_2,
                     ref TempMean1, ref TempMean2,
                     ref Density1, ref Density2,
                     ref Viscosity1, ref Viscosity2,
                     ref WallViscosity1, ref WallViscosity2,
                     ref ThermalConductivity1, ref ThermalConductivity2,
                     ref Cp1, ref Cp2,
                     ref NTU1, ref NTU2,
                     length_s1Name, length_s2Name, length_Pname, length_Cname);
                // Added before the NaN test so index 0 exists in both branches.
                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                if (double.IsNaN(HexMargin) == true)
                {
                    result = false;
                    OutputsList[0].PlateType = "";
                    OutputsList[0].Message = "Solver failed to find the solution.";
                }
                else
                {
                    if (Inputs.CalcMode != CalculationMode.PerformanceMode && Inputs.PlateNumber > Inputs.PNumberMax)  // 一般模式检查不能过多
                    {
                        OutputsList[0].Status = SelectionStatus.Warning;
                    }

                    OutputsList[0].DENTypeCode = Inputs.DENTypeCode;
                    OutputsList[0].isHighPressFluid = Inputs.isHighPressFluid;
                    OutputsList[0].stockConn = Inputs.stockConn;
                    OutputsList[0].Side1PassNumber = Inputs.PassNumber1;
                    OutputsList[0].Side2PassNumber = Inputs.PassNumber2;
                    OutputsList[0].PlateType = Inputs.PlateType;
                    OutputsList[0].Side1FluidName = Inputs.Side1FluidName;
                    OutputsList[0].Side2FluidName = Inputs.Side2FluidName;
                    OutputsList[0].PlateNumber = PlateNum1;   // 主侧
                    OutputsList[0].PlateNumber2 = PlateNum2;  // 辅侧
                    OutputsList[0].ChannelType = ChannlType;
                    OutputsList[0].UnitConnection = Inputs.UnitConnection;
                    OutputsList[0].UnitNumber = Inputs.UnitConnectNumber;
                    // The margin and area come straight from the solver without remapping, since
                    // they describe the whole unit and not one side.
                    OutputsList[0].HeatExchangerMargin = HexMargin;
                    OutputsList[0].HeatExchangerArea = HexArea;
                    OutputsList[0].AvailableHeatTransferCoefficient = HTC4;
                    OutputsList[0].RequiredHeatTransferCoefficient = HTC3;
                    // Same fouling formula as the other rating routines. The requested margin in
                    // Inputs is applied to the required HTC, and the inverse of the available HTC
                    // is subtracted.
                    OutputsList[0].FoulingFactor = 1 / (HTC3 * (1 + Inputs.HeatExchangerMargin * 0.01)) - 1 / HTC4;  // 按富余度计算污垢系数
                    // Here flag is an int multiplied by doubles, so each line still picks exactly
                    // one of the two values.
                    OutputsList[0].PressureDropSide1 = flag * WorkFldPressDrop + (1 - flag) * FldFluidPressDrop;
                    OutputsList[0].PressureDropSide2 = flag * FldFluidPressDrop + (1 - flag) * WorkFldPressDrop;
                    OutputsList[0].InletTempSide1 = flag * RefFluidPortTemp + (1 - flag) * fldFluidPortTemp;
                    OutputsList[0].InletTempSide2 = flag * fldFluidPortTemp + (1 - flag) * RefFluidPortTemp;
                    OutputsList[0].OutletTempSide1 = flag * RefTempOut + (1 - flag) * fldTempOut;
                    OutputsList[0].OutletTempSide2 = flag * fldTempOut + (1 - flag) * RefTempOut;
                    OutputsList[0].MassFlowSide1 = flag * WorkFldMassFlow + (1 - flag) * FldFluidMassFlow;
                    OutputsList[0].MassFlowSide2 = flag * FldFluidMassFlow + (1 - flag) * WorkFldMassFlow;
                    // Taken from Density1 as returned by the solver, whichever side the
                    // refrigerant is on.
                    double V2 = 1 / Density1;       // 工质侧比容
                    OutputsList[0].VolumetricFlowSide1 = OutputsList[0].MassFlowSide1 * (flag * V2 + (1 - flag) * V1);
                    // Side 1 takes the refrigerant volume V2 when flag is 1 and the liquid volume
                    // V1 otherwise. Side 2 takes the other one.
                    OutputsList[0].VolumetricFlowSide2 = OutputsList[0].MassFlowSide2 * (flag * V1 + (1 - flag) * V2);
                    OutputsList[0].HeatExchangerLoad = HexLoad;
                    OutputsList[0].HeatFlux = HexLoad / HexArea;
                    OutputsList[0].MTD = MTD;
                    OutputsList[0].ConnectionPressureDrop1 = flag * InletPressureDrop1 + (1 - flag) * InletPressureDrop2;
                    OutputsList[0].ConnectionPressureDrop2 = flag * InletPressureDrop2 + (1 - flag) * InletPressureDrop1;
                    OutputsList[0].ChannelPressureDrop1 = OutputsList[0].PressureDropSide1 - OutputsList[0].ConnectionPressureDrop1;
                    OutputsList[0].ChannelPressureDrop2 = OutputsList[0].PressureDropSide2 - OutputsList[0].ConnectionPressureDrop2;
                    OutputsList[0].PortVelocity1 = flag * PortVelocity1 + (1 - flag) * PortVelocity2;
                    OutputsList[0].PortVelocity2 = flag * PortVelocity2 + (1 - flag) * PortVelocity1;
                    OutputsList[0].ChannelVelocity1 = flag * FlowVelocity1 + (1 - flag) * FlowVelocity2;
                    OutputsList[0].ChannelVelocity2 = flag * FlowVelocity2 + (1 - flag) * FlowVelocity1;
                    OutputsList[0].Re1 = flag * Re1 + (1 - flag) * Re2;
                    OutputsList[0].Re2 = flag * Re2 + (1 - flag) * Re1;
                    OutputsList[0].FilmHTC1 = flag * FilmCorrelation1 + (1 - flag) * FilmCorrelation2;
                    OutputsList[0].FilmHTC2 = flag * FilmCorrelation2 + (1 - flag) * FilmCorrelation1;
                    OutputsList[0].WallTempAve1 = flag * Twmean_1 + (1 - flag) * Twmean_2;
                    OutputsList[0].WallTempAve2 = flag * Twmean_2 + (1 - flag) * Twmean_1;
                    OutputsList[0].ReferTemp1 = flag * TempMean1 + (1 - flag) * TempMean2;
                    OutputsList[0].ReferTemp2 = flag * TempMean2 + (1 - flag) * TempMean1;
                    OutputsList[0].Viscosity1 = flag * Viscosity1 + (1 - flag) * Viscosity2;
                    OutputsList[0].Viscosity2 = flag * Viscosity2 + (1 - flag) * Viscosity1;
                    OutputsList[0].Density1 = flag * Density1 + (1 - flag) * Density2;
                    OutputsList[0].Density2 = flag * Density2 + (1 - flag) * Density1;
                    OutputsList[0].WallViscosity1 = flag * WallViscosity1 + (1 - flag) * WallViscosity2;
                    OutputsList[0].WallViscosity2 = flag * WallViscosity2 + (1 - flag) * WallViscosity1;
                    OutputsList[0].Cp1 = flag * Cp1 + (1 - flag) * Cp2;
                    OutputsList[0].Cp2 = flag * Cp2 + (1 - flag) * Cp1;
                    OutputsList[0].ThermalConductivity1 = flag * ThermalConductivity1 + (1 - flag) * ThermalConductivity2;
                    OutputsList[0].ThermalConductivity2 = flag * ThermalConductivity2 + (1 - flag) * ThermalConductivity1;
                    OutputsList[0].NTU1 = flag * NTU1 + (1 - flag) * NTU2;
                    OutputsList[0].NTU2 = flag * NTU2 + (1 - flag) * NTU1;
                }
            }
            catch
            {
                // The list was emptied before the try block, so when the solver call throws, this
                // entry sits at index 0.
                result = false;
                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
            }

            return result;
        }

        /// <summary>
        ///  校核计算 双蒸发器
        /// </summary>
        /// <returns></returns>
        public bool RatingCalcRef2Ref()
        {
            bool result = true;
            string HotFluidName;    // 工质1名称
            string ColdFluidName;    // 工质2名称
            string PlateName;  // 板片名称拷贝
            string ChannlType; // 通道类型拷贝
            int length_s1Name, length_s2Name;  // 流体名字长度
            int length_Pname, length_Cname;  // 板片名称和通道类型的长度
            double HotFluidPress, ColdFluidPress;    // 冷热流体压力
            int HotFluidPassNumber, ColdFluidPassNumber;  // 冷热流体流程数
            double HotFluidPortTemp, ColdFluidPortTemp;   // 冷热流体入口温度
            double HotFluidOutletTemp, ColdFluidOutletTemp; // 冷热流体出口温度
            double HexLoad;    // 换热速率
            int flagPassNumber;
            int PlateNum1, PlateNum2;  // 主侧和辅助侧板片数量            
            // Set to 1 when side 1 has the higher inlet temperature. Equal inlets leave side 2 as
            // the hot fluid.
            int flag = 1;  // 冷热流体互换标志

            int plate_per_port1 = 1, plate_per_port2 = 1;  // 冷热流体单个接口板片数量

            plate_per_port1 = 1;
            plate_per_port2 = 1;
            if (Inputs.UnitConnection == UnitConnectionType.Parallel)
            {
                plate_per_port2 = Inputs.UnitConnectNumber;
            }
            else
            {
                plate_per_port1 = Inputs.UnitConnectNumber;
            }

            PlateName = Inputs.PlateCode;
            length_Pname = PlateName.Length;  // 板片名称长度
            ChannlType = Inputs.ChannelType;
            length_Cname = ChannlType.Length;
            if (Inputs.InletTemp1 > Inputs.InletTemp2)
            {
                HotFluidName = Inputs.Side1FluidName;
                ColdFluidName = Inputs.Side2FluidName;
            }
            else
            {
                HotFluidName = Inputs.Side2FluidName;
                ColdFluidName = Inputs.Side1FluidName;
                flag = 0;
            }


            // The lengths follow hot and cold order, matching the order of the names passed to the
            // solver.
            length_s1Name = HotFluidName.Length;   // 工质1名称长度
            length_s2Name = ColdFluidName.Length;   // 工质2名称长度
            // 根据流体的类型 重新定义热端和冷端流体
            HotFluidPress = flag * Inputs.Side1FluidPress + (1 - flag) * Inputs.Side2FluidPress;
            ColdFluidPress = flag * Inputs.Side2FluidPress + (1 - flag) * Inputs.Side1FluidPress;
            // Pass counts reach the solver without the cap at 2 used by the liquid-liquid routine.
            HotFluidPassNumber = (int)(flag * Inputs.PassNumber1 + (1 - flag) * Inputs.PassNumber2);
            ColdFluidPassNumber = (int)(flag * Inputs.PassNumber2 + (1 - flag) * Inputs.PassNumber1);
      
            // 温度设定
            HotFluidPortTemp = flag * Inputs.InletTemp1 + (1 - flag) * Inputs.InletTemp2;
            HotFluidOutletTemp = flag * Inputs.OutletTemp1 + (1 - flag) * Inputs.OutletTemp2;
            ColdFluidPortTemp = flag * Inputs.InletTemp2 + (1 - flag) * Inputs.InletTemp1;
            ColdFluidOutletTemp = flag * Inputs.OutletTemp2 + (1 - flag) * Inputs.OutletTemp1;
            HexLoad = Inputs.HeatExchangerLoad;  // 换热量保持不变
            flagPassNumber = 0;
            if (Inputs.CoCurrent)
            {
                flagPassNumber = 1;
            }

            PlateNum1 = Inputs.PassNumber1 == 2 && Inputs.PassNumber2 == 2 && (Inputs.PlateNumber + Inputs.PlateNumber2) % 2 == 0 || Inputs.PassNumber1 != 2 && Inputs.PassNumber2 != 2 && (Inputs.PlateNumber + Inputs.PlateNumber2) % 2 == 1 ? Inputs.PlateNumber + 1 : Inputs.PlateNumber; ;
            PlateNum2 = Inputs.PlateNumber2;
            double V1 = 0;
            double V2 = 0;
            // These pressures serve only the property lookups below. The solver still receives
            // HotFluidPress and ColdFluidPress as they are, including zero.
            double HotPropPress = 0;   // 物性计算用压力
            double ColdPropPress = 0;
            // 进口压力为0时，取临界压力
            if (HotFluidPress > 0)
            {
                HotPropPress = HotFluidPress;
            }
            else
            {
                // Any pressure not above zero, including a negative one, takes this branch.
                HotPropPress = PropertiesRef.CriticalPressure(HotFluidName, length_s1Name);
            }
            if (ColdFluidPress > 0)
            {
                ColdPropPress = ColdFluidPress;
            }
            else
            {
                ColdPropPress = PropertiesRef.CriticalPressure(ColdFluidName, length_s2Name);
            }
            double HotFluidenthalpy = 0;
            double ColdFluidenthalpy = 0;
            // The inlet enthalpy is computed first because the density lookup needs pressure and
            // enthalpy, not temperature.
            HotFluidenthalpy = PropertiesRef.EnthalpyTP(HotFluidName, ref HotFluidPortTemp, ref HotPropPress, length_s1Name);  // 进口比焓
            // Specific volume is the reciprocal of density at inlet pressure and inlet enthalpy.
            // Example: a density of 1250 gives 0.0008.
            V1 = 1 / PropertiesRef.DensityPH(HotFluidName, ref HotPropPress, ref HotFluidenthalpy, length_s1Name);  //比容
            ColdFluidenthalpy = PropertiesRef.EnthalpyTP(ColdFluidName, ref ColdFluidPortTemp, ref ColdPropPress, length_s2Name);  // 进口比焓
            V2 = 1 / PropertiesRef.DensityPH(ColdFluidName, ref ColdPropPress, ref ColdFluidenthalpy, length_s2Name);  //比容
            double HotFluidMassFlow = 0.0d, ColdFluidMassFlow = 0.0d, HotFluidPressDrop = 0.0d, ColdFluidPressDrop = 0.0d,
                        HexArea = 0.0d, HexMargin = 0.0d, MTD = 0.0d, HTC3 = 0.0d, HTC4 = 0.0d,
                        InletPressureDrop1 = 0.0d, InletPressureDrop2 = 0.0d,
                        PortVelocity1 = 0.0d, PortVelocity2 = 0.0d,
                        FlowVelocity1 = 0.0d, FlowVelocity2 = 0.0d,
                        Re1 = 0.0d, Re2 = 0.0d,
                        FilmCorrelation1 = 0.0d, FilmCorrelation2 = 0.0d,
                        Twmean_h = 0.0d, Twmean_c = 0.0d,
                        TempMean1 = 0.0d, TempMean2 = 0.0d,
                        Density1 = 0.0d, Density2 = 0.0d,
                        Viscosity1 = 0.0d, Viscosity2 = 0.0d,
                        WallViscosity1 = 0.0d, WallViscosity2 = 0.0d,
                        ThermalConductivity1 = 0.0d, ThermalConductivity2 = 0.0d,
                        Cp1 = 0.0d, Cp2 = 0.0d,
                        NTU1 = 0.0d, NTU2 = 0.0d;
            OutputsList.Clear();
            try
            {
                // Same argument layout as the other rating calls, without concentrations. The
                // output pairs come back hot first.
                HeatExchangerSolver.RefToRefRatingCalc(ref flag, HotFluidName, ColdFluidName, ref plate_per_port1, ref plate_per_port2,
                     ref HotFluidPassNumber, ref ColdFluidPassNumber, PlateName, ChannlType, ref HotFluidPress, ref HotFluidPortTemp, ref HotFluidOutletTemp,
                     ref ColdFluidPress, ref ColdFluidPortTemp, ref ColdFluidOutletTemp, ref HexLoad, ref flagPassNumber, ref PlateNum1, ref PlateNum2,
                     ref HotFluidMassFlow, ref ColdFluidMassFlow, ref HotFluidPressDrop, ref ColdFluidPressDrop, ref HexArea, ref HexMargin, ref MTD, ref HTC3, ref HTC4,
                     ref InletPressureDrop1, ref InletPressureDrop2,
                     ref PortVelocity1, ref PortVelocity2,
                     ref FlowVelocity1, ref FlowVelocity2,
                     ref Re1, ref Re2,
                     ref FilmCorrelation1, ref FilmCorrelation2,
                     ref Twmean_h, ref Twmean_c,
                     ref TempMean1, ref TempMean2,
                     ref Density1, ref Density2,
                     ref Viscosity1, ref Viscosity2,
                     ref WallViscosity1, ref WallViscosity2,
                     ref ThermalConductivity1, ref ThermalConductivity2,
                     ref Cp1, ref Cp2,
                     ref NTU1, ref NTU2,
                     length_s1Name, length_s2Name, length_Pname, length_Cname);
                // Added before the NaN test so index 0 exists in both branches.
                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                if (double.IsNaN(HexMargin) == true)
                {
                    result = false;
                    OutputsList[0].PlateType = "";
                    OutputsList[0].Message = "Solver failed to find the solution.";
                }
                else
                {
                    if (Inputs.CalcMode != CalculationMode.PerformanceMode && Inputs.PlateNumber > Inputs.PNumberMax)  // 一般模式检查板片不能过多
                    {
                        OutputsList[0].Status = SelectionStatus.Warning;
                    }

                    OutputsList[0].DENTypeCode = Inputs.DENTypeCode;
                    OutputsList[0].isHighPressFluid = Inputs.isHighPressFluid;
                    OutputsList[0].stockConn = Inputs.stockConn;
                    OutputsList[0].PlateType = Inputs.PlateType;
                    OutputsList[0].Side1FluidName = Inputs.Side1FluidName;
                    OutputsList[0].Side2FluidName = Inputs.Side2FluidName;
                    OutputsList[0].PlateNumber = PlateNum1;   // 主侧
                    OutputsList[0].PlateNumber2 = PlateNum2;  // 辅侧
                    OutputsList[0].ChannelType = ChannlType;
                    OutputsList[0].UnitConnection = Inputs.UnitConnection;
                    OutputsList[0].UnitNumber = Inputs.UnitConnectNumber;
                    OutputsList[0].HeatExchangerMargin = HexMargin;
                    OutputsList[0].HeatExchangerArea = HexArea;
                    OutputsList[0].AvailableHeatTransferCoefficient = HTC4;
                    OutputsList[0].RequiredHeatTransferCoefficient = HTC3;
                    OutputsList[0].FoulingFactor = 1 / (HTC3 * (1 + Inputs.HeatExchangerMargin * 0.01)) - 1 / HTC4;  // 按富余度计算污垢系数
                    OutputsList[0].PressureDropSide1 = flag * HotFluidPressDrop + (1 - flag) * ColdFluidPressDrop;
                    OutputsList[0].PressureDropSide2 = flag * ColdFluidPressDrop + (1 - flag) * HotFluidPressDrop;
                    OutputsList[0].InletTempSide1 = flag * HotFluidPortTemp + (1 - flag) * ColdFluidPortTemp;
                    OutputsList[0].InletTempSide2 = flag * ColdFluidPortTemp + (1 - flag) * HotFluidPortTemp;
                    OutputsList[0].OutletTempSide1 = flag * HotFluidOutletTemp + (1 - flag) * ColdFluidOutletTemp;
                    OutputsList[0].OutletTempSide2 = flag * ColdFluidOutletTemp + (1 - flag) * HotFluidOutletTemp;
                    OutputsList[0].MassFlowSide1 = flag * HotFluidMassFlow + (1 - flag) * ColdFluidMassFlow;
                    OutputsList[0].MassFlowSide2 = flag * ColdFluidMassFlow + (1 - flag) * HotFluidMassFlow;
                    OutputsList[0].Side1PassNumber = Inputs.PassNumber1;
                    OutputsList[0].Side2PassNumber = Inputs.PassNumber2;
                    // Volumetric flow uses the inlet specific volumes from the property lookups
                    // above, not solver densities as in the refrigerant-liquid routine.
                    OutputsList[0].VolumetricFlowSide1 = OutputsList[0].MassFlowSide1 * (flag * V1 + (1 - flag) * V2);
                    OutputsList[0].VolumetricFlowSide2 = OutputsList[0].MassFlowSide2 * (flag * V2 + (1 - flag) * V1);
                    OutputsList[0].HeatExchangerLoad = HexLoad;
                    OutputsList[0].HeatFlux = HexLoad / HexArea;
                    OutputsList[0].MTD = MTD;
                    OutputsList[0].ConnectionPressureDrop1 = flag * InletPressureDrop1 + (1 - flag) * InletPressureDrop2;
                    OutputsList[0].ConnectionPressureDrop2 = flag * InletPressureDrop2 + (1 - flag) * InletPressureDrop1;
                    OutputsList[0].ChannelPressureDrop1 = OutputsList[0].PressureDropSide1 - OutputsList[0].ConnectionPressureDrop1;
                    OutputsList[0].ChannelPressureDrop2 = OutputsList[0].PressureDropSide2 - OutputsList[0].ConnectionPressureDrop2;
                    OutputsList[0].PortVelocity1 = flag * PortVelocity1 + (1 - flag) * PortVelocity2;
                    OutputsList[0].PortVelocity2 = flag * PortVelocity2 + (1 - flag) * PortVelocity1;
                    OutputsList[0].ChannelVelocity1 = flag * FlowVelocity1 + (1 - flag) * FlowVelocity2;
                    OutputsList[0].ChannelVelocity2 = flag * FlowVelocity2 + (1 - flag) * FlowVelocity1;
                    OutputsList[0].Re1 = flag * Re1 + (1 - flag) * Re2;
                    OutputsList[0].Re2 = flag * Re2 + (1 - flag) * Re1;
                    OutputsList[0].FilmHTC1 = flag * FilmCorrelation1 + (1 - flag) * FilmCorrelation2;
                    OutputsList[0].FilmHTC2 = flag * FilmCorrelation2 + (1 - flag) * FilmCorrelation1;
                    OutputsList[0].WallTempAve1 = flag * Twmean_h + (1 - flag) * Twmean_c;
                    OutputsList[0].WallTempAve2 = flag * Twmean_c + (1 - flag) * Twmean_h;
                    OutputsList[0].ReferTemp1 = flag * TempMean1 + (1 - flag) * TempMean2;
                    OutputsList[0].ReferTemp2 = flag * TempMean2 + (1 - flag) * TempMean1;
                    OutputsList[0].Viscosity1 = flag * Viscosity1 + (1 - flag) * Viscosity2;
                    OutputsList[0].Viscosity2 = flag * Viscosity2 + (1 - flag) * Viscosity1;
                    OutputsList[0].Density1 = flag * Density1 + (1 - flag) * Density2;
                    OutputsList[0].Density2 = flag * Density2 + (1 - flag) * Density1;
                    OutputsList[0].WallViscosity1 = flag * WallViscosity1 + (1 - flag) * WallViscosity2;
                    OutputsList[0].WallViscosity2 = flag * WallViscosity2 + (1 - flag) * WallViscosity1;
                    OutputsList[0].Cp1 = flag * Cp1 + (1 - flag) * Cp2;
                    OutputsList[0].Cp2 = flag * Cp2 + (1 - flag) * Cp1;
                    OutputsList[0].ThermalConductivity1 = flag * ThermalConductivity1 + (1 - flag) * ThermalConductivity2;
                    OutputsList[0].ThermalConductivity2 = flag * ThermalConductivity2 + (1 - flag) * ThermalConductivity1;
                    OutputsList[0].NTU1 = flag * NTU1 + (1 - flag) * NTU2;
                    OutputsList[0].NTU2 = flag * NTU2 + (1 - flag) * NTU1;
                }
            }
            catch
            {
                // The list was emptied before the try block, so when the solver call throws, this
                // entry becomes index 0.
                result = false;
                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
            }

            // Returns true for both a clean result and a plate-count warning.
            return result;
        }

        /// <summary>
        ///  工况计算
        /// </summary>
        /// <returns></returns>
        public bool PerformanceCalc()
        {
            // Local copies go by ref to the property routines, so those calls work on these
            // variables and not on Inputs.
            double fld1Conc = Inputs.Side1FluidConc; // 传给换热计算的浓度(浓度固定)
            double fld2Conc = Inputs.Side2FluidConc;
            double Press1 = Inputs.Side1FluidPress;
            double Press2 = Inputs.Side2FluidPress;
            double T1 = Inputs.InletTemp1;
            double T2 = Inputs.InletTemp2;
            double Temp1 = 0, Temp2 = 0;
            double cp1 = 0, cp2 = 0;
            // Convergence tolerance for the specific heat fixed-point loops below.
            double cp_tol = 0.001;
            // True when side 1 enters hotter. Equal inlets count as side 2 hot, which matches the
            // rating routines.
            bool bFirst = (Inputs.InletTemp1 > Inputs.InletTemp2 );
            // The bisection midpoint. It is a side-1 outlet temperature in mode 0, a side-2 outlet
            // temperature in mode 1, and a load in modes 2 and 3.
            double T2o = 0.0d;
            // The cases below set Tfrom as the upper end and Tto as the lower end of the range.
            // That is why the update step moves Tfrom down or Tto up.
            double Tfrom = 0, Tto = 0;
            // The convergence band for the bisection residual Toutvalue. This is dimensionless,
            // not a temperature.
            double Tmin = 0.0001;  // 负荷计算的精度
            double Toutvalue;
            // Counts successful ratings. The loop stops at 20 even if the residual has not
            // settled.
            int count = 0;
            double T_mean = 0;
            double cp_mean = 0;
            // Becomes 0 once the midpoint matches the current trial value at two decimals, which
            // stops the search.
            int flag_repeat;
            string fldName = Inputs.Side1FluidName, wfName = Inputs.Side2FluidName;
            int length_fld1Name = fldName.Length, length_fld2Name = wfName.Length;

            // For a refrigerant side given with zero pressure, properties are evaluated at 95 % of
            // the critical pressure.
            if (Inputs.IsSide1Ref && Press1 == 0)  // 压力为0时取95%临界压力
            {
                // Example: a critical pressure of 40 gives 38 for the property calls.
                Press1 = 0.95 * PropertiesRef.CriticalPressure(fldName, length_fld1Name);
            }

            if (Inputs.IsSide2Ref  && Press2 == 0)
            {
                Press2 = 0.95 * PropertiesRef.CriticalPressure(wfName, length_fld2Name);
            }

            // T0 and T0Plus are copies passed by ref to the enthalpy calls in modes 2 and 3. They
            // are 0.1 apart for the finite-difference cp.
            double T0 = 0;
            double T0Plus = 0;
            double deltaT = 0.1;
            double enthalpy = 0;
            double enthalpy2 = 0;
            // A mode outside 0 to 3 leaves both range ends at 0, so every midpoint is 0 and no
            // trial value is written.
            switch (Inputs.PerformanceMode)
            {
                // Mode 0 searches side 1's outlet temperature, and side 2's outlet stays as given.
                case 0:  // 供回液温度已知
                    if (Inputs.CoCurrent)  // 顺流
                    {
                        if (bFirst)   // T1为高温热液
                        {
                            // Co-current, side 1 hot: its outlet lies between its own inlet and
                            // side 2's outlet. Example: 60 on the hot inlet and 40 on the cold
                            // outlet give a first trial of 50.
                            Tfrom = Inputs.InletTemp1;
                            Tto = Inputs.OutletTemp2;
                        }
                        else
                        {
                            // Side 1 cold and co-current: side 2's outlet is the upper end and
                            // side 1's inlet the lower end.
                            Tfrom = Inputs.OutletTemp2;
                            Tto = Inputs.InletTemp1;
                        }
                    }
                    else // 逆流
                    {
                        if (bFirst)// T1为高温热液
                        {
                            // Side 1 is hot, so its inlet is the upper end. The lower end depends
                            // on the pass layout, and it keeps its initial 0 when the pass counts
                            // match none of the three cases.
                            Tfrom = Inputs.InletTemp1;
                            // With equal pass counts, the search range for the hot outlet runs
                            // from the hot inlet down to the cold inlet.
                            if (Inputs.PassNumber1 == Inputs.PassNumber2)
                            {       // 流程数相同时 逆流
                                Tto = Inputs.InletTemp2;
                            }
                            else if (Inputs.PassNumber1 == 1)   // 主侧单流程
                            {
                                // When side 1 is single-pass against a multi-pass side, the lower
                                // bound is the cold-side mean temperature. Example: 10 °C in and
                                // 20 °C out gives 15 °C.
                                Tto = 0.5 * (Inputs.InletTemp2 + Inputs.OutletTemp2);
                            }
                            else if (Inputs.PassNumber1 == 2)   // 辅侧单流程
                            {
                                // The bound is raised so that the hot outlet cannot fall below
                                // 2·T2out − T1in, nor below the cold inlet.
                                Tto = Math.Max(Inputs.InletTemp2, (2 * Inputs.OutletTemp2 - Inputs.InletTemp1));
                            }

                        }
                        else
                        {
                            // Side 1 is the cold fluid here, so its inlet is the lower end. The
                            // upper end follows the pass layout as in the hot case.
                            Tto= Inputs.InletTemp1;
                            if (Inputs.PassNumber1 == Inputs.PassNumber2)   // 流程数相同时 逆流
                            {
                                Tfrom = Inputs.InletTemp2;
                            }
                            else if (Inputs.PassNumber1 == 1)   // 主侧单流程
                            {
                                Tfrom = 0.5 * (Inputs.InletTemp2 + Inputs.OutletTemp2);
                            }
                            else if (Inputs.PassNumber1 == 2)   // 辅侧单流程
                            {
                                // Mirror of the hot case: the upper end is capped by both 2·T2out
                                // − T1in and side 2's inlet. Example: side 2 at 60 in and 50 out
                                // against 20 in on side 1 gives min(60, 80) = 60.
                                Tfrom = Math.Min(Inputs.InletTemp2, (2 * Inputs.OutletTemp2 - Inputs.InletTemp1));
                            }                            
                        }

                    }
                    break;
                // Mode 1 searches side 2's outlet instead, and the range is built the same way
                // from the other side's temperatures.
                case 1:  // 供冷液温度已知
                    if (Inputs.CoCurrent)  // 顺流
                    {
                        if (bFirst)   // T1为高温热液
                        {
                            // Co-current, side 1 hot: side 2's outlet lies between side 1's outlet
                            // above and its own inlet below.
                            Tfrom = Inputs.OutletTemp1;
                            Tto = Inputs.InletTemp2;
                        }
                        else
                        {
                            Tfrom = Inputs.InletTemp2;
                            Tto = Inputs.OutletTemp1;
                        }

                    }
                    else // 逆流
                    {
                        if (bFirst)
                        {
                            // Counter-flow, side 1 hot: side 2's inlet is the lower end. The upper
                            // end follows the pass layout and stays 0 for any other pass
                            // combination.
                            Tto = Inputs.InletTemp2;
                            if (Inputs.PassNumber1 == Inputs.PassNumber2)
                            {
                                Tfrom = Inputs.InletTemp1;

                            }
                            else if (Inputs.PassNumber1 == 1)   // 主侧单流程
                            {
                                Tfrom = 0.5 * (Inputs.InletTemp1 + Inputs.OutletTemp1);
                            }
                            else if (Inputs.PassNumber1 == 2)   // 辅侧单流程
                            {
                                // With side 1 two-pass, the upper end is capped by both side 1's
                                // inlet and 2·T1out − T2in. Example: side 1 at 60 in and 50 out
                                // with 20 in on side 2 gives min(60, 80) = 60.
                                Tfrom = Math.Min(Inputs.InletTemp1, (2 * Inputs.OutletTemp1 - Inputs.InletTemp2));
                            }
                        }
                        else
                        {
                            // Side 2 is hot, so its inlet is the upper end. The lower end follows
                            // the pass layout.
                            Tfrom = Inputs.InletTemp2;
                            if (Inputs.PassNumber1 == Inputs.PassNumber2)
                            {
                                Tto = Inputs.InletTemp1;
                            }
                            else if (Inputs.PassNumber1 == 1)   // 主侧单流程
                            {
                                Tto = 0.5 * (Inputs.InletTemp1 + Inputs.OutletTemp1);
                            }
                            else if (Inputs.PassNumber1 == 2)   // 辅侧单流程
                            {
                                Tto = Math.Max(Inputs.InletTemp1, (2 * Inputs.OutletTemp1 - Inputs.InletTemp2));
                            }
                        }

                    }
                    break;
                // Mode 2 leaves both outlets unknown. The range is a load range built from each
                // side's heat capacity rate at its inlet temperature.
                case 2:  // 冷热双液出口温度都未知 给定热负荷
                    if (Inputs.IsSide1Ref)
                    {
                        T0 = T1;
                        T0Plus = T0 + deltaT;
                        enthalpy = PropertiesRef.EnthalpyTP(fldName, ref T0, ref Press1, length_fld1Name);
                        enthalpy2 = PropertiesRef.EnthalpyTP(fldName, ref T0Plus, ref Press1, length_fld1Name);
                        // The refrigerant cp is a forward difference of enthalpy over 0.1 K at
                        // inlet temperature and pressure.
                        cp1 = (enthalpy2 - enthalpy) / deltaT;
                    }
                    else
                    {
                        // Brine cp is taken at the inlet temperature, using the local pressure and
                        // concentration copies.
                        cp1 = PropertiesBrine.SpecificHeat(Inputs.Side1FluidName, ref fld1Conc, ref Press1, ref T1, Inputs.Side1FluidName.Length);
                    }

                  
                    if (Inputs.IsSide2Ref)
                    {
                        T0 = T2;
                        T0Plus = T0 + deltaT;
                        enthalpy = PropertiesRef.EnthalpyTP(wfName, ref T0, ref Press2, length_fld2Name);
                        enthalpy2 = PropertiesRef.EnthalpyTP(wfName, ref T0Plus, ref Press2, length_fld2Name);
                        cp2 = (enthalpy2 - enthalpy) / deltaT;
                    }
                    else
                    {
                        cp2 = PropertiesBrine.SpecificHeat(Inputs.Side2FluidName, ref fld2Conc, ref Press2, ref T2, Inputs.Side2FluidName.Length);
                    }

                    // The smaller of the two capacity rates limits how much heat can be moved for
                    // a given temperature difference.
                    Tfrom = Math.Min(Inputs.Side1MassFlow * cp1, Inputs.Side2MassFlow * cp2);
                    // In modes 2 and 3 the bracket holds loads, not temperatures. The upper bound
                    // is Cmin·|ΔT|. Example: min(m·cp) = 2 kW/K and a 30 K difference gives 60 kW,
                    // with the lower bound at 0.
                    Tfrom = Tfrom * Math.Abs(T1 - T2);  // 注意此时Tfrom给了最大热负荷 用于确定负荷计算区间的上下限
                    Tto = 0.0d;
                    break;
                // Mode 3 bounds the load with side 1's capacity rate alone. Side 2 only supplies a
                // temperature.
                case 3:  // 用于单流体换热 热端工质为流体
                    double T2value = 0.0;
                    if (Inputs.CoCurrent)
                    {
                        // In co-current flow the single-liquid bound uses side 2's outlet
                        // temperature. In counter-flow it uses side 2's inlet temperature.
                        T2value = Inputs.OutletTemp2;
                    }
                    else
                    {
                        T2value = T2;
                    }
                   
                    if (Inputs.IsSide1Ref)
                    {
                        T0 = T1;
                        T0Plus = T0 + deltaT;
                        enthalpy = PropertiesRef.EnthalpyTP(fldName, ref T0, ref Press1, length_fld1Name);
                        enthalpy2 = PropertiesRef.EnthalpyTP(fldName, ref T0Plus, ref Press1, length_fld1Name);
                        cp1 = (enthalpy2 - enthalpy) / deltaT;
                    }
                    else
                    {
                        cp1 = PropertiesBrine.SpecificHeat(Inputs.Side1FluidName, ref fld1Conc, ref Press1, ref T1, Inputs.Side1FluidName.Length);
                    }

                    // Example: a mass flow of 0.5 with cp 4 and a 30-degree difference gives an
                    // upper load of 60.
                    Tfrom = Inputs.Side1MassFlow * cp1;
                    Tfrom = Tfrom * Math.Abs(T1 - T2value);  // 注意此时Tfrom给了最大热负荷 用于确定负荷计算区间的上下限
                    Tto = 0.0d;  // 最小热负荷为0
                    break;

            }
            // Each pass writes one trial value into Inputs, rates it, and narrows the range using
            // the sign of the residual.
            do
            {
                // Reset to 1 at the start of each pass, so only the current trial can stop the
                // loop through this flag.
                flag_repeat = 1;
                // 以二分法确定
                T2o = (Tfrom + Tto) * 0.5;
                int iPerformanceMode = Inputs.PerformanceMode ;
                switch ( iPerformanceMode)
                {
                    case 0:  // 冷热双液温度已知 给定热端出口温度求负荷
                        // The comparison is made at two decimals. Once the midpoint stops changing
                        // at that precision, the search ends instead of looping on sub-display
                        // changes.
                        if (T2o.ToString("F2") == Inputs.OutletTemp1.ToString("F2"))  // 保留两位小数比较 防止陷入死循环
                        {
                            flag_repeat = 0;
                        }
                        else
                        {
                            // Written into Inputs because RatingCalc reads nothing else.
                            Inputs.OutletTemp1 = T2o;  // 重设热端
                        }
                        break;
                    case 1:  // 冷热双液温度已知 给定冷端出口温度求负荷
                        if (T2o.ToString("F2") == Inputs.OutletTemp2.ToString("F2"))  // 保留两位小数比较 防止陷入死循环
                        {
                            flag_repeat = 0;
                        }
                        else
                        {
                            // Mode 1 writes the trial value to side 2's outlet instead.
                            Inputs.OutletTemp2 = T2o;  // 重设冷端
                        }

                        break;
                    case 2:  // 冷热双液 给定热负荷
                    case 3:  // 单液换热 工质侧已知 给定热负荷
                        // The load is also compared at two decimals, so once successive loads
                        // agree to that precision the search ends.
                        if (T2o.ToString("F2") == Inputs.HeatExchangerLoad.ToString("F2"))
                        {
                            flag_repeat = 0;
                        }
                        else
                        {
                            // The trial load has to be stored before the outlet estimates below,
                            // because they divide Inputs.HeatExchangerLoad by mass flow.
                            Inputs.HeatExchangerLoad = T2o;
                            if (Inputs.IsSide1Ref)
                            {
                                // 给定负荷 计算出口温度 否则Powell求解有问题
                                double Enthalpyi, Enthalpyo;

                                // For a refrigerant side 1, the outlet is found from inlet
                                // enthalpy ± load/mass flow, with no cp assumption. The sign
                                // depends on whether side 1 is the hot side.
                                Enthalpyi = PropertiesRef.EnthalpyTP(fldName, ref T1, ref Press1, length_fld1Name);
                                if (Inputs.InletTemp1 > Inputs.InletTemp2)
                                {
                                    // Example: inlet enthalpy 420, load 10 and mass flow 0.5 give
                                    // an outlet enthalpy of 400 for a hot side 1.
                                    Enthalpyo = Enthalpyi - Inputs.HeatExchangerLoad / Inputs.Side1MassFlow;
                                }
                                else
                                {
                                    Enthalpyo = Enthalpyi + Inputs.HeatExchangerLoad / Inputs.Side1MassFlow;
                                }
                                // The outlet temperature is looked up from the local pressure copy
                                // and the outlet enthalpy.
                                Temp1 = PropertiesRef.TemperaturePH(fldName, ref Press1, ref Enthalpyo, length_fld1Name);
                                
                            }
                            else
                            {
                                // Fixed-point iteration: re-evaluate cp at the mean of inlet and
                                // estimated outlet until it changes by no more than 0.001. A zero
                                // mass flow or zero cp makes the outlet infinite.
                                do
                                { // 根据供回液温度和负荷 估算出口温度
                                    if (Inputs.InletTemp1 > Inputs.InletTemp2)// 热端出口温度
                                    {
                                        // Example: inlet 50, load 20, mass flow 1 and cp 4 give an
                                        // outlet of 45 on a hot side 1. cp is then re-evaluated at
                                        // the mean, 47.5.
                                        Temp1 = T1 - Inputs.HeatExchangerLoad / (Inputs.Side1MassFlow * cp1);
                                    }
                                    else
                                    {
                                        Temp1 = T1 + Inputs.HeatExchangerLoad / (Inputs.Side1MassFlow * cp1);
                                    }
                                    T_mean = 0.5 * (T1 + Temp1);
                                    // The previous cp is kept so the loop condition can compare it
                                    // with the value just computed.
                                    cp_mean = cp1;
                                    cp1 = PropertiesBrine.SpecificHeat(Inputs.Side1FluidName, ref fld1Conc, ref Press1, ref T_mean, Inputs.Side1FluidName.Length);                                    
                                }
                                while (Math.Abs(cp1 - cp_mean) > cp_tol);
                            }
                            // Only mode 2 also derives the side-2 outlet from the load. Mode 3
                            // leaves OutletTemp2 as given.
                            if (iPerformanceMode == 2)
                            {
                                // Side 2 takes the opposite sign from side 1. When side 1 is hot,
                                // side 2 gains load/mass-flow in enthalpy.
                                if (Inputs.IsSide2Ref)
                                {
                                    // 先更新换热器冷端出口温度
                                    double Enthalpyi, Enthalpyo;
                                    Enthalpyi = PropertiesRef.EnthalpyTP(wfName, ref T2, ref Press2, length_fld2Name);
                                    if (Inputs.InletTemp1 > Inputs.InletTemp2)
                                    {
                                        Enthalpyo = Enthalpyi + Inputs.HeatExchangerLoad / Inputs.Side2MassFlow;
                                    }
                                    else
                                    {
                                        Enthalpyo = Enthalpyi - Inputs.HeatExchangerLoad / Inputs.Side2MassFlow;
                                    }

                                    Temp2 = PropertiesRef.TemperaturePH(wfName, ref Press2, ref Enthalpyo, length_fld2Name);
                                
                                }
                                else
                                {
                                    // Same fixed-point cp loop as side 1, using side 2's mass
                                    // flow, inlet temperature and local copies.
                                    do
                                    {
                                        if (Inputs.InletTemp1 > Inputs.InletTemp2)// 冷端出口温度
                                        {
                                            Temp2 = T2 + Inputs.HeatExchangerLoad / (Inputs.Side2MassFlow * cp2);
                                        }
                                        else
                                        {
                                            Temp2 = T2 - Inputs.HeatExchangerLoad / (Inputs.Side2MassFlow * cp2);
                                        }
                                        T_mean = 0.5 * (T2 + Temp2);
                                        cp_mean = cp2;
                                        cp2 = PropertiesBrine.SpecificHeat(Inputs.Side2FluidName, ref fld2Conc, ref Press2, ref T_mean, Inputs.Side2FluidName.Length);                                    
                                    }
                                    while (Math.Abs(cp2 - cp_mean) > cp_tol);
                                }
                            }
                            // Written in mode 3 as well, where Temp1 is the only outlet derived
                            // from the load.
                            Inputs.OutletTemp1 = Temp1;
                            if (iPerformanceMode == 2)
                            {
                                Inputs.OutletTemp2 = Temp2;
                            }
                        }
                        break;
                }

                // 顺流逆流温度矛盾时停止
                if (flag_repeat == 0
                    || (Inputs.InletTemp1 > Inputs.InletTemp2 && ((Inputs.OutletTemp1 < Inputs.InletTemp2 && Inputs.CoCurrent == false)
                        || (Inputs.OutletTemp1 < Inputs.OutletTemp2 && Inputs.CoCurrent == true)))
                    || (Inputs.InletTemp1 < Inputs.InletTemp2 && ((Inputs.OutletTemp1 > Inputs.InletTemp2 && Inputs.CoCurrent == false)
                        || (Inputs.OutletTemp1 > Inputs.OutletTemp2 && Inputs.CoCurrent == true))))
                {
                    // Breaking here skips the rating. OutputsList keeps the previous iteration's
                    // result, or its contents from before the call if this happens on the first
                    // pass. The exit covers a matched midpoint and side-1 outlets that cross the
                    // other side's temperatures for the flow direction.
                    break;
                }

                OutputsList.Clear();
                // A rating failure aborts the whole search and returns false. OutputsList then
                // holds only the failure entry.
                if (RatingCalc() == false)
                {
                    return false;
                }

                // The residual is the margin fraction minus fouling × available HTC. It is
                // positive when the unit has spare capacity beyond the design fouling. Example: 12
                // % margin, Rf = 2e-5, HTC4 = 5000 gives 0.12 − 0.10 = 0.02.
                Toutvalue = OutputsList[0].HeatExchangerMargin * 0.01 - Inputs.HeatExchangerFouling * OutputsList[0].AvailableHeatTransferCoefficient;  // 重算富余度
                // Counted only after a successful rating, so the 20-step limit counts completed
                // ratings.
                count += 1;
                switch (Inputs.PerformanceMode)
                {
                    case 0:  // 给定热端出口温度求负荷

                        // Spare capacity means the hot outlet can be pushed further toward the
                        // cold side. So the bound that moves depends on which side is hot.
                        if (Toutvalue > Tmin)
                        {
                            if (Inputs.InletTemp1 > Inputs.InletTemp2)
                            {
                                Tfrom = Inputs.OutletTemp1;
                            }
                            else
                            {
                                Tto = Inputs.OutletTemp1;
                            }
                        }
                        else if (Toutvalue < -Tmin)
                        {
                            if (Inputs.InletTemp1 > Inputs.InletTemp2)
                            {
                                // Short of capacity with side 1 hot: the hot outlet has to rise,
                                // so the lower end moves up to the current trial.
                                Tto = Inputs.OutletTemp1;
                            }
                            else
                            {
                                // Side 1 cold and short of capacity: its outlet has to fall, so
                                // the upper end comes down to the current trial.
                                Tfrom = Inputs.OutletTemp1;
                            }
                        }
                        break;
                    case 1:  // 给定冷端出口温度求负荷
                        if (Toutvalue > Tmin)
                        {
                            // Spare capacity with side 1 hot lets side 2's outlet rise, so the
                            // lower end moves up. With side 1 cold, the upper end moves down
                            // instead.
                            if (Inputs.InletTemp1 > Inputs.InletTemp2)
                            {
                                Tto = Inputs.OutletTemp2;
                            }
                            else
                            {
                                Tfrom = Inputs.OutletTemp2;
                            }
                        }
                        else if (Toutvalue < -Tmin)
                        {
                            if (Inputs.InletTemp1 > Inputs.InletTemp2)
                            {
                                // A shortfall moves the opposite bound from the spare-capacity
                                // case in each branch.
                                Tfrom = Inputs.OutletTemp2;
                            }
                            else
                            {
                                Tto = Inputs.OutletTemp2;
                            }
                        }
                        break;
                    case 2:  // 给定热负荷区间
                    case 3:
                        if (Toutvalue > Tmin)
                        {
                            // Spare capacity means the load can grow, so the current load becomes
                            // the new lower bound of the range, which is held in Tto.
                            Tto = OutputsList[0].HeatExchangerLoad;
                        }
                        else if (Toutvalue < -Tmin)
                        {
                            // A shortfall makes the current load the new upper end of the range.
                            Tfrom = OutputsList[0].HeatExchangerLoad;
                        }

                        break;
                }
            } while (Math.Abs(Toutvalue) > Tmin && count < 20);

            // Hitting the 20-iteration limit still returns true. The last rating is reported with
            // this note attached.
            if (count == 20)
            {
                OutputsList[0].Message = "Exceeding max numbers of iteration.";
            }

            return true;
        }

        /// <summary>
        ///  设计计算
        /// </summary>
        /// <param name="maxResultNum">最大热交换器备选个数</param>
        /// <returns></returns>
        public bool DesignCalc(int maxResultNum)
        {
            #region  预定义
            // Filled per plate from the catalogue. The search loop indexes it by position, so each
            // plate needs at least one channel type.
            List<string> tmpChannelType = null;         // 通道类型列表
            // Candidate input copies, at most one per plate size that passes the first estimate.
            List<SinglePhaseHeatExchangerInputs> tmpList = new List<SinglePhaseHeatExchangerInputs>();  // 中间机组备选列表
            // Rating results that met every check. At the end these become OutputsList.
            List<SinglePhaseHeatExchangerResults> tmpOutputsList = new List<SinglePhaseHeatExchangerResults>();  // 中间结果备选列表
            // This is the same object as Inputs, not a copy. The search loop replaces Inputs with
            // copies, so this reference keeps the caller's inputs intact for restoring.
            SinglePhaseHeatExchangerInputs tmpInputs = Inputs;  // 初始输入备份
            // Which of the two plate lists gets filled depends on PlateType. The other one stays
            // null.
            List<string> plateListB3 = null;            // 备选板片种类列表BPHE板式换热器
            List<string> plateListMPHE = null;          // 备选板片种类列表MPHE板式换热器
            List<string> stockList_Europe = null;       // 欧洲现货备用板片数目
            List<string> stockList_NAM = null;          // NAM现货备用板片数目
            bool bGasketed = false, bNAMgasketed = false; // 标志欧洲标准包;NAM标准包
            // Every catalogue, stock, channel-type and code lookup in this method goes through
            // this one query object.
            RCListQuery rcListQuery = new RCListQuery();
            // A named plate type is searched alone, and is treated as brazed when it starts with
            // "B3". Any type containing "Optimum" pulls a list from the catalogue. A type shorter
            // than two characters throws in Substring.
            if (Inputs.PlateType.Contains("Optimum") == false)
            {
                if (Inputs.PlateType.Substring(0, 2) == "B3")
                {
                    plateListB3 = new List<string>();
                    plateListB3.Add(Inputs.PlateType);
                }
                else
                {
                    plateListMPHE = new List<string>();
                    plateListMPHE.Add(Inputs.PlateType);
                }
            }
            else  // Optimum
            {
                // 按应用类型查询备选板片
                if (Inputs.PlateType.Contains("BPHE"))
                {
                    // The brazed list is queried with "Single", while the gasketed list below uses
                    // compType.
                    plateListB3 = rcListQuery.getPlateList(Inputs.AppType, "Single", false, "BPHE", false, Inputs.maxOpressFluid);
                }
                else
                {
                    // These two flags pick the stock region. The MPHE branch further down
                    // recomputes them from PlateType.
                    bGasketed = Inputs.PlateType.Contains("Standard MPHE");                    
                    bNAMgasketed = Inputs.PlateType.Contains("NAM Std MPHE");
                    plateListMPHE = rcListQuery.getPlateList(Inputs.AppType, Inputs.compType, false, "MPHE", false, Inputs.maxOpressFluid);
                    if (bGasketed)
                    {
                        // Stock lists are loaded only for the standard gasketed packages. They
                        // later restrict plate counts to stocked sizes.
                        stockList_Europe = rcListQuery.getStockList("Europe", Inputs.AppType.Substring(0, 1), Inputs.ProfileType);
                    }
                    else if (bNAMgasketed)
                    {
                        stockList_NAM = rcListQuery.getStockList("NAM", Inputs.AppType.Substring(0, 1), Inputs.ProfileType);
                    }
                }
            }

            #endregion

            #region 高压工质判断

            // Refrigerant names that count as high-pressure for the stock lookups.
            string[] highPressRefrigerants = new string[] { "R410A.mix", "R32" };
            // Exact-name match. Cost selection at the end uses Contains instead.
            bool bHighPressRef = highPressRefrigerants.Contains(Inputs.Side1FluidName) || highPressRefrigerants.Contains(Inputs.Side2FluidName);

            #endregion

            #region 型号备选筛选
            // The requested parallel-unit count becomes the ceiling on parallel units for every
            // candidate.
            int maxUnitConnect = Inputs.UnitConnectNumber;  // 最大并联连接数继承自前端,用于限制板片数量过多方案的接管数, 因此记录下来
            // Despite its name, this is the assumed heat transfer coefficient used in the
            // area-based plate estimate.
            double MaxNumberOfPlates = 20000;  // 估算板片数量用的传热系数
            // Local copies, because the estimators take these values by ref.
            string fluid1Name = Inputs.Side1FluidName;
            int len_s1name = fluid1Name.Length;
            string fluid2Name = Inputs.Side2FluidName;
            int len_s2name = fluid2Name.Length;
            double fluid1Conc= Inputs.Side1FluidConc;
            double fluid2Conc= Inputs.Side2FluidConc;
            double Press1 = Inputs.Side1FluidPress;
            double Press2 = Inputs.Side2FluidPress;
            string tmpPlateName = "";
            // A placeholder channel type, overwritten for each plate before any estimate is made.
            string ChannlType = "H";
            string plateName = "";  // 板片代码
            int len_plate = 0;
            int flag = 1;  // 按照最大压力损失计算
            // Reset to the requested pass count before each estimator call, since the estimators
            // receive it by ref.
            int passNum = 1;  // 估算用流程数
            int pass1 = 0, pass2 = 0;
            // The mean of inlet and outlet on each side is the temperature the estimators use.
            // Example: 50 in and 40 out give 45.
            double T1 = 0.5 * (Inputs.InletTemp1 + Inputs.OutletTemp1);
            double T2 = 0.5 * (Inputs.InletTemp2 + Inputs.OutletTemp2);
            double MassFlow1 = Inputs.Side1MassFlow;
            double MassFlow2 = Inputs.Side2MassFlow;
            int maxPlateNum_pDrop = 0;  // 单台最大板片数量
            // The floor applied to every plate-count estimate.
            int tmpPlateRequired = 6;  // 最小板片估算
            int PlateNum1 = tmpPlateRequired;
            // Number of parallel units for the current candidate. It starts at 1 and is reset for
            // each attempt.
            int maxConnectNum = 1;
            double HexLoad = Inputs.HeatExchangerLoad;
            double tmpLMTD = 0.0d;
            if (Inputs.LMTD > 0)  // Input侧定义为Mean MTD的时候此值跟进前端LMTD
            {
                tmpLMTD = Inputs.LMTD;
            }
            else
            {
                // Without a given LMTD, half the absolute difference of the side temperature sums
                // is used. Example: 50/40 against 20/30 gives 0.5·|90 − 50| = 20.
                tmpLMTD = 0.5 * Math.Abs(Inputs.InletTemp1 + Inputs.OutletTemp1 - Inputs.InletTemp2 - Inputs.OutletTemp2);  // 以平均温差估算LMTD
            }

            SinglePhaseHeatExchangerInputs tmpRefcfg;
            // The requested margin in percent, compared with each rating's HeatExchangerMargin in
            // the search loop.
            double tmpHexMargin = Inputs.HeatExchangerMargin;    // 富余度备份
            // A limit of 0 turns the matching pressure-drop check off in the search loop.
            double presetDP1 = Inputs.MaxPressureDrop1;  // 压降条件限制
            double presetDP2 = Inputs.MaxPressureDrop2;
            double HexFouling = Inputs.HeatExchangerFouling;
            double HexMarginOut, DPOut, DP2, HexFoulingOut, AvailableHeatTransferCoefficient;
            // The number of margin points above target that allows the search to step down to
            // fewer plates.
            double DroopValue = 5.0d;  // 挖掘机模式容差
            int PlateNumEstimate = 0;  // 按换热面积或富余度估算的板片数量
            int PlateNum1_pDrop = 0;  // 按压降估算的板片数量
            int PlateNum2_pDrop = 0;
            int MaxNumberOfPlates_tmp = 0;  // 按污垢系数估算的板片数量
            bool bMarginOK, bFoulingOK, bDP1OK, bDP2OK;
            int tmpEstimate = 0;
            bool bDPMargin = false;
            // reference and len bound the scan over the plate list. They are reused later for
            // string lengths.
            int reference = 0, len = 0;
            string PlateType_s = "";
            int standPlateNum = 0;
            #endregion

            #region 型号备选
            // The brazed branch reads plateListB3 and the gasketed branch reads plateListMPHE, so
            // HeatExchangerType has to match the list filled from PlateType above.
            switch (Inputs.HeatExchangerType)
            {
                case PlateHeatExchangerType.BPHE:
                    PlateType_s = "BPHE";
                    // When the requested type is in the list, only that one entry is scanned.
                    // Otherwise the whole list is scanned.
                    reference = plateListB3.Contains(Inputs.PlateType) ? plateListB3.IndexOf(Inputs.PlateType) : 0;
                    len = plateListB3.Contains(Inputs.PlateType) ? reference + 1 : plateListB3.Count;
                    // Scans the plate sizes. Each size yields at most one candidate.
                    for (int i = reference; i < len; i++)
                    {
                        tmpPlateName = plateListB3[i];
                        len_plate = tmpPlateName.Length;
                        // The per-unit plate ceiling that decides when parallel units are needed.
                        maxPlateNum_pDrop = rcListQuery.getPlateInfoInt(tmpPlateName, PlateType_s, "MaxPlate");

                        // Plates that exceed a positive height or width limit are skipped before
                        // any estimate is made. A limit of 0 means no limit.
                        if (Inputs.HeightLimitation > 0)  // 换热器高度限制,确保安装位置
                        {
                            var height = rcListQuery.getPlateInfoDouble(tmpPlateName, PlateType_s, "Height");
                            if (height > Inputs.HeightLimitation)
                            {
                                continue;
                            }
                        }

                        if (Inputs.WidthLimitation > 0)
                        {
                            var width = rcListQuery.getPlateInfoDouble(tmpPlateName, PlateType_s, "Width");
                            if (width > Inputs.WidthLimitation)
                            {
                                continue;
                            }
                        }

                        // tmpEstimate starts at the floor for each plate and is passed by ref to
                        // both estimators.
                        tmpEstimate = tmpPlateRequired;
                        pass1 = 0;
                        pass2 = 0;
                        var plateArea = rcListQuery.getPlateInfoDouble(tmpPlateName, PlateType_s, "Area");
                        // The first entry is the fallback channel type, so the list must not be
                        // empty.
                        tmpChannelType = rcListQuery.GetChannelType(Inputs.compType, tmpPlateName, false, PlateType_s);
                        // The requested channel type is used if this plate offers it. Otherwise
                        // the plate's first channel type is used.
                        ChannlType = tmpChannelType.IndexOf(Inputs.ChannelType) < 0 ? tmpChannelType[0] : Inputs.ChannelType;
                        // Plates with no catalogue area, or cases with zero LMTD, produce no
                        // candidate.
                        if (plateArea > 0 && tmpLMTD > 0)
                        {
                            bDPMargin = false;
                            // Plate count from area: Q·(1 + margin)/K/LMTD/plate area. Example:
                            // 100 kW, 10 %, K = 20000, LMTD 5, area 0.1 gives 11 plates, raised to
                            // at least 6.
                            PlateNumEstimate = Math.Max((int)(HexLoad * (1 + tmpHexMargin / 100.0) / MaxNumberOfPlates / tmpLMTD / plateArea), tmpPlateRequired);

                            // Tries channel types in catalogue order until the plate count fits
                            // one unit or parallel units are chosen.
                            for (var j = 0; j < tmpChannelType.Count; j++)
                            {

                                // Side 1 is estimated with its own pass count, mean temperature,
                                // mass flow and pressure-drop limit.
                                passNum = Inputs.PassNumber1;
                                if (Inputs.IsSide1Ref)
                                {
                                    // Each side is estimated separately from its allowed pressure
                                    // drop. The larger of the two counts governs.
                                    HeatExchangerSolver.RefDPPlateNumEstimate(ref pass1, fluid1Name, tmpPlateName, ChannlType, ref passNum, ref T1, ref Press1, ref MassFlow1, ref presetDP1, ref tmpEstimate, len_s1name, len_plate, flag);
                                }
                                else
                                {
                                    HeatExchangerSolver.FluidDPPlateNumEstimate(ref pass1, fluid1Name, ref fluid1Conc, tmpPlateName, ChannlType, ref passNum, ref T1, ref Press1, ref MassFlow1, ref presetDP1, ref tmpEstimate, len_s1name, len_plate, flag);
                                }
                                // tmpEstimate is not reset between the two calls, so the side-2
                                // call receives the side-1 result as its incoming value.
                                PlateNum1_pDrop = tmpEstimate;
                                passNum = Inputs.PassNumber2;
                                if (Inputs.IsSide2Ref)
                                {
                                    HeatExchangerSolver.RefDPPlateNumEstimate(ref pass2, fluid2Name, tmpPlateName, ChannlType, ref passNum, ref T2, ref Press2, ref MassFlow2, ref presetDP2, ref tmpEstimate, len_s2name, len_plate, flag);
                                }
                                else
                                {
                                    HeatExchangerSolver.FluidDPPlateNumEstimate(ref pass2, fluid2Name, ref fluid2Conc, tmpPlateName, ChannlType, ref passNum, ref T2, ref Press2, ref MassFlow2, ref presetDP2, ref tmpEstimate, len_s2name, len_plate, flag);
                                }
                                PlateNum2_pDrop = tmpEstimate;
                                // The side that needs more plates governs the candidate's total.
                                PlateNum1 = Math.Max(PlateNum1_pDrop, PlateNum2_pDrop);

                                // Reset for each channel type so an earlier attempt does not carry
                                // over.
                                maxConnectNum = 1;

                                if (PlateNum1 > maxPlateNum_pDrop)  // 板片数量过多
                                {
                                    // Too many plates: first try the next channel type, but only
                                    // if the area estimate fits one unit and no channel type was
                                    // explicitly requested.
                                    if (PlateNumEstimate < maxPlateNum_pDrop && tmpChannelType.IndexOf(Inputs.ChannelType) < 0 && j < tmpChannelType.Count - 1)  // 换下一个通道类型
                                    {
                                        ChannlType = tmpChannelType[j + 1];
                                        continue;
                                    }
                                    else  // 加并联
                                    {
                                        // Ceiling division. Example: 250 plates with 100 max per
                                        // unit gives 3 units.
                                        maxConnectNum = PlateNum1 / maxPlateNum_pDrop + ((PlateNum1 % maxPlateNum_pDrop) > 0 ? 1 : 0);
                                        if (maxConnectNum > maxUnitConnect)  // 板片超出最大范围
                                        {
                                            // A plate size that needs too many units is dropped.
                                            // Only the last size in the list, with no candidate
                                            // found, ends the whole design with an error.
                                            if (i != len - 1 || tmpList.Count > 0)  // 找到下一个尺寸
                                            {
                                                // Ends the channel loop with bDPMargin false, so
                                                // this plate size adds no candidate.
                                                break;
                                            }
                                            else // 最后一个尺寸，提示板片过多
                                            {
                                                OutputsList.Clear();
                                                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                                                OutputsList[0].PlateType = "";
                                                OutputsList[0].Message = "Too many plates are needed. Out of range.";
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            // The plates fit within the allowed number of parallel
                                            // units.
                                            bDPMargin = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // The plate count fits a single unit.
                                    bDPMargin = true;
                                    break;
                                }
                            }

                            if (bDPMargin)
                            {
                                // A shallow copy is stored, then fetched back from the list and
                                // edited. Any reference-type members stay shared with Inputs.
                                tmpRefcfg = (SinglePhaseHeatExchangerInputs)Inputs.ShallowCopy();
                                tmpList.Add(tmpRefcfg);
                                tmpRefcfg = (SinglePhaseHeatExchangerInputs)tmpList[tmpList.Count() - 1];
                                // The candidate keeps the caller's other inputs but takes this
                                // plate size.
                                tmpRefcfg.PlateType = tmpPlateName;
                                // A pass count of 0 is stored as 1.
                                if (tmpRefcfg.PassNumber1 == 0)
                                {
                                    tmpRefcfg.PassNumber1 = 1;
                                }

                                if (tmpRefcfg.PassNumber2 == 0)
                                {
                                    tmpRefcfg.PassNumber2 = 1;
                                }

                                // Per-unit plate count, rounded up. Example: 250 plates over 3
                                // units gives 84.
                                tmpRefcfg.PlateNumber = PlateNum1 / maxConnectNum + ((PlateNum1 % maxConnectNum) > 0 ? 1 : 0);
                                // At most maxUnitConnect here, because larger unit counts were
                                // turned away above.
                                tmpRefcfg.UnitConnectNumber = maxConnectNum;
                                // Brazed candidates keep the PlateCode copied from Inputs. Only
                                // the gasketed branch sets it per plate.
                                tmpRefcfg.ChannelType = ChannlType;
                            }
                        }
                    }

                    break;

                case PlateHeatExchangerType.MPHE:
                    PlateType_s = "MPHE";
                    // Recomputed from PlateType, and these values then serve the stock filters
                    // both here and in the search loop.
                    bGasketed = Inputs.PlateType.Contains("Standard MPHE");
                    bNAMgasketed = Inputs.PlateType.Contains("NAM Std MPHE");
                    reference = plateListMPHE.Contains(Inputs.PlateType) ? plateListMPHE.IndexOf(Inputs.PlateType) : 0;
                    len = plateListMPHE.Contains(Inputs.PlateType) ? reference + 1 : plateListMPHE.Count;
                    for (int i = reference; i < len; i++)
                    {
                        tmpPlateName = plateListMPHE[i];
                        // The estimators receive the plate code, not the catalogue name, and
                        // len_plate measures the code.
                        plateName = rcListQuery.getPlateCode(tmpPlateName, false, PlateType_s, false);
                        len_plate = plateName.Length;
                        maxPlateNum_pDrop = rcListQuery.getPlateInfoInt(tmpPlateName, PlateType_s, "MaxPlate");

                        if (Inputs.HeightLimitation > 0)
                        {
                            var height = rcListQuery.getPlateInfoDouble(tmpPlateName, PlateType_s, "Height");
                            if (height > Inputs.HeightLimitation)
                            {
                                continue;
                            }
                        }

                        if (Inputs.WidthLimitation > 0)
                        {
                            var width = rcListQuery.getPlateInfoDouble(tmpPlateName, PlateType_s, "Width");
                            if (width > Inputs.WidthLimitation)
                            {
                                continue;
                            }
                        }

                        tmpEstimate = tmpPlateRequired;
                        // pass2 is reset for each plate. pass1 depends on the plate code below.
                        pass2 = 0;
                        // These two plate codes start the side-1 estimate with pass1 = 1 instead
                        // of 0.
                        if (plateName == "M-062X" || plateName == "M-062Z")
                        {
                            pass1 = 1;
                        }
                        else
                        {
                            pass1 = 0;
                        }

                        var plateArea = rcListQuery.getPlateInfoDouble(tmpPlateName, PlateType_s, "Area");
                        tmpChannelType = rcListQuery.GetChannelType(Inputs.compType, tmpPlateName, false, PlateType_s);
                        ChannlType = tmpChannelType.IndexOf(Inputs.ChannelType) < 0 ? tmpChannelType[0] : Inputs.ChannelType;
                        // Same guard as the brazed branch: without a catalogue area or a positive
                        // LMTD, no candidate is built.
                        if (plateArea > 0 && tmpLMTD > 0)
                        {
                            bDPMargin = false;
                            PlateNumEstimate = Math.Max((int)(HexLoad * (1 + tmpHexMargin / 100.0) / MaxNumberOfPlates / tmpLMTD / plateArea), tmpPlateRequired);
                            passNum = Inputs.PassNumber1;
                            if (Inputs.IsSide1Ref)
                            {
                                HeatExchangerSolver.RefDPPlateNumEstimate(ref pass1, fluid1Name, plateName, ChannlType, ref passNum, ref T1, ref Press1, ref MassFlow1, ref presetDP1, ref tmpEstimate, len_s1name, len_plate, flag);
                            }
                            else
                            {
                                HeatExchangerSolver.FluidDPPlateNumEstimate(ref pass1, fluid1Name, ref fluid1Conc, plateName, ChannlType, ref passNum, ref T1, ref Press1, ref MassFlow1, ref presetDP1, ref tmpEstimate, len_s1name, len_plate, flag);
                            }
                            PlateNum1_pDrop = tmpEstimate;
                            passNum = Inputs.PassNumber2;
                            if (Inputs.IsSide2Ref)
                            {
                                HeatExchangerSolver.RefDPPlateNumEstimate(ref pass2, fluid2Name, plateName, ChannlType, ref passNum, ref T2, ref Press2, ref MassFlow2, ref presetDP2, ref tmpEstimate, len_s2name, len_plate, flag);
                            }
                            else
                            {
                                HeatExchangerSolver.FluidDPPlateNumEstimate(ref pass2, fluid2Name, ref fluid2Conc, plateName, ChannlType, ref passNum, ref T2, ref Press2, ref MassFlow2, ref presetDP2, ref tmpEstimate, len_s2name, len_plate, flag);
                            }
                            PlateNum2_pDrop = tmpEstimate;
                            // Each gasketed plate is estimated with a single channel type, the
                            // requested one if offered or else the first.
                            PlateNum1 = Math.Max(PlateNum1_pDrop, PlateNum2_pDrop);
                            maxConnectNum = 1;

                            if (PlateNum1 > maxPlateNum_pDrop)  // 板片数量过多
                            {
                                // Unlike the brazed branch, the gasketed branch never switches
                                // channel type here. It goes straight to parallel units.
                                maxConnectNum = PlateNum1 / maxPlateNum_pDrop + ((PlateNum1 % maxPlateNum_pDrop) > 0 ? 1 : 0);
                                if (maxConnectNum > maxUnitConnect)  // 板片超出最大范围
                                {
                                    // Any other size that needs too many units is skipped with
                                    // bDPMargin left false.
                                    if (i == len - 1 && tmpList.Count == 0)  // 最后一个尺寸，提示板片过多
                                    {
                                        OutputsList.Clear();
                                        OutputsList.Add(new SinglePhaseHeatExchangerResults());
                                        OutputsList[0].PlateType = "";
                                        OutputsList[0].Message = "Too many plates are needed. Out of range.";
                                        return false;

                                    }
                                }
                                else
                                {
                                    bDPMargin = true;
                                }
                            }
                            else
                            {
                                bDPMargin = true;
                            }

                            if (bDPMargin)
                            {
                                // Per-unit count, rounded up. Example: 250 plates over 3 units
                                // gives 84.
                                PlateNum1 = PlateNum1 / maxConnectNum + ((PlateNum1 % maxConnectNum) > 0 ? 1 : 0);
                                // 标准包按库存板片数量过滤
                                if (bGasketed)
                                {
                                    // For a stocked package, the count is replaced by a stocked
                                    // plate count returned from the stock list. A non-positive
                                    // result means no stock fit.
                                    pass1 = HeatExchangerSolver.GetStockPlateNumber(tmpPlateName, PlateNum1, stockList_Europe, bHighPressRef);
                                    if (pass1 > 0)
                                    {
                                        // The stocked count replaces the estimate for this
                                        // candidate.
                                        PlateNum1 = pass1;
                                        tmpRefcfg = (SinglePhaseHeatExchangerInputs)Inputs.ShallowCopy();
                                        tmpList.Add(tmpRefcfg);
                                        tmpRefcfg = (SinglePhaseHeatExchangerInputs)tmpList[tmpList.Count() - 1];
                                        tmpRefcfg.PlateType = tmpPlateName;
                                        tmpRefcfg.PlateCode = plateName;
                                        if (tmpRefcfg.PassNumber1 == 0)
                                        {
                                            tmpRefcfg.PassNumber1 = 1;
                                        }

                                        if (tmpRefcfg.PassNumber2 == 0)
                                        {
                                            tmpRefcfg.PassNumber2 = 1;
                                        }

                                        tmpRefcfg.PlateNumber = PlateNum1;
                                        tmpRefcfg.UnitConnectNumber = maxConnectNum;
                                        tmpRefcfg.ChannelType = ChannlType;

                                    }
                                    else
                                    {
                                        pass1 = 0;
                                        // First checks whether this plate has any stock entry at
                                        // all, by asking with a count of 0.
                                        pass1 = HeatExchangerSolver.GetStockPlateNumber(tmpPlateName, pass1, stockList_Europe, bHighPressRef);
                                        if (pass1 > 0)
                                        {
                                            // Total plates across the current units, kept so the
                                            // same total can be spread over more units.
                                            standPlateNum = PlateNum1 * maxConnectNum;
                                            // Spreads the same total over more units until a
                                            // stocked per-unit count is found, or the unit limit
                                            // is passed.
                                            do
                                            {
                                                maxConnectNum += 1;
                                                if (maxConnectNum > maxUnitConnect)
                                                {
                                                    break;
                                                }

                                                // Integer division. Example: 120 plates over 3 units
                                                // asks the stock list for 40.
                                                pass1 = HeatExchangerSolver.GetStockPlateNumber(tmpPlateName, standPlateNum / maxConnectNum, stockList_Europe, bHighPressRef);
                                            }
                                            while (pass1 <= 0);

                                            // A candidate is stored only if a stocked split was
                                            // found within the unit limit.
                                            if (maxConnectNum <= maxUnitConnect)
                                            {
                                                tmpRefcfg = (SinglePhaseHeatExchangerInputs)Inputs.ShallowCopy();
                                                tmpList.Add(tmpRefcfg);
                                                tmpRefcfg = (SinglePhaseHeatExchangerInputs)tmpList[tmpList.Count() - 1];
                                                // Stores the stocked per-unit count, not the total.
                                                tmpRefcfg.PlateNumber = pass1;
                                                tmpRefcfg.PlateType = tmpPlateName;
                                                tmpRefcfg.PlateCode = plateName;
                                                if (tmpRefcfg.PassNumber1 == 0)
                                                {
                                                    tmpRefcfg.PassNumber1 = 1;
                                                }

                                                if (tmpRefcfg.PassNumber2 == 0)
                                                {
                                                    tmpRefcfg.PassNumber2 = 1;
                                                }

                                                tmpRefcfg.UnitConnectNumber = maxConnectNum;
                                                tmpRefcfg.ChannelType = ChannlType;
                                            }
                                        }

                                    }
                                }
                                else if (bNAMgasketed)
                                {
                                    // Same steps as the European package, using the NAM stock
                                    // list.
                                    pass1 = HeatExchangerSolver.GetStockPlateNumber(tmpPlateName, PlateNum1, stockList_NAM, bHighPressRef);
                                    if (pass1 > 0)
                                    {
                                        PlateNum1 = pass1;
                                        tmpRefcfg = (SinglePhaseHeatExchangerInputs)Inputs.ShallowCopy();
                                        tmpList.Add(tmpRefcfg);
                                        tmpRefcfg = (SinglePhaseHeatExchangerInputs)tmpList[tmpList.Count() - 1];
                                        tmpRefcfg.PlateType = tmpPlateName;
                                        tmpRefcfg.PlateCode = plateName;
                                        if (tmpRefcfg.PassNumber1 == 0)
                                        {
                                            tmpRefcfg.PassNumber1 = 1;
                                        }

                                        if (tmpRefcfg.PassNumber2 == 0)
                                        {
                                            tmpRefcfg.PassNumber2 = 1;
                                        }

                                        tmpRefcfg.PlateNumber = PlateNum1;
                                        tmpRefcfg.UnitConnectNumber = maxConnectNum;
                                        tmpRefcfg.ChannelType = ChannlType;
                                    }
                                    else
                                    {
                                        pass1 = 0;
                                        pass1 = HeatExchangerSolver.GetStockPlateNumber(tmpPlateName, pass1, stockList_NAM, bHighPressRef);
                                        if (pass1 > 0)
                                        {
                                            standPlateNum = PlateNum1 * maxConnectNum;
                                            do
                                            {
                                                maxConnectNum += 1;
                                                if (maxConnectNum > maxUnitConnect)
                                                {
                                                    break;
                                                }
                                                pass1 = HeatExchangerSolver.GetStockPlateNumber(tmpPlateName, standPlateNum / maxConnectNum, stockList_NAM, bHighPressRef);
                                            }
                                            while (pass1 <= 0);

                                            if (maxConnectNum <= maxUnitConnect)
                                            {
                                                tmpRefcfg = (SinglePhaseHeatExchangerInputs)Inputs.ShallowCopy();
                                                tmpList.Add(tmpRefcfg);
                                                tmpRefcfg = (SinglePhaseHeatExchangerInputs)tmpList[tmpList.Count() - 1];
                                                tmpRefcfg.PlateNumber = pass1;
                                                tmpRefcfg.PlateType = tmpPlateName;
                                                tmpRefcfg.PlateCode = plateName;
                                                if (tmpRefcfg.PassNumber1 == 0)
                                                {
                                                    tmpRefcfg.PassNumber1 = 1;
                                                }

                                                if (tmpRefcfg.PassNumber2 == 0)
                                                {
                                                    tmpRefcfg.PassNumber2 = 1;
                                                }

                                                tmpRefcfg.UnitConnectNumber = maxConnectNum;
                                                tmpRefcfg.ChannelType = ChannlType;
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    // Packages without a stock list keep the estimated per-unit
                                    // count.
                                    tmpRefcfg = (SinglePhaseHeatExchangerInputs)Inputs.ShallowCopy();
                                    tmpList.Add(tmpRefcfg);
                                    tmpRefcfg = (SinglePhaseHeatExchangerInputs)tmpList[tmpList.Count() - 1];
                                    tmpRefcfg.PlateType = tmpPlateName;
                                    tmpRefcfg.PlateCode = plateName;
                                    if (tmpRefcfg.PassNumber1 == 0)
                                    {
                                        tmpRefcfg.PassNumber1 = 1;
                                    }

                                    if (tmpRefcfg.PassNumber2 == 0)
                                    {
                                        tmpRefcfg.PassNumber2 = 1;
                                    }
                                    tmpRefcfg.PlateNumber = PlateNum1;
                                    tmpRefcfg.UnitConnectNumber = maxConnectNum;
                                    tmpRefcfg.ChannelType = ChannlType;
                                }
                            }
                        }
                    }

                    break;
            }
            #endregion

            #region 挖掘机模式
            // Set once enough results have been collected. It ends the scan over candidates.
            bool bSwitch = false;  // 备选数量已满
            // Target number of results, taken from maxResultNum.
            int PlateNumOut = maxResultNum;  // 最大备选个数
            int iCount = 0;  // 当前通道类型索引
            int PlateNum2;
            int maxNumber;
            int maxUnitNumber;
            // The lower bound on relative shortfall when scaling counts up. It keeps a single step
            // at or below total/0.95.
            double Toutvalue1 = -0.05;
            string regionName;
            // Each candidate is rated through its ShallowCopy, and the resizing below assigns
            // fields on that copy held in Inputs.
            for (int k = 0; k < tmpList.Count; k++)
            {
                Inputs = tmpList[k].ShallowCopy();
                // The channel types and per-unit ceiling are reloaded for the candidate's plate.
                // An unknown exchanger type gives a null channel list.
                switch (Inputs.HeatExchangerType)
                {
                    case PlateHeatExchangerType.BPHE:
                        tmpChannelType = rcListQuery.GetChannelType(Inputs.compType, Inputs.PlateType, false, PlateType_s);
                        maxPlateNum_pDrop = rcListQuery.getPlateInfoInt(Inputs.PlateType, PlateType_s, "MaxPlate");
                        break;
                    case PlateHeatExchangerType.MPHE:
                        tmpChannelType = rcListQuery.GetChannelType(Inputs.compType, Inputs.PlateType, false, PlateType_s);
                        maxPlateNum_pDrop = rcListQuery.getPlateInfoInt(Inputs.PlateType, PlateType_s, "MaxPlate");
                        break;
                    default:
                        tmpChannelType = null;
                        maxPlateNum_pDrop = 0;
                        break;
                }
                // Two-pass candidates are split into two plate counts before the first rating.
                getPlateNumberSepPass();
                // Default region for stock lookups. It becomes Europe below for the standard
                // package.
                regionName = "NAM";
                while (true)
                {
                    // The region is Europe for the standard package and NAM otherwise.
                    if (bGasketed)
                    {
                        regionName = "Europe";
                    }

                    // 根据板片更新样本库存信息
                    if (bGasketed || bNAMgasketed)
                    {
                        // The stock code and connection use the caller's AppType and ProfileType
                        // with the candidate's plate and current count. They are refreshed before
                        // every rating.
                        Inputs.DENTypeCode = rcListQuery.getStockLanvodexCode(regionName, tmpInputs.AppType.Substring(0, 1), Inputs.PlateType, bHighPressRef, Inputs.PlateNumber, tmpInputs.ProfileType);
                        Inputs.stockConn = rcListQuery.getStockConn(regionName, tmpInputs.AppType.Substring(0, 1), Inputs.PlateType, bHighPressRef, Inputs.PlateNumber, tmpInputs.ProfileType);
                    }

                    // A failed rating abandons this candidate and moves to the next one.
                    if (RatingCalc() == false)
                    {
                        break;
                    }
                    // The unit count and both side counts come from the rating, so the total
                    // includes any extra primary plate it added.
                    maxUnitNumber = OutputsList[0].UnitNumber;
                    PlateNum1 = OutputsList[0].PlateNumber;
                    PlateNum2 = OutputsList[0].PlateNumber2;
                    // Total plates across all parallel units. All the corrective estimates below
                    // scale this total.
                    maxNumber = (PlateNum1 + PlateNum2) * maxUnitNumber;
                    HexMarginOut = OutputsList[0].HeatExchangerMargin;
                    DPOut = OutputsList[0].PressureDropSide1;
                    DP2 = OutputsList[0].PressureDropSide2;
                    AvailableHeatTransferCoefficient = OutputsList[0].AvailableHeatTransferCoefficient;
                    HexFoulingOut = OutputsList[0].FoulingFactor;
                    // The rating falls short of the requested margin.
                    if (HexMarginOut - tmpHexMargin < 0)
                    {
                        // Scales the total up by the margin shortfall. Example: 100 plates and 3
                        // points short gives 100/0.97 → 104.
                        PlateNumEstimate = (int)(maxNumber / (1 + Math.Max((HexMarginOut - tmpHexMargin) * 0.01, Toutvalue1))) + 1;
                        bMarginOK = false;
                    }
                    else
                    {
                        PlateNumEstimate = 0;
                        bMarginOK = true;
                    }

                    // The remaining fouling capacity is below the design value.
                    if (HexFoulingOut - HexFouling < 0)
                    {
                        // The same scaling, using the fouling shortfall expressed as a fraction of
                        // 1/HTC4.
                        MaxNumberOfPlates_tmp = (int)(maxNumber / (1 + Math.Max((HexFoulingOut - HexFouling) * AvailableHeatTransferCoefficient, Toutvalue1))) + 1;
                        bFoulingOK = false;
                    }
                    else
                    {
                        MaxNumberOfPlates_tmp = 0;
                        bFoulingOK = true;
                    }

                    // A limit of 0 disables the pressure-drop check. The drop must be strictly
                    // below the limit.
                    if (presetDP1 == 0 || DPOut < presetDP1)
                    {
                        PlateNum1_pDrop = 0;
                        bDP1OK = true;
                    }
                    else if (PlateNum1 != PlateNum2)
                    {
                        // With unequal side plate counts, only one plate is added instead of
                        // scaling.
                        PlateNum1_pDrop = maxNumber + 1;
                        bDP1OK = false;
                    }
                    else
                    {
                        // The drop is treated as scaling with the square of plate count, so count
                        // scales with the square root. Example: 100 plates at twice the allowed
                        // drop gives 142.
                        PlateNum1_pDrop = (int)(maxNumber * Math.Sqrt(DPOut / presetDP1)) + 1;
                        bDP1OK = false;
                    }

                    if (presetDP2 == 0 || DP2 < presetDP2)
                    {
                        PlateNum2_pDrop = 0;
                        bDP2OK = true;
                    }
                    else if (PlateNum1 != PlateNum2)
                    {
                        PlateNum2_pDrop = maxNumber + 1;
                        bDP2OK = false;
                    }
                    else
                    {
                        PlateNum2_pDrop = (int)(maxNumber * Math.Sqrt(DP2 / presetDP2)) + 1;
                        bDP2OK = false;
                    }

                    // Equals −1 when the current channel type is not in the list.
                    iCount = tmpChannelType.IndexOf(Inputs.ChannelType);
                    // Only a fully passing rating is stored. Any failed check drives a resize
                    // further down.
                    if (bMarginOK && bFoulingOK && bDP1OK && bDP2OK)
                    {
                        if (OutputsList.Count() > 0)
                        {
                            // Every passing configuration is kept, including oversized ones,
                            // before the search tries smaller ones.
                            tmpOutputsList.Add(OutputsList[0]);
                        }

                        // Both margin and fouling exceed the target by more than 5 points, so the
                        // next channel type is tried with half the plates.
                        if (HexMarginOut - tmpHexMargin > DroopValue && (HexFoulingOut - HexFouling) * AvailableHeatTransferCoefficient * 100 > DroopValue)
                        {
                            // The search ends for this plate when there are no alternative channel
                            // types, or the caller fixed one.
                            if (tmpChannelType.Count == 1 || tmpChannelType.Count == 0 || tmpChannelType.IndexOf(tmpInputs.ChannelType) >= 0)//遍历通道类型已经完毕
                            {
                                // The search moves on to the next plate model until enough
                                // candidates have been collected.
                                if (tmpOutputsList.Count < PlateNumOut)
                                {
                                    break;// 降低型号寻找后继最佳匹配
                                }
                                else
                                {
                                    bSwitch = true;
                                    break;
                                }
                            }

                            // Moves to the next channel type and halves the total, with a floor of
                            // 6. Example: 80 becomes 40.
                            if (iCount < tmpChannelType.Count - 1)
                            {
                                Inputs.ChannelType = tmpChannelType[iCount + 1];
                                maxNumber = Math.Max(tmpPlateRequired, maxNumber / 2);
                                Inputs.PlateNumber = maxNumber;
                            }

                            if (tmpChannelType.Count > 1)  // 通道类型多于1种
                            {
                                if (iCount == tmpChannelType.Count - 1)//遍历通道类型已经完毕
                                {
                                    // Here the whole search stops only when more than maxResultNum
                                    // results are held. With exactly that many it moves on to the
                                    // next candidate.
                                    if (tmpOutputsList.Count > PlateNumOut)
                                    {
                                        bSwitch = true;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Passing without enough surplus ends work on this candidate. More
                            // than maxResultNum results also stops the whole search.
                            if (tmpOutputsList.Count > PlateNumOut)
                            {
                                bSwitch = true;
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }

                    }


                    // The next total is the largest of the four corrective estimates. Checks that
                    // already pass contribute 0.
                    maxNumber = Math.Max(Math.Max(PlateNumEstimate, MaxNumberOfPlates_tmp), Math.Max(PlateNum1_pDrop, PlateNum2_pDrop));
                    // The new total is more than one unit can hold.
                    if (maxNumber > maxPlateNum_pDrop)
                    {
                        // The channel type changes only if the thermal estimates fit one unit, the
                        // caller fixed no channel type, and another type remains.
                        if (Math.Max(PlateNumEstimate, MaxNumberOfPlates_tmp) < maxPlateNum_pDrop && tmpChannelType.IndexOf(tmpInputs.ChannelType) < 0 && iCount < tmpChannelType.Count - 1)  // 换下一个通道类型
                        {
                            Inputs.ChannelType = tmpChannelType[iCount + 1];
                            Inputs.PlateNumber = Math.Max(tmpPlateRequired, maxNumber / 2);
                        }
                        else  // 加并联
                        {
                            // Ceiling division of the total by the per-unit maximum.
                            maxUnitNumber = maxNumber / maxPlateNum_pDrop + ((maxNumber % maxPlateNum_pDrop) > 0 ? 1 : 0);
                            // A plate needing more than the allowed parallel units is given up,
                            // without adding a result.
                            if (maxUnitNumber > maxUnitConnect)  // 板片超出最大范围
                            {
                                break;
                            }

                            Inputs.UnitConnectNumber = maxUnitNumber;
                            // Per-unit count, rounded up. Example: 250 over 3 units gives 84.
                            Inputs.PlateNumber = maxNumber / maxUnitNumber + ((maxNumber % maxUnitNumber) > 0 ? 1 : 0);
                        }
                    }
                    else
                    {
                        // The total is redistributed over the current unit count, with integer
                        // truncation.
                        Inputs.PlateNumber = maxNumber / Inputs.UnitConnectNumber;
                    }

                    // 标准包检查库存板片数量
                    if (bGasketed && Inputs.HeatExchangerType == PlateHeatExchangerType.MPHE)
                    {
                        // The stock list replaces the resized count when it has a match.
                        pass1 = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, Inputs.PlateNumber, stockList_Europe, bHighPressRef);
                        if (pass1 > 0)
                        {
                            Inputs.PlateNumber = pass1;
                        }
                        else
                        {
                            // When the count is not stocked, the same total is spread over more
                            // units, as in the candidate stage.
                            pass2 = Inputs.PlateNumber * Inputs.UnitConnectNumber;
                            do
                            {
                                // Adds units until a stocked split of the same total is found or
                                // the unit limit is passed.
                                Inputs.UnitConnectNumber += 1;
                                if (Inputs.UnitConnectNumber > maxUnitConnect)
                                {
                                    break;
                                }

                                pass1 = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, pass2 / Inputs.UnitConnectNumber, stockList_Europe, bHighPressRef);
                            }
                            while (pass1 <= 0);

                            if (Inputs.UnitConnectNumber <= maxUnitConnect)
                            {
                                Inputs.PlateNumber = pass1;
                            }
                        }
                    }
                    // Same check against the NAM stock list.
                    if (bNAMgasketed && Inputs.HeatExchangerType == PlateHeatExchangerType.MPHE)
                    {
                        pass1 = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, Inputs.PlateNumber, stockList_NAM, bHighPressRef);
                        if (pass1 > 0)
                        {
                            Inputs.PlateNumber = pass1;
                        }
                        else
                        {
                            pass2 = Inputs.PlateNumber * Inputs.UnitConnectNumber;
                            do
                            {
                                Inputs.UnitConnectNumber += 1;
                                if (Inputs.UnitConnectNumber > maxUnitConnect)
                                {
                                    break;
                                }

                                pass1 = HeatExchangerSolver.GetStockPlateNumber(Inputs.PlateType, pass2 / Inputs.UnitConnectNumber, stockList_NAM, bHighPressRef);
                            }
                            while (pass1 <= 0);

                            if (Inputs.UnitConnectNumber <= maxUnitConnect)
                            {
                                Inputs.PlateNumber = pass1;
                            }
                        }
                    }
                    // Re-splits the new total for two-pass sides before the next rating.
                    getPlateNumberSepPass();
                }

                // Stops scanning candidates once enough results are held.
                if (bSwitch)
                {
                    break;
                }
            }
            #endregion

            // tmpOutputsList holds the result objects themselves, and each rating adds a new
            // object. Clearing the list here therefore does not affect them.
            OutputsList.Clear();
            bool flag_result = true;
            // Restores the caller's inputs before the results are priced and sorted.
            Inputs = tmpInputs;  // 值回溯
            if (tmpOutputsList.Count > 0)
            {
                OutputsList.AddRange(tmpOutputsList);

                // 对备选列表报价
                if (Inputs.HeatExchangerType == PlateHeatExchangerType.BPHE || Inputs.HeatExchangerType == PlateHeatExchangerType.MPHE)
                {
                    // Prices are only normalised when there are at least two candidates. A single
                    // candidate keeps a TotalCost of 0.
                    if (tmpOutputsList.Count > 1)
                    {
                        // Reused for every candidate. rcPriceCalc writes both prices each time.
                        double tmpRC = 0.0, tmpRC2 = 0.0;
                        for (var i = 0; i < tmpOutputsList.Count; i++)
                        {
                            string sTemp = "";
                            // Brazed plates are recognised by "B3" in the name for the price
                            // lookup.
                            if (tmpOutputsList[i].PlateType.Contains("B3"))
                            {
                                PlateType_s = "BPHE";
                            }
                            else
                            {
                                PlateType_s = "MPHE";
                            }

                            sTemp = rcListQuery.getPlateInfoString(tmpOutputsList[i].PlateType, PlateType_s, "QuotationName");
                            len = sTemp.Length;
                            // The price is looked up for the per-unit primary plate count.
                            PlateNum1 = OutputsList[i].PlateNumber;
                            HeatExchangerSolver.rcPriceCalc(sTemp, ref PlateNum1, ref tmpRC, ref tmpRC2, len);
                            // The high-pressure refrigerants use the second price returned by
                            // rcPriceCalc. Cost is multiplied by the unit count.
                            if (OutputsList[i].Side1FluidName.Contains("R410A") || OutputsList[i].Side1FluidName.Contains("R32") || OutputsList[i].Side2FluidName.Contains("R410A") || OutputsList[i].Side2FluidName.Contains("R32"))
                            {
                                OutputsList[i].TotalCost = tmpRC2 * OutputsList[i].UnitNumber;
                            }
                            else
                            {
                                OutputsList[i].TotalCost = tmpRC * OutputsList[i].UnitNumber;
                            }
                        }

                        // Finds the lowest total cost, used as the base for the relative figures.
                        double sortNumber = OutputsList[0].TotalCost;
                        for (var i = 1; i < tmpOutputsList.Count; i++)
                        {
                            if (sortNumber > OutputsList[i].TotalCost)
                            {
                                sortNumber = OutputsList[i].TotalCost;
                            }

                        }
                        for (var i = 0; i < tmpOutputsList.Count; i++)
                        {

                            // Costs are relative: the cheapest candidate becomes 100. Example:
                            // 1200 against a cheapest of 1000 gives 120.
                            OutputsList[i].TotalCost = OutputsList[i].TotalCost / sortNumber * 100;
                        }
                    }
                }

                // 按富余度升序排序
                IComparer<SinglePhaseHeatExchangerResults> HeatExchangerResultsSort = new MarginAscendSingleClass();
                // The final order is by margin, not by cost.
                OutputsList.Sort(HeatExchangerResultsSort);
            }
            else  // 无解提示：板类型需更改或加大板片尺寸
            {
                // Written when no candidate passed every check.
                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
                flag_result = false;
            }

            // Inputs was already restored above. This line keeps it restored on both branches.
            Inputs = tmpInputs;
            return flag_result;
        }

        /// <summary>
        /// For a two-pass side, the total is made even and split equally. Example: 15 becomes 16,
        /// giving 8 and 8. Single-pass inputs are left untouched.
        /// </summary>
        private void getPlateNumberSepPass()
        {
            // Runs when either side is two-pass. PlateNumber2 is overwritten from PlateNumber, so
            // any earlier value is replaced.
            if (Inputs.PassNumber1 == 2 || Inputs.PassNumber2 == 2)  // 板片为偶数
            {
                // Odd totals are rounded up to the next even number before the split.
                Inputs.PlateNumber = (Inputs.PlateNumber % 2) > 0 ? (Inputs.PlateNumber + 1) : Inputs.PlateNumber;
                int tmpPlateNumber = Inputs.PlateNumber;
                Inputs.PlateNumber = Inputs.PlateNumber / 2;
                Inputs.PlateNumber2 = tmpPlateNumber - Inputs.PlateNumber;
            }
        }
    }
}
