/*
 * Searches plate heat exchanger catalogues for designs that carry a heat duty within the requested
 * margin and pressure-drop limits. A design is either one unit or two connected AC units, built as
 * one hex or as two. DesignCalc routes each request. The single-unit path runs DesignPreCalc,
 * which lists candidate plates, estimates a first plate count for each, then rates and resizes
 * those seeds until they fit, and may add mixed-channel variants. The two-unit paths map both
 * units onto sides 1 and 2, reuse these searches and, for ACCalcNode 2, bisect an intermediate
 * temperature. Inputs holds the request read everywhere, and results go to OutputsList and
 * OutputsList1.
 */
namespace CalculationLibrary
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Each instance serves one request at a time. Inputs must be assigned before DesignCalc is
    /// called. The helper and query objects below are created once and reused, so their result
    /// lists and bracket fields are overwritten by every call made through them. Callers should
    /// read OutputsList and OutputsList1 right after DesignCalc returns, because the next run
    /// replaces both.
    /// </summary>
    public class TailorModeCalc
    {
        /// <summary>
        /// Rating engine used by every search path. The pattern throughout is to call a rating
        /// method and then read OutputsList[0] at once, because the next rating call replaces it.
        /// It also holds the bisection bracket (the fullResults and hex2CTout fields), which the
        /// node-2 loops write before GetFullFlexibleRes and read back after it.
        /// </summary>
        public RatingCalcF2F TMRatingCalcF2F;

        public CalcPerformance TMCalcPerformance;

        /// <summary>
        /// Re-rates a finished design when isRealOutletCalc is set. Single-unit callers use
        /// RealOutletCalc and two-unit callers use RealOutletCalc2AC. In both cases a result is
        /// accepted only when OutputsList holds an entry with a non-empty PlateType. Two-hex
        /// callers also read OutputsList1 for AC unit 2.
        /// </summary>
        public CalcRealOutlet TMCalcRealOutlet;

        /// <summary>
        /// Rates a mixed-channel pack. Callers set its Inputs first, then call mixedChannelCalc,
        /// then read OutputsList[0]. Design2AC1HexMixedCalc does not use this field. It creates a
        /// local CalcMixChannel only for its plate-count rules.
        /// </summary>
        public CalcMixChannel TMCalcMixChannel;

        /// <summary>
        /// Converts between plate counts and the four channel counts chP1S1, chP1S2, chP2S1 and
        /// chP2S2 (pass 1 and pass 2, side 1 and side 2), in both directions. The searches use it
        /// to move between a plate total and a buildable channel layout before each rating.
        /// </summary>
        public FuncGetPlateOrCh TMFuncGetPlateOrCh;

        /// <summary>
        /// The request. Methods read this field as global settings. DesignCalc and the two-unit
        /// entries also pass it directly as the input itself, so some of them write values back
        /// into it, such as pass numbers and plate material.
        /// </summary>
        private SinglePhaseHeatExchangerInputs _Inputs;

        /// <summary>
        /// Results of the single-unit search, or of the one-hex design and AC unit 1 in two-unit
        /// runs. After a failed run it holds one placeholder whose PlateType is an empty string.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> _OutputsList;

        /// <summary>
        /// Results of AC unit 2 in two-hex runs. The constructor does not create this list, so it
        /// stays null until DesignNew2AC or DesignNew2ACMixed assigns it. Plate-mode runs leave it
        /// as it was.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> _OutputsList1;

        /// <summary>
        /// Converts catalogue string values, such as plate height, width and area, to double before
        /// they are compared or used in the duty estimate.
        /// </summary>
        private Helper strHelp = new Helper();

        /// <summary>
        /// Query over the main catalogue. It serves plate and pass lists, channel lists, product
        /// names, plate-count ranges as [maximum, minimum], standard plate pairs, thickness checks
        /// and other design-concept variants.
        /// </summary>
        private DENListQuery query_DEN = new DENListQuery();

        /// <summary>
        /// Query over the catalogue used for DCS plates. It supplies their channel types, plate
        /// codes, geometry and maximum plate count by plate name and construction type (MPHE or
        /// BPHE).
        /// </summary>
        private RCListQuery query_RC = new RCListQuery();

        /// <summary>
        /// Query over plate characteristics, keyed by plant and by product name or plate code. It
        /// gives the plate code, height, width and area of non-DCS plates, and answers the two-pass
        /// check for mixed designs.
        /// </summary>
        private DENCharacteristicsQuery query_DENCh = new DENCharacteristicsQuery();

        private SinglePhaseHeatExchanger SinglePhaseCalc = new SinglePhaseHeatExchanger();

        /// <summary>
        /// Creates the request holder, an empty result list and a fresh set of helpers, so two
        /// instances never share helper state.
        /// </summary>
        public TailorModeCalc()
        {
            this._Inputs = new SinglePhaseHeatExchangerInputs();
            this._OutputsList = new List<SinglePhaseHeatExchangerResults>();
            this.TMRatingCalcF2F = new RatingCalcF2F();
            this.TMCalcPerformance = new CalcPerformance();
            this.TMCalcRealOutlet = new CalcRealOutlet();
            this.TMCalcMixChannel = new CalcMixChannel();
            this.TMFuncGetPlateOrCh = new FuncGetPlateOrCh();
        }

        /// <summary>
        /// The setter replaces the whole request object. Methods read this.Inputs directly
        /// alongside their own input arguments, so the request must stay the same object for the
        /// length of a design run.
        /// </summary>
        public SinglePhaseHeatExchangerInputs Inputs
        {
            get { return this._Inputs; }
            set { this._Inputs = value; }
        }

        /// <summary>
        /// DesignCalc and the two-unit entries assign new list objects to this property. A
        /// reference taken before a run therefore does not show the new results.
        /// </summary>
        public List<SinglePhaseHeatExchangerResults> OutputsList
        {
            get { return this._OutputsList; }
            set { this._OutputsList = value; }
        }

        public List<SinglePhaseHeatExchangerResults> OutputsList1
        {
            get { return this._OutputsList1; }
            set { this._OutputsList1 = value; }
        }

        /// <summary>
        /// Entry point for a design run. Plate mode goes through the single-unit search. Other
        /// modes go through the two-unit searches. Returns true only when at least one real
        /// solution was produced.
        /// </summary>
        public bool DesignCalc(int maxResultNum)
        {
            // isOk starts false and is set true only on the success branches below. Plate mode
            // sets it from the result count, and the two-unit modes return their own flag.
            bool isOk = false;
            // A fresh list is assigned even for the two-unit paths, which clear and refill it
            // themselves.
            OutputsList = new List<SinglePhaseHeatExchangerResults>();
            // In plate mode, OutputsList always ends up non-empty: either ranked solutions or one
            // placeholder whose empty PlateType and Message report the failure.
            if (Inputs.DENCalcModeNum == DENCalcMode.PlateMode)
            {
                // HM and ML are always mixed-channel requests. LH is routed to the mixed path only
                // outside standard calculation. In standard calculation LH goes through the normal
                // search, where it is rated as a blocked-mixed channel type.
                if ((Inputs.ChannelType == "HM") || (Inputs.ChannelType == "ML") || ( !Inputs.isstandardCalc && (Inputs.ChannelType == "LH")))
                {
                    OutputsList.Clear();
                    // Inputs itself is passed, not a copy. When the pass count is open and both
                    // channel letters have two-pass products, MixedChannelDesignCalcPart sets
                    // Inputs.PassNumber1 and PassNumber2 to 1 and then to 2, and leaves them at 2
                    // after this call.
                    OutputsList = this.MixedChannelDesignCalcPart(Inputs);
                }
                else
                {
                    OutputsList.Clear();
                    // mixedDesign false lets DesignPreCalc add mixed alternatives when the request
                    // allows them. resBasedChType true keeps every fitting design per channel type
                    // and concept, instead of letting DesidetoSaveSolution filter designs of the
                    // same plate and pass.
                    OutputsList = DesignPreCalc(maxResultNum, Inputs, false, true);
                }

                if (OutputsList != null && OutputsList.Count > 0)
                {
                    MarginAscendSingleClass CompareMarginAscendSingle = new MarginAscendSingleClass();
                    // Ranking uses the margin-ascending comparer, so callers read the best-ranked
                    // design from index 0.
                    OutputsList.Sort(CompareMarginAscendSingle);
                    isOk = true;
                }
                else
                {
                    // A fresh list replaces whatever came back, so callers can always index [0]
                    // and test PlateType for an empty string.
                    OutputsList = new List<SinglePhaseHeatExchangerResults>();
                    OutputsList.Add(new SinglePhaseHeatExchangerResults());
                    OutputsList[0].PlateType = string.Empty;
                    OutputsList[0].Message = "Solver failed to find the solution.";
                    isOk = false;
                }
            }
            else if (this.Inputs.DENGroupingModeNum == DENGroupingMode.MixedChannelMode)
            {
                // Mixed grouping fills OutputsList, and OutputsList1 for two-hex designs, on its
                // own. Only its success flag is used here, and maxResultNum is not passed on.
                isOk = this.DesignNew2ACMixed();
            }
            else
            {
                // Every other grouping goes through the pure two-unit search, which passes
                // maxResultNum on to its solution searches.
                isOk = this.DesignNew2AC(maxResultNum);
            }

            return isOk;
        }

        /// <summary>
        /// Builds the candidate plate names. Names get a "-1" or "-2" suffix for the pass count,
        /// except DCS-style plates, which are added bare. GetAvailableDesignHex strips these
        /// suffixes again and uses them to set PassNumber1 and PassNumber2.
        /// </summary>
        private List<string> GetAvailablePlateList(SinglePhaseHeatExchangerInputs input0)
        {
            // Names are collected in query order. Later additions, the DCS plates and the XG
            // family, go after the first query's names, so GetAvailableDesignHex visits them last.
            var rlist = new List<string>();
            // An "Optimum" request means searching the whole catalogue. Any other request names
            // one plate type, which is expanded into its pass variants.
            if (input0.PlateType.Contains("Optimum") == true)
            {
                // Stays empty unless the hex type is XBXG. An empty family is passed to the query
                // as is.
                string XB_XGOptimum = string.Empty;
                if (Inputs.HeatExchangerType.ToString() == "XBXG")
                {
                    // For XBXG, the family is read from the request text: XG when it mentions XG,
                    // otherwise XB. An All request that does not mention XG therefore starts with
                    // the XB family.
                    if (input0.PlateType.Contains("XG") == true)
                    {
                        XB_XGOptimum = "XG";
                    }
                    else
                    {
                        XB_XGOptimum = "XB";
                    }
                }

                // XB plates in an XBXG search are always rated as standard plates, whatever the
                // user flag says.
                bool isStandardCalc01 = (XB_XGOptimum == "XB") || input0.isstandardCalc;
                // Most filters come from Inputs, but the pass count and price weight come from
                // input0. Callers pass a copy of the request here, so the two describe the same
                // request except for the fields the caller changed.
                rlist = this.query_DEN.getPlatePassList(
                                Inputs.iseQCalc, 
								isStandardCalc01, 
								Inputs.appID, 
								Inputs.HeatExchangerType.ToString(),
								XB_XGOptimum,
								input0.PassNumber1,
								Inputs.plateMaterial,
								Inputs.hexType,
								Inputs.productType,
								Inputs.maxOpress,
								Inputs.maxOtemp,
								Inputs.minOtemp,
								Inputs.conType,
								Inputs.conSize,
								Inputs.plateThickness,
								Inputs.approveType,
								Inputs.gasketMaterial,
								Inputs.gasketAchment,
								Inputs.plantName,
								Inputs.deConcept,
								Inputs.concernPrice,
								input0.wPrice);
                // This app ID adds DCS plates of both construction types outside two-pass,
                // non-standard searches. The pressure class passed is the larger of the two values
                // looked up for maxOpress.
                if (input0.appID == "5" && input0.PassNumber1 != 2 && !input0.isstandardCalc)
                {
                    var maxOpressRange = new Int32[2];
                    maxOpressRange = this.query_DEN.getMaxOpressValue(this.Inputs.maxOpress);
                    // Names from this lookup are appended as returned, without a pass suffix, and
                    // the same pressure value is used for both construction types.
                    rlist.AddRange(this.query_RC.getPlateList("DCS", "", false, "MPHE", false, Math.Max(maxOpressRange[0], maxOpressRange[1])));
                    rlist.AddRange(this.query_RC.getPlateList("DCS", "", false, "BPHE", false, Math.Max(maxOpressRange[0], maxOpressRange[1])));
                }

                // An "All" request on XBXG adds the XG family after the XB or default family, so
                // both appear in one candidate list.
                if (Inputs.HeatExchangerType.ToString() == "XBXG" && input0.PlateType.Contains("All"))
                {
                    // Unlike the first query, this one passes Inputs.isstandardCalc as is, without
                    // the XB override, because the XG family is not forced to standard rating.
                    List<string> FishBonelist = this.query_DEN.getPlatePassList(
                        Inputs.iseQCalc, 
						Inputs.isstandardCalc,
						Inputs.appID,
						Inputs.HeatExchangerType.ToString(),
						"XG",
						input0.PassNumber1,
						Inputs.plateMaterial,
						Inputs.hexType,
						Inputs.productType,
						Inputs.maxOpress,
						Inputs.maxOtemp,
						Inputs.minOtemp,
						Inputs.conType,
						Inputs.conSize,
						Inputs.plateThickness,
						Inputs.approveType,
						Inputs.gasketMaterial,
						Inputs.gasketAchment,
						Inputs.plantName,
						Inputs.deConcept,
						Inputs.concernPrice,
						input0.wPrice);
                    rlist.AddRange(FishBonelist);
                }
            }
            else
            {
                // D plates that are not XB, and B3 plates, only exist as single pass, so they keep
                // their bare name. The first two characters are read here, so a PlateType shorter
                // than two characters fails Substring.
                if ((input0.PassNumber1 == 0 || input0.PassNumber1 == 1) && (( (input0.PlateType.Substring(0, 1) == "D" && !input0.PlateType.Contains("XB")) || (input0.PlateType.Substring(0, 2) == "B3"))))
                {
                    rlist.Add(input0.PlateType);
                }
                else if (input0.PassNumber1 == 0 || input0.PassNumber1 == 1)
                {
                    // Other plates with pass count 0 or 1 get the -1 name. A pass count above 2
                    // matches neither this branch nor the -2 branch below. The list then stays
                    // empty, and DesignPreCalc ends with its too-many-plates placeholder.
                    rlist.Add(string.Format("{0}-1", input0.PlateType));
                }

                // PassNumber1 == 0 means "any pass count": both the -1 and the -2 variant are
                // offered.
                if (input0.PassNumber1 == 0 || input0.PassNumber1 == 2)
                {
                    // for Plate Types that only have Single Pass
                    bool Plat2ChPassAvai = true;
                    // With pass count left open, the -2 variant is only offered if the catalogue
                    // lists a two-pass product for this plate. An empty query result means the
                    // plate is single-pass only.
                    if (input0.PassNumber1 == 0)
                    {
                        // Uses the same XB override as the catalogue search above. Here it is
                        // decided from the requested plate name instead of the Optimum family.
                        bool isStandardCalc011 = false;
                        if (Inputs.HeatExchangerType.ToString() == "XBXG" && input0.PlateType.Contains("XB"))
                        {
                            isStandardCalc011 = true;
                        }
                        else
                        {
                            isStandardCalc011 = input0.isstandardCalc;
                        }

                        // Pass 2 is requested explicitly, and the plate type is given as both
                        // family and product filter, so only two-pass products of this exact plate
                        // count.
                        var templist = this.query_DEN.getPlateListOrg(
                            Inputs.iseQCalc,
							isStandardCalc011,
							Inputs.appID,
							Inputs.HeatExchangerType.ToString(),
							input0.PlateType,
							2,
							Inputs.plateMaterial,
							Inputs.hexType,
							input0.PlateType,
							Inputs.maxOpress,
							Inputs.maxOtemp,
							Inputs.minOtemp,
							Inputs.conType,
							Inputs.conSize,
							Inputs.plateThickness,
							Inputs.approveType,
							Inputs.gasketMaterial,
							Inputs.gasketAchment,
							Inputs.plantName,
							Inputs.deConcept,
							Inputs.concernPrice,
							input0.wPrice);
                        if (templist.Count == 0)
                        {
                            Plat2ChPassAvai = false;
                        }
                    }

                    if (Plat2ChPassAvai)
                    {
                        // Example: PassNumber1 0 on a non-DCS plate that has a two-pass product
                        // yields its name with -1 and then with -2. Both pass variants are then
                        // seeded in that order.
                        rlist.Add(string.Format("{0}-2", input0.PlateType));
                    }
                }
            }

            // An empty list is possible, for example for a pass count above 2.
            // GetAvailableDesignHex then adds no seed.
            return rlist;
        }

        /// <summary>
        /// Turns each candidate plate into a first-guess design input. The plate count is estimated
        /// from heat duty, and from each side's pressure-drop limit. Plates are dropped when they
        /// exceed the height or width limit, or when even UnitConnectNumber units cannot hold the
        /// required plates. The result only seeds GetAvailablePureSolutions, which rates and
        /// refines it.
        /// </summary>
        private List<SinglePhaseHeatExchangerInputs> GetAvailableDesignHex(SinglePhaseHeatExchangerInputs input0, bool mixedDesign)
        {
            // Seeds are added in plate-list order, at most one per plate name. Plates that exceed
            // a size limit or need too many units add none.
            var rlist = new List<SinglePhaseHeatExchangerInputs>();
            List<string> dataSP1 = new List<string>();
            List<string> inputChTypelist = null;
            dataSP1 = this.GetAvailablePlateList(input0);
            // The unit limit is read from Inputs, not from input0. Two-unit callers that pass a
            // modified copy still get the request's limit.
            int UConNumMax = Inputs.UnitConnectNumber;
            // Assumed duty per plate area per kelvin, used only for the first plate-count estimate
            // below.
            double specificHeatLoad = 20000;

            //fluid attributes
            int Fname01 = Inputs.Side1FluidName.Length;
            int Fname02 = Inputs.Side2FluidName.Length;
            double FConc01 = Inputs.Side1FluidConc;
            double FConc02 = Inputs.Side2FluidConc;
            string pN01 = string.Empty;
            string chType = "H";
            string PC01 = string.Empty;
            int LPC01 = 0;
            int LCh01 = 1;
            int pass01 = 1;
            // Fluid properties for the pressure-drop estimate are taken at the mean of inlet and
            // outlet temperature of each side.
            double Tin01 = 0.5 * (input0.InletTemp1 + input0.OutletTemp1);
            double Tin02 = 0.5 * (input0.InletTemp2 + input0.OutletTemp2);
            // Flows, pressures and mean temperatures are locals because the estimators take them
            // by ref. They are set once, before the plate loop, so any value an estimator writes
            // back carries into later channel types and plates.
            double W01 = input0.Side1MassFlow;
            double W02 = input0.Side2MassFlow;
            double Press01 = Inputs.Side1FluidPress;
            double Press02 = Inputs.Side2FluidPress;

            // Placeholder range. Both values are replaced from the catalogue for each channel type
            // before they are used.
            int PNumMin = 6;
            int PNumMax = 6;
            int uNum = 1;
            // Total duty. The requested margin is added on top of it in the plate-count estimate
            // below.
            double HhexLoad = input0.HeatExchangerLoad;
            var maxminPN = new Int32[2];
            int PNumReal = PNumMax;
            string productName01 = string.Empty;
            double LMTD01 = 0.0;
            // A caller-supplied LMTD wins. Otherwise the difference of the two mean temperatures
            // is used. Example: side 1 80 to 60, side 2 20 to 40 gives 0.5 * |140 - 60| = 40.
            if (input0.LMTD > 0.0)
            {
                LMTD01 = input0.LMTD;
            }
            else
            {
                LMTD01 = 0.5 * Math.Abs((input0.InletTemp1 + input0.OutletTemp1) - (input0.InletTemp2 + input0.OutletTemp2));
            }

            SinglePhaseHeatExchangerInputs tmpinput = new SinglePhaseHeatExchangerInputs();
            double HExMargin01 = input0.HeatExchangerMargin;
            double MaxDP01 = input0.MaxPressureDrop1;
            double MaxDP02 = input0.MaxPressureDrop2;
            int MainPNum = 0;
            int ATPNum1 = 0;
            int BTPNum = 0;
            int BTPNum1 = 0;
            bool isGoodDesign = false;
            pN01 = input0.PlateType;
            // Set for each channel type. It tells the stored seed whether the type tried was LH,
            // which is estimated as L.
            bool resultIsMixed = false;

            // input0 is mutated inside this loop: PassNumber1 and PassNumber2 are overwritten per
            // candidate. ShallowCopy at the end captures the values for the current plate.
            for (int i = 0; i < dataSP1.Count; i++)
            {
                // Each name carries a -1 or -2 suffix, or comes bare for DCS-style plates and
                // catalogue entries without a suffix.
                pN01 = dataSP1[i];
                // Same DCS test as in GetAvailablePlateList: D plates that are not XB, or B3
                // plates. These use the RC catalogue instead of the DEN catalogue for geometry and
                // limits.
                int isDCSP01 = (((pN01.Substring(0, 1) == "D") && (!pN01.Contains("XB"))) || (pN01.Substring(0, 2) == "B3")) == true ? 1 : 0;

                // Same XB override as in GetAvailablePlateList. Here it is applied per candidate
                // name, before the suffix is stripped, and it feeds the channel list and the
                // plate-count range.
                bool isstandardCalc01 = (Inputs.HeatExchangerType.ToString() == "XBXG" && pN01.Contains("XB")) || Inputs.isstandardCalc;

                // Strips the pass suffix added by GetAvailablePlateList and applies the pass count
                // to both sides.
                if (pN01.Substring(pN01.Length - 2).Contains("-1"))
                {
                    pN01 = pN01.Substring(0, pN01.Length - 2);
                    input0.PassNumber1 = 1;
                    input0.PassNumber2 = 1;
                }

                // A name with neither suffix leaves PassNumber1 and PassNumber2 as input0 holds
                // them. That may be the values set for the previous candidate in this loop.
                if (pN01.Substring(pN01.Length - 2).Contains("-2") == true)
                {
                    pN01 = pN01.Substring(0, pN01.Length - 2);
                    input0.PassNumber1 = 2;
                    input0.PassNumber2 = 2;
                }

                // DCS plates are always single pass, whatever suffix the name carried.
                if (isDCSP01 == 1)
                {
                    input0.PassNumber1 = 1;
                    input0.PassNumber2 = 1;
                }

                // DCS plates starting with D are looked up as MPHE. The others, B3, are looked up
                // as BPHE. Non-DCS plates pass an empty type.
                string CSType012 = (isDCSP01 == 1) ? ((pN01.Substring(0, 1) == "D") ? "MPHE" : "BPHE") : "";

                // For DCS plates, the RC catalogue gives both the channel list and the plate code.
                // The requested channel type is not consulted on this path.
                inputChTypelist = new List<string>();
                if (isDCSP01 == 1)
                {
                    inputChTypelist = this.query_RC.GetChannelType(string.Empty, pN01, false, CSType012);
                    PC01 = this.query_RC.getPlateCode(pN01, false, CSType012, false);
                }
                else
                {
                    // For other plates the list follows the requested channel type: a fixed type
                    // is used alone, and Auto reads the catalogue. With mixedDesign, LH is removed
                    // from the list.
                    inputChTypelist = this.getInputChannelTypeList(
                                            Inputs.iseQCalc,
                                            isstandardCalc01,
                                            Inputs.allowedmixedChannel,
                                            Inputs.appID,
                                            Inputs.HeatExchangerType.ToString(),
                                            pN01,
                                            input0.ChannelType,
                                            input0.PassNumber1,
                                            Inputs.plateMaterial,
                                            Inputs.hexType,
                                            Inputs.productType,
                                            Inputs.maxOpress,
                                            Inputs.maxOtemp,
                                            Inputs.minOtemp,
                                            Inputs.conType,
                                            Inputs.conSize,
                                            Inputs.plateThickness,
                                            Inputs.approveType,
                                            Inputs.gasketMaterial,
                                            Inputs.gasketAchment,
                                            Inputs.plantName,
                                            Inputs.deConcept,
                                            true,
                                            Inputs.concernPrice,
                                            input0.wPrice,
                                            mixedDesign);

                    // The plate code is read through the product name of the first channel type in
                    // the list. The list from getInputChannelTypeList is never empty, because it
                    // falls back to one empty entry.
                    PC01 = this.query_DENCh.getValueformCharactInfo(
                                                        Inputs.plantName,
                                                        this.query_DEN.getProductName(pN01, inputChTypelist[0], input0.PassNumber1),
                                                        "ProductName",
                                                        "PlateCode");
                }

                // The length is passed with PC01 to both estimators.
                LPC01 = PC01.Length;

                // if the plate has height limitation and exceeds the limit
                if (Inputs.HeightLimitation > 0.0)
                {
                    // A limit of zero or less switches this check off. The height comes from the
                    // RC catalogue for DCS plates and from the characteristics table for the rest.
                    // A plate taller than the limit is skipped and adds no seed.
                    double HeightLimit = new double();
                    if (isDCSP01 == 1)
                    {
                        HeightLimit = this.query_RC.getPlateInfoDouble(pN01, CSType012, "Height");
                    }
                    else
                    {
                        HeightLimit = this.strHelp.stringConverttoDouble(
                                                this.query_DENCh.getValueformCharactInfo(
                                                                    Inputs.plantName,
                                                                    PC01, "PlateCode", "Height"));
                    }

                    if (HeightLimit > Inputs.HeightLimitation)
                    {
                        continue;
                    }
                }

                // if the plate has width limitation and exceeds the limit
                if (Inputs.WidthLimitation > 0.0)
                {
                    // Same rule as the height check: a limit of zero or less is ignored, and a
                    // wider plate is skipped before any plate count is estimated.
                    double WidthLimit = new double();
                    if (isDCSP01 == 1)
                    {
                        WidthLimit = this.query_RC.getPlateInfoDouble(pN01, CSType012, "Width");
                    }
                    else
                    {
                        WidthLimit = this.strHelp.stringConverttoDouble(
                                                this.query_DENCh.getValueformCharactInfo(
                                                                    Inputs.plantName,
                                                                    PC01, "PlateCode", "Width"));
                    }

                    if (WidthLimit > Inputs.WidthLimitation)
                    {
                        continue;
                    }
                }

                int[] newLCh = new Int32[2];
                newLCh[0] = 0;
                newLCh[1] = 0;

                // Heat transfer area of one plate, used as the divisor in the duty estimate.
                double PlateArea01 = new double();
                if (isDCSP01 == 1)
                {
                    PlateArea01 = this.query_RC.getPlateInfoDouble(pN01, CSType012, "Area");
                }
                else
                {
                    PlateArea01 = this.strHelp.stringConverttoDouble(
                                            this.query_DENCh.getValueformCharactInfo(
                                                                Inputs.plantName,
                                                                PC01, "PlateCode", "Area"));
                }

                // Without a positive plate area and LMTD, the duty estimate below would divide by
                // zero, so the plate is skipped.
                if ((PlateArea01 > 0.0) && (LMTD01 > 0.0))
                {
                    // Reset for each plate, so a plate whose channel types all fail to fit within
                    // the unit limit adds no seed.
                    isGoodDesign = false;

                    // Channel types are tried in list order. The loop stops at the first type that
                    // fits within the unit limit.
                    for (int ii = 0; ii < inputChTypelist.Count; ii++)
                    {
                        chType = inputChTypelist[ii];
                        LCh01 = chType.Length;

                        // The block-mixed type LH is estimated with the L channel geometry, and is
                        // recorded as mixed for the result.
                        if (chType.Contains("LH"))
                        {
                            resultIsMixed = true;
                            chType = "L";
                        }
                        else
                        {
                            resultIsMixed = false;
                        }

                        // For LH, the product name and therefore the plate-count range are those
                        // of the L product.
                        productName01 = this.query_DEN.getProductName(pN01, chType, input0.PassNumber1);

                        if (isDCSP01 == 1)
                        {
                            maxminPN = new Int32[2];
                            maxminPN[0] = this.query_RC.getPlateInfoInt(pN01, CSType012, "MaxPlate");
                            // DCS plates take their maximum count from the catalogue. The minimum
                            // is fixed: 10 for this one plate, 6 for all others.
                            maxminPN[1] = (pN01 == "D62-X" ? 10 : 6);
                        }
                        else
                        {
                            // Index 0 of the returned range is read as the maximum plate count and
                            // index 1 as the minimum, the same order used for maxminPlateNumber
                            // throughout.
                            maxminPN = this.query_DEN.getPlateNumberMaxMin(
                                                    Inputs.iseQCalc,
                                                    isstandardCalc01,
                                                    Inputs.appID,
                                                    Inputs.HeatExchangerType.ToString(),
                                                    productName01,
                                                    Inputs.conSize,
                                                    Inputs.conType,
                                                    Inputs.deConcept,
                                                    Inputs.maxOpress,
                                                    Inputs.plateThickness,
                                                    Inputs.plantName);
                        }

                        PNumMax = maxminPN[0];
                        PNumMin = maxminPN[1];
                        // BTPNum is passed by ref to each estimator, starting from the catalogue
                        // minimum. The value after the call is read as that side's pressure-drop
                        // estimate.
                        BTPNum = PNumMin;

                        // measure the required plate numbers because of the heat duty,
                        // and to make sure not over the design limit.
                        MainPNum = Math.Max((int)(HhexLoad * (1 + (HExMargin01 / 100.0)) / specificHeatLoad / LMTD01 / PlateArea01), PNumMin);
                        // pass01 is passed by ref, so it is reloaded from input0 before each
                        // side's estimate.
                        pass01 = input0.PassNumber1;
                        // Each side's pressure-drop limit gives another minimum plate count in
                        // BTPNum. Refrigerant sides use the refrigerant estimator, which takes no
                        // concentration argument.
                        if (this.Inputs.IsSide1Ref == true)
                        {
                            HeatExchangerSolver.RefDPPlateNumEstimate(
                                                                        ref newLCh[0],
                                                                        Inputs.Side1FluidName,
                                                                        PC01,
                                                                        chType,
                                                                        ref pass01,
                                                                        ref Tin01,
                                                                        ref Press01,
                                                                        ref W01,
                                                                        ref MaxDP01,
                                                                        ref BTPNum,
                                                                        Fname01,
                                                                        LPC01,
                                                                        LCh01);
                        }
                        else
                        {
                            HeatExchangerSolver.FluidDPPlateNumEstimate(
                                                                        ref newLCh[0],
                                                                        Inputs.Side1FluidName,
                                                                        ref FConc01,
                                                                        PC01,
                                                                        chType,
                                                                        ref pass01,
                                                                        ref Tin01,
                                                                        ref Press01,
                                                                        ref W01,
                                                                        ref MaxDP01,
                                                                        ref BTPNum,
                                                                        Fname01,
                                                                        LPC01,
                                                                        LCh01);
                        }

                        // BTPNum is passed by ref and reused, so side 1's result is saved here
                        // before side 2 overwrites it.
                        ATPNum1 = BTPNum;

                        pass01 = input0.PassNumber2;
                        if (this.Inputs.IsSide2Ref == true)
                        {
                            HeatExchangerSolver.RefDPPlateNumEstimate(
                                                                        ref newLCh[1],
                                                                        Inputs.Side2FluidName,
                                                                        PC01,
                                                                        chType,
                                                                        ref pass01,
                                                                        ref Tin02,
                                                                        ref Press02,
                                                                        ref W02,
                                                                        ref MaxDP02,
                                                                        ref BTPNum,
                                                                        Fname02,
                                                                        LPC01,
                                                                        LCh01);
                        }
                        else
                        {
                            HeatExchangerSolver.FluidDPPlateNumEstimate(
                                                                        ref newLCh[1],
                                                                        Inputs.Side2FluidName,
                                                                        ref FConc02,
                                                                        PC01,
                                                                        chType,
                                                                        ref pass01,
                                                                        ref Tin02,
                                                                        ref Press02,
                                                                        ref W02,
                                                                        ref MaxDP02,
                                                                        ref BTPNum,
                                                                        Fname02,
                                                                        LPC01,
                                                                        LCh01);
                        }

                        // Side 2's estimate. Side 2 started from side 1's result, because BTPNum
                        // was not reset between the calls.
                        BTPNum1 = BTPNum;
                        // The design needs the largest of four counts: the catalogue minimum, the
                        // duty estimate, and each side's pressure-drop estimate.
                        PNumReal = Math.Max(maxminPN[1], Math.Max(MainPNum, Math.Max(ATPNum1, BTPNum1)));

                        // Each channel type starts at one unit. Example: minimum 6, duty 22, side
                        // 1 30 and side 2 12 give PNumReal 30, which fits one unit when the
                        // maximum is at least 30.
                        uNum = 1;
                        if (PNumReal > PNumMax)
                        {
                            // If heat duty alone would fit but pressure drop pushes past the
                            // maximum, the next channel type is tried instead of adding units.
                            // This only happens when the user did not fix the channel type and a
                            // next type exists.
                            if (MainPNum < PNumMax && inputChTypelist.IndexOf(input0.ChannelType) < 0 && ii < inputChTypelist.Count - 1)
                            {
                                chType = inputChTypelist[ii + 1];
                                continue;
                            }
                            else
                            {
                                // Ceiling division gives the number of units needed. Example: 250
                                // plates with a maximum of 100 gives 2 + 1 = 3 units.
                                uNum = (PNumReal / PNumMax) + ((PNumReal % PNumMax) > 0 ? 1 : 0);
                                if (uNum > UConNumMax)
                                {
                                    // More units than allowed: when this is the last plate and
                                    // nothing has been found, the search returns empty. Otherwise
                                    // the plate is abandoned and the next plate is tried.
                                    if (i == dataSP1.Count - 1 && rlist.Count < 1)
                                    {
                                        return rlist;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    // The plate fits within the unit limit when uNum units are
                                    // used, so this channel type is taken and later types are not
                                    // tried.
                                    isGoodDesign = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // PNumReal fits one unit, so this channel type is taken and the loop
                            // over types stops.
                            isGoodDesign = true;
                            break;
                        }
                    }

                    // Only a good design is stored. It is a shallow copy of input0, so reference
                    // fields such as lists are shared with input0.
                    if (isGoodDesign)
                    {
                        rlist.Add(input0.ShallowCopy());
                        // tmpinput points at the stored copy, so the assignments below change the
                        // seed in rlist and not input0.
                        tmpinput = rlist.Last();
                        tmpinput.PlateType = pN01;
                        tmpinput.PlateCode = PC01;
                        // Plates per unit, rounded up. Example: 250 plates over 3 units gives 83 +
                        // 1 = 84.
                        tmpinput.PlateNumber = (PNumReal / uNum) + ((PNumReal % uNum) > 0 ? 1 : 0);
                        tmpinput.PlateNumber2 = 0;
                        tmpinput.isDCS = isDCSP01 == 1;
                        tmpinput.UnitConnectNumber = uNum;
                        // LH was estimated as L above. The seed carries LH again so the later
                        // steps treat it as block mixed.
                        tmpinput.ChannelType = resultIsMixed ? "LH" : chType;
                        // The seed keeps the channel list. GetAvailablePureSolutions walks it when
                        // it moves to the next channel type, and the mixed searches test it for M,
                        // LH or three entries.
                        tmpinput.channelTypeList = inputChTypelist;
                        // maxminPlateNumber holds [maximum, minimum] for the channel type that
                        // fitted, and seeds the range checks of the rating loop.
                        tmpinput.maxminPlateNumber = maxminPN;
                        tmpinput.resultIsBlockMixed = resultIsMixed;
                        tmpinput.resultIsMixed = resultIsMixed;
                    }
                }
            }

            return rlist;
        }

        /// <summary>
        /// Rates each seed design and iterates its plate count until margin and all pressure-drop
        /// limits hold. It may also walk to the next channel type, or try other design-concept
        /// plate counts. Stops early once maxResultNum solutions exist.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> GetAvailablePureSolutions(int maxResultNum, List<SinglePhaseHeatExchangerInputs> DesignInputsList, bool mixedDesign, bool resBasedChType)
        {
            var rlist = new List<SinglePhaseHeatExchangerResults>();
            var solutionList = new List<SinglePhaseHeatExchangerResults>();
            // Set when the solution count reaches maxResultNum at a fixed or final channel type.
            // It ends the loop over seeds after the current one.
            bool exitflag = false;
            SinglePhaseHeatExchangerInputs input = new SinglePhaseHeatExchangerInputs();
            List<string> channelTypelist_loc = null;
            var pnRange_loc = new Int32[2];
            int pnMin = 6;
            int pnMax = 6;
            int chNumber = 1;
            int chNumDouble = pnMax;
            // Unit limit from the request, used when a correction needs more units.
            int UConNumMax = this.Inputs.UnitConnectNumber;
            double ApprMargin_loc = 0.0;
            double MaxDP01_loc = 0.0;
            double MaxDP02_loc = 0.0;
            // Pressure-drop limit checked against the rated dpfldAC value. Zero means no limit.
            double PdropAC01_loc = this.Inputs.MaxPressureDropAC;
            double PdropAC, HExMargin_loc, PdropP1_loc, PdropP2_loc;
            int chNum1 = 0, chNum2 = 0, chNum3 = 0, chNum4 = 0;
            int PlanNum01 = 0;
            string productName01 = string.Empty;
            bool isMixed1 = true;
            bool isMixed2 = true;
            bool isMixed3 = true;
            bool isMixed4 = true;
            int channelTypeIndex_loc = 0;
            // Lower bound on the margin correction factor. It keeps a negative margin from scaling
            // the channel count by more than 1 / (1 - 0.5) = 2 per step.
            double StdRevThickMaxOPress = -0.5;
            double OutTemp1 = 0.0;

            // Seed plate count. A channel-type change restarts from a third of it.
            int PNum_ofDesignHex = 0;

            // Channel counts in the order chP1S1, chP1S2, chP2S1, chP2S2.
            var tmpPN = new Int32[4];
            var stdPN = new Int32[2];

            for (int i = 0; i < DesignInputsList.Count; i++)
            {
                // Works on a ShallowCopy of the seed, so the value fields set below are not
                // written into DesignInputsList.
                input = DesignInputsList[i].ShallowCopy();

                PNum_ofDesignHex = input.PlateNumber;
                // The outlet temperature is restored at the top of every rating pass, so a change
                // made by one pass does not carry into the next.
                OutTemp1 = input.OutletTemp1;
                ApprMargin_loc = input.HeatExchangerMargin;
                MaxDP01_loc = input.MaxPressureDrop1;
                MaxDP02_loc = input.MaxPressureDrop2;
                channelTypelist_loc = input.channelTypeList;
                // Product name for the catalogue lookups below. DCS seeds skip this lookup and
                // keep the current value of productName01.
                if (!input.isDCS)
                {
                    productName01 = this.query_DEN.getProductName(input.PlateType, input.ChannelType, input.PassNumber1);
                }

                // pnMax and pnMin start from the seed's range. pnRange_loc refers to the same
                // array until a lookup replaces it.
                pnMax = input.maxminPlateNumber[0];
                pnMin = input.maxminPlateNumber[1];
                pnRange_loc = input.maxminPlateNumber;

                // XBXG plates other than XG are always rated as standard.
                input.isstandardCalc = (Inputs.HeatExchangerType.ToString() == "XBXG" && input.PlateType.Substring(0, 2) != "XG") || Inputs.isstandardCalc;
                if (!input.isstandardCalc)
                {
                    // Mixed designs start from half the minimum plus one, because each channel
                    // group holds only part of the plates. Pure designs start from the full
                    // minimum.
                    if (mixedDesign == true)
                    {
                        // Example: a minimum of 10 lets a mixed design start at 10 / 2 + 1 = 6
                        // plates.
                        if (input.PlateNumber < (pnMin / 2) + 1)
                        {
                            input.PlateNumber = (pnMin / 2) + 1;
                        }
                    }
                    else if (input.PlateNumber < pnMin)
                    {
                        input.PlateNumber = pnMin;
                    }
                }

                //--------------------------------calc for standard plate-----
                if (input.isstandardCalc)
                {
                    // Standard plates come in fixed sizes. The count is capped at the maximum and
                    // replaced by the catalogue's standard pair, PlateNumber and PlateNumber2.
                    chNumber = System.Math.Min(input.PlateNumber, pnMax);
                    stdPN = this.getPlateNumberDEN(productName01, chNumber);
                    input.PlateNumber = stdPN[0];
                    input.PlateNumber2 = stdPN[1];
                }

                // input02 keeps the design-hex settings before the property lookup. Later lookups
                // reuse its material, thickness and connection data, and results are revised
                // against it.
                SinglePhaseHeatExchangerInputs input02 = new SinglePhaseHeatExchangerInputs();
                input02 = input.ShallowCopy();
                if (!input.isDCS)
                {
                    // The returned input replaces the working one and carries the resolved plate
                    // thickness and material, which the range lookup below then uses.
                    input = this.TMRatingCalcF2F.getHeatExchangerPropertiesPlateThicknessMaterial(
                        input.ShallowCopy(),
                        input.PlateType,
                        input.ChannelType,
                        input.PassNumber1,
                        input.PlateNumber,
                        input.PlateNumber2,
                        input.deConcept,
                        input.plateMaterial,
                        input.plateThickness,
                        input.gasketMaterial,
                        input.gasketAchment,
                        input.maxOpress,
                        input.conType,
                        input.conSize,
                        input.connL,
                        input.concernPrice,
                        input.wPrice);

                    // The maximum can change once the thickness and material have been resolved,
                    // so the range is fetched again.
                    pnRange_loc = this.query_DEN.getPlateNumberMaxMin(
                        input.iseQCalc,
                        input.isstandardCalc,
                        input.appID,
                        input.HeatExchangerType.ToString(),
                        productName01,
                        input.conSize,
                        input.conType,
                        input.deConcept,
                        input.maxOpress,
                        input.plateThickness,
                        input.plantName);
                }

                // Only the maximum is refreshed here. pnMin keeps the seed's minimum until a
                // channel-type change.
                pnMax = pnRange_loc[0];

                // Design-concept search state for this seed: whether the variant list was fetched,
                // the plate total to restore afterwards, the variants themselves, and how many
                // have been tried.
                bool deconceptSearched = false;
                var newPN = new Int32[2];
                int deconceptPlatNum = 0;
                List<string> deconceptNewPlates = new List<string>();
                int deconceptPlatecount = 0;
                // Each pass rates the current plate count. The loop ends through a break once the
                // design fits or cannot be improved, or restarts through continue after a channel
                // type or design concept changes.
                while (true)
                {
                    input.OutletTemp1 = OutTemp1;
                    // Block mixing is derived from the channel type on every pass, because a
                    // channel-type change inside the loop may switch to or from LH.
                    input.resultIsBlockMixed = (input.ChannelType.Contains("LH") == true ? true : false);
                    input.resultIsMixed = input.resultIsBlockMixed;
                    bool isMixedhex = false;
                    // A non-zero second plate count means two groups, either two-pass or blocked
                    // mixed. Channel counts per pass and side come from the two-group routine.
                    // Otherwise the single-group routine is used.
                    if (input.PlateNumber2 > 0) //mixed or blocked mixedchannel
                    {
                        isMixedhex = true;
                        // Both routines return four counts in the order pass 1 side 1, pass 1 side
                        // 2, pass 2 side 1, pass 2 side 2. They are stored on the input before the
                        // plate counts are rebuilt.
                        tmpPN = this.TMFuncGetPlateOrCh.getChnumTwoPassOrBlocked(input.PlateNumber, input.PlateNumber2, input.resultIsBlockMixed, input.side1MoreChannel);
                    }
                    else
                    {
                        tmpPN = this.TMFuncGetPlateOrCh.getChnumSingle(input.PlateNumber, input.PassNumber1, input.side1MoreChannel);
                    }

                    input.chP1S1 = tmpPN[0];
                    input.chP1S2 = tmpPN[1];
                    input.chP2S1 = tmpPN[2];
                    input.chP2S2 = tmpPN[3];
                    newPN = new Int32[2];
                    // Plate counts are rebuilt from channel counts, so the rated geometry always
                    // matches a buildable channel arrangement.
                    newPN = this.TMFuncGetPlateOrCh.getPlatenumfromChnum(
                                                                        input.PlateType,
                                                                        input.chP1S1,
                                                                        input.chP1S2,
                                                                        input.chP2S1,
                                                                        input.chP2S2,
                                                                        input.PassNumber1,
                                                                        input.resultIsMixed,
                                                                        input.resultIsBlockMixed);
                    input.PlateNumber = newPN[0];
                    input.PlateNumber2 = newPN[1];

                    // A failed rating ends the search for this seed. So does a port velocity above
                    // the limit. Nothing is saved for it.
                    bool check2 = this.TMRatingCalcF2F.RatingCalcFld2Fld(input);

                    if (check2 == false)
                    {
                        break;
                    }
                    else
                    {
                        // Results of this rating are read from the helper's OutputsList. Index 0
                        // is the design just rated, and every check below reads it.
                        rlist = this.TMRatingCalcF2F.OutputsList;
                    }

                    if (this.Inputs.portMaxVel != 0.0)
                    {
                        // A port-velocity limit of zero switches this check off. Otherwise a port
                        // above the limit on either side ends this seed.
                        if (rlist[0].PortVelocity1 > this.Inputs.portMaxVel || rlist[0].PortVelocity2 > this.Inputs.portMaxVel)
                        {
                            break;
                        }
                    }

                    // UnitNumber is the rated unit count. It turns per-unit counts into totals and
                    // back.
                    PlanNum01 = rlist[0].UnitNumber;
                    // Total plates over all units: the channels of every pass and side plus one
                    // end plate, times the unit count.
                    chNumDouble = (rlist[0].chP1S1 + rlist[0].chP1S2 + rlist[0].chP2S1 + rlist[0].chP2S2 + 1) * PlanNum01;
                    // Example of the total: channels 10, 10, 0 and 0 on 2 units give (20 + 1) × 2
                    // = 42 plates.
                    HExMargin_loc = rlist[0].HeatExchangerMargin;
                    PdropP1_loc = rlist[0].PressureDropSide1;
                    PdropP2_loc = rlist[0].PressureDropSide2;
                    PdropAC = rlist[0].dpfldAC;

                    // If margin is short, the plate count is scaled by 1 / (1 + shortfall).
                    // Example: 40 plates with margin -10 % gives 40 / 0.9 = 44.4, truncated to 44.
                    // If truncation leaves the count unchanged, one plate is added so the loop
                    // still moves.
                    if (HExMargin_loc - ApprMargin_loc < 0)
                    {
                        if (chNumDouble == 0)
                        {
                            chNum1 = 0;
                        }
                        else
                        {
                            chNum1 = (int)(chNumDouble / (1 + System.Math.Max((HExMargin_loc - ApprMargin_loc) * 0.01, StdRevThickMaxOPress)));
                            if (chNum1 == chNumDouble)
                            {
                                chNum1 += 1;
                            }
                        }

                        isMixed1 = false;
                    }
                    else
                    {
                        // isMixed1 to isMixed4 are true when the margin, side-1, side-2 and AC
                        // checks pass. A passing check asks for no correction, so its count is
                        // zero.
                        chNum1 = 0;
                        isMixed1 = true;
                    }

                    // A limit of zero means "no limit". Otherwise, in a two-group hex whose groups
                    // differ, the count just grows by one. In the else branch it scales with the
                    // square root of the overshoot. Example: 40 plates at 1.44 times the limit
                    // gives 40 * 1.2 = 48.
                    if ((MaxDP01_loc == 0.0) || (PdropP1_loc < MaxDP01_loc))
                    {
                        chNum2 = 0;
                        isMixed2 = true;
                    }
                    else if (isMixedhex && (input.PlateNumber != input.PlateNumber2))
                    {
                        // Example: a total of 42 becomes 43 on each failing pass, so an unequal
                        // two-group hex grows one plate at a time.
                        chNum2 = chNumDouble + 1;
                        isMixed2 = false;
                    }
                    else
                    {
                        chNum2 = (int)(chNumDouble * Math.Sqrt(PdropP1_loc / MaxDP01_loc));
                        if (chNum2 == chNumDouble)
                        {
                            chNum2 += 1;
                        }

                        isMixed2 = false;
                    }

                    if ((MaxDP02_loc == 0.0) || (PdropP2_loc < MaxDP02_loc))
                    {
                        chNum3 = 0;
                        isMixed3 = true;
                    }
                    else if (isMixedhex && (input.PlateNumber != input.PlateNumber2))
                    {
                        chNum3 = chNumDouble + 1;
                        isMixed3 = false;
                    }
                    else
                    {
                        // Same rule as side 1, against the side-2 limit. Example: 42 plates at
                        // 1.21 times the limit give 42 × 1.1 = 46.2, truncated to 46.
                        chNum3 = (int)(chNumDouble * Math.Sqrt(PdropP2_loc / MaxDP02_loc));
                        if (chNum3 == chNumDouble)
                        {
                            chNum3 += 1;
                        }

                        isMixed3 = false;
                    }

                    // The AC limit is applied only to the second-pass channels. Their count is
                    // scaled with the square root of the overshoot, plus one.
                    if ((PdropAC01_loc == 0.0) || (PdropAC < PdropAC01_loc))
                    {
                        chNum4 = 0;
                        isMixed4 = true;
                    }
                    else
                    {
                        // Example: 20 second-pass channels at 1.21 times the limit give 20 × 1.1 +
                        // 1 = 23 channels.
                        chNum4 = (int)((rlist[0].chP2S1 + rlist[0].chP2S2) * Math.Sqrt(PdropAC / PdropAC01_loc)) + 1;
                        isMixed4 = false;
                    }

                    // IndexOf gives -1 when the current type is not in the list. A channel-type
                    // step below then moves to the list's first type.
                    channelTypeIndex_loc = channelTypelist_loc.IndexOf(input.ChannelType);
                    // All limits met. The rated result is finalised, and the code then decides
                    // whether to keep going with another channel type or concept, or to stop.
                    if (isMixed1 && isMixed2 && isMixed3)
                    {
                        // Only when the AC check passes as well is the design finished. Otherwise
                        // the AC branch further down resizes the second pass.
                        if (isMixed4)
                        {
                            // With real-outlet calculation on, the real-outlet result replaces the
                            // rating when one with a non-empty plate type is returned.
                            if (input.isRealOutletCalc)
                            {
                                // The real-outlet helper receives the working input. Its result is
                                // used only when it names a plate, otherwise the rating stands.
                                this.TMCalcRealOutlet.RealOutletCalc(input);
                                if (this.TMCalcRealOutlet.OutputsList.Count > 0 && this.TMCalcRealOutlet.OutputsList[0].PlateType != string.Empty)
                                {
                                    rlist = this.TMCalcRealOutlet.OutputsList;
                                }
                            }

                            // The result is copied before rlist is cleared, and only that copy is
                            // revised and stored.
                            var tmpRes0 = new List<SinglePhaseHeatExchangerResults>();
                            tmpRes0.Add(rlist[0].ShallowCopy());
                            rlist.Clear();
                            // When results are grouped by channel type, every fitting design is
                            // kept. Otherwise a design joins the list only when it starts a new
                            // plate/pass pair, or when DesidetoSaveSolution prefers it over stored
                            // ones.
                            if (resBasedChType)
                            {
                                // revise the rating results based on the plate type dependant trade-off parameters
                                rlist = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(tmpRes0, input02.ShallowCopy());
                                // Every fitting design is stored, one per channel type and concept
                                // variant, without comparing it to earlier ones.
                                solutionList.AddRange(rlist);
                            }
                            else
                            {
                                // if original solutionList is empty or platetype or side1passnumber is changed then update the solutionlist
                                if (solutionList.Count < 1 || solutionList[solutionList.Count - 1].PlateType != tmpRes0[0].PlateType
                                               || solutionList[solutionList.Count - 1].Side1PassNumber != tmpRes0[0].Side1PassNumber)
                                {
                                    rlist = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(tmpRes0, input02.ShallowCopy());
                                    solutionList.AddRange(rlist);
                                }
                                else
                                {
                                    // compare and decide to save the solutions temp or to ignor them
                                    rlist = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(tmpRes0, input02.ShallowCopy());
                                    // DesidetoSaveSolution may also remove stored results that the
                                    // new one beats. The new result is added only when it returns
                                    // true.
                                    bool doSave = this.DesidetoSaveSolution(solutionList, rlist);
                                    if (doSave)
                                    {
                                        solutionList.AddRange(rlist);
                                    }
                                }
                            }

                            // check xg standard plate other deconcept solutions
                            if (input.isstandardCalc && this.Inputs.HeatExchangerType.ToString() != "XBXG" && !this.Inputs.iseQCalc && this.Inputs.deConcept != "Obsolete" && this.Inputs.deConcept != "Service" && !this.Inputs.isRealOutletCalc && !input.isDCS)
                            {
                                // The variant list is fetched once, after the first fitting
                                // design. Each later pass rates the next variant through continue,
                                // and every fitting variant goes through the saving rules above.
                                if (!deconceptSearched)
                                {
                                    // The plate total of the first fitting design is kept, so the
                                    // channel-type step can restart from it after the variants.
                                    deconceptPlatNum = chNumDouble;
                                    deconceptNewPlates = query_DEN.getOtherDeconceptSolutions(
                                                                        Inputs.appID,
                                                                        Inputs.HeatExchangerType.ToString(),
                                                                        productName01,
                                                                        rlist[0].PlateNumber,
                                                                        rlist[0].PlateNumber2,
                                                                        Inputs.deConcept,
                                                                        rlist[0].DEConcept,
                                                                        rlist[0].plateMaterial,
                                                                        rlist[0].plateThickness,
                                                                        rlist[0].maxOpress,
                                                                        rlist[0].connSize,
                                                                        rlist[0].connL);
                                }

                                if (deconceptNewPlates.Count > deconceptPlatecount)
                                {
                                    deconceptSearched = true;
                                    // Each entry is read as three dash-separated parts, with the
                                    // two plate counts in the second and third part.
                                    string[] tmpParts = deconceptNewPlates[deconceptPlatecount].Split('-');
                                    // Example: an entry whose parts are a name, 40 and 0 sets
                                    // PlateNumber 40 and PlateNumber2 0 for the next rating pass.
                                    input.PlateNumber = Convert.ToInt32(tmpParts[1]);
                                    input.PlateNumber2 = Convert.ToInt32(tmpParts[2]);
                                    deconceptPlatecount++;
                                    continue;
                                }
                                else
                                {
                                    // All concept variants are done, so the plate count from
                                    // before the concept search is restored for the channel-type
                                    // step below.
                                    chNumDouble = deconceptPlatNum;
                                }
                            }

                            // A fixed or single channel type ends the search for this seed.
                            // Reaching maxResultNum also ends the search over all seeds.
                            if (channelTypelist_loc.Count == 1 || channelTypelist_loc.Count == 0 || channelTypelist_loc.IndexOf(this.Inputs.ChannelType) >= 0)
                            {
                                // Below maxResultNum, the next seed is tried. Otherwise the search
                                // over all seeds ends.
                                if (solutionList.Count < maxResultNum)
                                {
                                    break;
                                }
                                else
                                {
                                    exitflag = true;
                                    break;
                                }
                            }
                            else if (channelTypeIndex_loc < channelTypelist_loc.Count - 1)
                            {
                                // A new channel type gets its own concept search, so the fetched
                                // flag and the variant count are reset.
                                deconceptSearched = false;
                                deconceptPlatecount = 0;

                                // Steps to the next type in the list, or to the first type when
                                // the current one is not listed.
                                input.ChannelType = channelTypelist_loc[channelTypeIndex_loc + 1];
                                // A block-mixed channel type is only valid for standard plates, so
                                // a non-standard search stops here.
                                if (input.ChannelType == "LH" && !input.isstandardCalc)
                                {
                                    break;
                                }

                                if (!input.isDCS)
                                {
                                    // Product name and range follow the new channel type. DCS
                                    // seeds keep their range.
                                    productName01 = this.query_DEN.getProductName(input.PlateType, input.ChannelType, input.PassNumber1);
                                    pnRange_loc = this.query_DEN.getPlateNumberMaxMin(
                                                                    Inputs.iseQCalc,
                                                                    input.isstandardCalc,
                                                                    Inputs.appID,
                                                                    Inputs.HeatExchangerType.ToString(),
                                                                    productName01,
                                                                    Inputs.conSize,
                                                                    Inputs.conType,
                                                                    Inputs.deConcept,
                                                                    Inputs.maxOpress,
                                                                    Inputs.plateThickness,
                                                                    Inputs.plantName);
                                }

                                pnMin = pnRange_loc[1];
                                input.maxminPlateNumber = pnRange_loc;
                                // Example: a previous total of 90 restarts at 30, or at the new
                                // minimum when that is larger.
                                chNumDouble = Math.Max(pnMin, chNumDouble / 3);
                                if (input.isstandardCalc)
                                {
                                    // Standard plates take the catalogue's pair for the restarted
                                    // count, capped at the maximum.
                                    input.PlateNumber = chNumDouble;
                                    chNumber = System.Math.Min(input.PlateNumber, pnMax);
                                    stdPN = this.getPlateNumberDEN(productName01, chNumber);
                                    input.PlateNumber = stdPN[0];
                                    input.PlateNumber2 = stdPN[1];
                                }
                                else
                                {
                                    if (chNumDouble < pnMin)
                                    {
                                        chNumDouble = pnMin;
                                    }

                                    input.PlateNumber = chNumDouble;
                                    input.PlateNumber2 = 0;
                                }

                                if (!input.isDCS)
                                {
                                    // The seed's settings in input02, not the values reached
                                    // during iteration, resolve thickness and material for the new
                                    // type.
                                    input = this.TMRatingCalcF2F.getHeatExchangerPropertiesPlateThicknessMaterial(
                                                                                                    input.ShallowCopy(),
                                                                                                    input.PlateType,
                                                                                                    input.ChannelType,
                                                                                                    input.PassNumber1,
                                                                                                    input.PlateNumber,
                                                                                                    input.PlateNumber2,
                                                                                                    input02.deConcept,
                                                                                                    input02.plateMaterial,
                                                                                                    input02.plateThickness,
                                                                                                    input02.gasketMaterial,
                                                                                                    input02.gasketAchment,
                                                                                                    input02.maxOpress,
                                                                                                    input02.conType,
                                                                                                    input02.conSize,
                                                                                                    input02.connL,
                                                                                                    input02.concernPrice,
                                                                                                    input02.wPrice);
                                    // The range is fetched again with the resolved thickness, so
                                    // pnMax matches the plate actually used.
                                    pnRange_loc = this.query_DEN.getPlateNumberMaxMin(
                                                    input02.iseQCalc,
                                                    input.isstandardCalc,
                                                    input02.appID,
                                                    input02.HeatExchangerType.ToString(),
                                                    productName01,
                                                    input02.conSize,
                                                    input02.conType,
                                                    input02.deConcept,
                                                    input02.maxOpress,
                                                    input.plateThickness,
                                                    input02.plantName);
                                }

                                pnMax = pnRange_loc[0];
                            }

                            // Continue while more channel types remain. Once the last type is
                            // done, end the whole search when more than maxResultNum solutions are
                            // held.
                            if (channelTypelist_loc.Count <= 1 || channelTypeIndex_loc != channelTypelist_loc.Count - 1)
                            {
                                // Example: list H, M, L with current type H moves to M and rates
                                // again. When the current type was L, the seed ends.
                                continue;
                            }
                            else if (solutionList.Count > maxResultNum)
                            {
                                // More than maxResultNum solutions after the last channel type
                                // also end the search over all seeds.
                                exitflag = true;
                            }

                            break;
                        }

                        // Margin and pressure drops fit, but the AC limit does not. The second
                        // pass is resized to chNum4 channels and the hex is rated again.
                        if (input.isstandardCalc)
                        {
                            // Standard plates get a catalogue pair for the first-pass channel
                            // total and the corrected second-pass count.
                            stdPN = this.getPlateNumberAC(productName01, rlist[0].chP1S1 + rlist[0].chP1S2, chNum4);
                            input.PlateNumber = stdPN[0];
                            input.PlateNumber2 = stdPN[1];
                        }

                        // Exceeding the plate maximum, or having no standard count for the
                        // combination, forces a change of channel type. A fixed or final channel
                        // type ends the seed instead.
                        if ((chNum4 + rlist[0].chP1S1 + rlist[0].chP1S2) > pnMax || (input.isstandardCalc && input.PlateNumber == 0))
                        {
                            // A channel type the user fixed, or the last listed type, ends this
                            // seed instead.
                            if (channelTypelist_loc.IndexOf(this.Inputs.ChannelType) >= 0 || channelTypeIndex_loc >= channelTypelist_loc.Count - 1)
                            {
                                break;
                            }
                            else
                            {
                                input.ChannelType = channelTypelist_loc[channelTypeIndex_loc + 1];
                                if (input.ChannelType == "LH" && !input.isstandardCalc)
                                {
                                    break;
                                }

                                // A new channel type restarts from a third of the seed's plate
                                // count, but never below the new minimum.
                                input.PlateNumber = Math.Max(pnMin, PNum_ofDesignHex / 3);
                                if (!input.isDCS)
                                {
                                    productName01 = this.query_DEN.getProductName(input.PlateType, input.ChannelType, input.PassNumber1);
                                    pnRange_loc = this.query_DEN.getPlateNumberMaxMin(
                                                        Inputs.iseQCalc,
                                                        input.isstandardCalc,
                                                        Inputs.appID,
                                                        Inputs.HeatExchangerType.ToString(),
                                                        productName01,
                                                        Inputs.conSize,
                                                        Inputs.conType,
                                                        Inputs.deConcept,
                                                        Inputs.maxOpress,
                                                        Inputs.plateThickness,
                                                        Inputs.plantName);
                                }

                                pnMin = pnRange_loc[1];
                                input.maxminPlateNumber = pnRange_loc;
                                if (input.isstandardCalc)
                                {
                                    chNumber = System.Math.Min(input.PlateNumber, pnMax);
                                    stdPN = this.getPlateNumberDEN(productName01, chNumber);
                                    input.PlateNumber = stdPN[0];
                                    input.PlateNumber2 = stdPN[1];
                                }
                                else
                                {
                                    if (input.PlateNumber < pnMin)
                                    {
                                        input.PlateNumber = pnMin;
                                    }

                                    input.PlateNumber2 = 0;
                                }

                                if (!input.isDCS)
                                {
                                    // Same property and range refresh as in the channel-type step
                                    // above, again from the seed's settings in input02.
                                    input = this.TMRatingCalcF2F.getHeatExchangerPropertiesPlateThicknessMaterial(
                                                                                                input.ShallowCopy(),
                                                                                                input.PlateType,
                                                                                                input.ChannelType,
                                                                                                input.PassNumber1,
                                                                                                input.PlateNumber,
                                                                                                input.PlateNumber2,
                                                                                                input02.deConcept,
                                                                                                input02.plateMaterial,
                                                                                                input02.plateThickness,
                                                                                                input02.gasketMaterial,
                                                                                                input02.gasketAchment,
                                                                                                input02.maxOpress,
                                                                                                input02.conType,
                                                                                                input02.conSize,
                                                                                                input02.connL,
                                                                                                input02.concernPrice,
                                                                                                input02.wPrice);

                                    pnRange_loc = this.query_DEN.getPlateNumberMaxMin(
                                                                input02.iseQCalc,
                                                                input.isstandardCalc,
                                                                input02.appID,
                                                                input02.HeatExchangerType.ToString(),
                                                                productName01,
                                                                input02.conSize,
                                                                input02.conType,
                                                                input02.deConcept,
                                                                input02.maxOpress,
                                                                input.plateThickness,
                                                                input02.plantName);
                                }

                                pnMax = pnRange_loc[0];
                            }
                        }
                        else
                        {
                            // Standard plates already took their counts from the catalogue above.
                            // Other plates keep the rated first pass and get chNum4 second-pass
                            // channels.
                            if (!input.isstandardCalc)
                            {
                                input.chP1S1 = rlist[0].chP1S1;
                                input.chP1S2 = rlist[0].chP1S2;
                                // The chNum4 second-pass channels are split between the sides.
                                // Even counts are halved. For odd counts, the side that gets the
                                // extra channel depends on whether the first pass has an even
                                // total and on side1MoreChannel. This keeps the sides alternating
                                // correctly. Example: chNum4 = 7, an even first pass and
                                // side1MoreChannel give side 1 four channels and side 2 three.
                                if (chNum4 % 2 == 0)
                                {
                                    // Example: chNum4 8 gives 4 channels to each side.
                                    input.chP2S1 = chNum4 / 2;
                                }
                                else if ((input.chP1S1 + input.chP1S2) % 2 == 0)
                                {
                                    if (!input.side1MoreChannel)
                                    {
                                        input.chP2S1 = (chNum4 - 1) / 2;
                                    }
                                    else
                                    {
                                        input.chP2S1 = (chNum4 + 1) / 2;
                                    }
                                }
                                else
                                {
                                    if (!input.side1MoreChannel)
                                    {
                                        input.chP2S1 = (chNum4 + 1) / 2;
                                    }
                                    else
                                    {
                                        input.chP2S1 = (chNum4 - 1) / 2;
                                    }
                                }

                                // Side 2 takes the remainder, so the two sides always add up to
                                // chNum4.
                                input.chP2S2 = chNum4 - input.chP2S1;
                                tmpPN = new int[2];
                                // The counts are turned back into plate numbers for the next
                                // rating pass.
                                tmpPN = this.TMFuncGetPlateOrCh.getPlatenumfromChnum(
                                                                            input.PlateType,
                                                                            input.chP1S1,
                                                                            input.chP1S2,
                                                                            input.chP2S1,
                                                                            input.chP2S2,
                                                                            input.PassNumber1,
                                                                            input.resultIsMixed,
                                                                            input.resultIsBlockMixed);
                                input.PlateNumber = tmpPN[0];
                                input.PlateNumber2 = tmpPN[1];
                            }
                        }
                    }
                    else
                    {
                        // Margin or pressure drop fails. The count becomes the largest correction,
                        // spread over the current units and rounded up.
                        int ChNumberInput = chNumDouble;
                        // Example: corrections 44, 48 and 0 on 2 units give 48, then 24 plates per
                        // unit.
                        chNumDouble = Math.Max(chNum1, Math.Max(chNum2, chNum3));
                        chNumDouble = chNumDouble / PlanNum01 + ((chNumDouble % PlanNum01) > 0 ? 1 : 0);
                        // Past both maxima, more units are added. Example: 120 plates per unit
                        // over 1 unit with a maximum of 100 gives 2 units. The original count is
                        // then split across the units.
                        if (chNumDouble > pnMax && chNumDouble > input.maxminPlateNumber[0])
                        {
                            PlanNum01 = chNumDouble * PlanNum01 / pnMax + ((chNumDouble * PlanNum01 % pnMax) > 0 ? 1 : 0);

                            if (PlanNum01 <= UConNumMax)
                            {
                                input.UnitConnectNumber = PlanNum01;
                                // Example: a previous total of 111 over 2 units gives 55 + 1 = 56
                                // plates per unit.
                                input.PlateNumber = ChNumberInput / PlanNum01 + ((ChNumberInput % PlanNum01) > 0 ? 1 : 0);
                                input.PlateNumber2 = 0;
                                if (input.isstandardCalc)
                                {
                                    chNumber = System.Math.Min(input.PlateNumber, pnMax);
                                    stdPN = this.getPlateNumberDEN(productName01, chNumber);
                                    input.PlateNumber = stdPN[0];
                                    input.PlateNumber2 = stdPN[1];
                                }
                            }
                            else
                            {
                                // Too many units: a fixed or final channel type ends this seed.
                                // Otherwise the next channel type is tried from a third of the
                                // seed count.
                                if (channelTypelist_loc.IndexOf(this.Inputs.ChannelType) >= 0 || channelTypeIndex_loc >= channelTypelist_loc.Count - 1)
                                {
                                    break;
                                }

                                input.ChannelType = channelTypelist_loc[channelTypeIndex_loc + 1];
                                if (input.ChannelType == "LH" && !input.isstandardCalc)
                                {
                                    break;
                                }

                                // Restarts from a third of the seed count, as in the AC step.
                                input.PlateNumber = Math.Max(pnMin, PNum_ofDesignHex / 3);
                                input.PlateNumber2 = 0;
                                if (!input.isDCS)
                                {
                                    productName01 = this.query_DEN.getProductName(input.PlateType, input.ChannelType, input.PassNumber1);
                                    pnRange_loc = this.query_DEN.getPlateNumberMaxMin(
                                                                    Inputs.iseQCalc,
                                                                    input.isstandardCalc,
                                                                    Inputs.appID,
                                                                    Inputs.HeatExchangerType.ToString(),
                                                                    productName01,
                                                                    Inputs.conSize,
                                                                    Inputs.conType,
                                                                    Inputs.deConcept,
                                                                    Inputs.maxOpress,
                                                                    Inputs.plateThickness,
                                                                    Inputs.plantName);
                                }

                                pnMin = pnRange_loc[1];
                                input.maxminPlateNumber = pnRange_loc;
                                if (!input.isstandardCalc)
                                {
                                    if (input.PlateNumber < pnMin)
                                    {
                                        input.PlateNumber = pnMin;
                                    }
                                }

                                if (input.isstandardCalc)
                                {
                                    chNumber = System.Math.Min(input.PlateNumber, pnMax);
                                    stdPN = this.getPlateNumberDEN(productName01, chNumber);
                                    input.PlateNumber = stdPN[0];
                                    input.PlateNumber2 = stdPN[1];
                                }

                                if (!input.isDCS)
                                {
                                    input = this.TMRatingCalcF2F.getHeatExchangerPropertiesPlateThicknessMaterial(
                                                                                                input.ShallowCopy(),
                                                                                                input.PlateType,
                                                                                                input.ChannelType,
                                                                                                input.PassNumber1,
                                                                                                input.PlateNumber,
                                                                                                input.PlateNumber2,
                                                                                                input02.deConcept,
                                                                                                input02.plateMaterial,
                                                                                                input02.plateThickness,
                                                                                                input02.gasketMaterial,
                                                                                                input02.gasketAchment,
                                                                                                input02.maxOpress,
                                                                                                input02.conType,
                                                                                                input02.conSize,
                                                                                                input02.connL,
                                                                                                input02.concernPrice,
                                                                                                input02.wPrice);
                                    pnRange_loc = this.query_DEN.getPlateNumberMaxMin(
                                                    input02.iseQCalc,
                                                    input.isstandardCalc,
                                                    input02.appID,
                                                    input02.HeatExchangerType.ToString(),
                                                    productName01,
                                                    input02.conSize,
                                                    input02.conType,
                                                    input02.deConcept,
                                                    input02.maxOpress,
                                                    input.plateThickness,
                                                    input02.plantName);
                                }

                                pnMax = pnRange_loc[0];
                            }
                        }
                        else
                        {
                            // PlanNum01 is the rated unit count and UnitConnectNumber the input's
                            // count, so the per-unit count is rescaled when they differ. Example:
                            // 24 per unit with 2 rated units and 2 input units stays 24.
                            input.PlateNumber = chNumDouble * PlanNum01 / input.UnitConnectNumber;
                            input.PlateNumber2 = 0;
                            // The count lies between the current maximum and the wider catalogue
                            // maximum. A thickness that allows it is chosen: first one in the
                            // current material, otherwise the first listed material/thickness
                            // pair. Without any, the seed is dropped.
                            if (chNumDouble > pnMax && chNumDouble < input.maxminPlateNumber[0] && !input.isDCS)
                            {
                                var pnList_loc = new List<string>();
                                // The query returns the thickness values under which this product
                                // allows chNumDouble plates. An empty result ends the seed.
                                pnList_loc = this.query_DEN.checkResultsinPNrange(productName01, chNumDouble, input.plateThicknessList, 
                                                                                "PlateThickness", input.plantName);

                                if (pnList_loc.Count <= 0)
                                {
                                    break;
                                }

                                // The values are sorted as strings, and the first one in that
                                // order found in plateList decides.
                                pnList_loc.Sort();
                                var tmpRevThickfinal_loc = new List<string>();
                                bool revised_loc = false;
                                for (int j = 0; j < pnList_loc.Count; j++)
                                {
                                    string StdRevThickfinal = pnList_loc[j];
                                    for (int k = 0; k < input.plateList.Count; k++)
                                    {
                                        // plateList entries are read as material-thickness pairs
                                        // separated by '-'.
                                        string[] parts = input.plateList[k].Split('-');
                                        // A thickness match in another material is kept as a
                                        // fallback. A match in the current material is taken at
                                        // once.
                                        if (parts[1] == StdRevThickfinal)
                                        {
                                            tmpRevThickfinal_loc.Add(string.Format("{0}-{1}", parts[0], parts[1]));
                                            if (parts[0] == input.plateMaterial)
                                            {
                                                input.plateThickness = StdRevThickfinal;
                                                revised_loc = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (revised_loc)
                                    {
                                        break;
                                    }
                                }

                                if (!revised_loc)
                                {
                                    if (tmpRevThickfinal_loc.Count == 0)
                                    {
                                        break;
                                    }

                                    string[] parts = tmpRevThickfinal_loc[0].Split('-');
                                    input.plateThickness = parts[1];
                                    input.plateMaterial = parts[0];
                                }

                                // The range is fetched again for the chosen thickness, so pnMax
                                // follows the new plate.
                                pnRange_loc = this.query_DEN.getPlateNumberMaxMin(
                                                                input.iseQCalc,
                                                                input.isstandardCalc,
                                                                input.appID,
                                                                input.HeatExchangerType.ToString(),
                                                                productName01,
                                                                input.conSize,
                                                                input.conType,
                                                                input.deConcept,
                                                                input.maxOpress,
                                                                input.plateThickness,
                                                                input.plantName);

                                pnMax = pnRange_loc[0];
                            }

                            if (input.isstandardCalc)
                            {
                                chNumber = System.Math.Min(input.PlateNumber, pnMax);
                                stdPN = this.getPlateNumberDEN(productName01, chNumber);
                                input.PlateNumber = stdPN[0];
                                input.PlateNumber2 = stdPN[1];
                            }
                        }
                    }
                }

                if (exitflag)
                {
                    break;
                }
            }

            // Solutions come in the order they were found, grouped by seed. DesignCalc sorts them
            // afterwards.
            return solutionList;
        }

        /// <summary>
        /// Keeps one result per plate type and side-1 pass count. Within each group it keeps the
        /// one checkSavingResults prefers, and merges the plate ranges to cover both. HM and ML
        /// results are skipped. Input must be grouped by plate type and pass, and must not be
        /// empty, because index 0 is read without a check.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> GetBestPureSolutionperPlate(List<SinglePhaseHeatExchangerResults> outputsList)
        {
            var rtnlist = new List<SinglePhaseHeatExchangerResults>();
            // The first entry is kept without the HM and ML test, which only starts at index 1.
            rtnlist.Add(outputsList[0]);
            int rtnlistnum;
            double totalplatnum01 = 0;
            double pdrop201 = 0;
            double totalplatnum02 = 0;
            double pdrop202 = 0;
            for (int i = 1; i < outputsList.Count; i++)
            {
                if (outputsList[i].ChannelType == "HM" || outputsList[i].ChannelType == "ML")
                {
                    continue;
                }

                rtnlistnum = rtnlist.Count;
                // Only the last kept entry is compared. Example: results for plates A, A, B give
                // the preferred A and then B. A, B, A keeps both A entries.
                if (rtnlist[rtnlistnum - 1].PlateType == outputsList[i].PlateType && rtnlist[rtnlistnum - 1].Side1PassNumber == outputsList[i].Side1PassNumber)
                {
                    // Each total is unit count times both group counts.
                    totalplatnum01 = rtnlist[rtnlistnum - 1].UnitNumber * (rtnlist[rtnlistnum - 1].PlateNumber + rtnlist[rtnlistnum - 1].PlateNumber2);
                    pdrop201 = rtnlist[rtnlistnum - 1].PressureDropSide2;
                    totalplatnum02 = outputsList[i].UnitNumber * (outputsList[i].PlateNumber + outputsList[i].PlateNumber2);
                    pdrop202 = outputsList[i].PressureDropSide2;
                    // checkSavingResults receives the kept result first and the candidate second.
                    // True means the candidate replaces the kept one.
                    if (this.TMRatingCalcF2F.checkSavingResults(totalplatnum01, pdrop201, totalplatnum02, pdrop202))
                    {
                        // The survivor inherits the widest plate range of the pair it replaces.
                        outputsList[i].maxminPlateNumber[0] = Math.Max(outputsList[i].maxminPlateNumber[0], rtnlist[rtnlistnum - 1].maxminPlateNumber[0]);
                        outputsList[i].maxminPlateNumber[1] = Math.Min(outputsList[i].maxminPlateNumber[1], rtnlist[rtnlistnum - 1].maxminPlateNumber[1]);
                        rtnlist.Remove(rtnlist[rtnlistnum - 1]);
                        rtnlist.Add(outputsList[i]);
                    }
                }
                else
                {
                    rtnlist.Add(outputsList[i]);
                }
            }

            return rtnlist;
        }

        /// <summary>
        /// For fishbone plates, and single-pass XGM050, the best pure result is retried as a
        /// mixed-channel design. The mixed result is added when checkSavingResults prefers it by
        /// area and pressure drop.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> GetAvailableMixedSolutions(List<SinglePhaseHeatExchangerResults> DesignOutputsList, SinglePhaseHeatExchangerInputs inputOrg, bool resBasedChType)
        {
            var rListMixed = new List<SinglePhaseHeatExchangerResults>();
            // Without channel-type grouping, all results are scanned, and a replaced pure result
            // is removed from the list. With grouping, only the best per plate is scanned and the
            // pure result stays.
            if (!resBasedChType)
            {
                // Without grouping, the scan runs over a new list holding the caller's results,
                // while removals and additions go to the caller's list.
                rListMixed.AddRange(DesignOutputsList);
            }
            else
            {
                rListMixed = this.GetBestPureSolutionperPlate(DesignOutputsList);
            }

            var rlistTemp = new List<SinglePhaseHeatExchangerResults>();
            SinglePhaseHeatExchangerInputs inputTemp = new SinglePhaseHeatExchangerInputs();
            // One input copy is reused for every trial. Fields that are not set again keep their
            // values from the previous trial.
            inputTemp = inputOrg.ShallowCopy();
            string PTmixunit = string.Empty;

            List<string> tmpchTypeList = new List<string>();
            // Outlet temperature of the caller's input, set again before each trial.
            double tmpOutTemp01 = inputTemp.OutletTemp1;
            foreach (SinglePhaseHeatExchangerResults outputs in rListMixed)
            {
                if ((outputs.isFishBone == true) || (outputs.PlateType.Contains("XGM050") && outputs.Side1PassNumber == 1))
                {
                    // XB plates in an XBXG search are never tried as mixed.
                    if (!(outputs.HeatExchangerType == "XBXG" && outputs.PlateType.Contains("XB")))
                    {
                        PTmixunit = outputs.PlateType;
                        tmpchTypeList = outputs.channelTypeList;

                        // Saved so the shared request can be restored after this result's trials.
                        double tmpOutTemp1 = this.Inputs.OutletTemp1;
                        // Each channel group needs at least 2 plates, or 4 when side 1 has two
                        // passes.
                        int plateNumMin = 2;
                        if (outputs.Side1PassNumber == 2)
                        {
                            plateNumMin = 4;
                        }

                        int chNum_htpl = plateNumMin;
                        int chNum_mdpl = plateNumMin;
                        int chNum_ldpl = plateNumMin;

                        bool hmok = false;
                        // Fishbone plates need two or more types including M or LH. Single-pass
                        // XGM050 needs exactly three types.
                        if (((outputs.isFishBone == true) && (tmpchTypeList.Count >= 2) && ((tmpchTypeList.Contains("M")) || (tmpchTypeList.Contains("LH")))) ||
                                            ((outputs.isFishBone != true) && (tmpchTypeList.Count == 3)))
                        {
                            hmok = false;
                            SinglePhaseHeatExchangerResults hmResult = new SinglePhaseHeatExchangerResults();
                            // An H design moves all but the minimum plates into the middle group.
                            // An L design moves them into the low group. That keeps the mixed unit
                            // close to the pure one it is derived from.
                            if (outputs.ChannelType == "H")
                            {
                                // Example: a pure H design with 30 and 0 plates and a minimum of 2
                                // gives 28 middle-group plates and 2 low-group plates.
                                chNum_mdpl = outputs.PlateNumber + outputs.PlateNumber2 - plateNumMin;
                                chNum_ldpl = plateNumMin;
                                if (tmpchTypeList.Contains("LH"))
                                {
                                    inputTemp.ChannelType = "LH";
                                }
                                else
                                {
                                    inputTemp.ChannelType = "HM";
                                }

                                inputTemp.isHmoreL = false;
                            }
                            else if (outputs.ChannelType == "L")
                            {
                                chNum_mdpl = plateNumMin;
                                chNum_ldpl = outputs.PlateNumber + outputs.PlateNumber2 - plateNumMin;
                                if (tmpchTypeList.Contains("LH"))
                                {
                                    inputTemp.ChannelType = "LH";
                                }
                                else
                                {
                                    inputTemp.ChannelType = "ML";
                                }

                                inputTemp.isHmoreL = true;
                            }
                            else
                            {
                                // Any other pure type, such as M, first becomes ML with most
                                // plates in the middle group.
                                chNum_mdpl = outputs.PlateNumber + outputs.PlateNumber2 - plateNumMin;
                                chNum_ldpl = plateNumMin;
                                inputTemp.ChannelType = "ML";
                                inputTemp.isHmoreL = false;
                            }

                            // A group below the minimum means the pure design was too small to
                            // split. This ends the whole scan, not only this result.
                            if ((chNum_ldpl < plateNumMin) || (chNum_mdpl < plateNumMin) || (chNum_htpl < plateNumMin))
                            {
                                break;
                            }

                            inputTemp.OutletTemp1 = tmpOutTemp01;
                            inputTemp.PlateType = PTmixunit;
                            inputTemp.PlateCode = outputs.PlateCode;
                            inputTemp.PassNumber1 = outputs.Side1PassNumber;
                            inputTemp.PassNumber2 = outputs.Side2PassNumber;
                            inputTemp.PlateNumber = chNum_mdpl;
                            inputTemp.PlateNumber2 = chNum_ldpl;
                            inputTemp.UnitConnection = outputs.UnitConnection;
                            inputTemp.UnitConnectNumber = outputs.UnitNumber;
                            // The trial is marked as mixed grouping, so the mixed calculation
                            // treats it as two groups.
                            inputTemp.DENGroupingModeNum = DENGroupingMode.MixedChannelMode;
                            inputTemp.plateThickness = outputs.plateThickness;
                            inputTemp.plateThicknessList = outputs.plateThicknessList;
                            inputTemp.plateMaterial = outputs.plateMaterial;
                            inputTemp.plateMaterialList = outputs.plateMaterialList;
                            inputTemp.channelTypeList = tmpchTypeList;
                            inputTemp.maxminPlateNumber = outputs.maxminPlateNumber;
                            inputTemp.resultIsBlockMixed = (inputTemp.ChannelType == "LH" ? true : false);
                            inputTemp.resultIsMixed = true;
                            this.TMCalcMixChannel.Inputs = inputTemp.ShallowCopy();
                            rlistTemp.Clear();
                            // Only the helper's first result is kept, and only when the
                            // calculation reports success.
                            bool testMix = this.TMCalcMixChannel.mixedChannelCalc();
                            if (testMix)
                            {
                                rlistTemp.Add(this.TMCalcMixChannel.OutputsList[0].ShallowCopy());
                            }

                            if (rlistTemp.Count > 0)
                            {
                                // The pure result is passed first and the mixed one second. True
                                // means the mixed one is preferred.
                                if (this.TMRatingCalcF2F.checkSavingResults(outputs.HeatExchangerArea, outputs.PressureDropSide2, rlistTemp[0].HeatExchangerArea, rlistTemp[0].PressureDropSide2))
                                {
                                    if (!resBasedChType)
                                    {
                                        // DesignOutputsList is also what the foreach enumerates
                                        // when resBasedChType is false. A Remove or AddRange here
                                        // changes that collection during enumeration, which
                                        // List<T> reports on the next step.
                                        DesignOutputsList.Remove(outputs);
                                    }

                                    // Mixed results are revised with the trial input and appended.
                                    DesignOutputsList.AddRange(this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(rlistTemp, inputTemp));
                                    if (outputs.ChannelType == "M")
                                    {
                                        // The first variant of an M design is remembered, so the
                                        // second variant can be compared with it.
                                        hmok = true;
                                        hmResult = rlistTemp[0].ShallowCopy();
                                    }
                                }
                            }

                            // An M design is tried a second time, with the plates weighted toward
                            // the low group as HM. It is kept if it beats the pure design, or
                            // beats the first mixed variant, which it then replaces.
                            if (outputs.ChannelType == "M")
                            {
                                chNum_mdpl = plateNumMin;
                                chNum_ldpl = outputs.PlateNumber + outputs.PlateNumber2 - plateNumMin;
                                inputTemp.ChannelType = "HM";
                                inputTemp.isHmoreL = true;
                                if ((chNum_ldpl < plateNumMin) || (chNum_mdpl < plateNumMin) || (chNum_htpl < plateNumMin))
                                {
                                    break;
                                }

                                inputTemp.OutletTemp1 = tmpOutTemp01;
                                inputTemp.PlateType = PTmixunit;
                                inputTemp.PlateCode = outputs.PlateCode;
                                inputTemp.PassNumber1 = outputs.Side1PassNumber;
                                inputTemp.PassNumber2 = outputs.Side2PassNumber;
                                inputTemp.PlateNumber = chNum_mdpl;
                                inputTemp.PlateNumber2 = chNum_ldpl;
                                // With real-outlet calculation on, the second variant starts from
                                // the pure design's side-1 outlet. The first variant did not.
                                if (this.Inputs.isRealOutletCalc)
                                {
                                    inputTemp.OutletTemp1 = outputs.OutletTempSide1;
                                }

                                inputTemp.resultIsBlockMixed = false;
                                inputTemp.resultIsMixed = true;
                                this.TMCalcMixChannel.Inputs = inputTemp.ShallowCopy();
                                rlistTemp.Clear();
                                testMix = this.TMCalcMixChannel.mixedChannelCalc();
                                if (testMix)
                                {
                                    rlistTemp.Add(this.TMCalcMixChannel.OutputsList[0].ShallowCopy());
                                }

                                if (rlistTemp.Count > 0)
                                {
                                    // The pure design is the reference only when the first variant
                                    // was not stored. Otherwise, or when that comparison fails,
                                    // the first variant is the reference.
                                    if (!hmok && this.TMRatingCalcF2F.checkSavingResults(outputs.HeatExchangerArea, outputs.PressureDropSide2, rlistTemp[0].HeatExchangerArea, rlistTemp[0].PressureDropSide2))
                                    {
                                        if (!resBasedChType)
                                        {
                                            DesignOutputsList.Remove(outputs);
                                        }

                                        DesignOutputsList.AddRange(this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(rlistTemp, inputTemp));
                                    }
                                    else if (this.TMRatingCalcF2F.checkSavingResults(hmResult.HeatExchangerArea, hmResult.PressureDropSide2, rlistTemp[0].HeatExchangerArea, rlistTemp[0].PressureDropSide2))
                                    {
                                        DesignOutputsList.Remove(hmResult);
                                        DesignOutputsList.AddRange(this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(rlistTemp, inputTemp));
                                    }
                                }
                            }
                        }

                        // Inputs.OutletTemp1 is restored because the mixed calculation path can
                        // change it.
                        this.Inputs.OutletTemp1 = tmpOutTemp1;
                    }
                }
            }

            // The caller's list is returned, changed in place.
            return DesignOutputsList;
        }

        /// <summary>
        /// Single-hex two-unit variant of the mixed search. Each mixed trial runs the full
        /// DesignNew2AC1HexMixed convergence with the plate counts fixed, and the result is added
        /// when preferred by total plates and side-2 pressure drop.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> GetAvailableMixedSolutions1Hex(List<SinglePhaseHeatExchangerResults> DesignOutputsList)
        {
            var rListMixed = new List<SinglePhaseHeatExchangerResults>();
            // Only the best result per plate and pass is tried.
            rListMixed = this.GetBestPureSolutionperPlate(DesignOutputsList);
            var rlistTemp = new List<SinglePhaseHeatExchangerResults>();
            SinglePhaseHeatExchangerInputs inputTemp = new SinglePhaseHeatExchangerInputs();
            // One copy of the request is reused for every trial.
            inputTemp = this.Inputs.ShallowCopy();
            string PTmixunit = string.Empty;

            List<string> tmpchTypeList = new List<string>();

            double tmpOutTemp01 = this.Inputs.OutletTemp1;
            double totalplatnum01 = 0.0;
            double pdrop201 = 0.0;
            double totalplatnum02 = 0.0;
            double pdrop202 = 0.0;
            foreach (SinglePhaseHeatExchangerResults outputs in rListMixed)
            {
                if ((outputs.isFishBone == true) || (outputs.PlateType.Contains("XGM050") && outputs.Side1PassNumber == 1))
                {
                    PTmixunit = outputs.PlateType;
                    tmpchTypeList = outputs.channelTypeList;

                    double tmpOutTemp1 = this.Inputs.OutletTemp1;
                    // Here fishbone plates need M in their list. LH alone does not qualify, unlike
                    // the single-unit version.
                    if ((outputs.isFishBone == true) && (tmpchTypeList.Count >= 2) && (tmpchTypeList.Contains("M"))
                                        || ((outputs.isFishBone != true) && (tmpchTypeList.Count == 3)))
                    {
                        bool hmok = false;
                        SinglePhaseHeatExchangerResults hmResult = new SinglePhaseHeatExchangerResults();
                        if (outputs.ChannelType == "H")
                        {
                            // The dominant group keeps all but one of the pure plates, and the
                            // other group starts at 4.
                            inputTemp.PlateNumber = outputs.PlateNumber + outputs.PlateNumber2 - 1;
                            inputTemp.PlateNumber2 = 4;
                            inputTemp.ChannelType = "HM";
                            inputTemp.isHmoreL = false;
                        }
                        else if (outputs.ChannelType == "L")
                        {
                            // Example: a pure L design with 30 plates gives ML with 4 and 29
                            // plates.
                            inputTemp.PlateNumber = 4;
                            inputTemp.PlateNumber2 = outputs.PlateNumber + outputs.PlateNumber2 - 1;
                            inputTemp.ChannelType = "ML";
                            inputTemp.isHmoreL = true;
                        }
                        else
                        {
                            inputTemp.PlateNumber = outputs.PlateNumber + outputs.PlateNumber2 - 1;
                            inputTemp.PlateNumber2 = 4;
                            inputTemp.ChannelType = "ML";
                            inputTemp.isHmoreL = false;
                        }

                        inputTemp.PlateType = PTmixunit;
                        inputTemp.DENGroupingModeNum = DENGroupingMode.MixedChannelMode;
                        inputTemp.plateThickness = outputs.plateThickness;
                        inputTemp.plateThicknessList = outputs.plateThicknessList;
                        inputTemp.plateMaterial = outputs.plateMaterial;
                        inputTemp.plateMaterialList = outputs.plateMaterialList;
                        inputTemp.channelTypeList = tmpchTypeList;
                        inputTemp.maxminPlateNumber = outputs.maxminPlateNumber;
                        inputTemp.resultIsMixed = true;
                        inputTemp.resultIsBlockMixed = false;
                        // calcPN false keeps the counts set here. DesignNew2AC1HexMixed only rates
                        // them and, for node 2, converges the intermediate temperature.
                        rlistTemp = this.DesignNew2AC1HexMixed(inputTemp.ShallowCopy(), false);
                        if (rlistTemp.Count > 0)
                        {
                            // The comparison uses total plates across units and side-2 pressure
                            // drop.
                            totalplatnum01 = outputs.UnitNumber * (outputs.PlateNumber + outputs.PlateNumber2);
                            pdrop201 = outputs.PressureDropSide2;
                            totalplatnum02 = rlistTemp[0].UnitNumber * (rlistTemp[0].PlateNumber + rlistTemp[0].PlateNumber2);
                            pdrop202 = rlistTemp[0].PressureDropSide2;
                            if (this.TMRatingCalcF2F.checkSavingResults(totalplatnum01, pdrop201, totalplatnum02, pdrop202))
                            {
                                // The mixed result is revised against the request and appended.
                                // The pure result stays in the list.
                                List<SinglePhaseHeatExchangerResults> dressults = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(rlistTemp, this.Inputs);
                                rlistTemp.Clear();
                                rlistTemp.Add(dressults[0].ShallowCopy());
                                DesignOutputsList.Add(rlistTemp[0].ShallowCopy());
                                if (outputs.ChannelType == "M")
                                {
                                    hmok = true;
                                    hmResult = rlistTemp[0].ShallowCopy();
                                }
                            }
                        }

                        // M designs are tried again as HM, with the low group large.
                        if (outputs.ChannelType == "M")
                        {
                            inputTemp.PlateNumber = 4;
                            inputTemp.PlateNumber2 = outputs.PlateNumber + outputs.PlateNumber2 - 1;
                            inputTemp.ChannelType = "HM";
                            inputTemp.isHmoreL = true;
                            inputTemp.resultIsMixed = true;
                            inputTemp.resultIsBlockMixed = false;
                            inputTemp.OutletTemp1 = tmpOutTemp01;
                            rlistTemp = this.DesignNew2AC1HexMixed(inputTemp.ShallowCopy(), false);
                            if (rlistTemp.Count > 0)
                            {
                                totalplatnum01 = outputs.UnitNumber * (outputs.PlateNumber + outputs.PlateNumber2);
                                pdrop201 = outputs.PressureDropSide2;
                                totalplatnum02 = rlistTemp[0].UnitNumber * (rlistTemp[0].PlateNumber + rlistTemp[0].PlateNumber2);
                                pdrop202 = rlistTemp[0].PressureDropSide2;
                                if (!hmok && this.TMRatingCalcF2F.checkSavingResults(totalplatnum01, pdrop201, totalplatnum02, pdrop202))
                                {
                                    List<SinglePhaseHeatExchangerResults> dressults = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(rlistTemp, this.Inputs);
                                    rlistTemp.Clear();
                                    rlistTemp.Add(dressults[0].ShallowCopy());
                                    DesignOutputsList.Add(rlistTemp[0].ShallowCopy());
                                }
                                else
                                {
                                    // When the first variant was stored, or the pure comparison
                                    // fails, the second variant is compared with the first. It
                                    // replaces the first when preferred.
                                    totalplatnum01 = hmResult.UnitNumber * (hmResult.PlateNumber + hmResult.PlateNumber2);
                                    pdrop201 = hmResult.PressureDropSide2;
                                    totalplatnum02 = rlistTemp[0].UnitNumber * (rlistTemp[0].PlateNumber + rlistTemp[0].PlateNumber2);
                                    pdrop202 = rlistTemp[0].PressureDropSide2;
                                    if (this.TMRatingCalcF2F.checkSavingResults(totalplatnum01, pdrop201, totalplatnum02, pdrop202))
                                    {
                                        DesignOutputsList.Remove(hmResult);
                                        List<SinglePhaseHeatExchangerResults> dressults = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(rlistTemp, this.Inputs);
                                        rlistTemp.Clear();
                                        rlistTemp.Add(dressults[0].ShallowCopy());
                                        DesignOutputsList.Add(rlistTemp[0].ShallowCopy());
                                    }
                                }
                            }
                        }
                    }

                    // The request's outlet temperature is restored after each plate.
                    this.Inputs.OutletTemp1 = tmpOutTemp1;
                }
            }

            return DesignOutputsList;
        }

        /// <summary>
        /// Runs the full single-unit design for one input: seed designs, then pure solutions. For
        /// non-standard searches with channel type "Auto", and when mixing is allowed, mixed
        /// alternatives follow. An empty seed list yields one placeholder whose message reports too
        /// many plates.
        /// </summary>
        public List<SinglePhaseHeatExchangerResults> DesignPreCalc(int maxResultNum, SinglePhaseHeatExchangerInputs inputOrg, bool mixedDesign, bool resBasedChType)
        {
            var DesignInputsList = new List<SinglePhaseHeatExchangerInputs>();
            var DesignOutputsList = new List<SinglePhaseHeatExchangerResults>();
            SinglePhaseHeatExchangerInputs tmpinput = new SinglePhaseHeatExchangerInputs();
            // GetAvailableDesignHex receives its own ShallowCopy, because it overwrites pass
            // numbers.
            tmpinput = inputOrg.ShallowCopy();
            DesignInputsList = this.GetAvailableDesignHex(tmpinput.ShallowCopy(), mixedDesign);
            if (DesignInputsList != null && DesignInputsList.Count > 0)
            {
                // The seeds are rated and resized into solutions.
                DesignOutputsList = this.GetAvailablePureSolutions(maxResultNum, DesignInputsList, mixedDesign, resBasedChType);
            }
            else
            {
                DesignOutputsList.Add(new SinglePhaseHeatExchangerResults());
                DesignOutputsList[0].PlateType = string.Empty;
                DesignOutputsList[0].Message = "Too many plates are needed. Out of range.";
            }

            if (DesignOutputsList.Count > 0)
            {
                // The placeholder, or an empty solution list, skips the mixed step.
                if (DesignOutputsList[0].PlateType != string.Empty)
                {
                    if (!mixedDesign)
                    {
                        // The standard and mixing flags come from this.Inputs, while the channel
                        // type comes from the caller's input.
                        if (this.Inputs.isstandardCalc == false && this.Inputs.allowedmixedChannel)
                        {
                            if (tmpinput.ChannelType == "Auto" && this.Inputs.iseQCalc == false)
                            {
                                // Mixed alternatives are added to the same list, or replace
                                // entries of it.
                                DesignOutputsList = this.GetAvailableMixedSolutions(DesignOutputsList, tmpinput.ShallowCopy(), resBasedChType);
                            }
                        }
                    }
                }
            }

            return DesignOutputsList;
        }

        /// <summary>
        /// Builds a mixed-channel input from two single-channel designs, one per letter of the
        /// channel string. The larger group becomes the primary plate count. The other group gets
        /// the pass-minimum plates, 2 or 4. Returns an empty input when neither letter gives a
        /// design.
        /// </summary>
        private SinglePhaseHeatExchangerInputs GetAvailableMixedDesignHex(SinglePhaseHeatExchangerInputs input0, bool checkPNum)
        {
            var output = new SinglePhaseHeatExchangerInputs();
            int maxPN1 = 0;
            int maxPN2 = 0;
            string channelstring = input0.ChannelType;
            var mixi01max = new List<SinglePhaseHeatExchangerResults>();
            var mixc01max = new List<SinglePhaseHeatExchangerResults>();
            var mixmaxreturn = new List<SinglePhaseHeatExchangerResults>();
            int i;
            // Each letter is designed as a pure single-channel hex with one result and mixedDesign
            // true. That removes LH from the lists, lowers the start count and skips the mixed
            // follow-up.
            for (i = 0; i < channelstring.Length; i++)
            {
                mixmaxreturn.Clear();
                // input0 is overwritten here. Both callers pass a ShallowCopy.
                input0.ChannelType = channelstring.Substring(i, 1);
                mixmaxreturn = this.DesignPreCalc(1, input0, true, false);
                if (mixmaxreturn != null && mixmaxreturn.Count >= 1)
                {
                    // For "LH" the letters come in reverse order relative to the other strings, so
                    // the H design always lands in mixi01max and the L design in mixc01max.
                    if (channelstring == "LH")
                    {
                        if (i == 0)
                        {
                            mixc01max.AddRange(mixmaxreturn);
                        }
                        else
                        {
                            mixi01max.AddRange(mixmaxreturn);
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            mixi01max.AddRange(mixmaxreturn);
                        }
                        else
                        {
                            mixc01max.AddRange(mixmaxreturn);
                        }
                    }
                }
            }

            maxPN1 = 0;
            maxPN2 = 0;
            int MaxPNum01 = 0;
            int MinPNum01 = 0;
            int MaxPNum02 = 0;
            int MinPNum02 = 0;
            if (mixi01max.Count > 0)
            {
                if (mixi01max[0] != null)
                {
                    // Group size of each pure design: both of its plate counts together.
                    maxPN1 = mixi01max[0].PlateNumber + mixi01max[0].PlateNumber2;
                    MaxPNum01 = mixi01max[0].maxminPlateNumber[0];
                    MinPNum01 = mixi01max[0].maxminPlateNumber[1];
                }
            }
            if (mixc01max.Count > 0)
            {
                if (mixc01max[0] != null)
                {
                    maxPN2 = mixc01max[0].PlateNumber + mixc01max[0].PlateNumber2;
                    MaxPNum02 = mixc01max[0].maxminPlateNumber[0];
                    MinPNum02 = mixc01max[0].maxminPlateNumber[1];
                }
            }

            // No design for either letter: the new, unset input is returned, and callers test its
            // PlateType.
            if (maxPN1 == 0 && maxPN2 == 0)
            {
                return output;
            }

            output = input0.ShallowCopy();
            output.ChannelType = channelstring;
            output.resultIsBlockMixed = (channelstring == "LH" ? true : false);
            output.resultIsMixed = true;
            // If only one channel design exists, its minimum stands in for the missing one.
            if (MinPNum01 == 0)
            {
                MinPNum01 = MinPNum02;
            }

            if (MinPNum02 == 0)
            {
                MinPNum02 = MinPNum01;
            }

            int pnPass = 2;
            // Two passes on either side need at least 4 plates in the small group.
            if (input0.PassNumber1 >= 2 || input0.PassNumber2 >= 2)
            {
                pnPass = 4;
            }

            // The combined range takes the larger maximum and the smaller minimum of the two
            // designs.
            int[] tpnrang = new int[2];
            tpnrang[0] = Math.Max(MaxPNum01, MaxPNum02);
            tpnrang[1] = Math.Min(MinPNum01, MinPNum02);
            output.maxminPlateNumber = tpnrang;
            // When the second design is the larger, or the first gives nothing, that group takes
            // maxPN2 - 1 plates and the other group gets pnPass. With checkPNum, a total below the
            // minimum is lifted by one more pnPass.
            if ((maxPN1 >= maxPN2 && maxPN2 != 0) || (maxPN1 == 0))
            {
                // Example: 30 plates for the first letter and 20 for the second take this branch:
                // PlateNumber 2 and PlateNumber2 19, with pass counts from the second design. A
                // first design alone goes to the other branch.
                output.PlateNumber = pnPass;
                output.PlateNumber2 = maxPN2 - 1;
                // Example with checkPNum: PlateNumber 2 and PlateNumber2 5 under a minimum of 10
                // become 2 and 7. The total can still stay below the minimum.
                if (output.PlateNumber + output.PlateNumber2 < tpnrang[1])
                {
                    if (checkPNum)
                    {
                        output.PlateNumber2 = output.PlateNumber2 + pnPass;
                    }
                }

                output.isHmoreL = true;
                output.PassNumber1 = mixc01max[0].Side1PassNumber;
                output.PassNumber2 = mixc01max[0].Side2PassNumber;
            }
            else
            {
                // Example: 30 plates for the first letter only give PlateNumber 29 and
                // PlateNumber2 2, or 4 with two passes.
                output.PlateNumber = maxPN1 - 1;
                output.PlateNumber2 = pnPass;
                if (output.PlateNumber + output.PlateNumber2 < tpnrang[1])
                {
                    if (checkPNum)
                    {
                        output.PlateNumber = output.PlateNumber + pnPass;
                    }
                }

                output.isHmoreL = false;
                output.PassNumber1 = mixi01max[0].Side1PassNumber;
                output.PassNumber2 = mixi01max[0].Side2PassNumber;
            }

            // Plate material and thickness come from the first letter's design when there is one.
            if (mixi01max.Count > 0)
            {
                if (mixi01max[0] != null)
                {
                    output.plateThickness = mixi01max[0].plateThickness;
                    output.plateThicknessList = mixi01max[0].plateThicknessList;
                    output.plateMaterial = mixi01max[0].plateMaterial;
                    output.plateMaterialList = mixi01max[0].plateMaterialList;
                    output.PlateCode = mixi01max[0].PlateCode;
                }
            }
            else
            {
                if (mixc01max.Count > 0)
                {
                    if (mixc01max[0] != null)
                    {
                        output.plateThickness = mixc01max[0].plateThickness;
                        output.plateThicknessList = mixc01max[0].plateThicknessList;
                        output.plateMaterial = mixc01max[0].plateMaterial;
                        output.plateMaterialList = mixc01max[0].plateMaterialList;
                        output.PlateCode = mixc01max[0].PlateCode;
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Rates the mixed-channel design for input0. When the pass count is open and both channel
        /// letters have two-pass products, it is rated for 1 and for 2 passes. input0 is mutated:
        /// the pass numbers are overwritten.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> MixedChannelDesignCalcPart(SinglePhaseHeatExchangerInputs input0)
        {
            var mixOutputs = new List<SinglePhaseHeatExchangerResults>();
            mixOutputs.Clear();
            var mixinput01 = new SinglePhaseHeatExchangerInputs();
            var mixoutput = new List<SinglePhaseHeatExchangerResults>();
            // Pass count 0 means the pass count is open.
            int PassMax = input0.PassNumber1;
            int nLoop = 1;
            // The channel string is split into its first letter and the rest. The two-pass check
            // only runs when the pass count is open.
            if (PassMax == 0 && query_DENCh.getValueformCharactInfoHave2Pass(input0.plantName, input0.PlateType, input0.ChannelType.Substring(0, 1))
                            && this.query_DENCh.getValueformCharactInfoHave2Pass(input0.plantName, input0.PlateType, input0.ChannelType.Substring(1)))
            {
                nLoop = 2;
            }

            for (int i = 0; i < nLoop; i++)
            {
                if (nLoop == 2)
                {
                    // With both letters two-pass capable, the design is rated first for 1 pass,
                    // then for 2.
                    input0.PassNumber1 = i + 1;
                    input0.PassNumber2 = i + 1;
                }

                // checkPNum true lifts a split whose total is below the minimum.
                mixinput01 = this.GetAvailableMixedDesignHex(input0.ShallowCopy(), true);
                if (mixinput01 != null && mixinput01.PlateType != string.Empty)
                {
                    this.TMCalcMixChannel.Inputs = mixinput01.ShallowCopy();
                    // The returned flag is not used. Success is read from the helper's result
                    // list.
                    this.TMCalcMixChannel.mixedChannelCalc();
                    if (this.TMCalcMixChannel.OutputsList.Count > 0 && this.TMCalcMixChannel.OutputsList[0].PlateType != string.Empty)
                    {
                        mixoutput.Clear();
                        mixoutput.Add(this.TMCalcMixChannel.OutputsList[0]);
                        // Results of both pass counts are appended, revised against the mixed
                        // input.
                        mixOutputs.AddRange(this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(mixoutput, mixinput01));
                    }
                }
            }

            return mixOutputs;
        }

        /// <summary>
        /// Single-hex two-unit counterpart of GetAvailablePureSolutions. It checks the overall
        /// margin and pressure drops, each AC unit's margin, and each AC unit's pressure drops on
        /// both sides. Pass 1 models AC unit 1 and pass 2 models AC unit 2.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> GetAvailablePureSolution2AC1Hex(int maxResultsNum, List<SinglePhaseHeatExchangerInputs> DesignInputsList)
        {
            var solutionList = new List<SinglePhaseHeatExchangerResults>();
            bool exitflag = false;
            SinglePhaseHeatExchangerInputs input = new SinglePhaseHeatExchangerInputs();
            var rlist = new List<SinglePhaseHeatExchangerResults>();
            // indexheat is 1 when side 1 is hotter, otherwise 0. Limits written as indexheat * A +
            // (1 - indexheat) * B pick A or B without branching.
            int indexheat = 1;
            if (!this.Inputs.Side1isHotter)
            {
                indexheat = 0;
            }

            double ApproachOut01 = 0.0;
            var tmpstdpn = new Int32[2];
            var PNrange1 = new Int32[4];
            string productName01 = "";
            List<string> chTypelist = new List<string>();
            int PNmin = 6;
            int PNmax = 6;
            int pnDesignHex = 0;
            var PNrange = new Int32[2];

            int chNumDouble = 0, chN1b = 0, chN2b = 0;
            int chN4 = 0, chN1 = 0, chN2 = 0, chN4b = 0, chN1a = 0, chN2a = 0, Pdropaca = 0, chN3 = 0, chN3b = 0;
            double HExMargin02 = 0.0, PdropP1_loc = 0.0, PdropP2_loc = 0.0, HExMargin03 = 0.0, PdropP1AC = 0.0, PdropP2AC = 0.0;
            double HExMargin04 = 0.0, PdropP1ACHEX2 = 0.0, PdropP2ACHEX2 = 0.0;
            double HExMargin_loc = 0.0, PdropMaxP1 = 0.0, PdropMaxP2 = 0.0, PdropMaxAC02 = 0.0, PdropMaxP1AC = 0.0, PdropMaxP2AC = 0.0;
            double PAC02 = 0.0, PdropMaxP1ACHEX2 = 0.0, PdropMaxP2ACHEX2 = 0.0;
            double StdRevThickMaxOPress = -0.5;

            // These flags are declared once for the whole method. A check that is skipped keeps
            // its flag from the last pass that computed it, even across seeds.
            bool eQOK4 = true;
            bool eQOK1 = true;
            bool eQOK2 = true;
            bool eQOK4b = true;
            bool eQOK2b = true;
            bool eQOK3b = true;
            bool eQOK7b = true;
            bool eQOK5b = true;
            bool eQOK6b = true;
            int chInteger = 0;

            for (int i = 0; i < DesignInputsList.Count; i++)
            {
                input = DesignInputsList[i].ShallowCopy();
                pnDesignHex = input.PlateNumber;
                chTypelist = input.channelTypeList;
                // The product name is looked up for two passes, because the pack is rated as two
                // groups.
                productName01 = this.query_DEN.getProductName(input.PlateType, input.ChannelType, 2);
                input.isstandardCalc = (Inputs.HeatExchangerType.ToString() == "XBXG" && input.PlateType.Substring(0, 2) != "XG") || Inputs.isstandardCalc;
                PNrange = input.maxminPlateNumber;
                PNmax = PNrange[0];
                PNmin = PNrange[1];
                if (!input.isstandardCalc && input.PlateNumber < PNmin)
                {
                    input.PlateNumber = PNmin;
                }

                HExMargin_loc = Inputs.HeatExchangerMargin;
                PdropMaxP1 = Inputs.MaxPressureDrop1;
                PdropMaxP2 = Inputs.MaxPressureDrop2;
                if (input.isstandardCalc)
                {
                    // A zero first count means no standard assembly for this size, so the seed is
                    // skipped.
                    tmpstdpn = this.getPlateNumberDEN(productName01, input.PlateNumber);
                    if (tmpstdpn[0] == 0)
                    {
                        continue;
                    }

                    input.PlateNumber = tmpstdpn[0];
                    input.PlateNumber2 = tmpstdpn[1];
                }
                else
                {
                    // Non-standard designs start with the plates split evenly between the two AC
                    // units.
                    input.PlateNumber = input.PlateNumber / 2;
                    input.PlateNumber2 = input.PlateNumber;
                }

                SinglePhaseHeatExchangerInputs input02 = new SinglePhaseHeatExchangerInputs();
                input02 = input.ShallowCopy();
                // Thickness and material are resolved once per seed, before the loop.
                input = this.TMRatingCalcF2F.getHeatExchangerPropertiesPlateThicknessMaterial(
                    input.ShallowCopy(),
                    input.PlateType,
                    input.ChannelType,
                    input.PassNumber1,
                    input.PlateNumber,
                    input.PlateNumber2,
                    input.deConcept,
                    input.plateMaterial,
                    input.plateThickness,
                    input.gasketMaterial,
                    input.gasketAchment,
                    input.maxOpress,
                    input.conType,
                    input.conSize,
                    input.connL,
                    input.concernPrice,
                    input.wPrice);

                // AC unit 1 limits per side: side 1 takes the hot limit when it is hotter.
                // Example: side 1 hotter gives ACHEX1HMaxDP for side 1 and ACHEX1CMaxDP for side
                // 2.
                PdropMaxP1AC = indexheat * Inputs.ACHEX1HMaxDP + (1 - indexheat) * Inputs.ACHEX1CMaxDP;
                PdropMaxP2AC = indexheat * Inputs.ACHEX1CMaxDP + (1 - indexheat) * Inputs.ACHEX1HMaxDP;
                // PdropMaxAC02 and PAC02 hold the required margins of AC unit 1 and AC unit 2.
                PdropMaxAC02 = (double)Inputs.ACHEX1Margin;
                // Outlet temperature, restored before every rating pass.
                ApproachOut01 = input.OutletTemp1;
                PdropMaxP1ACHEX2 = indexheat * Inputs.ACHEX2HMaxDP + (1 - indexheat) * Inputs.ACHEX2CMaxDP;
                PdropMaxP2ACHEX2 = indexheat * Inputs.ACHEX2CMaxDP + (1 - indexheat) * Inputs.ACHEX2HMaxDP;
                PAC02 = (double)Inputs.ACHEX2Margin;

                bool deconceptSearched = false;
                int deconceptPlatNum = 0;
                List<string> deconceptNewPlates = new List<string>();
                int countDEconP = 0;
                while (true)
                {
                    input.OutletTemp1 = ApproachOut01;
                    // A combined count above the maximum ends this seed.
                    if (input.PlateNumber + input.PlateNumber2 > PNmax)
                    {
                        break;
                    }

                    // Plates are split into two groups, not block mixed. Group 1 is AC unit 1 and
                    // group 2 is AC unit 2.
                    PNrange1 = this.TMFuncGetPlateOrCh.getChnumTwoPassOrBlocked(input.PlateNumber, input.PlateNumber2, false, input.side1MoreChannel);
                    input.chP1S1 = PNrange1[0];
                    input.chP1S2 = PNrange1[1];
                    input.chP2S1 = PNrange1[2];
                    input.chP2S2 = PNrange1[3];
                    int[] tmpPN = new int[2];
                    tmpPN = this.TMFuncGetPlateOrCh.getPlatenumfromChnum(
                        input.PlateType,
                        input.chP1S1,
                        input.chP1S2,
                        input.chP2S1,
                        input.chP2S2,
                        input.PassNumber1,
                        false,
                        false);
                    input.PlateNumber = tmpPN[0];
                    input.PlateNumber2 = tmpPN[1];
                    rlist.Clear();
                    // The rating returns false on failure, which ends the seed.
                    bool check2 = this.TMRatingCalcF2F.RatingCalcFld2FldAC2HEX(input, false);
                    if (check2 == false)
                    {
                        break;
                    }

                    rlist.Add(this.TMRatingCalcF2F.OutputsList[0].ShallowCopy());
                    if (this.Inputs.portMaxVel != 0.0)
                    {
                        if (rlist[0].PortVelocity1 > this.Inputs.portMaxVel || rlist[0].PortVelocity2 > this.Inputs.portMaxVel)
                        {
                            break;
                        }
                    }

                    // chN1b is the AC unit 1 plate count, including the end plate. chN2b is the AC
                    // unit 2 plate count.
                    chNumDouble = rlist[0].chP1S1 + rlist[0].chP1S2 + rlist[0].chP2S1 + rlist[0].chP2S2 + 1;
                    chN1b = rlist[0].chP1S1 + rlist[0].chP1S2 + 1;
                    // Example: channels 10, 10, 9 and 9 give a total of 39, with 21 plates for
                    // unit 1 and 18 for unit 2.
                    chN2b = rlist[0].chP2S1 + rlist[0].chP2S2;
                    HExMargin02 = rlist[0].HeatExchangerMargin;
                    PdropP1_loc = rlist[0].PressureDropSide1;
                    PdropP2_loc = rlist[0].PressureDropSide2;
                    HExMargin03 = rlist[0].ACHEX1Margin;
                    HExMargin04 = rlist[0].ACHEX2Margin;
                    PdropP1AC = rlist[0].ACHEX1PressureDrop1;
                    PdropP2AC = rlist[0].ACHEX1PressureDrop2;
                    PdropP1ACHEX2 = rlist[0].ACHEX2PressureDrop1;
                    PdropP2ACHEX2 = rlist[0].ACHEX2PressureDrop2;

                    // With separated margins, the overall margin is not checked, so eQOK4 keeps
                    // its previous value, which starts as true.
                    if (!this.Inputs.ACseparatedMargin)
                    {
                        if (HExMargin02 - HExMargin_loc < 0)
                        {
                            // An overall margin shortfall scales the total, as in the single-unit
                            // search.
                            chN4 = (int)(chNumDouble / (1 + Math.Max((HExMargin02 - HExMargin_loc) * 0.01, StdRevThickMaxOPress)));
                            if (chN4 == chNumDouble)
                            {
                                chN4++;
                            }

                            eQOK4 = false;
                        }
                        else
                        {
                            chN4 = 0;
                            eQOK4 = true;
                        }
                    }

                    if (HExMargin03 - PdropMaxAC02 < 0)
                    {
                        // Example: unit 1 with 21 plates and a margin 2 points short gives 21 /
                        // 0.98 = 21.4, truncated to 21 and raised to 22.
                        chN4b = (int)(chN1b / (1 + Math.Max((HExMargin03 - PdropMaxAC02) * 0.01, StdRevThickMaxOPress)));
                        if (chN4b == chN1b)
                        {
                            chN4b++;
                        }

                        eQOK4b = false;
                    }
                    else
                    {
                        chN4b = 0;
                        eQOK4b = true;
                    }

                    if (HExMargin04 - PAC02 < 0)
                    {
                        // Pdropaca is the count for AC unit 2 derived from its margin.
                        Pdropaca = (int)(chN2b / (1 + Math.Max((HExMargin04 - PAC02) * 0.01, StdRevThickMaxOPress)));
                        if (Pdropaca == chN2b)
                        {
                            Pdropaca++;
                        }

                        eQOK7b = false;
                    }
                    else
                    {
                        Pdropaca = 0;
                        eQOK7b = true;
                    }

                    // With separated pressure drops, the overall pressure-drop checks are skipped,
                    // so eQOK1 and eQOK2 keep their previous values, which start as true.
                    if (!this.Inputs.ACseparatedDP)
                    {
                        if (PdropMaxP1 == 0.0 || PdropP1_loc < PdropMaxP1)
                        {
                            chN1 = 0;
                            eQOK1 = true;
                        }
                        else if (input.PlateNumber2 != 0 && input.PlateNumber != input.PlateNumber2)
                        {
                            // Unequal groups raise the total by one plate per pass.
                            chN1 = chNumDouble + 1;
                            eQOK1 = false;
                        }
                        else
                        {
                            chN1 = (int)(chNumDouble * Math.Sqrt(PdropP1_loc / PdropMaxP1));
                            if (chN1 == chNumDouble)
                            {
                                chN1 += 1;
                            }

                            eQOK1 = false;
                        }

                        if (PdropMaxP2 == 0.0 || PdropP2_loc < PdropMaxP2)
                        {
                            chN2 = 0;
                            eQOK2 = true;
                        }
                        else if (input.PlateNumber2 != 0 && input.PlateNumber != input.PlateNumber2)
                        {
                            chN2 = chNumDouble + 1;
                            eQOK2 = false;
                        }
                        else
                        {
                            chN2 = (int)(chNumDouble * Math.Sqrt(PdropP2_loc / PdropMaxP2));
                            if (chN2 == chNumDouble)
                            {
                                chN2 += 1;
                            }

                            eQOK2 = false;
                        }
                    }

                    if (PdropMaxP1AC == 0.0 || PdropP1AC < PdropMaxP1AC)
                    {
                        chN1a = 0;
                        eQOK2b = true;
                    }
                    else
                    {
                        // Unit 1 pressure drops scale unit 1's count. Example: 21 plates at 1.44
                        // times the limit give 25.
                        chN1a = (int)(chN1b * Math.Sqrt(PdropP1AC / PdropMaxP1AC));
                        if (chN1a == chN1b)
                        {
                            chN1a += 1;
                        }

                        eQOK2b = false;
                    }

                    if (PdropMaxP2AC == 0.0 || PdropP2AC < PdropMaxP2AC)
                    {
                        chN2a = 0;
                        eQOK3b = true;
                    }
                    else
                    {
                        chN2a = (int)(chN1b * Math.Sqrt(PdropP2AC / PdropMaxP2AC));
                        if (chN2a == chN1b)
                        {
                            chN2a += 1;
                        }

                        eQOK3b = false;
                    }

                    if (PdropMaxP1ACHEX2 == 0.0 || PdropP1ACHEX2 < PdropMaxP1ACHEX2)
                    {
                        chN3 = 0;
                        eQOK5b = true;
                    }
                    else
                    {
                        // Unit 2 pressure drops scale unit 2's count.
                        chN3 = (int)(chN2b * Math.Sqrt(PdropP1ACHEX2 / PdropMaxP1ACHEX2));
                        if (chN3 == chN2b)
                        {
                            chN3 += 1;
                        }

                        eQOK5b = false;
                    }

                    if (PdropMaxP2ACHEX2 == 0.0 || PdropP2ACHEX2 < PdropMaxP2ACHEX2)
                    {
                        chN3b = 0;
                        eQOK6b = true;
                    }
                    else
                    {
                        chN3b = (int)(chN2b * Math.Sqrt(PdropP2ACHEX2 / PdropMaxP2ACHEX2));
                        if (chN3b == chN2b)
                        {
                            chN3b += 1;
                        }

                        eQOK6b = false;
                    }

                    chInteger = chTypelist.IndexOf(input.ChannelType);
                    if (eQOK4 && eQOK1 && eQOK2 && eQOK4b && eQOK2b && eQOK3b && eQOK7b && eQOK5b && eQOK6b)
                    {
                        // The real-outlet result replaces the rating when it names a plate.
                        if (Inputs.isRealOutletCalc)
                        {
                            SinglePhaseHeatExchangerInputs tmpinput03 = new SinglePhaseHeatExchangerInputs();
                            tmpinput03 = input.ShallowCopy();
                            if (this.TMCalcRealOutlet.RealOutletCalc2AC(tmpinput03.ShallowCopy()) && this.TMCalcRealOutlet.OutputsList != null && this.TMCalcRealOutlet.OutputsList.Count > 0
                                && this.TMCalcRealOutlet.OutputsList[0].PlateType != string.Empty)
                            {
                                rlist = new List<SinglePhaseHeatExchangerResults>();
                                rlist.Add(this.TMCalcRealOutlet.OutputsList[0].ShallowCopy());
                            }
                        }

                        productName01 = this.query_DEN.getProductName(rlist[0].PlateType, rlist[0].ChannelType, rlist[0].Side1PassNumber);
                        // Every fitting design is stored here. This path has no
                        // DesidetoSaveSolution filter.
                        rlist = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(rlist, input02.ShallowCopy());
                        solutionList.AddRange(rlist);

                        // Concept variants are searched as in the single-unit path.
                        if (input.isstandardCalc && this.Inputs.HeatExchangerType.ToString() != "XBXG" && !this.Inputs.iseQCalc
                            && this.Inputs.deConcept != "Obsolete" && this.Inputs.deConcept != "Service" && !this.Inputs.isRealOutletCalc)
                        {
                            if (!deconceptSearched)
                            {
                                deconceptPlatNum = chNumDouble;
                                deconceptNewPlates = query_DEN.getOtherDeconceptSolutions(
                                                                        Inputs.appID, 
												                        Inputs.HeatExchangerType.ToString(),
												                        productName01,
												                        rlist[0].PlateNumber,
												                        rlist[0].PlateNumber2,
												                        Inputs.deConcept,
												                        rlist[0].DEConcept,
												                        rlist[0].plateMaterial,
												                        rlist[0].plateThickness,
												                        rlist[0].maxOpress,
												                        rlist[0].connSize,
												                        rlist[0].connL);
                            }

                            if (deconceptNewPlates.Count > countDEconP)
                            {
                                deconceptSearched = true;
                                string[] tmpParts = deconceptNewPlates[countDEconP].Split('-');
                                input.PlateNumber = Convert.ToInt32(tmpParts[1]);
                                input.PlateNumber2 = Convert.ToInt32(tmpParts[2]);
                                countDEconP++;
                                continue;
                            }
                            else
                            {
                                chNumDouble = deconceptPlatNum;
                            }
                        }

                        // A fixed or single channel type ends the seed, or ends the whole search
                        // once maxResultsNum is reached.
                        if (chTypelist.Count == 1 || chTypelist.Count == 0 || chTypelist.IndexOf(this.Inputs.ChannelType) >= 0)
                        {
                            if (solutionList.Count < maxResultsNum)
                            {
                                break;
                            }
                            else
                            {
                                exitflag = true;
                                break;
                            }
                        }
                        else if (chInteger < chTypelist.Count - 1)
                        {
                            deconceptSearched = false;
                            countDEconP = 0;
                            input.ChannelType = chTypelist[chInteger + 1];
                            productName01 = query_DEN.getProductName(input.PlateType, input.ChannelType, 2);
                            PNrange = this.query_DEN.getPlateNumberMaxMin(
                                Inputs.iseQCalc, 
                                input.isstandardCalc,
                                Inputs.appID, 
                                Inputs.HeatExchangerType.ToString(), 
                                productName01, 
                                Inputs.conSize, 
                                Inputs.conType, 
                                Inputs.deConcept, 
                                Inputs.maxOpress, 
                                Inputs.plateThickness, 
                                Inputs.plantName);
                            PNmax = PNrange[0];
                            PNmin = PNrange[1];
                            input.maxminPlateNumber = PNrange;
                            // Example: a total of 39 restarts at 13, or at the minimum when that
                            // is larger.
                            chNumDouble = Math.Max(PNmin, chNumDouble / 3);
                            if (input.isstandardCalc)
                            {
                                tmpstdpn = this.getPlateNumberDEN(productName01, chNumDouble);
                                if (tmpstdpn[0] == 0)
                                {
                                    break;
                                }

                                input.PlateNumber = tmpstdpn[0];
                                input.PlateNumber2 = tmpstdpn[1];
                            }
                            else
                            {
                                // Example: units of 21 and 18 with minimum 10 restart at 7 and 6,
                                // a total of 13.
                                input.PlateNumber = System.Math.Max(PNmin / 2, chN1b / 3);
                                input.PlateNumber2 = System.Math.Max(PNmin / 2, chN2b / 3);
                                chNumDouble = input.PlateNumber + input.PlateNumber2;
                            }

                            input = this.TMRatingCalcF2F.getHeatExchangerPropertiesPlateThicknessMaterial(
                                input.ShallowCopy(),
                                input.PlateType,
                                input.ChannelType,
                                input.PassNumber1,
                                input.PlateNumber,
                                input.PlateNumber2,
                                input02.deConcept,
                                input02.plateMaterial,
                                input02.plateThickness,
                                input02.gasketMaterial,
                                input02.gasketAchment,
                                input02.maxOpress,
                                input02.conType,
                                input02.conSize,
                                input02.connL,
                                input02.concernPrice,
                                input02.wPrice);
                        }

                        // The loop continues unless the last listed type has been done.
                        if (chTypelist.Count <= 1 || chInteger != chTypelist.Count - 1)
                        {
                            continue;
                        }
                        else if (solutionList.Count > maxResultsNum)
                        {
                            exitflag = true;
                        }

                        break;
                    }

                    int chNumber2shouldAC = chN2b;
                    int chNumshould = chN1b;
                    // Failing AC unit 2 checks resize only AC unit 2, and failing AC unit 1 checks
                    // resize only AC unit 1. If neither moved, the overall correction is used
                    // instead.
                    if (!eQOK7b || !eQOK5b || !eQOK6b)
                    {
                        // Unit 2 takes the largest of its current count and its corrections.
                        chN2b = System.Math.Max(chN2b, System.Math.Max(Pdropaca, System.Math.Max(chN3, chN3b)));
                    }

                    if (!eQOK4b || !eQOK2b || !eQOK3b)
                    {
                        chN1b = System.Math.Max(chN1b, System.Math.Max(chN4b, System.Math.Max(chN1a, chN2a)));
                    }

                    // Example: unit 1 raised from 21 to 25 with unit 2 unchanged at 18 makes the
                    // totals differ, so the new total is 43.
                    if (chNumshould + chNumber2shouldAC != chN1b + chN2b)
                    {
                        chNumDouble = chN1b + chN2b;
                    }
                    else
                    {
                        // Otherwise only overall checks failed, and their largest correction
                        // becomes the new total.
                        chNumDouble = System.Math.Max(chN4, System.Math.Max(chN1, chN2));
                    }

                    // Past the maximum, the next channel type is tried unless the type is fixed or
                    // last.
                    if (chNumDouble > PNmax)
                    {
                        if (chTypelist.IndexOf(this.Inputs.ChannelType) >= 0 || chInteger >= chTypelist.Count - 1)
                        {
                            break;
                        }

                        input.ChannelType = chTypelist[chInteger + 1];
                        // Unlike the single-unit search, the new channel type restarts from half
                        // of the seed count.
                        chNumDouble = Math.Max(PNmin, pnDesignHex / 2);
                        productName01 = this.query_DEN.getProductName(input.PlateType, input.ChannelType, input.PassNumber1);
                        PNrange = this.query_DEN.getPlateNumberMaxMin(
                                                Inputs.iseQCalc,
                                                input.isstandardCalc,
                                                Inputs.appID,
                                                Inputs.HeatExchangerType.ToString(),
                                                productName01,
                                                Inputs.conSize,
                                                Inputs.conType,
                                                Inputs.deConcept,
                                                Inputs.maxOpress,
                                                Inputs.plateThickness,
                                                Inputs.plantName);
                        PNmax = PNrange[0];
                        PNmin = PNrange[1];
                        input.maxminPlateNumber = PNrange;
                        if (input.isstandardCalc)
                        {
                            tmpstdpn = this.getPlateNumberDEN(productName01, chNumDouble);
                            if (tmpstdpn[0] == 0)
                            {
                                break;
                            }

                            input.PlateNumber = tmpstdpn[0];
                            input.PlateNumber2 = tmpstdpn[1];
                        }
                        else
                        {
                            if (chNumDouble < PNmin)
                            {
                                chNumDouble = PNmin;
                            }

                            chNumDouble = chNumDouble / 2 == 0 ? chNumDouble : chNumDouble + 1;
                            input.PlateNumber = chNumDouble / 2;
                            input.PlateNumber2 = chNumDouble / 2;
                        }

                        input = this.TMRatingCalcF2F.getHeatExchangerPropertiesPlateThicknessMaterial(
                            input.ShallowCopy(),
                            input.PlateType,
                            input.ChannelType,
                            input.PassNumber1,
                            input.PlateNumber,
                            input.PlateNumber2,
                            input02.deConcept,
                            input02.plateMaterial,
                            input02.plateThickness,
                            input02.gasketMaterial,
                            input02.gasketAchment,
                            input02.maxOpress,
                            input02.conType,
                            input02.conSize,
                            input02.connL,
                            input02.concernPrice,
                            input02.wPrice);
                    }
                    else if (input.isstandardCalc)
                    {
                        // Standard plates take the catalogue pair for the corrected total. Zero
                        // ends the seed.
                        tmpstdpn = this.getPlateNumberDEN(productName01, chNumDouble);
                        if (tmpstdpn[0] == 0)
                        {
                            break;
                        }

                        input.PlateNumber = tmpstdpn[0];
                        input.PlateNumber2 = tmpstdpn[1];
                    }
                    else
                    {
                        if (chNumDouble < PNmin)
                        {
                            chNumDouble = PNmin;
                        }

                        // When a unit was corrected, each unit takes its own count. Otherwise the
                        // total is split evenly.
                        if (chNumshould + chNumber2shouldAC != chN1b + chN2b)
                        {
                            input.PlateNumber = chN1b;
                            input.PlateNumber2 = chN2b;
                        }
                        else
                        {
                            chNumDouble = chNumDouble / 2 == 0 ? chNumDouble : chNumDouble + 1;
                            input.PlateNumber = chNumDouble / 2;
                            input.PlateNumber2 = chNumDouble / 2;
                        }
                    }
                }

                if (exitflag)
                {
                    break;
                }
            }

            return solutionList;
        }

        /// <summary>
        /// Two-unit design with both AC units in one hex. Hot and cold streams are mapped onto
        /// sides 1 and 2 according to Side1isHotter. For ACCalcNode 2 the intermediate temperature
        /// is then converged. When allowed, mixed and asymmetric alternatives follow.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> DesignNew2AC1Hex(int maxResultsNum)
        {
            var outputs = new List<SinglePhaseHeatExchangerResults>();
            var DesignInputsList = new List<SinglePhaseHeatExchangerInputs>();
            outputs.Clear();
            SinglePhaseHeatExchangerInputs tmpinput = new SinglePhaseHeatExchangerInputs();
            // The request is copied and its side data replaced by the two units' streams, so one
            // hex is designed for the whole duty.
            tmpinput = Inputs.ShallowCopy();
            int indexheat = 1;
            if (!Inputs.Side1isHotter)
            {
                indexheat = 0;
            }

            // The overall pressure-drop limit of each side is the sum of both AC units' limits for
            // that stream.
            tmpinput.MaxPressureDrop1 = (indexheat * (Inputs.ACHEX1HMaxDP + Inputs.ACHEX2HMaxDP) + (1 - indexheat) * (Inputs.ACHEX1CMaxDP + Inputs.ACHEX2CMaxDP));
            tmpinput.MaxPressureDrop2 = (indexheat * (Inputs.ACHEX1CMaxDP + Inputs.ACHEX2CMaxDP) + (1 - indexheat) * (Inputs.ACHEX1HMaxDP + Inputs.ACHEX2HMaxDP));
            // Example with side 1 hotter: side 1 enters at ACHEX1HTin and leaves at ACHEX2HTout.
            // Side 2 enters at ACHEX2CTin and leaves at ACHEX1CTout. The hot stream runs from unit
            // 1 to unit 2, and the cold stream from unit 2 to unit 1.
            tmpinput.InletTemp1 = (indexheat * Inputs.ACHEX1HTin + (1 - indexheat) * Inputs.ACHEX2CTin);
            tmpinput.InletTemp2 = (indexheat * Inputs.ACHEX2CTin + (1 - indexheat) * Inputs.ACHEX1HTin);
            tmpinput.OutletTemp1 = (indexheat * Inputs.ACHEX2HTout + (1 - indexheat) * Inputs.ACHEX1CTout);
            tmpinput.OutletTemp2 = (indexheat * Inputs.ACHEX1CTout + (1 - indexheat) * Inputs.ACHEX2HTout);
            tmpinput.Side1MassFlow = (indexheat * Inputs.ACHEX1HGin + (1 - indexheat) * Inputs.ACHEX2CGin);
            tmpinput.Side2MassFlow = (indexheat * Inputs.ACHEX2CGin + (1 - indexheat) * (Inputs.ACHEX1HGin));
            // The copy is designed at node 1 as one hex. Node 2 is handled by the loop below.
            tmpinput.ACCalcNode = 1;
            tmpinput.AC2hex = false;

            // mixedDesign true here removes LH from the channel lists.
            DesignInputsList = this.GetAvailableDesignHex(tmpinput.ShallowCopy(), true);
            if (DesignInputsList == null || DesignInputsList.Count < 1)
            {
                // No seed gives an empty result.
                return outputs;
            }

            // The solutions of the pure search are the starting points.
            outputs.AddRange(this.GetAvailablePureSolution2AC1Hex(maxResultsNum, DesignInputsList));
            // Node-2 convergence runs for each solution separately.
            if (Inputs.isRealOutletCalc == false && Inputs.ACCalcNode == 2)
            {
                for (int j = 0; j < outputs.Count; j++)
                {
                    SinglePhaseHeatExchangerResults MidAv1 = new SinglePhaseHeatExchangerResults();
                    SinglePhaseHeatExchangerResults MidAv2 = new SinglePhaseHeatExchangerResults();
                    SinglePhaseHeatExchangerResults MidAv3 = new SinglePhaseHeatExchangerResults();
                    SinglePhaseHeatExchangerResults MidAv4 = new SinglePhaseHeatExchangerResults();
                    SinglePhaseHeatExchangerResults MidAv5 = new SinglePhaseHeatExchangerResults();
                    SinglePhaseHeatExchangerResults MidAv6 = new SinglePhaseHeatExchangerResults();
                    // Bisection on the AC unit 2 cold outlet, between that outlet and the
                    // central-heating inlet. GetFullFlexibleRes picks the half to keep, and stops
                    // when it returns false. Iteration ends when the bracket is 0.2 wide or less.
                    double MidD1t = Inputs.ACHEX2CTout;
                    double MidU1t = Inputs.ACCentralHeatingTin;
                    double MidM1t = 0.5 * (MidD1t + MidU1t);
                    MidAv1 = outputs[j].ShallowCopy();
                    // The channel type is fixed to the solution's own, so every bracket point is
                    // designed with it.
                    tmpinput.ChannelType = outputs[j].ChannelType;
                    double MidM02 = MidM1t;
                    double MidU2t = MidU1t;
                    double MidD2t = MidD1t;
                    TMRatingCalcF2F.middleCalc = false;

                    // The upper end of the bracket is designed first, at the central-heating
                    // inlet.
                    tmpinput.ACHEX2CTout = MidU1t;
                    tmpinput = this.TMRatingCalcF2F.UpdateMiddleTemp(tmpinput);
                    DesignInputsList = this.GetAvailableDesignHex(tmpinput.ShallowCopy(), true);
                    if (DesignInputsList == null || DesignInputsList.Count < 1)
                    {
                        // A point with no seed ends the method, returning outputs as converged so
                        // far.
                        return outputs;
                    }

                    // No solution at a bracket point stands in as an empty result.
                    MidAv2 = (this.GetAvailablePureSolution2AC1Hex(maxResultsNum, DesignInputsList).FirstOrDefault() ?? new SinglePhaseHeatExchangerResults()).ShallowCopy();
                    // The helper's result replaces the solution, so the original channel list is
                    // put back on it.
                    var oriChannellist = outputs[j].channelTypeList;
                    bool flag001 = true;
                    do
                    {
                        // convergence calculation
                        MidM1t = 0.5 * (MidD1t + MidU1t);
                        tmpinput.ACHEX2CTout = MidM1t;
                        tmpinput = this.TMRatingCalcF2F.UpdateMiddleTemp(tmpinput);
                        DesignInputsList = this.GetAvailableDesignHex(tmpinput.ShallowCopy(), true);
                        if (DesignInputsList == null || DesignInputsList.Count < 1)
                        {
                            return outputs;
                        }

                        MidAv3 = (this.GetAvailablePureSolution2AC1Hex(maxResultsNum, DesignInputsList).FirstOrDefault() ?? new SinglePhaseHeatExchangerResults()).ShallowCopy();
                        // The helper is given the three current bracket points and their results,
                        // plus the earlier set it keeps as the 0 fields, before the call.
                        this.TMRatingCalcF2F.fullResultsDown = MidAv1.ShallowCopy();
                        this.TMRatingCalcF2F.fullResultsUp = MidAv2.ShallowCopy();
                        this.TMRatingCalcF2F.fullResultsMiddle = MidAv3.ShallowCopy();
                        this.TMRatingCalcF2F.fullResultsDown0 = MidAv5.ShallowCopy();
                        this.TMRatingCalcF2F.fullResultsUp0 = MidAv4.ShallowCopy();
                        this.TMRatingCalcF2F.fullResultsMiddle0 = MidAv6.ShallowCopy();
                        this.TMRatingCalcF2F.hex2CToutDown = MidD1t;
                        this.TMRatingCalcF2F.hex2CToutUp = MidU1t;
                        this.TMRatingCalcF2F.hex2CToutMiddle = MidM1t;
                        this.TMRatingCalcF2F.hex2CToutDown0 = MidD2t;
                        this.TMRatingCalcF2F.hex2CToutUp0 = MidU2t;
                        this.TMRatingCalcF2F.hex2CToutMiddle0 = MidM02;
                        // true selects the single-hex mode of GetFullFlexibleRes.
                        flag001 = this.TMRatingCalcF2F.GetFullFlexibleRes(true);
                        outputs[j] = this.TMRatingCalcF2F.OutputsList[0].ShallowCopy();
                        outputs[j].channelTypeList = oriChannellist;
                        if (!flag001)
                        {
                            break;
                        }
                        else
                        {
                            // The narrowed bracket and its results are read back for the next
                            // round.
                            MidD1t = this.TMRatingCalcF2F.hex2CToutDown;
                            MidU1t = this.TMRatingCalcF2F.hex2CToutUp;
                            MidM1t = this.TMRatingCalcF2F.hex2CToutMiddle;
                            MidD2t = this.TMRatingCalcF2F.hex2CToutDown0;
                            MidU2t = this.TMRatingCalcF2F.hex2CToutUp0;
                            MidM02 = this.TMRatingCalcF2F.hex2CToutMiddle0;
                            MidAv1 = this.TMRatingCalcF2F.fullResultsDown.ShallowCopy();
                            MidAv2 = this.TMRatingCalcF2F.fullResultsUp.ShallowCopy();
                            MidAv3 = this.TMRatingCalcF2F.fullResultsMiddle.ShallowCopy();
                            MidAv5 = this.TMRatingCalcF2F.fullResultsDown0.ShallowCopy();
                            MidAv4 = this.TMRatingCalcF2F.fullResultsUp0.ShallowCopy();
                            MidAv6 = this.TMRatingCalcF2F.fullResultsMiddle0.ShallowCopy();
                        }
                    }
                    while (Math.Abs(MidU1t - MidD1t) > 0.2);
                }
            }

            //------CALCULATION OF Mixed phes-------|
            if (outputs.Count > 0 && outputs[0].PlateType != string.Empty && !Inputs.isstandardCalc && this.Inputs.allowedmixedChannel
                && this.Inputs.ChannelType == "Auto" && !this.Inputs.iseQCalc)
            {
                outputs = this.GetAvailableMixedSolutions1Hex(outputs);
                string asymPlateType = string.Empty;
                List<string> asymChTypeList = new List<string>();
                List<string> asymChannelCombos = new List<string>();
                List<SinglePhaseHeatExchangerResults> asymResults = new List<SinglePhaseHeatExchangerResults>();
                List<SinglePhaseHeatExchangerResults> bestPureResults = new List<SinglePhaseHeatExchangerResults>();
                // The best pure result per plate and pass is the reference for the asymmetric
                // trials.
                bestPureResults = this.GetBestPureSolutionperPlate(outputs);
                double pureArea = 0.0;
                double purePdrop2 = 0.0;
                double asymArea = 0.0;
                double asymPdrop2 = 0.0;
                // For each plate with two or more channel types, every ordered pair of types is
                // tried as an asymmetric two-group design. Each one that beats the best pure
                // result, and any mixed result for the same plate, is added and removes that mixed
                // result.
                for (int k = 0; k < bestPureResults.Count; k++)
                {
                    asymPlateType = bestPureResults[k].PlateType;
                    asymChTypeList = bestPureResults[k].channelTypeList;
                    if (asymChTypeList.Count >= 2)
                    {
                        double mixedArea = 0.0;
                        double mixedPdrop2 = 0.0;
                        bool hasMixed = false;
                        // The first mixed result for the plate, if any, is the second reference.
                        foreach (SinglePhaseHeatExchangerResults result in outputs)
                        {
                            if (result.PlateType == asymPlateType && result.resultIsMixed)
                            {
                                hasMixed = true;
                                mixedArea = result.HeatExchangerArea;
                                mixedPdrop2 = result.PressureDropSide2;
                                break;
                            }
                        }

                        asymChannelCombos.Clear();
                        if (asymChTypeList.Count == 2)
                        {
                            // Example: types H and L give HL and LH.
                            asymChannelCombos.Add(asymChTypeList[0] + asymChTypeList[1]);
                            asymChannelCombos.Add(asymChTypeList[1] + asymChTypeList[0]);
                        }
                        else if (asymChTypeList.Count == 3)
                        {
                            // The order puts pairs containing the pure design's own channel type
                            // first.
                            if (bestPureResults[k].ChannelType == "L")
                            {
                                asymChannelCombos.Add("LH");
                                asymChannelCombos.Add("HL");
                                asymChannelCombos.Add("LM");
                                asymChannelCombos.Add("ML");
                                asymChannelCombos.Add("HM");
                                asymChannelCombos.Add("MH");
                            }
                            else if (bestPureResults[k].ChannelType == "M")
                            {
                                asymChannelCombos.Add("MH");
                                asymChannelCombos.Add("HM");
                                asymChannelCombos.Add("LM");
                                asymChannelCombos.Add("ML");
                                asymChannelCombos.Add("LH");
                                asymChannelCombos.Add("HL");
                            }
                            else
                            {
                                asymChannelCombos.Add("LH");
                                asymChannelCombos.Add("HL");
                                asymChannelCombos.Add("HM");
                                asymChannelCombos.Add("MH");
                                asymChannelCombos.Add("LM");
                                asymChannelCombos.Add("ML");
                            }
                        }

                        for (int m = 0; m < asymChannelCombos.Count; m++)
                        {
                            // Each combination starts from a fresh copy of the request.
                            tmpinput = Inputs.ShallowCopy();
                            tmpinput.PlateType = asymPlateType;
                            tmpinput.ChannelType = asymChannelCombos[m];
                            tmpinput.DENGroupingModeNum = DENGroupingMode.AsymetricalMode;
                            tmpinput.resultIsBlockMixed = false;
                            tmpinput.resultIsMixed = true;
                            // mixedDesign is true here. In asymmetric mode, DesignNew2AC2Hex
                            // merges the two units into one result.
                            asymResults = this.DesignNew2AC2Hex(maxResultsNum, tmpinput.ShallowCopy(), true);
                            if (asymResults != null && asymResults.Count > 0)
                            {
                                asymArea = asymResults[0].HeatExchangerArea;
                                asymPdrop2 = asymResults[0].PressureDropSide2;
                                for (int n = 0; n < bestPureResults.Count; n++)
                                {
                                    if (bestPureResults[n].PlateType == asymPlateType)
                                    {
                                        pureArea = bestPureResults[n].HeatExchangerArea;
                                        purePdrop2 = bestPureResults[n].PressureDropSide2;
                                        if (this.TMRatingCalcF2F.checkSavingResults(pureArea, purePdrop2, asymArea, asymPdrop2))
                                        {
                                            if (!hasMixed || this.TMRatingCalcF2F.checkSavingResults(mixedArea, mixedPdrop2, asymArea, asymPdrop2))
                                            {
                                                if (hasMixed)
                                                {
                                                    // A mixed entry is found by two different letters in
                                                    // its type. The loop breaks right after Remove, so
                                                    // the list is not enumerated again after the change.
                                                    foreach (SinglePhaseHeatExchangerResults result in outputs)
                                                    {
                                                        if (result.PlateType == asymPlateType
                                                            && ((result.ChannelType.Contains("H") && (result.ChannelType.Contains("L") || result.ChannelType.Contains("M")))
                                                                || (result.ChannelType.Contains("L") && result.ChannelType.Contains("M"))))
                                                        {
                                                            outputs.Remove(result);
                                                            break;
                                                        }
                                                    }
                                                }

                                                // The result is marked as a one-hex result.
                                                asymResults[0].AC2Hex = false;
                                                asymResults[0].channelTypeList = asymChTypeList;
                                                outputs.Add(asymResults[0].ShallowCopy());
                                            }
                                        }

                                        // Only the first pure result of the plate is used as the
                                        // reference.
                                        asymResults.Clear();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return outputs;
        }

        /// <summary>
        /// Derives the mixed plate split from whichever AC unit has the larger heat load, and
        /// copies it into input1 and the plate settings of inputorg. Returns false when no mixed
        /// design exists.
        /// </summary>
        private bool SetMixedDesignPlates(SinglePhaseHeatExchangerInputs inputorg, SinglePhaseHeatExchangerInputs input1, SinglePhaseHeatExchangerInputs input2)
        {
            SinglePhaseHeatExchangerInputs mixedHex = new SinglePhaseHeatExchangerInputs();
            // Example: heat loads 50 and 80 take the split from input1, AC unit 1. Loads 80 and 50
            // take it from input2. Equal loads use input1.
            if (inputorg.ACHEX1HeatLoad <= inputorg.ACHEX2HeatLoad)
            {
                mixedHex = this.GetAvailableMixedDesignHex(input1.ShallowCopy(), false);
            }
            else
            {
                mixedHex = this.GetAvailableMixedDesignHex(input2.ShallowCopy(), false);
            }

            if (mixedHex == null || mixedHex.PlateType == string.Empty)
            {
                return false;
            }

            // Only input1 receives the plate counts. Design2AC1HexMixedCalc copies them to input2
            // when it derives the channels.
            input1.PlateNumber = mixedHex.PlateNumber;
            input1.PlateNumber2 = mixedHex.PlateNumber2;
            input1.isHmoreL = mixedHex.isHmoreL;
            input1.plateThickness = mixedHex.plateThickness;
            input1.plateThicknessList = mixedHex.plateThicknessList;
            input1.plateMaterial = mixedHex.plateMaterial;
            input1.plateMaterialList = mixedHex.plateMaterialList;
            input1.maxminPlateNumber = mixedHex.maxminPlateNumber;
            // inputorg keeps the thickness and material, so later separated inputs built from it
            // use them.
            inputorg.plateThickness = mixedHex.plateThickness;
            inputorg.plateThicknessList = mixedHex.plateThicknessList;
            inputorg.plateMaterial = mixedHex.plateMaterial;
            inputorg.plateMaterialList = mixedHex.plateMaterialList;
            return true;
        }

        /// <summary>
        /// Rates a mixed two-unit single hex. With calcPN the plate split is derived first. For
        /// ACCalcNode 2 the intermediate temperature is bisected as in DesignNew2AC1Hex. Failed
        /// rounds are caught and stand in as empty results.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> DesignNew2AC1HexMixed(SinglePhaseHeatExchangerInputs inputorg, bool calcPN)
        {
            var outputs = new List<SinglePhaseHeatExchangerResults>();
            // Separated inputs for unit 1 and unit 2, built for one hex (true).
            SinglePhaseHeatExchangerInputs input1 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputorg, true, 1);
            SinglePhaseHeatExchangerInputs input2 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputorg, true, 2);
            // With calcPN the split is derived here. Without it, the separated inputs are rated as
            // built.
            if (calcPN && !this.SetMixedDesignPlates(inputorg, input1, input2))
            {
                return outputs;
            }

            // This is the node-1 result, or the lower bracket point for node 2.
            outputs = this.Design2AC1HexMixedCalc(inputorg, input1, input2);
            if (inputorg.ACCalcNode == 2 && !inputorg.isRealOutletCalc)
            {
                SinglePhaseHeatExchangerResults MidAv1 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv2 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv3 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv4 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv5 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv6 = new SinglePhaseHeatExchangerResults();
                // The bracket is taken from this.Inputs, not from inputorg.
                double MidD1t = Inputs.ACHEX2CTout;
                double MidU1t = Inputs.ACCentralHeatingTin;
                double MidM1t = 0.5 * (MidD1t + MidU1t);
                double MidM02 = MidM1t;
                double MidU2t = MidU1t;
                double MidD2t = MidD1t;
                this.TMRatingCalcF2F.middleCalc = false;
                // An empty outputs list makes index 0 fail, and the catch puts an empty result in
                // its place.
                try
                {
                    MidAv1 = outputs[0].ShallowCopy();
                }
                catch
                {
                    MidAv1 = new SinglePhaseHeatExchangerResults();
                }

                bool flag001 = true;
                // Later changes to the intermediate temperature go to a copy, leaving the caller's
                // input as it is after the plate split.
                inputorg = inputorg.ShallowCopy();
                inputorg.ACHEX2CTout = MidU1t;
                inputorg = this.TMRatingCalcF2F.UpdateMiddleTemp(inputorg.ShallowCopy());
                input1 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputorg.ShallowCopy(), true, 1);
                input2 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputorg.ShallowCopy(), true, 2);
                // With calcPN, the split is derived again at every bracket point.
                if (calcPN && !this.SetMixedDesignPlates(inputorg, input1, input2))
                {
                    return outputs;
                }

                try
                {
                    MidAv2 = this.Design2AC1HexMixedCalc(inputorg.ShallowCopy(), input1.ShallowCopy(), input2.ShallowCopy())[0].ShallowCopy();
                }
                catch
                {
                    MidAv2 = new SinglePhaseHeatExchangerResults();
                }

                do
                {
                    MidM1t = 0.5 * (MidD1t + MidU1t);
                    inputorg.ACHEX2CTout = MidM1t;
                    inputorg = this.TMRatingCalcF2F.UpdateMiddleTemp(inputorg.ShallowCopy());
                    input1 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputorg.ShallowCopy(), true, 1);
                    input2 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputorg.ShallowCopy(), true, 2);
                    if (calcPN && !this.SetMixedDesignPlates(inputorg, input1, input2))
                    {
                        return outputs;
                    }

                    try
                    {
                        MidAv3 = this.Design2AC1HexMixedCalc(inputorg.ShallowCopy(), input1.ShallowCopy(), input2.ShallowCopy())[0].ShallowCopy();
                    }
                    catch
                    {
                        MidAv3 = new SinglePhaseHeatExchangerResults();
                    }

                    // All three bracket points empty means no temperature gives a design, so
                    // bisection stops.
                    if (MidAv1.PlateType == string.Empty && MidAv3.PlateType == string.Empty && MidAv2.PlateType == string.Empty)
                    {
                        break;
                    }

                    this.TMRatingCalcF2F.fullResultsDown = MidAv1.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp = MidAv2.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle = MidAv3.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsDown0 = MidAv5.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp0 = MidAv4.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle0 = MidAv6.ShallowCopy();
                    this.TMRatingCalcF2F.hex2CToutDown = MidD1t;
                    this.TMRatingCalcF2F.hex2CToutUp = MidU1t;
                    this.TMRatingCalcF2F.hex2CToutMiddle = MidM1t;
                    this.TMRatingCalcF2F.hex2CToutDown0 = MidD2t;
                    this.TMRatingCalcF2F.hex2CToutUp0 = MidU2t;
                    this.TMRatingCalcF2F.hex2CToutMiddle0 = MidM02;
                    // Single-hex mode. The chosen result replaces outputs even when the loop then
                    // stops.
                    flag001 = this.TMRatingCalcF2F.GetFullFlexibleRes(true);
                    outputs.Clear();
                    outputs.Add(this.TMRatingCalcF2F.OutputsList[0].ShallowCopy());
                    if (!flag001)
                    {
                        break;
                    }

                    MidD1t = this.TMRatingCalcF2F.hex2CToutDown;
                    MidU1t = this.TMRatingCalcF2F.hex2CToutUp;
                    MidM1t = this.TMRatingCalcF2F.hex2CToutMiddle;
                    MidD2t = this.TMRatingCalcF2F.hex2CToutDown0;
                    MidU2t = this.TMRatingCalcF2F.hex2CToutUp0;
                    MidM02 = this.TMRatingCalcF2F.hex2CToutMiddle0;
                    MidAv1 = this.TMRatingCalcF2F.fullResultsDown.ShallowCopy();
                    MidAv2 = this.TMRatingCalcF2F.fullResultsUp.ShallowCopy();
                    MidAv3 = this.TMRatingCalcF2F.fullResultsMiddle.ShallowCopy();
                    MidAv5 = this.TMRatingCalcF2F.fullResultsDown0.ShallowCopy();
                    MidAv4 = this.TMRatingCalcF2F.fullResultsUp0.ShallowCopy();
                    MidAv6 = this.TMRatingCalcF2F.fullResultsMiddle0.ShallowCopy();
                }
                while (Math.Abs(MidU1t - MidD1t) > 0.2);
            }

            return outputs;
        }

        /// <summary>
        /// Rates both AC units on the same mixed plate pack and merges the results. Group plate
        /// counts are adjusted with the CalcMixChannel rules until all margins and pressure drops
        /// hold, or the groups fall below 2.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> Design2AC1HexMixedCalc(SinglePhaseHeatExchangerInputs inputorg, SinglePhaseHeatExchangerInputs input1, SinglePhaseHeatExchangerInputs input2)
        {
            var outputs = new List<SinglePhaseHeatExchangerResults>();
            var rlist1 = new List<SinglePhaseHeatExchangerResults>();
            var rlist2 = new List<SinglePhaseHeatExchangerResults>();
            var mergedResults = new List<SinglePhaseHeatExchangerResults>();
            int minPlateNum = 2;
            int indexheat = 1;
            if (!inputorg.Side1isHotter)
            {
                indexheat = 0;
            }

            // Catalogue range [maximum, minimum], taken from unit 1's input.
            int[] pnRange = input1.maxminPlateNumber;
            int plateNum1 = 0;
            int plateNum2 = 0;
            int[] chNums = new int[4];
            double HExMargin_loc = 0.0;
            double PdropP1_loc = 0.0;
            double PdropP2_loc = 0.0;
            double HExMargin1 = 0.0;
            double PdropP1AC = 0.0;
            double PdropP2AC = 0.0;
            double HExMargin2 = 0.0;
            double PdropP1ACHEX2 = 0.0;
            double PdropP2ACHEX2 = 0.0;
            double ApprMargin_loc = inputorg.HeatExchangerMargin;
            double PdropMaxP1 = inputorg.MaxPressureDrop1;
            double PdropMaxP2 = inputorg.MaxPressureDrop2;
            double PdropMaxP1AC = indexheat * inputorg.ACHEX1HMaxDP + (1 - indexheat) * inputorg.ACHEX1CMaxDP;
            double PdropMaxP2AC = indexheat * inputorg.ACHEX1CMaxDP + (1 - indexheat) * inputorg.ACHEX1HMaxDP;
            double ApprMargin1 = inputorg.ACHEX1Margin;
            double PdropMaxP1ACHEX2 = indexheat * inputorg.ACHEX2HMaxDP + (1 - indexheat) * inputorg.ACHEX2CMaxDP;
            double PdropMaxP2ACHEX2 = indexheat * inputorg.ACHEX2CMaxDP + (1 - indexheat) * inputorg.ACHEX2HMaxDP;
            double ApprMargin2 = inputorg.ACHEX2Margin;
            // The check flags start true. The overall margin and overall pressure drops stay true
            // when the separated options switch those checks off.
            bool marginOk = true;
            bool dp1Ok = true;
            bool dp2Ok = true;
            bool margin1Ok = true;
            bool dp1AC1Ok = true;
            bool dp2AC1Ok = true;
            bool margin2Ok = true;
            bool dp1AC2Ok = true;
            bool dp2AC2Ok = true;
            // loopMode is set from the count rules' third value once a failing pass has been
            // corrected.
            bool loopMode = false;
            bool isHmoreL = input1.isHmoreL;
            int[] mixPN = new int[3];
            // A local helper used only for its count rules, so TMCalcMixChannel's state is not
            // touched.
            CalcMixChannel mixCalc = new CalcMixChannel();
            // With separated margins, zero is passed to the merge as the overall margin.
            double mergeMargin = inputorg.ACseparatedMargin ? 0.0 : inputorg.HeatExchangerMargin;
            do
            {
                // Each group is rounded up to an even plate count before channel counts are
                // derived. Example: 7 becomes 8.
                plateNum1 = input1.PlateNumber % 2 == 0 ? input1.PlateNumber : input1.PlateNumber + 1;
                plateNum2 = input1.PlateNumber2 % 2 == 0 ? input1.PlateNumber2 : input1.PlateNumber2 + 1;
                // Both groups are laid out for one pass.
                chNums = this.TMFuncGetPlateOrCh.getChnumMixed(inputorg.PlateType, plateNum1, plateNum2, 1, inputorg.side1MoreChannel);
                input1.chP1S1 = chNums[0];
                input1.chP1S2 = chNums[1];
                input1.chP2S1 = chNums[2];
                input1.chP2S2 = chNums[3];
                // Both units share the same channels, because they are one pack.
                input2.chP1S1 = chNums[0];
                input2.chP1S2 = chNums[1];
                input2.chP2S1 = chNums[2];
                input2.chP2S2 = chNums[3];
                int[] newPN = new int[2];
                // Plate counts are rebuilt for two groups with mixing on.
                newPN = this.TMFuncGetPlateOrCh.getPlatenumfromChnum(input1.PlateType, input1.chP1S1, input1.chP1S2, input1.chP2S1, input1.chP2S2, 2, true, false);
                // Leaving the catalogue range ends the search, and the last passing result stays
                // in outputs.
                if (newPN[0] + newPN[1] < pnRange[1] || newPN[0] + newPN[1] > pnRange[0])
                {
                    break;
                }

                input1.PlateNumber = newPN[0];
                input1.PlateNumber2 = newPN[1];
                input2.PlateNumber = newPN[0];
                input2.PlateNumber2 = newPN[1];
                rlist1.Clear();
                // Each unit is rated separately and its result copied at once, because the next
                // rating replaces the helper's list.
                if (!this.TMRatingCalcF2F.RatingCalcFld2Fld(input1.ShallowCopy()))
                {
                    break;
                }

                rlist1.Add(this.TMRatingCalcF2F.OutputsList[0].ShallowCopy());
                rlist2.Clear();
                if (!this.TMRatingCalcF2F.RatingCalcFld2Fld(input2.ShallowCopy()))
                {
                    break;
                }

                rlist2.Add(this.TMRatingCalcF2F.OutputsList[0].ShallowCopy());
                mergedResults.Clear();
                // The two ratings are merged into one result with overall and per-unit values.
                mergedResults = this.TMRatingCalcF2F.Merge2ACResults(rlist1[0], rlist2[0], true, false, mergeMargin, false);
                if (this.Inputs.portMaxVel != 0.0)
                {
                    if (mergedResults[0].PortVelocity1 > this.Inputs.portMaxVel || mergedResults[0].PortVelocity2 > this.Inputs.portMaxVel)
                    {
                        break;
                    }
                }

                HExMargin_loc = mergedResults[0].HeatExchangerMargin;
                PdropP1_loc = mergedResults[0].PressureDropSide1;
                PdropP2_loc = mergedResults[0].PressureDropSide2;
                HExMargin1 = mergedResults[0].ACHEX1Margin;
                HExMargin2 = mergedResults[0].ACHEX2Margin;
                PdropP1AC = mergedResults[0].ACHEX1PressureDrop1;
                PdropP2AC = mergedResults[0].ACHEX1PressureDrop2;
                PdropP1ACHEX2 = mergedResults[0].ACHEX2PressureDrop1;
                PdropP2ACHEX2 = mergedResults[0].ACHEX2PressureDrop2;
                if (!inputorg.ACseparatedMargin)
                {
                    marginOk = HExMargin_loc - ApprMargin_loc >= 0;
                }

                margin1Ok = HExMargin1 - ApprMargin1 >= 0;
                margin2Ok = HExMargin2 - ApprMargin2 >= 0;
                if (!inputorg.ACseparatedDP)
                {
                    dp1Ok = PdropMaxP1 == 0.0 || PdropP1_loc < PdropMaxP1;
                    dp2Ok = PdropMaxP2 == 0.0 || PdropP2_loc < PdropMaxP2;
                }

                dp1AC1Ok = PdropMaxP1AC == 0.0 || PdropP1AC < PdropMaxP1AC;
                dp2AC1Ok = PdropMaxP2AC == 0.0 || PdropP2AC < PdropMaxP2AC;
                dp1AC2Ok = PdropMaxP1ACHEX2 == 0.0 || PdropP1ACHEX2 < PdropMaxP1ACHEX2;
                dp2AC2Ok = PdropMaxP2ACHEX2 == 0.0 || PdropP2ACHEX2 < PdropMaxP2ACHEX2;
                // A passing design is stored, and the groups are then shrunk to look for a smaller
                // one. The loop ends once a smaller design fails or the rules say stop.
                if (marginOk && dp1Ok && dp2Ok && margin1Ok && dp1AC1Ok && dp2AC1Ok && margin2Ok && dp1AC2Ok && dp2AC2Ok)
                {
                    // A passing design replaces the stored one, so the loop keeps the latest
                    // passing design.
                    outputs.Clear();
                    outputs.Add(mergedResults[0]);
                    if (!loopMode)
                    {
                        // mixPN holds the next two group counts and, at index 2, a flag.
                        mixPN = mixCalc.MixedCalcOkUnLoopCalc(false, isHmoreL, inputorg.ChannelType, mergedResults[0].PlateNumber, mergedResults[0].PlateNumber2, 2, mergedResults[0].PlateType);
                        isHmoreL = mixPN[2] == 1;
                    }
                    else
                    {
                        if (isHmoreL)
                        {
                            // Loop mode with H more than L stops after a passing design.
                            break;
                        }

                        mixPN = mixCalc.MixedCalcOkLoopCalc(false, inputorg.ChannelType, mergedResults[0].PlateNumber, mergedResults[0].PlateNumber2, 2, mergedResults[0].PlateType);
                    }

                    // The returned counts are halved here and doubled again by the even-rounding
                    // at the top of the loop.
                    input1.PlateNumber = mixPN[0] / 2;
                    input1.PlateNumber2 = mixPN[1] / 2;
                }
                else
                {
                    if (isHmoreL)
                    {
                        // Here any pressure-drop failure, or loop mode, stops the search. Only
                        // margin failures get a correction.
                        if (loopMode || !dp1Ok || !dp1AC1Ok || !dp1AC2Ok || !dp2Ok || !dp2AC1Ok || !dp2AC2Ok)
                        {
                            break;
                        }

                        mixPN = mixCalc.MixedCalcUnOkisHmoreL(
                                            false,
                                            inputorg.ChannelType,
                                            mergedResults[0].PlateNumber,
                                            mergedResults[0].PlateNumber2,
                                            2,
                                            dp1Ok && dp1AC1Ok && dp1AC2Ok,
                                            dp2Ok && dp2AC1Ok && dp2AC2Ok,
                                            marginOk && margin1Ok && margin2Ok,
                                            mergedResults[0].PlateType);
                    }
                    else
                    {
                        mixPN = mixCalc.MixedCalcUnOkUnisHmoreL(
                                            false,
                                            loopMode,
                                            inputorg.ChannelType,
                                            mergedResults[0].PlateNumber,
                                            mergedResults[0].PlateNumber2,
                                            2,
                                            dp1Ok && dp1AC1Ok && dp1AC2Ok,
                                            dp2Ok && dp2AC1Ok && dp2AC2Ok,
                                            marginOk && margin1Ok && margin2Ok,
                                            mergedResults[0].PlateType);
                        // Margin holds but AC unit 2 pressure drop fails. The CalcMixChannel
                        // correction is not followed, and the search stops.
                        if (margin2Ok && (!dp1AC2Ok || !dp2AC2Ok))
                        {
                            break;
                        }
                    }

                    input1.PlateNumber = mixPN[0] / 2;
                    input1.PlateNumber2 = mixPN[1] / 2;
                    loopMode = mixPN[2] == 1;
                }
            }
            while (input1.PlateNumber >= minPlateNum && input1.PlateNumber2 >= minPlateNum);

            // Real-outlet re-rating of the final design.
            if (outputs.Count > 0 && outputs[0].PlateType != string.Empty && this.Inputs.isRealOutletCalc)
            {
                SinglePhaseHeatExchangerInputs tmpinput = new SinglePhaseHeatExchangerInputs();
                tmpinput = inputorg.ShallowCopy();
                tmpinput.PlateNumber = outputs[0].PlateNumber;
                tmpinput.PlateNumber2 = outputs[0].PlateNumber2;
                tmpinput.chP1S1 = outputs[0].chP1S1;
                tmpinput.chP1S2 = outputs[0].chP1S2;
                tmpinput.chP2S1 = outputs[0].chP2S1;
                tmpinput.chP2S2 = outputs[0].chP2S2;
                tmpinput.maxminPlateNumber = outputs[0].maxminPlateNumber;
                if (this.TMCalcRealOutlet.RealOutletCalc2AC(tmpinput.ShallowCopy()) && this.TMCalcRealOutlet.OutputsList != null
                    && this.TMCalcRealOutlet.OutputsList.Count > 0 && this.TMCalcRealOutlet.OutputsList[0].PlateType != string.Empty)
                {
                    outputs.Clear();
                    outputs = this.TMCalcRealOutlet.OutputsList;
                }
            }

            return outputs;
        }

        /// <summary>
        /// Designs the two AC units as separate hexes, each through the single-unit search or the
        /// mixed one. Results are tagged with AC2HexNo 1 or 2. In asymmetric mode the pair is
        /// merged into one result, and results with a NaN total cost are dropped.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> DesignNew2AC2Hex(int maxResultsNum, SinglePhaseHeatExchangerInputs input0, bool mixedDesign)
        {
            var outputs = new List<SinglePhaseHeatExchangerResults>();
            var results1 = new List<SinglePhaseHeatExchangerResults>();
            var results2 = new List<SinglePhaseHeatExchangerResults>();
            SinglePhaseHeatExchangerInputs input1 = new SinglePhaseHeatExchangerInputs();
            SinglePhaseHeatExchangerInputs input2 = new SinglePhaseHeatExchangerInputs();
            // Grouping by channel type is only used when neither real-outlet nor node-2
            // convergence will re-rate the results later.
            bool resBasedChType = !(input0.isRealOutletCalc || input0.ACCalcNode == 2);
            // false builds separated inputs for two hexes.
            input1 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(input0, false, 1);
            // Real-outlet calculation is done once for both units below, not per unit.
            input1.isRealOutletCalc = false;
            results1.Clear();
            // A mixed unit goes through the mixed-channel part, and a pure one through the normal
            // search.
            if (input1.resultIsMixed)
            {
                results1 = this.MixedChannelDesignCalcPart(input1);
            }
            else
            {
                results1 = this.DesignPreCalc(maxResultsNum, input1, mixedDesign, resBasedChType);
            }

            // When unit 1 has no design, the method ends with no results.
            if (results1 == null || results1.Count < 1 || results1[0].PlateType == string.Empty)
            {
                return outputs;
            }

            input2 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(input0, false, 2);
            input2.isRealOutletCalc = false;
            // In asymmetric mode, an even plate count in unit 1 flips which side of unit 2 has the
            // extra channel, so the two groups join with alternating sides.
            if (input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode && results1[0].PlateNumber % 2 == 0)
            {
                input2.side1MoreChannel = !input2.side1MoreChannel;
            }

            results2.Clear();
            if (input2.resultIsMixed)
            {
                results2 = this.MixedChannelDesignCalcPart(input2);
            }
            else
            {
                results2 = this.DesignPreCalc(maxResultsNum, input2, mixedDesign, resBasedChType);
            }

            if (results2 == null || results2.Count < 1 || results2[0].PlateType == string.Empty)
            {
                return outputs;
            }

            // The first results of both units are combined into one real-outlet input.
            if (input0.isRealOutletCalc)
            {
                SinglePhaseHeatExchangerInputs realInput = new SinglePhaseHeatExchangerInputs();
                realInput = input0.ShallowCopy();
                realInput.plateThickness = results1[0].plateThickness;
                realInput.plateThicknessList = results1[0].plateThicknessList;
                realInput.plateMaterial = results1[0].plateMaterial;
                realInput.plateMaterialList = results1[0].plateMaterialList;
                realInput.PlateType = results1[0].PlateType;
                realInput.ACHEX2PlateType = results2[0].PlateType;
                realInput.resultIsMixed = results1[0].resultIsMixed;
                realInput.resultIsBlockMixed = results1[0].resultIsBlockMixed;
                if (input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode)
                {
                    // In asymmetric mode, unit 2's first-pass channels become the second pass of
                    // one combined hex.
                    realInput.ChannelType = results1[0].ChannelType + results2[0].ChannelType;
                    realInput.chP1S1 = results1[0].chP1S1;
                    realInput.chP1S2 = results1[0].chP1S2;
                    realInput.chP2S1 = results2[0].chP1S1;
                    realInput.chP2S2 = results2[0].chP1S2;
                    int[] newPN = new int[2];
                    // Plate counts for the combined hex, rebuilt with one pass and mixing on.
                    newPN = this.TMFuncGetPlateOrCh.getPlatenumfromChnum(realInput.PlateType, realInput.chP1S1, realInput.chP1S2, realInput.chP2S1, realInput.chP2S2, 1, true, false);
                    realInput.PlateNumber = newPN[0];
                    realInput.PlateNumber2 = newPN[1];
                    realInput.maxminPlateNumber = results1[0].maxminPlateNumber;
                    realInput.ACHEX2PlateNumber = results2[0].PlateNumber;
                    realInput.ACHEX2PlateNumber2 = results2[0].PlateNumber2;
                }
                else
                {
                    realInput.ChannelType = results1[0].ChannelType;
                    realInput.PlateNumber = results1[0].PlateNumber;
                    realInput.PlateNumber2 = results1[0].PlateNumber2;
                    realInput.chP1S1 = results1[0].chP1S1;
                    realInput.chP1S2 = results1[0].chP1S2;
                    realInput.chP2S1 = results1[0].chP2S1;
                    realInput.chP2S2 = results1[0].chP2S2;
                    // With two hexes, unit 2's layout goes into the ACHEX2 fields.
                    realInput.ACHEX2ChannelType = results2[0].ChannelType;
                    realInput.ACHEX2PlateNumber = results2[0].PlateNumber;
                    realInput.ACHEX2PlateNumber2 = results2[0].PlateNumber2;
                    realInput.ACHEX2chP1S1 = results2[0].chP1S1;
                    realInput.ACHEX2chP1S2 = results2[0].chP1S2;
                    realInput.ACHEX2chP2S1 = results2[0].chP2S1;
                    realInput.ACHEX2chP2S2 = results2[0].chP2S2;
                    realInput.maxminPlateNumber = results1[0].maxminPlateNumber;
                    realInput.maxminPlateNumberACHEX2 = results2[0].maxminPlateNumber;
                    realInput.plateThicknessACHEX2 = results2[0].plateThickness;
                    realInput.plateThicknessListACHEX2 = results2[0].plateThicknessList;
                    realInput.plateMaterialACHEX2 = results2[0].plateMaterial;
                    realInput.plateMaterialListACHEX2 = results2[0].plateMaterialList;
                    realInput.resultIsBlockMixedACHEX2 = results2[0].resultIsBlockMixed;
                    realInput.resultIsMixedACHEX2 = results2[0].resultIsMixed;
                }

                if (this.TMCalcRealOutlet.RealOutletCalc2AC(realInput.ShallowCopy()))
                {
                    if (this.TMCalcRealOutlet.OutputsList != null && this.TMCalcRealOutlet.OutputsList.Count > 0 && this.TMCalcRealOutlet.OutputsList[0].PlateType != string.Empty)
                    {
                        results1.Clear();
                        // Unit 1's real-outlet results replace results1, and unit 2's replace
                        // results2.
                        results1 = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(this.TMCalcRealOutlet.OutputsList, input0);
                    }

                    if (this.TMCalcRealOutlet.OutputsList1 != null && this.TMCalcRealOutlet.OutputsList1.Count > 0 && this.TMCalcRealOutlet.OutputsList1[0].PlateType != string.Empty)
                    {
                        results2.Clear();
                        results2 = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(this.TMCalcRealOutlet.OutputsList1, input0);
                    }
                }
            }

            // Node-2 convergence for two separate hexes. Each bracket point designs both units
            // again, and GetFullFlexibleRes picks the half using both sets of results.
            if (!input1.PlateType.Contains("Optimum") && !input2.PlateType.Contains("Optimum") && input0.ACCalcNode == 2 && !input0.isRealOutletCalc)
            {
                SinglePhaseHeatExchangerResults MidAv1 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv2 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv3 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv4 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv5 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv6 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv21 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv22 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv23 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv24 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv25 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv26 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerInputs inputMain = new SinglePhaseHeatExchangerInputs();
                inputMain = input0.ShallowCopy();
                double MidD1t = input0.ACHEX2CTout;
                double MidU1t = input0.ACCentralHeatingTin;
                double MidM1t = 0.5 * (MidD1t + MidU1t);
                double MidM02 = MidM1t;
                double MidU2t = MidU1t;
                double MidD2t = MidD1t;
                this.TMRatingCalcF2F.middleCalc = false;
                // Lower bracket point: the first results of both units.
                MidAv1 = results1[0].ShallowCopy();
                if (results2 != null && results2[0].PlateType != string.Empty)
                {
                    MidAv21 = results2[0].ShallowCopy();
                }
                else
                {
                    MidAv21 = new SinglePhaseHeatExchangerResults();
                }

                inputMain.ACHEX2CTout = MidU1t;
                inputMain = this.TMRatingCalcF2F.UpdateMiddleTemp(inputMain.ShallowCopy());
                input1 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputMain.ShallowCopy(), false, 1);
                // Upper bracket point: both units are designed at the central-heating inlet.
                MidAv2 = (this.DesignPreCalc(maxResultsNum, input1.ShallowCopy(), mixedDesign, resBasedChType).FirstOrDefault() ?? new SinglePhaseHeatExchangerResults()).ShallowCopy();
                input2 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputMain.ShallowCopy(), false, 2);
                // The asymmetric flip is applied again at each bracket point, from the parity of
                // unit 1's plate count.
                if (input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode && MidAv2.PlateNumber % 2 == 0)
                {
                    input2.side1MoreChannel = !input2.side1MoreChannel;
                }

                MidAv22 = (this.DesignPreCalc(maxResultsNum, input2.ShallowCopy(), mixedDesign, resBasedChType).FirstOrDefault() ?? new SinglePhaseHeatExchangerResults()).ShallowCopy();
                bool flag001 = true;
                do
                {
                    MidM1t = 0.5 * (MidD1t + MidU1t);
                    inputMain.ACHEX2CTout = MidM1t;
                    inputMain = this.TMRatingCalcF2F.UpdateMiddleTemp(inputMain.ShallowCopy());
                    input1 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputMain.ShallowCopy(), false, 1);
                    MidAv3 = (this.DesignPreCalc(maxResultsNum, input1.ShallowCopy(), mixedDesign, resBasedChType).FirstOrDefault() ?? new SinglePhaseHeatExchangerResults()).ShallowCopy();
                    input2 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputMain.ShallowCopy(), false, 2);
                    if (input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode && MidAv3.PlateNumber % 2 == 0)
                    {
                        input2.side1MoreChannel = !input2.side1MoreChannel;
                    }

                    MidAv23 = (this.DesignPreCalc(maxResultsNum, input2.ShallowCopy(), mixedDesign, resBasedChType).FirstOrDefault() ?? new SinglePhaseHeatExchangerResults()).ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsDown = MidAv1.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp = MidAv2.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle = MidAv3.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsDown0 = MidAv5.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp0 = MidAv4.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle0 = MidAv6.ShallowCopy();
                    this.TMRatingCalcF2F.hex2CToutDown = MidD1t;
                    this.TMRatingCalcF2F.hex2CToutUp = MidU1t;
                    this.TMRatingCalcF2F.hex2CToutMiddle = MidM1t;
                    this.TMRatingCalcF2F.hex2CToutDown0 = MidD2t;
                    this.TMRatingCalcF2F.hex2CToutUp0 = MidU2t;
                    this.TMRatingCalcF2F.hex2CToutMiddle0 = MidM02;
                    this.TMRatingCalcF2F.fullResultsDown2 = MidAv21.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp2 = MidAv22.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle2 = MidAv23.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsDown20 = MidAv25.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp20 = MidAv24.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle20 = MidAv26.ShallowCopy();
                    // false selects two-hex mode, which also reads the unit 2 bracket fields.
                    flag001 = this.TMRatingCalcF2F.GetFullFlexibleRes(false);
                    results1.Clear();
                    if (results2 != null)
                    {
                        results2.Clear();
                    }

                    // Unit 1's result is rebuilt from both helper lists. Unit 2's result is added
                    // only when it names a plate.
                    results1.Add(this.TMRatingCalcF2F.Additional2Hex1Results(this.TMRatingCalcF2F.OutputsList[0].ShallowCopy(), this.TMRatingCalcF2F.OutputsList1[0].ShallowCopy())[0].ShallowCopy());
                    if (this.TMRatingCalcF2F.OutputsList1 != null && this.TMRatingCalcF2F.OutputsList1[0].PlateType != string.Empty)
                    {
                        results2.Add(this.TMRatingCalcF2F.OutputsList1[0].ShallowCopy());
                    }

                    if (!flag001)
                    {
                        break;
                    }

                    MidD1t = this.TMRatingCalcF2F.hex2CToutDown;
                    MidU1t = this.TMRatingCalcF2F.hex2CToutUp;
                    MidM1t = this.TMRatingCalcF2F.hex2CToutMiddle;
                    MidD2t = this.TMRatingCalcF2F.hex2CToutDown0;
                    MidU2t = this.TMRatingCalcF2F.hex2CToutUp0;
                    MidM02 = this.TMRatingCalcF2F.hex2CToutMiddle0;
                    MidAv1 = this.TMRatingCalcF2F.fullResultsDown.ShallowCopy();
                    MidAv2 = this.TMRatingCalcF2F.fullResultsUp.ShallowCopy();
                    MidAv3 = this.TMRatingCalcF2F.fullResultsMiddle.ShallowCopy();
                    MidAv5 = this.TMRatingCalcF2F.fullResultsDown0.ShallowCopy();
                    MidAv4 = this.TMRatingCalcF2F.fullResultsUp0.ShallowCopy();
                    MidAv6 = this.TMRatingCalcF2F.fullResultsMiddle0.ShallowCopy();
                    MidAv21 = this.TMRatingCalcF2F.fullResultsDown2.ShallowCopy();
                    MidAv22 = this.TMRatingCalcF2F.fullResultsUp2.ShallowCopy();
                    MidAv23 = this.TMRatingCalcF2F.fullResultsMiddle2.ShallowCopy();
                    MidAv25 = this.TMRatingCalcF2F.fullResultsDown20.ShallowCopy();
                    MidAv24 = this.TMRatingCalcF2F.fullResultsUp20.ShallowCopy();
                    MidAv26 = this.TMRatingCalcF2F.fullResultsMiddle20.ShallowCopy();
                }
                while (Math.Abs(MidU1t - MidD1t) > 0.2);
            }

            if (input0.DENGroupingModeNum == DENGroupingMode.AsymetricalMode && !input0.isRealOutletCalc)
            {
                double mergeMargin = input0.ACseparatedMargin ? 0.0 : input0.HeatExchangerMargin;
                // The pair is merged into one result, and results with a NaN total cost are
                // removed. An empty list after this gives no outputs.
                results1 = this.TMRatingCalcF2F.Merge2ACResults(results1[0], results2[0], true, false, mergeMargin, true);
                results1 = results1.Where(result => !double.IsNaN(result.TotalCost)).ToList();
                // Unit 2 is cleared because the merged result covers it.
                results2.Clear();
            }

            if (results1 != null && results1.Count > 0 && results1[0].PlateType != string.Empty)
            {
                for (int i = 0; i < results1.Count; i++)
                {
                    // The tags tell the entry methods which list to place each result in.
                    results1[i].AC2HexNo = 1;
                    outputs.Add(results1[i]);
                }
            }

            if (results2 != null && results2.Count > 0 && results2[0].PlateType != string.Empty)
            {
                for (int i = 0; i < results2.Count; i++)
                {
                    results2[i].AC2HexNo = 2;
                    outputs.Add(results2[i]);
                }
            }

            return outputs;
        }

        /// <summary>
        /// Mixed-channel version of DesignNew2AC2Hex. Results are returned only when both units
        /// have a design. Failed designs at bracket points are caught and stand in as empty
        /// results.
        /// </summary>
        private List<SinglePhaseHeatExchangerResults> DesignNew2AC2HexMixed(SinglePhaseHeatExchangerInputs input0)
        {
            var outputs = new List<SinglePhaseHeatExchangerResults>();
            var results1 = new List<SinglePhaseHeatExchangerResults>();
            var results2 = new List<SinglePhaseHeatExchangerResults>();
            SinglePhaseHeatExchangerInputs input1 = new SinglePhaseHeatExchangerInputs();
            SinglePhaseHeatExchangerInputs input2 = new SinglePhaseHeatExchangerInputs();
            input1 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(input0.ShallowCopy(), false, 1);
            input1.isRealOutletCalc = false;
            results1.Clear();
            // Both units are designed with the mixed part, even when unit 1 finds nothing.
            results1 = this.MixedChannelDesignCalcPart(input1.ShallowCopy());
            input2 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(input0.ShallowCopy(), false, 2);
            input2.isRealOutletCalc = false;
            results2.Clear();
            results2 = this.MixedChannelDesignCalcPart(input2.ShallowCopy());
            // Real-outlet re-rating runs only when both units have results.
            if (input0.isRealOutletCalc && results1.Count > 0 && results2.Count > 0)
            {
                SinglePhaseHeatExchangerInputs realInput = new SinglePhaseHeatExchangerInputs();
                realInput = input0.ShallowCopy();
                realInput.PlateType = results1[0].PlateType;
                realInput.ChannelType = results1[0].ChannelType;
                realInput.PlateNumber = results1[0].PlateNumber;
                realInput.PlateNumber2 = results1[0].PlateNumber2;
                realInput.chP1S1 = results1[0].chP1S1;
                realInput.chP1S2 = results1[0].chP1S2;
                realInput.chP2S1 = results1[0].chP2S1;
                realInput.chP2S2 = results1[0].chP2S2;
                realInput.ACHEX2PlateType = results2[0].PlateType;
                realInput.ACHEX2ChannelType = results2[0].ChannelType;
                realInput.ACHEX2PlateNumber = results2[0].PlateNumber;
                realInput.ACHEX2PlateNumber2 = results2[0].PlateNumber2;
                realInput.ACHEX2chP1S1 = results2[0].chP1S1;
                realInput.ACHEX2chP1S2 = results2[0].chP1S2;
                realInput.ACHEX2chP2S1 = results2[0].chP2S1;
                realInput.ACHEX2chP2S2 = results2[0].chP2S2;
                realInput.maxminPlateNumber = results1[0].maxminPlateNumber;
                realInput.maxminPlateNumberACHEX2 = results2[0].maxminPlateNumber;
                realInput.plateThickness = results1[0].plateThickness;
                realInput.plateThicknessList = results1[0].plateThicknessList;
                realInput.plateMaterial = results1[0].plateMaterial;
                realInput.plateMaterialList = results1[0].plateMaterialList;
                realInput.plateThicknessACHEX2 = results2[0].plateThickness;
                realInput.plateThicknessListACHEX2 = results2[0].plateThicknessList;
                realInput.plateMaterialACHEX2 = results2[0].plateMaterial;
                realInput.plateMaterialListACHEX2 = results2[0].plateMaterialList;
                if (this.TMCalcRealOutlet.RealOutletCalc2AC(realInput.ShallowCopy()))
                {
                    if (this.TMCalcRealOutlet.OutputsList != null && this.TMCalcRealOutlet.OutputsList.Count > 0 && this.TMCalcRealOutlet.OutputsList[0].PlateType != string.Empty)
                    {
                        results1.Clear();
                        results1 = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(this.TMCalcRealOutlet.OutputsList, input0);
                    }

                    if (this.TMCalcRealOutlet.OutputsList1 != null && this.TMCalcRealOutlet.OutputsList1.Count > 0 && this.TMCalcRealOutlet.OutputsList1[0].PlateType != string.Empty)
                    {
                        results2.Clear();
                        results2 = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(this.TMCalcRealOutlet.OutputsList1, input0);
                    }
                }
            }

            // Unlike DesignNew2AC2Hex, this convergence does not test isRealOutletCalc.
            if (!input1.PlateType.Contains("Optimum") && !input2.PlateType.Contains("Optimum") && input0.ACCalcNode == 2)
            {
                SinglePhaseHeatExchangerResults MidAv1 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv2 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv3 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv4 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv5 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv6 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv21 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv22 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv23 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv24 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv25 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerResults MidAv26 = new SinglePhaseHeatExchangerResults();
                SinglePhaseHeatExchangerInputs inputMain = new SinglePhaseHeatExchangerInputs();
                inputMain = input0.ShallowCopy();
                double MidD1t = input0.ACHEX2CTout;
                double MidU1t = input0.ACCentralHeatingTin;
                double MidM1t = 0.5 * (MidD1t + MidU1t);
                double MidM02 = MidM1t;
                double MidU2t = MidU1t;
                double MidD2t = MidD1t;
                this.TMRatingCalcF2F.middleCalc = false;
                // Empty result lists fall to the catch and become empty results.
                try
                {
                    MidAv1 = results1[0].ShallowCopy();
                }
                catch
                {
                    MidAv1 = new SinglePhaseHeatExchangerResults();
                }

                try
                {
                    MidAv21 = results2[0].ShallowCopy();
                }
                catch
                {
                    MidAv21 = new SinglePhaseHeatExchangerResults();
                }

                inputMain.ACHEX2CTout = MidU1t;
                inputMain = this.TMRatingCalcF2F.UpdateMiddleTemp(inputMain.ShallowCopy());
                input1 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputMain.ShallowCopy(), false, 1);
                // Each unit keeps the channel type found for it at the start, so every bracket
                // point compares the same arrangement.
                input1.ChannelType = MidAv1.ChannelType;
                try
                {
                    MidAv2 = this.MixedChannelDesignCalcPart(input1.ShallowCopy())[0].ShallowCopy();
                }
                catch
                {
                    MidAv2 = new SinglePhaseHeatExchangerResults();
                }

                input2 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputMain.ShallowCopy(), false, 2);
                input2.ChannelType = MidAv21.ChannelType;
                try
                {
                    MidAv22 = this.MixedChannelDesignCalcPart(input2.ShallowCopy())[0].ShallowCopy();
                }
                catch
                {
                    MidAv22 = new SinglePhaseHeatExchangerResults();
                }

                bool flag001 = true;
                do
                {
                    MidM1t = 0.5 * (MidD1t + MidU1t);
                    inputMain.ACHEX2CTout = MidM1t;
                    inputMain = this.TMRatingCalcF2F.UpdateMiddleTemp(inputMain.ShallowCopy());
                    input1 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputMain.ShallowCopy(), false, 1);
                    input1.ChannelType = MidAv1.ChannelType;
                    try
                    {
                        MidAv3 = this.MixedChannelDesignCalcPart(input1.ShallowCopy())[0].ShallowCopy();
                    }
                    catch
                    {
                        MidAv3 = new SinglePhaseHeatExchangerResults();
                    }

                    input2 = this.TMRatingCalcF2F.Set2AC2HexSeparatedInput(inputMain.ShallowCopy(), false, 2);
                    input2.ChannelType = MidAv21.ChannelType;
                    try
                    {
                        MidAv23 = this.MixedChannelDesignCalcPart(input2.ShallowCopy())[0].ShallowCopy();
                    }
                    catch
                    {
                        MidAv23 = new SinglePhaseHeatExchangerResults();
                    }

                    this.TMRatingCalcF2F.fullResultsDown = MidAv1.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp = MidAv2.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle = MidAv3.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsDown0 = MidAv5.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp0 = MidAv4.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle0 = MidAv6.ShallowCopy();
                    this.TMRatingCalcF2F.hex2CToutDown = MidD1t;
                    this.TMRatingCalcF2F.hex2CToutUp = MidU1t;
                    this.TMRatingCalcF2F.hex2CToutMiddle = MidM1t;
                    this.TMRatingCalcF2F.hex2CToutDown0 = MidD2t;
                    this.TMRatingCalcF2F.hex2CToutUp0 = MidU2t;
                    this.TMRatingCalcF2F.hex2CToutMiddle0 = MidM02;
                    this.TMRatingCalcF2F.fullResultsDown2 = MidAv21.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp2 = MidAv22.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle2 = MidAv23.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsDown20 = MidAv25.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsUp20 = MidAv24.ShallowCopy();
                    this.TMRatingCalcF2F.fullResultsMiddle20 = MidAv26.ShallowCopy();
                    flag001 = this.TMRatingCalcF2F.GetFullFlexibleRes(false);
                    results1.Clear();
                    if (results2 != null)
                    {
                        results2.Clear();
                    }

                    try
                    {
                        // A failure building unit 1's result leaves results1 empty.
                        results1 = this.TMRatingCalcF2F.Additional2Hex1Results(this.TMRatingCalcF2F.OutputsList[0].ShallowCopy(), this.TMRatingCalcF2F.OutputsList1[0].ShallowCopy());
                    }
                    catch
                    {
                        results1 = new List<SinglePhaseHeatExchangerResults>();
                    }

                    if (this.TMRatingCalcF2F.OutputsList1 != null && this.TMRatingCalcF2F.OutputsList1[0].PlateType != string.Empty)
                    {
                        try
                        {
                            results2.Add(this.TMRatingCalcF2F.OutputsList1[0].ShallowCopy());
                        }
                        catch
                        {
                            results2 = new List<SinglePhaseHeatExchangerResults>();
                        }
                    }

                    if (!flag001)
                    {
                        break;
                    }

                    MidD1t = this.TMRatingCalcF2F.hex2CToutDown;
                    MidU1t = this.TMRatingCalcF2F.hex2CToutUp;
                    MidM1t = this.TMRatingCalcF2F.hex2CToutMiddle;
                    MidD2t = this.TMRatingCalcF2F.hex2CToutDown0;
                    MidU2t = this.TMRatingCalcF2F.hex2CToutUp0;
                    MidM02 = this.TMRatingCalcF2F.hex2CToutMiddle0;
                    MidAv1 = this.TMRatingCalcF2F.fullResultsDown.ShallowCopy();
                    MidAv2 = this.TMRatingCalcF2F.fullResultsUp.ShallowCopy();
                    MidAv3 = this.TMRatingCalcF2F.fullResultsMiddle.ShallowCopy();
                    MidAv5 = this.TMRatingCalcF2F.fullResultsDown0.ShallowCopy();
                    MidAv4 = this.TMRatingCalcF2F.fullResultsUp0.ShallowCopy();
                    MidAv6 = this.TMRatingCalcF2F.fullResultsMiddle0.ShallowCopy();
                    MidAv21 = this.TMRatingCalcF2F.fullResultsDown2.ShallowCopy();
                    MidAv22 = this.TMRatingCalcF2F.fullResultsUp2.ShallowCopy();
                    MidAv23 = this.TMRatingCalcF2F.fullResultsMiddle2.ShallowCopy();
                    MidAv25 = this.TMRatingCalcF2F.fullResultsDown20.ShallowCopy();
                    MidAv24 = this.TMRatingCalcF2F.fullResultsUp20.ShallowCopy();
                    MidAv26 = this.TMRatingCalcF2F.fullResultsMiddle20.ShallowCopy();
                }
                while (Math.Abs(MidU1t - MidD1t) > 0.2);
            }

            // Results are returned only as a pair.
            if (results1 != null && results1.Count > 0 && results1[0].PlateType != string.Empty && results2 != null && results2.Count > 0 && results2[0].PlateType != string.Empty)
            {
                for (int i = 0; i < results1.Count; i++)
                {
                    results1[i].AC2HexNo = 1;
                    outputs.Add(results1[i]);
                }

                for (int i = 0; i < results2.Count; i++)
                {
                    results2[i].AC2HexNo = 2;
                    outputs.Add(results2[i]);
                }
            }

            return outputs;
        }

        /// <summary>
        /// Mixed-channel two-unit entry. The single-hex design fills OutputsList. The two-hex
        /// designs then split by AC2HexNo into OutputsList and OutputsList1. A single placeholder
        /// entry is cleared before the first real result is added.
        /// </summary>
        private bool DesignNew2ACMixed()
        {
            bool flag = false;
            List<SinglePhaseHeatExchangerResults> mixOutputsList2 = new List<SinglePhaseHeatExchangerResults>();
            // Both lists are reset, and OutputsList1 is created here.
            this.OutputsList.Clear();
            OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
            if (Inputs.AC1hex)
            {
                // Inputs itself is passed with calcPN true, so the chosen plate thickness and
                // material are written back into Inputs.
                OutputsList = this.DesignNew2AC1HexMixed(this.Inputs, true);
                // The results are revised against the request.
                List<SinglePhaseHeatExchangerResults> dressults = this.TMRatingCalcF2F.UpdataRatingPerformanceResultsItems(OutputsList, Inputs);
                OutputsList.Clear();
                OutputsList = dressults;
                if (OutputsList != null && OutputsList.Count > 0)
                {
                    MarginAscendSingleClass CompareMarginAscendSingle = new MarginAscendSingleClass();
                    OutputsList.Sort(CompareMarginAscendSingle);
                    flag = true;
                }
                else
                {
                    OutputsList = new List<SinglePhaseHeatExchangerResults>();
                    OutputsList.Add(new SinglePhaseHeatExchangerResults());
                    OutputsList[0].PlateType = string.Empty;
                    OutputsList[0].Message = "Solver failed to find the solution.";
                    flag = false;
                }
            }

            // The two-hex design also runs when AC2hex is set, in addition to the one-hex design.
            if (Inputs.AC2hex)
            {
                mixOutputsList2 = this.DesignNew2AC2HexMixed(Inputs);
                if (mixOutputsList2 != null && mixOutputsList2.Count > 0)
                {
                    MarginAscendSingleClass CompareMarginAscendSingle = new MarginAscendSingleClass();
                    // The results are sorted with the same comparer, then split by AC2HexNo.
                    mixOutputsList2.Sort(CompareMarginAscendSingle);
                    for (int i = 0; i < mixOutputsList2.Count; i++)
                    {
                        mixOutputsList2[i].AC2Hex = true;
                        if (mixOutputsList2[i].AC2HexNo == 1)
                        {
                            // A placeholder from the one-hex step is removed before the first real
                            // unit 1 result is added.
                            if (OutputsList.Count == 1 && OutputsList[0].PlateType == string.Empty)
                            {
                                OutputsList.Clear();
                            }

                            OutputsList.Add(mixOutputsList2[i].ShallowCopy());
                        }
                        else
                        {
                            if (OutputsList1.Count == 1 && OutputsList1[0].PlateType == string.Empty)
                            {
                                OutputsList1.Clear();
                            }

                            OutputsList1.Add(mixOutputsList2[i].ShallowCopy());
                        }
                    }

                    flag = true;
                }
                else
                {
                    // A failed two-hex design keeps the one-hex results when they exist.
                    if (!flag)
                    {
                        OutputsList = new List<SinglePhaseHeatExchangerResults>();
                        OutputsList.Add(new SinglePhaseHeatExchangerResults());
                        OutputsList[0].PlateType = string.Empty;
                        OutputsList[0].Message = "Solver failed to find the solution.";
                    }

                    // OutputsList1 gets a placeholder without a message.
                    OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                    OutputsList1.Add(new SinglePhaseHeatExchangerResults());
                    OutputsList1[0].PlateType = string.Empty;
                }
            }

            return flag;
        }

        /// <summary>
        /// Pure two-unit entry. Its list handling matches DesignNew2ACMixed. An asymmetric mixed
        /// request with one hex goes through DesignNew2AC2Hex, and only the first, merged result is
        /// kept.
        /// </summary>
        private bool DesignNew2AC(int maxResultsNum)
        {
            bool flag = false;
            var mixOutputsList2 = new List<SinglePhaseHeatExchangerResults>();
            this.OutputsList.Clear();
            OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
            if (Inputs.AC1hex)
            {
                // An asymmetric mixed request with one hex is designed as two units merged into
                // one.
                if (Inputs.DENGroupingModeNum == DENGroupingMode.AsymetricalMode && Inputs.resultIsMixed)
                {
                    mixOutputsList2 = this.DesignNew2AC2Hex(maxResultsNum, Inputs, true);
                    if (mixOutputsList2 != null && mixOutputsList2.Count > 0)
                    {
                        // Only the first merged result is kept, and it is marked as one hex.
                        mixOutputsList2[0].AC2Hex = false;
                        this.OutputsList.Add(mixOutputsList2[0].ShallowCopy());
                        flag = true;
                    }
                    else
                    {
                        OutputsList = new List<SinglePhaseHeatExchangerResults>();
                        OutputsList.Add(new SinglePhaseHeatExchangerResults());
                        OutputsList[0].PlateType = string.Empty;
                        OutputsList[0].Message = "Solver failed to find the solution.";
                        OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                        OutputsList1.Add(new SinglePhaseHeatExchangerResults());
                        OutputsList1[0].PlateType = string.Empty;
                        flag = false;
                    }
                }
                else
                {
                    // Otherwise the pure one-hex search fills the cleared list.
                    this.OutputsList.AddRange(this.DesignNew2AC1Hex(maxResultsNum));
                    if (OutputsList != null && OutputsList.Count > 0)
                    {
                        MarginAscendSingleClass CompareMarginAscendSingle = new MarginAscendSingleClass();
                        OutputsList.Sort(CompareMarginAscendSingle);
                        flag = true;
                    }
                    else
                    {
                        OutputsList = new List<SinglePhaseHeatExchangerResults>();
                        OutputsList.Add(new SinglePhaseHeatExchangerResults());
                        OutputsList[0].PlateType = string.Empty;
                        OutputsList[0].Message = "Solver failed to find the solution.";
                        flag = false;
                    }
                }
            }

            if (Inputs.AC2hex)
            {
                // mixedDesign false gives a pure two-hex design.
                mixOutputsList2 = this.DesignNew2AC2Hex(maxResultsNum, Inputs, false);
                if (mixOutputsList2 != null && mixOutputsList2.Count > 0)
                {
                    MarginAscendSingleClass CompareMarginAscendSingle = new MarginAscendSingleClass();
                    mixOutputsList2.Sort(CompareMarginAscendSingle);
                    for (int i = 0; i < mixOutputsList2.Count; i++)
                    {
                        mixOutputsList2[i].AC2Hex = true;
                        if (mixOutputsList2[i].AC2HexNo == 1)
                        {
                            if (OutputsList.Count == 1 && OutputsList[0].PlateType == string.Empty)
                            {
                                OutputsList.Clear();
                            }

                            OutputsList.Add(mixOutputsList2[i].ShallowCopy());
                        }
                        else
                        {
                            if (OutputsList1.Count == 1 && OutputsList1[0].PlateType == string.Empty)
                            {
                                OutputsList1.Clear();
                            }

                            OutputsList1.Add(mixOutputsList2[i].ShallowCopy());
                        }
                    }

                    flag = true;
                }
                else
                {
                    if (!flag)
                    {
                        OutputsList = new List<SinglePhaseHeatExchangerResults>();
                        OutputsList.Add(new SinglePhaseHeatExchangerResults());
                        OutputsList[0].PlateType = string.Empty;
                        OutputsList[0].Message = "Solver failed to find the solution.";
                    }

                    OutputsList1 = new List<SinglePhaseHeatExchangerResults>();
                    OutputsList1.Add(new SinglePhaseHeatExchangerResults());
                    OutputsList1[0].PlateType = string.Empty;
                }
            }

            return flag;
        }

        /// <summary>
        /// Decides whether a new result for an existing plate/pass pair is kept. Stored results it
        /// beats are removed. The comparison uses total plates, side-2 pressure drop, and the ASCII
        /// code of the first character of the design-concept name. XB37 results are only compared
        /// with results of the same connection location.
        /// </summary>
        private bool DesidetoSaveSolution(List<SinglePhaseHeatExchangerResults> DesignOutputsList, List<SinglePhaseHeatExchangerResults> tmpsolution)
        {
            bool returnFlag = false;
            int resultplatenum = 0;
            byte[] ty123 = new byte[1];
            // Only the first byte of each concept name is compared. An empty DEConcept gives an
            // empty array, and reading its index 0 throws.
            ty123 = Encoding.ASCII.GetBytes(tmpsolution[0].DEConcept);
            // Total plates of the new result over all units.
            int totalplatnum03 = tmpsolution[0].UnitNumber * (tmpsolution[0].PlateNumber + tmpsolution[0].PlateNumber2);
            // resultplatenum is the first stored result for the same plate and pass, or 0 when
            // there is none. In that case the next loop scans the whole list.
            for (int i = 0; i < DesignOutputsList.Count; i++)
            {
                if ((DesignOutputsList[i].PlateType == tmpsolution[0].PlateType) && (DesignOutputsList[i].Side1PassNumber == tmpsolution[0].Side1PassNumber))
                {
                    resultplatenum = i;
                    break;
                }
            }

            // Stored results the new one beats are removed. With eQ, the test needs the same plate
            // and pass, and compares plates, then side-2 drop. Without eQ, the plate is not
            // compared. A later concept letter with at least as many plates is beaten, as is the
            // same letter with more plates, or with equal plates and a higher side-2 drop.
            for (int i = resultplatenum; i < DesignOutputsList.Count; i++)
            {
                byte[] ty = new byte[1];
                ty = Encoding.ASCII.GetBytes(DesignOutputsList[i].DEConcept);
                int totalplatnum02 = DesignOutputsList[i].UnitNumber * (DesignOutputsList[i].PlateNumber + DesignOutputsList[i].PlateNumber2);
                if (((DesignOutputsList[i].PlateType == tmpsolution[0].PlateType) && (DesignOutputsList[i].Side1PassNumber == tmpsolution[0].Side1PassNumber)
                    && Inputs.iseQCalc == true && (totalplatnum02 > totalplatnum03 || (totalplatnum02 == totalplatnum03 && DesignOutputsList[i].PressureDropSide2 > tmpsolution[0].PressureDropSide2)))
                    || (Inputs.iseQCalc != true && (DesignOutputsList[i].connL == tmpsolution[0].connL || !tmpsolution[0].PlateType.Contains("XB37"))
                                   && ((ty[0] > ty123[0] && totalplatnum02 >= totalplatnum03) || ((ty[0] == ty123[0]) && totalplatnum02 > totalplatnum03)
                                   || ((ty[0] == ty123[0]) && totalplatnum02 == totalplatnum03 && DesignOutputsList[i].PressureDropSide2 > tmpsolution[0].PressureDropSide2))))
                {
                    // Example: a stored concept starting with S and 40 plates, against a new one
                    // starting with B and 40 plates, is removed. S comes after B and the counts
                    // are equal.
                    DesignOutputsList.Remove(DesignOutputsList[i]);
                    // The index steps back, so the element shifted into this slot is checked next.
                    i--;
                    if (i == -2)
                    {
                        i = -1;
                    }

                    returnFlag = true;
                    // For XB37, one more entry of the same plate type with a different connection
                    // location is removed.
                    if (tmpsolution[0].PlateType.Contains("XB37"))
                    {
                        for (int j = resultplatenum; j < DesignOutputsList.Count; j++)
                        {
                            if (DesignOutputsList[j].PlateType.Contains(tmpsolution[0].PlateType) && DesignOutputsList[j].connL != tmpsolution[0].connL)
                            {
                                DesignOutputsList.Remove(DesignOutputsList[j]);
                                j--;
                                break;
                            }
                        }
                    }
                }
            }

            // When nothing was removed, the stored results of the same plate and pass decide, and
            // the last matching one sets the flag.
            if (!returnFlag)
            {
                for (int i = 0; i < DesignOutputsList.Count; i++)
                {
                    byte[] ty = new byte[1];
                    ty = Encoding.ASCII.GetBytes(DesignOutputsList[i].DEConcept);
                    int totalplatnum02 = DesignOutputsList[i].UnitNumber * (DesignOutputsList[i].PlateNumber + DesignOutputsList[i].PlateNumber2);
                    if ((DesignOutputsList[i].PlateType == tmpsolution[0].PlateType) && (DesignOutputsList[i].Side1PassNumber == tmpsolution[0].Side1PassNumber) &&
                       (DesignOutputsList[i].connL == tmpsolution[0].connL || !tmpsolution[0].PlateType.Contains("XB37")))
                    {
                        // The new result is kept when a stored one has a later concept letter but
                        // fewer plates. It is also kept when the last stored entry has an earlier
                        // letter and more plates.
                        if ((ty[0] > ty123[0] && totalplatnum02 < totalplatnum03) || ((i == DesignOutputsList.Count - 1) && (ty[0] < ty123[0] && totalplatnum02 > totalplatnum03)))
                        {
                            returnFlag = true;
                        }
                        else
                        {
                            returnFlag = false;
                        }
                    }
                }
            }

            return returnFlag;
        }

        /// <summary>
        /// Looks up the standard plate pair for a product and plateNum, filtered by the request's
        /// connection, concept, pressure class and material. Callers treat a zero first entry as no
        /// standard assembly. Asymmetric plate sets are included only when allowedAsyPlates is set.
        /// </summary>
        private int[] getPlateNumberDEN(string productName, int plateNum)
        {
            int[] chnum = new int[2];
            bool asySwitch = true;
            if (!Inputs.allowedAsyPlates)
            {
                asySwitch = false;
            }

            chnum = this.query_DEN.getPlateTypeNp(
                Inputs.iseQCalc, 
                Inputs.appID, 
                Inputs.HeatExchangerType.ToString(), 
                productName, plateNum, 
                asySwitch, 
                Inputs.conSize, 
                Inputs.deConcept, 
                Inputs.conType, 
                Inputs.maxOpress, 
                Inputs.plateMaterial);

            return chnum;
        }

        /// <summary>
        /// Standard pair for a product with pnPass1 first-pass and pnPass2 second-pass channels. It
        /// uses the same filters as getPlateNumberDEN.
        /// </summary>
        private int[] getPlateNumberAC(string plateName, int pnPass1, int pnPass2)
        {
            int[] chnum = new int[2];
            bool asySwitch = true;
            if (!Inputs.allowedAsyPlates)
            {
                asySwitch = false;
            }

            chnum = query_DEN.getPlateTypeNpAC(
                Inputs.iseQCalc,
                Inputs.appID,
                Inputs.HeatExchangerType.ToString(),
                plateName,
                pnPass1,
                pnPass2,
                asySwitch,
                Inputs.conSize,
                Inputs.deConcept,
                Inputs.conType,
                Inputs.maxOpress,
                Inputs.plateMaterial);

            return chnum;
        }

        /// <summary>Cloning objection method without 'strategy pattern'</summary>
        /// <param name="realObject">object need to be cloned</param>
        /// <returns>cloned object</returns>
        public static SinglePhaseHeatExchangerResults Clone(SinglePhaseHeatExchangerResults realObject)
        {
            // Deep copy by a DataContractSerializer round trip: the result is written to a memory
            // stream and read back, so the copy shares no objects with realObject. The type must
            // be serializable by DataContractSerializer.
            using (Stream objectStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(SinglePhaseHeatExchangerResults));
                serializer.WriteObject(objectStream, realObject);
                // The stream is rewound after writing, because ReadObject reads from the current
                // position.
                objectStream.Seek(0, SeekOrigin.Begin);
                return (SinglePhaseHeatExchangerResults)serializer.ReadObject(objectStream);
            }
        }

        /// <summary>
        /// Returns the channel types to try. A fixed type is returned alone. "Auto" reads the
        /// catalogue list, or one empty entry when the catalogue has none, so callers can always
        /// read index 0.
        /// </summary>
        public List<string> getInputChannelTypeList(bool iseQCalc,
            bool isStandardCalc,
            bool allowedMixedChannel,
            string appID,
            string heatExchangerType,
            string plateType,
            string channelType,
            int passNum,
            string plateMaterial,
            string hexType,
            string productType,
            string maxOpress,
            string maxOtemp,
            string minOtemp,
            string conType,
            string conSize,
            string plateThickness,
            string approveType,
            string gasketMaterial,
            string gasketAttachment,
            string plantName,
            string deConcept,
            bool concernApp,
            bool concernPrice,
            int wPrice,
            bool mixedDesign)
        {
            var chRangelist = new List<string>();
            // channel type info control
            chRangelist = new List<string>();
            // A fixed channel type is returned alone, even when the catalogue does not list it for
            // this plate.
            if (channelType != "Auto")
            {
                chRangelist.Add(channelType);
            }
            else
            {
                // concernApp is passed on as given. GetAvailableDesignHex passes true.
                chRangelist = this.query_DEN.getChannelList(
                    iseQCalc,
                    isStandardCalc,
                    appID,
                    heatExchangerType,
                    plateType,
                    passNum,
                    plateMaterial,
                    hexType,
                    productType,
                    maxOpress,
                    maxOtemp,
                    minOtemp,
                    conType,
                    conSize,
                    plateThickness,
                    approveType,
                    gasketMaterial,
                    gasketAttachment,
                    plantName,
                    deConcept,
                    concernApp,
                    concernPrice,
                    wPrice);
                if (chRangelist.Count == 0)
                {
                    chRangelist.Add(string.Empty);
                }
            }

            // The block-mixed type LH is removed when mixing is not allowed, and also inside mixed
            // designs, which build their own channel combinations.
            if (chRangelist.Contains("LH"))
            {
                if (!allowedMixedChannel || mixedDesign)
                {
                    // Remove drops only the first LH entry.
                    chRangelist.Remove("LH");
                }
            }

            return chRangelist;
        }
    }
}
