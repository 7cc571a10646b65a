/*
 * Searches for the smallest plate counts at which a plate heat exchanger still reaches a required
 * outlet temperature without exceeding its pressure-drop limits. RealOutletCalc does this for one
 * exchanger. RealOutletCalc2AC does it for two separated AC exchanger inputs, switching to the
 * other input after each accepted trial. Each trial follows the same path: set plate numbers,
 * optionally snap them to product plate counts through DENListQuery, convert them to channel
 * counts and back through FuncGetPlateOrCh, then run the rating and/or performance calculation.
 * The shared helper objects and the result lists live on the instance, so each call overwrites the
 * results of the previous one. RealOutletCalc writes its trial plate and channel numbers straight
 * into the input it receives, while RealOutletCalc2AC sets only PerformanceMode on its input and
 * writes its trials into shallow copies.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.Common;
using System.Data.Sql;
using System.Xml.XPath;
using System.Windows.Forms;

namespace CalculationLibrary
{
    /// <summary>
    /// One instance keeps its helper objects and result lists across calls. Each search reads
    /// helper state right after setting it, so the results of a call are only valid until the next
    /// call on the same instance.
    /// </summary>
    public class CalcRealOutlet
    {
        // instance of classes to perform rating and functions calculations
        public FuncGetPlateOrCh TMFuncGetPlateOrCh;
        /// <summary>
        /// Used by RealOutletCalc for the convergence-checked rating of each trial, and by
        /// RealOutletCalc2AC to build its two separated inputs.
        /// </summary>
        public RatingCalcF2F TMRatingCalcF2F;
        /// <summary>
        /// Its Inputs are assigned immediately before every PerformanceCalc and its OutputsList is
        /// read right after, because the next call replaces both.
        /// </summary>
        public CalcPerformance TMCalcPerformance;
        /// <summary>
        /// Holds the currently accepted result. It starts as the result for the unchanged input and
        /// is replaced whenever a trial passes every check.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> _OutputsList;
        /// <summary>
        /// Stays null until RealOutletCalc2AC or the setter assigns it. RealOutletCalc2AC can leave
        /// it empty when no second result is produced.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> _OutputsList1;
        /// <summary>
        /// Source of product names and of product-specific plate counts, used through
        /// getPlateNumberDENEx.
        /// </summary>
        private DENListQuery query_DEN = new DENListQuery();

        // constructor, creating the results list and the calculation helpers
        public CalcRealOutlet()
        {
            // OutputsList1 is not created here, so reading it before RealOutletCalc2AC has run
            // returns null.
            _OutputsList = new List<SinglePhaseHeatExchangerResults>();
            TMRatingCalcF2F = new RatingCalcF2F();
            TMCalcPerformance = new CalcPerformance();
            TMFuncGetPlateOrCh = new FuncGetPlateOrCh();
        }

        // Gets and sets the calculation results
        public List<SinglePhaseHeatExchangerResults> OutputsList
        {
            get { return _OutputsList; }
            set { _OutputsList = value; }
        }
        public List<SinglePhaseHeatExchangerResults> OutputsList1
        {
            get { return _OutputsList1; }
            set { _OutputsList1 = value; }
        }

        // Searches the plate numbers that reach the required outlet temperature within the pressure drop limits
        public void RealOutletCalc(SinglePhaseHeatExchangerInputs input0)
        {
            // getting side 1 chanal type
            string chType = input0.ChannelType;
            // In mixed mode only the first character of the channel type is used in the product
            // name lookup for side 1.
            if (input0.resultIsMixed == true)
            {
                chType = chType.Substring(0, 1);
            }

            // getting product name
            string productname = query_DEN.getProductName(input0.PlateType, chType, input0.PassNumber1);
            // Element 1 is used as the lower limit on the total plate count. Any trial that falls
            // below it ends the search.
            int[] maxmin = input0.maxminPlateNumber;
            // true when the side 1 inlet is hotter than the side 2 inlet
            bool isHotSideColder = input0.InletTemp1 > input0.InletTemp2 ? true : false;
            // The target that every trial's OutletTempSide1 is compared with. The input's own
            // field is reset separately at the start of each trial.
            double FinalExitTemp = input0.OutletTemp1; //save it for further use

            int j = 0;
            int[] chnum = new int[4];

            // intitialising input and output values
            TMCalcPerformance.Inputs = input0;
            // Computing the unchanged input first gives OutputsList a fallback result, which
            // remains in place if no trial ever passes.
            TMCalcPerformance.PerformanceCalc(false);

            OutputsList.Clear();
            OutputsList.Add(TMCalcPerformance.OutputsList[0].ShallowCopy());

            // Written back into input0.OutletTemp1 at the start of every trial, so each trial is
            // calculated against the same requested outlet temperature.
            double initTempOutlet1 = input0.OutletTemp1;

            List<SinglePhaseHeatExchangerResults> outputs_tmp = new List<SinglePhaseHeatExchangerResults>();
            int plateInit, plateInit2;
            double pressresult, pressresult2, pdfldAC;

            // A limit of zero means no limit on that pressure drop. The same applies to the AC
            // limit read below.
            double tmpMaxDP1 = input0.MaxPressureDrop1;
            double tmpMaxDP2 = input0.MaxPressureDrop2;

            double tmpACDistFoul = input0.HeatExchangerFouling;

            double tmpACMaxpressureDrop = input0.MaxPressureDropAC;

            // "X fix" because of 3X plate type
            bool isCFFinger3X = input0.HeatExchangerType.ToString() == "XBXG" && !input0.PlateType.Substring(0, 2).Equals("XG") || input0.isstandardCalc == true;
            bool withinDPLimit = false;
            bool withinDP1Limit = false;
            bool withinDP2Limit = false;
            int[] plateNumCaled = new int[2];

            int initPlate, initPlate2;
            int numPlatesMaxMin1 = 2, numPlatesMaxMin2 = 2;

            // When set, the two plate numbers are searched as separate values. Otherwise their sum
            // is searched as one count and the second count starts at zero.
            if (isCFFinger3X) //this means a blocked X
            {
                initPlate = input0.PlateNumber;
                initPlate2 = input0.PlateNumber2;
            }
            else
            {
                initPlate = input0.PlateNumber + input0.PlateNumber2;
                initPlate2 = 0;
            }

            bool isSide1 = false;
            // stepSize is how many plates move per adjustment. stepSize2 is the count a side must
            // stay above before it may give up plates. In mixed mode with two or more passes on
            // either side, both become 4.
            int stepSize = 1, stepSize2 = 2;

            if (input0.resultIsMixed == true)
            {
                if (((input0.PassNumber1 >= 2) || (input0.PassNumber2 >= 2)))
                {
                    stepSize = 4; stepSize2 = 4;
                }
            }

            if (input0.resultIsMixed == false)
            {
                // In non-mixed mode initPlate is the upper bound and numPlatesMaxMin1 the lower
                // bound of a bisection, starting at three quarters in integer arithmetic: 40 gives
                // 30, and 10 gives 7.
                numPlatesMaxMin1 = 3 * initPlate / 4;
                numPlatesMaxMin2 = 3 * initPlate2 / 4;
            }
            else
            {
                // In mixed mode the first trial already removes one step, from side 2 if it stays
                // above stepSize2, otherwise from side 1. isSide1 records which side lost plates
                // last. Example: side 2 at 5 with steps 1 and 2 gives 5 - 1 = 4 > 2, so side 2
                // becomes 4.
                if (initPlate2 - stepSize > stepSize2)
                {
                    initPlate2 -= stepSize; isSide1 = false;
                }
                else
                {
                    initPlate -= stepSize; isSide1 = true;
                }
            }
            // In non-mixed mode plateInit is overwritten with each trial's midpoint. Later bound
            // updates compare it with initPlate to detect when the window has closed.
            if (isCFFinger3X)
            {
                plateInit = input0.PlateNumber;
                plateInit2 = input0.PlateNumber2;
            }
            else
            {
                plateInit = input0.PlateNumber + input0.PlateNumber2;
                plateInit2 = 0;
            }

            // isBig stays true until the first failed non-mixed trial and lets the window move
            // down as a whole. DPbig stays true until the first failed mixed trial. DPsmall then
            // records whether that first failure was a pressure miss (true) or a temperature miss
            // (false).
            bool isBig = true;
            bool DPbig = true;
            bool DPsmall = true;
            // isEndPointHit means all limits held and the temperature was reached. isEndPointHit3
            // means all limits held in the performance calculation. isEndPointHit2 follows
            // isEndPointHit.
            bool isEndPointHit = false;
            bool isEndPointHit2 = false;
            bool isEndPointHit3 = false;

            // The loop is left through break or return only. Both end the method with OutputsList
            // holding the last accepted result.
            while (true)
            {
                isEndPointHit = false;
                isEndPointHit2 = false;
                isEndPointHit3 = false;
                // resume the value for initTempOutlet1 each time the plate numbers were changed
                input0.OutletTemp1 = initTempOutlet1;

                // keeping track of whether the rating calculation is done
                j = j + 1;

                // setting the plate numbers for this iteration
                if (input0.resultIsMixed)// check mixed block
                {
                    // In mixed mode the trial counts come directly from the two bounds. Nothing
                    // follows the loop, so the break and the return below both end the method.
                    input0.PlateNumber = initPlate;
                    input0.PlateNumber2 = initPlate2;

                    if (input0.PlateNumber < stepSize2) break;//out
                    if (input0.PlateNumber2 < stepSize2) return;//out
                }
                else
                {
                    // The trial is the midpoint of the window. Upper 40 and lower 30 give (40 +
                    // 30) / 2 = 35 plates.
                    plateInit = (initPlate + numPlatesMaxMin1) / 2;
                    plateInit2 = (initPlate2 + numPlatesMaxMin2) / 2;
                    input0.PlateNumber = plateInit;
                    input0.PlateNumber2 = plateInit2;


                    // A midpoint below the product minimum ends the search and keeps the last
                    // accepted result.
                    if (input0.PlateNumber + input0.PlateNumber2 < maxmin[1]) return;

                }

                // Obtaining the plate numbers for the product
                if (isCFFinger3X)
                {
                    // Replaces the requested counts with the counts the product actually offers.
                    // getPlateNumberDENEx returns two zeros for product names it does not look up,
                    // and two zeros end the search.
                    plateNumCaled = getPlateNumberDENEx(input0.iseQCalc, productname, input0.appID, input0.HeatExchangerType.ToString(), input0.allowedAsyPlates, input0.PlateNumber, input0.PlateNumber2, input0.deConcept, input0.conSize, input0.conType, input0.maxOpress,input0.plateMaterial);
                    input0.PlateNumber = plateNumCaled[0];
                    input0.PlateNumber2 = plateNumCaled[1];

                    if ((input0.PlateNumber == 0) && (input0.PlateNumber2 == 0)) return;
                }
                if (input0.resultIsMixed == true)
                {
                    // The arguments differ by case. LH channels outside asymmetric grouping pass
                    // PlateNumber unchanged and PlateNumber2 minus one. Plate types containing
                    // XGM050 reduce both counts by one. All other types reduce only PlateNumber by
                    // one.
                    if ((input0.ChannelType == "LH" && input0.DENGroupingModeNum != DENGroupingMode.AsymetricalMode))
                    {
                        chnum = TMFuncGetPlateOrCh.getChnumMixed(input0.PlateType, input0.PlateNumber, input0.PlateNumber2 - 1, input0.PassNumber1, input0.side1MoreChannel);
                    }
                    else if (input0.PlateType.Contains("XGM050"))
                    {
                        chnum = TMFuncGetPlateOrCh.getChnumMixed(input0.PlateType, input0.PlateNumber - 1, input0.PlateNumber2 - 1, input0.PassNumber1, input0.side1MoreChannel);
                    }
                    else
                    {
                        chnum = TMFuncGetPlateOrCh.getChnumMixed(input0.PlateType, input0.PlateNumber - 1, input0.PlateNumber2, input0.PassNumber1, input0.side1MoreChannel);
                    }
                }
                else if (input0.PlateNumber2 != 0)
                {
                    // A nonzero second count goes through the two-pass or blocked layout.
                    // Otherwise the total count goes through the single layout with side 1's pass
                    // number.
                    chnum = TMFuncGetPlateOrCh.getChnumTwoPassOrBlocked(input0.PlateNumber, input0.PlateNumber2, false, input0.side1MoreChannel);
                }
                else
                {
                    chnum = TMFuncGetPlateOrCh.getChnumSingle(input0.PlateNumber + input0.PlateNumber2, input0.PassNumber1, input0.side1MoreChannel);
                }


                // The four channel counts are stored in the order the helper returns them. The
                // rating and the performance calculation read them from these fields.
                input0.chP1S1 = chnum[0];
                input0.chP1S2 = chnum[1];
                input0.chP2S1 = chnum[2];
                input0.chP2S2 = chnum[3];


                int[] platenum = new int[2];
                // Converts the channel layout back into plate numbers, so the rated plates match
                // the channels that were actually laid out. A total below element 1 of maxmin ends
                // the search.
                platenum = TMFuncGetPlateOrCh.getPlatenumfromChnum(input0.PlateType, input0.chP1S1, input0.chP1S2, input0.chP2S1, input0.chP2S2, input0.PassNumber1, input0.resultIsMixed, input0.resultIsBlockMixed);

                // Check if resulted plate number is larger than maxmin1
                if (platenum[0] + platenum[1] < maxmin[1])
                {
                    return;
                }

                input0.PlateNumber = platenum[0];
                input0.PlateNumber2 = platenum[1];
                // Calling function to do rating calculation
                bool wellConvergence = TMRatingCalcF2F.RatingCalcFld2Fld(input0);

                if (!wellConvergence)
                {
                    return;
                }

                outputs_tmp = TMRatingCalcF2F.OutputsList;

                pressresult = outputs_tmp[0].PressureDropSide1;
                pressresult2 = outputs_tmp[0].PressureDropSide2;
                pdfldAC = outputs_tmp[0].dpfldAC;

                // A zero limit counts as met. For example, MaxPressureDrop1 of 0 accepts any side
                // 1 drop, while a limit of 50 rejects a drop of 51.
                withinDP1Limit = (tmpMaxDP1 == 0 || pressresult <= tmpMaxDP1) ? true : false;
                withinDP2Limit = (tmpMaxDP2 == 0 || pressresult2 <= tmpMaxDP2) ? true : false;
                withinDPLimit = (tmpACMaxpressureDrop == 0 || pdfldAC <= tmpACMaxpressureDrop) ? true : false;

                // The nested ifs require all three rating limits before the performance
                // calculation is even started.
                if (withinDP1Limit)
                    if (withinDP2Limit)
                        if (withinDPLimit == true)
                        {
                            // performance calculation with the found plates
                            TMCalcPerformance.Inputs = input0;
                            // The performance result is checked against the same limits again. A
                            // trial therefore counts only if both the rating and the performance
                            // calculation stay within limits.
                            TMCalcPerformance.PerformanceCalc(false);
                            outputs_tmp = TMCalcPerformance.OutputsList;
                            pressresult = outputs_tmp[0].PressureDropSide1;
                            pressresult2 = outputs_tmp[0].PressureDropSide2;
                            pdfldAC = outputs_tmp[0].dpfldAC;

                            withinDP1Limit = (tmpMaxDP1 == 0 || pressresult <= tmpMaxDP1) ? true : false;
                            withinDP2Limit = (tmpMaxDP2 == 0 || pressresult2 <= tmpMaxDP2) ? true : false;
                            withinDPLimit = (tmpACMaxpressureDrop == 0 || pdfldAC <= tmpACMaxpressureDrop) ? true : false;

                            if (withinDP1Limit)
                                if (withinDP2Limit)
                                    if (withinDPLimit == true)
                                    {
                                        // Marks that the pressure drops were fine. Further down
                                        // this separates a temperature miss from a pressure miss.
                                        isEndPointHit3 = true;
                                        // Example: side 1 enters hotter with a target of 40. An
                                        // outlet of 38 is accepted and 42 is not. With side 1
                                        // colder the test is reversed.
                                        if ((isHotSideColder && outputs_tmp[0].OutletTempSide1 <= FinalExitTemp) ||
                                             (!isHotSideColder && outputs_tmp[0].OutletTempSide1 >= FinalExitTemp)
                                           )
                                        {
                                            // A copy is stored because TMCalcPerformance's list is
                                            // replaced on the next trial.
                                            OutputsList.Clear();
                                            OutputsList.Add(outputs_tmp[0].ShallowCopy());
                                            isEndPointHit2 = true;
                                            isEndPointHit = true;
                                        }
                                        else
                                        {
                                            isEndPointHit2 = false;
                                        }
                                    }
                        }
                if (isEndPointHit)//found it, try smaller
                {
                    // While DPbig holds, a success takes one step from the side that was not
                    // reduced last. Once the first failure has fixed the direction, a success
                    // shrinks only one side.
                    if (input0.resultIsMixed)//mixed change up down
                    {
                        if (DPbig)
                        {
                            // Example: side 1 was reduced last, so side 2 gives up a step if it
                            // stays above stepSize2. Otherwise side 1 gives it up, and when
                            // neither can, the search ends.
                            if (isSide1)//main mod loop
                            {
                                if (initPlate2 - stepSize > stepSize2)
                                {
                                    initPlate2 -= stepSize; isSide1 = false;
                                }
                                else if (initPlate - stepSize > stepSize2)
                                {
                                    initPlate -= stepSize; isSide1 = true;
                                }
                                else break;//out
                            }
                            else
                            {
                                if (initPlate - stepSize > stepSize2)
                                {
                                    initPlate -= stepSize; isSide1 = true;
                                }
                                else if (initPlate2 - stepSize > stepSize2)
                                {
                                    initPlate2 -= stepSize; isSide1 = false;
                                }
                                else break;//out
                            }
                        }
                        else
                        {
                            // DPsmall true, from an earlier pressure miss, shrinks only side 1.
                            // False, from an earlier temperature miss, shrinks only side 2.
                            if (DPsmall)
                            {
                                if (initPlate - stepSize > stepSize2)
                                {
                                    initPlate -= stepSize; isSide1 = true;
                                }
                                else break;//out// can't be smaller, it is too small already(in X region)
                            }
                            else
                            {
                                if (initPlate2 - stepSize > stepSize2)
                                {
                                    initPlate2 -= stepSize; isSide1 = false;
                                }
                                else break; //out//can't be smaller, it is too small already(in X region)
                            }

                        }
                    }
                    else//non mixed
                    {
                        // On a non-mixed success the midpoint becomes the new upper bound. The
                        // search ends once the upper bound is no longer above the midpoint.
                        if (initPlate < plateInit + 1)//4->3->2->1
                            break;//out
                        // While no trial has failed, reaching the lower bound moves the whole
                        // window down: the midpoint becomes the upper bound and three quarters of
                        // it the lower bound. Trace: 40 and 30 give 35, 32, 31, then 30; 30 is
                        // below 31, so the window becomes 30 and 22.
                        if (isBig)// if too big
                        {
                            if (plateInit < numPlatesMaxMin1 + 1 || (plateInit2 <= numPlatesMaxMin2 + 1 && numPlatesMaxMin2 != 0))
                            {
                                initPlate = plateInit;
                                numPlatesMaxMin1 = 3 * initPlate / 4;

                                initPlate2 = plateInit2;
                                numPlatesMaxMin2 = 3 * initPlate2 / 4;
                                continue;
                            }
                        }
                        // Otherwise the window shrinks from above by setting the upper bound to
                        // the accepted midpoint.
                        initPlate = plateInit;
                        initPlate2 = plateInit2;
                    }
                }
                else if (isEndPointHit2 == false && isEndPointHit3 == true)//pressure drops fine, but outlet temperature not reached
                {
                    // The first failure, if it is a temperature miss, sets DPsmall false and
                    // clears DPbig. A temperature miss after an earlier pressure miss, with
                    // DPsmall true, ends the search.
                    if (input0.resultIsMixed)
                    {
                        if (DPbig) DPsmall = false;
                        DPbig = false;
                        if (DPsmall) return;
                        else //if need smaller
                        {
                            // Moves one step of plates from side 2 to side 1 while side 2 stays
                            // above stepSize2, and marks side 2 as reduced last.
                            if (initPlate2 - stepSize > stepSize2)
                            {
                                initPlate += stepSize;
                                initPlate2 -= stepSize;
                                isSide1 = false;
                            }
                            else break;//out
                        }
                    }
                    else
                    {
                        // A non-mixed temperature miss raises the lower bound to the midpoint.
                        // Example: upper 35 and lower 30 give 32; if 32 fails, the next trial is
                        // (35 + 32) / 2 = 33. Upper 31 with midpoint 30 ends the search, since no
                        // count lies between them.
                        isBig = false;//2->3->4
                        if (initPlate <= plateInit + 1)
                        {
                            break;//out
                        }
                        else
                        {
                            numPlatesMaxMin1 = plateInit;
                            numPlatesMaxMin2 = plateInit2;
                        }
                    }
                }
                else if (input0.resultIsMixed)//pressure drop limits exceeded
                {
                    // The first failure, if it is a pressure miss, sets DPsmall true. A pressure
                    // miss after an earlier temperature miss, with DPsmall false, ends the search.
                    if (DPbig) DPsmall = true;
                    DPbig = false;
                    if (DPsmall == false) return;
                    // Moves one step of plates from side 1 to side 2 while side 1 stays above
                    // stepSize2, and marks side 1 as reduced last.
                    if (initPlate - stepSize > stepSize2)
                    {
                        initPlate -= stepSize;
                        initPlate2 += stepSize;
                        isSide1 = true;
                    }
                    else break;//out
                }
                else //non mixed, pressure drop limits exceeded
                {
                    // A non-mixed pressure miss changes the bounds the same way as a temperature
                    // miss: the lower bound rises to the midpoint, and adjacent bounds end the
                    // search.
                    isBig = false;
                    if (initPlate <= plateInit + 1)
                    {
                        break;//out
                    }
                    else
                    {
                        numPlatesMaxMin1 = plateInit;
                        numPlatesMaxMin2 = plateInit2;
                    }
                }
            }

        }


        /// <summary>
        /// Starts with a performance result for the whole input, then searches the plate counts of
        /// two separated inputs, varying one at a time and switching to the other after each
        /// accepted trial. A trial is accepted when every applicable pressure drop is within its
        /// limit and the chosen outlet temperature is below ACHEX2HTout. The return value is the
        /// flag from the most recent PerformanceCalc.
        /// </summary>
        public bool RealOutletCalc2AC(SinglePhaseHeatExchangerInputs input0)
        {
            bool rtnValue = true;

            // performance mode depends on which side is hotter
            input0.PerformanceMode = input0.Side1isHotter ? 0 : 1;
            TMCalcPerformance.Inputs = input0.ShallowCopy();
            rtnValue = TMCalcPerformance.PerformanceCalc(false);
            this.OutputsList = new List<SinglePhaseHeatExchangerResults>();
            this.OutputsList.Add(TMCalcPerformance.OutputsList[0].ShallowCopy());
            OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
            // Any exception while reading the second result is swallowed, which leaves
            // OutputsList1 empty instead of ending the method.
            try
            {
                OutputsList1.Add(TMCalcPerformance.OutputsList1[0].ShallowCopy());
            }
            catch { }

            // separate inputs for the two AC heat exchangers
            SinglePhaseHeatExchangerInputs AC2HTinput = new SinglePhaseHeatExchangerInputs();
            SinglePhaseHeatExchangerInputs AC2CTinput = new SinglePhaseHeatExchangerInputs();
            AC2HTinput = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(input0.ShallowCopy(), !input0.AC2hex, 1);
            AC2CTinput = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(input0.ShallowCopy(), !input0.AC2hex, 2);

            // getting side 1 chanal type
            string chType1 = AC2HTinput.ChannelType;
            if (AC2HTinput.resultIsMixed == true)
            {
                // In mixed mode this drops the first character of the channel type, whereas
                // RealOutletCalc keeps only the first character.
                chType1 = chType1.Substring(1);
            }
            // getting product name
            string productname1 = query_DEN.getProductName(AC2HTinput.PlateType, chType1, 1);
            // With AC2hex set, the pass-1 name is reused. Otherwise the pass-2 name is looked up.
            // productname2 drives the lookup for the main plate numbers, and productname the
            // lookup for the second exchanger's numbers.
            string productname2 = input0.AC2hex ? productname1 : query_DEN.getProductName(AC2HTinput.PlateType, chType1, 2);
            int[] maxmin1 = AC2HTinput.maxminPlateNumber;

            //getting side 2 chanal type
            string chType2 = AC2CTinput.ChannelType;
            if (AC2CTinput.resultIsMixed == true)
            {
                chType2 = chType2.Substring(1);
            }
            // getting product name
            string productname = query_DEN.getProductName(AC2CTinput.PlateType, chType2, 1);
            int[] maxmin2 = AC2CTinput.maxminPlateNumber;
            // chanPosit is 1 or 0 and picks between hot and cold limits by arithmetic. With side 1
            // hotter, DP3 = 1 × ACHEX1HMaxDP + 0 × ACHEX1CMaxDP. Otherwise DP3 takes the C limit
            // and DP4 the H limit, and likewise for DP5 and DP6.
            int chanPosit = input0.Side1isHotter ? 1 : 0;
            int j = 0;
            int[] plateNumCaled = new int[2];
            int[] chnum = new int[4];

            // HT side outlet temperature
            double temp50 = input0.ACHEX2HTout;
            List<SinglePhaseHeatExchangerResults> rowAC2HTout = new List<SinglePhaseHeatExchangerResults>();
            List<SinglePhaseHeatExchangerResults> rowAC2HTout1 = new List<SinglePhaseHeatExchangerResults>();

            // Hold the counts of the current trial for whichever input is being varied, including
            // AC2CTinput, and serve as the midpoint in the bound updates.
            int AC2HTNumPlatesSide1 = 0;
            int AC2HTNumPlatesSide2 = 0;

            // Overall side limits, checked only when ACseparatedDP is off.
            double dbprevDP1 = input0.MaxPressureDrop1;
            double dbprevDP2 = input0.MaxPressureDrop2;
            double dbprevDP3 = chanPosit * input0.ACHEX1HMaxDP + (1 - chanPosit) * input0.ACHEX1CMaxDP;
            double dbprevDP4 = chanPosit * input0.ACHEX1CMaxDP + (1 - chanPosit) * input0.ACHEX1HMaxDP;
            double dbprevDP5 = chanPosit * input0.ACHEX2HMaxDP + (1 - chanPosit) * input0.ACHEX2CMaxDP;
            double dbprevDP6 = chanPosit * input0.ACHEX2CMaxDP + (1 - chanPosit) * input0.ACHEX2HMaxDP;
            bool withinDP1Limit = false;
            bool withinDP2Limit = false;
            bool withinDP3Limit = false;
            bool withinDP4Limit = false;
            bool withinDP5Limit = false;
            bool withinDP6Limit = false;
            double pressresult1 = 0.0D;
            double pressresult2 = 0.0D;
            double pressresult3 = 0.0D;
            double pressresult4 = 0.0D;
            double pressresult5 = 0.0D;
            double pressresult6 = 0.0D;

            // Starting upper bounds. The first input starts one plate below its given count. The
            // second starts one below only when AC2hex is set.
            int plateInit1 = AC2HTinput.PlateNumber - 1;
            int plateInit2 = AC2HTinput.PlateNumber2;
            int plateInit_1 = input0.AC2hex ? AC2CTinput.PlateNumber - 1 : AC2CTinput.PlateNumber;
            int plateInit_2 = AC2CTinput.PlateNumber2;
            // Lower bounds. Non-mixed inputs get three quarters of their upper bound below, for
            // example 20 gives 15.
            int numPlatesMaxMin1 = 0;
            int numPlatesMaxMin2 = 0;
            int numPlatesMaxMin_1 = 2;
            int numPlatesMaxMin_2 = 2;

            bool isSide1 = false;
            bool isSide1CT = false;
            int stepSize = 1, stepSize2 = 2;

            // Each input receives the same first mixed step as in RealOutletCalc, with its own
            // flag recording which side was reduced last.
            if (AC2HTinput.resultIsMixed == false)
            {
                numPlatesMaxMin1 = 3 * plateInit1 / 4;
            }
            else
            {
                if (plateInit2 - stepSize > stepSize2)
                {
                    plateInit2 -= stepSize; isSide1 = false;
                }
                else
                {
                    plateInit1 -= stepSize; isSide1 = true;
                }
            }
            if (AC2CTinput.resultIsMixed == false)
            {
                numPlatesMaxMin_1 = 3 * plateInit_1 / 4;
            }
            else
            {
                if (plateInit_2 - stepSize > stepSize2)
                {
                    plateInit_2 -= stepSize; isSide1CT = false;
                }
                else
                {
                    plateInit_1 -= stepSize; isSide1CT = true;
                }
            }

            SinglePhaseHeatExchangerInputs AC2xTinput = new SinglePhaseHeatExchangerInputs();
            // Combined input that receives the plate and channel numbers of both separated inputs
            // and is passed to the performance calculation.
            AC2xTinput = input0.ShallowCopy();

            // True varies AC2CTinput and false varies AC2HTinput. It flips after every accepted
            // trial.
            bool initHotSide = true;
            // When both inputs share plate type and channel type and are both mixed, they receive
            // identical counts and the combined counts are doubled.
            bool same_product_on_side = AC2HTinput.PlateType == AC2CTinput.PlateType && AC2HTinput.ChannelType == AC2CTinput.ChannelType && AC2HTinput.resultIsMixed && AC2CTinput.resultIsMixed;
            bool conditionGood = false;

            bool isEndPointHit = false;
            bool isEndPointHit2 = false;
            bool isEndPointHit3 = false;
            // The Common variables mirror the varied input's mixed flag, last-reduced flag, bands
            // and lower bounds. The bound updates at the end of the loop change only these
            // variables.
            bool blnToFixDP50 = initHotSide ? AC2CTinput.resultIsMixed : AC2HTinput.resultIsMixed;
            bool isSide2_2 = initHotSide ? isSide1CT : isSide1;
            int Commonplate2Band = initHotSide ? plateInit_2 : plateInit2;
            int Commonplate1Band = initHotSide ? plateInit_1 : plateInit1;
            int Commonplate2BandMaxmin = initHotSide ? numPlatesMaxMin_2 : numPlatesMaxMin2;
            int Commonplate1BandMaxmin = initHotSide ? numPlatesMaxMin_1 : numPlatesMaxMin1;
            while (true)
            {
                isEndPointHit = false;
                isEndPointHit2 = false;
                isEndPointHit3 = false;
                // keeping track of whether the rating calculation is done
                j = j + 1;
                // At the top of each trial the Common values, possibly changed at the end of the
                // previous trial, are written back into the variables of the selected input.
                if (initHotSide)
                {
                    AC2CTinput.resultIsMixed = blnToFixDP50;
                }
                else
                {
                    AC2HTinput.resultIsMixed = blnToFixDP50;
                }
                if (initHotSide)
                {
                    isSide1CT = isSide2_2;
                }
                else
                {
                    isSide1 = isSide2_2;
                }
                if (initHotSide)
                {
                    plateInit_2 = Commonplate2Band;
                }
                else
                {
                    plateInit2 = Commonplate2Band;
                }
                if (initHotSide)
                {
                    plateInit_1 = Commonplate1Band;
                }
                else
                {
                    plateInit1 = Commonplate1Band;
                }
                if (initHotSide)
                {
                    numPlatesMaxMin_2 = Commonplate2BandMaxmin;
                }
                else
                {
                    numPlatesMaxMin2 = Commonplate2BandMaxmin;
                }
                if (initHotSide)
                {
                    numPlatesMaxMin_1 = Commonplate1BandMaxmin;
                }
                else
                {
                    numPlatesMaxMin1 = Commonplate1BandMaxmin;
                }

                // setting the plate numbers of the side that is currently varied
                if (initHotSide)
                {
                    // A mixed input uses its bands directly and ends the search when either count
                    // falls below stepSize2.
                    if (AC2CTinput.resultIsMixed)
                    {
                        AC2CTinput.PlateNumber = plateInit_1;
                        AC2CTinput.PlateNumber2 = plateInit_2;
                        if (AC2CTinput.PlateNumber < stepSize2 || AC2CTinput.PlateNumber2 < stepSize2) break;
                        AC2HTNumPlatesSide1 = AC2CTinput.PlateNumber;
                        AC2HTNumPlatesSide2 = AC2CTinput.PlateNumber2;
                    }
                    else
                    {
                        // A non-mixed input tries the midpoint of its window with no second count.
                        // The minimum check here applies only when AC2hex is set.
                        AC2HTNumPlatesSide1 = (plateInit_1 + numPlatesMaxMin_1) / 2;
                        AC2CTinput.PlateNumber = AC2HTNumPlatesSide1;
                        AC2CTinput.PlateNumber2 = 0;
                        if (input0.AC2hex && AC2CTinput.PlateNumber + AC2CTinput.PlateNumber2 < maxmin2[1]) break;
                    }
                    // With one shared product, the other input is forced to the same counts.
                    if (same_product_on_side)
                    {
                        AC2HTinput.PlateNumber = AC2CTinput.PlateNumber;
                        AC2HTinput.PlateNumber2 = AC2CTinput.PlateNumber2;
                    }
                }
                else
                {
                    if (AC2HTinput.resultIsMixed)
                    {
                        AC2HTinput.PlateNumber = plateInit1;
                        AC2HTinput.PlateNumber2 = plateInit2;
                        if (AC2HTinput.PlateNumber < stepSize2 || AC2HTinput.PlateNumber2 < stepSize2) break;
                        AC2HTNumPlatesSide1 = AC2HTinput.PlateNumber;
                        AC2HTNumPlatesSide2 = AC2HTinput.PlateNumber2;
                    }
                    else
                    {
                        AC2HTNumPlatesSide1 = (plateInit1 + numPlatesMaxMin1) / 2;
                        AC2HTinput.PlateNumber = AC2HTNumPlatesSide1;
                        AC2HTinput.PlateNumber2 = 0;
                        if (input0.AC2hex && AC2HTinput.PlateNumber + AC2HTinput.PlateNumber2 < maxmin1[1]) break;
                    }
                    if (same_product_on_side)
                    {
                        AC2CTinput.PlateNumber = AC2HTinput.PlateNumber;
                        AC2CTinput.PlateNumber2 = AC2HTinput.PlateNumber2;
                    }
                }

                // transferring the plate numbers into the combined input
                if (same_product_on_side)
                {
                    // Both inputs sit in one product, so each count is doubled. Example: 10 and 9
                    // become 20 and 18, and no second exchanger counts are set.
                    AC2xTinput.PlateNumber = 2 * AC2HTinput.PlateNumber;
                    AC2xTinput.PlateNumber2 = 2 * AC2HTinput.PlateNumber2;
                    AC2xTinput.ACHEX2PlateNumber = 0;
                    AC2xTinput.ACHEX2PlateNumber2 = 0;
                }
                else if (AC2HTinput.PlateType == AC2CTinput.PlateType && !AC2HTinput.resultIsMixed && !AC2CTinput.resultIsMixed)
                {
                    AC2xTinput.PlateNumber = AC2HTinput.PlateNumber;
                    AC2xTinput.PlateNumber2 = AC2CTinput.PlateNumber;
                    AC2xTinput.ACHEX2PlateNumber = 0;
                    AC2xTinput.ACHEX2PlateNumber2 = 0;
                }
                else
                {
                    // Otherwise the second input's counts go into the ACHEX2 fields, as a second
                    // product.
                    AC2xTinput.PlateNumber = AC2HTinput.PlateNumber;
                    AC2xTinput.PlateNumber2 = AC2HTinput.PlateNumber2;
                    AC2xTinput.ACHEX2PlateNumber = AC2CTinput.PlateNumber;
                    AC2xTinput.ACHEX2PlateNumber2 = AC2CTinput.PlateNumber2;
                }

                // Snaps the main counts to product counts. Two zeros end the search.
                if (input0.isstandardCalc || ((input0.HeatExchangerType.ToString() == "XBXG") && !productname2.Substring(0, 2).Equals("XG")))
                {
                    //Obtaining 2A product plate numbers
                    plateNumCaled = getPlateNumberDENEx(false, productname2, input0.appID, input0.HeatExchangerType.ToString(), input0.allowedAsyPlates, AC2xTinput.PlateNumber, AC2xTinput.PlateNumber2, input0.deConcept, input0.conSize, input0.conType, input0.maxOpress, input0.plateMaterial);
                    AC2xTinput.PlateNumber = plateNumCaled[0];
                    AC2xTinput.PlateNumber2 = plateNumCaled[1];
                    if (AC2xTinput.PlateNumber == 0 && AC2xTinput.PlateNumber2 == 0) break;
                }
                if (input0.isstandardCalc || ((input0.HeatExchangerType.ToString() == "XBXG") && !productname.Substring(0, 2).Equals("XG")))
                {
                    //Obtaining 2B product plate numbers
                    if (AC2xTinput.ACHEX2PlateNumber != 0 && AC2xTinput.ACHEX2PlateType != "")
                    {
                        plateNumCaled = getPlateNumberDENEx(false, productname, input0.appID, input0.HeatExchangerType.ToString(), input0.allowedAsyPlates, AC2xTinput.ACHEX2PlateNumber, AC2xTinput.ACHEX2PlateNumber2, input0.deConcept, input0.conSize, input0.conType, input0.maxOpress, input0.plateMaterial);
                        AC2xTinput.ACHEX2PlateNumber = plateNumCaled[0];
                        AC2xTinput.ACHEX2PlateNumber2 = plateNumCaled[1];
                        if (AC2xTinput.ACHEX2PlateNumber == 0 && AC2xTinput.ACHEX2PlateNumber2 == 0) break;
                    }
                }
                // The main counts are checked against maxmin1 and the second exchanger's counts
                // against maxmin2. Falling below either ends the search.
                if ((AC2xTinput.PlateNumber + AC2xTinput.PlateNumber2 < maxmin1[1]) || (AC2xTinput.ACHEX2PlateNumber != 0 && AC2xTinput.ACHEX2PlateType != "" && AC2xTinput.ACHEX2PlateNumber + AC2xTinput.ACHEX2PlateNumber2 < maxmin2[1])) break;

                if (!input0.AC2hex)
                {
                    // For an odd first total such as 6 + 5 = 11, the second input takes the
                    // opposite side1MoreChannel setting.
                    if ((AC2HTinput.PlateNumber + AC2HTinput.PlateNumber2) % 2 == 1)//boundary case with an odd total plate number, eg.6+5 and 5+6
                        AC2CTinput.side1MoreChannel = !AC2HTinput.side1MoreChannel;
                }


                // With no second exchanger counts, the channels all go into the combined input's
                // own fields: mixed layout with pass count 2 when the product is shared, otherwise
                // the two-pass or blocked layout.
                if (AC2xTinput.ACHEX2PlateNumber == 0)//hot, cold sideband are in the same product
                {
                    if (same_product_on_side)
                    {
                        // LH and XGM050 types pass the second count minus one. Other types pass it
                        // unchanged.
                        if (AC2xTinput.ChannelType == "LH")
                        {
                            chnum = TMFuncGetPlateOrCh.getChnumMixed(AC2xTinput.PlateType, AC2xTinput.PlateNumber, AC2xTinput.PlateNumber2 - 1, 2, AC2xTinput.side1MoreChannel);
                        }
                        else if (AC2xTinput.PlateType.Contains("XGM050"))
                        {
                            chnum = TMFuncGetPlateOrCh.getChnumMixed(AC2xTinput.PlateType, AC2xTinput.PlateNumber, AC2xTinput.PlateNumber2 - 1, 2, AC2xTinput.side1MoreChannel);
                        }
                        else
                        {
                            chnum = TMFuncGetPlateOrCh.getChnumMixed(AC2xTinput.PlateType, AC2xTinput.PlateNumber, AC2xTinput.PlateNumber2, 2, AC2xTinput.side1MoreChannel);
                        }
                    }
                    else
                    {
                        chnum = TMFuncGetPlateOrCh.getChnumTwoPassOrBlocked(AC2xTinput.PlateNumber, AC2xTinput.PlateNumber2, false, AC2xTinput.side1MoreChannel);
                    }
                    AC2xTinput.chP1S1 = chnum[0];
                    AC2xTinput.chP1S2 = chnum[1];
                    AC2xTinput.chP2S1 = chnum[2];
                    AC2xTinput.chP2S2 = chnum[3];
                }
                else //hot and cold sideband are in different product
                {
                    // Separate products: the first input's channels are laid out with one pass and
                    // its own side1MoreChannel, and they fill the chP fields.
                    if (AC2HTinput.resultIsMixed)
                    {
                        if (AC2xTinput.ChannelType == "LH")
                        {
                            chnum = TMFuncGetPlateOrCh.getChnumMixed(AC2xTinput.PlateType, AC2xTinput.PlateNumber, AC2xTinput.PlateNumber2 - 1, 1, AC2HTinput.side1MoreChannel);
                        }
                        else if (AC2xTinput.PlateType.Contains("XGM050"))
                        {
                            chnum = TMFuncGetPlateOrCh.getChnumMixed(AC2xTinput.PlateType, AC2xTinput.PlateNumber, AC2xTinput.PlateNumber2 - 1, 1, AC2HTinput.side1MoreChannel);
                        }
                        else
                        {
                            chnum = TMFuncGetPlateOrCh.getChnumMixed(AC2xTinput.PlateType, AC2xTinput.PlateNumber, AC2xTinput.PlateNumber2, 1, AC2HTinput.side1MoreChannel);
                        }
                    }
                    else
                    {
                        chnum = TMFuncGetPlateOrCh.getChnumSingle(AC2xTinput.PlateNumber, 1, AC2HTinput.side1MoreChannel);
                    }
                    AC2xTinput.chP1S1 = chnum[0];
                    AC2xTinput.chP1S2 = chnum[1];
                    AC2xTinput.chP2S1 = chnum[2];
                    AC2xTinput.chP2S2 = chnum[3];

                    // The second input's channels are laid out the same way from the ACHEX2 counts
                    // and fill the ACHEX2ch fields.
                    if (AC2CTinput.resultIsMixed)
                    {
                        if (AC2xTinput.ACHEX2ChannelType == "LH")
                        {
                            chnum = TMFuncGetPlateOrCh.getChnumMixed(AC2xTinput.ACHEX2PlateType, AC2xTinput.ACHEX2PlateNumber, AC2xTinput.ACHEX2PlateNumber2 - 1, 1, AC2CTinput.side1MoreChannel);
                        }
                        else if (AC2xTinput.ACHEX2PlateType.Contains("XGM050"))
                        {
                            chnum = TMFuncGetPlateOrCh.getChnumMixed(AC2xTinput.ACHEX2PlateType, AC2xTinput.ACHEX2PlateNumber, AC2xTinput.ACHEX2PlateNumber2 - 1, 1, AC2CTinput.side1MoreChannel);
                        }
                        else
                        {
                            chnum = TMFuncGetPlateOrCh.getChnumMixed(AC2xTinput.ACHEX2PlateType, AC2xTinput.ACHEX2PlateNumber, AC2xTinput.ACHEX2PlateNumber2, 1, AC2CTinput.side1MoreChannel);
                        }
                    }
                    else
                    {
                        chnum = TMFuncGetPlateOrCh.getChnumSingle(AC2xTinput.ACHEX2PlateNumber, 1, AC2CTinput.side1MoreChannel);
                    }

                    AC2xTinput.ACHEX2chP1S1 = chnum[0];
                    AC2xTinput.ACHEX2chP1S2 = chnum[1];
                    AC2xTinput.ACHEX2chP2S1 = chnum[2];
                    AC2xTinput.ACHEX2chP2S2 = chnum[3];
                }

                // performance mode depends on which side is hotter
                AC2xTinput.PerformanceMode = AC2xTinput.Side1isHotter ? 0 : 1;

                // Each trial's results are copied into fresh lists. The second list stays empty
                // when reading the second result throws.
                TMCalcPerformance.Inputs = AC2xTinput.ShallowCopy();
                rtnValue = TMCalcPerformance.PerformanceCalc(false);
                rowAC2HTout = new List<SinglePhaseHeatExchangerResults>();
                rowAC2HTout.Add(TMCalcPerformance.OutputsList[0].ShallowCopy());
                rowAC2HTout1 = new List<SinglePhaseHeatExchangerResults>();
                try
                {
                    rowAC2HTout1.Add(TMCalcPerformance.OutputsList1[0].ShallowCopy());
                }
                catch { }
                // 3 and 4 are the overall side drops. 1 and 2 belong to the first AC exchanger, 5
                // and 6 to the second.
                pressresult3 = rowAC2HTout[0].PressureDropSide1;
                pressresult4 = rowAC2HTout[0].PressureDropSide2;
                pressresult1 = rowAC2HTout[0].ACHEX1PressureDrop1;// first AC hx maybe at the hot side or cold side of process stream
                pressresult2 = rowAC2HTout[0].ACHEX1PressureDrop2;// first AC hx maybe at the hot side or cold side of process stream
                pressresult5 = rowAC2HTout[0].ACHEX2PressureDrop1;//second AC hx maybe at cold side or hot side of process stream
                pressresult6 = rowAC2HTout[0].ACHEX2PressureDrop2;//second AC hx maybe at cold side or hot side of process stream

                // With separated limits, each AC exchanger drop is checked against its H or C
                // limit chosen above, and the overall drops count as met. Otherwise only the
                // overall drops are checked. A limit of zero counts as met in both modes.
                if (input0.ACseparatedDP)
                {
                    withinDP3Limit = true; withinDP4Limit = true;
                    withinDP1Limit = (dbprevDP3 == 0 || pressresult1 <= dbprevDP3) ? true : false;
                    withinDP2Limit = (dbprevDP4 == 0 || pressresult2 <= dbprevDP4) ? true : false;
                    withinDP5Limit = (dbprevDP5 == 0 || pressresult5 <= dbprevDP5) ? true : false;
                    withinDP6Limit = (dbprevDP6 == 0 || pressresult6 <= dbprevDP6) ? true : false;
                }
                else//if overall pressure drop both sides
                {
                    withinDP1Limit = (dbprevDP1 == 0 || pressresult3 <= dbprevDP1) ? true : false;
                    withinDP2Limit = (dbprevDP2 == 0 || pressresult4 <= dbprevDP2) ? true : false;
                    withinDP3Limit = true;
                    withinDP4Limit = true;
                    withinDP5Limit = true;
                    withinDP6Limit = true;
                }

                // All six flags must hold before the temperature test is made.
                if (withinDP1Limit)
                    if (withinDP2Limit)
                        if (withinDP3Limit)
                            if (withinDP4Limit)
                                if (withinDP5Limit)
                                    if (withinDP6Limit)
                                    {
                                        // Reads the second result when a second exchanger is set,
                                        // otherwise the first. The outlet must be strictly below
                                        // ACHEX2HTout: with 60, a value of 59.5 passes and 60
                                        // fails.
                                        conditionGood = ((AC2xTinput.ACHEX2PlateNumber != 0 ? rowAC2HTout1[0].OutletTempSide1 : rowAC2HTout[0].OutletTempSide1) < temp50);
                                        if (conditionGood)
                                        {
                                            isEndPointHit = true;
                                            this.OutputsList = new List<SinglePhaseHeatExchangerResults>();
                                            // Copies the passing result, so the next trial's fresh
                                            // lists do not replace it.
                                            this.OutputsList.Add(rowAC2HTout[0].ShallowCopy());

                                            OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                                            try
                                            {
                                                OutputsList1.Add(rowAC2HTout1[0].ShallowCopy());
                                            }
                                            catch { }
                                            // The accepted counts become the new bands of the
                                            // varied input, or of both inputs when they share a
                                            // product.
                                            if (same_product_on_side)
                                            {
                                                plateInit1 = AC2HTNumPlatesSide1;
                                                plateInit2 = AC2HTNumPlatesSide2;
                                                plateInit_1 = AC2HTNumPlatesSide1;
                                                plateInit_2 = AC2HTNumPlatesSide2;
                                            }
                                            else
                                            {
                                                if (initHotSide)
                                                {
                                                    plateInit_1 = AC2HTNumPlatesSide1;
                                                    plateInit_2 = AC2HTNumPlatesSide2;
                                                }
                                                else
                                                {
                                                    plateInit1 = AC2HTNumPlatesSide1;
                                                    plateInit2 = AC2HTNumPlatesSide2;
                                                }
                                            }
                                            // Switches to the other input. The reload below then
                                            // picks up that input's stored bands and bounds.
                                            initHotSide = !initHotSide;
                                        }
                                        else
                                        {
                                            isEndPointHit3 = true;
                                        }
                                    }
                // isEndPointHit2 is never set in this method, so the second branch below is taken
                // whenever the limits held but the temperature test failed.
                blnToFixDP50 = initHotSide ? AC2CTinput.resultIsMixed : AC2HTinput.resultIsMixed;
                isSide2_2 = initHotSide ? isSide1CT : isSide1;
                Commonplate2Band = initHotSide ? plateInit_2 : plateInit2;
                Commonplate1Band = initHotSide ? plateInit_1 : plateInit1;
                Commonplate2BandMaxmin = initHotSide ? numPlatesMaxMin_2 : numPlatesMaxMin2;
                Commonplate1BandMaxmin = initHotSide ? numPlatesMaxMin_1 : numPlatesMaxMin1;
                if (isEndPointHit)//found it, try smaller
                {
                    // A mixed success takes one step from the band that was not reduced last. When
                    // neither band can give up a step, the search ends.
                    if (blnToFixDP50)//mixed change up down
                    {

                        if (isSide2_2)//main mod loop
                        {
                            if (Commonplate2Band - stepSize > stepSize2)
                            {
                                Commonplate2Band -= stepSize; isSide2_2 = false;
                            }
                            else if (Commonplate1Band - stepSize > stepSize2)
                            {
                                Commonplate1Band -= stepSize; isSide2_2 = true;
                            }
                            else break;//out
                        }
                        else
                        {
                            if (Commonplate1Band - stepSize > stepSize2)
                            {
                                Commonplate1Band -= stepSize; isSide2_2 = true;
                            }
                            else if (Commonplate2Band - stepSize > stepSize2)
                            {
                                Commonplate2Band -= stepSize; isSide2_2 = false;
                            }
                            else break;//out

                        }
                    }
                    else//non mixed
                    {
                        // A non-mixed success sets the newly selected input's lower bound to three
                        // quarters of its band, which is its stored upper count.
                        Commonplate1BandMaxmin = 3 * Commonplate1Band / 4;
                        Commonplate2BandMaxmin = 3 * Commonplate2Band / 4;
                    }
                }
                else if (!isEndPointHit2 && isEndPointHit3)//pressure drops fine, but outlet temperature not reached
                {
                    // A temperature miss ends a mixed search. A non-mixed search ends when the
                    // band is within one of the midpoint; otherwise the midpoint becomes the lower
                    // bound.
                    if (blnToFixDP50 || Commonplate1Band <= AC2HTNumPlatesSide1 + 1) break;//out
                    Commonplate1BandMaxmin = AC2HTNumPlatesSide1;
                    Commonplate2BandMaxmin = AC2HTNumPlatesSide2;
                }
                else if (blnToFixDP50)//pressure drop limits exceeded, mixed
                {
                    // Continues only if band 1 was reduced last and band 2 has room. It moves one
                    // step from band 2 to band 1 and clears the flag, so a second pressure miss in
                    // a row ends the search.
                    if (!isSide2_2 || Commonplate2Band - stepSize <= stepSize2) break;//out
                    Commonplate1Band += stepSize;
                    Commonplate2Band -= stepSize;
                    isSide2_2 = false;
                }
                else//pressure drop limits exceeded, non mixed
                {
                    // A non-mixed pressure miss changes the bounds the same way as a temperature
                    // miss.
                    if (Commonplate1Band <= AC2HTNumPlatesSide1 + 1) break;//out
                    Commonplate1BandMaxmin = AC2HTNumPlatesSide1;
                    Commonplate2BandMaxmin = AC2HTNumPlatesSide2;
                }
            }

            // This is the flag from the last PerformanceCalc, which may belong to a rejected
            // trial.
            return rtnValue;
        }

        /// <summary>
        /// Looks up product plate counts only for names starting with X or containing XBDW. For any
        /// other name it returns two zeros, which both callers treat as the end of the search.
        /// </summary>
        private int[] getPlateNumberDENEx(bool iseQCalc, string productName, string appID, string hexType, bool allowedAsyPlates, int pnPass1, int pnPass2, string deConcept, string conSize, string conType, string maxOpress, string plateMaterial)
        {
            int[] rtnTotalPlates = new int[2];
            if (productName.Substring(0, 1) == "X" || productName.Contains("XBDW"))
            {
                // check database the number of plates it should have
                rtnTotalPlates = this.query_DEN.getPlateTypeNpEx(iseQCalc, appID, hexType, productName, pnPass1, pnPass2, allowedAsyPlates, conSize, deConcept, conType, maxOpress, plateMaterial);
            }
            return rtnTotalPlates;
        }
    }
}
