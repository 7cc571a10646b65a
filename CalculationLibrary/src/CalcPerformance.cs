/*
 * Rates a single-phase plate heat exchanger case, either as one unit or as two units joined by
 * shared streams, and keeps the results for the GUI. PerformanceCalc chooses the path from
 * Inputs.DENCalcModeNum. PerformancePreCalc bisects on an unknown outlet temperature or heat load,
 * calling the shared RatingCalcF2F rater at each step until the rated margin, less the required
 * margin and the fouling term, is near zero. Performance2ACCalc builds two input copies and rates
 * them in turn through PerformancePreCalc, mixing outlet streams with side flows by cp-weighted
 * averages until the temperature linking the two units settles. Results land in OutputsList and
 * OutputsList1, which PerformanceCalcToGUI then merges or refreshes through the same rater.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalculationLibrary;
using System.Windows.Forms;

namespace CalculationLibrary {
    /// <summary>
    /// Holds one input set, two result lists and one rater instance. The constructor fills all of
    /// them, so none of them is null before the first calculation.
    /// </summary>
    public class CalcPerformance{   //CalcFluid性能算法类。

        private SinglePhaseHeatExchangerInputs _Inputs; 
        /// <summary>
        /// Inputs 获取或设置 单相板片式换热器的输入库对应的性能计算输入库
        /// </summary>
        public SinglePhaseHeatExchangerInputs Inputs {
            get { return _Inputs; }
            set { _Inputs = value; }
        }

        /// <summary>
        /// Holds the first exchanger's results after Performance2ACCalc. After PerformanceCalcToGUI
        /// it holds the merged or updated list. Index 0 with an empty PlateType marks a failed
        /// case.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> _OutputsList;
        /// <summary>
        /// OutputsList 获取或设置 单相板片式换热器的结果结果集1（对应板束)
        /// </summary>
        public List<SinglePhaseHeatExchangerResults> OutputsList {
            get { return _OutputsList; }
            set { _OutputsList = value; }
        }

        /// <summary>
        /// Holds the second exchanger's results in the two-unit path. It is replaced by a one-item
        /// default list after the AC1hex merge, and by an empty list after the non-GUI merge.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> _OutputsList1;
        /// <summary>
        /// OutputsList1 获取或设置 单相板片式换热器的结果结果集2（对应板束2)
        /// </summary>
        public List<SinglePhaseHeatExchangerResults> OutputsList1 {
            get { return _OutputsList1; }
            set { _OutputsList1 = value; }
        }

        /// <summary>
        /// 类CalcPerformance 初始化 使用 _Inputs 初始化类 <see cref="CalcPerformance"/>
        /// </summary>
        public CalcPerformance() {
            _Inputs = new SinglePhaseHeatExchangerInputs();
            _OutputsList = new List<SinglePhaseHeatExchangerResults>();
            _OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
            TMRatingCalcF2F = new RatingCalcF2F();
        }

        /// <summary>
        /// Shared rater. After each RatingCalcFld2Fld call, PerformancePreCalc reads its
        /// OutputsList by reference rather than copying it. The merge and update helpers are also
        /// reached through this one instance.
        /// </summary>
        public RatingCalcF2F TMRatingCalcF2F; 

        /// <summary>
        /// PerformanceCalcToGUI 计算单相换热器性能计算的结果 
        /// </summary>
        /// <returns>成功:true; 失败:false. </returns>
        public bool PerformanceCalcToGUI() {
            bool isSuccessful = PerformanceCalc(true);
            if (isSuccessful && OutputsList.Count > 0 && OutputsList[0].PlateType != "") {
                // The two-unit mode either merges the pair into one result list or adds them up.
                // Pre-calc mode only refreshes the single list.
                if (this.Inputs.DENCalcModeNum != DENCalcMode.DENPreCalc) {
                    // With AC1hex the pair is merged into one list. The margin handed over is 0
                    // when ACseparatedMargin is set, and the overall HeatExchangerMargin
                    // otherwise.
                    if (this.Inputs.AC1hex) {
                        //传过去判余的裕度
                        double marginPost=this.Inputs.ACseparatedMargin?0:this.Inputs.HeatExchangerMargin;
                        OutputsList = TMRatingCalcF2F.Merge2ACResults(OutputsList[0], OutputsList1[0],true,  false, marginPost,false);//此处当OutputsList1为空是会出错!
                        OutputsList = TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(OutputsList, this.Inputs);
                        // Rows whose TotalCost came out as NaN after the update are dropped from
                        // the merged list.
                        OutputsList = OutputsList.Where(a => !double.IsNaN(a.TotalCost)).ToList();
                        // After a merge OutputsList1 holds one default result rather than being
                        // empty.
                        OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                        OutputsList1.Add(new SinglePhaseHeatExchangerResults());
                    }
                    else {
                        // Without AC1hex the two results are combined by Additional2Hex1Results.
                        // Both lists are then refreshed separately, so OutputsList1 still
                        // describes the second unit alone.
                        this.OutputsList = TMRatingCalcF2F.Additional2Hex1Results(this.OutputsList[0], this.OutputsList1[0]);
                        //UpdataRatingPerformanceResultsItems计算更新传热系数、设计压降;以及焊接、overall价格
                        this.OutputsList = TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(this.OutputsList, this.Inputs);
                        this.OutputsList1 = TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(this.OutputsList1, this.Inputs);
                    }

                }
                else {
                    // The pre-calc path has only one exchanger, so only OutputsList gets the heat
                    // transfer coefficient, pressure drop and price update.
                    this.OutputsList = TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(this.OutputsList, this.Inputs);
                }
            }
            // The flag is PerformanceCalc's own. Nothing in the post-processing can turn a success
            // into a failure.
            return isSuccessful;
       }

        /// <summary>
        /// PerformanceCalc 进行性能计算的主算法函数,CS或B端计算
        /// </summary>
        /// <param name="directtFromGUI">false时涉及套安装或者没有余量的计算</param>
        /// <returns>成功:true; 失败:false. </returns>
        public bool PerformanceCalc(bool directtFromGUI) {
            bool isSuccessful = true;
            if (this.Inputs.DENCalcModeNum==DENCalcMode.DENPreCalc ) {
                // Inputs itself is passed, not a copy, so the trial outlet temperatures or load
                // written during bisection stay in Inputs afterwards.
                OutputsList = PerformancePreCalc( Inputs, directtFromGUI);
                //计算模式设定为默认
                if (OutputsList != null && OutputsList.Count > 0 && OutputsList[0] != null && OutputsList[0].PlateType!="") OutputsList[0].DENCalcModeNum = DENCalcMode.DENPreCalc;
            }
            else {
                // Performance2ACCalc fills OutputsList and OutputsList1 itself; only the flag
                // comes back here.
                isSuccessful = Performance2ACCalc(Inputs, directtFromGUI);
                if (isSuccessful) {
                    if (OutputsList != null && OutputsList.Count > 0 && OutputsList[0] != null && OutputsList[0].PlateType!="") OutputsList[0].DENCalcModeNum = DENCalcMode.DENNew2AC;
                }
                else {
                    // Every false return from Performance2ACCalc ends here with this one message.
                    // That includes returns for an empty plate type or an infeasible temperature
                    // guess, not only for running out of iterations.
                    OutputsList.Clear();
                    OutputsList.Add(new SinglePhaseHeatExchangerResults());
		            OutputsList[0].Message="Exceeding max numbers of iteration.";
                }

            }
            return isSuccessful;
        }

        /// <summary>
        /// PerformancePreCalc 进行性能计算的主算法函数
        /// </summary>
        /// <param name="input0">输入的_Inputs函数</param>
        /// <param name="directtFromGUI">false时涉及套安装或者没有余量的计算</param>
        /// <returns>结果集</returns>
        public List<SinglePhaseHeatExchangerResults> PerformancePreCalc(SinglePhaseHeatExchangerInputs input0, bool directtFromGUI) {
            List<SinglePhaseHeatExchangerResults> outputs = new List<SinglePhaseHeatExchangerResults>();     //存放性能计算最终的结果
            //离散变量
            double Conc1 = input0.Side1FluidConc;
            double Conc2 = input0.Side2FluidConc;
            double Press1 = input0.Side1FluidPress;
            double Press2 = input0.Side2FluidPress;
            double T1 = input0.InletTemp1;
            double T2 = input0.InletTemp2;
            //连续变量
            double TT1 = 0.0;
            double TT2 = 0.0;
            double cp1 = 0.0;
            double cp2 = 0.0;
            double cp1Pre = 0.0;
            double cp2Pre = 0.0;
            // tolerance bounds the cp fixed-point loops below. delta is the separate band used on
            // ACMarginCalc.
            double tolerance = 0.001;
            // ACMargin keeps the last two ACMarginCalc values: [0] is the older and [1] the newer.
            // The stall test compares each new value with [0], the value from two steps back.
            double[] ACMargin = new double[2];
            ACMargin[0] = 0;
            ACMargin[1] = 0;

            // The side whose inlet is hotter decides which bracket end starts at an inlet and
            // which way the load is signed.
            bool T1GT2 = input0.InletTemp1 > input0.InletTemp2;
            // T1_L and T1_U are just the two bracket ends. T1_L may be the larger one, because
            // only their midpoint is ever used.
            double T1_L = 0.0, T1_U = 0.0, delta = 0.0001, ACMarginCalc = 0.0;
            int iCount = 0;
            string name1 = input0.Side1FluidName;
            string name2 = input0.Side2FluidName;
            int n1 = name1.Length;
            int n2 = name2.Length;
            // For a refrigerant side with zero pressure, 0.95 times the critical pressure reported
            // by PropertiesRef is used for every property call.
            if (input0.IsSide1Ref == true && Press1 == 0) Press1 = 0.95 * PropertiesRef.CriticalPressure(name1, n1);
            if (input0.IsSide2Ref == true && Press2 == 0) Press2 = 0.95 * PropertiesRef.CriticalPressure(name2, n2);

            double h1 = 0, h2 = 0, Ttemp1 = 0;
            // For refrigerants cp is a forward difference, (h(T+dx) - h(T)) / dx. Here h1 briefly
            // holds the temperature T+dx, not an enthalpy.
            double dx = 0.1, dh1 = 0.0, dh2 = 0.0;
            switch (input0.PerformanceMode) {
                // Sets the bracket for OutletTemp1. With co-current flow it spans side 1's inlet
                // and side 2's outlet. In counter-current flow, one end is side 1's inlet and the
                // other depends on the pass numbers. If the passes differ and PassNumber1 is
                // neither 1 nor 2, that end stays 0.
                case 0:
                    if (input0.CoCurrent) //CoCurrent
                    {
                        if (T1GT2) //SideOne is hotter
                        {
                            T1_L = input0.InletTemp1;
                            T1_U = input0.OutletTemp2;
                        }
                        else {
                            T1_L = input0.OutletTemp2;
                            T1_U = input0.InletTemp1;
                        }
                    }
                    else if (T1GT2) //SideOne is hotter
                    {
                        T1_L = input0.InletTemp1;
                        if (input0.PassNumber1 == input0.PassNumber2) {
                            T1_U = input0.InletTemp2;
                        }
                        else if (input0.PassNumber1 == 1) //CounterCurrent
                        {
                            // One pass on side 1 against more passes on side 2 caps the outlet at
                            // the mean of side 2's temperatures. For example, 20 and 50 give 35.
                            T1_U = 0.5 * (input0.InletTemp2 + input0.OutletTemp2);
                        }
                        else if (input0.PassNumber1 == 2) //ParallelCounterCurrent
                        {
                            // For example, in1 = 80, in2 = 20 and out2 = 60 give 2*60 - 80 = 40.
                            // That exceeds 20, so the bound is 40.
                            T1_U = Math.Max(input0.InletTemp2, 2 * input0.OutletTemp2 - input0.InletTemp1);
                        }
                    }
                    else //SideTwo is hotter
                    {
                        T1_U = input0.InletTemp1;
                        if (input0.PassNumber1 == input0.PassNumber2) {
                            T1_L = input0.InletTemp2;
                        }
                        else if (input0.PassNumber1 == 1) //CounterCurrent
                        {
                            T1_L = 0.5 * (input0.InletTemp2 + input0.OutletTemp2);
                        }
                        else if (input0.PassNumber1 == 2) {
                            T1_L = Math.Min(input0.InletTemp2, 2 * input0.OutletTemp2 - input0.InletTemp1);
                        }
                    }
                    break;

                // Mirror of case 0 for OutletTemp2, with the roles of side 1 and side 2 swapped in
                // every bound.
                case 1: //OutTemp2
                    if (input0.CoCurrent) //CoCurrent
                    { if (T1GT2) //SideOne is hotter
                        {
                            T1_L = input0.OutletTemp1;
                            T1_U = input0.InletTemp2;
                        }
                        else {
                            T1_L = input0.InletTemp2;
                            T1_U = input0.OutletTemp1;
                        }
                    }
                    else if (T1GT2) //SideOne is hotter
                    {
                        T1_U = input0.InletTemp2;
                        if (input0.PassNumber1 == input0.PassNumber2) {
                            T1_L = input0.InletTemp1;
                        }
                        else if (input0.PassNumber1 == 1) //CounterCurrent
                        {
                            T1_L = 0.5 * (input0.InletTemp1 + input0.OutletTemp1);
                        }
                        else if (input0.PassNumber1 == 2) //ParallelCounterCurrent
                        {
                            T1_L = Math.Min(input0.InletTemp1, 2 * input0.OutletTemp1 - input0.InletTemp2);
                        }
                    }
                    else {
                        T1_L = input0.InletTemp2;
                        if (input0.PassNumber1 == input0.PassNumber2) {
                            T1_U = input0.InletTemp1;
                        }
                        else if (input0.PassNumber1 == 1) //CounterCurrent
                        {
                            T1_U = 0.5 * (input0.InletTemp1 + input0.OutletTemp1);
                        }
                        else if (input0.PassNumber1 == 2) //ParallelCounterCurrent
                        {
                            T1_U = Math.Max(input0.InletTemp1, 2 * input0.OutletTemp1 - input0.InletTemp2);
                        }
                    }
                    break;
                // Brackets the load between 0 and Cmin times the inlet temperature difference. For
                // example, m1*cp1 = 8.36 and m2*cp2 = 11.7 with inlets 80 and 20 give 8.36*60 =
                // 501.6, so the first trial load is 250.8.
                case 2: //Load1:SideOneMassFlow and SideTwoMassFlow;
                    if (input0.IsSide1Ref == true) {
                        Ttemp1 = T1;
                        h1 = Ttemp1 + dx;
                        dh1 = PropertiesRef.EnthalpyTP(name1, ref Ttemp1, ref Press1, n1);
                        dh2 = PropertiesRef.EnthalpyTP(name1, ref h1, ref Press1, n1);
                        cp1 = (dh2 - dh1) / dx;
                    }
                    else {
                        cp1 = PropertiesBrine.SpecificHeat(input0.Side1FluidName, ref Conc1, ref Press1, ref T1, input0.Side1FluidName.Length);
                    }
                    if (input0.IsSide2Ref == true) {
                        Ttemp1 = T2;
                        h1 = Ttemp1 + dx;
                        dh1 = PropertiesRef.EnthalpyTP(name2, ref Ttemp1, ref Press2, n2);
                        dh2 = PropertiesRef.EnthalpyTP(name2, ref h1, ref Press2, n2);
                        cp2 = (dh2 - dh1) / dx;
                    }
                    else {
                        cp2 = PropertiesBrine.SpecificHeat(input0.Side2FluidName, ref Conc2, ref Press2, ref T2, input0.Side2FluidName.Length);
                    }
                    T1_L = Math.Min(input0.Side1MassFlow * cp1, input0.Side2MassFlow * cp2) * Math.Abs(T1 - T2);
                    T1_U = 0;
                    break;
                // Only side 1's flow is known here, so the upper load uses side 1's capacity
                // against side 2's outlet (co-current) or side 2's inlet (counter-current).
                case 3://Load2:SideOneMassFlow & OutletTemp
                    double Tout = 0;
                    if (input0.CoCurrent) {
                        Tout = input0.OutletTemp2;
                    }
                    else {
                        Tout = T2;
                    }
                    if (input0.IsSide1Ref == true) {
                        Ttemp1 = T1;
                        h1 = Ttemp1 + dx;
                        dh1 = PropertiesRef.EnthalpyTP(name1, ref Ttemp1, ref Press1, n1);
                        dh2 = PropertiesRef.EnthalpyTP(name1, ref h1, ref Press1, n1);
                        cp1 = (dh2 - dh1) / dx;
                    }
                    else {
                        cp1 = PropertiesBrine.SpecificHeat(input0.Side1FluidName, ref Conc1, ref Press1, ref T1, input0.Side1FluidName.Length);
                    }
                    T1_L = input0.Side1MassFlow * cp1 * Math.Abs((T1 - Tout));
                    T1_U = 0;
                    break;
            }
            double Tave = 0;
            // Each pass sets one trial value, rates it, and narrows the bracket. Outputs from the
            // last rated pass are kept if a guard below breaks out before rating.
            do {
                bool loopbool = true;
                // Bisection midpoint. Its meaning depends on the mode: a temperature in modes 0
                // and 1, a load in modes 2 and 3.
                double HL = 0.5 * (T1_L + T1_U);
                switch (input0.PerformanceMode) {
                    case 0:
                        // If the midpoint matches the current value to two decimals, the bracket
                        // has collapsed at display precision. loopbool then switches from the
                        // crossing check to the margin-sign exit below.
                        if (HL.ToString("F2") == input0.OutletTemp1.ToString("F2")) //OutTemp1!=OutTemp1New
                        {
                            loopbool = false;
                        }
                        input0.OutletTemp1 = HL;
                        break;
                    case 1: //OutTemp2
                        if (HL.ToString("F2") == input0.OutletTemp2.ToString("F2")) //OutTemp2!=OutTemp2New
                        {
                            loopbool = false;
                        }
                        input0.OutletTemp2 = HL;
                        break;
                    // From a trial load, both outlets follow by energy balance. The hotter inlet
                    // side loses and the other side gains. A refrigerant side shifts its enthalpy
                    // by Q/m and reads back the temperature. A brine side iterates cp at the mean
                    // temperature until it changes by no more than tolerance.
                    case 2: //Load1: input0.OutletTemp1 == 0 || input0.OutletTemp2 == 0时候会用到
                        if (HL.ToString("F2") == input0.HeatExchangerLoad.ToString("F2")) //HeatLoad!=HeatLoadNew
                        {
                            loopbool = false;
                        }
                        input0.HeatExchangerLoad = HL;
                        if (input0.IsSide1Ref == true) {
                            h1 = PropertiesRef.EnthalpyTP(name1, ref T1, ref Press1, n1);
                            if (input0.InletTemp1 > input0.InletTemp2) {
                                h2 = h1 - input0.HeatExchangerLoad / input0.Side1MassFlow;
                            }
                            else {
                                h2 = h1 + input0.HeatExchangerLoad / input0.Side1MassFlow;
                            }
                            TT1 = PropertiesRef.TemperaturePH(name1, ref Press1, ref h2, n1);
                        }
                        else {
                            do {
                                if (input0.InletTemp1 > input0.InletTemp2) {
                                    // For example, T1 = 80, Q = 100, m1 = 1 and cp1 = 4 give TT1 =
                                    // 55. cp1 is then re-read at 67.5 and the step repeats.
                                    TT1 = T1 - input0.HeatExchangerLoad / (input0.Side1MassFlow * cp1);
                                }
                                else {
                                    TT1 = T1 + input0.HeatExchangerLoad / (input0.Side1MassFlow * cp1);
                                }
                                Tave = 0.5 * (T1 + TT1);
                                cp1Pre = cp1;
                                cp1 = PropertiesBrine.SpecificHeat(input0.Side1FluidName, ref Conc1, ref Press1, ref Tave, input0.Side1FluidName.Length);
                            } while (Math.Abs(cp1 - cp1Pre) > tolerance);
                        }
                        if (input0.IsSide2Ref == true) {
                            h1 = PropertiesRef.EnthalpyTP(name2, ref T2, ref Press2, n2);
                            if (input0.InletTemp1 > input0.InletTemp2) {
                                h2 = h1 + input0.HeatExchangerLoad / input0.Side2MassFlow;
                            }
                            else {
                                h2 = h1 - input0.HeatExchangerLoad / input0.Side2MassFlow;
                            }
                            TT2 = PropertiesRef.TemperaturePH(name2, ref Press2, ref h2, n2);
                        }
                        else {
                            do {
                                if (input0.InletTemp1 > input0.InletTemp2) {
                                    TT2 = T2 + input0.HeatExchangerLoad / (input0.Side2MassFlow * cp2);
                                }
                                else {
                                    TT2 = T2 - input0.HeatExchangerLoad / (input0.Side2MassFlow * cp2);
                                }
                                Tave = 0.5 * (T2 + TT2);
                                cp2Pre = cp2;
                                cp2 = PropertiesBrine.SpecificHeat(input0.Side2FluidName, ref Conc2, ref Press2, ref Tave, input0.Side2FluidName.Length);
                            } while (Math.Abs(cp2 - cp2Pre) > tolerance);
                        }
                        input0.OutletTemp1 = TT1;
                        input0.OutletTemp2 = TT2;
                        break;
                    // As case 2, but only side 1's outlet is derived. Side 2's outlet is left for
                    // the rater.
                    case 3: //Load2: input0.OutletTemp1 == 0
                        if (HL.ToString("F2") == input0.HeatExchangerLoad.ToString("F2")) //HeatLoad!=HeatLoadNew
                        {
                            loopbool = false;
                        }
                        input0.HeatExchangerLoad = HL;
                        if (input0.IsSide1Ref == true) {
                            h1 = PropertiesRef.EnthalpyTP(name1, ref T1, ref Press1, n1);
                            if (input0.InletTemp1 > input0.InletTemp2) {
                                h2 = h1 - input0.HeatExchangerLoad / input0.Side1MassFlow;
                            }
                            else {
                                h2 = h1 + input0.HeatExchangerLoad / input0.Side1MassFlow;
                            }
                            TT1 = PropertiesRef.TemperaturePH(name1, ref Press1, ref h2, n1);
                        }
                        else {
                            do {
                                if (input0.InletTemp1 > input0.InletTemp2) {
                                    TT1 = T1 - input0.HeatExchangerLoad / (input0.Side1MassFlow * cp1);
                                }
                                else {
                                    TT1 = T1 + input0.HeatExchangerLoad / (input0.Side1MassFlow * cp1);
                                }

                                Tave = 0.5 * (T1 + TT1);
                                cp1Pre = cp1;
                                cp1 = PropertiesBrine.SpecificHeat(input0.Side1FluidName, ref Conc1, ref Press1, ref Tave, input0.Side1FluidName.Length);
                            } while (Math.Abs(cp1 - cp1Pre) > tolerance);
                        }
                        input0.OutletTemp1 = TT1;
                        break;
                }
                if (loopbool) {
                    // A trial that pushes side 1's outlet past side 2's inlet (counter-current) or
                    // outlet (co-current) stops the search before rating. For example, inlets 80
                    // and 20 with a trial outlet of 15 break here. outputs then keeps the previous
                    // pass, or stays empty on the first pass.
                    if (((input0.InletTemp1 > input0.InletTemp2) && (input0.OutletTemp1 < input0.InletTemp2 && input0.CoCurrent == false || input0.OutletTemp1 < input0.OutletTemp2 && input0.CoCurrent == true)) || ((input0.InletTemp1 < input0.InletTemp2) && (input0.OutletTemp1 > input0.InletTemp2 && input0.CoCurrent == false || input0.OutletTemp1 > input0.OutletTemp2 && input0.CoCurrent == true)))
                        break;
                }
                else {
                    // In the collapsed-bracket case, the search stops only once the last margin is
                    // positive. Otherwise it rates once more.
                    if (ACMarginCalc > 0) break;
                }//在进行迭代时，外层方法跳过这些结果的设定
                // The list is cleared before the new rating replaces it.
                outputs.Clear();
                // A rating failure returns the rater's one placeholder result, with an empty
                // PlateType and its message, so callers that index [0] on the result still find one.
                if (!TMRatingCalcF2F.RatingCalcFld2Fld(input0)) return TMRatingCalcF2F.OutputsList;
                outputs = TMRatingCalcF2F.OutputsList;
                // ACMarginCalc is a fraction. For example, a rated margin of 12%, a required 10%,
                // fouling 0.00002 and U 3000 give 0.12 - 0.10 - 0.06 = -0.04. Without
                // isRealOutletCalc the required margin is not subtracted.
                if (input0.isRealOutletCalc) {
                    ACMarginCalc = outputs[0].HeatExchangerMargin * 0.01
                            - input0.HeatExchangerMargin * 0.01
                            - input0.HeatExchangerFouling * outputs[0].AvailableHeatTransferCoefficient;
                }
                else {
                    ACMarginCalc = outputs[0].HeatExchangerMargin * 0.01
                                  - input0.HeatExchangerFouling * outputs[0].AvailableHeatTransferCoefficient;
                }
                iCount++;
                // Detects a two-step cycle. For example, values 0.004, -0.003, 0.00405 stop here,
                // and the reported margin becomes (0.004 + -0.003) / 2 * 100 = 0.05.
                if (Math.Abs(ACMarginCalc - ACMargin[0]) < delta) {
                    // oo refers to outputs[0] itself, so the averaged margin is written into the
                    // returned result.
                    SinglePhaseHeatExchangerResults oo = new SinglePhaseHeatExchangerResults();
                    if (outputs.Count > 0 && outputs[0].PlateType != "") {
                        oo = outputs[0];
                        oo.HeatExchangerMargin = (ACMargin[0] + ACMargin[1]) / 2.0 * 100;
                    }
                    break;
                }
                // Shifts the history so that [0] holds the previous value and [1] the one just
                // computed.
                ACMargin[0] = ACMargin[1];
                ACMargin[1] = ACMarginCalc;
                // Positive margin means spare capacity. In modes 0 and 1 the bracket end on the
                // inlet side moves to the current outlet, so the next trial transfers more heat.
                // Negative margin moves the other end. Within ±delta nothing moves.
                switch (input0.PerformanceMode) {
                    case 0:
                        if (ACMarginCalc > delta) {
                            if (input0.InletTemp1 > input0.InletTemp2) {
                                T1_L = input0.OutletTemp1;
                            }
                            else {
                                T1_U = input0.OutletTemp1;
                            }
                        }
                        else if (ACMarginCalc < (-delta)) {
                            if (input0.InletTemp1 > input0.InletTemp2) {
                                T1_U = input0.OutletTemp1;
                            }
                            else {
                                T1_L = input0.OutletTemp1;
                            }
                        }
                        break;
                    case 1:
                        if (ACMarginCalc > delta) {
                            if (input0.InletTemp1 > input0.InletTemp2) {
                                T1_U = input0.OutletTemp2;
                            }
                            else {
                                T1_L = input0.OutletTemp2;
                            }
                        }
                        else if (ACMarginCalc < (-delta)) {
                            if (input0.InletTemp1 > input0.InletTemp2) {
                                T1_L = input0.OutletTemp2;
                            }
                            else {
                                T1_U = input0.OutletTemp2;
                            }
                        }
                        break;
                    // For loads, the end that started at 0 takes the rated load when the margin is
                    // positive, and the end that started at the maximum takes it when the margin
                    // is negative. The rated load is used, not HL.
                    case 2:
                    case 3:
                        if (ACMarginCalc > delta) {
                            T1_U = outputs[0].HeatExchangerLoad;
                        }
                        else if (ACMarginCalc < (-delta)) {
                            T1_L = outputs[0].HeatExchangerLoad;
                        }
                        break;
                }
            } while ((Math.Abs(ACMarginCalc) > delta && iCount < 30));//换热系数的误差问题
            // After 30 passes the case fails only if side 1's outlet is not within 0.01 of the
            // crossing temperature. A result sitting at that pinch is kept.
            if (iCount == 30)
                if ((!input0.CoCurrent && Math.Abs(input0.OutletTemp1 - input0.InletTemp2) > 0.01) || (input0.CoCurrent && Math.Abs(input0.OutletTemp1 - input0.OutletTemp2) > 0.01)) {
                    // The failure result has an empty PlateType, which the two-unit code treats as
                    // a failed unit.
                    outputs.Clear();
                    outputs.Add(new SinglePhaseHeatExchangerResults());
                    outputs[0].Message = "Exceeding max numbers of iteration.";
                }

            return outputs;
        }//PerformancePreCalc()

        /// <summary>
        /// Rates two exchangers joined in series. in0 is the first unit and in1 the second. Each
        /// round rates one unit through PerformancePreCalc on a copy. Its outlet is mixed with a
        /// side stream: MassChill at TChill on side 1, or MassCirculation at TCool on side 2. The
        /// mixed temperature is then fed to the other unit. Rounds repeat until the change in the
        /// linking temperature stops differing from the last round's by more than tolerance. An
        /// empty plate type or an impossible guess returns false.
        /// </summary>
        public bool Performance2ACCalc(SinglePhaseHeatExchangerInputs input0, bool directtFromGUI)//RatingCalcFld2Fld函数：只计算污垢系数，压降，传热系数，判余裕度等 2ACTbottom可能为0或空，取作判断条件
        {
            List<SinglePhaseHeatExchangerResults> outputs = new List<SinglePhaseHeatExchangerResults>();
            List<SinglePhaseHeatExchangerResults> outputs1 = new List<SinglePhaseHeatExchangerResults>();
            string name2 = input0.Side2FluidName;
            double conc2 = input0.Side2FluidConc;
            double press2 = input0.Side2FluidPress;
            int n2 = name2.Length;
            string name1 = input0.Side1FluidName;
            double conc1 = input0.Side1FluidConc;
            double press1 = input0.Side1FluidPress;
            int n1 = name1.Length;
            // Both unit inputs start as copies of input0. The fields zeroed per mode below are the
            // unknowns the rater must solve.
            SinglePhaseHeatExchangerInputs in0 = new SinglePhaseHeatExchangerInputs();
            SinglePhaseHeatExchangerInputs in1 = new SinglePhaseHeatExchangerInputs();
            in0 = input0.ShallowCopy();
            in1 = input0.ShallowCopy();
            // Mode 0 with side 1 hotter, or mode 1 with side 1 colder: the first unit gets its hot
            // inlet and cold outlet. Its side 2 flow is ACHEX2CGin plus the circulation flow. The
            // second unit is rated by load from its cold inlet and flow.
            if ((input0.PerformanceMode == 0 && input0.Side1isHotter) || (input0.PerformanceMode == 1 && !input0.Side1isHotter)) {
                in0.InletTemp1 = input0.ACHEX1HTin; in0.OutletTemp1 = 0; in0.Side1MassFlow = 0;
                in0.InletTemp2 = 0; in0.OutletTemp2 = input0.ACHEX1CTout; in0.Side2MassFlow = input0.ACHEX2CGin + input0.ACCirculationGin;
                in1.InletTemp1 = 0; in1.OutletTemp1 = 0; in1.Side1MassFlow = 0;
                in1.InletTemp2 = input0.ACHEX2CTin; in1.OutletTemp2 = 0; in1.Side2MassFlow = input0.ACHEX2CGin;
                in1.PerformanceMode = 2;
            }
            else if ((input0.PerformanceMode == 1 && input0.Side1isHotter) || (input0.PerformanceMode == 0 && !input0.Side1isHotter)) {
                in0.InletTemp1 = input0.ACHEX1HTin; in0.OutletTemp1 = 0; in0.Side1MassFlow = input0.ACHEX1HGin;
                in0.InletTemp2 = 0; in0.OutletTemp2 = 0; in0.Side2MassFlow = 0; in0.PerformanceMode = 2;
                in1.InletTemp1 = 0; in1.OutletTemp1 = input0.ACHEX2HTout; in1.Side1MassFlow = input0.ACHEX1HGin + input0.ACCentralHeatingGin;
                in1.InletTemp2 = input0.ACHEX2CTin; in1.OutletTemp2 = 0; in1.Side2MassFlow = 0;
            }
            else if (input0.PerformanceMode == 2) {
                in0.InletTemp1 = input0.ACHEX1HTin; in0.OutletTemp1 = 0; in0.Side1MassFlow = input0.ACHEX1HGin;
                in0.InletTemp2 = 0; in0.OutletTemp2 = 0; in0.Side2MassFlow = input0.ACHEX2CGin + input0.ACCirculationGin;
                in1.InletTemp1 = 0; in1.OutletTemp1 = 0; in1.Side1MassFlow = input0.ACHEX1HGin + input0.ACCentralHeatingGin;
                in1.InletTemp2 = input0.ACHEX2CTin; in1.OutletTemp2 = 0; in1.Side2MassFlow = input0.ACHEX2CGin;
            }
            else if (input0.PerformanceMode == 3) {
                if (input0.Side1isHotter) {
                    in0.InletTemp1 = input0.ACHEX1HTin; in0.OutletTemp1 = 0; in0.Side1MassFlow = input0.ACHEX1HGin;
                    in0.InletTemp2 = 0; in0.OutletTemp2 = input0.ACHEX1CTout; in0.Side2MassFlow = 0;
                    in1.InletTemp1 = 0; in1.OutletTemp1 = 0; in1.Side1MassFlow = input0.ACHEX1HGin + input0.ACCentralHeatingGin;
                    in1.InletTemp2 = input0.ACHEX2CTin; in1.OutletTemp2 = 0; in1.Side2MassFlow = 0;
                    in1.PerformanceMode = 2;
                }
                else {
                    in0.InletTemp1 = input0.ACHEX1HTin; in0.OutletTemp1 = 0; in0.Side1MassFlow = 0;
                    in0.InletTemp2 = 0; in0.OutletTemp2 = 0; in0.Side2MassFlow = input0.ACHEX2CGin + input0.ACCirculationGin;
                    in0.PerformanceMode = 2;
                    in1.InletTemp1 = 0; in1.OutletTemp1 = input0.ACHEX2HTout; in1.Side1MassFlow = 0;
                    in1.InletTemp2 = input0.ACHEX2CTin; in1.OutletTemp2 = 0; in1.Side2MassFlow = input0.ACHEX2CGin;

                }
            }
            // Both copies treat side 1 as the hotter side. The side-1-colder paths below swap
            // fluids and channel counts in the copies and reverse the results back.
            in0.Side1isHotter = true;
            in1.Side1isHotter = true;
            in0.HeatExchangerLoad = 0;
            in0.PassNumber1 = 1; in0.PassNumber2 = 1;
            // For mixed asymmetrical results, ChannelType is split by character: for "LH" the
            // first unit gets "L", and the second unit (without AC2hex) gets "H".
            if (input0.resultIsMixed && input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode) { in0.ChannelType = input0.ChannelType.Substring(0, 1); }
            // The first unit keeps only its first plate group. Without AC2hex the second unit
            // takes input0's second group as its first.
            if (!input0.resultIsMixed || input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode) { in0.chP2S1 = 0; in0.chP2S2 = 0; in0.PlateNumber2 = 0; }
            in1.HeatExchangerLoad = 0;
            in1.PassNumber1 = 1; in1.PassNumber2 = 1;
            // With AC2hex the second unit has its own plate, channels, counts and materials, all
            // taken from the ACHEX2 fields.
            if (input0.AC2hex) {
                in1.PlateType = input0.ACHEX2PlateType;
                in1.ChannelType = input0.ACHEX2ChannelType;
                in1.chP1S1 = input0.ACHEX2chP1S1;
                in1.chP1S2 = input0.ACHEX2chP1S2;
                in1.chP2S1 = input0.ACHEX2chP2S1; in1.chP2S2 = input0.ACHEX2chP2S2;
                in1.PlateNumber = input0.ACHEX2PlateNumber; in1.PlateNumber2 = input0.ACHEX2PlateNumber2;
                in1.plateMaterial = input0.plateMaterialACHEX2;
                in1.plateMaterialList = input0.plateMaterialListACHEX2;
                in1.plateThickness = input0.plateThicknessACHEX2;
                in1.plateThicknessList = input0.plateThicknessListACHEX2;
                in1.maxminPlateNumber = input0.maxminPlateNumberACHEX2;
                in1.resultIsBlockMixed = input0.resultIsBlockMixedACHEX2;
                in1.resultIsMixed = input0.resultIsMixedACHEX2;

                in1.PlateCode = input0.plateCodeACHEX2;
            }
            else {
                if (input0.resultIsMixed && input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode) { in1.ChannelType = input0.ChannelType.Substring(1); }//有时候ACHEX2 判 错误!
                if (!input0.resultIsMixed || input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode) {
                    in1.chP1S1 = input0.chP2S1; in1.chP1S2 = input0.chP2S2;
                    in1.chP2S1 = 0; in1.chP2S2 = 0;
                    in1.PlateNumber = input0.ACHEX2PlateNumber; in1.PlateNumber2 = input0.ACHEX2PlateNumber2;
                }
            }
            double cp1 = 0, cp2 = 0, T1 = 0, T2 = 0;
            double massFlow1 = 0, massFlow2 = 0, old_massFlow1 = 0, old_massFlow2 = 0;
            // tolerance 0.02 serves both the cp loops and the outer convergence on the linking
            // temperature.
            double tolerance = 0.02;
            double TT1 = 0.0;
            double TChill = input0.ACCentralHeatingTin;
            double MassChill = input0.ACCentralHeatingGin;
            double TT2 = 0.0;
            double TCool = input0.ACCirculationTin, old_TCool = 0, TCoolNew = 0.0, cpCoolTemp = 0.0, old_cpCoolTemp = 0, cpCoolukntemp = 0, cpCoolukntemp1 = 0, cpCoolTemp1 = 0;
            double old_cpCoolukntemp = 0.0, old_cpChill = 0.0;
            double TCirculation = 0.0;
            double MassCirculation = input0.ACCirculationGin;
            double massFlow_new = 0;
            double TMid1 = 0.0; old_massFlow2 = 0.0;
            double Tave1 = 0, Tave2 = 0;
            // Here the second unit is rated first. TT1, its hot inlet, starts at the mean of
            // ACHEX1HTin and ACHEX2HTout and is updated each round from the first unit's mixed
            // outlet.
            if ((input0.PerformanceMode == 1 && input0.Side1isHotter) || (input0.PerformanceMode == 0 && !input0.Side1isHotter)) {
                TT1 = 0.5 * (input0.ACHEX1HTin + input0.ACHEX2HTout);
                massFlow1 = in0.Side1MassFlow;
                // When side 1 is colder, in1's fluids and channel counts are swapped once so that
                // side 1 holds the hot stream. T1 here stores a mass flow, not a temperature, and
                // is written to Side2MassFlow in the loop.
                if (!input0.Side1isHotter && input0.PerformanceMode == 0) {
                    T1 = in1.Side1MassFlow;
                    T2 = in1.InletTemp2;
                    TT2 = in1.OutletTemp1;
                    string NameInit = in1.Side1FluidName;
                    double ConcInit = in1.Side1FluidConc;
                    double PressInit = in1.Side1FluidPress;
                    string NameInit2 = in1.Side2FluidName;
                    double ConcInit2 = in1.Side2FluidConc;
                    double PressInit2 = in1.Side2FluidPress;
                    in1.Side1FluidName = NameInit2; in1.Side1FluidConc = ConcInit2; in1.Side1FluidPress = PressInit2;
                    in1.Side2FluidName = NameInit; in1.Side2FluidConc = ConcInit; in1.Side2FluidPress = PressInit;
                    int chP1S1Init = in1.chP1S1; int chP1S2Init = in1.chP1S2;
                    int chP2S1Init = in1.chP2S1; int chP2S2Init = in1.chP2S2;
                    in1.chP1S1 = chP1S2Init; in1.chP1S2 = chP1S1Init; in1.chP2S1 = chP2S2Init; in1.chP2S2 = chP2S1Init;
                }

                do {
                    // old_TCool is the change in the second unit's hot inlet this round, compared
                    // with the next round's change in the while condition.
                    old_TCool = Math.Abs(in1.InletTemp1 - TT1);
                    // A hot inlet guess below the required hot outlet cannot be rated, so the
                    // whole calculation fails.
                    if (TT1 < in1.OutletTemp1) { return false; }
                    if (!input0.Side1isHotter && input0.PerformanceMode == 0) {
                        in1.InletTemp1 = T2; in1.OutletTemp1 = 0;in1.Side1MassFlow = 0;
                        in1.InletTemp2 = TT1; in1.OutletTemp2 = TT2; in1.Side2MassFlow = T1;
                        Tave2 = 0.5 * (in1.InletTemp2 + in1.OutletTemp2);
                        cp2 = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref Tave2, n1);
                        // The load is m*cp*ΔT, with cp read at the mean of inlet and outlet from
                        // side 1's original fluid.
                        in1.HeatExchangerLoad = in1.Side2MassFlow * cp2 * (in1.InletTemp2 - in1.OutletTemp2);
                    }
                    else {
                        in1.InletTemp1 = TT1; Tave2 = 0.5 * (in1.InletTemp1 + in1.OutletTemp1);
                        cp2 = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref Tave2, n1);
                        in1.HeatExchangerLoad = in1.Side1MassFlow * cp2 * (in1.InletTemp1 - in1.OutletTemp1);
                    }

                    //计算1流量
                    //必须统一cost计算，否则经常报错
                    SinglePhaseHeatExchangerResults oo = new SinglePhaseHeatExchangerResults();
                    // Rating a copy keeps in1's unknowns at zero for the next round.
                    oo = PerformancePreCalc(in1.ShallowCopy(), directtFromGUI)[0].ShallowCopy();
                    outputs1.Clear();
                    if (!input0.Side1isHotter && input0.PerformanceMode == 0) {
                        outputs1.Add(ReversePerformanceResults(oo.ShallowCopy()).ShallowCopy());
                    }
                    else {
                        outputs1.Add(oo.ShallowCopy());
                    }
                    if (outputs1[0].PlateType == "") { return false; }
                    // The second unit's cold outlet and flow, plus the circulation flow, become
                    // the first unit's cold side.
                    TCirculation = outputs1[0].OutletTempSide2;
                    massFlow2 = outputs1[0].MassFlowSide2;
                    massFlow_new = massFlow2 + MassCirculation;
                    in0.Side2MassFlow = massFlow_new;
                    //计算2的流量
                    if (MassCirculation == 0 || TCirculation == TCool) TCoolNew = TCirculation;
                    else {
                        cpCoolTemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref TCirculation, n2);
                        cpCoolukntemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref TCool, n2);
                        do {
                            TCoolNew = (massFlow2 * cpCoolTemp * TCirculation + MassCirculation * cpCoolukntemp * TCool) / (massFlow2 * cpCoolTemp + MassCirculation * cpCoolukntemp);
                            cpCoolTemp1 = 0.5 * (TCirculation + TCoolNew);
                            cpCoolukntemp1 = 0.5 * (TCoolNew + TCool);
                            old_cpCoolTemp = cpCoolTemp;
                            old_cpCoolukntemp = cpCoolukntemp;
                            cpCoolTemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref cpCoolTemp1, n2);
                            cpCoolukntemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref cpCoolukntemp1, n2);
                        } while (Math.Abs(cpCoolTemp - old_cpCoolTemp) > tolerance && Math.Abs(cpCoolukntemp - old_cpCoolukntemp) > tolerance);
                    }
                    in0.InletTemp2 = TCoolNew;
                    // The first unit is rated only while its hot inlet exceeds the mixed cold
                    // inlet. Otherwise the loop ends. On the first round outputs is then still
                    // empty, and the count check below returns false.
                    if (in0.InletTemp1 > in0.InletTemp2) {
                        outputs.Clear();
                        outputs.Add(PerformancePreCalc(in0.ShallowCopy(), directtFromGUI)[0].ShallowCopy());
                        if (outputs[0].PlateType == "") { return false; }
                        TMid1 = outputs[0].OutletTempSide1;
                        // The first unit's hot outlet is mixed with the central heating stream to
                        // give the next hot inlet guess for the second unit.
                        if (MassChill == 0 || TChill == TMid1) TT1 = TMid1;
                        else {
                            cp1 = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref TMid1, n1);
                            cpCoolTemp = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref TChill, n1);
                            do {
                                TT1 = (massFlow1 * cp1 * TMid1 + MassChill * cpCoolTemp * TChill) / (massFlow1 * cp1 + MassChill * cpCoolTemp);
                                cpCoolTemp1 = 0.5 * (TMid1 + TT1);
                                cpCoolukntemp1 = 0.5 * (TT1 + TChill);
                                old_cpCoolTemp = cp1;
                                old_cpChill = cpCoolTemp;
                                cp1 = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref cpCoolTemp1, n1);
                                cpCoolTemp = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref cpCoolukntemp1, n1);
                            } while (Math.Abs(cp1 - old_cpCoolTemp) > tolerance && Math.Abs(cpCoolTemp - old_cpChill) > tolerance);
                        }
                        // Despite its name, old_massFlow2 holds a temperature change: the gap
                        // between the new mixed hot temperature and the second unit's current hot
                        // inlet.
                        old_massFlow2 = Math.Abs(TT1 - in1.InletTemp1);
                        if (old_massFlow2 < tolerance) { break; }
                    }
                    else break;//第一次不需要AC3，也无法算massflow1

                } while (Math.Abs(old_TCool - old_massFlow2) > tolerance);
            }
            else if (input0.PerformanceMode == 3 && !input0.Side1isHotter)//Load1
            {
                // Mode 3 with side 1 colder. in1's fluids and channels are swapped once, the
                // second unit is rated first with its cold-side flow, and the first unit's side 1
                // flow is derived by subtracting MassChill.
                TT1 = 0.5 * (input0.ACHEX1HTin + input0.ACHEX2HTout);
                massFlow2 = in1.Side2MassFlow;
                T2 = in1.InletTemp2;
                TT2 = in1.OutletTemp1;
                string NameInit = in1.Side1FluidName;
                double ConcInit = in1.Side1FluidConc;
                double PressInit = in1.Side1FluidPress;
                string NameInit2 = in1.Side2FluidName;
                double ConcInit2 = in1.Side2FluidConc;
                double PressInit2 = in1.Side2FluidPress;
                in1.Side1FluidName = NameInit2; in1.Side1FluidConc = ConcInit2; in1.Side1FluidPress = PressInit2;
                in1.Side2FluidName = NameInit; in1.Side2FluidConc = ConcInit; in1.Side2FluidPress = PressInit;
                int chP1S1Init = in1.chP1S1; int chP1S2Init = in1.chP1S2;
                int chP2S1Init = in1.chP2S1; int chP2S2Init = in1.chP2S2;
                in1.chP1S1 = chP1S2Init; in1.chP1S2 = chP1S1Init; in1.chP2S1 = chP2S2Init; in1.chP2S2 = chP2S1Init;
                do {
                    old_TCool = Math.Abs(TT1 - in1.InletTemp2);
                    in1.InletTemp1 = T2; in1.OutletTemp1 = 0; in1.Side1MassFlow = massFlow2;
                    in1.InletTemp2 = TT1; in1.OutletTemp2 = TT2; in1.Side2MassFlow = 0;
                    //计算1流量
                    SinglePhaseHeatExchangerResults oo = new SinglePhaseHeatExchangerResults();
                    oo = PerformancePreCalc(in1.ShallowCopy(), directtFromGUI)[0].ShallowCopy();
                    outputs1.Clear();
                    // The rated result is swapped back so that side 1 and side 2 refer to the
                    // original fluids again.
                    outputs1.Add(ReversePerformanceResults(oo.ShallowCopy()).ShallowCopy());

                    if (outputs1[0].PlateType == "") { return false; }
                    old_massFlow1 = outputs1[0].MassFlowSide1;
                    // The first unit's side 1 flow is the second unit's side 1 flow minus
                    // MassChill. A negative value ends the loop, and an empty outputs list on the
                    // first round then leads to false.
                    massFlow1 = old_massFlow1 - MassChill;
                    TCirculation = outputs1[0].OutletTempSide2;
                    if (massFlow1 < 0) break;
                    if (MassCirculation == 0 || TCirculation == TCool) TCoolNew = TCirculation;
                    else {
                        cpCoolTemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref TCirculation, n2);
                        cpCoolukntemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref TCool, n2);
                        do {
                            TCoolNew = (massFlow2 * cpCoolTemp * TCirculation + MassCirculation * cpCoolukntemp * TCool) / (massFlow2 * cpCoolTemp + MassCirculation * cpCoolukntemp);
                            cpCoolTemp1 = 0.5 * (TCirculation + TCoolNew);
                            cpCoolukntemp1 = 0.5 * (TCoolNew + TCool);
                            old_cpCoolTemp = cpCoolTemp;
                            old_cpCoolukntemp = cpCoolukntemp;
                            cpCoolTemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref cpCoolTemp1, n2);
                            cpCoolukntemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref cpCoolukntemp1, n2);
                        } while (Math.Abs(cpCoolTemp - old_cpCoolTemp) > tolerance && Math.Abs(cpCoolukntemp - old_cpCoolukntemp) > tolerance);
                    }
                    // The mixed circulation temperature and the derived flow feed the first unit
                    // for this round.
                    in0.InletTemp2 = TCoolNew; in0.Side1MassFlow = massFlow1;
                    outputs.Clear();

                    //计算2的流量
                    outputs.Add(PerformancePreCalc(in0.ShallowCopy(), directtFromGUI)[0].ShallowCopy());
                    if (outputs[0].PlateType == "") { return false; }
                    TMid1 = outputs[0].OutletTempSide1;
                    if (MassChill == 0 || TChill == TMid1) TT1 = TMid1;
                    else {
                        cp1 = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref TMid1, n1);
                        cpCoolTemp = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref TChill, n1);
                        do {
                            TT1 = (massFlow1 * cp1 * TMid1 + MassChill * cpCoolTemp * TChill) / (massFlow1 * cp1 + MassChill * cpCoolTemp);
                            cpCoolTemp1 = 0.5 * (TMid1 + TT1);
                            cpCoolukntemp1 = 0.5 * (TT1 + TChill);
                            old_cpCoolTemp = cp1;
                            old_cpChill = cpCoolTemp;
                            cp1 = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref cpCoolTemp1, n1);
                            cpCoolTemp = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref cpCoolukntemp1, n1);
                        } while (Math.Abs(cp1 - old_cpCoolTemp) > tolerance && Math.Abs(cpCoolTemp - old_cpChill) > tolerance);
                    }
                    // Convergence is measured on the second unit's side 2 inlet, which the mixed
                    // TT1 replaces next round.
                    old_massFlow2 = Math.Abs(TT1 - in1.InletTemp2);
                    if (old_massFlow2 < tolerance) { break; }
                } while (Math.Abs(old_TCool - old_massFlow2) > tolerance);
            } 
            else//(input0.PerformanceMode==2)||(input0.PerformanceMode==0&&input0.Side1isHotter)
            {
                // Reached by mode 2, mode 0 with side 1 hotter, mode 1 with side 1 colder, and
                // mode 3 with side 1 hotter. The first unit is rated first, and TT2, its cold
                // inlet, starts at ACHEX2CTin.
                TT2 = input0.ACHEX2CTin;
                if (!input0.Side1isHotter && input0.PerformanceMode == 1)
                {
                    // Mode 1 with side 1 colder swaps in0's fluids and channels. T1 keeps the
                    // given cold outlet, massFlow_new the cold flow and T2 the hot inlet, and
                    // these are reapplied in swapped slots each round.
                    T1 = in0.OutletTemp2; massFlow_new = in0.Side2MassFlow; T2 = in0.InletTemp1;
                    string NameInit = in0.Side1FluidName;
                    double ConcInit = in0.Side1FluidConc;
                    double PressInit = in0.Side1FluidPress;
                    string NameInit2 = in0.Side2FluidName;
                    double ConcInit2 = in0.Side2FluidConc;
                    double PressInit2 = in0.Side2FluidPress;
                    in0.Side1FluidName = NameInit2; in0.Side1FluidConc = ConcInit2; in0.Side1FluidPress = PressInit2;
                    in0.Side2FluidName = NameInit; in0.Side2FluidConc = ConcInit; in0.Side2FluidPress = PressInit;
                    int chP1S1Init = in0.chP1S1; int chP1S2Init = in0.chP1S2;
                    int chP2S1Init = in0.chP2S1; int chP2S2Init = in0.chP2S2;
                    in0.chP1S1 = chP1S2Init; in0.chP1S2 = chP1S1Init; in0.chP2S1 = chP2S2Init; in0.chP2S2 = chP2S1Init;
                }
                do {
                    // old_TCool is this round's change in the first unit's cold inlet.
                    old_TCool = Math.Abs(TT2 - in0.InletTemp2);
                    if (!input0.Side1isHotter && input0.PerformanceMode == 1) {
                        in0.InletTemp1 = TT2; in0.OutletTemp1 = T1; in0.Side1MassFlow = massFlow_new;
                        in0.InletTemp2 = T2; in0.OutletTemp2 = 0; in0.Side2MassFlow = 0;
                        Tave1 = 0.5 * (in0.InletTemp1 + in0.OutletTemp1);
                        cp1 = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref Tave1, n2);
                        // The load is taken on the swapped cold stream, with cp read from side 2's
                        // original fluid at its mean temperature.
                        in0.HeatExchangerLoad = in0.Side1MassFlow * cp1 * (in0.OutletTemp1 - in0.InletTemp1);
                    }
                    else {
                        // When the cold outlet is given, the cold inlet is kept at least 1 K below
                        // it, so the load stays positive. For example, a guess of 55 against an
                        // outlet of 50 becomes 49.
                        in0.InletTemp2 = input0.PerformanceMode == 2 ? TT2 : Math.Min(TT2, in0.OutletTemp2 - 1);//shell inlet temperature must be less than shell outlet temperature
                        // Mode 0 gives the cold flow and outlet, so the load follows from them,
                        // with cp at the mean cold temperature.
                        if (input0.PerformanceMode == 0)//shell inlet温度设置为: shell outlet temperature与circular tuble inlet temperature TT2之间的较小值。
                        {
                            Tave1 = 0.5 * (in0.InletTemp2 + in0.OutletTemp2);
                            cp1 = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref Tave1, n2);
                            in0.HeatExchangerLoad = in0.Side2MassFlow * cp1 * (in0.OutletTemp2 - in0.InletTemp2);
                        }
                    }
                    SinglePhaseHeatExchangerResults ww = new SinglePhaseHeatExchangerResults();
                    ww = PerformancePreCalc(in0.ShallowCopy(), directtFromGUI)[0].ShallowCopy();
                    outputs.Clear();
                    if (!input0.Side1isHotter && input0.PerformanceMode == 1) {
                        outputs.Add(ReversePerformanceResults(ww.ShallowCopy()).ShallowCopy());
                    }
                    else {
                        outputs.Add(ww.ShallowCopy());
                    }
                    if (outputs[0].PlateType == "") { return false; }
                    TMid1 = outputs[0].OutletTempSide1;
                    // In modes 0 and 1 the first unit's solved hot flow, plus the central heating
                    // flow, becomes the second unit's hot flow. In modes 2 and 3 the hot flow is
                    // the given ACHEX1HGin.
                    if (input0.PerformanceMode == 0 || input0.PerformanceMode == 1)//load1 振动模式，用到了massflow;
                    {
                        massFlow1 = outputs[0].MassFlowSide1;
                        in1.Side1MassFlow = massFlow1 + MassChill; ;
                    } 
                    else//Loadx (input0.PerformanceMode==2 or input0.PerformanceMode==3)
                    {
                        massFlow1 = input0.ACHEX1HGin;
                    }
                    // The same cp-weighted mixing as above gives the second unit's hot inlet.
                    if (MassChill == 0 || TChill == TMid1) TT1 = TMid1;
                    else {
                        cp1 = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref TMid1, n1);
                        cpCoolTemp = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref TChill, n1);
                        do {
                            TT1 = (massFlow1 * cp1 * TMid1 + MassChill * cpCoolTemp * TChill) / (massFlow1 * cp1 + MassChill * cpCoolTemp);
                            cpCoolTemp1 = 0.5 * (TMid1 + TT1);
                            cpCoolukntemp1 = 0.5 * (TT1 + TChill);
                            old_cpCoolTemp = cp1;
                            old_cpChill = cpCoolTemp;
                            cp1 = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref cpCoolTemp1, n1);
                            cpCoolTemp = PropertiesBrine.SpecificHeat(name1, ref conc1, ref press1, ref cpCoolukntemp1, n1);
                        } while (Math.Abs(cp1 - old_cpCoolTemp) > tolerance && Math.Abs(cpCoolTemp - old_cpChill) > tolerance);
                    }
                    in1.InletTemp1 = TT1;
                    // In mode 3 the second unit's cold flow is the first unit's rated cold flow
                    // less the circulation flow. If that would go negative, the loop ends.
                    if (input0.PerformanceMode == 3)//value method 且Load2 //判断条件：二次侧流量如果小于循环流量，则直接跳出
                    {
                        massFlow_new = outputs[0].MassFlowSide2;
                        if (massFlow_new < MassCirculation) break;
                        massFlow2 = massFlow_new - MassCirculation;   //重新赋值                               
                        in1.Side2MassFlow = massFlow2;  //需要重新赋值 
                    }
                    else {
                        massFlow2 = in1.Side2MassFlow;
                    }//在第一次计算的时，二次侧算法不需要经过计算来得出m1
                    //计算ACHEX2的流量
                    outputs1.Clear();
                    // Rating the second unit yields its cold outlet, which is mixed with the
                    // circulation stream to give the first unit's next cold inlet.
                    outputs1.Add(PerformancePreCalc(in1.ShallowCopy(), directtFromGUI)[0].ShallowCopy());
                    if (outputs1[0].PlateType == "") { return false; }
                    TCirculation = outputs1[0].OutletTempSide2;
                    if (MassCirculation == 0 || TCirculation == TCool) TCoolNew = TCirculation;
                    else {
                        cpCoolTemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref TCirculation, n2);
                        cpCoolukntemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref TCool, n2);
                        do {
                            TCoolNew = (massFlow2 * cpCoolTemp * TCirculation + MassCirculation * cpCoolukntemp * TCool) / (massFlow2 * cpCoolTemp + MassCirculation * cpCoolukntemp);
                            cpCoolTemp1 = 0.5 * (TCirculation + TCoolNew);
                            cpCoolukntemp1 = 0.5 * (TCoolNew + TCool);
                            old_cpCoolTemp = cpCoolTemp;
                            old_cpCoolukntemp = cpCoolukntemp;
                            cpCoolTemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref cpCoolTemp1, n2);
                            cpCoolukntemp = PropertiesBrine.SpecificHeat(name2, ref conc2, ref press2, ref cpCoolukntemp1, n2);
                        } while (Math.Abs(cpCoolTemp - old_cpCoolTemp) > tolerance && Math.Abs(cpCoolukntemp - old_cpCoolukntemp) > tolerance);
                    }
                    TT2 = TCoolNew;
                    // Here too old_massFlow2 is a temperature change, between the new cold inlet
                    // guess and the one just used.
                    old_massFlow2 = Math.Abs(TT2 - in0.InletTemp2);
                    if (old_massFlow2 < tolerance) { break; }

                } while (Math.Abs(old_TCool - old_massFlow2) > tolerance);
            }
            // outputs and outputs1 must each hold one result by this point. A loop that exits
            // before both exchangers are rated counts as a failed calculation.
            if (outputs.Count == 0 || outputs1.Count == 0) return false;
            // Both results are stamped with the original hot side and the AC2hex flag, so that
            // later merges can read them.
            outputs[0].Side1isHotter = input0.Side1isHotter;
            outputs1[0].Side1isHotter = input0.Side1isHotter;
            outputs[0].AC2Hex = input0.AC2hex;
            outputs1[0].AC2Hex = input0.AC2hex;
            // On the GUI path each unit's result is stored unmerged, and PerformanceCalcToGUI
            // merges them afterwards.
            if (directtFromGUI) { 
                //如果是从GUI输出则不需要处理
                this.OutputsList = new List<SinglePhaseHeatExchangerResults>();
                this.OutputsList.Add(outputs[0].ShallowCopy());
                this.OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                this.OutputsList1.Add(outputs1[0].ShallowCopy());
            }
            else {
                // With AC2hex the combined list goes to OutputsList and the second unit's list,
                // the local outputs1 itself, goes to OutputsList1.
                if (input0.AC2hex) {
                    //先求2AC的结果
                    this.OutputsList.Clear();
                    this.OutputsList = this.TMRatingCalcF2F.Additional2Hex1Results(outputs[0], outputs1[0]);//三种换热器就是不一样，min 2:2
                    this.OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                    this.OutputsList1 = outputs1;
                }
                else {
                    // Otherwise the two units are merged into one list and OutputsList1 is left
                    // empty. The GUI path instead leaves it with one default result.
                    double marginPost = input0.ACseparatedMargin ? 0 : input0.HeatExchangerMargin;
                    this.OutputsList = this.TMRatingCalcF2F.Merge2ACResults(outputs[0], outputs1[0], true, true, marginPost, false);
                    this.OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                }
            }
            return true;
        }//Performance2ACCalc()

        /// <summary>
        /// 交换一次侧与二次侧的结果，并重新计算板片数，用于2AC计算的中间变量的传递
        /// </summary>
        /// <param name="res">待交换的结果</param>
        /// <returns>交换后的结果</returns>
        private SinglePhaseHeatExchangerResults ReversePerformanceResults(SinglePhaseHeatExchangerResults res)
        {
            SinglePhaseHeatExchangerResults outputs = new SinglePhaseHeatExchangerResults();

            // Values are captured from res before being written crosswise, so each assignment
            // reads an original value.
            string Name1 = res.Side1FluidName;
            string Name2 = res.Side2FluidName;
            int chP1S1 = res.chP1S1;
            int chP1S2 = res.chP1S2;
            int chP2S1 = res.chP2S1;
            int chP2S2 = res.chP2S2;
            double PressureDrop1 = res.PressureDropSide1;
            double ConnectionPressureDrop1 = res.ConnectionPressureDrop1;
            double ChannelPressureDrop1 = res.ChannelPressureDrop1;
            double PortVelocity1 = res.PortVelocity1;
            double ChannelVelocity1 = res.ChannelVelocity1;
            double Re1 = res.Re1;
            double FilmHTC1 = res.FilmHTC1;
            double WallTempAve1 = res.WallTempAve1;
            double ReferTemp1 = res.ReferTemp1;
            double Viscosity1 = res.Viscosity1;
            double Density1 = res.Density1;
            double WallViscosity1 = res.WallViscosity1;
            double Cp1 = res.Cp1;
            double ThermalConductivity1 = res.ThermalConductivity1;
            double NTU1 = res.NTU1;
            double PressureDrop2 = res.PressureDropSide2;
            double ConnectionPressureDrop2 = res.ConnectionPressureDrop2;
            double ChannelPressureDrop2 = res.ChannelPressureDrop2;
            double PortVelocity2 = res.PortVelocity2;
            double ChannelVelocity2 = res.ChannelVelocity2;
            double Re2 = res.Re2;
            double FilmHTC2 = res.FilmHTC2;
            double WallTempAve2 = res.WallTempAve2;
            double ReferTemp2 = res.ReferTemp2;
            double Viscosity2 = res.Viscosity2;
            double Density2 = res.Density2;
            double WallViscosity2 = res.WallViscosity2;
            double Cp2 = res.Cp2;
            double ThermalConductivity2 = res.ThermalConductivity2;
            double NTU2 = res.NTU2;
            double InletTemp1 = res.InletTempSide1;
            double OutletTemp1 = res.OutletTempSide1;
            double MassFlow1 = res.MassFlowSide1;
            double Volumetricflow1 = res.VolumetricFlowSide1;
            double InletTemp2 = res.InletTempSide2;
            double OutletTemp2 = res.OutletTempSide2;
            double MassFlow2 = res.MassFlowSide2;
            double Volumetricflow2 = res.VolumetricFlowSide2;

            // The copy keeps every field that has no side, such as PlateType, ChannelType and
            // margin, unchanged.
            outputs = res.ShallowCopy();
            outputs.Side1FluidName = Name2;
            outputs.PressureDropSide1 = PressureDrop2;
            outputs.ConnectionPressureDrop1 = ConnectionPressureDrop2;
            outputs.ChannelPressureDrop1 = ChannelPressureDrop2;
            outputs.PortVelocity1 = PortVelocity2;
            outputs.ChannelVelocity1 = ChannelVelocity2;
            outputs.Re1 = Re2;
            outputs.FilmHTC1 = FilmHTC2;
            outputs.WallTempAve1 = WallTempAve2;
            outputs.ReferTemp1 = ReferTemp2;
            outputs.Viscosity1 = Viscosity2;
            outputs.Density1 = Density2;
            outputs.WallViscosity1 = WallViscosity2;
            outputs.Cp1 = Cp2;
            outputs.ThermalConductivity1 = ThermalConductivity2;
            outputs.NTU1 = NTU2;
            outputs.InletTempSide1 = InletTemp2;
            outputs.OutletTempSide1 = OutletTemp2;
            outputs.MassFlowSide1 = MassFlow2;
            outputs.VolumetricFlowSide1 = Volumetricflow2;
            outputs.Side2FluidName = Name1;
            outputs.PressureDropSide2 = PressureDrop1;
            outputs.ConnectionPressureDrop2 = ConnectionPressureDrop1;
            outputs.ChannelPressureDrop2 = ChannelPressureDrop1;
            outputs.PortVelocity2 = PortVelocity1;
            outputs.ChannelVelocity2 = ChannelVelocity1;
            outputs.Re2 = Re1;
            outputs.FilmHTC2 = FilmHTC1;
            outputs.WallTempAve2 = WallTempAve1;
            outputs.ReferTemp2 = ReferTemp1;
            outputs.Viscosity2 = Viscosity1;
            outputs.Density2 = Density1;
            outputs.WallViscosity2 = WallViscosity1;
            outputs.Cp2 = Cp1;
            outputs.ThermalConductivity2 = ThermalConductivity1;
            outputs.NTU2 = NTU1;
            outputs.InletTempSide2 = InletTemp1;
            outputs.OutletTempSide2 = OutletTemp1;
            outputs.MassFlowSide2 = MassFlow1;
            outputs.VolumetricFlowSide2 = Volumetricflow1;
            // The channel counts are swapped within each plate group: P1 side 1 with P1 side 2,
            // and P2 side 1 with P2 side 2.
            outputs.chP1S1 = chP1S2;
            outputs.chP1S2 = chP1S1;
            outputs.chP2S1 = chP2S2;
            outputs.chP2S2 = chP2S1;
            // Get the number of plates
            int[] provv = new int[2];
            FuncGetPlateOrCh tmGetPlateOrCh = new FuncGetPlateOrCh();
            // For mixed plates the information about Liquid Channel is not readed 
            // from the PressDrop worksheet but from the input
            bool xxLH = (res.ChannelType == "LH" && !res.PlateType.Contains("XGS")) ? true : false;
            // For asymmetrical plates i need to specify the number of LM or HM channel
            bool xxSide1Plates = ((res.ChannelType.Contains("H") && (res.ChannelType.Contains("L") || res.ChannelType.Contains("M"))) || (res.ChannelType.Contains("L") && res.ChannelType.Contains("M"))) ? true : false;
            // provv[0] and provv[1] are the plate counts for the two plate groups. They are
            // derived from the swapped channel counts and side 1's pass number.
            provv = tmGetPlateOrCh.getPlatenumfromChnum(outputs.PlateType, outputs.chP1S1, outputs.chP1S2, outputs.chP2S1, outputs.chP2S2, outputs.Side1PassNumber, xxSide1Plates, xxLH);
            outputs.PlateNumber = provv[0];
            outputs.PlateNumber2 = provv[1];
            return outputs;
        }

    }//计算类
}//Namespace
