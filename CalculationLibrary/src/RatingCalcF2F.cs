/*
 * Rates single-phase plate heat exchangers, either one unit or two exchangers whose results are
 * combined. It prepares inputs for HeatExchangerSolver.FldToFldTMRatingCalc and maps the solver's
 * outputs back onto side 1 and side 2 results. RatingCalcToGUI and RatingCalc are the entry
 * points. In two-exchanger mode each exchanger is rated separately, then joined by Merge2ACResults
 * or Additional2Hex1Results. With ACCalcNode 2, a halving search on the second exchanger's cold
 * outlet temperature reruns both ratings and keeps the smallest-area result. Every rating
 * overwrites the shared OutputsList, so callers take ShallowCopy of index 0 before the next run;
 * database queries then fill in costs and option lists.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;


using System.Resources;
using System.Xml.Serialization;
using System.Linq;

namespace CalculationLibrary
{
    public class RatingCalcF2F
    {
        /// <summary>
        /// Inputs read by RatingCalc and RatingCalcToGUI. The lower-level rating methods take their
        /// inputs as parameters instead. Apart from those two entry points, only the plate-limit
        /// query in Merge2ACResults reads this field, for its plantName.
        /// </summary>
        SinglePhaseHeatExchangerInputs _Inputs;

        /// <summary>
        /// Shared result list. RatingCalcFld2Fld clears it and adds exactly one entry at index 0 on
        /// every run, whether the run succeeds or fails. Any method that needs a run's result must
        /// therefore take ShallowCopy of OutputsList[0] before starting the next rating.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> _OutputsList;

        /// <summary>
        /// Second-exchanger result list in the two-exchanger flow. After a merge into one unit it
        /// is reset to a list holding one empty result. This keeps index 0 readable for the
        /// PlateType checks in RatingCalcFld2FldAC2HEX and GetFullFlexibleRes.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> _OutputsList1;
        

        /// <summary>
        /// Results at the lower end, upper end and midpoint of the search interval over the second
        /// exchanger's cold outlet temperature. Each one is taken from OutputsList[0] right after
        /// the pair of exchangers is rated at that temperature. GetFullFlexibleRes moves these
        /// between ends as the interval shrinks.
        /// </summary>
        SinglePhaseHeatExchangerResults _fullResultsDown;
        SinglePhaseHeatExchangerResults _fullResultsUp;
        SinglePhaseHeatExchangerResults _fullResultsMiddle;

        /// <summary>
        /// Snapshot of the interval that GetFullFlexibleRes saves when the midpoint beats both ends
        /// (answer 4). The search then narrows into the lower half first. These values are restored
        /// later so the upper half can still be searched.
        /// </summary>
        SinglePhaseHeatExchangerResults _fullResultsDown0;
        SinglePhaseHeatExchangerResults _fullResultsUp0;
        SinglePhaseHeatExchangerResults _fullResultsMiddle0;

        /// <summary>
        /// Counterparts of the Down/Up/Middle results taken from OutputsList1[0]. Each is set to a
        /// new empty result when OutputsList1 has no entry with a plate type.
        /// CheckFullFlexibleResults then sees an empty PlateType and uses only the first
        /// exchanger's numbers.
        /// </summary>
        SinglePhaseHeatExchangerResults _fullResultsDown2;
        SinglePhaseHeatExchangerResults _fullResultsUp2;
        SinglePhaseHeatExchangerResults _fullResultsMiddle2;

        /// <summary>
        /// Snapshot counterparts of the second-exchanger results, saved and restored together with
        /// the Down0/Up0/Middle0 results so both lists stay aligned.
        /// </summary>
        SinglePhaseHeatExchangerResults _fullResultsDown20;
        SinglePhaseHeatExchangerResults _fullResultsUp20;
        SinglePhaseHeatExchangerResults _fullResultsMiddle20;

        /// <summary>
        /// Interval ends and midpoint in the same units as ACHEX2CTout. The search loop and
        /// GetFullFlexibleRes both stop narrowing once the two ends are 0.2 apart or less.
        /// </summary>
        double _hex2CToutDown;
        double _hex2CToutUp;
        double _hex2CToutMiddle;

        /// <summary>
        /// Temperatures saved together with the 0-suffixed result snapshot. When the lower half is
        /// finished, hex2CToutDown is reset to the saved midpoint and hex2CToutUp to the saved
        /// upper end.
        /// </summary>
        double _hex2CToutDown0;
        double _hex2CToutUp0;
        double _hex2CToutMiddle0;

        /// <summary>
        /// True while a lower-half search started by answer 4 still owes an upper-half restore.
        /// GetFullFlexibleRes clears it when it restores the snapshot, so each saved snapshot is
        /// restored at most once before a new answer 4 replaces it.
        /// </summary>
        bool _middleCalc;

        /// <summary>
        /// Database query helpers used for product names, plate-number limits, costs, option lists
        /// and channel volumes. They are created once per instance and shared by all the methods
        /// below.
        /// </summary>
        DENListQuery query_DEN = new DENListQuery();
        DENCharacteristicsQuery query_DENCh = new DENCharacteristicsQuery();
        RCListQuery query_RC = new RCListQuery();
        /// <summary>
        /// Converts strings such as plate thickness, product area and truncated numbers into
        /// doubles.
        /// </summary>
        Helper strHelp = new Helper();

        /// <summary>
        /// Converts channel counts into plate counts for the merged single-unit result in
        /// Merge2ACResults. It is public, so callers can assign a different instance.
        /// </summary>
        public FuncGetPlateOrCh TMFuncGetPlateOrCh;
        /// <summary>
        /// Creates empty inputs and two empty result lists. Until a rating runs, OutputsList has no
        /// entries, so reading OutputsList[0] before then throws ArgumentOutOfRangeException.
        /// </summary>
        public RatingCalcF2F()
        {
            _Inputs = new SinglePhaseHeatExchangerInputs();
            _OutputsList = new List<SinglePhaseHeatExchangerResults>();
            _OutputsList1 = new List<SinglePhaseHeatExchangerResults>();

            TMFuncGetPlateOrCh = new FuncGetPlateOrCh();
        }
        

        #region public property

        /// <summary>
        /// Plain pass-through properties with no validation. Setting OutputsList replaces the list
        /// object that RatingCalcFld2Fld later clears and refills, so a caller holding the old
        /// reference will not see later results.
        /// </summary>
        public SinglePhaseHeatExchangerInputs Inputs
        {
            get { return _Inputs; }
            set { _Inputs = value; }
        }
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

        public SinglePhaseHeatExchangerResults fullResultsDown
        {
            get { return _fullResultsDown; }
            set { _fullResultsDown = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsUp
        {
            get { return _fullResultsUp; }
            set { _fullResultsUp = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsMiddle
        {
            get { return _fullResultsMiddle; }
            set { _fullResultsMiddle = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsDown0
        {
            get { return _fullResultsDown0; }
            set { _fullResultsDown0 = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsUp0
        {
            get { return _fullResultsUp0; }
            set { _fullResultsUp0 = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsMiddle0
        {
            get { return _fullResultsMiddle0; }
            set { _fullResultsMiddle0 = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsDown2
        {
            get { return _fullResultsDown2; }
            set { _fullResultsDown2 = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsUp2
        {
            get { return _fullResultsUp2; }
            set { _fullResultsUp2 = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsMiddle2
        {
            get { return _fullResultsMiddle2; }
            set { _fullResultsMiddle2 = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsDown20
        {
            get { return _fullResultsDown20; }
            set { _fullResultsDown20 = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsUp20
        {
            get { return _fullResultsUp20; }
            set { _fullResultsUp20 = value; }
        }

        public SinglePhaseHeatExchangerResults fullResultsMiddle20
        {
            get { return _fullResultsMiddle20; }
            set { _fullResultsMiddle20 = value; }
        }

        /// <summary>
        /// The three interval temperatures are public, so a caller can read the final search
        /// interval after RatingCalcFld2FldAC2HEX returns.
        /// </summary>
        public double hex2CToutDown
        {
            get { return _hex2CToutDown; }
            set { _hex2CToutDown = value; }
        }
        public double hex2CToutUp
        {
            get { return _hex2CToutUp; }
            set { _hex2CToutUp = value; }
        }
        public double hex2CToutMiddle
        {
            get { return _hex2CToutMiddle; }
            set { _hex2CToutMiddle = value; }
        }

        public double hex2CToutDown0
        {
            get { return _hex2CToutDown0; }
            set { _hex2CToutDown0 = value; }
        }
        public double hex2CToutUp0
        {
            get { return _hex2CToutUp0; }
            set { _hex2CToutUp0 = value; }
        }
        public double hex2CToutMiddle0
        {
            get { return _hex2CToutMiddle0; }
            set { _hex2CToutMiddle0 = value; }
        }

        public bool middleCalc
        {
            get { return _middleCalc; }
            set { _middleCalc = value; }
        }
        #endregion

        /// <summary>
        /// Entry point for the GUI. It rates with directtFromGUI true, which leaves each
        /// exchanger's raw result in OutputsList and OutputsList1. It then fills properties and
        /// costs for each, and combines them when they form one unit. The rating status is returned
        /// unchanged; on false the lists are left exactly as the failed rating left them.
        /// </summary>
        public bool RatingCalcToGUI()
        {
            bool status1 = RatingCalc(true);
            if(status1)
            {
                // In pre-calc mode only a single exchanger was rated, so only that one result is
                // enriched.
                if (Inputs.DENCalcModeNum != DENCalcMode.DENPreCalc)
                {
                    if (Inputs.AC1hex)
                    {
                        double inputMargin = Inputs.ACseparatedMargin? 0:Inputs.HeatExchangerMargin;
                        // Both exchangers are enriched before merging so that each has its own
                        // TotalCost and TotalCostXB37, which Merge2ACResults adds together.
                        // UpdataRatingPerformanceResultsItems can return two entries for XB37
                        // plates, but only index 0 of each list takes part in the merge.
                        OutputsList = UpdataRatingPerformanceResultsItems(OutputsList,Inputs);
                        OutputsList1 = UpdataRatingPerformanceResultsItems(OutputsList1,Inputs);
                        // calcCost is true here, so the merged result gets TotalCost NaN when its
                        // plate count exceeds the maximum from the plate-number query. The next
                        // line drops such results, which can leave OutputsList empty.
                        OutputsList = Merge2ACResults(OutputsList[0],OutputsList1[0], true, false, inputMargin, true);
                        OutputsList = OutputsList.Where(a=>!double.IsNaN(a.TotalCost)).ToList();
                        // Enriching the merged result again looks up properties and cost for the
                        // merged plate type, channel type and plate numbers. Because
                        // getHeatExchangerPropertiesValueAfterCalc always sets TotalCost, this
                        // replaces the summed cost from the merge.
                        OutputsList = UpdataRatingPerformanceResultsItems(OutputsList,Inputs);
                        // One empty result keeps OutputsList1[0] readable for later PlateType
                        // checks while signalling that there is no separate second unit.
                        OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                        OutputsList1.Add(new SinglePhaseHeatExchangerResults());
                    }
                    else
                    {
                        // For two separate units, Additional2Hex1Results copies exchanger 2's
                        // temperatures and flows onto a copy of exchanger 1's result. OutputsList1
                        // keeps exchanger 2's own result, and both are then enriched separately so
                        // each gets its own cost.
                        OutputsList = Additional2Hex1Results(OutputsList[0], OutputsList1[0]);

                        OutputsList = UpdataRatingPerformanceResultsItems(OutputsList, Inputs);
                        OutputsList1 = UpdataRatingPerformanceResultsItems(OutputsList1, Inputs);

                    }
                }
                else
                {
                    OutputsList = UpdataRatingPerformanceResultsItems(OutputsList, Inputs);
                }
            }
            
            return status1;

        }
       
        //Separate Calc and Get properties
        public bool RatingCalc(bool directtFromGUI)
        {
            // Chooses the path by DENCalcModeNum. Pre-calc rates Inputs once; any other mode goes
            // through the two-exchanger flow. Both paths leave at least one entry in OutputsList,
            // which the mode tag on index 0 depends on. The tag is written on success and failure
            // alike.
            bool status = false;
            if(Inputs.DENCalcModeNum == DENCalcMode.DENPreCalc)
            {
                status = RatingCalcFld2Fld(this.Inputs);
                OutputsList[0].DENCalcModeNum = DENCalcMode.DENPreCalc;
            }
            else
            {
                // directtFromGUI is passed down to RatingCalcFld2Fld2ACUnit. When true, the lists
                // hold the separate per-exchanger results. When false, they hold a merged or
                // annotated result.
                status = RatingCalcFld2FldAC2HEX(this.Inputs,directtFromGUI);
                OutputsList[0].DENCalcModeNum = DENCalcMode.DENNew2AC;
            }
            
            return status;
        }
        
        /// <summary>
        /// Rates exchanger 1 and then exchanger 2, using inputs built by Set2AC2HexSeparatedInput.
        /// Each RatingCalcFld2Fld call overwrites OutputsList, so index 0 is captured right after
        /// each run. If either rating fails, the method returns false immediately, leaving
        /// OutputsList holding the failed entry with an empty PlateType and a solver message.
        /// </summary>
        private bool RatingCalcFld2Fld2ACUnit(SinglePhaseHeatExchangerInputs input0, bool directtFromGUI)
        {
            bool status = true;
            SinglePhaseHeatExchangerInputs inputsHex1New = new SinglePhaseHeatExchangerInputs();
            SinglePhaseHeatExchangerInputs inputsHex2New = new SinglePhaseHeatExchangerInputs();

            List<SinglePhaseHeatExchangerResults> OutputsList1Hex = new List<SinglePhaseHeatExchangerResults>();
            List<SinglePhaseHeatExchangerResults> OutputsList2Hex = new List<SinglePhaseHeatExchangerResults>();

            // oneHex is passed as the negation of AC2hex. When it is true, exchanger 2 keeps the
            // shared plate type and its plate counts are split from the single unit's. When false,
            // exchanger 2 reads its own ACHEX2 plate, channel and count fields.
            inputsHex1New = Set2AC2HexSeparatedInput(input0.ShallowCopy(), !input0.AC2hex, 1);
            status = RatingCalcFld2Fld(inputsHex1New.ShallowCopy());
            if (status)
            {
                OutputsList1Hex.Add(OutputsList[0].ShallowCopy());
            }
            else
            {
                return status;
            }

            // Exchanger 2 is built from input0 again, not from exchanger 1's result, so nothing
            // from the first rating feeds the second.
            inputsHex2New = Set2AC2HexSeparatedInput(input0.ShallowCopy(), !input0.AC2hex, 2);

            status = RatingCalcFld2Fld(inputsHex2New.ShallowCopy());
            if (status)
            {
                OutputsList2Hex.Add(OutputsList[0].ShallowCopy());
            }
            else
            {
                return status;
            }

            // The result flag AC2Hex is set from the negation of AC1hex on the inputs, not from
            // the inputs' AC2hex.
            OutputsList1Hex[0].AC2Hex = !input0.AC1hex;
            OutputsList2Hex[0].AC2Hex = !input0.AC1hex;

            // With directtFromGUI true the results stay unmerged, so RatingCalcToGUI can enrich
            // each one before combining.
            if (directtFromGUI)
            {
                OutputsList = new List<SinglePhaseHeatExchangerResults>();
                OutputsList.Add(OutputsList1Hex[0].ShallowCopy());
                OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                OutputsList1.Add(OutputsList2Hex[0].ShallowCopy());
            }
            else
            {
                // Without the GUI flag, a single unit is merged here without the plate-limit cost
                // check, and OutputsList1 becomes one empty result. For two units, OutputsList1 is
                // set to the local exchanger 2 list itself.
                if (input0.AC1hex)
                {
                    double inputMargin = input0.ACseparatedMargin ? 0 : input0.HeatExchangerMargin;
                    OutputsList.Clear();
                    OutputsList = Merge2ACResults(OutputsList1Hex[0], OutputsList2Hex[0], true, false, inputMargin, false);
                    OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                    OutputsList1.Add(new SinglePhaseHeatExchangerResults());
                }
                else
                {
                    OutputsList.Clear();
                    OutputsList = Additional2Hex1Results(OutputsList1Hex[0], OutputsList2Hex[0]);
                    OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                    OutputsList1 = OutputsList2Hex;
                }
            }

            return status;
        }
        //For 2 AC CalcMode at first  then Rating Calc
        public bool RatingCalcFld2FldAC2HEX(SinglePhaseHeatExchangerInputs input0,bool directtFromGUI)
        {
            
            // Rates the exchanger pair once with the given inputs; that result also becomes the
            // lower end of the search. Only when ACCalcNode is 2 does it then search ACHEX2CTout
            // between that value and ACCentralHeatingTin. At each probe it rebalances temperatures
            // with UpdateMiddleTemp and rates the pair again. Returns false on the first failed
            // rating.
            bool status = true;
            if (status)
            {
                status = RatingCalcFld2Fld2ACUnit(input0.ShallowCopy(), directtFromGUI);
            }
            else
            {
                return status;
            }
            if (status)
            {
                // Every interval result, every snapshot and middleCalc are reset at the start.
                // This stops state from an earlier search on this instance from taking part in
                // this one.
                if(input0.ACCalcNode == 2)
                {
                    fullResultsDown = new SinglePhaseHeatExchangerResults();
                    fullResultsUp = new SinglePhaseHeatExchangerResults();
                    fullResultsMiddle = new SinglePhaseHeatExchangerResults();

                    fullResultsDown0 = new SinglePhaseHeatExchangerResults();
                    fullResultsUp0 = new SinglePhaseHeatExchangerResults();
                    fullResultsMiddle0 = new SinglePhaseHeatExchangerResults();

                    fullResultsDown2 = new SinglePhaseHeatExchangerResults();
                    fullResultsUp2 = new SinglePhaseHeatExchangerResults();
                    fullResultsMiddle2 = new SinglePhaseHeatExchangerResults();

                    fullResultsDown20 = new SinglePhaseHeatExchangerResults();
                    fullResultsUp20 = new SinglePhaseHeatExchangerResults();
                    fullResultsMiddle20 = new SinglePhaseHeatExchangerResults();

                    middleCalc = false;

                    // Example: ACHEX2CTout 40 and ACCentralHeatingTin 60 give Down 40, Up 60 and
                    // Middle 50. The same three values are also stored as the initial snapshot
                    // temperatures.
                    hex2CToutDown = input0.ACHEX2CTout;
                    hex2CToutUp = input0.ACCentralHeatingTin;
                    hex2CToutMiddle = 0.5 * (hex2CToutDown + hex2CToutUp);

                    hex2CToutDown0 = hex2CToutDown;
                    hex2CToutUp0 = hex2CToutUp;
                    hex2CToutMiddle0 = hex2CToutMiddle;

                    SinglePhaseHeatExchangerInputs inputsMiddle = new SinglePhaseHeatExchangerInputs();
                    inputsMiddle = input0.ShallowCopy();
                    int loop=1;

                    // The lower-end result is the rating just done at the input's own ACHEX2CTout.
                    // When the merge left OutputsList1 with one empty result, Down2 is empty and
                    // the later comparisons use only OutputsList areas.
                    fullResultsDown = OutputsList[0].ShallowCopy();
                    if(OutputsList1 != null && OutputsList1[0].PlateType != "")
                    {
                        fullResultsDown2 = OutputsList1[0].ShallowCopy();
                    }
                    else
                    {
                        fullResultsDown2 = new SinglePhaseHeatExchangerResults();
                    }
                    
                    loop++;
                    // The upper end is rated with ACHEX2CTout set to ACCentralHeatingTin.
                    // UpdateMiddleTemp first recomputes exchanger loads and exchanger 1
                    // temperatures for that outlet. inputsMiddle is replaced by its return value
                    // and reused for every later probe.
                    inputsMiddle.ACHEX2CTout = hex2CToutUp;
                    inputsMiddle = UpdateMiddleTemp(inputsMiddle.ShallowCopy());

                    status = RatingCalcFld2Fld2ACUnit(inputsMiddle.ShallowCopy(),directtFromGUI);

                    if (!status)
                    {
                        return status;
                    }

                    fullResultsUp = OutputsList[0].ShallowCopy();
                    if(OutputsList1 != null && OutputsList1[0].PlateType != "")
                    {
                        fullResultsUp2 = OutputsList1[0].ShallowCopy();
                    }
                    else
                    {
                        fullResultsUp2 = new SinglePhaseHeatExchangerResults();
                    }
                    

                    // Each pass rates the midpoint. GetFullFlexibleRes then compares the three
                    // points, puts the best into OutputsList, moves one end to the midpoint, and
                    // returns false to stop. Trace: Down 40, Up 60, midpoint 50. Answer 3 sets Up
                    // to 50, so the next midpoint is 45. Answer 2 there sets Down to 45, and the
                    // next midpoint is 47.5.
                    do
                    {
                        loop++;
                        // The midpoint is recomputed from the current ends at the top of each
                        // pass, because GetFullFlexibleRes may have moved either end or restored
                        // the saved upper half.
                        hex2CToutMiddle = 0.5 * (hex2CToutDown + hex2CToutUp);
                        inputsMiddle.ACHEX2CTout = hex2CToutMiddle;
                        inputsMiddle = UpdateMiddleTemp(inputsMiddle.ShallowCopy());

                        status = RatingCalcFld2Fld2ACUnit(inputsMiddle.ShallowCopy(),directtFromGUI);

                        if (!status)
                        {
                            return status;
                        }

                        // After the loop ends, OutputsList holds what GetFullFlexibleRes selected
                        // during its last call, not the last midpoint rating.
                        fullResultsMiddle = OutputsList[0].ShallowCopy();
                        if(OutputsList1 != null && OutputsList1[0].PlateType != "")
                        {
                            fullResultsMiddle2 = OutputsList1[0].ShallowCopy();
                        }
                        else
                        {
                            fullResultsMiddle2 = new SinglePhaseHeatExchangerResults();
                        }
                        
                    }while (GetFullFlexibleRes(input0.AC1hex) == true && Math.Abs(hex2CToutUp - hex2CToutDown) > 0.2);
                    
                    
                }
                    
            }

            return status;
        }
        /// <summary>
        /// Compares the three interval points by area and then by side 2 pressure drop, using
        /// checkSavingResults(old, new), which is true when new is better. upChanged means the
        /// middle beats up, downChanged means the middle beats down, and middleChanged means up
        /// beats down. Returns 0 (up best, middle beats neither), 1 (down best), 2 (middle beats
        /// down only), 3 (middle beats up only) or 4 (middle beats both).
        /// </summary>
        public int CheckFullFlexibleResults(SinglePhaseHeatExchangerResults fullResUp,SinglePhaseHeatExchangerResults fullResDown,SinglePhaseHeatExchangerResults fullResMiddle,
                                                SinglePhaseHeatExchangerResults fullResUp1,SinglePhaseHeatExchangerResults fullResDown1,SinglePhaseHeatExchangerResults fullResMiddle1,bool ac1Hex)
        {
            // A result with an empty PlateType gets area 999999, so it loses every area comparison
            // against a solved result. The value is written into the shared result object, so it
            // stays on fields such as fullResultsUp afterwards.
            if(fullResUp == null || fullResUp.PlateType == "")
            {
                fullResUp.HeatExchangerArea = 999999;
            }

            if(fullResDown == null || fullResDown.PlateType == "")
            {
                fullResDown.HeatExchangerArea = 999999;
            }

            if(fullResMiddle == null || fullResMiddle.PlateType == "")
            {
                fullResMiddle.HeatExchangerArea = 999999;
            }
            // Second-exchanger results are marked only when ac1Hex is false. A single unit's
            // OutputsList1 entries are left as they are.
            if(!ac1Hex)
            {
                if(fullResUp1 == null || fullResUp1.PlateType == "")
                {
                    fullResUp1.HeatExchangerArea = 999999;
                }

                if(fullResDown1 == null || fullResDown1.PlateType == "")
                {
                    fullResDown1.HeatExchangerArea = 999999;
                }

                if(fullResMiddle1 == null || fullResMiddle1.PlateType == "")
                {
                    fullResMiddle1.HeatExchangerArea = 999999;
                }
            }

            bool upChanged, downChanged, middleChanged;

            // Only fullResUp1 decides the branch. When it has a plate type, the areas and side 2
            // pressure drops of both exchangers are summed at every point; otherwise only the
            // first exchanger's values are compared.
            if(fullResUp1 != null && fullResUp1.PlateType != "")
            {
                upChanged = checkSavingResults(fullResUp.HeatExchangerArea + fullResUp1.HeatExchangerArea, fullResUp.PressureDropSide2 + fullResUp1.PressureDropSide2,
                                fullResMiddle.HeatExchangerArea + fullResMiddle1.HeatExchangerArea, fullResMiddle.PressureDropSide2 + fullResMiddle1.PressureDropSide2);

                downChanged = checkSavingResults(fullResDown.HeatExchangerArea + fullResDown1.HeatExchangerArea, fullResDown.PressureDropSide2 + fullResDown1.PressureDropSide2,
                            fullResMiddle.HeatExchangerArea + fullResMiddle1.HeatExchangerArea, fullResMiddle.PressureDropSide2 + fullResMiddle1.PressureDropSide2);

                middleChanged = checkSavingResults(fullResDown.HeatExchangerArea + fullResDown1.HeatExchangerArea, fullResDown.PressureDropSide2 + fullResDown1.PressureDropSide2,
                                fullResUp.HeatExchangerArea + fullResUp1.HeatExchangerArea, fullResUp.PressureDropSide2 + fullResUp1.PressureDropSide2);
            }
            else
            {
                upChanged = checkSavingResults(fullResUp.HeatExchangerArea, fullResUp.PressureDropSide2, fullResMiddle.HeatExchangerArea, fullResMiddle.PressureDropSide2);

                downChanged = checkSavingResults(fullResDown.HeatExchangerArea, fullResDown.PressureDropSide2, fullResMiddle.HeatExchangerArea, fullResMiddle.PressureDropSide2);

                middleChanged = checkSavingResults(fullResDown.HeatExchangerArea, fullResDown.PressureDropSide2, fullResUp.HeatExchangerArea, fullResUp.PressureDropSide2);
            }

            // Decision table: if the middle beats neither end, return 0 when up beats down and 1
            // otherwise. If it beats down but not up, return 2. If it beats up but not down,
            // return 3. If it beats both, fall through to 4.
            if(!downChanged && !upChanged)
            {
                if(middleChanged)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
                
            }
            else 
            {
                if(!upChanged)
                {
                    if(downChanged)
                    {
                        return 2;
                    }
                }
            }

            if(upChanged && !downChanged)
            {
                return 3;
            }

            return 4;

            
        }

        //Combine 2 Outlet Temp with weighted Center Path
        public SinglePhaseHeatExchangerInputs UpdateMiddleTemp(SinglePhaseHeatExchangerInputs inputsMiddle)
        {
            //update Middle Temperatures after 2ACHXs
            SinglePhaseHeatExchangerInputs tmpInputsMiddle = new SinglePhaseHeatExchangerInputs(); ;
            // Rebalances the two-exchanger temperatures for a new exchanger 2 cold outlet
            // (ACHEX2CTout). Exchanger 2's load comes from its cold stream, and exchanger 1 takes
            // the rest of the total load. The exchanger 1 cold inlet, exchanger 1 hot outlet and
            // mixed exchanger 2 hot inlet are then solved with specific heat iterated at mean
            // temperatures. If both exchangers pass the temperature-difference checks, the updated
            // inputs are returned; otherwise a new default inputs object is returned.
            tmpInputsMiddle = inputsMiddle.ShallowCopy();
            string fluidNameC = inputsMiddle.Side2FluidName;
            double concC = inputsMiddle.Side2FluidConc;
            double pfldC = inputsMiddle.Side2FluidPress;
            // Fluid name lengths are passed with each name to PropertiesBrine.SpecificHeat, which
            // takes the string and its length together.
            int fld1L = fluidNameC.Length;

            string fluidNameH = inputsMiddle.Side1FluidName;
            double concH = inputsMiddle.Side1FluidConc;
            double pfldH = inputsMiddle.Side1FluidPress;
            int fld2L = fluidNameH.Length;

            double hex2CTin = inputsMiddle.ACHEX2CTin;
            double hex2CTout = inputsMiddle.ACHEX2CTout;
            double hex2CGin = inputsMiddle.ACHEX2CGin;

            double hex2HTout = inputsMiddle.ACHEX2HTout;

            double circGin = inputsMiddle.ACCentralHeatingGin;
            double circTin = inputsMiddle.ACCentralHeatingTin;

            double circGin0 = inputsMiddle.ACCirculationGin;
            double circTin0 = inputsMiddle.ACCirculationTin;

            double hex1CTout = inputsMiddle.ACHEX1CTout;
            double hex1HTin = inputsMiddle.ACHEX1HTin;
            double hex1HGin = inputsMiddle.ACHEX1HGin;

            double hex2HTin = 0;
            double hex1CTin = 0;
            double hex1HTout = 0;

            // heatLoad1 is the whole load. heatLoad2 is exchanger 2's share from its cold stream
            // alone; the circulation arguments are zero, so their term vanishes. Example: cp 4.18,
            // flow 2, cold 20 to 40 gives 4.18 × 2 × 20 = 167.2, and with a total of 300 exchanger
            // 1 gets 132.8.
            double heatLoad1 = inputsMiddle.HeatExchangerLoad;
            double heatLoad2 = Get2ACTotalHeatLoad(fluidNameC, concC, pfldC, hex2CTin, hex2CGin, hex2CTout, 0, 0);
            double deltaHeatLoad = heatLoad1 - heatLoad2;

            // Convergence is tested on the change in specific heat between passes, not on
            // temperature, despite the inline note.
            double tol = 0.001;//temperature solve tolerance

            double tmp = 0;
            double tmp1 = 0;
            double tmpSp = 0;

            // With no circulation flow, or with the exchanger 2 cold outlet equal to the
            // circulation inlet, the exchanger 1 cold inlet is set equal to the exchanger 2 cold
            // outlet without iterating.
            if ((circGin0 == 0) ||  hex2CTout == circTin0)
            {
                hex1CTin = hex2CTout;
            }
            else
            {
                tmp = 0;
                tmp1 = 0;
                tmpSp = PropertiesBrine.SpecificHeat(fluidNameC, ref concC, ref pfldC, ref hex2CTout, fld1L);
                do
                {
                    // The exchanger 1 cold inlet comes from its outlet minus the exchanger 1 load
                    // over the combined cold flow times cp. cp is re-evaluated at the mean of that
                    // inlet and outlet until two passes differ by no more than 0.001.
                    hex1CTin = hex1CTout - deltaHeatLoad / ((hex2CGin + circGin0) * tmpSp);
                    tmp1 = 0.5*(hex1CTin + hex1CTout);
                    tmp = tmpSp;
                    tmpSp = PropertiesBrine.SpecificHeat(fluidNameC, ref concC, ref pfldC, ref tmp1, fld1L);

                } while (Math.Abs(tmpSp - tmp) > tol);

            }

            double tmpSpC = 0;
            double tmpSpH = 0;
            double tmpC = 0;
            double tmpH = 0;

            tmpC = 0;
            tmpH = 0;
            double tmpHaverage = 0;
            double tmpCaverage = 0;

            // The hot side of exchanger 1 starts with cp at its inlet temperature. Its outlet then
            // drops by the exchanger 1 load over hot flow times cp, with cp re-evaluated at the
            // hot mean on each pass.
            tmpSpH = PropertiesBrine.SpecificHeat(fluidNameH, ref concH, ref pfldH, ref hex1HTin, fld2L);

            do
            {
                hex1HTout = hex1HTin - deltaHeatLoad / (hex1HGin * tmpSpH);
                tmpHaverage = 0.5 * ( hex1HTin + hex1HTout);
                tmpH = tmpSpH;
                tmpSpH = PropertiesBrine.SpecificHeat(fluidNameH, ref concH, ref pfldH, ref tmpHaverage, fld2L);

            } while (Math.Abs(tmpSpH - tmpH) > tol);

            // When exchanger 1's hot outlet equals the central heating inlet, no mixing is needed.
            // Otherwise the exchanger 2 hot inlet is the flow-times-cp weighted mean of the two
            // streams.
            if (hex1HTout == circTin)
            {
                hex2HTin = hex1HTout;
            }
            else
            {
                tmpSpH = PropertiesBrine.SpecificHeat(fluidNameH, ref concH, ref pfldH, ref hex1HTout, fld2L);
                tmpSpC = PropertiesBrine.SpecificHeat(fluidNameH, ref concH, ref pfldH, ref circTin, fld2L);

                do
                {
                    // Example with equal cp: exchanger 1 hot flow 2 at 50 and circulation flow 1
                    // at 80 give (2×50 + 1×80) / 3 = 60. The loop ends as soon as either specific
                    // heat settles within tol.
                    hex2HTin = ((hex1HGin * tmpSpH * hex1HTout + circGin * tmpSpC * circTin) / (hex1HGin * tmpSpH + circGin * tmpSpC));
                    tmpHaverage = 0.5 * (hex1HTout + hex2HTin);
                    tmpCaverage = 0.5 * (hex2HTin + circTin);
                    tmpH = tmpSpH;
                    tmpC = tmpSpC;
                    tmpSpH = PropertiesBrine.SpecificHeat(fluidNameH, ref concH, ref pfldH, ref tmpHaverage, fld2L);
                    tmpSpC = PropertiesBrine.SpecificHeat(fluidNameH, ref concH, ref pfldH, ref tmpCaverage, fld2L);

                } while (Math.Abs(tmpSpH - tmpH) > tol && Math.Abs(tmpSpC - tmpC) > tol);

            }

            double dT1 = 0;
            double dT2 = 0;
            double LMTD = 0;

            bool isCorss1 = true;//judge if there is a cross

            // Counter-current pairs each hot end with the opposite cold end; co-current pairs
            // inlets with inlets and outlets with outlets. isCorss1 stays true only when exchanger
            // 1 passes every check below.
            if (inputsMiddle.CoCurrent == false)
            {
                dT1 = hex1HTin - hex1CTout;
                dT2 = hex1HTout - hex1CTin;
            }
            else
            {
                dT1 = hex1HTin - hex1CTin;
                dT2 = hex1HTout - hex1CTout;
            }

            // Rejected when the end differences change sign or one is zero, or when the streams do
            // not show a hot side above the cold side on average with the hot cooling and the cold
            // heating (or all of these reversed).
            if (dT1 * dT2 <= 0)
            {
                isCorss1 = false;
            }
            else if (!(((hex1HTin + hex1HTout - (hex1CTin + hex1CTout)) > 0 && (hex1HTin - hex1HTout > 0) && (hex1CTin - hex1CTout < 0))
                    ||
                    ((hex1HTin + hex1HTout - (hex1CTin + hex1CTout)) < 0 && (hex1HTin - hex1HTout < 0) && (hex1CTin - hex1CTout > 0))))
            {
                isCorss1 = false;
            }
            else
            {
                // When one end difference is more than twice the other, a log mean is used;
                // otherwise the arithmetic mean is used. Example: dT1 20 and dT2 5 give 15 / ln 4
                // ≈ 10.8, while 10 and 8 give 9.
                if (dT1 / dT2 > 2)
                {
                    LMTD = (dT1 - dT2) / Math.Log(dT1 / dT2);
                }
                else if (dT2 / dT1 > 2)
                {
                    LMTD = (dT2 - dT1) / Math.Log(dT2 / dT1);
                }
                else
                {
                    LMTD = Math.Abs((dT1 + dT2) * 0.5);
                }

                // A mean temperature difference below 1 also rejects the point. Only an accepted
                // value is written to ACHEX1LMTD.
                if (LMTD < 1)
                {
                    isCorss1 = false;
                }
                else
                {
                    tmpInputsMiddle.ACHEX1LMTD = LMTD;
                }
            }

            //===================================================
            //LMTD2 section

            bool isCorss2 = true;//judge if there is a cross
            // Exchanger 2 is checked the same way, but only when exchanger 1 passed; otherwise
            // isCorss2 stays true and the combined test below still fails on isCorss1.
            if (isCorss1)
            {
                if (inputsMiddle.CoCurrent == false)
                {
                    dT1 = hex2HTin - hex2CTout;
                    dT2 = hex2HTout - hex2CTin;
                }
                else
                {
                    dT1 = hex2HTin - hex2CTin;
                    dT2 = hex2HTout - hex2CTout;
                }

                if (dT1 * dT2 <= 0)
                {
                    isCorss2 = false;
                }
                else if (!(((hex2HTin + hex2HTout - (hex2CTin + hex2CTout)) > 0 && (hex2HTin - hex2HTout > 0) && (hex2CTin - hex2CTout < 0))
                        ||
                        ((hex2HTin + hex2HTout - (hex2CTin + hex2CTout)) < 0 && (hex2HTin - hex2HTout < 0) && (hex2CTin - hex2CTout > 0))))
                {
                    isCorss2 = false;
                }
                else
                {
                    if (dT1 / dT2 > 2)
                    {
                        LMTD = (dT1 - dT2) / Math.Log(dT1 / dT2);
                    }
                    else if (dT2 / dT1 > 2)
                    {
                        LMTD = (dT2 - dT1) / Math.Log(dT2 / dT1);
                    }
                    else
                    {
                        LMTD = Math.Abs((dT1 + dT2) * 0.5);
                    }

                    if (LMTD < 1)
                    {
                        isCorss2 = false;
                    }
                    else
                    {
                        tmpInputsMiddle.ACHEX2LMTD = LMTD;
                    }
                }
            }

            // On success all solved temperatures and both loads are written into the copy. On
            // failure a default inputs object is returned, and the caller's next rating then runs
            // on those default values.
            if (isCorss1 && isCorss2)
            {
                tmpInputsMiddle.ACHEX1HeatLoad = deltaHeatLoad;
                tmpInputsMiddle.ACHEX2HeatLoad = heatLoad2;

                tmpInputsMiddle.ACHEX1CTin = hex1CTin;
                tmpInputsMiddle.ACHEX1CTout = hex1CTout;

                tmpInputsMiddle.ACHEX1HTin = hex1HTin;
                tmpInputsMiddle.ACHEX1HTout = hex1HTout;

                tmpInputsMiddle.ACHEX2CTin = hex2CTin;
                tmpInputsMiddle.ACHEX2CTout = hex2CTout;

                tmpInputsMiddle.ACHEX2HTin = hex2HTin;
                tmpInputsMiddle.ACHEX2HTout = hex2HTout;
                tmpInputsMiddle.ACHEX1HGin = hex1HGin;

            }
            else
            {
                tmpInputsMiddle = new SinglePhaseHeatExchangerInputs();
            }

            return tmpInputsMiddle;
        }

        /// <summary>
        /// Returns the heat picked up by a cold stream from hex2CTin up to hex1CTout, plus a
        /// circulation stream from circTin up to the same outlet. Each term uses cp at its own mean
        /// temperature and the absolute temperature change, so a zero circulation flow leaves only
        /// the first term.
        /// </summary>
        private double Get2ACTotalHeatLoad(string fluidNameC, double concC, double pfldC, double hex2CTin, double hex2CGin, double hex1CTout, double circTin, double circGin)
        {
            double hexBHeatLoad = 0;
            int fld1L = fluidNameC.Length;
            double tmp = 0.5 * (hex2CTin + hex1CTout);
            double tmp1 = 0.5 * (circTin + hex1CTout);
            double tmpSp = PropertiesBrine.SpecificHeat(fluidNameC, ref concC, ref pfldC, ref tmp, fld1L);
            double tmpSp1 = PropertiesBrine.SpecificHeat(fluidNameC, ref concC, ref pfldC, ref tmp1, fld1L);
            hexBHeatLoad = tmpSp * hex2CGin * Math.Abs((hex1CTout - hex2CTin)) + tmpSp1 * circGin * Math.Abs((hex1CTout - circTin));
            return hexBHeatLoad;
        }

        /// <summary>
        /// Combines two exchanger results into one result built on a ShallowCopy of exchanger 1.
        /// Costs, loads, areas and pressure drops are summed; MTD, HTC and margin are recomputed
        /// from the totals; fluid properties are averaged. Every per-exchanger value is also kept
        /// in the ACHEX1 and ACHEX2 fields. For one unit it also derives plate numbers, rounds the
        /// area, and can mark the cost as NaN.
        /// </summary>
        public List<SinglePhaseHeatExchangerResults> Merge2ACResults(SinglePhaseHeatExchangerResults resultsHex1,SinglePhaseHeatExchangerResults resultsHex2,bool is1Hex,bool perSide1isColder,double inputMargin, bool calcCost)
        {
            List<SinglePhaseHeatExchangerResults> resultsList = new List<SinglePhaseHeatExchangerResults>();
            resultsList.Add(resultsHex1.ShallowCopy());

            // Summed fields assume both results carry values. An unsolved exchanger's default
            // numbers simply add in.
            resultsList[0].TotalCost = resultsHex1.TotalCost + resultsHex2.TotalCost;
            resultsList[0].TotalCostXB37 = resultsHex1.TotalCostXB37 + resultsHex2.TotalCostXB37;

            resultsList[0].HeatExchangerLoad = resultsHex1.HeatExchangerLoad + resultsHex2.HeatExchangerLoad;
            resultsList[0].ACHEX1HeatLoad = resultsHex1.HeatExchangerLoad;
            resultsList[0].ACHEX2HeatLoad = resultsHex2.HeatExchangerLoad;
            resultsList[0].HeatExchangerArea = resultsHex1.HeatExchangerArea + resultsHex2.HeatExchangerArea;

            resultsList[0].ACHEX1Area = resultsHex1.HeatExchangerArea;
            resultsList[0].ACHEX2Area = resultsHex2.HeatExchangerArea;

            // Each exchanger's available area is its area divided by 1 + margin/100. Example: area
            // 110 at margin 10 and area 105 at margin 5 both give 100, so the combined margin is
            // (215 / 200 − 1) × 100 = 7.5.
            double availableArea1 = resultsHex1.HeatExchangerArea / ((resultsHex1.HeatExchangerMargin / 100) + 1);
            double availableArea2 = resultsHex2.HeatExchangerArea / ((resultsHex2.HeatExchangerMargin / 100) + 1);
            resultsList[0].HeatExchangerMargin = (resultsList[0].HeatExchangerArea / (availableArea1 + availableArea2) - 1) * 100;
            resultsList[0].ACHEX1Margin = resultsHex1.HeatExchangerMargin;
            resultsList[0].ACHEX2Margin = resultsHex2.HeatExchangerMargin;

            // Combined MTD is the total load over the sum of each load divided by its MTD.
            // Example: loads 100 and 50 with MTDs 10 and 5 give 150 / (10 + 10) = 7.5.
            resultsList[0].MTD = resultsList[0].HeatExchangerLoad /
                                ((resultsHex1.HeatExchangerLoad / resultsHex1.MTD) + (resultsHex2.HeatExchangerLoad / resultsHex2.MTD));
            resultsList[0].ACHEX1MTD = resultsHex1.MTD;
            resultsList[0].ACHEX2MTD = resultsHex2.MTD;

            // Available HTC uses the summed available area and required HTC uses the summed area,
            // both at the combined MTD. The fouling factor below is the difference of their
            // reciprocals.
            resultsList[0].AvailableHeatTransferCoefficient = resultsList[0].HeatExchangerLoad / (resultsList[0].MTD * (availableArea1 + availableArea2));
            resultsList[0].ACHEX1AvailableHTC = resultsHex1.AvailableHeatTransferCoefficient;
            resultsList[0].ACHEX2AvailableHTC = resultsHex2.AvailableHeatTransferCoefficient;
            resultsList[0].RequiredHeatTransferCoefficient = resultsList[0].HeatExchangerLoad /
                                                                (resultsList[0].MTD * resultsList[0].HeatExchangerArea);
            resultsList[0].ACHEX1RequiredHTC = resultsHex1.RequiredHeatTransferCoefficient;
            resultsList[0].ACHEX2RequiredHTC = resultsHex2.RequiredHeatTransferCoefficient;

            resultsList[0].FoulingFactor = 1 / resultsList[0].RequiredHeatTransferCoefficient - 1/ resultsList[0].AvailableHeatTransferCoefficient;
            // For these two plate types the available HTC is scaled by 1.02 before the fouling
            // factor is formed.
            if(resultsList[0].PlateType == "XGS136" || resultsList[0].PlateType == "XGF200-260")
            {
                resultsList[0].FoulingFactor = 1 / resultsList[0].RequiredHeatTransferCoefficient - 1/ (resultsList[0].AvailableHeatTransferCoefficient*1.02);
            }

            // tmp is 1 when exchanger 1's side 1 is hotter, else 0. Each "tmp × a + (1 − tmp) × b"
            // picks a or b, so the ACHEX fields hold hot-side values under index 1 and the other
            // side under index 2.
            double tmp = resultsHex1.Side1isHotter ? 1:0;

            resultsList[0].ACHEX1Tin1 =  tmp * resultsHex1.InletTempSide1 + (1 - tmp) * resultsHex1.InletTempSide2;
            resultsList[0].ACHEX1Tout1 = tmp * resultsHex1.OutletTempSide1 + (1 - tmp) * resultsHex1.OutletTempSide2;

            resultsList[0].ACHEX1Tin2 = tmp * resultsHex1.InletTempSide2 + (1 - tmp) * resultsHex1.InletTempSide1;
            resultsList[0].ACHEX1Tout2 = tmp * resultsHex1.OutletTempSide2 + (1 - tmp) * resultsHex1.OutletTempSide1;

            resultsList[0].ACHEX2Tin1 = tmp * resultsHex2.InletTempSide1 + (1 - tmp) * resultsHex2.InletTempSide2;
            resultsList[0].ACHEX2Tout1 = tmp * resultsHex2.OutletTempSide1 + (1 - tmp) * resultsHex2.OutletTempSide2;

            resultsList[0].ACHEX2Tin2 = tmp * resultsHex2.InletTempSide2 + (1 - tmp) * resultsHex2.InletTempSide1;
            resultsList[0].ACHEX2Tout2 = tmp * resultsHex2.OutletTempSide2 + (1 - tmp) * resultsHex2.OutletTempSide1;
            // For a hotter side 1, the combined side 1 enters at exchanger 1 and leaves at
            // exchanger 2, while side 2 enters at exchanger 2 and leaves at exchanger 1.
            // Multiplying by tmp does nothing here because tmp is 1.
            if (tmp == 1)
            {

                resultsList[0].InletTempSide1 = tmp * resultsList[0].ACHEX1Tin1;
                resultsList[0].InletTempSide2 = tmp * resultsList[0].ACHEX2Tin2;
                resultsList[0].OutletTempSide1 = tmp * resultsList[0].ACHEX2Tout1;
                resultsList[0].OutletTempSide2 = tmp * resultsList[0].ACHEX1Tout2;
            }
            else
            {
                // For a cooler side 1 the mapping depends on perSide1isColder. Both calls in
                // RatingCalcToGUI and RatingCalcFld2Fld2ACUnit pass false, so the second mapping
                // is the one that runs.
                if (perSide1isColder)
                {
                    resultsList[0].InletTempSide1 = resultsList[0].ACHEX2Tin1;
                    resultsList[0].InletTempSide2 = resultsList[0].ACHEX1Tin2;
                    resultsList[0].OutletTempSide1 = resultsList[0].ACHEX1Tout1;
                    resultsList[0].OutletTempSide2 = resultsList[0].ACHEX2Tout2;
                }
                else
                {
                    resultsList[0].InletTempSide1 = resultsList[0].ACHEX2Tin2;
                    resultsList[0].InletTempSide2 = resultsList[0].ACHEX1Tin1;
                    resultsList[0].OutletTempSide1 = resultsList[0].ACHEX1Tout2;
                    resultsList[0].OutletTempSide2 = resultsList[0].ACHEX2Tout1;
                }
            }


            // Mass and volumetric flow on side 1 come from exchanger 1 and on side 2 from
            // exchanger 2 when tmp is 1; when tmp is 0 the two sources are swapped.
            resultsList[0].MassFlowSide1 = tmp * resultsHex1.MassFlowSide1 + (1 - tmp) * resultsHex2.MassFlowSide2;
            resultsList[0].MassFlowSide2 = tmp * resultsHex2.MassFlowSide2 + (1 - tmp) * resultsHex1.MassFlowSide1;

            resultsList[0].VolumetricFlowSide1 = tmp * resultsHex1.VolumetricFlowSide1 + (1 - tmp) * resultsHex2.VolumetricFlowSide2;
            resultsList[0].VolumetricFlowSide2 = tmp * resultsHex2.VolumetricFlowSide2 + (1 - tmp) * resultsHex1.VolumetricFlowSide1;

            resultsList[0].ACHEX1MassFlow1 = tmp * resultsHex1.MassFlowSide1 + (1 - tmp) * resultsHex1.MassFlowSide2;
            resultsList[0].ACHEX1MassFlow2 = tmp * resultsHex1.MassFlowSide2 + (1 - tmp) * resultsHex1.MassFlowSide1;

            resultsList[0].ACHEX1VolmetricFlow1 = tmp * resultsHex1.VolumetricFlowSide1 + (1 - tmp) * resultsHex1.VolumetricFlowSide2;
            resultsList[0].ACHEX1VolmetricFlow2 = tmp * resultsHex1.VolumetricFlowSide2 + (1 - tmp) * resultsHex1.VolumetricFlowSide1;

            resultsList[0].ACHEX2MassFlow1 = tmp * resultsHex2.MassFlowSide1 + (1 - tmp) * resultsHex2.MassFlowSide2;
            resultsList[0].ACHEX2MassFlow2 = tmp * resultsHex2.MassFlowSide2 + (1 - tmp) * resultsHex2.MassFlowSide1;

            resultsList[0].ACHEX2VolmetricFlow1 = tmp * resultsHex2.VolumetricFlowSide1 + (1 - tmp) * resultsHex2.VolumetricFlowSide2;
            resultsList[0].ACHEX2VolmetricFlow2 = tmp * resultsHex2.VolumetricFlowSide2 + (1 - tmp) * resultsHex2.VolumetricFlowSide1;


            // Port and channel velocities, Reynolds numbers, film coefficients, wall temperatures
            // and fluid properties are the plain mean of both exchangers for each side. No
            // weighting by load or flow is applied.
            resultsList[0].PortVelocity1 = tmp * (0.5 * (resultsHex1.PortVelocity1 + resultsHex2.PortVelocity1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.PortVelocity2 + resultsHex2.PortVelocity2));

            resultsList[0].PortVelocity2 = tmp * (0.5 * (resultsHex1.PortVelocity2 + resultsHex2.PortVelocity2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.PortVelocity1 + resultsHex2.PortVelocity1));

            resultsList[0].ChannelVelocity1 = tmp * (0.5 * (resultsHex1.ChannelVelocity1 + resultsHex2.ChannelVelocity1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.ChannelVelocity2 + resultsHex2.ChannelVelocity2));

            resultsList[0].ChannelVelocity2 = tmp * (0.5 * (resultsHex1.ChannelVelocity2 + resultsHex2.ChannelVelocity2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.ChannelVelocity1 + resultsHex2.ChannelVelocity1));

            resultsList[0].ACHEX1ChannelVel1 = tmp * resultsHex1.ChannelVelocity1 + (1 - tmp) * resultsHex1.ChannelVelocity2;
            resultsList[0].ACHEX1ChannelVel2 = tmp * resultsHex1.ChannelVelocity2 + (1 - tmp) * resultsHex1.ChannelVelocity1;

            resultsList[0].ACHEX2ChannelVel1 = tmp * resultsHex2.ChannelVelocity1 + (1 - tmp) * resultsHex2.ChannelVelocity2;
            resultsList[0].ACHEX2ChannelVel2 = tmp * resultsHex2.ChannelVelocity2 + (1 - tmp) * resultsHex2.ChannelVelocity1;

            resultsList[0].Re1 = tmp * (0.5 * (resultsHex1.Re1 + resultsHex2.Re1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.Re2 + resultsHex2.Re2));

            resultsList[0].Re2 = tmp * (0.5 * (resultsHex1.Re2 + resultsHex2.Re2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.Re1 + resultsHex2.Re1));

            resultsList[0].ACHEX1Re1 = tmp * resultsHex1.Re1 + (1 - tmp) * resultsHex1.Re2;
            resultsList[0].ACHEX1Re2 = tmp * resultsHex1.Re2 + (1 - tmp) * resultsHex1.Re1;

            resultsList[0].ACHEX2Re1 = tmp * resultsHex2.Re1 + (1 - tmp) * resultsHex2.Re2;
            resultsList[0].ACHEX2Re2 = tmp * resultsHex2.Re2 + (1 - tmp) * resultsHex2.Re1;

            resultsList[0].FilmHTC1 = tmp * (0.5 * (resultsHex1.FilmHTC1 + resultsHex2.FilmHTC1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.FilmHTC2 + resultsHex2.FilmHTC2));

            resultsList[0].FilmHTC2 = tmp * (0.5 * (resultsHex1.FilmHTC2 + resultsHex2.FilmHTC2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.FilmHTC1 + resultsHex2.FilmHTC1));

            resultsList[0].ACHEX1FilmHTC1 = tmp * resultsHex1.FilmHTC1 + (1 - tmp) * resultsHex1.FilmHTC2;
            resultsList[0].ACHEX1FilmHTC2 = tmp * resultsHex1.FilmHTC2 + (1 - tmp) * resultsHex1.FilmHTC1;

            resultsList[0].ACHEX2FilmHTC1 = tmp * resultsHex2.FilmHTC1 + (1 - tmp) * resultsHex2.FilmHTC2;
            resultsList[0].ACHEX2FilmHTC2 = tmp * resultsHex2.FilmHTC2 + (1 - tmp) * resultsHex2.FilmHTC1;



            resultsList[0].WallTempAve1 = tmp * (0.5 * (resultsHex1.WallTempAve1 + resultsHex2.WallTempAve1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.WallTempAve2 + resultsHex2.WallTempAve2));

            resultsList[0].WallTempAve2 = tmp * (0.5 * (resultsHex1.WallTempAve2 + resultsHex2.WallTempAve2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.WallTempAve1 + resultsHex2.WallTempAve1));

            resultsList[0].ACHEX1WallTempAve1 = tmp * resultsHex1.WallTempAve1 + (1 - tmp) * resultsHex1.WallTempAve2;
            resultsList[0].ACHEX1WallTempAve2 = tmp * resultsHex1.WallTempAve2 + (1 - tmp) * resultsHex1.WallTempAve1;

            resultsList[0].ACHEX2WallTempAve1 = tmp * resultsHex2.WallTempAve1 + (1 - tmp) * resultsHex2.WallTempAve2;
            resultsList[0].ACHEX2WallTempAve2 = tmp * resultsHex2.WallTempAve2 + (1 - tmp) * resultsHex2.WallTempAve1;

            resultsList[0].ReferTemp1 = tmp * (0.5 * (resultsHex1.ReferTemp1 + resultsHex2.ReferTemp1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.ReferTemp2 + resultsHex2.ReferTemp2));

            resultsList[0].ReferTemp2 = tmp * (0.5 * (resultsHex1.ReferTemp2 + resultsHex2.ReferTemp2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.ReferTemp1 + resultsHex2.ReferTemp1));

            resultsList[0].ACHEX1ReferTemp1 = tmp * resultsHex1.ReferTemp1 + (1 - tmp) * resultsHex1.ReferTemp2;
            resultsList[0].ACHEX1ReferTemp2 = tmp * resultsHex1.ReferTemp2 + (1 - tmp) * resultsHex1.ReferTemp1;

            resultsList[0].ACHEX2ReferTemp1 = tmp * resultsHex2.ReferTemp1 + (1 - tmp) * resultsHex2.ReferTemp2;
            resultsList[0].ACHEX2ReferTemp2 = tmp * resultsHex2.ReferTemp2 + (1 - tmp) * resultsHex2.ReferTemp1;

            resultsList[0].Viscosity1 = tmp * (0.5 * (resultsHex1.Viscosity1 + resultsHex2.Viscosity1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.Viscosity2 + resultsHex2.Viscosity2));

            resultsList[0].Viscosity2 = tmp * (0.5 * (resultsHex1.Viscosity2 + resultsHex2.Viscosity2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.Viscosity1 + resultsHex2.Viscosity1));

            resultsList[0].ACHEX1Viscosity1 = tmp * resultsHex1.Viscosity1 + (1 - tmp) * resultsHex1.Viscosity2;
            resultsList[0].ACHEX1Viscosity2 = tmp * resultsHex1.Viscosity2 + (1 - tmp) * resultsHex1.Viscosity1;

            resultsList[0].ACHEX2Viscosity1 = tmp * resultsHex2.Viscosity1 + (1 - tmp) * resultsHex2.Viscosity2;
            resultsList[0].ACHEX2Viscosity2 = tmp * resultsHex2.Viscosity2 + (1 - tmp) * resultsHex2.Viscosity1;

            resultsList[0].Density1 = tmp * (0.5 * (resultsHex1.Density1 + resultsHex2.Density1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.Density2 + resultsHex2.Density2));

            resultsList[0].Density2 = tmp * (0.5 * (resultsHex1.Density2 + resultsHex2.Density2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.Density1 + resultsHex2.Density1));

            resultsList[0].ACHEX1Density1 = tmp * resultsHex1.Density1 + (1 - tmp) * resultsHex1.Density2;
            resultsList[0].ACHEX1Density2 = tmp * resultsHex1.Density2 + (1 - tmp) * resultsHex1.Density1;

            resultsList[0].ACHEX2Density1 = tmp * resultsHex2.Density1 + (1 - tmp) * resultsHex2.Density2;
            resultsList[0].ACHEX2Density2 = tmp * resultsHex2.Density2 + (1 - tmp) * resultsHex2.Density1;

            resultsList[0].WallViscosity1 = tmp * (0.5 * (resultsHex1.WallViscosity1 + resultsHex2.WallViscosity1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.WallViscosity2 + resultsHex2.WallViscosity2));

            resultsList[0].WallViscosity2 = tmp * (0.5 * (resultsHex1.WallViscosity2 + resultsHex2.WallViscosity2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.WallViscosity1 + resultsHex2.WallViscosity1));

            resultsList[0].ACHEX1WallViscosity1 = tmp * resultsHex1.WallViscosity1 + (1 - tmp) * resultsHex1.WallViscosity2;
            resultsList[0].ACHEX1WallViscosity2 = tmp * resultsHex1.WallViscosity2 + (1 - tmp) * resultsHex1.WallViscosity1;

            resultsList[0].ACHEX2WallViscosity1 = tmp * resultsHex2.WallViscosity1 + (1 - tmp) * resultsHex2.WallViscosity2;
            resultsList[0].ACHEX2WallViscosity2 = tmp * resultsHex2.WallViscosity2 + (1 - tmp) * resultsHex2.WallViscosity1;

            resultsList[0].Cp1 = tmp * (0.5 * (resultsHex1.Cp1 + resultsHex2.Cp1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.Cp2 + resultsHex2.Cp2));

            resultsList[0].Cp2 = tmp * (0.5 * (resultsHex1.Cp2 + resultsHex2.Cp2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.Cp1 + resultsHex2.Cp1));

            resultsList[0].ACHEX1Cp1 = tmp * resultsHex1.Cp1 + (1 - tmp) * resultsHex1.Cp2;
            resultsList[0].ACHEX1Cp2 = tmp * resultsHex1.Cp2 + (1 - tmp) * resultsHex1.Cp1;

            resultsList[0].ACHEX2Cp1 = tmp * resultsHex2.Cp1 + (1 - tmp) * resultsHex2.Cp2;
            resultsList[0].ACHEX2Cp2 = tmp * resultsHex2.Cp2 + (1 - tmp) * resultsHex2.Cp1;

            resultsList[0].ThermalConductivity1 = tmp * (0.5 * (resultsHex1.ThermalConductivity1 + resultsHex2.ThermalConductivity1)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.ThermalConductivity2 + resultsHex2.ThermalConductivity2));

            resultsList[0].ThermalConductivity2 = tmp * (0.5 * (resultsHex1.ThermalConductivity2 + resultsHex2.ThermalConductivity2)) +
                                           (1 - tmp) * ( 0.5 * (resultsHex1.ThermalConductivity1 + resultsHex2.ThermalConductivity1));

            resultsList[0].ACHEX1ThermalCond1 = tmp * resultsHex1.ThermalConductivity1 + (1 - tmp) * resultsHex1.ThermalConductivity2;
            resultsList[0].ACHEX1ThermalCond2 = tmp * resultsHex1.ThermalConductivity2 + (1 - tmp) * resultsHex1.ThermalConductivity1;

            resultsList[0].ACHEX2ThermalCond1 = tmp * resultsHex2.ThermalConductivity1 + (1 - tmp) * resultsHex2.ThermalConductivity2;
            resultsList[0].ACHEX2ThermalCond2 = tmp * resultsHex2.ThermalConductivity2 + (1 - tmp) * resultsHex2.ThermalConductivity1;

            // NTU per side is the total load over MTD times that side's combined mass flow and
            // averaged cp. A zero flow or cp gives infinity.
            resultsList[0].NTU1 = resultsList[0].HeatExchangerLoad / (resultsList[0].MTD * resultsList[0].MassFlowSide1 * resultsList[0].Cp1);

            resultsList[0].NTU2 = resultsList[0].HeatExchangerLoad / (resultsList[0].MTD * resultsList[0].MassFlowSide2 * resultsList[0].Cp2);

            // Total and connection pressure drops are summed per side, and the channel drop is
            // their difference. The same holds per exchanger for the ACHEX channel drop fields.
            resultsList[0].PressureDropSide1 = tmp * (resultsHex1.PressureDropSide1 + resultsHex2.PressureDropSide1) +
                                               (1 - tmp) * (resultsHex1.PressureDropSide2 + resultsHex2.PressureDropSide2);

            resultsList[0].PressureDropSide2 = tmp * (resultsHex1.PressureDropSide2 + resultsHex2.PressureDropSide2) +
                                               (1 - tmp) * (resultsHex1.PressureDropSide1 + resultsHex2.PressureDropSide1);

            resultsList[0].ConnectionPressureDrop1 = tmp * (resultsHex1.ConnectionPressureDrop1 + resultsHex2.ConnectionPressureDrop1) +
                                               (1 - tmp) * (resultsHex1.ConnectionPressureDrop2 + resultsHex2.ConnectionPressureDrop2);

            resultsList[0].ConnectionPressureDrop2 = tmp * (resultsHex1.ConnectionPressureDrop2 + resultsHex2.ConnectionPressureDrop2) +
                                               (1 - tmp) * (resultsHex1.ConnectionPressureDrop1 + resultsHex2.ConnectionPressureDrop1);

            resultsList[0].ChannelPressureDrop1 = resultsList[0].PressureDropSide1 - resultsList[0].ConnectionPressureDrop1;
            resultsList[0].ChannelPressureDrop2 = resultsList[0].PressureDropSide2 - resultsList[0].ConnectionPressureDrop2;

            resultsList[0].ACHEX1PressureDrop1 = tmp * resultsHex1.PressureDropSide1 + (1 - tmp) * resultsHex1.PressureDropSide2;
            resultsList[0].ACHEX1PressureDrop2 = tmp * resultsHex1.PressureDropSide2 + (1 - tmp) * resultsHex1.PressureDropSide1;

            resultsList[0].ACHEX2PressureDrop1 = tmp * resultsHex2.PressureDropSide1 + (1 - tmp) * resultsHex2.PressureDropSide2;
            resultsList[0].ACHEX2PressureDrop2 = tmp * resultsHex2.PressureDropSide2 + (1 - tmp) * resultsHex2.PressureDropSide1;

            resultsList[0].ACHEX1ConnPressureDrop1 = tmp * resultsHex1.ConnectionPressureDrop1 + (1 - tmp) * resultsHex1.ConnectionPressureDrop2;
            resultsList[0].ACHEX1ConnPressureDrop2 = tmp * resultsHex1.ConnectionPressureDrop2 + (1 - tmp) * resultsHex1.ConnectionPressureDrop1;

            resultsList[0].ACHEX2ConnPressureDrop1 = tmp * resultsHex2.ConnectionPressureDrop1 + (1 - tmp) * resultsHex2.ConnectionPressureDrop2;
            resultsList[0].ACHEX2ConnPressureDrop2 = tmp * resultsHex2.ConnectionPressureDrop2 + (1 - tmp) * resultsHex2.ConnectionPressureDrop1;

            resultsList[0].ACHEX1ChannelDP1 = resultsList[0].ACHEX1PressureDrop1 - resultsList[0].ACHEX1ConnPressureDrop1;
            resultsList[0].ACHEX1ChannelDP2 = resultsList[0].ACHEX1PressureDrop2 - resultsList[0].ACHEX1ConnPressureDrop2;

            resultsList[0].ACHEX2ChannelDP1 = resultsList[0].ACHEX2PressureDrop1 - resultsList[0].ACHEX2ConnPressureDrop1;
            resultsList[0].ACHEX2ChannelDP2 = resultsList[0].ACHEX2PressureDrop2 - resultsList[0].ACHEX2ConnPressureDrop2;

            // The result counts as two units when the plate types differ or when is1Hex is false.
            // Both shown callers pass true, so in practice only the plate types decide.
            if(resultsHex1.PlateType != resultsHex2.PlateType || !is1Hex)//not 1 unit
            {
                resultsList[0].AC2Hex = true;
            }
            else
            {
                resultsList[0].AC2Hex = false;
            }

            resultsList[0].ACHEX2PlateType =  resultsHex2.PlateType;

            // For one unit with two channel types, the types are concatenated (for example "H" and
            // "L" give "HL") and the result is marked asymmetrical and mixed.
            if(resultsHex1.ChannelType != resultsHex2.ChannelType && !resultsList[0].AC2Hex)
            {
                resultsList[0].ChannelType = resultsHex1.ChannelType + resultsHex2.ChannelType;
                resultsList[0].DENGroupingModeNum = DENGroupingMode.AsymetricalMode;

                resultsList[0].resultIsMixed = true;
                resultsList[0].resultIsBlockMixed = false;
            }

            // For one unit, a warning from exchanger 2 is carried over. Its first-pass channel
            // counts become the merged second-pass counts, and TMFuncGetPlateOrCh turns the four
            // counts into PlateNumber and PlateNumber2.
            if(!resultsList[0].AC2Hex)
            {
                if(resultsHex2.Status == SelectionStatus.Warning)
                {
                    resultsList[0].Status = resultsHex2.Status;
                }

                if(!resultsList[0].resultIsMixed || resultsHex1.ChannelType != resultsHex2.ChannelType)
                {
                    resultsList[0].chP2S1 = resultsHex2.chP1S1;
                    resultsList[0].chP2S2 = resultsHex2.chP1S2;
                }

                // Side1PassNumber is forced to 2, but the pass mode given to the plate conversion
                // is 1 in asymmetrical mode.
                resultsList[0].Side1PassNumber = 2;
                int pmode = resultsList[0].Side1PassNumber;

                if(resultsList[0].DENGroupingModeNum == DENGroupingMode.AsymetricalMode)
                {
                    pmode = 1;
                }

                int[] plateNumAll = new int[2];
                plateNumAll = TMFuncGetPlateOrCh.getPlatenumfromChnum(resultsList[0].PlateType, resultsList[0].chP1S1, resultsList[0].chP1S2, resultsList[0].chP2S1, resultsList[0].chP2S2, pmode, resultsList[0].resultIsMixed, resultsList[0].resultIsBlockMixed);
                resultsList[0].PlateNumber = plateNumAll[0];
                resultsList[0].PlateNumber2 = plateNumAll[1];
                resultsList[0].totalPlateNumber = resultsList[0].PlateNumber + resultsList[0].PlateNumber2;
            }

            // The product name uses only the first channel letter for mixed results. A nonzero
            // product area then adds one product area to the total, except for XGM050 mixed
            // results. Example: area 10 and product area 0.5 give (10/0.5 + 1) × 0.5 = 10.5.
            if(is1Hex)
            {
                string productName = query_DEN.getProductName(resultsList[0].PlateType, resultsList[0].resultIsMixed == true ? resultsList[0].ChannelType.Substring(0, 1) : resultsList[0].ChannelType, 2);
                double productHTArea = strHelp.stringConverttoDouble(query_DENCh.getValueformCharactInfo(resultsList[0].plantName, productName, "ProductName", "Area"));
                
                if(productHTArea != 0)
                {
                    if(!(resultsList[0].PlateType == "XGM050" && resultsList[0].resultIsMixed == true))
                    {
                        resultsList[0].HeatExchangerArea = (resultsList[0].HeatExchangerArea / productHTArea + 1) * productHTArea;
                    }
                }

                // With calcCost true, TotalCost becomes NaN when the plate numbers together exceed
                // plateNum[0] from the plate-number query, which reads this instance's
                // Inputs.plantName. RatingCalcToGUI then filters such results out.
                if(calcCost)
                {
                   int[] plateNum = query_DEN.getPlateNumberMaxMin(false, resultsList[0].isstandardCalc, resultsList[0].appID, resultsList[0].HeatExchangerType.ToString(), query_DEN.getProductName(resultsList[0].PlateType, resultsHex1.ChannelType,2)  ,resultsList[0].connSize, resultsList[0].connType, resultsList[0].DEConcept, resultsList[0].maxOpressMCF, resultsList[0].plateThickness, Inputs.plantName);
                   if(resultsList[0].PlateNumber + resultsList[0].PlateNumber2 > plateNum[0])
                   {
                       resultsList[0].TotalCost = Double.NaN;
                   }
                }
                
            }

            return resultsList;

        }

        /// <summary>
        /// Keeps exchanger 1's result, through a ShallowCopy, as the reported result. It only adds
        /// both exchangers' temperatures and flows into the ACHEX fields, with nothing summed or
        /// averaged. The hot-side ordering follows exchanger 1's Side1isHotter, as in
        /// Merge2ACResults.
        /// </summary>
        public List<SinglePhaseHeatExchangerResults> Additional2Hex1Results(SinglePhaseHeatExchangerResults resultsHex1,SinglePhaseHeatExchangerResults resultsHex2)
        {
            List<SinglePhaseHeatExchangerResults> resultsList = new List<SinglePhaseHeatExchangerResults>();
            resultsList.Add(resultsHex1.ShallowCopy());

            double tmp = resultsHex1.Side1isHotter ? 1 : 0;

            resultsList[0].ACHEX1Tin1 = tmp * resultsHex1.InletTempSide1 + (1 - tmp) * resultsHex1.InletTempSide2;
            resultsList[0].ACHEX1Tout1 = tmp * resultsHex1.OutletTempSide1 + (1 - tmp) * resultsHex1.OutletTempSide2;

            resultsList[0].ACHEX1Tin2 = tmp * resultsHex1.InletTempSide2 + (1 - tmp) * resultsHex1.InletTempSide1;
            resultsList[0].ACHEX1Tout2 = tmp * resultsHex1.OutletTempSide2 + (1 - tmp) * resultsHex1.OutletTempSide1;

            resultsList[0].ACHEX1MassFlow1 = tmp * resultsHex1.MassFlowSide1 + (1 - tmp) * resultsHex1.MassFlowSide2;
            resultsList[0].ACHEX1MassFlow2 = tmp * resultsHex1.MassFlowSide2 + (1 - tmp) * resultsHex1.MassFlowSide1;

            resultsList[0].ACHEX1VolmetricFlow1 = tmp * resultsHex1.VolumetricFlowSide1 + (1 - tmp) * resultsHex1.VolumetricFlowSide2;
            resultsList[0].ACHEX1VolmetricFlow2 = tmp * resultsHex1.VolumetricFlowSide2 + (1 - tmp) * resultsHex1.VolumetricFlowSide1;

            resultsList[0].ACHEX2Tin1 = tmp * resultsHex2.InletTempSide1 + (1 - tmp) * resultsHex2.InletTempSide2;
            resultsList[0].ACHEX2Tout1 = tmp * resultsHex2.OutletTempSide1 + (1 - tmp) * resultsHex2.OutletTempSide2;

            resultsList[0].ACHEX2Tin2 = tmp * resultsHex2.InletTempSide2 + (1 - tmp) * resultsHex2.InletTempSide1;
            resultsList[0].ACHEX2Tout2 = tmp * resultsHex2.OutletTempSide2 + (1 - tmp) * resultsHex2.OutletTempSide1;

            resultsList[0].ACHEX2MassFlow1 = tmp * resultsHex2.MassFlowSide1 + (1 - tmp) * resultsHex2.MassFlowSide2;
            resultsList[0].ACHEX2MassFlow2 = tmp * resultsHex2.MassFlowSide2 + (1 - tmp) * resultsHex2.MassFlowSide1;

            resultsList[0].ACHEX2VolmetricFlow1 = tmp * resultsHex2.VolumetricFlowSide1 + (1 - tmp) * resultsHex2.VolumetricFlowSide2;
            resultsList[0].ACHEX2VolmetricFlow2 = tmp * resultsHex2.VolumetricFlowSide2 + (1 - tmp) * resultsHex2.VolumetricFlowSide1;

            return resultsList;
        }

        /// <summary>
        /// Rates one exchanger. It orders both sides by inlet temperature for the solver, calls
        /// HeatExchangerSolver.FldToFldTMRatingCalc, applies plate-specific margin corrections, and
        /// writes one result to OutputsList[0]. It returns false, with an empty PlateType and a
        /// message, when the solver throws or returns a NaN margin.
        /// </summary>
        public bool RatingCalcFld2Fld(SinglePhaseHeatExchangerInputs inputsTM)
        {
            bool status = true;

            // ** 1. Going to the inputs table
            double cfldx = inputsTM.flowAC;
            // The solver takes flags as ints, so booleans become 1 or 0 here and for the
            // connection and gap options below.
            int ismfx = 1; if (inputsTM.ismflowAC == false) ismfx = 0;
            double dpfldAC = 0;
            int cfldLength, hfldLength, hplLength, hchtypeLength, chchCOLength;

            int bigConnection = 1;if (inputsTM.fldABigConn == false) {bigConnection = 0;}
            int bigGap = 1;if (inputsTM.fldABigGap == false) {bigGap = 0;}
            int UnitNumF1 = 1;
            int UnitNumF2 = 1;

            // Parallel units go to the second unit count and any other connection goes to the
            // first; the unused one stays 1.
            if (inputsTM.UnitConnection == UnitConnectionType.Parallel)
            {
                UnitNumF2 = inputsTM.UnitConnectNumber;
            }
            else
            {
                UnitNumF1 = inputsTM.UnitConnectNumber;
            }
            string channelType, plateCode, libType, hchTypeBlock;
            channelType = inputsTM.ChannelType;
            // XB06 with channel types "H+" or "HH" uses a fixed plate code; every other plate uses
            // inputsTM.PlateCode.
            if (inputsTM.PlateType == "XB06" && channelType == "H+")
            {
                plateCode = "XB06+";
            }
            else if(inputsTM.PlateType == "XB06" && channelType == "HH")
            {
                plateCode = "XB06H";
            }
            else
            {
                plateCode = inputsTM.PlateCode;
            }

            hplLength = plateCode.Length;

            // Mixed channel types are split into two letters. Block-mixed takes the library type
            // from the second letter, and plain mixed takes it from the first. Example: "HL" gives
            // library "H" and block "L" when mixed, and the reverse when block-mixed. Both need at
            // least two characters.
            if (inputsTM.resultIsBlockMixed == true)
            {
                libType = channelType.Substring(1, 1);
                hchTypeBlock = channelType.Substring(0, 1);
                hchtypeLength = libType.Length;
                chchCOLength = hchTypeBlock.Length;
            }
            else if (inputsTM.resultIsMixed == true)
            {
                libType = channelType.Substring(0, 1);
                hchTypeBlock = channelType.Substring(1, 1);
                hchtypeLength = libType.Length;
                chchCOLength = hchTypeBlock.Length;
            }
            else
            {
                libType = channelType;
                hchTypeBlock = "";
                hchtypeLength = libType.Length;
                chchCOLength = 0;
            }
            // **** 2. adaption for solver ******
            //check which fluid goes through the cold channel
            double isColdFldSide1;
            string Fld1, Fld2;
            int At = 0;
            int ar = 0;
            int bt = 0;
            int br = 0;
            int eea = 0;
            int eea2 = 0;

            // When side 1 has the higher inlet temperature, isColdFldSide1 is 1 and side 1 values
            // go into the solver's first-fluid slots (Fld1, cfldx0, tic0); otherwise side 2 goes
            // there. Every output is mapped back with the same factor.
            if (inputsTM.InletTemp1 > inputsTM.InletTemp2)
            {
                isColdFldSide1 = 1;
                Fld1 = inputsTM.Side1FluidName;
                Fld2 = inputsTM.Side2FluidName;
            }
            else
            {
                isColdFldSide1 = 0;
                Fld1 = inputsTM.Side2FluidName;
                Fld2 = inputsTM.Side1FluidName;
            }
            cfldLength = Fld1.Length;
            hfldLength = Fld2.Length;

            double cfldx0, hfldx0, pfldC0, pfldH0;
            cfldx0 = isColdFldSide1 * inputsTM.Side1FluidConc + (1 - isColdFldSide1) * inputsTM.Side2FluidConc;
            hfldx0 = isColdFldSide1 * inputsTM.Side2FluidConc + (1 - isColdFldSide1) * inputsTM.Side1FluidConc;
            pfldC0 = isColdFldSide1 * inputsTM.Side1FluidPress + (1 - isColdFldSide1) * inputsTM.Side2FluidPress;
            pfldH0 = isColdFldSide1 * inputsTM.Side2FluidPress + (1 - isColdFldSide1) * inputsTM.Side1FluidPress;

            // Pass numbers are capped at 2 before they are passed to the solver.
            At = (int)(isColdFldSide1 * inputsTM.PassNumber1 + (1 - isColdFldSide1) * inputsTM.PassNumber2);
            ar = (int)(isColdFldSide1 * inputsTM.PassNumber2 + (1 - isColdFldSide1) * inputsTM.PassNumber1);
            if (At > 2)
            {
                At = 2;
            }
            if (ar > 2)
            {
                ar = 2;
            }

            double tic0, toc0, tih0, toh0, hload0;
            tic0 = isColdFldSide1 * inputsTM.InletTemp1 + (1 - isColdFldSide1) * inputsTM.InletTemp2;
            toc0 = isColdFldSide1 * inputsTM.OutletTemp1 + (1 - isColdFldSide1) * inputsTM.OutletTemp2;
            tih0 = isColdFldSide1 * inputsTM.InletTemp2 + (1 - isColdFldSide1) * inputsTM.InletTemp1;
            toh0 = isColdFldSide1 * inputsTM.OutletTemp2 + (1 - isColdFldSide1) * inputsTM.OutletTemp1;
            hload0 = inputsTM.HeatExchangerLoad;

            int isConCur = 0;
            if (inputsTM.CoCurrent)
            {
                isConCur = 1;
            }

            double rf0 = inputsTM.HeatExchangerFouling;

            // Channel counts per side and per pass are reordered the same way as the fluids. The
            // casts to int are exact because the factor is 0 or 1.
            bt = (int)(isColdFldSide1 * inputsTM.chP1S1 + (1 - isColdFldSide1) * inputsTM.chP1S2);
            br = (int)(isColdFldSide1 * inputsTM.chP1S2 + (1 - isColdFldSide1) * inputsTM.chP1S1);

            eea = (int)(isColdFldSide1 * inputsTM.chP2S1 + (1 - isColdFldSide1) * inputsTM.chP2S2);
            eea2 = (int)(isColdFldSide1 * inputsTM.chP2S2 + (1 - isColdFldSide1) * inputsTM.chP2S1);
            double wthk0, kwall0;
            // Plate thickness is parsed from its string and scaled by 0.001, so "0.5" becomes
            // 0.0005.
            wthk0 = 0.001 * strHelp.stringConverttoDouble(inputsTM.plateThickness);
            kwall0 = getPlateConductivityValue(inputsTM.plateMaterial);

            double v0, v1;

            // Specific volumes are taken at each fluid's inlet temperature and later turn mass
            // flow into volumetric flow.
            v0 =PropertiesBrine.SpecificVolume(Fld1, ref cfldx0, ref tic0, ref pfldC0, cfldLength);
            v1 =PropertiesBrine.SpecificVolume(Fld2, ref hfldx0, ref tih0, ref pfldH0, hfldLength);

            double flow1 = 0, flow2 = 0, deltaP1 = 0, deltaP2 = 0, area = 0, margin = 0, rqh = 0, rah = 0, gap = 0;
            double dpc = 0, dph = 0, vcold = 0, vhot = 0, rv1 = 0, rv2 = 0, Re1 = 0, Re2 = 0, hic = 0, hio = 0;
            double Tw1 = 0, Tw2 = 0, tav = 0, pav = 0, rho = 0, rho2 = 0, mu = 0, mu2 = 0, muw = 0, muw2 = 0;
            double lamdaf = 0, lamdaf2 = 0, Cp = 0, Cp2 = 0, NTU1 = 0, NTU2 = 0;

            // Clearing here means OutputsList never keeps a previous run's entry. Both the success
            // and failure paths add exactly one new entry.
            OutputsList.Clear();
            try
            {
                // Every numeric argument is passed by ref, and results come back through the
                // zero-initialised variables above. Each string is followed by its length.
                HeatExchangerSolver.FldToFldTMRatingCalc(ref bigConnection, ref bigGap, Fld1, ref cfldx0, Fld2, ref hfldx0,
                                                    ref UnitNumF1, ref UnitNumF2, ref At, ref ar,
                                                    plateCode, libType, hchTypeBlock, ref tic0, ref toc0, ref pfldC0, ref tih0, ref toh0,
                                                    ref pfldH0, ref hload0, ref isConCur, ref rf0, ref bt, ref br, ref eea, ref eea2,
                                                    ref cfldx, ref ismfx, ref wthk0, ref kwall0,
                                                    ref flow1, ref flow2, ref deltaP1, ref deltaP2, ref area, ref margin, ref rqh, ref rah, ref gap,
                                                    ref dpc, ref dph, ref vcold, ref vhot, ref rv1, ref rv2, ref Re1, ref Re2, ref hic, ref hio,
                                                    ref Tw1, ref Tw2, ref tav, ref pav, ref rho, ref rho2, ref mu, ref mu2, ref muw, ref muw2,
                                                    ref lamdaf, ref lamdaf2, ref Cp, ref Cp2, ref NTU1, ref NTU2,
                                                    ref dpfldAC, cfldLength, hfldLength, hplLength,
                                                    hchtypeLength, chchCOLength);
                OutputsList.Add(new SinglePhaseHeatExchangerResults());

                // A NaN margin is the solver's failure signal. The result keeps only an empty
                // PlateType and the message.
                if(Double.IsNaN(margin))
                {
                    status = false;
                    OutputsList[0].PlateType = "";
                    OutputsList[0].Message = "Solver failed to find the solution.";
                    return status;
                }
                else
                {
                    // Outside design mode, a warning is set when the channel counts plus one
                    // exceed PNumberMax. Example: 10 + 10 + 0 + 0 + 1 = 21 exceeds a maximum of
                    // 20.
                    if(inputsTM.CalcMode != CalculationMode.DesignMode && (inputsTM.chP1S1 + inputsTM.chP1S2 + inputsTM.chP2S1 + inputsTM.chP2S2 + 1) > inputsTM.PNumberMax)
                    {
                        OutputsList[0].Status = SelectionStatus.Warning;
                    }

                    OutputsList[0].AppType = inputsTM.AppType;
                    OutputsList[0].HeatExchangerType = inputsTM.HeatExchangerType.ToString();
                    OutputsList[0].appID = inputsTM.appID;
                    OutputsList[0].appTypeID = inputsTM.appTypeID;
                    OutputsList[0].isDCS = inputsTM.isDCS;
                    OutputsList[0].side1MoreChannel = inputsTM.side1MoreChannel;
                    OutputsList[0].Side1isHotter = inputsTM.Side1isHotter;
                    OutputsList[0].PlateCode = inputsTM.PlateCode;
                    OutputsList[0].isstandardCalc = inputsTM.isstandardCalc;
                    OutputsList[0].PlateType = inputsTM.PlateType;
                    OutputsList[0].Side1FluidName = inputsTM.Side1FluidName;
                    OutputsList[0].Side2FluidName = inputsTM.Side2FluidName;
                    OutputsList[0].Side1FluidConc = inputsTM.Side1FluidConc;
                    OutputsList[0].Side2FluidConc = inputsTM.Side2FluidConc;
                    OutputsList[0].Side1FluidPress = inputsTM.Side1FluidPress;
                    OutputsList[0].Side2FluidPress = inputsTM.Side2FluidPress;

                    //To here input file transition is finalized
                    OutputsList[0].chP1S1 = (int)(isColdFldSide1 * bt + (1 - isColdFldSide1) * br);
                    OutputsList[0].chP1S2 = (int)(isColdFldSide1 * br + (1 - isColdFldSide1) * bt);
                    OutputsList[0].chP2S1 = (int)(isColdFldSide1 * eea + (1 - isColdFldSide1) * eea2);
                    OutputsList[0].chP2S2 = (int)(isColdFldSide1 * eea2 + (1 - isColdFldSide1) * eea);

                    OutputsList[0].Side1PassNumber = inputsTM.PassNumber1;
                    OutputsList[0].Side2PassNumber = inputsTM.PassNumber2;

                    OutputsList[0].PlateNumber = inputsTM.PlateNumber;
                    OutputsList[0].PlateNumber2 = inputsTM.PlateNumber2;

                    OutputsList[0].totalPlateNumber = OutputsList[0].PlateNumber + OutputsList[0].PlateNumber2;

                    OutputsList[0].ChannelType = channelType;

                    OutputsList[0].UnitConnection = inputsTM.UnitConnection;
                    OutputsList[0].UnitNumber = inputsTM.UnitConnectNumber;
                    // For XGM050 plates, only channel type "ML" lowers the margin by 10. The other
                    // three listed types leave it unchanged.
                    if (plateCode.Contains("XGM050"))
                    {
                        if (channelType == "HM" || channelType == "ML" || channelType == "MH" || channelType == "LM")
                        {
                            if(channelType == "ML")
                                margin -= 10.0;
                        }
                    }

                    OutputsList[0].isElnovexProduct = query_DEN.isElnovexProduct(inputsTM.HeatExchangerType.ToString(), inputsTM.PlateType);
                    if (OutputsList[0].isElnovexProduct == true)
                    {
                        // These corrections apply only to products the database flags with
                        // isElnovexProduct. The -5 applies only to combined channel types (length
                        // > 1). The +4 applies to every channel type of the two listed codes.
                        if (plateCode == "XGS31" || plateCode == "XGF050-040" || plateCode == "XGS90" || plateCode == "XGF150-172")
                        {
                            if (channelType.Length > 1)
                                margin -= 5.0;
                        }
                        if (plateCode == "XGS136" || plateCode == "XGF200-260")
                        {
                             margin += 4.0;
                        }
                    }


                    // The available HTC is the required HTC raised by the adjusted margin.
                    // Example: required 3000 at margin 10 gives 3300 and a fouling factor of
                    // 1/3000 − 1/3300. The margin corrections above therefore change both values.
                    OutputsList[0].HeatExchangerMargin = margin;
                    OutputsList[0].HeatExchangerArea = area;
                    OutputsList[0].RequiredHeatTransferCoefficient = rah;
                    OutputsList[0].AvailableHeatTransferCoefficient = rah*(1+margin*0.01);
                    OutputsList[0].FoulingFactor = 1 / OutputsList[0].RequiredHeatTransferCoefficient - 1 / OutputsList[0].AvailableHeatTransferCoefficient;
                    OutputsList[0].PressureDropSide1 = (isColdFldSide1 * deltaP1 + (1 - isColdFldSide1) * deltaP2);
                    OutputsList[0].PressureDropSide2 = (isColdFldSide1 * deltaP2 + (1 - isColdFldSide1) * deltaP1);
                    OutputsList[0].InletTempSide1 = isColdFldSide1 * tic0 + (1 - isColdFldSide1) * tih0;
                    OutputsList[0].InletTempSide2 = isColdFldSide1 * tih0 + (1 - isColdFldSide1) * tic0;
                    OutputsList[0].OutletTempSide1 = isColdFldSide1 * toc0 + (1 - isColdFldSide1) * toh0;
                    OutputsList[0].OutletTempSide2 = isColdFldSide1 * toh0 + (1 - isColdFldSide1) * toc0;
                    OutputsList[0].MassFlowSide1 = isColdFldSide1 * flow1 + (1 - isColdFldSide1) * flow2;
                    OutputsList[0].MassFlowSide2 = isColdFldSide1 * flow2 + (1 - isColdFldSide1) * flow1;
                    // Volumetric flow is mass flow times the specific volume taken at that side's
                    // inlet.
                    OutputsList[0].VolumetricFlowSide1 = OutputsList[0].MassFlowSide1 * (isColdFldSide1 * v0 + (1 - isColdFldSide1) * v1);
                    OutputsList[0].VolumetricFlowSide2 =  OutputsList[0].MassFlowSide2 * (isColdFldSide1 * v1 + (1 - isColdFldSide1) * v0);
                    OutputsList[0].HeatExchangerLoad = hload0;
                    // A zero area gives an infinite heat flux; no check is made.
                    OutputsList[0].HeatFlux = hload0 / area;
                    OutputsList[0].MTD = rqh;
                    OutputsList[0].ConnectionPressureDrop1 = (isColdFldSide1 * dpc + (1 - isColdFldSide1) * dph);
                    OutputsList[0].ConnectionPressureDrop2 = (isColdFldSide1 * dph + (1 - isColdFldSide1) * dpc);
                    OutputsList[0].ChannelPressureDrop1 = OutputsList[0].PressureDropSide1 - OutputsList[0].ConnectionPressureDrop1;
                    OutputsList[0].ChannelPressureDrop2 = OutputsList[0].PressureDropSide2 - OutputsList[0].ConnectionPressureDrop2;
                    OutputsList[0].PortVelocity1 = (isColdFldSide1 * vcold + (1 - isColdFldSide1) * vhot);
                    OutputsList[0].PortVelocity2 = (isColdFldSide1 * vhot + (1 - isColdFldSide1) * vcold);
                    OutputsList[0].ChannelVelocity1 = (isColdFldSide1 * rv1 + (1 - isColdFldSide1) * rv2);
                    OutputsList[0].ChannelVelocity2 = (isColdFldSide1 * rv2 + (1 - isColdFldSide1) * rv1);
                    OutputsList[0].Re1 = (isColdFldSide1 * Re1 + (1 - isColdFldSide1) * Re2);
                    OutputsList[0].Re2 = (isColdFldSide1 * Re2 + (1 - isColdFldSide1) * Re1);
                    OutputsList[0].FilmHTC1 = (isColdFldSide1 * hic + (1 - isColdFldSide1) * hio);
                    OutputsList[0].FilmHTC2 = (isColdFldSide1 * hio + (1 - isColdFldSide1) * hic);
                    OutputsList[0].WallTempAve1 = (isColdFldSide1 * Tw1 + (1 - isColdFldSide1) * Tw2);
                    OutputsList[0].WallTempAve2 = (isColdFldSide1 * Tw2 + (1 - isColdFldSide1) * Tw1);
                    OutputsList[0].ReferTemp1 = (isColdFldSide1 * tav + (1 - isColdFldSide1) * pav);
                    OutputsList[0].ReferTemp2 = (isColdFldSide1 * pav + (1 - isColdFldSide1) * tav);
                    OutputsList[0].Viscosity1 = (isColdFldSide1 * mu + (1 - isColdFldSide1) * mu2);
                    OutputsList[0].Viscosity2 = (isColdFldSide1 * mu2 + (1 - isColdFldSide1) * mu);
                    OutputsList[0].Density1 = (isColdFldSide1 * rho + (1 - isColdFldSide1) * rho2);
                    OutputsList[0].Density2 = (isColdFldSide1 * rho2 + (1 - isColdFldSide1) * rho);
                    OutputsList[0].WallViscosity1 = (isColdFldSide1 * muw + (1 - isColdFldSide1) * muw2);
                    OutputsList[0].WallViscosity2 = (isColdFldSide1 * muw2 + (1 - isColdFldSide1) * muw);
                    OutputsList[0].Cp1 = (isColdFldSide1 * Cp + (1 - isColdFldSide1) * Cp2);
                    OutputsList[0].Cp2 = (isColdFldSide1 * Cp2 + (1 - isColdFldSide1) * Cp);
                    OutputsList[0].ThermalConductivity1 = (isColdFldSide1 * lamdaf + (1 - isColdFldSide1) * lamdaf2);
                    OutputsList[0].ThermalConductivity2 = (isColdFldSide1 * lamdaf2 + (1 - isColdFldSide1) * lamdaf);
                    OutputsList[0].NTU1 = (isColdFldSide1 * NTU1 + (1 - isColdFldSide1) * NTU2);
                    OutputsList[0].NTU2 = (isColdFldSide1 * NTU2 + (1 - isColdFldSide1) * NTU1);
                    OutputsList[0].dpfldAC = dpfldAC;
                    OutputsList[0].plantName = inputsTM.plantName;
                    OutputsList[0].plateThickness = inputsTM.plateThickness;
                    OutputsList[0].plateMaterial = inputsTM.plateMaterial;
                    OutputsList[0].plateMaterialList = inputsTM.plateMaterialList;
                    OutputsList[0].plateThicknessList = inputsTM.plateThicknessList;
                    OutputsList[0].isRofCalc = inputsTM.isRealOutletCalc;
                    OutputsList[0].iseQCalc = inputsTM.iseQCalc;
                    OutputsList[0].channelTypeList = inputsTM.channelTypeList;
                    OutputsList[0].maxminPlateNumber = inputsTM.maxminPlateNumber;
                    OutputsList[0].resultIsMixed = inputsTM.resultIsMixed;
                    OutputsList[0].resultIsBlockMixed = inputsTM.resultIsBlockMixed;
                    
                    OutputsList[0].concernPrice = inputsTM.concernPrice;
                    OutputsList[0].wPrice = inputsTM.wPrice;
                }

            }
            catch
            {
                // Any exception from the solver or from the result mapping ends up here.
                // OutputsList then receives one failure entry, so callers can still read index 0.
                status = false;
                OutputsList.Add(new SinglePhaseHeatExchangerResults());
                OutputsList[0].PlateType = "";
                OutputsList[0].Message = "Solver failed to find the solution.";
            }

            return status;

        }

        /// <summary>
        /// The total is the sum of both plate numbers. For mixed XGM050 plates the pass number is
        /// added on top; for example 20 + 10 with 2 passes gives 32.
        /// </summary>
        private int getTotalPlateNumber(bool isMixed, string plateType,int passNum,int plateNum,int plateNum2)
        {
            int tPlateNum = plateNum + plateNum2;
            if(isMixed)
            {
                if(plateType.Contains("XGM050"))
                {
                    tPlateNum += passNum;
                }
            }
            return tPlateNum;
        }

        //return plate conductivity value
        public double getPlateConductivityValue(string plateMaterial)
        {
            // Matching is by substring, in order: any name containing "304" gives 16.5, otherwise
            // any containing "Ti" gives 21.95, and everything else gives 15.
            double wkt;
            if (plateMaterial.Contains("304"))
            {
                wkt = 16.5;
            }
            else if (plateMaterial.Contains("Ti"))
            {
                wkt = 21.95;
            }
            else//default
                wkt = 15;

            return wkt;
        }

        /// <summary>
        /// Returns true when the new point is better: a smaller area, or an equal area with a
        /// smaller side 2 pressure drop. Equal or worse points return false.
        /// </summary>
        public bool checkSavingResults(double areaOrg, double dp2Org, double areaNew, double dp2New)
        {
            bool status = false;

            string areaOrgS = areaOrg.ToString();
            string dp2OrgS = dp2Org.ToString();
            string areaNewS = areaNew.ToString();
            string dp2NewS = dp2New.ToString();

            double areaOrgD = areaOrg;
            double dp2orgD = dp2Org;
            double areaNewD = areaNew;
            double dp2newD = dp2New;

            // When two values differ by less than 1e-6, both are re-parsed from their printed text
            // with the last character dropped. Example: 12.3456789 and 12.3456781 both become
            // 12.345678 and compare as equal, so pressure drop decides.
            if(Math.Abs(areaOrg - areaNew) < Math.Pow(10 ,-6))
            {
                if (areaOrgS.Length > 1)
                    areaOrgD = strHelp.stringConverttoDouble(areaOrgS.Substring(0, areaOrgS.Length - 1));
                if (areaNewS.Length > 1)
                    areaNewD = strHelp.stringConverttoDouble(areaNewS.Substring(0, areaNewS.Length - 1));
            }

            if (Math.Abs(dp2Org - dp2New) < Math.Pow(10, -6))
            {
                if (dp2OrgS.Length > 1)
                    dp2orgD = strHelp.stringConverttoDouble(dp2OrgS.Substring(0, dp2OrgS.Length - 1));
                if (dp2NewS.Length > 1)
                    dp2newD = strHelp.stringConverttoDouble(dp2NewS.Substring(0, dp2NewS.Length - 1));
            }
            if(areaOrgD > areaNewD || (areaOrgD == areaNewD && dp2orgD > dp2newD)) status = true;
            return status;
        }

        //2 Ac Calc Node = 2
        public bool GetFullFlexibleRes(bool ax1Hex)
        {
            // Runs one step of the interval search for RatingCalcFld2FldAC2HEX. It classifies the
            // three points, puts the chosen result into OutputsList (and OutputsList1 when it
            // exists), and moves the interval ends. It returns false to stop the search and true
            // to continue.
            bool status = true;

            int calcAnswer = CheckFullFlexibleResults(fullResultsUp, fullResultsDown, fullResultsMiddle, fullResultsUp2, fullResultsDown2, fullResultsMiddle2,ax1Hex);
            // Both lists are emptied before the chosen result is added, so the caller's loop
            // always ends with exactly the selected result in OutputsList.
            OutputsList.Clear();
            if(OutputsList1 != null)
            {
                OutputsList1.Clear();
            }
            else
            {
                OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
            }
            
            // Answer 0, where the upper end is best: stop, unless a saved upper half is pending.
            // In that case the interval is restored to the saved midpoint and upper end, and the
            // search continues there.
            if( calcAnswer == 0)
            {
                OutputsList.Add(fullResultsUp.ShallowCopy());
                if (fullResultsUp2 != null && fullResultsUp2.PlateType != "")
                {
                    OutputsList1.Add(fullResultsUp2.ShallowCopy());
                }
                if (middleCalc == false)
                {
                    status = false;
                }
                else
                {
                    hex2CToutDown = hex2CToutMiddle0;
                    fullResultsDown = fullResultsMiddle0.ShallowCopy();
                    if (fullResultsMiddle20 != null && fullResultsMiddle20.PlateType != "")
                    {
                        fullResultsDown2 = fullResultsMiddle20.ShallowCopy();
                    }
                    else
                    {
                        fullResultsDown2 = new SinglePhaseHeatExchangerResults();
                    }


                    hex2CToutUp = hex2CToutUp0;
                    fullResultsUp = fullResultsUp0.ShallowCopy();
                    if (fullResultsUp20 != null && fullResultsUp20.PlateType != "")
                    {
                        fullResultsUp2 = fullResultsUp20.ShallowCopy();
                    }
                    else
                    {
                        fullResultsUp2 = new SinglePhaseHeatExchangerResults();
                    }

                    middleCalc = false;
                    status = true;
                }
                
                
            }
            else if (calcAnswer == 1)//Solution is the lower end
            {
                // Answer 1, where the lower end is best: report it and stop.
                OutputsList.Add(fullResultsDown.ShallowCopy());
                if(fullResultsDown2 != null && fullResultsDown2.PlateType != "")
                {
                    OutputsList1.Add(fullResultsDown2.ShallowCopy());
                }
                status = false;
            }
            else if (calcAnswer == 2)
            {
                // Answer 2, where the middle beats only the lower end: report the upper end and
                // move the lower end up to the midpoint.
                OutputsList.Add(fullResultsUp.ShallowCopy());

                if (fullResultsUp2 != null && fullResultsUp2.PlateType != "")
                {
                    OutputsList1.Add(fullResultsUp2.ShallowCopy());
                }

                hex2CToutDown = hex2CToutMiddle;
                fullResultsDown = fullResultsMiddle.ShallowCopy();
                if (fullResultsMiddle2 != null && fullResultsMiddle2.PlateType != "")
                {
                    fullResultsDown2 = fullResultsMiddle2.ShallowCopy();
                }
                else
                {
                    fullResultsDown2 = new SinglePhaseHeatExchangerResults();
                }

                // If moving the end closed the interval, stop, or switch to the saved upper half
                // when one is pending, as in answer 0.
                if (Math.Abs(hex2CToutDown - hex2CToutUp) <= 0.2)
                {
                    if (middleCalc == false)
                    {
                        status = false;
                    }
                    else
                    {
                        hex2CToutDown = hex2CToutMiddle0;
                        fullResultsDown = fullResultsMiddle0.ShallowCopy();
                        if (fullResultsMiddle20 != null && fullResultsMiddle20.PlateType != "")
                        {
                            fullResultsDown2 = fullResultsMiddle20.ShallowCopy();
                        }
                        else
                        {
                            fullResultsDown2 = new SinglePhaseHeatExchangerResults();
                        }
                            


                        hex2CToutUp = hex2CToutUp0;
                        fullResultsUp = fullResultsUp0.ShallowCopy();
                        if (fullResultsUp20 != null && fullResultsUp20.PlateType != "")
                        {
                            fullResultsUp2 = fullResultsUp20.ShallowCopy();
                        }
                        else
                        {
                            fullResultsUp2 = new SinglePhaseHeatExchangerResults();
                        }
                            

                        middleCalc = false;
                        status = true;
                    }
                }
            }
            else if (calcAnswer == 3)//Solution is not in the up end, calc the center loop
            {
                // Answer 3, where the middle beats only the upper end: report the lower end and
                // move the upper end down to the midpoint.
                OutputsList.Add(fullResultsDown.ShallowCopy());
                if (fullResultsDown2 != null && fullResultsDown2.PlateType != "")
                {
                    OutputsList1.Add(fullResultsDown2.ShallowCopy());
                }

                hex2CToutUp = hex2CToutMiddle;
                fullResultsUp = fullResultsMiddle.ShallowCopy();
                if (fullResultsMiddle2 != null && fullResultsMiddle2.PlateType != "")
                {
                    fullResultsUp2 = fullResultsMiddle2.ShallowCopy();
                }
                else
                {
                    fullResultsUp2 = new SinglePhaseHeatExchangerResults();
                }
                    
                status = true;
            }
            else //Solution is in the middle, calc the up and down ends
            {
                // Answer 4, where the middle beats both ends: report the middle and save the whole
                // interval as the 0-suffixed snapshot. The search then continues in the lower half
                // first.
                OutputsList.Add(fullResultsMiddle.ShallowCopy());
                if (fullResultsMiddle2 != null && fullResultsMiddle2.PlateType != "")
                {
                    OutputsList1.Add(fullResultsMiddle2.ShallowCopy());
                }

                middleCalc = true;

                hex2CToutMiddle0 = hex2CToutMiddle;
                fullResultsMiddle0 = fullResultsMiddle.ShallowCopy();
                if (fullResultsMiddle2 != null && fullResultsMiddle2.PlateType != "")
                {
                    fullResultsMiddle20 = fullResultsMiddle2.ShallowCopy();
                }
                else
                {
                    fullResultsMiddle20 = new SinglePhaseHeatExchangerResults();
                }
                    

                hex2CToutUp0 = hex2CToutUp;
                fullResultsUp0 = fullResultsUp.ShallowCopy();
                if (fullResultsUp2 != null && fullResultsUp2.PlateType != "")
                {
                    fullResultsUp20 = fullResultsUp2.ShallowCopy();
                }
                else
                {
                    fullResultsUp20 = new SinglePhaseHeatExchangerResults();
                }
                    
                hex2CToutDown0 = hex2CToutDown;
                fullResultsDown0 = fullResultsDown.ShallowCopy();
                if (fullResultsDown2 != null && fullResultsDown2.PlateType != "")
                {
                    fullResultsDown20 = fullResultsDown2.ShallowCopy();
                }
                else
                {
                    fullResultsDown20 = new SinglePhaseHeatExchangerResults();
                }
                    
                // The lower half is searched by moving the upper end down to the midpoint. The
                // saved snapshot keeps the upper half for later.
                hex2CToutUp = hex2CToutMiddle;
                fullResultsUp = fullResultsMiddle.ShallowCopy();
                if (fullResultsMiddle2 != null && fullResultsMiddle2.PlateType != "")
                {
                    fullResultsUp2 = fullResultsMiddle2.ShallowCopy();
                }
                else
                {
                    fullResultsUp2 = new SinglePhaseHeatExchangerResults();
                }

                // If that move already closed the interval, the snapshot is restored at once, so
                // the upper half is searched next. middleCalc stays true, which lets one later
                // answer 0 or closed answer 2 restore it again.
                if (Math.Abs(hex2CToutDown - hex2CToutUp) <= 0.2)
                {
                    hex2CToutDown = hex2CToutMiddle0;
                    fullResultsDown = fullResultsMiddle0.ShallowCopy();
                    if (fullResultsMiddle20 != null && fullResultsMiddle20.PlateType != "")
                    {
                        fullResultsDown2 = fullResultsMiddle20.ShallowCopy();
                    }
                    else
                    {
                        fullResultsDown2 = new SinglePhaseHeatExchangerResults();
                    }
                        


                    hex2CToutUp = hex2CToutUp0;
                    fullResultsUp = fullResultsUp0.ShallowCopy();
                    if (fullResultsUp20 != null && fullResultsUp20.PlateType != "")
                    {
                        fullResultsUp2 = fullResultsUp20.ShallowCopy();
                    }
                    else
                    {
                        fullResultsUp2 = new SinglePhaseHeatExchangerResults();
                    }
                        
                }

                status = true;
            }

            return status;
        }
        //For 2 AC  set Input for each Hex Calc
        public SinglePhaseHeatExchangerInputs Set2AC2HexSeparatedInput(SinglePhaseHeatExchangerInputs input0,bool oneHex, int hexNo)
        {
            // Builds the inputs for exchanger 1 or exchanger 2 from a ShallowCopy of the shared
            // two-exchanger inputs. It maps the ACHEX temperatures, flows and pressure-drop limits
            // onto side 1 and side 2, picks the margin, and sets the channel and plate counts.
            // Pass numbers are always reset to 1.
            SinglePhaseHeatExchangerInputs inputsHexNew = new SinglePhaseHeatExchangerInputs();
            inputsHexNew = input0.ShallowCopy();

            // tmp is 1 when side 1 is the hotter side, so side 1 takes the hot ACHEX values and
            // side 2 the cold ones. The reverse applies when tmp is 0.
            int tmp = 1; if (input0.Side1isHotter == false) { tmp = 0; }
            if(hexNo == 1)
            {
                inputsHexNew.wPrice = input0.wPrice1;
                // Exchanger 1 takes the ACHEX1 load and temperatures; its cold-side mass flow is
                // read from ACHEX1CGout.
                inputsHexNew.HeatExchangerLoad = input0.ACHEX1HeatLoad;
                inputsHexNew.InletTemp1 = tmp * input0.ACHEX1HTin + (1 - tmp) * input0.ACHEX1CTin;
                inputsHexNew.InletTemp2 = tmp * input0.ACHEX1CTin + (1 - tmp) * input0.ACHEX1HTin;
                inputsHexNew.OutletTemp1 = tmp * input0.ACHEX1HTout + (1 - tmp) * input0.ACHEX1CTout;
                inputsHexNew.OutletTemp2 = tmp * input0.ACHEX1CTout + (1 - tmp) * input0.ACHEX1HTout;
                inputsHexNew.Side1MassFlow = tmp * input0.ACHEX1HGin + (1 - tmp) * input0.ACHEX1CGout;
                inputsHexNew.Side2MassFlow = tmp * input0.ACHEX1CGout + (1 - tmp) * input0.ACHEX1HGin;
                inputsHexNew.MaxPressureDrop1 = tmp * input0.ACHEX1HMaxDP + (1 - tmp) * input0.ACHEX1CMaxDP;
                inputsHexNew.MaxPressureDrop2 = tmp * input0.ACHEX1CMaxDP + (1 - tmp) * input0.ACHEX1HMaxDP;
                // With separated margins each exchanger uses its own ACHEX margin; otherwise both
                // use the shared HeatExchangerMargin.
                if (input0.ACseparatedMargin)
                {
                    inputsHexNew.HeatExchangerMargin = input0.ACHEX1Margin;
                }
                else
                {
                    inputsHexNew.HeatExchangerMargin = input0.HeatExchangerMargin;

                }
                //for re-set inputs for redesign after Asy channel
                inputsHexNew.PassNumber1 = 1;
                inputsHexNew.PassNumber2 = 1;
                // An asymmetrical mixed result gives exchanger 1 only the first channel letter and
                // clears the mixed flag, so the next branch treats it as unmixed.
                if (input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode && input0.resultIsMixed == true)
                {
                    inputsHexNew.ChannelType = input0.ChannelType.Substring(0, 1);
                    inputsHexNew.resultIsMixed = false;
                }

                if (inputsHexNew.resultIsMixed == true)
                {
                    if (oneHex)        //for 1 HEX best practice calc with mch result
                    {
                        // For one unit, mixed plates are split between the two exchangers.
                        // Exchanger 1 gets (PlateNumber − 1) / 2 + 1 and half of PlateNumber2.
                        // Example: 21 and 10 give 11 and 5, while exchanger 2 gets 10 and 5.
                        inputsHexNew.PlateNumber = input0.PlateNumber > 0 ? (input0.PlateNumber - 1) / 2 + 1 : 0;
                        inputsHexNew.PlateNumber2 = input0.PlateNumber2 > 0 ? (input0.PlateNumber2) / 2 : 0;
                    }
                    inputsHexNew.chP1S1 = input0.chP1S1;
                    inputsHexNew.chP1S2 = input0.chP1S2;
                    inputsHexNew.chP2S1 = input0.chP2S1;
                    inputsHexNew.chP2S2 = input0.chP2S2;
                }
                else
                {
                    // An unmixed exchanger 1 keeps the whole first plate group and the first-pass
                    // channel counts, with no second group.
                    inputsHexNew.PlateNumber = input0.PlateNumber > 0 ? input0.PlateNumber : 0;
                    inputsHexNew.PlateNumber2 = 0;
                    //for 1 HEX  best practice calc with mch result
                    inputsHexNew.chP1S1 = input0.chP1S1;
                    inputsHexNew.chP1S2 = input0.chP1S2;
                    inputsHexNew.chP2S1 = 0;
                    inputsHexNew.chP2S2 = 0;

                }

                
            }
            else
            {
                // In asymmetrical mode exchanger 2 keeps the shared plate type and exchanger 1's
                // price setting. A mixed channel type loses its first letter, so "HL" becomes "L".
                if(input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode)
                {
                    inputsHexNew.wPrice = input0.wPrice1;
                    inputsHexNew.PlateType = input0.PlateType;
                    if(input0.resultIsMixed)
                    {
                        inputsHexNew.ChannelType = input0.ChannelType.Substring(1);
                        inputsHexNew.resultIsMixed = false;
                    }
                    inputsHexNew.maxminPlateNumber = input0.maxminPlateNumber;
                }
                else if (!oneHex)
                {
                    // For two separate units, exchanger 2 takes its own price, plate, channel,
                    // material, thickness, mixed flags and plate code from the ACHEX2-specific
                    // inputs.
                    inputsHexNew.wPrice = input0.wPrice2;
                    inputsHexNew.PlateType = input0.ACHEX2PlateType;
                    inputsHexNew.ChannelType = input0.ACHEX2ChannelType;
                    inputsHexNew.maxminPlateNumber = input0.maxminPlateNumberACHEX2;
                    inputsHexNew.plateMaterial = input0.plateMaterialACHEX2;
                    inputsHexNew.plateThickness = input0.plateThicknessACHEX2;
                    inputsHexNew.plateMaterialList = input0.plateMaterialListACHEX2;
                    inputsHexNew.plateThicknessList = input0.plateThicknessListACHEX2;
                    inputsHexNew.resultIsBlockMixed = input0.resultIsBlockMixedACHEX2;
                    inputsHexNew.resultIsMixed = input0.resultIsMixedACHEX2;
                    inputsHexNew.PlateCode = input0.plateCodeACHEX2;
                }

                // Exchanger 2 takes the ACHEX2 load and temperatures; its hot-side mass flow is
                // read from ACHEX2HGout.
                inputsHexNew.HeatExchangerLoad = input0.ACHEX2HeatLoad;
                inputsHexNew.InletTemp1 = tmp * input0.ACHEX2HTin + (1 - tmp) * input0.ACHEX2CTin;
                inputsHexNew.InletTemp2 = tmp * input0.ACHEX2CTin + (1 - tmp) * input0.ACHEX2HTin;
                inputsHexNew.OutletTemp1 = tmp * input0.ACHEX2HTout + (1 - tmp) * input0.ACHEX2CTout;
                inputsHexNew.OutletTemp2 = tmp * input0.ACHEX2CTout + (1 - tmp) * input0.ACHEX2HTout;
                inputsHexNew.Side1MassFlow = tmp * input0.ACHEX2HGout + (1 - tmp) * input0.ACHEX2CGin;
                inputsHexNew.Side2MassFlow = tmp * input0.ACHEX2CGin + (1 - tmp) * input0.ACHEX2HGout;
                inputsHexNew.MaxPressureDrop1 = tmp * input0.ACHEX2HMaxDP + (1 - tmp) * input0.ACHEX2CMaxDP;
                inputsHexNew.MaxPressureDrop2 = tmp * input0.ACHEX2CMaxDP + (1 - tmp) * input0.ACHEX2HMaxDP;
                if (input0.ACseparatedMargin)
                {
                    inputsHexNew.HeatExchangerMargin = input0.ACHEX2Margin;
                }
                else
                {
                    inputsHexNew.HeatExchangerMargin = input0.HeatExchangerMargin;

                }

                inputsHexNew.PassNumber1 = 1;
                inputsHexNew.PassNumber2 = 1;
                if (inputsHexNew.resultIsMixed == true)
                {
                    if (oneHex)
                    {
                        // Mixed one-unit split for exchanger 2: (PlateNumber − 1) / 2 with integer
                        // division. This is one fewer than exchanger 1's share; for example 21
                        // gives 10 against 11.
                        inputsHexNew.PlateNumber = input0.PlateNumber > 0 ? (input0.PlateNumber - 1) / 2 : 0;
                        inputsHexNew.PlateNumber2 = input0.PlateNumber2 > 0 ? (input0.PlateNumber2) / 2 : 0;
                        inputsHexNew.chP1S1 = input0.chP1S1;
                        inputsHexNew.chP1S2 = input0.chP1S2;
                        inputsHexNew.chP2S1 = input0.chP2S1;
                        inputsHexNew.chP2S2 = input0.chP2S2;
                    }
                    else
                    {
                        inputsHexNew.PlateNumber = input0.ACHEX2PlateNumber;
                        inputsHexNew.PlateNumber2 =input0.ACHEX2PlateNumber2;
                        inputsHexNew.chP1S1 = input0.ACHEX2chP1S1;
                        inputsHexNew.chP1S2 = input0.ACHEX2chP1S2;
                        inputsHexNew.chP2S1 = input0.ACHEX2chP2S1;
                        inputsHexNew.chP2S2 = input0.ACHEX2chP2S2;
                    }
                }
                else
                {
                    if (oneHex)
                    {
                        // For an unmixed single unit, exchanger 2 rates the second plate group
                        // using the second-pass channel counts as its only pass.
                        inputsHexNew.PlateNumber = input0.PlateNumber2;
                        inputsHexNew.PlateNumber2 = 0;
                        //for 1 HEX  best practice calc with mch result
                        inputsHexNew.chP1S1 = input0.chP2S1;
                        inputsHexNew.chP1S2 = input0.chP2S2;
                        inputsHexNew.chP2S1 = 0;
                        inputsHexNew.chP2S2 = 0;
                    }
                    else
                    {
                        inputsHexNew.PlateNumber = input0.ACHEX2PlateNumber;
                        inputsHexNew.PlateNumber2 = 0;
                        inputsHexNew.chP1S1 = input0.ACHEX2chP1S1;
                        inputsHexNew.chP1S2 = input0.ACHEX2chP1S2;
                        inputsHexNew.chP2S1 = input0.ACHEX2chP2S1;
                        inputsHexNew.chP2S2 = input0.ACHEX2chP2S2;
                    }
                    
                }
            }

            return inputsHexNew;

        }

        //Add this function to get totalcost and heat exchanger weight which is not calculated in the design solution function
        public SinglePhaseHeatExchangerResults getHeatExchangerPropertiesValueAddition(SinglePhaseHeatExchangerResults tmpResult, SinglePhaseHeatExchangerInputs input0)
        {
            // Fills weight, picture, channel volumes, port diameters and package data for a
            // finished result. It uses one query set for DCS results and another for all other
            // results. Both paths then split the computed fouling factor between the sides.
            bool isEQ = tmpResult.iseQCalc;
            bool issd = tmpResult.isstandardCalc;
            string appType = tmpResult.AppType;
            string DENnewinOut = tmpResult.appID;
            string HEnewinOut = tmpResult.HeatExchangerType.ToString();
            string plantName = tmpResult.plantName;
            string PlateModel = tmpResult.PlateType;
            string ChannelModel = tmpResult.ChannelType;
            int passNumber = tmpResult.Side1PassNumber;
            int PlateNumberInOut = tmpResult.PlateNumber;
            int PlateNumber2InOut = tmpResult.PlateNumber2;
            int chl1InOut = tmpResult.chP1S1;
            int chl2InOut = tmpResult.chP1S2;
            int chl1InOut2 = tmpResult.chP2S1;
            int chl2InOut2 = tmpResult.chP2S2;
            string MaterialModel = tmpResult.plateMaterial;
            string connSize = tmpResult.connSize;
            double connLength = tmpResult.connL;
            double[] channelVol = new double[2];
            double[] portD = new double[2];

            // DCS results read from the "BPHE" table when the plate type contains "B3" and from
            // "MPHE" otherwise. The table also fixes connection length 25 and the fishbone flag
            // for BPHE.
            if(tmpResult.isDCS)
            {
                string targetTable = "" ;
                if(tmpResult.PlateType.Contains("B3"))
                {
                    targetTable = "BPHE";
                }
                else
                {
                    targetTable = "MPHE";
                }
                channelVol[0] = this.query_RC.getChannelVolume1(PlateModel, tmpResult.totalPlateNumber,targetTable);
                channelVol[1] = this.query_RC.getChannelVolume2(PlateModel, tmpResult.totalPlateNumber, targetTable);
                portD[0] = this.query_RC.getPlateInfoDouble(PlateModel, targetTable, "portDia1");
                portD[1] = this.query_RC.getPlateInfoDouble(PlateModel, targetTable, "portDia2");


                tmpResult.LengthOfPackage = this.query_RC.getA(PlateModel, tmpResult.totalPlateNumber, false, targetTable);////No gasket thickness related!
                tmpResult.connL = targetTable == "BPHE" ? 25 : this.query_RC.getPlateInfoDouble(PlateModel, "MPHE", "ConnL");
                tmpResult.HeatExchangerWeight = this.query_RC.getWeight(PlateModel, tmpResult.totalPlateNumber, false, targetTable);
                tmpResult.HeatExchangerPicName = this.query_RC.getPlateInfoString(PlateModel, targetTable, "PicName");
                tmpResult.isFishBone = targetTable == "BPHE" ? true : false;

                // Plate types containing "B3-260B" get maximum pressure "20" and test pressure 30;
                // all other DCS plates get "30" and 45.
                if(tmpResult.PlateType.Contains("B3-260B"))
                {
                    tmpResult.maxOpress = 20.ToString();
                    tmpResult.TestPress = 30;

                }
                else
                {
                    tmpResult.maxOpress = 30.ToString();
                    tmpResult.TestPress = 45;
                }



            }
            else
            {
                string cChannelModel = ChannelModel;
                // A channel type mixing H with L or M, or L with M, is cut to its first letter for
                // the product lookup unless it is a standard calc. The untrimmed value is kept for
                // the channel-volume query.
                if ((ChannelModel.Contains("H") && (ChannelModel.Contains("L") || ChannelModel.Contains("M"))) || (ChannelModel.Contains("L") && ChannelModel.Contains("M")))//For 050 only
                {
                    if(!issd)
                        ChannelModel = ChannelModel.Substring(0,1);
                }
                string productName = query_DEN.getProductName(PlateModel, ChannelModel, passNumber);
                channelVol = query_DENCh.getChannelVolume(plantName, PlateModel, cChannelModel, passNumber, chl1InOut, chl1InOut2, chl2InOut, chl2InOut2, tmpResult.plateThickness);
                portD = query_DENCh.getValueformCharactInfoPortDiameter(plantName, productName, "ProductName");
                tmpResult.HeatExchangerPicName = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "PicName");
                tmpResult.DENTypeCode = query_DEN.getSTDorreviaCode(isEQ, issd, true, DENnewinOut, HEnewinOut, productName, PlateNumberInOut, PlateNumber2InOut, MaterialModel, connSize, connLength, tmpResult.maxOpress)[0];
                // Weight is looked up only for standard calcs, XB plates or XGC types; other
                // results keep their existing weight.
                if (issd || PlateModel.Contains("XB") || HEnewinOut == "XGC")
                {
                    tmpResult.HeatExchangerWeight = query_DEN.getSTnoBOMWeight(issd, HEnewinOut, plantName, productName, PlateNumberInOut + PlateNumber2InOut, tmpResult.plateThickness);
                }

                tmpResult.resultHasAcc = query_DEN.hasResultAccessories(appType, HEnewinOut);
                tmpResult.resultHasPAD = query_DEN.hasResultPAD(HEnewinOut, PlateModel, passNumber, tmpResult.resultIsMixed, tmpResult.DENGroupingModeNum == DENGroupingMode.AsymetricalMode);
                
            }

            // Half of the computed fouling factor goes to each side, plus that side's user
            // fouling. Example: 0.0001 with user values 0.00002 and 0 gives 0.00007 and 0.00005.
            tmpResult.FoulingFactor1 = tmpResult.FoulingFactor / 2 + input0.HeatExchangerFouling1;
            tmpResult.FoulingFactor2 = tmpResult.FoulingFactor / 2 + input0.HeatExchangerFouling2;
            tmpResult.ChannelVolume1 = channelVol[0];
            tmpResult.ChannelVolume2 = channelVol[1];
            tmpResult.portDiameter1 = portD[0];
            tmpResult.portDiameter2 = portD[1];

            return tmpResult;
        }
        //Add this function to replace all function about Properties calc after each Calc. Include all calc about properties.
        public List<SinglePhaseHeatExchangerResults> UpdataRatingPerformanceResultsItems(List<SinglePhaseHeatExchangerResults> resList, SinglePhaseHeatExchangerInputs input0)
        {
            // Only the first result is enriched, and only when it has a plate type and is not DCS.
            // The enriched result may come back as two entries for XB37 plates. Everything else in
            // the list is dropped in that case.
            List<SinglePhaseHeatExchangerResults> savedRes = new List<SinglePhaseHeatExchangerResults>();
            if(resList != null && resList.Count > 0 && resList[0].PlateType != "" && !resList[0].isDCS)
            {
                SinglePhaseHeatExchangerResults tmpSolution = new SinglePhaseHeatExchangerResults();
                tmpSolution = getHeatExchangerPropertiesValueAfterCalc(resList[0].ShallowCopy(), input0);
                List<SinglePhaseHeatExchangerResults> tmpResList = new List<SinglePhaseHeatExchangerResults>();
                tmpResList.Add(tmpSolution.ShallowCopy());
                List<SinglePhaseHeatExchangerResults> saveToDesignRes = new List<SinglePhaseHeatExchangerResults>();// not overwrite the original list
                saveToDesignRes = SaveSolutioninDesignXB37(tmpResList);
                savedRes.AddRange(saveToDesignRes);
            }
            else
            {
                // Unsolved, empty or DCS lists are returned as a new list with the same entries. A
                // null list makes AddRange throw ArgumentNullException.
                savedRes.AddRange(resList);
            }

            return savedRes;
        }

        //Get Properties' values after Calc//for part of RatingPerformance result items;
        public SinglePhaseHeatExchangerInputs getHeatExchangerPropertiesPlateThicknessMaterial(SinglePhaseHeatExchangerInputs input0, string plateType, string channelType, int passNum, int plateNumber, int plateNumber2,
            string deliveryCon, string plateMaterial, string plateThickness, string gasketMaterial, string gasketAttachment, string maxOpress, string connType, string connSize, double connL,
            bool concernPrice, int wPrice)
        {
            // Fetches the plate thickness and material option lists only when hadCallProperties is
            // false, then resolves "Auto" selections from those lists. The returned object is the
            // same input0 that was passed in, now updated.
            if (!input0.hadCallProperties)
            {
                bool iseQCalc = input0.iseQCalc;
                string DenNewInOut = input0.appID;

                string heat_ex_type1 = input0.HeatExchangerType.ToString();
                // A plate type whose first two letters are not "XG" under the "XBXG" exchanger
                // type counts as a standard calc, as does any input flagged isstandardCalc. Plate
                // types shorter than two characters make Substring throw.
                bool isSdCalc = (heat_ex_type1 == "XBXG" && plateType.Substring(0, 2) != "XG") || input0.isstandardCalc;

                string plantName = input0.plantName;

                // By operator precedence, the channel type is cut to its first letter when it has
                // H with M, H with L in a non-standard calc, or L with M.
                if (channelType.Contains("H") && (channelType.Contains("L") && !isSdCalc || channelType.Contains("M")) || (channelType.Contains("L") && channelType.Contains("M")))
                {
                    channelType = channelType.Substring(0, 1);
                }
                string productName = query_DEN.getProductName(plateType, channelType, passNum);
                List<string> resList = query_DEN.getOptionOrMCPlateThicknessMaterialList(iseQCalc, isSdCalc, DenNewInOut, heat_ex_type1, plantName, productName,
                    maxOpress, plateThickness, plateMaterial, deliveryCon, gasketMaterial, connType, connSize,
                    plateNumber, plateNumber2, true,concernPrice, wPrice);
                // The returned list is read as: index 0, then thickness values, then
                // "PlateMaterial", then material values, then "PlateList", then plate values.
                // Example: [x, t1, t2, PlateMaterial, m1, PlateList, p1, p2] gives thicknesses t1
                // and t2, material m1, and plates p1 and p2. The "− 3" discounts the three marker
                // positions.
                int index1 = resList.IndexOf("PlateList");

                input0.plateList = resList.GetRange(index1 + 1, resList.Count - index1 - 1);

                int index2 = resList.IndexOf("PlateMaterial");

                input0.plateThicknessList = resList.GetRange(1, index2 - 1);

                input0.plateMaterialList = resList.GetRange(index2 + 1, resList.Count - input0.plateList.Count - input0.plateThicknessList.Count - 3);

            }
            
            


            // "Auto" takes the first material; an empty or missing list ends in the catch and sets
            // errMessage to "noMatchOption".
            if (plateMaterial == "Auto")
            {
                try
                {
                    input0.plateMaterial = input0.plateMaterialList[0];
                }
                catch
                {
                    input0.errMessage = "noMatchOption";
                }
            }
            else
            {
                input0.plateMaterial = plateMaterial;
            }

            if (plateThickness == "Auto")
            {
                try
                {
                    // The first thickness is taken before the list is sorted, so the chosen value
                    // is the query's first entry rather than the smallest one.
                    input0.plateThickness = input0.plateThicknessList[0];
                    input0.plateThicknessList.Sort();
                }
                catch
                {
                    input0.errMessage = "noMatchOption";
                }
            }
            else
            {
                input0.plateThickness = plateThickness;
            }

            return input0;
        }
        //Get Properties' values after Calc//for other ratingPerformance result items;
        public SinglePhaseHeatExchangerResults getHeatExchangerPropertiesValueAfterCalc(SinglePhaseHeatExchangerResults tmpResult, SinglePhaseHeatExchangerInputs input0)
        {
            // Fills option lists and choices, fishbone and design-concept data, pressure and
            // temperature limits, PED data and cost on a finished result. Most values come from
            // database queries driven by the result's plate data and the user's "Auto" or fixed
            // selections. TotalCost is always overwritten, either with a looked-up cost or with 0.
            bool iseQCalc = input0.iseQCalc;
            bool issdCalc = tmpResult.isstandardCalc;
            string DenNewInOut = tmpResult.appID;


            string heat_ex_type1 = tmpResult.HeatExchangerType.ToString();
            string plantName = tmpResult.plantName;
            string plate_type1 = tmpResult.PlateType;
            string chl_type1 = tmpResult.ChannelType;
            int passnum = tmpResult.Side1PassNumber;
            int PlateNumber = tmpResult.PlateNumber;
            int PlateNumber2 = tmpResult.PlateNumber2;

            
            int chl1 = tmpResult.chP1S1;
            int chl2 = tmpResult.chP1S2;
            int chl1S2 = tmpResult.chP2S1;
            int chl2S2 = tmpResult.chP2S2;

            bool hasBlocked = false;

            string Channel = chl_type1;
            // For these mixed channel types the product lookup uses only the first letter, except
            // in standard calcs. hasBlocked later becomes the result's resultIsMixed flag.
            if ((chl_type1.Contains("H") && (chl_type1.Contains("L") || chl_type1.Contains("M"))) || (chl_type1.Contains("L") && chl_type1.Contains("M")))//For 050 only
            {

                if (!issdCalc)
                    Channel = chl_type1.Substring(0, 1);
                    
                hasBlocked = true;
            }
            string productName = query_DEN.getProductName(plate_type1, Channel, passnum);
            tmpResult.isFishBone = query_DENCh.getValueformCharactInfoBool(plantName, productName, "isFishBone");
            // The design concept is looked up only in standard calcs whose input concept is
            // neither "Obsolete" nor "A". Otherwise the input concept is copied. An empty lookup
            // result leaves the previous value.
            if (input0.deConcept != "Obsolete" && input0.deConcept != "A" && issdCalc != false)
            {
                List<string> de_concept_list = query_DEN.getResultValueList(iseQCalc,issdCalc, DenNewInOut, heat_ex_type1, plantName, "DEConcept", productName, PlateNumber,
                                                        PlateNumber2, input0.deConcept, input0.maxOpress, tmpResult.plateThickness,
                                                        tmpResult.plateMaterial, input0.gasketMaterial,
                                                        input0.conType, input0.conSize, "Auto",
                                                        true, true, 1, false);
                if(de_concept_list != null && de_concept_list.Count > 0 && de_concept_list[0] != null && de_concept_list[0] != "")
                {
                    tmpResult.DEConcept = de_concept_list[0];
                }

            }
            else
            {
                tmpResult.DEConcept = input0.deConcept;
                
            }



            // The cost-related list is a flat sequence of sections, each starting at a marker
            // string. The markers come in the order GasketAttachment, ConType, ConSize, MaxOpress,
            // ProducingArea, FrameMaterial, PackingType. Index 0 starts the gasket material
            // section. Every marker must be present in this order, because a missing one makes
            // IndexOf return −1 and GetRange throw.
            List<string> resList = new List<string>();
            resList = query_DEN.getRelatedCostValueList(iseQCalc, issdCalc, DenNewInOut, heat_ex_type1, plantName, productName, PlateNumber, PlateNumber2
                , input0.plateThicknessOrg, input0.plateMaterialOrg, tmpResult.DEConcept, input0.maxOpress, input0.gasketMaterial, input0.conType, input0.conSize, true, input0.concernPrice, input0.wPrice, input0.maxOtemp, input0.minOtemp);

            int index1 = resList.IndexOf("GasketAttachment");

            List<string> tmpList = new List<string>();
            List<string> tmpList2 = new List<string>();
            bool notEmpty = false;
            // Gasket materials are the entries between index 0 and the first marker. A fixed user
            // choice wins over the first listed value.
            tmpList = resList.GetRange(1, index1 - 1);

            notEmpty = tmpList != null && tmpList.Count > 0 && tmpList[0] != null && tmpList[0] != "";

            if (notEmpty)
            {
                tmpResult.gasketMaterialList = tmpList;
                tmpResult.gasketMaterial = input0.gasketMaterial != "Auto" ? input0.gasketMaterial : tmpList[0];
            }
            // Each later section is cut the same way: tmpList2 is sliced to start at the current
            // marker, and the values are the entries between it and the next marker.
            tmpList2 = resList.GetRange(index1, resList.Count - index1);

            index1 = tmpList2.IndexOf("ConType");
            notEmpty = false;
            tmpList = tmpList2.GetRange(1, index1 - 1);

            notEmpty = tmpList != null && tmpList.Count > 0 && tmpList[0] != null && tmpList[0] != "";
            if (notEmpty)
            {
                tmpResult.gasketAttachmentList = tmpList;
                tmpResult.gasketAchment = tmpList[0];
            }

            tmpList2 = tmpList2.GetRange(index1, tmpList2.Count - index1);

            index1 = tmpList2.IndexOf("ConSize");
            notEmpty = false;
            tmpList = tmpList2.GetRange(1, index1 - 1);
            notEmpty = tmpList != null && tmpList.Count > 0 && tmpList[0] != null && tmpList[0] != "";
            if (notEmpty)
            {
                tmpResult.connTypeList = tmpList;
                tmpResult.connType = input0.conType != "Auto" ? input0.conType : tmpList[0];
            }

            tmpList2 = tmpList2.GetRange(index1, tmpList2.Count - index1);

            index1 = tmpList2.IndexOf("MaxOpress");
            notEmpty = false;
            tmpList = tmpList2.GetRange(1, index1 - 1);
            notEmpty = tmpList != null && tmpList.Count > 0 && tmpList[0] != null && tmpList[0] != "";
            if (notEmpty)
            {
                tmpResult.connSizeList = tmpList;
                // A single listed size is taken as it is. Otherwise a fixed user size wins, and
                // "Auto" asks the database for the best size given the choices made so far.
                if (tmpList.Count == 1)
                {
                    tmpResult.connSize = tmpList[0];
                }
                else if (input0.conSize != "Auto")
                {
                    tmpResult.connSize = input0.conSize;
                }
                else
                {
                    List<string> tmpConSizeList = query_DEN.getResultValueList(iseQCalc, issdCalc, DenNewInOut, heat_ex_type1, plantName, "ConSize", productName, PlateNumber,
                                                                    PlateNumber2, tmpResult.DEConcept, input0.maxOpress, tmpResult.plateThickness,
                                                                    tmpResult.plateMaterial, tmpResult.gasketMaterial,
                                                                    tmpResult.connType, input0.conSize, "Auto",
                                                                    true,input0.concernPrice,input0.wPrice, false);
                    if (tmpConSizeList != null && tmpConSizeList.Count > 0 && tmpConSizeList[0] != null && tmpConSizeList[0] != "")
                    {
                        tmpResult.connSize = tmpConSizeList[0];
                    }
                }
            }
            tmpList2 = tmpList2.GetRange(index1, tmpList2.Count - index1);

            index1 = tmpList2.IndexOf("ProducingArea");

            tmpList = tmpList2.GetRange(1, index1 - 1);

            notEmpty = tmpList != null && tmpList.Count > 0 && tmpList[0] != null && tmpList[0] != "";
            if (notEmpty)
            {
                tmpResult.maxOpressListPG = tmpList;
                // A single pressure is taken as it is; otherwise the database picks one given the
                // current concept, materials and connection.
                if (tmpList.Count == 1)
                {
                    tmpResult.maxOpressPG = tmpList[0];
                }
                else
                {

                    string max_press = input0.maxOpress;
                    if (input0.maxOpress.Contains("/"))
                    {
                        string[] Pdntnpr = input0.maxOpress.Split('/');
                        int dp1 = 0, dp2 = 0;

                        if (Pdntnpr[0] != "Auto")
                        {
                            dp1 = Convert.ToInt32(Pdntnpr[0]);
                        }
                        if (Pdntnpr.Length > 1 && Pdntnpr[1] != "Auto" && Pdntnpr[1] != "")
                        {
                            dp2 = Convert.ToInt32(Pdntnpr[1]);
                        }

                        int maxUnitDP = Math.Max(dp1, dp2);
                        max_press = maxUnitDP.ToString();

                    }

                    List<string> tmpPressureList = query_DEN.getResultValueList(iseQCalc, issdCalc, DenNewInOut, heat_ex_type1, plantName, "HexMaxOpress", productName, PlateNumber,
                                                                    PlateNumber2, tmpResult.DEConcept, input0.maxOpress, tmpResult.plateThickness,
                                                                    tmpResult.plateMaterial, tmpResult.gasketMaterial,
                                                                    tmpResult.connType, tmpResult.connSize, "Auto",
                                                                    true, input0.concernPrice, input0.wPrice, false);
                    if (tmpPressureList != null && tmpPressureList.Count > 0 && tmpPressureList[0] != null && tmpPressureList[0] != "")
                    {
                        tmpResult.maxOpressPG = tmpPressureList[0];
                    }

                }
                // A pressure string that is not a plain number leaves MaxOperPress unchanged,
                // because the conversion error is caught and ignored.
                try
                {
                    tmpResult.MaxOperPress = Convert.ToDouble(tmpResult.maxOpressPG);
                }
                catch
                {

                }

            }
            tmpList2 = tmpList2.GetRange(index1, tmpList2.Count - index1);
            index1 = tmpList2.IndexOf("FrameMaterial");
            notEmpty = false;
            tmpList = tmpList2.GetRange(1, index1 - 1);
            notEmpty = tmpList != null && tmpList.Count > 0 && tmpList[0] != null && tmpList[0] != "";
            if (notEmpty)
            {
                tmpResult.producingAreaList = tmpList;
                tmpResult.producingArea = tmpList[0];
            }

            tmpList2 = tmpList2.GetRange(index1, tmpList2.Count - index1);
            index1 = tmpList2.IndexOf("PackingType");
            notEmpty = false;
            tmpList = tmpList2.GetRange(1, index1 - 1);
            notEmpty = tmpList != null && tmpList.Count > 0 && tmpList[0] != null && tmpList[0] != "";
            if (notEmpty)
            {
                tmpResult.frameMaterialList = tmpList;
                if (tmpList.Count == 1)
                {
                    tmpResult.frameMaterial = tmpList[0];
                }
                else
                {
                    List<string> tmpFrameMaterials = query_DEN.getResultValueList(iseQCalc, issdCalc, DenNewInOut, heat_ex_type1, plantName, "FrameMaterial", productName, PlateNumber,
                                                                    PlateNumber2, tmpResult.DEConcept, tmpResult.maxOpressPG, tmpResult.plateThickness,
                                                                    tmpResult.plateMaterial, tmpResult.gasketMaterial,
                                                                    tmpResult.connType, tmpResult.connSize, "Auto",
                                                                    true, input0.concernPrice, input0.wPrice, true);
                    if (tmpFrameMaterials != null && tmpFrameMaterials.Count > 0 && tmpFrameMaterials[0] != null && tmpFrameMaterials[0] != "")
                    {
                        tmpResult.frameMaterial = tmpFrameMaterials[0];
                    }
                }


            }
            notEmpty = false;

            // Packing types are everything after the last marker. When the marker is the final
            // entry the section is null and packing is not set.
            tmpList = index1 < tmpList2.Count - 1 ? tmpList2.GetRange(index1 + 1, tmpList2.Count - index1 - 1) : null;

            notEmpty = tmpList != null && tmpList.Count > 0 && tmpList[0] != null && tmpList[0] != "";
            if (notEmpty)
            {
                tmpResult.packingList = tmpList;
                tmpResult.packing = tmpList[0];
            }



            // XB12 and XB37 plates use a nonzero user connection length when one is given.
            // Otherwise XB12 reads it from the table for the chosen size and XB37 uses 20.
            if(plate_type1.Contains("XB12") || plate_type1.Contains("XB37"))
            {
                if(input0.connL != 0)
                {
                    tmpResult.connL = input0.connL;
                }
                else if(plate_type1.Contains("XB12"))
                {
                    tmpResult.connL = query_DEN.getValueformSTFilterConnSize(productName, tmpResult.connSize, "ConLength");
                }
                else if (plate_type1.Contains("XB37"))
                {
                    tmpResult.connL = 20;
                }
            }

            

            string[] noMachPlateType2 = new string[]{"XGM032","XGM050","XGF100-034","XGF100-035", "XGF100-050","XGF100-066"};

            // Non-standard XGF plates outside the listed types get their own frame pressure list,
            // with "Auto" taking its first entry. All other plates copy the pressure-group values.
            // Plate types shorter than three characters make Substring throw.
            if (!issdCalc && plate_type1.Substring(0, 3) == "XGF" && !noMachPlateType2.Contains(plate_type1))
            {
                tmpResult.maxOpressListMCF = query_DEN.getFrameDesignPressureList(plantName, plate_type1, input0.plateThickness, input0.maxOpress, productName, PlateNumber + PlateNumber2);
                if (input0.maxOpressMCF != "Auto")
                {
                    tmpResult.maxOpressMCF = input0.maxOpressMCF;
                }
                else
                {
                    tmpResult.maxOpressMCF = tmpResult.maxOpressListMCF[0];
                }
            }
            else
            {
                tmpResult.maxOpressListMCF = tmpResult.maxOpressListPG;
                tmpResult.maxOpressMCF = tmpResult.maxOpressPG;
            }
            tmpResult.maxOpress = query_DEN.setMCUnitDPvalue(issdCalc, plantName, plate_type1, tmpResult.maxOpressPG, tmpResult.maxOpressMCF);
            // Outside eQ calcs, XB70 plates prefix the pressure with "25/", so "16" becomes
            // "25/16". The same text is then stored in all three pressure fields.
            if(plate_type1.Contains("XB70") && !input0.iseQCalc)
            {
                tmpResult.maxOpress = String.Format("25/{0}", tmpResult.maxOpress);
                tmpResult.maxOpressMCF = tmpResult.maxOpress;
                tmpResult.maxOpressPG = tmpResult.maxOpress;
            }
            string[] maxMinOtemp = new string[2];
            maxMinOtemp = query_DEN.getSolutionMaxMinOtemp(iseQCalc,issdCalc, DenNewInOut, heat_ex_type1, plantName, plate_type1, Channel,
                passnum.ToString(), PlateNumber, PlateNumber2, true);
            tmpResult.maxOtemp = maxMinOtemp[0];
            tmpResult.minOtemp = maxMinOtemp[1];

            // The highest and lowest of the four inlet and outlet temperatures are reported unless
            // the user fixed a value. The highest one also feeds the above-110 flag passed to the
            // PED lookup.
            double maxTempSp = Math.Max(Math.Max(tmpResult.InletTempSide1, tmpResult.InletTempSide2), Math.Max(tmpResult.OutletTempSide1, tmpResult.OutletTempSide2));
            double minTempSp = Math.Min(Math.Min(tmpResult.InletTempSide1, tmpResult.InletTempSide2), Math.Min(tmpResult.OutletTempSide1, tmpResult.OutletTempSide2));
            

            tmpResult.maxOtempSp = input0.maxOtemp != "Auto" ? input0.maxOtemp : maxTempSp.ToString();
            tmpResult.minOtempSp = input0.minOtemp != "Auto" ? input0.minOtemp : minTempSp.ToString();
            bool greaterthan110 = maxTempSp > 110;
            tmpResult.DenPED = query_DENCh.getDenPEDValue(plantName,productName,chl1,chl2,chl1S2,chl2S2,tmpResult.maxOpress,input0.maxOtemp,greaterthan110,tmpResult.plateThickness);



            // resultIsMixed is overwritten by the channel-type test above, whatever value the
            // result had before.
            tmpResult.resultIsMixed = hasBlocked;
            //Add for asy in XGM050
            tmpResult.resultAsyChannelXGM050 = plate_type1.Contains("XGM050") && hasBlocked && tmpResult.DENGroupingModeNum == DENGroupingMode.AsymetricalMode ? true : false;

            tmpResult.resultHasBOM = query_DEN.hasResultBOM(plantName, plate_type1, passnum, hasBlocked, tmpResult.resultAsyChannelXGM050, tmpResult.plateThickness);

            int totalPlateNum = PlateNumber + PlateNumber2;

            // Cost is looked up for every standard calc. A non-standard calc needs all of these: a
            // non-XB plate, an exchanger type other than XGC or TR, a BOM, and either the
            // isElnovexProduct flag or a price entry. A two-letter, 2-pass XGM050 in mixed channel
            // mode is excluded. All other results get cost 0.
            if (issdCalc || !plate_type1.Contains("XB") && heat_ex_type1 != "XGC" && heat_ex_type1 != "TR" && tmpResult.resultHasBOM == true &&
                (tmpResult.isElnovexProduct == true || query_DEN.hasResultBOMPrice(heat_ex_type1, plantName, plate_type1, "wPrice", tmpResult.plateThickness, tmpResult.maxOpressPG) == true)
                    && !(plate_type1.Contains("XGM050") && passnum == 2 && chl_type1.Length == 2 && input0.DENGroupingModeNum == DENGroupingMode.MixedChannelMode))
            {
                // The looked-up unit cost is multiplied by UnitNumber, so units connected in
                // parallel or series multiply the cost.
                tmpResult.TotalCost = tmpResult.UnitNumber * query_DEN.getCost(iseQCalc, DenNewInOut, heat_ex_type1, issdCalc, tmpResult.isFishBone, plate_type1, chl_type1,
                                                    passnum, PlateNumber, PlateNumber2, totalPlateNum, plantName, tmpResult.plateMaterial, tmpResult.plateThickness,
                                                    tmpResult.gasketMaterial, tmpResult.gasketAchment, 1, 
                                                    tmpResult.connType, tmpResult.connSize, tmpResult.connL, tmpResult.maxOpressMCF,
                                                    tmpResult.producingArea, tmpResult.frameMaterial, tmpResult.packing, input0.EURtoRMBValue, tmpResult.DEConcept);

                // XB37 plates get a second cost computed with connection length 50 instead of the
                // result's own; all other plates get 0.
                if (plate_type1.Contains("XB37"))
                {
                    tmpResult.TotalCostXB37 = tmpResult.UnitNumber * query_DEN.getCost(iseQCalc, DenNewInOut, heat_ex_type1, issdCalc, tmpResult.isFishBone, plate_type1, chl_type1,
                                              passnum, PlateNumber, PlateNumber2, totalPlateNum, plantName, tmpResult.plateMaterial, tmpResult.plateThickness,
                                              tmpResult.gasketMaterial, tmpResult.gasketAchment, 1,
                                              tmpResult.connType, tmpResult.connSize, 50, tmpResult.maxOpressMCF,
                                              tmpResult.producingArea, tmpResult.frameMaterial, tmpResult.packing, input0.EURtoRMBValue, tmpResult.DEConcept);
                }
                else
                {
                    tmpResult.TotalCostXB37 = 0;
                }
            }
            else
            {
                tmpResult.TotalCost = 0;
                tmpResult.TotalCostXB37 = 0;
            }
            // The currency is "RMB" only when AppType equals "X China" exactly; every other value
            // gives "EUR".
            tmpResult.defaultCurrent = tmpResult.AppType == "X China"?"RMB":"EUR";

            return tmpResult;
        }

        //If XB37 Add results with deX = 50
        public List<SinglePhaseHeatExchangerResults> SaveSolutioninDesignXB37(List<SinglePhaseHeatExchangerResults> tmpSolution)
        {
            // For XB37 plates an extra result with connection length 50 is appended to the list
            // passed in. It takes the 50-length cost only in standard calcs, and otherwise keeps
            // the original TotalCost. The same list object is returned, so the caller's list also
            // grows.
            if (tmpSolution[0].PlateType.Contains("XB37"))
            {
                SinglePhaseHeatExchangerResults tmpSol50 = new SinglePhaseHeatExchangerResults();
                tmpSol50 = tmpSolution[0].ShallowCopy();
                tmpSol50.connL = 50;
                if(tmpSolution[0].isstandardCalc)
                {
                    tmpSol50.TotalCost = tmpSolution[0].TotalCostXB37;
                }
                tmpSolution.Add(tmpSol50);
            }

            return tmpSolution;
        }

    }
}
