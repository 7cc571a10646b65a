/*
 * Runs one plate heat exchanger calculation and turns the solver output into display-ready
 * results. eQuotationCalc resets the results, validates the inputs and runs the design, rating or
 * performance solver on the shared TailorModeCalc object. For rating and the other non-design
 * modes, setRatingPerformanceInputs first decodes heatExchangerName into plate type, channel type,
 * pass and plate numbers and channel counts. checkHeatExchangerInputs writes derived values such
 * as fluid IDs, mass flows, LMTD and the exchanger family onto the shared Inputs, and reports the
 * first failure through inputsOK and errMessage. After solving, some results are copied as
 * material or connection-size variants, and updateHeatExchangerResults fills in names, dimensions,
 * weights, options and accessories from the query objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CalculationLibrary;

namespace eQuotation
{
    /// <summary>
    /// Holds state across calls: the solver object, its Inputs and OutputsList, the result list and
    /// inputsOK are all overwritten by each eQuotationCalc, so one instance serves one calculation
    /// at a time and its fields describe only the latest call.
    /// </summary>
    public class eQuotationDll
    {
        /// <summary>
        /// Database query helpers, one of each per instance. The methods below use them for product
        /// names, plate-number ranges, dimensions, fluid identities, characteristics and
        /// accessories, and none of them is replaced after construction.
        /// </summary>
        DENListQuery query_DEN = new DENListQuery();
        XBDimensionQuery query_XB = new XBDimensionQuery();
        XGDimensionQuery query_XG = new XGDimensionQuery();
        XGCDimensionQuery query_XGC = new XGCDimensionQuery();
        RCListQuery query_RC = new RCListQuery();
        RefListQuery query_Ref = new RefListQuery();
        BriListQuery query_Bri = new BriListQuery();
        DENCharacteristicsQuery query_DENCh = new DENCharacteristicsQuery();
        DENAccessoriesQuery query_DENAcc = new DENAccessoriesQuery();

        private readonly string[] highPressFluidList = new string[] { "R410A.mix", "R32" };

        /// <summary>
        /// Central solver object. checkHeatExchangerInputs and setRatingPerformanceInputs replace
        /// its Inputs with the caller's object and write derived values there; after a calculation
        /// its OutputsList holds the results that get post-processed.
        /// </summary>
        public TailorModeCalc SinglePhaseHeatExchangerObj;

        /// <summary>
        /// Rebuilt on every eQuotationCalc. It holds references to the same result objects as
        /// OutputsList, so the changes updateHeatExchangerResults makes are seen through both.
        /// </summary>
        protected ArrayList heatExchangerResultsList;
        /// <summary>
        /// Set to false by the first failed check, with the reason left in errMessage of the
        /// inputs. eQuotationCalc and checkHeatExchangerInputs set it back to true at their start,
        /// so callers must read it after each calculation.
        /// </summary>
        public bool inputsOK = true;

        /// <summary>
        /// Gives the solver an empty Inputs object, so its fields can be read before the first
        /// calculation.
        /// </summary>
        public eQuotationDll()
        {
            SinglePhaseHeatExchangerObj = new TailorModeCalc();
            SinglePhaseHeatExchangerObj.Inputs = new CalculationLibrary.SinglePhaseHeatExchangerInputs();
        }

        //板式换热器的计算入口, 传入计算参数:SinglePhaseHeatExchangerInputs, locTxt是为了获取图片的位置
        public void eQuotationCalc(CalculationLibrary.SinglePhaseHeatExchangerInputs inputs, string locTxt)
        {
           
            // Resetting first means an early return from a failed check leaves an empty result
            // list instead of the previous call's results. After a rating or performance run,
            // OutputsList refers to the sub-solver's own list, so Clear on the next call empties
            // that list.
            heatExchangerResultsList = new ArrayList();
            SinglePhaseHeatExchangerObj.OutputsList.Clear();
            inputsOK = true;

            // Runs on every call before validation, so the solver is initialized even when the
            // inputs are then rejected.
            HeatExchangerSolver.Initialize(locTxt);


            // Design mode validates the caller's inputs directly and splits the channel type out
            // of the plate type. Rating mode and every other mode first decode heatExchangerName
            // into types, pass and plate numbers and channel counts, then validate without
            // splitting.
            switch (inputs.CalcMode)
            {
                case CalculationMode.DesignMode: //设计计算
                    //检查输入
                    checkHeatExchangerInputs(inputs, true);
                    // On failure nothing is solved: heatExchangerResultsList stays empty and
                    // errMessage on the inputs explains why.
                    if (inputsOK == false) return;

                    // 设计计算的参数被重新赋值到了SinglePhaseHeatExchangerObj.Inputs.而RatingCalcToGUI和PerformanceCalcToGUI不是
                    // 因为设计计算的inputs参数是在输入端是通过 TailorModeCalc 的 DesignCalc 重新赋值的。
                    // 在 eQuationDll的eQuotationCalc 中的 SinglePhaseHeatExchangerObj.DesignCalc(50) 需要 SinglePhaseHeatExchangerObj.Inputs 作为参数
                    SinglePhaseHeatExchangerObj.DesignCalc(50);
                    break;

                // Rating hands the shared Inputs to TMRatingCalcF2F, runs it, and then adopts its
                // OutputsList as the solver's result list.
                case CalculationMode.RatingMode: //校核计算
                    //根据heatExchangerName,将其分成PlateType: Plate type Channel type #/#
                    //比如heatExchangerName是XG10-H-2-20，将其中XG10赋值到PlateType，H赋值到ChannelType，2赋值到PassNumber1和PassNumber2，20/0赋值到PlateNumber和PlateNumber2
                    setRatingPerformanceInputs(inputs);

                    //检查输入
                    if (inputsOK == false) return;
                    // The preceding inputsOK test stops when a standard calculation's plate
                    // numbers were not found in the database. checkPlateType is false because
                    // setRatingPerformanceInputs has already set PlateType and ChannelType.
                    checkHeatExchangerInputs(SinglePhaseHeatExchangerObj.Inputs, false);
                    if (inputsOK == false) return;

                    //tranfer the heat exchanger model
                    SinglePhaseHeatExchangerObj.TMRatingCalcF2F.Inputs = SinglePhaseHeatExchangerObj.Inputs;

                    //开始计算，计算结果保持在TMRatingCalcF2F这个对象里
                    SinglePhaseHeatExchangerObj.TMRatingCalcF2F.RatingCalcToGUI();

                    //get the output of the model
                    SinglePhaseHeatExchangerObj.OutputsList = SinglePhaseHeatExchangerObj.TMRatingCalcF2F.OutputsList;
                    break;
                // Any mode other than design and rating takes this performance path, which mirrors
                // rating but runs TMCalcPerformance.
                default:
                    //根据heatExchangerName,将其分成PlateType: Plate type Channel type 
                    //比如heatExchangerName是XG10-H-2-20，将其中XG10赋值到PlateType，H赋值到ChannelType
                    setRatingPerformanceInputs(inputs);

                    //检查输入
                    if (inputsOK == false) return;
                    // Validation runs on the decoded Inputs rather than on the caller's raw name,
                    // which is why the check follows the decoding step.
                    checkHeatExchangerInputs(SinglePhaseHeatExchangerObj.Inputs, false);
                    if (inputsOK == false) return;

                    //tranfer the heat exchanger model
                    SinglePhaseHeatExchangerObj.TMCalcPerformance.Inputs = SinglePhaseHeatExchangerObj.Inputs;

                    //开始计算，计算结果保持在TMCalcPerformance这个对象里
                    SinglePhaseHeatExchangerObj.TMCalcPerformance.PerformanceCalcToGUI();

                    //get the output of the model
                    SinglePhaseHeatExchangerObj.OutputsList = SinglePhaseHeatExchangerObj.TMCalcPerformance.OutputsList;
                    break;
            }

            // Variants are only generated when the first result has a plate type. An empty type
            // marks a failed solve, which updateHeatExchangerResults then reports.
            if (SinglePhaseHeatExchangerObj.OutputsList.Count > 0 && SinglePhaseHeatExchangerObj.OutputsList[0].PlateType != "")
            {
                // The bound i is taken before the loop, so variants appended inside it are not
                // visited again. With 3 results, j runs from 0 to 2 however many copies are added.
                for (int i = SinglePhaseHeatExchangerObj.OutputsList.Count, j = 0; j < i; ++j)
                {
                    // ss decides whether a variant is built, but the variant's name, plate
                    // numbers, material and size all come from OutputsList[0], so every variant is
                    // a copy of the first result.
                    CalculationLibrary.SinglePhaseHeatExchangerResults ss = SinglePhaseHeatExchangerObj.OutputsList[j];
                    //带水平或垂直连接板的型号可以换板材料，也可以换接管尺寸

                    if (((ss.PlateType.Contains("XG30") && SinglePhaseHeatExchangerObj.Inputs.plateMaterial == "Auto")) ||
                            ((ss.PlateType.Contains("XB12") && SinglePhaseHeatExchangerObj.Inputs.conSize == "Auto")))
                    {
                        List<string> l = new List<string>();
                        string pType = SinglePhaseHeatExchangerObj.OutputsList[0].PlateType;
                        string chType = SinglePhaseHeatExchangerObj.OutputsList[0].ChannelType;
                        int side1PassNumber = SinglePhaseHeatExchangerObj.OutputsList[0].Side1PassNumber;
                        // The product name combines the first result's plate type, channel type
                        // and Side1 pass count, and it keys the option, plate-number and cost
                        // queries below.
                        string productName = query_DEN.getProductName(pType, chType, side1PassNumber);

                        string material = SinglePhaseHeatExchangerObj.OutputsList[0].plateMaterial;
                        int pn = SinglePhaseHeatExchangerObj.OutputsList[0].PlateNumber;
                        int pn2 = SinglePhaseHeatExchangerObj.OutputsList[0].PlateNumber2;

                        CalculationLibrary.SinglePhaseHeatExchangerResults shallowCopy;
                        shallowCopy = new SinglePhaseHeatExchangerResults();
                        // The variant starts from ShallowCopy of the first result. It then gets
                        // its own plate material or connection size and, for standard runs, its
                        // own TotalCost.
                        shallowCopy = SinglePhaseHeatExchangerObj.OutputsList[0].ShallowCopy();

                        //垂直板
                        if (ss.PlateType.Contains("XG30"))
                        {
                            // The variant's material only changes when the database offers more
                            // than one plate material. The loop keeps the last option that differs
                            // from the current material; for example, options A, B, C with current
                            // A give C.
                            l = query_DEN.getconnLSPlateM(true, inputs.AppType, inputs.HeatExchangerType.ToString(), productName, "PlateMaterial", pn, pn2);
                            if (l.Count() > 1)
                            {
                                foreach (string loc in l)
                                {
                                    if (loc != SinglePhaseHeatExchangerObj.OutputsList[0].plateMaterial)
                                        shallowCopy.plateMaterial = loc;
                                }
                            }
                        }

                        //只有水平连接板的型号
                        string node;
                        List<string> vt;
                        if (ss.PlateType.Contains("XB12"))
                        {
                            // Same rule for connection size: when there is more than one option,
                            // the copy takes the last size that differs from the first result's
                            // size.
                            l = query_DEN.getconnLSPlateM(true, inputs.AppType, inputs.HeatExchangerType.ToString(), productName, "ConSize", pn, pn2);
                            if (l.Count() > 1)
                            {
                                foreach (string loc in l)
                                {
                                    if (loc != SinglePhaseHeatExchangerObj.OutputsList[0].connSize)
                                        shallowCopy.connSize = loc;
                                }
                            }

                            // node is the plate count in the text form the database list uses:
                            // PlateNumber 20 with PlateNumber2 0 gives 20, and 20 with 4 gives
                            // 20/4.
                            node = ss.PlateNumber.ToString();
                            if (ss.PlateNumber2 != 0) node = node + "/" + ss.PlateNumber2.ToString();
                            vt = new List<string>();
                            // vt lists the plate counts offered with the variant's new connection
                            // size; the other filter arguments are fixed values.
                            vt = query_DEN.getPlateNumberList(true, inputs.AppType, inputs.HeatExchangerType.ToString(), productName, inputs.allowedAsyPlates, shallowCopy.connSize, "C", "Thread", "Auto", "Auto", true, true, false);
                            // If that count is not offered with the new size, continue drops the
                            // variant, so an XB12 result can yield no copy at all. The XG30
                            // material path has no such filter.
                            if (vt.Contains(node) == false) continue;
                        }

                        //只有标准建议号的应用场合才有这个价格, 克服多个XB12型号给出多个相同说明号。
                        if (SinglePhaseHeatExchangerObj.OutputsList[0].isstandardCalc)
                        {
                            (shallowCopy as CalculationLibrary.HeatExchangerResults).TotalCost = ((CalculationLibrary.HeatExchangerResults)SinglePhaseHeatExchangerObj.OutputsList[0]).UnitNumber
                                * query_DEN.getStandardCost(true, inputs.AppType, inputs.HeatExchangerType.ToString(), pType, chType, side1PassNumber,
                                pn, pn2, shallowCopy.plateMaterial, shallowCopy.connType, shallowCopy.connSize, (ss as CalculationLibrary.HeatExchangerResults).connL, shallowCopy.maxOpress, shallowCopy.DEConcept);
                        }
                        // The variant goes to the end of OutputsList. For standard runs, its
                        // TotalCost was first set to the first result's UnitNumber times the
                        // database standard cost for the variant's material and connection, using
                        // connL from ss.
                        SinglePhaseHeatExchangerObj.OutputsList.Add(shallowCopy);
                    }
                }
            }

            // Every result, variants included, gets isRofCalc from the inputs and is added by
            // reference to heatExchangerResultsList.
            for (int i = SinglePhaseHeatExchangerObj.OutputsList.Count, j = 0; j < i; ++j)
            {
                SinglePhaseHeatExchangerObj.OutputsList[j].isRofCalc = SinglePhaseHeatExchangerObj.Inputs.isRealOutletCalc;
                heatExchangerResultsList.Add(SinglePhaseHeatExchangerObj.OutputsList[j]);
            }

            // Enrichment runs last because it needs the final list, including the variants.
            updateHeatExchangerResults();
        }

        // 校核计算的头四位是产品型号，后面是板和通道的数量
        protected void setRatingPerformanceInputs(CalculationLibrary.SinglePhaseHeatExchangerInputs inputs)
        {
            //locate and assign the plate type, channel type, plate number, and pass number
            string heName = inputs.heatExchangerName;  
            // Decodes heatExchangerName into plate type, channel type, pass numbers and plate
            // numbers on the shared Inputs, then replaces or range-limits the plate count and
            // derives the channel counts. A name shorter than a Substring needs, or with
            // non-numeric text where a number is read, makes the call throw. A prefix other than
            // B3, XB, XG, XGC or TR leaves the plate text empty, and Convert.ToInt32 throws on it.
            string pType = "";        
            string chType = "";      
            string plateNS = "";       
            int m = 0;                 
            int n = 0;                  
            // From here the caller's object is the shared Inputs, so every value decoded below is
            // written straight into it and later read by the solver.
            SinglePhaseHeatExchangerObj.Inputs = inputs;

            // B3 names are read as type-plates-channel, and the dash search starts at index 3 so
            // the first dash inside the type is kept. For B3-027-20-H: m is 6, pType is B3-027, n
            // is 9, chType is H and the plate text is 20.
            if (heName.Substring(0, 2) == "B3")
            {
                m = heName.IndexOf("-", 3);
                if (m > 0)
                {
                    pType = heName.Substring(0, m);
                    n = heName.IndexOf("-", m + 1);
                    if (n > 0)
                    {
                        chType = heName.Substring(n + 1);
                        plateNS = heName.Substring(m + 1, n - m - 1);
                    }
                }
            }
            else if (heName.Substring(0, 2) == "XB" ||
                (heName.Substring(0, 2) == "XG" && heName.Substring(0, 3) != "XGC") || heName.Substring(0, 2) == "TR")
            {
                //机型编号中有表示板型匹配到下一字母，如:加连接板、大体积和表面处理对应SB、B、MH，所以要前移3位开始查找。
                if (heName.Contains("XGF100")) m = heName.IndexOf("-",7);
                else m = heName.IndexOf("-");
                // For XGF100 names the first dash is searched from index 7. A name containing SB
                // has its split point moved 3 characters right, past that dash and the SB code.
                // For XB12H-SB-1-30: the dash is at 5, m becomes 8, the pass number is 1, pType is
                // XB12H-SB, the channel is H, the type after removal is XB12-SB and the plate text
                // is 30.
                if (heName.Contains("SB")) m = m + 3;
                if (m > 0)
                {
                    // The pass number is the single character after the split dash and is applied
                    // to both sides. A non-numeric character there throws in Convert.ToInt32; for
                    // XG10H-2-20, m is 5 and the pass number is 2.
                    SinglePhaseHeatExchangerObj.Inputs.PassNumber1 = Convert.ToInt32(heName.Substring(m + 1, 1));
                    SinglePhaseHeatExchangerObj.Inputs.PassNumber2 = SinglePhaseHeatExchangerObj.Inputs.PassNumber1;
                    pType = heName.Substring(0, m);
                    // Channel letters are searched after the first three characters, so the
                    // prefix's own letters, such as the X of XG, are not mistaken for a channel
                    // code. Two-letter codes are tested before single letters because
                    // Contains("H") would also match HH or HM.
                    if (pType.Substring(3).Contains("H+"))
                    {
                        chType = "H+";
                    }
                    else if (pType.Substring(3).Contains("HH"))
                    {
                        chType = "HH";
                    }
                    else if (pType.Substring(3).Contains("HM"))
                    {
                        chType = "HM";
                    }
                    else if (pType.Substring(3).Contains("ML"))
                    {
                        chType = "ML";
                    }
                    else if (pType.Substring(3).Contains("H"))
                    {
                        chType = "H";
                    }
                    else if (pType.Substring(3).Contains("L"))
                    {
                        chType = "L";
                    }
                    else if (pType.Substring(3).Contains("M"))
                    {
                        chType = "M";
                    }
                    else if (pType.Substring(3).Contains("X"))
                    {
                        chType = "X";
                    }
                    // The channel code found is widened to everything from its first position up
                    // to the split point (to the first dash for -SB names) and then removed from
                    // the type. For XG10H-2-20: n is 4, chType stays H, pType becomes XG10 and the
                    // plate text is 20; a type part XG10HL would yield channel HL and type XG10.
                    if (chType != "")
                    {
                        n = pType.IndexOf(chType, 3);
                        if (n > 0)
                        {
                            if (heName.Contains("-SB"))
                                chType = pType.Substring(n, pType.IndexOf("-") - n);
                            else chType = pType.Substring(n, m - n);
                            // Removal only touches text after position 3, so a channel letter that
                            // also appears in the first three characters survives.
                            pType = pType.Substring(0, 3) + pType.Substring(3).Replace(chType, "");
                        }
                    }
                    else
                    {
                        // With no channel letter in the type part, the text after the second dash
                        // decides. It becomes LH only when it holds both L and H; otherwise the
                        // channel type is empty. For XB37-1-10H12L, the tail 10H12L gives LH.
                        n = heName.IndexOf("-", m + 1);
                        if (n > 0)
                        {
                            chType = heName.Substring(n + 1);
                            if (chType.Contains("L") && chType.Contains("H")) chType = "LH";
                            else chType = "";
                        }
                    }
                    // The plate text starts three characters past the split: after the dash, the
                    // single pass digit and the next dash.
                    plateNS = heName.Substring(m + 3);
                }
            }
            else if (heName.Substring(0, 3) == "XGC")
            {
                // For XGC names, the dash is searched from index 4, the channel type is the one
                // character after it, and the plate text starts two characters later. Both pass
                // numbers are forced to 1, which matches the check that rejects two passes for
                // XGC.
                m = heName.IndexOf("-", 4);
                if (m > 0)
                {
                    pType = heName.Substring(0, m);
                    chType = heName.Substring(m + 1, 1);
                    plateNS = heName.Substring(m + 3);
                }
                SinglePhaseHeatExchangerObj.Inputs.PassNumber1 = 1;
                SinglePhaseHeatExchangerObj.Inputs.PassNumber2 = 1;
            }

            // Plate text forms: a/b sets PlateNumber a and PlateNumber2 b; aHbL sets a and b, e.g.
            // 10H12L gives 10 and 12; an H with no L sets only PlateNumber; anything else must be
            // a plain integer. PlateNumber2 is not reset in the non-slash forms, so it keeps
            // whatever value the inputs carried.
            m = plateNS.IndexOf("/");
            if (m > 0)
            {
                SinglePhaseHeatExchangerObj.Inputs.PlateNumber = Convert.ToInt32(plateNS.Substring(0, m));
                SinglePhaseHeatExchangerObj.Inputs.PlateNumber2 = Convert.ToInt32(plateNS.Substring(m + 1));
            }
            else
            {
                m = plateNS.IndexOf("H");
                if (m > 0)
                {
                    SinglePhaseHeatExchangerObj.Inputs.PlateNumber = Convert.ToInt32(plateNS.Substring(0, m));
                    n = plateNS.IndexOf("L");
                    if (n > 0)
                        SinglePhaseHeatExchangerObj.Inputs.PlateNumber2 = Convert.ToInt32(plateNS.Substring(m + 1, n - m - 1));
                }
                else
                    SinglePhaseHeatExchangerObj.Inputs.PlateNumber = Convert.ToInt32(plateNS);
            }

            SinglePhaseHeatExchangerObj.Inputs.ChannelType = chType;
            SinglePhaseHeatExchangerObj.Inputs.PlateType = pType;

            // The product name is built from the decoded type, channel and Side1 pass count, and
            // it selects the database rows for the checks that follow.
            string productName = query_DEN.getProductName(pType, chType, SinglePhaseHeatExchangerObj.Inputs.PassNumber1);
            if (SinglePhaseHeatExchangerObj.Inputs.isstandardCalc)
            {
                //判断标准外观尺寸情况下，提交的PlateNumber和PlateNumber2是否存在, 如果没有返回false，不生成结果，提示No relevant products are found。
                getPlateNumberDEN(productName);
                // getPlateNumberDEN overwrites the plate numbers with database values, and a 0/0
                // pair means the requested count has no match. inputsOK then goes false, and
                // eQuotationCalc returns before validation.
                if (SinglePhaseHeatExchangerObj.Inputs.PlateNumber == 0 && SinglePhaseHeatExchangerObj.Inputs.PlateNumber2 == 0)
                    inputsOK = false;
            }
            else
            {
                // getPlateNumberMaxMin is read with index 1 as the minimum and index 0 as the
                // maximum; it is queried twice with the same arguments.
                int pnmin = query_DEN.getPlateNumberMaxMin(true, SinglePhaseHeatExchangerObj.Inputs.isstandardCalc, SinglePhaseHeatExchangerObj.Inputs.AppType, SinglePhaseHeatExchangerObj.Inputs.compType, productName, SinglePhaseHeatExchangerObj.Inputs.conSize, SinglePhaseHeatExchangerObj.Inputs.conType, SinglePhaseHeatExchangerObj.Inputs.deConcept, SinglePhaseHeatExchangerObj.Inputs.maxOpress, SinglePhaseHeatExchangerObj.Inputs.plateThickness, SinglePhaseHeatExchangerObj.Inputs.plantName)[1];
                int pnmax = query_DEN.getPlateNumberMaxMin(true, SinglePhaseHeatExchangerObj.Inputs.isstandardCalc, SinglePhaseHeatExchangerObj.Inputs.AppType, SinglePhaseHeatExchangerObj.Inputs.compType, productName, SinglePhaseHeatExchangerObj.Inputs.conSize, SinglePhaseHeatExchangerObj.Inputs.conType, SinglePhaseHeatExchangerObj.Inputs.deConcept, SinglePhaseHeatExchangerObj.Inputs.maxOpress, SinglePhaseHeatExchangerObj.Inputs.plateThickness, SinglePhaseHeatExchangerObj.Inputs.plantName)[0];

                //板片数小于最小值,赋值
                if (SinglePhaseHeatExchangerObj.Inputs.PlateNumber + SinglePhaseHeatExchangerObj.Inputs.PlateNumber2 < pnmin)
                {
                    // Out-of-range counts are replaced, not rejected, and the second plate number
                    // is dropped. With minimum 10, the pair 4/2 (sum 6) becomes 10/0.
                    SinglePhaseHeatExchangerObj.Inputs.PlateNumber = pnmin;
                    SinglePhaseHeatExchangerObj.Inputs.PlateNumber2 = 0;
                }

                //板片数大于最大值,赋值
                if (SinglePhaseHeatExchangerObj.Inputs.PlateNumber + SinglePhaseHeatExchangerObj.Inputs.PlateNumber2 > pnmax)
                {
                    // With maximum 100, the pair 80/40 becomes 100/0. This check runs second, so
                    // the maximum wins if the minimum is larger than it.
                    SinglePhaseHeatExchangerObj.Inputs.PlateNumber = pnmax;
                    SinglePhaseHeatExchangerObj.Inputs.PlateNumber2 = 0;
                }
            }

            // LH channels count as a multi-channel component for the two-pass channel split.
            bool multiChnnlcomponent = false;
            if (SinglePhaseHeatExchangerObj.Inputs.ChannelType == "LH") multiChnnlcomponent = true;
            int[] chnlNumber = new int[4];
            // A second plate number selects the two-pass or blocked split. Otherwise the single
            // split uses PlateNumber and the Side1 pass count; both splits take side1MoreChannel.
            if (SinglePhaseHeatExchangerObj.Inputs.PlateNumber2 > 0)
            {
                chnlNumber = SinglePhaseHeatExchangerObj.TMFuncGetPlateOrCh.getChnumTwoPassOrBlocked(SinglePhaseHeatExchangerObj.Inputs.PlateNumber, SinglePhaseHeatExchangerObj.Inputs.PlateNumber2, multiChnnlcomponent, SinglePhaseHeatExchangerObj.Inputs.side1MoreChannel);
            }
            else
            {
                chnlNumber = SinglePhaseHeatExchangerObj.TMFuncGetPlateOrCh.getChnumSingle(SinglePhaseHeatExchangerObj.Inputs.PlateNumber, SinglePhaseHeatExchangerObj.Inputs.PassNumber1, SinglePhaseHeatExchangerObj.Inputs.side1MoreChannel);
            }
            // The four counts are stored in order as chP1S1, chP1S2, chP2S1 and chP2S2.
            // updateHeatExchangerResults rebuilds the displayed plate counts from the same fields
            // on each result.
            SinglePhaseHeatExchangerObj.Inputs.chP1S1 = chnlNumber[0];
            SinglePhaseHeatExchangerObj.Inputs.chP1S2 = chnlNumber[1];
            SinglePhaseHeatExchangerObj.Inputs.chP2S1 = chnlNumber[2];
            SinglePhaseHeatExchangerObj.Inputs.chP2S2 = chnlNumber[3];
        }

        // 标准外观尺寸计算时，使用与数据库比对后，带符号的板片数值
        private void getPlateNumberDEN(string productName)
        {
            // Compares the requested plate numbers with the database for a standard-size product
            // and stores the two returned values. Here multiChnnlcomponent follows
            // allowedAsyPlates, not the channel type.
            int[] pns = new int[2];
            bool multiChnnlcomponent = true;
            if (!SinglePhaseHeatExchangerObj.Inputs.allowedAsyPlates) multiChnnlcomponent = false;
            pns = query_DEN.getPlateTypeNpeQ(true, SinglePhaseHeatExchangerObj.Inputs.AppType, SinglePhaseHeatExchangerObj.Inputs.compType.ToString(), productName,
                SinglePhaseHeatExchangerObj.Inputs.PlateNumber, SinglePhaseHeatExchangerObj.Inputs.PlateNumber2,
                multiChnnlcomponent, SinglePhaseHeatExchangerObj.Inputs.conSize, SinglePhaseHeatExchangerObj.Inputs.deConcept, SinglePhaseHeatExchangerObj.Inputs.conType, SinglePhaseHeatExchangerObj.Inputs.maxOpress, SinglePhaseHeatExchangerObj.Inputs.plateMaterial);

            // 与数据库比对后，带符号的板片数值
            SinglePhaseHeatExchangerObj.Inputs.PlateNumber = pns[0];
            // Both numbers are replaced together; setRatingPerformanceInputs treats a returned 0/0
            // as no matching product.
            SinglePhaseHeatExchangerObj.Inputs.PlateNumber2 = pns[1];
        }

        /// <summary>
        /// Fills in display fields on every item of heatExchangerResultsList. Items with no plate
        /// type get a failure message. Other items get a port warning, the product-style name,
        /// grouping, port and volume characteristics, type code, weight, approval and temperature
        /// options, family-specific dimensions and, for XB and XG, accessory lists. AppType,
        /// compType, plantName, approveType and CoCurrent are read from the shared Inputs.
        /// </summary>
        protected void updateHeatExchangerResults()
        {
            string chType = null;
            string pType = null;
            string productName = null;
            int pn1, pn2;
            string outputName;

            for (int i = 0; i < heatExchangerResultsList.Count; ++i)
            {
                CalculationLibrary.SinglePhaseHeatExchangerResults ephe = (SinglePhaseHeatExchangerResults)heatExchangerResultsList[i];

                // An empty plate type marks a failed solve: the message goes to the shared Inputs
                // and the item stays in the list. Other items get a warning when a brine Side2 has
                // a port velocity above 7 or a connection drop above 25 percent of its side drop,
                // or when an X-prefixed type meets the same test on Side1. For example, a
                // connection drop of 3 against a side drop of 10 is 30 percent and warns.
                if (((ephe as CalculationLibrary.HeatExchangerResults).PlateType).Length < 1)
                {
                    SinglePhaseHeatExchangerObj.Inputs.errMessage = "Sovle failed to find any solutions";
                }
                else
                {   
                    //压降或速度警告
                    if ((((ephe as CalculationLibrary.HeatExchangerResults).PortVelocity2 > 7 ||
                        ((ephe as CalculationLibrary.HeatExchangerResults).ConnectionPressureDrop2 / (ephe as CalculationLibrary.HeatExchangerResults).PressureDropSide2 * 100.0) > 25)
                        && query_Bri.IsBrine((ephe as CalculationLibrary.HeatExchangerResults).Side2FluidName))
                        || ((ephe as CalculationLibrary.HeatExchangerResults).PlateType.Substring(0, 1) == "X" &&
                        ((ephe as CalculationLibrary.HeatExchangerResults).PortVelocity1 > 7 ||
                        ((ephe as CalculationLibrary.HeatExchangerResults).ConnectionPressureDrop1 / (ephe as CalculationLibrary.HeatExchangerResults).PressureDropSide1 * 100.0) > 25)))
                    {
                        (ephe as CalculationLibrary.HeatExchangerResults).Status = SelectionStatus.Warning;
                        (ephe as CalculationLibrary.HeatExchangerResults).Message = "the pressure drop or velocity in port is too large.";
                    }
                    pType = (ephe as CalculationLibrary.HeatExchangerResults).PlateType;
                    chType = pType;

                    //将type和Chanel type以及passnumber一起确定出数据库里的相应名称 
                    //比如 type 是XG10 Chaneltype是L(Upward/Downward 1pass with partially transversed herringbone 1), passnumber是1， productname就是XG10L1
                    productName = pType;
                    double[] connCharact = null;
                    // The plate numbers and the four channel counts drive the name built below,
                    // and the characteristic lookups use their total pn + pn2.
                    int pn = (ephe as CalculationLibrary.HeatExchangerResults).PlateNumber;
                    pn2 = (ephe as CalculationLibrary.HeatExchangerResults).PlateNumber2;
                    int N1S1 = ephe.chP1S1;
                    int N1S2 = ephe.chP1S2;
                    int N2S1 = ephe.chP2S1;
                    int N2S2 = ephe.chP2S2;
                    // LH results get the L-then-H name form below, and the other forms are
                    // skipped.
                    bool multiChnnlcomponent = (ephe as CalculationLibrary.HeatExchangerResults).ChannelType == "LH" ? true : false; //加连接板只有标准外观尺寸
                    chType = (ephe as CalculationLibrary.HeatExchangerResults).ChannelType;

                    //根据 产品Model名，流道类型(chType)和程数,得到 产品名称(productName)
                    productName = query_DEN.getProductName(productName, chType, (ephe as CalculationLibrary.HeatExchangerResults).Side1PassNumber);

                    // Standard non-LH names show first-pass channels plus one, then second-pass
                    // channels when present: N1S1 10 and N1S2 9 with a second-pass sum of 4 give
                    // productName-20/4. LH names drop LH from the product name, then show
                    // second-pass channels plus one with L and first-pass channels with H: sums 9
                    // and 12 give -10L12H.
                    if (!multiChnnlcomponent && ephe.isstandardCalc)
                    {
                        if ((N2S1 + N2S2) > 0) outputName = productName + "-" + (N1S1 + N1S2 + 1).ToString() + "/" + (N2S1 + N2S2).ToString();
                        else outputName = productName + "-" + (N1S1 + N1S2 + 1).ToString();
                    }
                    else if (multiChnnlcomponent)
                    {
                        outputName = productName.Replace("LH", "") + "-" + (N2S1 + N2S2 + 1).ToString() + "L" + (N1S1 + N1S2).ToString() + "H";
                    }
                    else if ((N2S1 + N2S2) == 0)
                    {
                        // Non-standard, non-LH results with no second-pass channels use the single
                        // count; first-pass sums of 10 give -11.
                        outputName = productName + "-" + (N1S1 + N1S2 + 1).ToString();
                    }
                    else
                    {
                        // With second-pass channels, HM and ML types report one total plate count
                        // instead of a/b, and when either side has two or more passes the channel
                        // sums are counted twice. Sums 10 and 10 give -41 with two passes and -21
                        // with one; other channel types show -11/10.
                        if ((ephe as CalculationLibrary.HeatExchangerResults).Side1PassNumber >= 2 ||
                            (ephe as CalculationLibrary.HeatExchangerResults).Side2PassNumber >= 2)
                        {
                            if ((ephe as CalculationLibrary.HeatExchangerResults).ChannelType == "HM" || (ephe as CalculationLibrary.HeatExchangerResults).ChannelType == "ML")
                                outputName = productName + "-" + (N1S1 + N1S2 + N2S1 + N2S2 + N1S1 + N1S2 + N2S1 + N2S2 + 1).ToString();
                            else
                                outputName = productName + "-" + (N1S1 + N1S2 + 1).ToString() + "/" + (N2S1 + N2S2).ToString();
                        }
                        else
                        {
                            if ((ephe as CalculationLibrary.HeatExchangerResults).ChannelType == "HM" || (ephe as CalculationLibrary.HeatExchangerResults).ChannelType == "ML")
                                outputName = productName + "-" + (N1S1 + N1S2 + N2S1 + N2S2 + 1).ToString();
                            else
                                outputName = productName + "-" + (N1S1 + N1S2 + 1).ToString() + "/" + (N2S1 + N2S2).ToString();
                        }
                    }



                    (ephe as CalculationLibrary.HeatExchangerResults).HeatExchangerName = outputName;
                    (ephe as CalculationLibrary.HeatExchangerResults).CoCurrent = SinglePhaseHeatExchangerObj.Inputs.CoCurrent;

                    // Grouping is derived from the channel counts, the Side1 pass count and the
                    // channel type; the first argument is always false here.
                    ephe.grouping = query_DEN.GetGrouping(false, ephe.chP1S1, ephe.chP1S2, ephe.chP2S1, ephe.chP2S2, 
                        (ephe as HeatExchangerResults).Side1PassNumber, (ephe as HeatExchangerResults).ChannelType);

                    bool isStdCalc = ephe.isstandardCalc;
                    int pnumsd = (ephe as HeatExchangerResults).Side1PassNumber;
                    string appType = SinglePhaseHeatExchangerObj.Inputs.AppType;
                    string compType = SinglePhaseHeatExchangerObj.Inputs.compType;
                    string plant = SinglePhaseHeatExchangerObj.Inputs.plantName;
                    string plateMaterial = ephe.plateMaterial;
                    string connSize = ephe.connSize;
                    double connL = (ephe as CalculationLibrary.HeatExchangerResults).connL;

                    //标准和高压产品查找无LH chType
                    if (chType.Contains("H") && (chType.Contains("L") && !ephe.isstandardCalc || chType.Contains("M")) || chType.Contains("L") && chType.Contains("M"))
                        chType = chType.Substring(0, 1);

                    // The product name is rebuilt after the channel code is cut to its first
                    // letter for HM, for any code with both L and M, and for LH in non-standard
                    // runs: HM gives H and ML gives M. LH stays whole in standard runs, as do HH
                    // and H+. Port diameters and volumes then depend on the total plate count, and
                    // the picture name depends only on the product; that picture name later
                    // selects the XB61, XB66 and XGF dimension rules.
                    productName = query_DEN.getProductName(pType, chType, (ephe as CalculationLibrary.HeatExchangerResults).Side1PassNumber);

                    //variety of resultes in window are queied from database by appling product name and plate number.
                    (ephe as CalculationLibrary.HeatExchangerResults).portDiameter1 = query_DENCh.getValueformCharactInfo(plant, productName, pn + pn2, "portDia1");
                    (ephe as CalculationLibrary.HeatExchangerResults).portDiameter2 = query_DENCh.getValueformCharactInfo(plant, productName, pn + pn2, "portDia2");
                    (ephe as CalculationLibrary.HeatExchangerResults).ChannelVolume1 = query_DENCh.getValueformCharactInfo(plant, productName, pn + pn2, "Vol1");
                    (ephe as CalculationLibrary.HeatExchangerResults).ChannelVolume2 = query_DENCh.getValueformCharactInfo(plant, productName, pn + pn2, "Vol2");
                    (ephe as CalculationLibrary.HeatExchangerResults).HeatExchangerPicName = query_DENCh.getPlateTypeFromProduct(plant, productName, "PicName");

                    //只有标准外观尺寸的情况下才有建议号
                    if (isStdCalc)
                    {
                        // Only standard runs get a type code, and TR and XGC products get none;
                        // the others take the first code returned. Standard runs also get a weight
                        // here, which the family branches below may overwrite.
                        if (productName.Substring(0, 2) != "TR" && productName.Substring(0, 3) != "XGC")
                        {
                            (ephe as CalculationLibrary.HeatExchangerResults).DENTypeCode = query_DEN.getSTDorreviaCode(true, isStdCalc, true, (ephe as CalculationLibrary.HeatExchangerResults).AppType, (ephe as CalculationLibrary.HeatExchangerResults).HeatExchangerType.ToString(),
                                productName, pn, pn2, plateMaterial, connSize, connL, ephe.maxOpress)[0];
                        }

                        // 不带标准连接板的焊接板，带标准连接板焊接板暂无实验数据。
                        if (connCharact == null)
                            (ephe as CalculationLibrary.HeatExchangerResults).HeatExchangerWeight = query_DEN.getSTnoBOMWeight(isStdCalc, query_DEN.heatType(productName), plant, productName, pn + pn2, ephe.plateThickness);
                    }

                    //高压计算时只取板型匹配类型
                    if (SinglePhaseHeatExchangerObj.Inputs.approveType != "Auto")
                    {
                        // A concrete approval type from the inputs is copied onto every result.
                        // With Auto, the first database option for this product and plate count is
                        // used.
                        ephe.approveType = SinglePhaseHeatExchangerObj.Inputs.approveType;
                    }
                    else
                    {
                        ephe.approveType = query_DEN.getResultValueList(
                        true, isStdCalc, appType, compType, plant, "ApproveType",
                        productName, pn, pn2, "Auto",
                        "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1, false)[0];
                    }

                    // The design temperatures are the first database option, kept as text.
                    ephe.maxOtemp = query_DEN.getResultValueList(
                    true, ephe.isstandardCalc, appType, compType, plant, "MaxOtemp",
                        productName, pn, pn2, "Auto",
                        "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1, false)[0];

                    // Like the maximum, the minimum design temperature is the first option. Each
                    // [0] here needs the lookup to return at least one entry.
                    ephe.minOtemp = query_DEN.getResultValueList(true, ephe.isstandardCalc, appType, compType, plant, "MinOtemp",
                        productName, pn, pn2, "Auto",
                        "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1, false)[0];

                    //对C62-C这种双通道，查不到LengthOfPackage的值
                    if (pType.Contains("XB38"))
                    {
                        (ephe as HeatExchangerResults).LengthOfPackage = query_RC.getA("C62-CX", pn + pn2, false, "MPHE");
                        (ephe as HeatExchangerResults).connL = query_RC.getPlateInfoDouble("C62-CX", "MPHE", "ConnL");
                        (ephe as HeatExchangerResults).HeatExchangerWeight = query_RC.getWeight("C62-CX", pn + pn2, false, "MPHE");
                    }
                    else if (pType.Substring(0, 2) == "XB" && !pType.Contains("XB38"))
                    {
                        (ephe as HeatExchangerResults).HeatExchangerWeight = query_DEN.getSTnoBOMWeight(true, query_DEN.heatType(productName), plant, productName, pn + pn2, ephe.plateThickness);
                        (ephe as HeatExchangerResults).HeatExchangerA = query_XB.getPlateDimA(productName, pn, pn2);
                        // XB38 takes its length, connL and weight from the C62-CX tables by total
                        // plate count. Other XB types always take the weight on the standard basis
                        // and A from both plate numbers. B, C, D, E and connL are filled only when
                        // the picture is neither XB61 nor XB66; otherwise those fields keep their
                        // earlier values.
                        if ((!(ephe as HeatExchangerResults).HeatExchangerPicName.Contains("XB61")) &&
                            (!(ephe as HeatExchangerResults).HeatExchangerPicName.Contains("XB66")))
                        {
                            (ephe as HeatExchangerResults).HeatExchangerB = query_XB.getPlateDimB(productName);
                            // XB12 with a G 1 A connection uses fixed values, C 235 and D 65,
                            // instead of the table values.
                            if ((ephe as HeatExchangerResults).PlateType.Contains("XB12") & ephe.connSize == "G 1 A")
                            {
                                (ephe as HeatExchangerResults).HeatExchangerC = "235";
                                (ephe as HeatExchangerResults).HeatExchangerD = 65;
                            }
                            else
                            {
                                (ephe as HeatExchangerResults).HeatExchangerC = query_XB.getPlateDimC(productName);
                                (ephe as HeatExchangerResults).HeatExchangerD = query_XB.getPlateDimD(productName);
                            }
                            (ephe as HeatExchangerResults).LengthOfPackage = query_XB.getPlateDimE(productName, pn, pn2);
                            // connL comes from the table for every XB type except XB37 and XB12,
                            // which keep the value already on the result.
                            if (!(ephe as HeatExchangerResults).PlateType.Contains("XB37") && !(ephe as HeatExchangerResults).PlateType.Contains("XB12"))
                            {
                                (ephe as HeatExchangerResults).connL = query_XB.getPlateDimFGenenal(productName, pn, pn2);
                            }
                        }
                    }
                    else if (pType.Contains("XGC"))
                    {
                        (ephe as HeatExchangerResults).HeatExchangerA = query_XGC.getPlateDimA(productName, pn + pn2);
                        (ephe as HeatExchangerResults).HeatExchangerC = query_XGC.getPlateDimC(productName, pn + pn2).ToString();
                    }
                    else if ((pType.Contains("XG") && !pType.Contains("XGC")) || pType.Contains("TR"))
                    {
                        // XGC results, handled just above, take A and C by total plate count. XG
                        // and TR results get a weight only in standard runs, and A only in
                        // standard runs, for XGF pictures or for 032 types. B, C, D, G and connL
                        // come from the product alone.
                        if (ephe.isstandardCalc) (ephe as HeatExchangerResults).HeatExchangerWeight = query_DEN.getSTnoBOMWeight(true, query_DEN.heatType(productName), plant, productName, pn + pn2, ephe.plateThickness);
                        //高压和F型小外观板的外形尺寸在表2中暂时没有给出，临时用表1的A、板处理。
                        if (isStdCalc || (ephe as HeatExchangerResults).HeatExchangerPicName.Contains("XGF") || (pType.Contains("032")))
                            (ephe as HeatExchangerResults).HeatExchangerA = query_XG.getPlateDimA(productName, pn + pn2, ephe.plateThickness);
                        (ephe as HeatExchangerResults).HeatExchangerB = query_XG.getPlateDimB(productName);
                        (ephe as HeatExchangerResults).HeatExchangerC = query_XG.getPlateDimC(productName).ToString();
                        (ephe as HeatExchangerResults).HeatExchangerD = query_XG.getPlateDimD(productName);
                        (ephe as HeatExchangerResults).connL = query_XG.getPlateDimE(productName);
                        (ephe as HeatExchangerResults).HeatExchangerG = query_XG.getPlateDimG(productName);
                        //氟化剂还是688用通板高度，其它产品都使用最大板片数H值
                        if (pType.Contains("032") || (ephe as HeatExchangerResults).HeatExchangerPicName.Contains("XGF"))
                        {
                            // For 032 types and XGF pictures, H follows the total plate count. The
                            // exception is non-standard XGF150 and XGF200, where H is A plus the
                            // per-product H.
                            if (isStdCalc || (!pType.Contains("XGF150") && !pType.Contains("XGF200")))
                                (ephe as HeatExchangerResults).HeatExchangerH = query_XG.getPlateDimH(productName, pn + pn2);
                            else
                                (ephe as HeatExchangerResults).HeatExchangerH = (ephe as HeatExchangerResults).HeatExchangerA + query_XG.getPlateDimH(productName);
                        }
                        // J is set for every type except 032. Standard non-XGF runs, XGF150 and
                        // XGF200 take the product's maximum L. The rest look up L for the actual
                        // plate code, channel, plate count, frame extension, thickness and
                        // connection size.
                        if (!pType.Contains("032"))
                        {
                            //XGF系列高压产品如果改520的接管尺寸要连板高，实际用最大板片H值查询是最大值，不用增加。
                            if ((isStdCalc && !(ephe as HeatExchangerResults).HeatExchangerPicName.Contains("XGF")) ||
                                    pType.Contains("XGF150") || pType.Contains("XGF200"))
                                (ephe as HeatExchangerResults).HeatExchangerJ = query_XG.getPlateDimLmax(productName);
                            else
                            {
                                //如果在窗口上改了有效板宽，这里用来查找最大板宽的实际产品
                                string ps = query_DENCh.getValueformCharactInfo(plant, productName, "ProductName", "PlateCode");
                                (ephe as HeatExchangerResults).HeatExchangerJ = query_DEN.getTMDimensionL(productName, 
                                    ps, chType, pn + pn2, plant, ephe.frameExtention, ephe.plateThickness, ephe.connSize);
                            }
                        }
                    }
                    // Accessories are loaded for XB types and for XG types other than XGC; TR and
                    // XGC results get none. Each query returns one ;-separated string, and the
                    // entries of the code list and of every language list are expected to line up
                    // by position.
                    if (pType.Substring(0, 2) == "XB" || (pType.Contains("XG") && !pType.Contains("XGC")))
                    {
                        //水平连接板接管配件
                        ephe.accessoriesCodeList = query_DENAcc.getAccessories(productName, pn + pn2, ephe.connSize, ephe.maxOpress).Split(';');
                        //水平或垂直连接板接管配件, 每转换一次Language就重新查询一次。
                        ephe.accessoriesDataEnglish = query_DENAcc.getAccessoriesData(productName, pn + pn2, "English", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataPolish = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Polish", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataGerman = query_DENAcc.getAccessoriesData(productName, pn + pn2, "German", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataHungarian = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Hungarian", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataChinese = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Chinese", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataRussian = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Russian", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataFrench = query_DENAcc.getAccessoriesData(productName, pn + pn2, "French", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataItalian = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Italian", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataSpanish = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Spanish", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataPortuguese = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Portuguese", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataKorean = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Korean", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataJapanese = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Japanese", ephe.connSize, ephe.maxOpress).Split(';');
                        ephe.accessoriesDataLithuanian = query_DENAcc.getAccessoriesData(productName, pn + pn2, "Lithuanian", ephe.connSize, ephe.maxOpress).Split(';');
                        
                        // An empty code string splits into one empty entry, so this test skips
                        // products without accessories. In that case accessoriesGPL and
                        // accessoriesDataLsit are left unset.
                        if (ephe.accessoriesCodeList[0] != "")
                        {
                            string[] vs = ephe.accessoriesCodeList;
                            ephe.accessoriesGPL = new string[ephe.accessoriesCodeList.Length];
                            for (int j = 0; j < vs.Length; ++j)
                            {
                                // 配件代码的第一位代码和第二位代码
                                string[] @a = vs[j].Split('-');
                                // Each code has the form first-second: the part before the dash
                                // replaces the code-list entry, and the part after becomes its GPL
                                // value, so A-B gives code A and GPL B. vs is the same array, and
                                // each entry is read before it is overwritten. A code without a
                                // dash makes @a[1] throw.
                                ephe.accessoriesCodeList[j] = @a[0];
                                ephe.accessoriesGPL[j] = @a[1];
                            }

                            ephe.accessoriesDataLsit = new string[ephe.accessoriesCodeList.Length];
                            // Builds one summary per code, CodeNumber first and then all thirteen
                            // languages in a fixed order. A language list shorter than the code
                            // list makes the indexing throw.
                            for (int j = 0; j < ephe.accessoriesCodeList.Length; ++j)
                                ephe.accessoriesDataLsit[j] = "CodeNumber=" +
                                    ephe.accessoriesCodeList[j] + "; English=" +
                                    ephe.accessoriesDataEnglish[j] + "; Polish=" +
                                    ephe.accessoriesDataPolish[j] + "; German=" +
                                    ephe.accessoriesDataGerman[j] + "; Hungarian=" +
                                    ephe.accessoriesDataHungarian[j] + "; Chinese=" +
                                    ephe.accessoriesDataChinese[j] + "; Russian=" +
                                    ephe.accessoriesDataRussian[j] + "; French=" +
                                    ephe.accessoriesDataFrench[j] + "; Italian=" +
                                    ephe.accessoriesDataItalian[j] + "; Spanish=" +
                                    ephe.accessoriesDataSpanish[j] + "; Portuguese=" +
                                    ephe.accessoriesDataPortuguese[j] + "; Korean=" +
                                    ephe.accessoriesDataKorean[j] + "; Japanese=" +
                                    ephe.accessoriesDataJapanese[j] + "; Lithuanian=" +
                                    ephe.accessoriesDataLithuanian[j];
                        }
                        // Product type is set for every XB and non-XGC XG result, with or without
                        // accessories, from the product name and the total plate count.
                        ephe.productType = query_XB.getProductType(productName, pn + pn2);
                    }
                }
            }
        }

        /// <summary>
        /// 检查输入值是否在有效范围内
        /// </summary>
        /// <param name="inputs">界面输入的各个值</param>
        /// <param name="checkPlateType">是否需要从板型中拆分出通道类型</param>
        protected void checkHeatExchangerInputs(CalculationLibrary.SinglePhaseHeatExchangerInputs inputs, bool checkPlateType)
        {
            // Each check returns at the first failure and leaves its text in errMessage. Values
            // derived before that point, such as the fluid IDs, stay written to the inputs.
            inputsOK = true;
            // The caller's object becomes the shared Inputs, so the flags and values set below,
            // such as IsSide1Ref, LMTD and the recomputed mass flows, land on the object the
            // solver uses.
            SinglePhaseHeatExchangerObj.Inputs = inputs;
            // st keeps the unsplit plate type; the family and product-list checks below test st,
            // not the split value.
            string st = (inputs as HeatExchangerInputs).PlateType;

            //查找数据库中是否能够满足要求的产品置信度，只有能产品找到最佳板型匹配才在数据库里检测

            //Ha加连接板产品不查数据库，只查询Optimum的选项, 通道类型定位到右侧 -L，高和低都有才能定位到LH上。

            if (checkPlateType)
            {
                // Only named plate types are split; Optimum and Auto types keep their plate type
                // and get channel type Auto. Codes are tried in the order LH, HH, H+, H, then M,
                // L, X, so XG10H gives plate XG10 and channel H. Replace removes every occurrence
                // of the code, not only a trailing one.
                if (!st.Contains("Optimum") && !st.Contains("Auto"))
                {
                    string temp = "";
                    string plateType = st;
                    // 如果有连接板，带LH通道类型
                    if (st.Contains("LH"))
                    {
                        temp = "LH";
                        plateType = st.Replace(temp, "");
                    }
                    else if (st.Contains("HH"))
                    {
                        temp = "HH";
                        plateType = st.Replace(temp, "");
                    }
                    else if (st.Contains("H+"))
                    {
                        temp = "H+";
                        plateType = st.Replace(temp, "");
                    }
                    else if (st.Contains("H"))
                    {
                        temp = "H";
                        plateType = st.Replace(temp, "");
                    }
                    else if (st.Contains("M") && !st.Contains("XGM") && !st.Contains("TRM"))
                    {
                        temp = "M";
                        plateType = st.Replace(temp, "");
                    }
                    else if ((st.Contains("XGM") || st.Contains("TRM")) && st.Substring(st.Length - 1) == "M")
                    {
                        // For XGM and TRM, the M belongs to the prefix, so only a trailing M is a
                        // channel code and just the last character is dropped: XGM20M gives XGM20
                        // and M.
                        temp = "M";
                        plateType = st.Substring(0, st.Length - 1);
                    }
                    else if (st.Contains("L") && !st.Contains("XGC") && !st.Contains("TR"))
                    {
                        // Outside XGC and TR types, every L is removed from the plate type.
                        temp = "L";
                        plateType = st.Replace(temp, "");
                    }
                    else if ((st.Contains("XGC") || st.Contains("TR")) && st.Substring(st.Length - 1) == "L")
                    {
                        // For XGC and TR types, an L counts only as the last character, which is
                        // then dropped.
                        temp = "L";
                        plateType = st.Substring(0, st.Length - 1);
                    }
                    else if (st.Substring(2).Contains("X") && !st.Contains("XGC"))
                    {
                        // An X after the first two characters is taken as the channel code, and
                        // the last character is dropped: XG10X gives XG10 and X. A plate type
                        // matching no code keeps its text and gets an empty channel type.
                        temp = "X";
                        plateType = st.Substring(0, st.Length - 1);
                    }

                    (inputs as HeatExchangerInputs).PlateType = plateType;
                    (inputs as HeatExchangerInputs).ChannelType = temp;
                }
                else (inputs as HeatExchangerInputs).ChannelType = "Auto";
            }


            //判断换热器的类别
            if (st.Contains("XB")) (inputs as HeatExchangerInputs).HeatExchangerType = PlateHeatExchangerType.XB;
            else if (st.Contains("XG") && !st.Contains("XGC")) (inputs as HeatExchangerInputs).HeatExchangerType = PlateHeatExchangerType.XG;
            else if (st.Contains("XGC")) (inputs as HeatExchangerInputs).HeatExchangerType = PlateHeatExchangerType.XGC;
            else if (st.Contains("TR")) (inputs as HeatExchangerInputs).HeatExchangerType = PlateHeatExchangerType.TR;
            else if (st.Substring(0, 2) == "B3") (inputs as HeatExchangerInputs).HeatExchangerType = PlateHeatExchangerType.BPHE;
            else if (st.Contains("Optimum") && st.Contains("BPHE")) (inputs as HeatExchangerInputs).HeatExchangerType = PlateHeatExchangerType.BPHE;
            else (inputs as HeatExchangerInputs).HeatExchangerType = PlateHeatExchangerType.MPHE;

            //获取产品列表
            List<string> pArray = null;
            // The family was just set from st by testing, in order, XB, XG, XGC, TR, a B3 prefix
            // and Optimum with BPHE, falling back to MPHE. The locals copy the shared Inputs'
            // range limits, which filter the product list below.
            bool global = SinglePhaseHeatExchangerObj.Inputs.isstandardCalc;
            string appType = (inputs as HeatExchangerInputs).AppType;
            string compType = (inputs as HeatExchangerInputs).compType;
            int pumSd = (inputs as HeatExchangerInputs).PassNumber1;
            string plateMaterial = SinglePhaseHeatExchangerObj.Inputs.plateMaterial;
            string HexType = SinglePhaseHeatExchangerObj.Inputs.hexType;
            string productType = SinglePhaseHeatExchangerObj.Inputs.productType;
            string maxOpress = SinglePhaseHeatExchangerObj.Inputs.maxOpress;
            string maxOtemp = SinglePhaseHeatExchangerObj.Inputs.maxOtemp;
            string minOtemp = SinglePhaseHeatExchangerObj.Inputs.minOtemp;
            string conType = SinglePhaseHeatExchangerObj.Inputs.conType;
            string conSize = SinglePhaseHeatExchangerObj.Inputs.conSize;
            string plateThickness = SinglePhaseHeatExchangerObj.Inputs.plateThickness;
            string approveType = SinglePhaseHeatExchangerObj.Inputs.approveType;
            string gasketMaterial_Seq1 = SinglePhaseHeatExchangerObj.Inputs.gasketMaterial;
            string gasketAchment_Seq2 = SinglePhaseHeatExchangerObj.Inputs.gasketAchment;
            string plant = SinglePhaseHeatExchangerObj.Inputs.plantName;
            string deConcept = SinglePhaseHeatExchangerObj.Inputs.deConcept;

            //if select read db for opitmize model, assume input model is valid. to avoid unnesseccary error message
            if (inputs.HeatExchangerType.ToString().Substring(0, 1) == "X" || inputs.HeatExchangerType == PlateHeatExchangerType.TR)
            {
                // Only X families and TR are checked against the database product list; BPHE and
                // MPHE skip this check. An empty list means the range limits exclude every
                // product.
                pArray = query_DEN.getPlateListOrg(true, global, appType, compType, "", pumSd, plateMaterial, HexType, productType, maxOpress, maxOtemp, minOtemp,
                    conType, conSize, plateThickness, approveType, gasketMaterial_Seq1, gasketAchment_Seq2, plant, deConcept, SinglePhaseHeatExchangerObj.Inputs.concernPrice, SinglePhaseHeatExchangerObj.Inputs.wPrice);
                if (pArray.Count == 0)
                {
                    (inputs as HeatExchangerInputs).errMessage = "No relevant products are found. Please re-input range limitations";
                    inputsOK = false;
                    return;
                }

                //小外观尺寸不能一个端口是连接板，另一个端口不是连接板。
                if (pArray.Count != 0 && !st.Contains("Optimum") && !st.Contains("Auto"))
                {
                    // A named plate type passes when it is a substring of any listed product. The
                    // error is raised only when the last entry also fails to match, so one match
                    // anywhere is enough.
                    for (int i = 0; i < pArray.Count; ++i)
                    {
                        if (pArray[i].Contains((inputs as HeatExchangerInputs).PlateType))
                        {
                            inputsOK = true;
                            break;
                        }
                        else if (pArray.Count - 1 == i)
                        {
                            (inputs as HeatExchangerInputs).errMessage = "No relevant products are found. Please re-input range limitations";
                            inputsOK = false;
                            return;
                        }
                    }
                }
            }

            // The margin must lie between -50 and 200, both ends included.
            if ((inputs as HeatExchangerInputs).HeatExchangerMargin < -50 || (inputs as HeatExchangerInputs).HeatExchangerMargin > 200)
            {
                (inputs as HeatExchangerInputs).errMessage = "the Margin is out of range. Please re-input.";
                inputsOK = false;
                return;
            }
            // Both sides must have the same pass count; setRatingPerformanceInputs already makes
            // them equal for decoded names.
            if ((inputs as HeatExchangerInputs).PassNumber1 != (inputs as HeatExchangerInputs).PassNumber2)
            {
                (inputs as HeatExchangerInputs).errMessage = "PassNumber value of Side1 and Side2 are different. Please re-input.";
                inputsOK = false;
                return;
            }
            //XGC和TR的程数是1
            if (st.Contains("XGC") || st.Contains("TR"))
            {
                // For XGC and TR, only a pass count of exactly 2 is rejected.
                if ((inputs as HeatExchangerInputs).PassNumber1 == 2)
                {
                    (inputs as HeatExchangerInputs).errMessage = "PassNumber values are wrong for that application. Please re-input.";
                    inputsOK = false;
                    return;
                }
            }

            string s1Fluid = "";
            string s2Fluid = "";
            bool isGas1 = false, isGas2 = false;
            // Each fluid name is tried as a refrigerant first, then as a brine. The match sets
            // IsSide1Ref or IsSide2Ref, which later selects the property functions for that side.
            // A name matching neither leaves the ID empty and fails below.
            if (query_Ref.getRefID((inputs as HeatExchangerInputs).Side1FluidName) != "")
            {
                s1Fluid = query_Ref.getRefID((inputs as HeatExchangerInputs).Side1FluidName);
                isGas1 = query_Ref.IsGas(s1Fluid);
                SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref = true;
            }
            else if (query_Bri.getBriID((inputs as HeatExchangerInputs).Side1FluidName) != "")
            {
                s1Fluid = query_Bri.getBriID((inputs as HeatExchangerInputs).Side1FluidName);
                isGas1 = query_Bri.IsGas(s1Fluid);
                SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref = false;
            }
            if (query_Ref.getRefID((inputs as HeatExchangerInputs).Side2FluidName) != "")
            {
                s2Fluid = query_Ref.getRefID((inputs as HeatExchangerInputs).Side2FluidName);
                isGas2 = query_Ref.IsGas(s2Fluid);
                SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref = true;
            }
            else if (query_Bri.getBriID((inputs as HeatExchangerInputs).Side2FluidName) != "")
            {
                s2Fluid = query_Bri.getBriID((inputs as HeatExchangerInputs).Side2FluidName);
                isGas2 = query_Bri.IsGas(s2Fluid);
                SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref = false;
            }

            // The names on the inputs are replaced by the matched IDs, so the solver and every
            // later lookup use the IDs.
            if (s1Fluid == "")
            {
                (inputs as HeatExchangerInputs).errMessage = "The fluid of Side1 is not in the list of the fluid list. Please re-input.";
                inputsOK = false;
                return;
            }
            (inputs as HeatExchangerInputs).Side1FluidName = s1Fluid;

            if (s2Fluid == "")
            {
                (inputs as HeatExchangerInputs).errMessage = "The fluid of Side2 is not in the list of the fluid list. Please re-input.";
                inputsOK = false;
                return;
            }
            (inputs as HeatExchangerInputs).Side2FluidName = s2Fluid;

            // The requested gas state must agree with the fluid. Gas is refused for a fluid not
            // listed as gas, and liquid is refused when the ID contains Steam or Air.
            if ((inputs.IsGas1 && !isGas1) || (!inputs.IsGas1 && (s1Fluid.Contains("Steam") || s1Fluid.Contains("Air"))))
            {
                (inputs as HeatExchangerInputs).errMessage = "the state of fluid of Side1 is wrong. Please re-input.";
                inputsOK = false;
                return;
            }

            if ((inputs.IsGas2 && !isGas2) || (!inputs.IsGas2 && (s2Fluid.Contains("Steam") || s2Fluid.Contains("Air"))))
            {
                (inputs as HeatExchangerInputs).errMessage = "the state of fluid of Side2 is wrong. Please re-input.";
                inputsOK = false;
                return;
            }

            // A pair where both sides are steam is rejected.
            if (query_Bri.IsSteam(s1Fluid) && query_Bri.IsSteam(s2Fluid))
            {
                (inputs as HeatExchangerInputs).errMessage = "There could be only one steam fluid. Please re-input.";
                inputsOK = false;
                return;
            }

            // inp starts from the Side1 pressure. When Side1 is a gas refrigerant, its
            // supercritical check and saturation temperature are based on the Side1 pressure
            // value.
            double inp = (inputs as HeatExchangerInputs).Side1FluidPress;
            double press2 = (inputs as HeatExchangerInputs).Side2FluidPress;
            int len1 = s1Fluid.Length;
            int len2 = s2Fluid.Length;
            double pc1 = 0, pc2 = 0, ts1out=0, ts1in=0, ts2out=0, ts2in=0;
            int type = 1;

            // For a liquid refrigerant, the pressure becomes 95 percent of the critical pressure
            // (critical 4.0 gives 3.8), and the saturation temperature there, with type 1, is
            // stored as ts1out, the upper bound for liquid temperatures. For a gas, a pressure
            // above critical is rejected, and saturation at the entered pressure, with type 2, is
            // stored as ts1in, the lower bound. The enthalpy calls later use this possibly
            // replaced pressure.
            if (SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref)
            {
                pc1 = PropertiesRef.CriticalPressure(s1Fluid, len1);
                if (!inputs.IsGas1)
                {
                    inp = 0.95 * pc1;
                    type = 1;
                    ts1out = PropertiesRef.SaturationTemperatureP(s1Fluid, ref inp, ref type, len1);
                }
                else
                {
                    if (pc1 < inp)
                    {
                        (inputs as HeatExchangerInputs).errMessage = " Fluid pressure of Side1 is supercritical. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                    type = 2;
                    ts1in = PropertiesRef.SaturationTemperatureP(s1Fluid, ref inp, ref type, len1);
                }
            }

            if (SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref)
            {
                // Side2 follows the same rules, using press2, ts2out and ts2in.
                pc2 = PropertiesRef.CriticalPressure(s2Fluid, len2);
                if (!inputs.IsGas2)
                {
                    press2 = 0.95 * pc2;
                    type = 1;
                    ts2out = PropertiesRef.SaturationTemperatureP(s2Fluid, ref press2, ref type, len2);
                }
                else
                {
                    if (pc2 < press2)
                    {
                        (inputs as HeatExchangerInputs).errMessage = " Fluid pressure of Side2 is supercritical. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                    type = 2;
                    ts2in = PropertiesRef.SaturationTemperatureP(s2Fluid, ref press2, ref type, len2);
                }
            }

            // Two refrigerants give Ref2Ref, two non-refrigerants give Fld2Fld, and a mixed pair
            // gives Ref2Fld.
            if (SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref && SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref)
                SinglePhaseHeatExchangerObj.Inputs.SingleHeatExchangerType = SinglePhaseHeatExchangerType.Ref2Ref;
            else if (!SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref && !SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref)
                SinglePhaseHeatExchangerObj.Inputs.SingleHeatExchangerType = SinglePhaseHeatExchangerType.Fld2Fld;
            else
                SinglePhaseHeatExchangerObj.Inputs.SingleHeatExchangerType = SinglePhaseHeatExchangerType.Ref2Fld;

            double lowLimit = 0;
            double upLimit = 0;
            double conc1 = (inputs as HeatExchangerInputs).Side1FluidConc;
            double conc2 = (inputs as HeatExchangerInputs).Side2FluidConc;

            // Concentration limits apply only to non-refrigerant sides, and both limits are
            // inclusive.
            if (!SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref)
            {
                lowLimit = query_Bri.getConcLowLimit(s1Fluid);
                upLimit = query_Bri.getConcUpperLimit(s1Fluid);
                if (conc1 < lowLimit || conc1 > upLimit)
                {
                    (inputs as HeatExchangerInputs).errMessage = "The concentration value of Side1 is out of range. Please re-input.";
                    inputsOK = false;
                    return;
                }
            }
            if (!SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref)
            {
                lowLimit = query_Bri.getConcLowLimit(s2Fluid);
                upLimit = query_Bri.getConcUpperLimit(s2Fluid);
                if (conc2 < lowLimit || conc2 > upLimit)
                {
                    (inputs as HeatExchangerInputs).errMessage = "The concentration value of Side2 is out of range. Please re-input.";
                    inputsOK = false;
                    return;
                }
            }

            //Others checks
            double heatExchangerLoad = (inputs as HeatExchangerInputs).HeatExchangerLoad;
            double inlet1 = inputs.InletTemp1;
            double inlet2 = inputs.InletTemp2;
            double outlet1 = inputs.OutletTemp1;
            double outlet2 = inputs.OutletTemp2;
            double m1 = (inputs as HeatExchangerInputs).Side1MassFlow;
            double m2 = (inputs as HeatExchangerInputs).Side2MassFlow;

            double h1 = 0, h2 = 0, h3 = 0, h4 = 0, cp, cp2;
            double t1, t2;

            // Only a negative load is rejected; a zero load passes this test.
            if (heatExchangerLoad < 0)
            {
                (inputs as HeatExchangerInputs).errMessage = "Please inputs the heat load value.";
                inputsOK = false;
                return;
            }

            //Checking inlet state
            if (SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref)
            {
                // A refrigerant inlet temperature is checked against the saturation bound for its
                // state, and the enthalpy is then taken at that temperature and at inp.
                if (!inputs.IsGas1)
                {
                    if (ts1out < inlet1)
                    {
                        (inputs as HeatExchangerInputs).errMessage = "Inlet state of Side1 is not liquid. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                }
                else
                {
                    if (ts1in > inlet1)
                    {
                        (inputs as HeatExchangerInputs).errMessage = "Inlet state of Side1 is not gas. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                }
                h1 = PropertiesRef.EnthalpyTP(s1Fluid, ref inlet1, ref inp, len1);
            }

            //Checking outlet state
            if (!query_Bri.IsSteam(s1Fluid) && SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref)
            {
                // The outlet uses the same bounds, and steam sides skip this check.
                if (!inputs.IsGas1)
                {
                    if (ts1out < outlet1)
                    {
                        (inputs as HeatExchangerInputs).errMessage = "Outlet state of Side1 is not liquid. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                }
                else
                {
                    if (ts1in > outlet1)
                    {
                        (inputs as HeatExchangerInputs).errMessage = "Outlet state of Side1 is not gas. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                }
                h2 = PropertiesRef.EnthalpyTP(s1Fluid, ref outlet1, ref inp, len1);
            }

            //Checking inlet state
            if (SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref)
            {
                // Side2 repeats the Side1 inlet and outlet rules with ts2out, ts2in and press2.
                if (!inputs.IsGas2)
                {
                    if (ts2out < inlet2)
                    {
                        (inputs as HeatExchangerInputs).errMessage = "Inlet state of Side2 is not liquid. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                }
                else
                {
                    if (ts2in > inlet2)
                    {
                        (inputs as HeatExchangerInputs).errMessage = "Inlet state of Side2 is not gas. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                }
                h3 = PropertiesRef.EnthalpyTP(s2Fluid, ref inlet2, ref press2, len2);
            }

            //Checking outlet state
            if (!query_Bri.IsSteam(s2Fluid) && SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref)
            {
                if (!inputs.IsGas2)
                {
                    if (ts2out < outlet2)
                    {
                        (inputs as HeatExchangerInputs).errMessage = "Outlet state of Side2 is not liquid. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                }
                else
                {
                    if (ts2in > outlet2)
                    {
                        (inputs as HeatExchangerInputs).errMessage = "Outlet state of Side2 is not gas. Please re-input.";
                        inputsOK = false;
                        return;
                    }
                }
                h4 = PropertiesRef.EnthalpyTP(s2Fluid, ref outlet2, ref press2, len2);
            }

            if (SinglePhaseHeatExchangerObj.Inputs.IsSide1Ref)
            {
                // Mass flows are recomputed from the load, and the values first read into m1 and
                // m2 are discarded. Refrigerants use the enthalpy change: load 100 with enthalpies
                // 400 and 250 gives 0.667. Steam uses latent heat at the inlet temperature, and
                // other fluids use specific heat at the mean temperature.
                m1 = heatExchangerLoad / Math.Abs(h1 - h2);
            }
            else if (query_Bri.IsSteam(s1Fluid))
            {
                m1 = heatExchangerLoad / PropertiesBrine.SteamLatentHeat(inlet1);
            }
            else
            {
                // For example, inlet 12 and outlet 7 give a mean of 9.5; with cp 4.2 and load 100,
                // m1 = 100 / (4.2 × 5) ≈ 4.76. Equal inlet and outlet temperatures divide by zero,
                // and the temperature-pattern check below rejects that input.
                t2 = 0.5 * (inlet1 + outlet1);
                cp = PropertiesBrine.SpecificHeat(s1Fluid, ref conc1, ref inp, ref t2, len1);
                m1 = heatExchangerLoad / (cp * Math.Abs(inlet1 - outlet1));
            }

            if (SinglePhaseHeatExchangerObj.Inputs.IsSide2Ref)
            {
                m2 = heatExchangerLoad / Math.Abs(h3 - h4);
            }
            else if (query_Bri.IsSteam(s2Fluid))
            {
                m2 = heatExchangerLoad / PropertiesBrine.SteamLatentHeat(inlet2);
            }
            else
            {
                t1 = 0.5 * (inlet2 + outlet2);
                cp2 = PropertiesBrine.SpecificHeat(s2Fluid, ref conc2, ref press2, ref t1, len2);
                m2 = heatExchangerLoad / (cp2 * Math.Abs(inlet2 - outlet2));
            }
            (inputs as HeatExchangerInputs).Side1MassFlow = m1;
            (inputs as HeatExchangerInputs).Side2MassFlow = m2;

            // Steam must be on the hotter side, compared by the sum of inlet and outlet
            // temperatures. Steam at 120 and 120 against 60 and 80 passes, because 240 > 140.
            if (query_Bri.IsSteam(s1Fluid) && (inlet1 + outlet1 <= inlet2 + outlet2)
                || query_Bri.IsSteam(s2Fluid) && (inlet2 + outlet2 <= inlet1 + outlet1))
            {
                (inputs as HeatExchangerInputs).errMessage = "Steam should be on the hot side. Please re-input.";
                inputsOK = false;
                return;
            }

            double dtsA, dtsB, lmtd;
            // Co-current compares inlet with inlet and outlet with outlet; counter-current
            // compares each inlet with the other side's outlet.
            if ((inputs as HeatExchangerInputs).CoCurrent)
            {
                dtsA = inlet1 - inlet2;
                dtsB = outlet1 - outlet2;
            }
            else
            {
                dtsA = inlet1 - outlet2;
                dtsB = outlet1 - inlet2;
            }
            // A zero or sign-changing end difference means the temperature profiles meet or cross.
            // Counter-current 80 to 60 against 40 to 70 gives 10 and 20, product 200, so it
            // passes.
            if (dtsA * dtsB <= 0)
            {
                (inputs as HeatExchangerInputs).errMessage = "Temperature crossing. Please re-input.";
                inputsOK = false;
                return;
            }

            // Side1 must cool while Side2 heats, with Side1 hotter on average, or the reverse. An
            // unchanged temperature on either side fails both patterns.
            if (!((inlet1 + outlet1 - (inlet2 + outlet2)) > 0 && (inlet1 - outlet1) > 0 && (inlet2 - outlet2) < 0)
                && !((inlet1 + outlet1 - (inlet2 + outlet2)) < 0 && (inlet1 - outlet1) < 0 && (inlet2 - outlet2) > 0))
            {
                (inputs as HeatExchangerInputs).errMessage = "Impossible temperatures. Please re-input.";
                inputsOK = false;
                return;
            }

            // The log mean is used only when one difference is more than twice the other;
            // otherwise the arithmetic mean is used. 10 and 30 give 20 / ln 3 ≈ 18.2, while 10 and
            // 15 give 12.5. Abs keeps the result positive when both differences are negative.
            if (dtsA / dtsB > 2)
            {
                lmtd = Math.Abs((dtsA - dtsB) / Math.Log(dtsA / dtsB));
            }
            else if (dtsB / dtsA > 2)
            {
                lmtd = Math.Abs((dtsB - dtsA) / Math.Log(dtsB / dtsA));
            }
            else
            {
                lmtd = Math.Abs((dtsA + dtsB) * 0.5);
            }
            SinglePhaseHeatExchangerObj.Inputs.LMTD = lmtd;

            // A negative flowAC is rejected only after LMTD has been stored on the Inputs.
            if (SinglePhaseHeatExchangerObj.Inputs.flowAC < 0)
            {
                (inputs as HeatExchangerInputs).errMessage = "Impossible flow rate of AC. Please re-input.";
                inputsOK = false;
                return;
            }
        }
    }
}
