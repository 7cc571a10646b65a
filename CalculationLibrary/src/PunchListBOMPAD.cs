/*
 * Turns channel counts, pass count, plate type and channel-profile text into a plate punch list, a
 * bill of materials and a list of drawing symbols, all held in this instance's fields.
 * GetPunchList picks one of four builders. The builder appends plate numbers or "a - b" range
 * rows, punch codes and inlet sides, and GetPunchList then gives each entry a profile letter and
 * folds the entries into summary rows keyed by code and profile, each with a plate count. GetBOM
 * reads those summary rows to choose plate kinds and to query codes, weights and quantities, then
 * maps each punch entry to a plate code and a gasket code. getPAD turns the punch lists and plate
 * codes into drawing symbols and plate counts, so the three calls must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalculationLibrary
{
    /// <summary>
    /// The punch and summary lists are only appended to. GetBOM clears the BOM lists, and
    /// getPlateGasketCode and getPAD replace their lists. Running GetPunchList twice on one
    /// instance therefore stacks a second set of entries onto the first.
    /// </summary>
    public class PunchListBOMPAD
    {
        /// <summary>
        /// Used only to turn the weight fields of BOM records into numbers.
        /// </summary>
        Helper strHelp = new Helper();

        #region [Varaibales]

        /// <summary>
        /// Profile of each punch entry ("H", "L", "M", an unsplit channel text, or empty), at the
        /// same index as that entry in _punchNoList, _punchCodeList and _punchFlowinSide.
        /// </summary>
        List<string> _punchPlateProfile = new List<string>();
        /// <summary>
        /// Punch code of each entry: "#1234" for a covered plate, "L1234" or "R1234" for inner
        /// plates, "R0000" or "L0000" for end plates, 0230 and 1004 two-hole codes, or
        /// "DIVIDINGPLATE". GetPunchPlate and getPAD classify plates by these substrings.
        /// </summary>
        List<string> _punchCodeList = new List<string>();
        /// <summary>
        /// Inlet side of each entry: "Left", "Right", or "#" for covered and dividing plates.
        /// </summary>
        List<string> _punchFlowinSide = new List<string>();
        /// <summary>
        /// Plate code for each punch entry, set by getPlateGasketCode from the BOM rows; it stays
        /// empty until GetBOM has run.
        /// </summary>
        List<string> _punchPlateCode = new List<string>();
        /// <summary>
        /// Gasket code for each punch entry, also set by getPlateGasketCode at the end of GetBOM.
        /// </summary>
        List<string> _punchGasketCode = new List<string>();

        //punch list NO
        List<string> _punchNoList = new List<string>();

        //punch list summery
        List<string> _punchSummeryNo = new List<string>();
        /// <summary>
        /// Summary rows are held as three parallel lists: row j has a punch code here, a profile in
        /// _punchSummeryPlate and a plate count as text in _punchSummeryNo. Row 0 always comes from
        /// the first punch entry.
        /// </summary>
        List<string> _punchSummeryCode = new List<string>();
        List<string> _punchSummeryPlate = new List<string>();

        //BOM
        List<string> _BOMCode = new List<string>();
        /// <summary>
        /// Category text of each BOM row. GetBOM branches on "Frame", "Plate", "Dividing Plate",
        /// "Gasket", "Gasket Ring" and "Connection"; any other value takes its quantity from the
        /// label list.
        /// </summary>
        List<string> _BOMCategory = new List<string>();
        List<string> _BOMDescription = new List<string>();
        /// <summary>
        /// Quantities as text, filled in the second pass over _BOMCode in GetBOM.
        /// </summary>
        List<string> _BOMQuantity = new List<string>();

        /// <summary>
        /// Code of the BOM row whose category is "Frame"; GetBOM resets it to empty before reading
        /// the records.
        /// </summary>
        string _frameCode = "";
        /// <summary>
        /// Frame limit returned by the query for the frame record.
        /// </summary>
        int _frameMaxPN = 0;

        /// <summary>
        /// Unit weights by category slot, read together with GetBOM's count array when the total
        /// weight is computed.
        /// </summary>
        double[] _tmWeightList = new double[7];

        /// <summary>
        /// Total weight returned by the weight query at the end of GetBOM's record loop.
        /// </summary>
        double _solutionWeight = 0.0;
        double _solutionDimA = 0.0;
        /// <summary>
        /// Frame length from field 8 of the frame record, or 0.0 when that field is missing or not
        /// a number.
        /// </summary>
        double _solutionDimL = 0.0;

        //PAD LIST
        List<string> _PADDrawingList = new List<string>();
        /// <summary>
        /// Plate codes for the drawing, framed by "--" items; the list stays empty when there is at
        /// most one plate code.
        /// </summary>
        List<string> _PADDrawingCodeList = new List<string>();
        /// <summary>
        /// Plate count for each drawing group; a pair of range rows yields a single count.
        /// </summary>
        List<string> _PADDrawingCommentsList = new List<string>();


        #endregion

        #region [Part1: PunchList]

        /// <summary>
        /// The getters hand out the backing list itself and the setters swap it, so a list set or
        /// changed from outside is the one later steps read and append to.
        /// </summary>
        public List<string> punchPlateProfile
        {
            get
            {
                return _punchPlateProfile;
            }
            set
            {
                _punchPlateProfile = value;
            }
        }

        //品种板片孔代码列表
        public List<string> punchCodeList
        {
            get
            {
                return _punchCodeList;
            }
            set
            {
                _punchCodeList = value;
            }
        }

        //流动方向
        public List<string> punchFlowinSide
        {
            get
            {
                return _punchFlowinSide;
            }
            set
            {
                _punchFlowinSide = value;
            }
        }

        /// <summary>
        /// getPlateGasketCode assigns a new list to the field, so a reference obtained before
        /// GetBOM keeps pointing at the old, unfilled list.
        /// </summary>
        public List<string> punchPlateCode
        {
            get
            {
                return _punchPlateCode;
            }
            set
            {
                _punchPlateCode = value;
            }
        }

        /// <summary>
        /// The field behind this property is also replaced during GetBOM, so read it only after
        /// GetBOM has run.
        /// </summary>
        public List<string> punchGasketCode
        {
            get
            {
                return _punchGasketCode;
            }
            set
            {
                _punchGasketCode = value;
            }
        }

        //punch list序号
        public List<string> punchNoList
        {
            get
            {
                return _punchNoList;
            }
            set
            {
                _punchNoList = value;
            }
        }
        // punch list 汇总
        public List<string> punchSummeryNo
        {
            get
            {
                return _punchSummeryNo;
            }
            set
            {
                _punchSummeryNo = value;
            }
        }

        public List<string> punchSummeryCode
        {
            get
            {
                return _punchSummeryCode;
            }
            set
            {
                _punchSummeryCode = value;
            }
        }

        public List<string> punchSummeryPlate
        {
            get
            {
                return _punchSummeryPlate;
            }
            set
            {
                _punchSummeryPlate = value;
            }
        }
        #endregion

        #region [Part2: BOM]
        public List<string> BOMCode
        {
            get
            {
                return _BOMCode;
            }
            set
            {
                _BOMCode = value;
            }
        }

        public List<string> BOMCategory
        {
            get
            {
                return _BOMCategory;
            }
            set
            {
                _BOMCategory = value;
            }
        }

        public List<string> BOMDescription
        {
            get
            {
                return _BOMDescription;
            }
            set
            {
                _BOMDescription = value;
            }
        }

        public List<string> BOMQuantity
        {
            get
            {
                return _BOMQuantity;
            }
            set
            {
                _BOMQuantity = value;
            }
        }

        public string frameCode
        {
            get
            {
                return _frameCode;
            }
            set
            {
                _frameCode = value;
            }
        }

        /// <summary>
        /// GetBOM writes this property when it meets the frame record.
        /// </summary>
        public int frameMaxPN
        {
            get
            {
                return _frameMaxPN;
            }
            set
            {
                _frameMaxPN = value;
            }
        }

        /// <summary>
        /// GetBOM writes slots 0 to 6 of whatever array is set here, so an array with fewer than
        /// seven items makes GetBOM throw.
        /// </summary>
        public double[] tmWeightList
        {
            get
            {
                return _tmWeightList;
            }
            set
            {
                _tmWeightList = value;
            }
        }

        public double solutionWeight
        {
            get
            {
                return _solutionWeight;
            }
            set
            {
                _solutionWeight = value;
            }
        }

        public double solutionDimA
        {
            get
            {
                return _solutionDimA;
            }
            set
            {
                _solutionDimA = value;
            }
        }

        /// <summary>
        /// GetBOM writes this property from the frame record, or sets it to 0.0 when the length
        /// can't be parsed.
        /// </summary>
        public double solutionDimL
        {
            get
            {
                return _solutionDimL;
            }
            set
            {
                _solutionDimL = value;
            }
        }

        #endregion

        //PAD
        #region [Part3: PAD]

        //绘图板片列表
        public List<string> PADDrawingList
        {
            // getPAD replaces all three PAD lists with new ones on each call, so references taken
            // earlier don't see the new items.
            get
            {
                return _PADDrawingList;
            }
            set
            {
                _PADDrawingList = value;
            }
        }

        //绘图板片code列表
        public List<string> PADDrawingCodeList
        {
            get
            {
                return _PADDrawingCodeList;
            }
            set
            {
                _PADDrawingCodeList = value;
            }
        }

        //绘图板片Comment列表
        public List<string> PADDrawingCommentsList
        {
            get
            {
                return _PADDrawingCommentsList;
            }
            set
            {
                _PADDrawingCommentsList = value;
            }
        }


        #endregion


        #region[get punch list]

        /// <summary>
        /// Punch List 计算
        /// </summary>
        public void GetPunchList(bool isStandard, DENGroupingMode denMode, string plateType, string channelType,
            int nchP1S1, int nchP1S2, int nchP2S1, int nchP2S2,
            int plateNum, int plateNum2, int passNum, bool isFishbone, bool isXG101)
        {

            // isHLDivide reaches only the one-pass mixed builder, where it moves the extra plate
            // from the H group to the L group. isMixed only gates the two-pass plate counts below,
            // because the builder choice itself tests ch2.
            bool isHLDivide = false;
            bool isMixed = false;
            // ch1 starts as the whole channel text and ch2 as empty. Text that neither branch
            // below splits, such as a single letter or "HL" in standard mode, therefore takes the
            // pure builders. Outside single-M fishbone and asymmetrical mode it becomes the
            // profile of every plate as written, except the XGF end codes.
            string ch1 = channelType;
            string ch2 = "";

            // In asymmetrical mode the channel letters are never split into an H/L mix here; the
            // asymmetrical branches below handle profile choice by plate number instead.
            bool isAsyChannel = (denMode == DENGroupingMode.AsymetricalMode) ? true : false;

            // "LH" in non-asymmetrical mode is handled as H first and L second as a divided block,
            // which selects the block-mixed plate count in the one-pass mixed builder.
            if (channelType == "LH" && !isAsyChannel)
            {
                ch1 = "H";
                ch2 = "L";
                isHLDivide = true;
                isMixed = true;
            }
            else if ((channelType.Contains("H") && (channelType.Contains("L") && !isStandard || channelType.Contains("M")))
                || (channelType.Contains("L") && channelType.Contains("M")))

            {
                // Splits by position into the first two characters, so "ML" gives ch1 "M" and ch2
                // "L". H with M and L with M are always split, and H with L only outside standard
                // mode. In asymmetrical mode the split still happens, but ch2 is then read only by
                // the asymmetrical profile rules.
                ch1 = channelType.Substring(0, 1);
                ch2 = channelType.Substring(1, 1);

                isMixed = true;
            }

            // plateNumH is the plate number at which most profile rules below divide the pack;
            // plateNumL only enters plateTotal.
            int plateNumH = 0;
            int plateNumL = 0;
            // Stays false unless the two-pass mixed branch below sets it; only the two-pass mixed
            // builder reads it.
            bool isXGF100ML = false;
            // For two-pass mixed packs both halves span all four channel counts, so the H half has
            // one plate more than the L half (three and one more for XGM050). Example: counts
            // 3,3,2,2 give H = 11 and L = 10.
            if (isMixed && passNum == 2 && !isAsyChannel)
            {
                if (plateType.Contains("XGM050"))
                {
                    // Example for XGM050: counts 3, 3, 2 and 2 give H = 13 and L = 11.
                    plateNumH = nchP1S1 + nchP1S2 + nchP2S1 + nchP2S2 + 3;
                    plateNumL = nchP1S1 + nchP1S2 + nchP2S1 + nchP2S2 + 1;
                }
                else
                {
                    plateNumH = nchP1S1 + nchP1S2 + nchP2S1 + nchP2S2 + 1;
                    plateNumL = nchP1S1 + nchP1S2 + nchP2S1 + nchP2S2;
                    // XGF with "ML" marks a case where the two-pass mixed builder shifts one plate
                    // from the H group to the L group.
                    if (plateType.Contains("XGF") && channelType == "ML")
                    {
                        isXGF100ML = true;
                    }
                }

            }
            else
            {
                // Otherwise the caller's counts are used as given, so plateNum becomes the
                // boundary between the first and second profile groups.
                plateNumH = plateNum;
                plateNumL = plateNum2;
            }

            // Read only by the one-pass XGF parity rule, where its parity decides whether odd or
            // even plates get H.
            int plateTotal = plateNumH + plateNumL;

            // hF1 and lF1 are the letters for odd and even plates; a non-empty hF1 switches the
            // pure loop from a fixed profile to alternation.
            string hF1 = "";
            string lF1 = "";
            // For fishbone single-profile M, odd plate numbers get H and even get L.
            if (isFishbone && ch1 == "M" && ch2 == "")
            {
                hF1 = "H";
                lF1 = "L";
            }
            // For fishbone mixes with M, which profile falls on odd plates depends on the order of
            // letters and on the parity of the first-pass channel count.
            else if (isFishbone)
            {
                if (ch1 == "M" || ch2 == "M")
                {
                    if ((ch1 == "L" && ch2 == "M") ||
                        ((ch1 == "M" && ch2 == "L") && (nchP1S1 + nchP1S2) % 2 != 0) ||
                        ((ch1 == "M" && ch2 == "H") && (nchP1S1 + nchP1S2) % 2 == 0))
                    {
                        hF1 = "H";
                        lF1 = "L";
                    }
                    else
                    {
                        hF1 = "L";
                        lF1 = "H";
                    }
                }
            }

            // Holds the first plate number of the current entry. For a range row only that start
            // is tested, so every plate of the range shares one profile.
            int punchNo;
            int i;
            // Pure channel or asymmetrical mode uses the pure builders; anything else is treated
            // as a mixed pack.
            if (ch2 == "" || isAsyChannel)
            {
                // One pass hands over only the first-pass counts plus the XG101 flag, which
                // reverses the inlet choice. Two passes also hand over plateType and the
                // asymmetrical flag, so the builder can add the XGM050 dividing plate.
                if (passNum == 1)
                {
                    GetPunchListOnePassPureNew(nchP1S1, nchP1S2, isXG101);
                }
                else
                {
                    GetPunchListTwoPassPureNew(plateType, isAsyChannel, nchP1S1, nchP1S2, nchP2S1, nchP2S2);
                }

                // Runs once per punch entry, so _punchPlateProfile ends up index-aligned with
                // _punchNoList and _punchCodeList; the summary and BOM steps rely on that
                // alignment.
                for (i = 0; i < _punchNoList.Count; i++)
                {
                    if (_punchNoList[i].Contains("-"))
                    {
                        // A range entry has the form "a - b"; the text before the space ahead of
                        // the dash is the first plate number, so only the range start drives the
                        // profile choice below.
                        punchNo = System.Convert.ToInt32(_punchNoList[i].Substring(0, (_punchNoList[i].IndexOf("-") - 1)));
                    }
                    else
                    {
                        punchNo = System.Convert.ToInt32(_punchNoList[i]);
                    }


                    // Entered for fishbone M alternation and for every asymmetrical pack; all
                    // other pure packs use the fixed-profile branch further down.
                    if (hF1 != "" || isAsyChannel)
                    {
                        // XGF is tested before the asymmetrical and alternation rules. On XGF
                        // plates the end-code test and the parity rules below therefore decide the
                        // profile, and hF1 is ignored.
                        if (plateType.Contains("XGF"))
                        {
                            // End and two-hole plates of XGF are always profiled H regardless of
                            // the channel pattern.
                            if (_punchCodeList[i] == "R0000" || _punchCodeList[i] == "L0000"
                                || _punchCodeList[i] == "R1004" || _punchCodeList[i] == "L1004"
                                || _punchCodeList[i] == "R0230" || _punchCodeList[i] == "L0230")  //for RH panch in XG301
                            {
                                _punchPlateProfile.Add("H");
                            }
                            else if (isAsyChannel)
                            {
                                #region[if(isAsyChannel)]

                                // With M first, plates up to plateNumH alternate H on odd and L on
                                // even numbers, and later plates take ch2. Example: plateNumH 5
                                // and ch2 "L" give H, L, H, L, H on plates 1 to 5 and L from plate
                                // 6.
                                if (ch1 == "M")
                                {
                                    if (punchNo > plateNumH)
                                    {
                                        _punchPlateProfile.Add(ch2);
                                    }
                                    else
                                    {
                                        if (punchNo % 2 == 0)
                                        {
                                            _punchPlateProfile.Add("L");
                                        }
                                        else
                                        {
                                            _punchPlateProfile.Add("H");
                                        }
                                    }
                                }
                                else if (ch2 == "M")
                                {
                                    // With M second, only plates below plateNumH take ch1. Plate
                                    // plateNumH itself falls into the alternation and gets H,
                                    // since its parity matches plateNumH. Example: plateNumH 5
                                    // gives ch1 on plates 1 to 4, then H, L, H on 5, 6 and 7.
                                    if (punchNo < plateNumH)
                                    {
                                        _punchPlateProfile.Add(ch1);
                                    }
                                    else
                                    {
                                        // Past the H group, alternation is keyed to the parity of
                                        // plateNumH so that the L/H pattern continues without a
                                        // break across the boundary.
                                        if ((punchNo % 2 == 0 && plateNumH % 2 == 1) || (punchNo % 2 == 1 && plateNumH % 2 == 0))
                                        {
                                            _punchPlateProfile.Add("L");
                                        }
                                        else
                                        {
                                            _punchPlateProfile.Add("H");
                                        }
                                    }
                                }
                                else
                                {
                                    // Without M the pack splits at plateNumH: plates up to and
                                    // including it take ch1, and all later plates take ch2.
                                    if (punchNo <= plateNumH)
                                    {
                                        _punchPlateProfile.Add(ch1);
                                    }
                                    else
                                    {
                                        _punchPlateProfile.Add(ch2);
                                    }
                                }
                                #endregion

                            }
                            else if ((passNum == 1 && (((plateTotal % 2 == 1) && (punchNo % 2 == 1)) || ((plateTotal % 2 == 0) && (punchNo % 2 == 0))))
                              || (passNum == 2 && ((punchNo < plateNumH && punchNo % 2 == 1) || (punchNo > plateNumH && ((plateNumH % 2 == 1 && punchNo % 2 == 1) || (plateNumH % 2 == 0 && punchNo % 2 == 0))))))
                            {
                                // Reached when the condition above holds. In one pass, H goes to
                                // plates whose parity matches plateTotal, so plateTotal 9 gives H
                                // on 1, 3, 5, 7 and 9 and L on even plates. In two passes, H goes
                                // to odd plates below plateNumH and, above it, to plates sharing
                                // plateNumH's parity. Plate plateNumH itself falls to L unless its
                                // code is one of the XGF end codes.
                                _punchPlateProfile.Add("H");
                            }
                            else
                            {
                                _punchPlateProfile.Add("L");
                            }
                        }
                        else if (isAsyChannel)
                        {
                            #region[if(isAsyChannel)]

                            // XGM050 is tested before the M rules, so an asymmetrical XGM050 pack
                            // never alternates. Plates up to plateNumH take ch1, the next plate is
                            // left empty and the rest take ch2.
                            if (plateType.Contains("XGM050"))
                            {
                                // The plate right after the H group is the dividing plate on
                                // XGM050 and gets an empty profile.
                                if (punchNo == plateNumH + 1)
                                {
                                    _punchPlateProfile.Add("");
                                }
                                else if (punchNo <= plateNumH)
                                    _punchPlateProfile.Add(ch1);
                                else if (punchNo > plateNumH + 1)
                                {
                                    _punchPlateProfile.Add(ch2);
                                }
                            }
                            else if (ch1 == "M")
                            {
                                // With M first, the alternation runs backwards from plateNumH so
                                // that plate plateNumH carries the same letter as ch2. Example:
                                // ch2 "L" and plateNumH 5 give L on 1, 3 and 5, H on 2 and 4, and
                                // L from plate 6.
                                if (punchNo > plateNumH)
                                {
                                    _punchPlateProfile.Add(ch2);
                                }
                                else if ((ch2 == "L" && ((plateNumH % 2 == 0 && punchNo % 2 == 0) || (plateNumH % 2 == 1 && punchNo % 2 == 1)))
                                    || (ch2 == "H" && ((plateNumH % 2 == 1 && punchNo % 2 == 0) || (plateNumH % 2 == 0 && punchNo % 2 == 1))))
                                {
                                    _punchPlateProfile.Add("L");
                                }
                                else
                                {
                                    _punchPlateProfile.Add("H");
                                }
                            }
                            else if (ch2 == "M")
                            {
                                // With M second, plates up to plateNumH take ch1, and the plate
                                // right after it always gets the letter opposite ch1. Example: ch1
                                // "L" and plateNumH 4 give L on 1 to 4, then H, L, H on 5, 6 and
                                // 7.
                                if (punchNo <= plateNumH)
                                {
                                    _punchPlateProfile.Add(ch1);
                                }
                                else if ((ch1 == "L" && ((plateNumH % 2 == 0 && punchNo % 2 == 0) || (plateNumH % 2 == 1 && punchNo % 2 == 1)))
                                    || (ch1 == "H" && ((plateNumH % 2 == 1 && punchNo % 2 == 0) || (plateNumH % 2 == 0 && punchNo % 2 == 1))))
                                {
                                    _punchPlateProfile.Add("L");
                                }
                                else
                                {
                                    _punchPlateProfile.Add("H");
                                }
                            }
                            else
                            {
                                if (punchNo <= plateNumH)
                                {
                                    _punchPlateProfile.Add(ch1);
                                }
                                else
                                {
                                    _punchPlateProfile.Add(ch2);
                                }
                            }

                            #endregion
                        }
                        else if (punchNo % 2 == 1)
                        {
                            // Non-XGF alternation: odd plate numbers take hF1 and even ones take
                            // lF1.
                            _punchPlateProfile.Add(hF1);
                        }
                        else
                        {
                            _punchPlateProfile.Add(lF1);
                        }
                    }
                    else
                    {
                        // Without alternation every plate takes ch1, except that on XGF the end
                        // and two-hole codes are forced to H as in the branch above.
                        if (plateType.Contains("XGF"))
                        {
                            if (_punchCodeList[i] == "R0000" || _punchCodeList[i] == "L0000"
                                || _punchCodeList[i] == "R1004" || _punchCodeList[i] == "L1004"
                                || _punchCodeList[i] == "R0230" || _punchCodeList[i] == "L0230")  //for RH panch in XG301
                            {
                                _punchPlateProfile.Add("H");
                            }
                            else
                            {
                                _punchPlateProfile.Add(ch1);
                            }
                        }
                        else
                        {
                            _punchPlateProfile.Add(ch1);
                        }
                    }
                }// end for
            }
            else // for mixed
            {
                // The one-pass mixed builder gets the plate type for its XGM050 handling. The
                // two-pass builder gets no plate type and works out its own group sizes from the
                // four counts rather than using plateNumH.
                if (passNum == 1)
                {
                    GetPunchListOnePassMixedNew(plateType, nchP1S1, nchP1S2, nchP2S1, nchP2S2, isHLDivide);
                }
                else
                {
                    GetPunchListTwoPassMixedNew(isXGF100ML, nchP1S1, nchP1S2, nchP2S1, nchP2S2);
                }

                // Uses the same start-of-range parsing as the pure loop. Each branch below adds
                // exactly one profile per entry, so the lists stay aligned for the summary.
                for (i = 0; i < _punchNoList.Count; i++)
                {
                    if (_punchNoList[i].Contains("-"))
                    {
                        punchNo = System.Convert.ToInt32(_punchNoList[i].Substring(0, (_punchNoList[i].IndexOf("-") - 1)));
                    }
                    else
                    {
                        punchNo = System.Convert.ToInt32(_punchNoList[i]);
                    }

                    // Fishbone H/M mix: the first-pass block, the XGF end plates and alternate
                    // plates beyond it are H, the rest L.
                    if (isFishbone && ch1 == "H" && ch2 == "M")
                    {
                        // Example for one pass with first-pass counts 2 and 2 and plateNumH 9:
                        // plates 1 to 5 get H and 6 to 9 get L. Beyond 9 the odd plates get H and
                        // the even plates L, since plateNumH is odd.
                        if (punchNo <= (nchP1S1 + nchP1S2 + 1) || (plateType.Contains("XGF") && (_punchCodeList[i] == "R0000" || _punchCodeList[i] == "L0000" || _punchCodeList[i] == "R1004" || _punchCodeList[i] == "L1004" || _punchCodeList[i] == "R0230" || _punchCodeList[i] == "L0230"))
                            || (passNum == 1 && punchNo > plateNumH && ((plateNumH % 2 == 0 && punchNo % 2 == 0) || (plateNumH % 2 == 1 && punchNo % 2 == 1)))
                            || (passNum == 2 && (punchNo > plateNumH + nchP2S1 + nchP2S2 || (passNum == 2 && (punchNo < plateNumH && punchNo > nchP1S1 + nchP1S2 + 1 && punchNo % 2 == 1 || punchNo > plateNumH && punchNo <= plateNumH + nchP2S1 + nchP2S2 && punchNo % 2 == 1)))))
                        {
                            _punchPlateProfile.Add("H");
                        }
                        else
                        {
                            _punchPlateProfile.Add("L");
                        }
                    }
                    else if (isFishbone && ch1 == "M" && ch2 == "L")
                    {
                        // In one pass, H goes only to plates below plateNumH whose parity differs
                        // from plateNumH, so plateNumH 7 gives H on 2, 4 and 6 and L on every
                        // other plate. In two passes, H goes to odd plates before the first-pass
                        // block ends or after the second-pass block. XGF end codes are H in either
                        // case.
                        if ((plateType.Contains("XGF") && (_punchCodeList[i] == "R0000" || _punchCodeList[i] == "L0000" || _punchCodeList[i] == "R1004" || _punchCodeList[i] == "L1004" || _punchCodeList[i] == "R0230" || _punchCodeList[i] == "L0230"))
                            || (passNum == 1 && punchNo < plateNumH && ((plateNumH % 2 == 1 && punchNo % 2 == 0) || (plateNumH % 2 == 0 && punchNo % 2 == 1)))
                            || (passNum == 2 && punchNo % 2 == 1 && (punchNo < (nchP1S1 + nchP1S2 + 1) || punchNo > (plateNumH + nchP2S1 + nchP2S2))))
                        {
                            _punchPlateProfile.Add("H");
                        }
                        else
                        {
                            _punchPlateProfile.Add("L");
                        }
                    }
                    else
                    {
                        if (plateType.Contains("XGF"))
                        {
                            if (_punchCodeList[i] == "R0000" || _punchCodeList[i] == "L0000"
                                || _punchCodeList[i] == "R1004" || _punchCodeList[i] == "L1004"
                                || _punchCodeList[i] == "R0230" || _punchCodeList[i] == "L0230")  //for RH panch in XG301
                            {
                                _punchPlateProfile.Add("H");
                            }
                            else
                            {
                                if (plateType.Contains("XGM050"))
                                {
                                    // XGM050 has one extra dividing plate after the first group;
                                    // it carries no profile.
                                    if ((passNum == 1 && punchNo == plateNumH + 1) || (passNum == 2 && punchNo == plateNumH + nchP2S1 + nchP2S2 + 1))
                                    {
                                        _punchPlateProfile.Add("");
                                    }
                                    else if (punchNo <= plateNumH || (passNum == 2 && punchNo > plateNumH + nchP2S1 + nchP2S2))
                                    {
                                        _punchPlateProfile.Add(ch1);
                                    }
                                    else
                                    {
                                        _punchPlateProfile.Add(ch2);
                                    }
                                }
                                else
                                {
                                    // Two-pass packs return to ch1 after the second-pass block.
                                    // Example: plateNumH 11 with second-pass counts 2 and 2 gives
                                    // ch1 on 1 to 11, ch2 on 12 to 15 and ch1 from plate 16.
                                    if (punchNo <= plateNumH || (passNum == 2 && punchNo > plateNumH + nchP2S1 + nchP2S2))
                                    {
                                        _punchPlateProfile.Add(ch1);
                                    }
                                    else
                                    {
                                        _punchPlateProfile.Add(ch2);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-XGF mixes follow the same split as the XGF branch above, but
                            // without forcing end codes to H.
                            if (plateType.Contains("XGM050"))
                            {
                                // The empty profile falls on plateNumH + 1 in one pass, and in two
                                // passes on the plate right after the second-pass block. For
                                // example, plateNumH 11 with counts 2 and 2 puts it on plate 16,
                                // and later plates take ch1.
                                if ((passNum == 1 && punchNo == plateNumH + 1) || (passNum == 2 && punchNo == plateNumH + nchP2S1 + nchP2S2 + 1))
                                {
                                    _punchPlateProfile.Add("");
                                }
                                else if (punchNo <= plateNumH || (passNum == 2 && punchNo > plateNumH + nchP2S1 + nchP2S2))
                                {
                                    _punchPlateProfile.Add(ch1);
                                }
                                else
                                {
                                    _punchPlateProfile.Add(ch2);
                                }
                            }
                            else
                            {
                                if (punchNo <= plateNumH || (passNum == 2 && punchNo > plateNumH + nchP2S1 + nchP2S2))
                                {
                                    _punchPlateProfile.Add(ch1);
                                }
                                else
                                {
                                    _punchPlateProfile.Add(ch2);
                                }
                            }
                        }

                    }
                }
            }



            //summery list
            int[] totalNumberList = new int[20];
            // totalNumberList stores each summary row's plate count by row index, and its 20 slots
            // limit the summary to 20 distinct code and profile pairs. hasSameOne is reset before
            // each row test and set only on a match, so after the inner loop it tells whether
            // entry k joined an existing row.
            bool hasSameOne = false;
            // Seeds the summary with the first punch entry and a count of 1, so an empty punch
            // list throws here; a range as the first entry is still counted as one plate.
            _punchSummeryCode.Add(_punchCodeList[0]);
            _punchSummeryPlate.Add(_punchPlateProfile[0]);
            totalNumberList[0] = 1;
            // Groups punch entries by the pair (punch code, channel profile); a new pair opens a
            // summary row, a repeated pair adds its plate count to the existing row.
            for (int k = 1; k < _punchCodeList.Count; k++)
            {
                // Linear search over the rows created so far; the first row with an equal code and
                // profile takes the entry.
                for (int j = 0; j < _punchSummeryCode.Count; j++)
                {
                    hasSameOne = false;
                    if (_punchSummeryCode[j] == _punchCodeList[k])
                    {
                        if (_punchPlateProfile[k] == _punchSummeryPlate[j])
                        {
                            if (_punchNoList[k].Contains("-"))
                            {
                                int index = _punchNoList[k].IndexOf("-");
                                // Range text is "a - b": the start ends one character before the
                                // dash and the end begins two characters after it. Only every
                                // second plate in a range gets the same punch, so "2 - 8" counts
                                // (8-2)/2+1 = 4 plates.
                                int num1 = System.Convert.ToInt32(_punchNoList[k].Substring(0, (index - 1)));
                                int num2 = System.Convert.ToInt32(_punchNoList[k].Substring(index + 2));
                                totalNumberList[j] = totalNumberList[j] + (num2 - num1) / 2 + 1;
                            }
                            else
                            {
                                totalNumberList[j]++;
                            }

                            hasSameOne = true;
                            break;
                        }
                    }
                }

                // Example: the one-pass entries 1 "#1234", "2 - 4" R1234, "3 - 5" L1234, 6 R1234
                // and 7 L0000, all with one profile, yield rows #1234 = 1, R1234 = 2 + 1 = 3,
                // L1234 = 2 and L0000 = 1, which adds up to the 7 plates.
                if (!hasSameOne)
                {
                    _punchSummeryCode.Add(_punchCodeList[k]);
                    _punchSummeryPlate.Add(_punchPlateProfile[k]);
                    if (_punchNoList[k].Contains("-"))
                    {
                        int index = _punchNoList[k].IndexOf("-");
                        int num1 = System.Convert.ToInt32(_punchNoList[k].Substring(0, (index - 1)));
                        int num2 = System.Convert.ToInt32(_punchNoList[k].Substring(index + 2));
                        // Count - 1 is the index of the row just added.
                        totalNumberList[_punchSummeryCode.Count - 1] = (num2 - num1) / 2 + 1;
                    }
                    else
                    {
                        totalNumberList[_punchSummeryCode.Count - 1] = 1;
                    }
                }
            }

            // A zero count marks the end of the used slots, so every used row must have a count of
            // at least 1 or later rows are dropped.
            for (int m = 0; m < totalNumberList.Length; m++)
            {
                if (totalNumberList[m] == 0)
                {
                    break;
                }
                else
                {
                    // Counts become text in row order, aligned with _punchSummeryCode and
                    // _punchSummeryPlate.
                    _punchSummeryNo.Add(totalNumberList[m].ToString());
                }
            }
        }

        /// <summary>
        /// Builds the one-pass pure punch list. Plate 1 is the covered "#1234", the last plate is
        /// the end plate, and inner plates alternate between two punch codes. With more than five
        /// plates the inner plates are folded into two range rows.
        /// </summary>
        private void GetPunchListOnePassPureNew(int numSide1, int numSide2, bool isXG101)
        {
            // Index 0 of side and code is used for odd plate numbers and index 1 for even ones;
            // endSideCode holds the single end-plate code.
            List<string> side = new List<string>();
            List<string> code = new List<string>();
            List<string> endSideCode = new List<string>();

            // Example: 3 and 3 channels give plateNum 7, Left in and end code L0000. The entries
            // are 1 "#1234", "2 - 4" R1234 Right, "3 - 5" L1234 Left, 6 R1234 Right and 7 L0000
            // Left.
            int plateNum = numSide1 + numSide2 + 1;

            // The inlet side is the side with fewer channels; XG101 takes the opposite choice.
            if ((numSide1 <= numSide2 && !isXG101) || (numSide1 > numSide2 && isXG101))//Left in. endplate boardside holes on side 2, endplate blindside on side1. 
            {
                side.Add("Left");
                side.Add("Right");
                code.Add("L1234");
                code.Add("R1234");
                // End-plate orientation follows plate-count parity so that it matches the
                // alternation of the inner plates.
                if (plateNum % 2 == 0)
                {
                    endSideCode.Add("R0000");
                }
                else  //endplate on side 2
                {
                    endSideCode.Add("L0000");
                }
            }
            else  //right in, endplate boardside holes on side 1, endplate blindside on side2
            {
                side.Add("Right");
                side.Add("Left");
                code.Add("R1234");
                code.Add("L1234");

                // The right-in branch mirrors the parity rule, so for the same plate count the end
                // code flips between R0000 and L0000 when the inlet side flips.
                if (plateNum % 2 != 0)
                {
                    endSideCode.Add("R0000");
                }
                else
                {
                    endSideCode.Add("L0000");
                }
            }

            // The loop variable is moved forward inside the body when ranges are written, so not
            // every value of i is visited.
            for (int i = 1; i <= plateNum; i++)
            {

                // Every plate but the last is a four-hole plate; the last one takes the end code.
                if (i <= (plateNum - 1))
                {
                    if (i == 1)
                    { //plate #1
                        // Plate 1 is always the covered plate with side "#", whatever the inlet
                        // side.
                        _punchNoList.Add(i.ToString());
                        _punchFlowinSide.Add("#");
                        _punchCodeList.Add("#1234");
                    }
                    else if (plateNum <= 5 || i == 1 || (plateNum > 5 && i == (plateNum - 1) && (plateNum % 2 != 0)))
                    {
                        // With five or fewer plates every inner plate is listed alone. With more,
                        // only the second-to-last plate of an odd plateNum is listed alone,
                        // because the two ranges then cover an even number of inner plates and
                        // leave that one out.
                        _punchNoList.Add(i.ToString());
                        if (i % 2 == 1)
                        {
                            _punchFlowinSide.Add(side[0]);
                            _punchCodeList.Add(code[0]);
                        }
                        else
                        {
                            _punchFlowinSide.Add(side[1]);
                            _punchCodeList.Add(code[1]);
                        }
                    }
                    else if (plateNum > 5 && i == 2)
                    {
                        // Counts the inner plates excluding plate 1 and the end plate. Example:
                        // plateNum 9 gives nume 7 and ranges "2 - 6" and "3 - 7", then plate 8
                        // alone.
                        int nume = plateNum - 1 - 1; //no endplate, no #1
                        // nume counts the inner plates. The two ranges start at 2 and 3 and step
                        // by 2, so together they cover nume plates when nume is even and nume - 1
                        // when it is odd. Example: plateNum 8 gives nume 6, ranges "2 - 6" and "3
                        // - 7", and plate 8 as the end plate.
                        int minus1;
                        int minus2;
                        if (nume % 2 == 0)
                        {
                            minus1 = (i + 2 * (nume / 2 - 1) + 1);
                            minus2 = (i + 2 * (nume / 2 - 1));
                        }
                        else
                        {
                            minus1 = (i + 2 * ((nume - 1) / 2 - 1) + 1);
                            minus2 = (i + 2 * ((nume - 1) / 2 - 1));
                        }



                        // The range starting on the even plate 2 takes the even-plate side and
                        // code, and the one starting on plate 3 takes the odd-plate pair.
                        _punchNoList.Add(i.ToString() + " - " + minus2.ToString());
                        _punchFlowinSide.Add(side[1]);
                        _punchCodeList.Add(code[1]);

                        _punchNoList.Add((i + 1).ToString() + " - " + minus1.ToString());
                        _punchFlowinSide.Add(side[0]);
                        _punchCodeList.Add(code[0]);

                        // Skips the loop past the plates covered by the two ranges; the
                        // for-increment then moves to the next uncovered plate.
                        i = Math.Max(minus2, minus1);
                    }
                }
                else
                {
                    // The end plate's side follows its parity like the inner plates, while its
                    // code was chosen from plateNum at the start.
                    _punchNoList.Add(i.ToString());
                    _punchCodeList.Add(endSideCode[0]);

                    if (i % 2 == 1)
                    {
                        _punchFlowinSide.Add(side[0]);
                    }
                    else
                    {
                        _punchFlowinSide.Add(side[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the two-pass pure punch list with a first end plate at plateNumLow, a last end
        /// plate at plateTotal, and range rows folding long runs of inner plates in each pass.
        /// </summary>
        private void GetPunchListTwoPassPureNew(string plateType, bool isAsyChannel, int numSide1Pass1, int numSide2Pass1, int numSide1Pass2, int numSide2Pass2)
        {
            // side[0] goes with odd plates and side[1] with even plates. code[1] is the odd-plate
            // code and code[0] the even-plate code. endSideCode[1] is the end plate of pass 1 and
            // endSideCode[2] the last plate.
            List<string> side = new List<string>();
            List<string> code = new List<string>();
            List<string> endSideCode = new List<string>();

            // Asymmetrical XGM050 adds a dividing plate plus one extra plate to the first pass.
            bool hasDividingPlate = (isAsyChannel && plateType.Contains("XGM050")) ? true : false;

            // Example: pass-1 counts 3 and 3 give 7 plates including the covered first plate;
            // pass-2 counts 2 and 2 add 4, so plateTotal is 11.
            int plateNumLow = numSide1Pass1 + numSide2Pass1 + 1;
            // With the dividing plate, plateNumLow grows by 2. Plates plateNumLow - 2 and
            // plateNumLow both take the pass-1 end code, and plateNumLow - 1 is the dividing
            // plate. Example: counts 3 and 3 give plateNumLow 9, with 0230 plates on 7 and 9 and
            // the dividing plate on 8.
            if (hasDividingPlate)
                plateNumLow = plateNumLow + 2;

            // plateNumHigh counts only the second-pass plates, so plateTotal is the last plate of
            // pass 2.
            int plateNumHigh = numSide1Pass2 + numSide2Pass2;
            int plateTotal = plateNumLow + plateNumHigh;

            // The inlet is Left when side 1 has no more channels than side 2 over both passes;
            // unlike the one-pass builder, no XG101 flag can reverse it.
            if ((numSide1Pass1 + numSide1Pass2) <= (numSide2Pass1 + numSide2Pass2))
            {
                //Left in
                side.Add("Left");
                side.Add("Right");
                code.Add("R1234");
                code.Add("L1234");
                endSideCode.Add("L1234");
                if (plateNumLow % 2 == 0)
                {
                    // Both end codes are chosen by parity: the first end plate's code follows
                    // plateNumLow and the last plate's code follows plateTotal. Example: counts 3,
                    // 3, 2 and 2 give plateNumLow 7 and plateTotal 11, so left-in picks L0230 and
                    // L1004.
                    endSideCode.Add("R0230");
                }
                else
                {
                    endSideCode.Add("L0230");
                }

                if (plateTotal % 2 == 0)
                {
                    endSideCode.Add("R1004");
                }
                else
                {
                    endSideCode.Add("L1004");
                }
            }
            else
            {
                //Right in
                side.Add("Right");
                side.Add("Left");
                endSideCode.Add("R1234");
                code.Add("L1234");
                code.Add("R1234");

                if (plateNumLow % 2 == 0)
                {
                    endSideCode.Add("L0230");
                }
                else
                {
                    endSideCode.Add("R0230");
                }

                if (plateTotal % 2 == 0)
                {
                    endSideCode.Add("L1004");
                }
                else
                {
                    endSideCode.Add("R1004");
                }

            }

            // Full trace for counts 3, 3, 2 and 2: 1 "#1234"; "2 - 4" R1234 and "3 - 5" L1234; 6
            // R1234 alone; 7 L0230; 8, 9 and 10 listed alone; 11 L1004.
            for (int i = 1; i <= plateTotal; i++)
            {

                if (i == 1)
                { //plate #1

                    _punchNoList.Add(i.ToString());
                    _punchFlowinSide.Add("#");
                    _punchCodeList.Add("#1234");
                }
                else if (i == plateNumLow || ((i == plateNumLow - 1 || i == plateNumLow - 2) && hasDividingPlate))//divided plate, second endplate
                {
                    // Only the middle of the three plates becomes the dividing plate; the plates
                    // on either side of it fall through to the end-code part.
                    if (i == plateNumLow - 1 && hasDividingPlate)
                    {
                        _punchNoList.Add(i.ToString());
                        _punchFlowinSide.Add("#");
                        _punchCodeList.Add("DIVIDINGPLATE");
                    }
                    else
                    {
                        _punchNoList.Add(i.ToString());
                        _punchCodeList.Add(endSideCode[1]);
                        if (i % 2 != 0)
                        {
                            _punchFlowinSide.Add(side[0]);
                        }
                        else
                        {
                            _punchFlowinSide.Add(side[1]);
                        }
                    }
                } // if endplate
                else if (i == plateTotal)
                {
                    // The last plate's side follows its parity, like every other plate.
                    _punchNoList.Add(i.ToString());
                    _punchCodeList.Add(endSideCode[2]);
                    if (i % 2 != 0)
                    {
                        _punchFlowinSide.Add(side[0]);
                    }
                    else
                    {
                        _punchFlowinSide.Add(side[1]);
                    }
                }
                else if ((plateNumLow <= 5 && (!hasDividingPlate && i <= plateNumLow - 1)) ||
                    (plateNumLow <= 7 && hasDividingPlate && i <= plateNumLow - 3) ||
                (plateNumLow > 5 && plateNumLow % 2 == 1 && i == plateNumLow - 1 && !hasDividingPlate) ||
                (hasDividingPlate && plateNumLow > 7 && plateNumLow % 2 == 1 && i == plateNumLow - 3) ||
                ((plateNumLow % 2 == 0 && ((plateNumHigh <= 4 && i <= plateTotal - 1 && i >= plateNumLow + 1) ||
                (plateNumHigh % 2 == 0 && plateNumHigh > 4 && i == plateTotal - 1))) ||
                (plateNumLow % 2 == 1 && ((plateNumHigh <= 5 && i <= plateTotal - 1 && i >= plateNumLow + 1) ||
                (plateNumHigh % 2 == 1 && plateNumHigh > 5 && i == plateTotal - 1 || plateNumHigh > 5 && i == plateNumLow + 1)))))
                {
                    // Punch tow pass class 1, 3, 5
                    //colum Start
                    _punchNoList.Add(i.ToString());

                    // Plates listed alone use code[0] with side[1] on even numbers and code[1]
                    // with side[0] on odd ones, the same pairing the range rows below use.
                    if (i % 2 == 0)
                    {
                        _punchCodeList.Add(code[0]);
                        _punchFlowinSide.Add(side[1]);
                    }
                    else
                    {
                        _punchCodeList.Add(code[1]);
                        _punchFlowinSide.Add(side[0]);
                    }

                }
                else if ((((plateNumLow > 5 && !hasDividingPlate) || (plateNumLow > 7 && hasDividingPlate)) && i == 2) ||
                    ((plateNumLow % 2 == 0 && plateNumHigh > 4 && i == plateNumLow + 1) ||
                    (plateNumLow % 2 == 1 && plateNumHigh > 5 && i == plateNumLow + 2)))
                {
                    // Inner plates to fold: for pass 1, everything but the first plate and the end
                    // plate (and the two dividing-area plates); for pass 2, the pass length minus
                    // one or two.
                    int minusNum;
                    if (i == 2)
                    {
                        if (hasDividingPlate)
                            minusNum = plateNumLow - 1 - 1 - 1 - 1;
                        else
                            minusNum = plateNumLow - 1 - 1;
                    }
                    else if (i == plateNumLow + 1)
                    {
                        // A fold that starts right after an even plateNumLow covers every
                        // second-pass plate but the last. Example: plateNumLow 8 and plateNumHigh
                        // 6 give "9 - 11" and "10 - 12", then 13 alone and 14 as the last plate.
                        minusNum = plateNumHigh - 1;
                    }
                    else
                    {
                        // Example for an odd plateNumLow: plateNumLow 7 and plateNumHigh 8 give
                        // plate 8 alone, then "9 - 13" and "10 - 14", and 15 as the last plate.
                        minusNum = plateNumHigh - 1 - 1; //no endplate, no #1
                    }
                    int minus1;
                    int minus2;
                    // An odd count drops one plate from the ranges, and that plate is listed alone
                    // by the branch above.
                    if (minusNum % 2 == 0)
                    {
                        // Whichever of minus1 and minus2 shares i's parity ends the range that
                        // starts at i, and the other ends the range that starts at i + 1.
                        if (i % 2 == 0)
                        {
                            minus2 = (i + 2 * (minusNum / 2 - 1));
                            minus1 = (i + 2 * (minusNum / 2 - 1) + 1);
                        }
                        else
                        {
                            minus1 = (i + 2 * (minusNum / 2 - 1));
                            minus2 = (i + 2 * (minusNum / 2 - 1) + 1);
                        }
                    }
                    else
                    {
                        if (i % 2 == 0)
                        {
                            minus2 = (i + 2 * ((minusNum - 1) / 2 - 1));
                            minus1 = (i + 2 * ((minusNum - 1) / 2 - 1) + 1);
                        }
                        else
                        {
                            minus1 = (i + 2 * ((minusNum - 1) / 2 - 1));
                            minus2 = (i + 2 * ((minusNum - 1) / 2 - 1) + 1);
                        }
                    }

                    if (i % 2 == 0)
                    {
                        // The row starting at i is added first, so range rows come in pairs with
                        // the lower start first.
                        _punchNoList.Add(i.ToString() + " - " + minus2.ToString());
                        _punchFlowinSide.Add(side[1]);
                        _punchCodeList.Add(code[0]);
                        _punchNoList.Add((i + 1).ToString() + " - " + minus1.ToString());
                        _punchFlowinSide.Add(side[0]);
                        _punchCodeList.Add(code[1]);
                    }
                    else
                    {
                        _punchNoList.Add(i.ToString() + " - " + minus1.ToString());
                        _punchFlowinSide.Add(side[0]);
                        _punchCodeList.Add(code[1]);
                        _punchNoList.Add((i + 1).ToString() + " - " + minus2.ToString());
                        _punchFlowinSide.Add(side[1]);
                        _punchCodeList.Add(code[0]);
                    }

                    // Both ranges share the same step of 2, so the larger end is the last plate
                    // they cover.
                    i = Math.Max(minus2, minus1);

                } //if speical column

            }

        }

        /// <summary>
        /// Builds the one-pass mixed punch list: an H group, then an L group (with an XGM050
        /// dividing plate and a second covered plate between them), then the end plate.
        /// </summary>
        private void GetPunchListOnePassMixedNew(string plateType, int numSide1High, int numSide2High, int numSide1Low, int numSide2Low, bool isBlockMixed)
        {
            // Index 0 of side and code goes with odd plates in the H group; in the second group of
            // an XGM050 pack the pairing flips to even plates.
            List<string> side = new List<string>();
            List<string> code = new List<string>();
            List<string> endSideCode = new List<string>();

            int plateNumHigh;
            int plateNumLow;
            // With a block mix the extra plate belongs to the L group rather than the H group.
            if (isBlockMixed)
            {
                // Example: H counts 3 and 3 with L counts 2 and 2 give groups of 6 and 5 with a
                // block mix, or 7 and 4 without one on non-XGM050 types; that is the same 11
                // plates either way.
                plateNumHigh = numSide1High + numSide2High;
                plateNumLow = numSide1Low + numSide2Low + 1;
            }
            else
            {
                plateNumHigh = numSide1High + numSide2High + 1;
                if (plateType.Contains("XGM050"))
                {
                    // XGM050 keeps an extra plate in the L group as well, so its total is one
                    // higher than other types even before the dividing plate is added below.
                    plateNumLow = numSide1Low + numSide2Low + 1;
                }
                else
                {
                    plateNumLow = numSide1Low + numSide2Low;
                }
            }

            int plateTotal = plateNumHigh + plateNumLow;

            // H is the inlet when side 1 has no more channels than side 2 across both groups. Only
            // the H-in branch chooses the end code by the parity of plateTotal, counted before any
            // XGM050 increment.
            if ((numSide1High + numSide1Low) <= (numSide2High + numSide2Low))
            {
                //H in
                side.Add("Left");
                side.Add("Right");
                code.Add("L1234");
                code.Add("R1234");

                if (plateTotal % 2 == 0)
                {
                    endSideCode.Add("R0000");
                }
                else
                {
                    endSideCode.Add("L0000");
                }
            }
            else
            {
                //L in
                side.Add("Right");
                side.Add("Left");
                code.Add("R1234");
                code.Add("L1234");
                // With L as the inlet the end plate is always L0000, whatever the parity.
                endSideCode.Add("L0000");
            }

            if (plateType.Contains("XGM050"))
            {
                // Makes room in the plate numbering for the XGM050 dividing plate.
                plateTotal++;
            }

            // Example for counts 2, 2, 2 and 2 without XGM050: 1 "#1234"; "2 - 4" R1234 and "3 -
            // 5" L1234; 6, 7 and 8 alone; 9 L0000.
            for (int i = 1; i <= plateTotal; i++)
            {
                // On XGM050, plate plateNumHigh + 1 is the dividing plate and plateNumHigh + 2 is
                // a second covered "#1234" plate, both with side "#".
                if (plateType.Contains("XGM050") && i == (plateNumHigh + 1))
                {
                    _punchNoList.Add(i.ToString());
                    _punchFlowinSide.Add("#");
                    _punchCodeList.Add("DIVIDINGPLATE");
                }
                else
                {
                    // The last plate of the loop range is the end plate; all earlier plates are
                    // dividing, covered or four-hole plates.
                    if (i <= plateTotal - 1)
                    {
                        if (i == 1 || (plateType.Contains("XGM050") && i == plateNumHigh + 2))
                        { //plate #1
                            _punchNoList.Add(i.ToString());
                            _punchFlowinSide.Add("#");
                            _punchCodeList.Add("#1234");
                        }
                        else if (
                        (plateNumHigh <= 4 && i > 1 && i <= plateNumHigh) ||
                        (plateNumHigh > 4 && i == plateNumHigh && plateNumHigh % 2 == 0) ||
                        (plateNumLow <= 5 && i > plateNumHigh) ||
                        (plateNumLow > 5 && i == plateTotal - 1 && ((plateNumLow % 2 == 0 && !plateType.Contains("XGM050"))
                        || (plateNumLow % 2 == 1 && plateType.Contains("XGM050")))))
                        {
                            // Punch plate one pass class 1, basic -> 1,3,5,7,9 or many
                            _punchNoList.Add(i.ToString());
                            // On XGM050 the second group uses side[0] and code[0] on even plate
                            // numbers instead of odd ones. Example: with plateNumHigh 5 the
                            // dividing plate is 6, the covered plate is 7, and plate 8 gets the
                            // side[0] pair.
                            if ((i % 2 == 1 && (!plateType.Contains("XGM050") || i <= plateNumHigh)) ||
                                (i % 2 == 0 && plateType.Contains("XGM050") && i > plateNumHigh + 1))
                            {
                                _punchFlowinSide.Add(side[0]);
                                _punchCodeList.Add(code[0]);
                            }
                            else
                            {
                                _punchFlowinSide.Add(side[1]);
                                _punchCodeList.Add(code[1]);
                            }
                        }
                        else if ((plateNumHigh > 4 && i == 2) ||
                            (plateNumLow > 4 && i == plateNumHigh + 1 && !plateType.Contains("XGM050")) ||
                            (plateNumLow > 5 && i == plateNumHigh + 3 && plateType.Contains("XGM050")))
                        {
                            // nume is the number of plates the two ranges should cover in the
                            // group being folded.
                            int nume;
                            if (i == 2)
                            {
                                nume = plateNumHigh - 1; //no first plate
                            }
                            else if (plateType.Contains("XGM050"))
                            {
                                nume = plateNumLow - 2; //no dividing plate, no endplate
                            }
                            else
                            {
                                nume = plateNumLow - 1; //no endplate
                            }

                            int minus1;
                            int minus2;
                            // As in the other builders, the range starting at i ends on whichever
                            // bound shares i's parity, and an odd nume leaves the last plate for
                            // the single-plate branch.
                            if (nume % 2 == 0)
                            {
                                if (i % 2 == 0)
                                {
                                    minus1 = (i + 2 * (nume / 2 - 1) + 1);
                                    minus2 = (i + 2 * (nume / 2 - 1));
                                }
                                else
                                {
                                    minus2 = (i + 2 * (nume / 2 - 1) + 1);
                                    minus1 = (i + 2 * (nume / 2 - 1));
                                }
                            }
                            else
                            {
                                if (i % 2 == 0)
                                {
                                    minus1 = (i + 2 * ((nume - 1) / 2 - 1) + 1);
                                    minus2 = (i + 2 * ((nume - 1) / 2 - 1));
                                }
                                else
                                {
                                    minus2 = (i + 2 * ((nume - 1) / 2 - 1) + 1);
                                    minus1 = (i + 2 * ((nume - 1) / 2 - 1));
                                }
                            }
                            if (i % 2 == 1)
                            {
                                _punchNoList.Add(i.ToString() + " - " + minus1.ToString());
                                _punchNoList.Add((i + 1).ToString() + " - " + minus2.ToString());
                            }
                            else
                            {
                                _punchNoList.Add(i.ToString() + " - " + minus2.ToString());
                                _punchNoList.Add((i + 1).ToString() + " - " + minus1.ToString());
                            }

                            // The XGM050 flip applies from the second-group fold start,
                            // plateNumHigh + 3; from there on, even starts take the side[0] pair
                            // first.
                            if ((i % 2 == 1 && (!plateType.Contains("XGM050") || i <= plateNumHigh)) ||
                                (i % 2 == 0 && plateType.Contains("XGM050") && i > plateNumHigh + 2))
                            {
                                _punchFlowinSide.Add(side[0]);
                                _punchCodeList.Add(code[0]);
                                _punchFlowinSide.Add(side[1]);
                                _punchCodeList.Add(code[1]);
                            }
                            else
                            {
                                _punchFlowinSide.Add(side[1]);
                                _punchCodeList.Add(code[1]);
                                _punchFlowinSide.Add(side[0]);
                                _punchCodeList.Add(code[0]);
                            }

                            i = Math.Max(minus2, minus1);
                        }
                    }
                    else
                    {
                        // The end plate takes side[0] on an odd number normally, and on an even
                        // number on XGM050 because of the extra dividing plate.
                        _punchNoList.Add(i.ToString());
                        _punchCodeList.Add(endSideCode[0]);
                        if ((i % 2 == 1 && !plateType.Contains("XGM050")) ||
                            (i % 2 == 0 && plateType.Contains("XGM050")))
                        {
                            _punchFlowinSide.Add(side[0]);
                        }
                        else
                        {
                            _punchFlowinSide.Add(side[1]);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Builds the two-pass mixed punch list. H-in when side 1 has no more channels than side 2,
        /// else L-in, which mirrors the plate sides and codes left for right.
        /// </summary>
        private void GetPunchListTwoPassMixedNew(bool XGF100ML, int numSide1High, int numSide2High, int numSide1Low, int numSide2Low)
        {
            List<string> side = new List<string>();
            List<string> code = new List<string>();
            List<string> endSideCode = new List<string>();

            // plateNumH1 is the plate that ends the first half, one past the sum of all four
            // channel counts; plateNumL2 counts the second half. Example: counts 3, 3, 2 and 2
            // give plateNumH1 11, plateNumL2 10 and plateTotal 21.
            int plateNumH1 = numSide1High + numSide1Low + numSide2High + numSide2Low + 1;
            int plateNumL2 = numSide1High + numSide1Low + numSide2High + numSide2Low;
            int plateTotal = plateNumH1 + plateNumL2;
            // For XGF with ML one plate moves from the H run to the L run.
            int noH1 = XGF100ML ? numSide1High + numSide2High - 1 : numSide1High + numSide2High;
            // noH1 and noL1 are the lengths of the runs folded below. Example: with the XGF ML
            // flag, pass-1 counts 3 and 3 and pass-2 counts 2 and 2, noH1 drops from 6 to 5 and
            // noL1 rises from 4 to 5.
            int noL1 = XGF100ML ? numSide1Low + numSide2Low + 1 : numSide1Low + numSide2Low;

            // Both end-code slots hold the same 1004 code of the inlet side, so plates plateNumH1
            // and plateTotal share a code and differ only in side, which follows parity.
            if ((numSide1High + numSide1Low) <= (numSide2High + numSide2Low))
            {
                //H in
                side.Add("Left");
                side.Add("Right");
                endSideCode.Add("L1234");
                code.Add("R1234");
                code.Add("L1234");
                endSideCode.Add("L1004");
                endSideCode.Add("L1004");
            }
            else
            {
                //L in
                side.Add("Right");
                side.Add("Left");
                endSideCode.Add("R1234");
                code.Add("L1234");
                code.Add("R1234");
                endSideCode.Add("R1004");
                endSideCode.Add("R1004");
            }

            // Trace for counts 3, 3, 2 and 2: 1 "#1234"; "2 - 6" R1234 and "3 - 7" L1234; 8, 9 and
            // 10 alone; 11 L1004; 12, 13 and 14 alone; "15 - 19" L1234 and "16 - 20" R1234; 21
            // L1004.
            for (int i = 1; i <= plateTotal; i++)
            {
                if (i == 1)
                {
                    //plate #1
                    _punchNoList.Add(i.ToString());
                    _punchFlowinSide.Add("#");
                    _punchCodeList.Add("#1234");
                }
                else if (i == plateNumH1)
                {
                    _punchNoList.Add(i.ToString());
                    _punchCodeList.Add(endSideCode[1]);
                    if (i % 2 != 0)
                    {
                        _punchFlowinSide.Add(side[0]);
                    }
                    else
                    {
                        _punchFlowinSide.Add(side[1]);
                    }
                }
                else if (i == plateTotal)
                {
                    _punchNoList.Add(i.ToString());
                    _punchCodeList.Add(endSideCode[2]);
                    if (i % 2 != 0)
                    {
                        _punchFlowinSide.Add(side[0]);
                    }
                    else
                    {
                        _punchFlowinSide.Add(side[1]);
                    }
                }
                else if ((noH1 <= 3 && i <= noH1 + 1) ||
                    (noH1 > 3 && i == noH1 + 1 && (noH1 + 1) % 2 == 0) ||
                    (noL1 <= 4 && i <= noH1 + noL1 && i > noH1) ||
                    (noL1 > 4 && i == plateNumH1 - 1 && noL1 % 2 == 0)
                    || (noL1 % 2 == 1 && ((noL1 <= 3 && i <= plateNumH1 + noL1 && i >= plateNumH1 + 1) || (noL1 > 3 && i == plateNumH1 + noL1)))
                    || (noL1 % 2 == 0 && ((noL1 <= 4 && i <= plateNumH1 + noL1 - 1 && i >= plateNumH1 + 1) || (noL1 > 4 && i == plateNumH1 + 1)))
                    || (noH1 <= 4 && i <= plateTotal - 1 && i >= plateNumH1 + noL1)
                    || (noH1 > 4 && i == plateNumH1 + plateNumL2 - 1 && noH1 % 2 == 0))
                {
                    #region[Deal with the straight line case]
                    // Punch tow pass class 1, 3, 5
                    //colum Start
                    _punchNoList.Add(i.ToString());

                    // Even plates take code[0] and side[1], odd plates code[1] and side[0].
                    if (i % 2 == 0)
                    {
                        _punchCodeList.Add(code[0]);
                    }
                    else
                    {
                        _punchCodeList.Add(code[1]);
                    }

                    if (i % 2 != 0)
                    {
                        _punchFlowinSide.Add(side[0]);
                    }
                    else
                    {
                        _punchFlowinSide.Add(side[1]);
                    }
                    #endregion

                }
                else if ((noH1 > 3 && i == 2) ||
                    (noL1 > 4 && i == noH1 + 1 + 1) ||
                    (noL1 % 2 == 1 && noL1 > 3 && i == plateNumH1 + 1) ||
                    (noL1 % 2 == 0 && noL1 > 4 && i == plateNumH1 + 2) ||
                    (noH1 > 4 && ((i == plateNumH1 + noL1 && !XGF100ML) || (i == plateNumH1 + noL1 + 1 && XGF100ML))))
                {
                    #region[Deal with the enlarge situation]
                    // minusNum is how many plates the pair of ranges covers. The run starting at
                    // plate 2 covers all noH1 plates, so noH1 6 gives "2 - 6" and "3 - 7". The run
                    // near the end starts at plateNumH1 + noL1, or one plate later with the XGF ML
                    // flag, and covers noH1 plates again before the last plate.
                    int minusNum = 0;
                    if (noH1 > 3 && i == 2)
                    {
                        minusNum = noH1;
                    }
                    else if (noL1 > 4 && i == noH1 + 1 + 1)
                    {
                        minusNum = noL1 - 1;
                    }
                    else if (noL1 % 2 == 1 && noL1 > 3 && i == plateNumH1 + 1)
                    {
                        minusNum = noL1;
                    }
                    else if (noL1 % 2 == 0 && noL1 > 4 && i == plateNumH1 + 2)
                    {
                        minusNum = noL1 - 1;
                    }
                    else if (noH1 > 4)
                    {
                        if ((i == plateNumH1 + noL1 && !XGF100ML) || (i == plateNumH1 + noL1 + 1 && XGF100ML))
                        {
                            minusNum = noH1;
                        }
                    }
                    int minus1;
                    int minus2;
                    // Same parity rule as the other builders: the range starting at i ends on the
                    // bound that shares i's parity, and an odd minusNum leaves one plate for the
                    // single-plate branch.
                    if (minusNum % 2 == 0)
                    {
                        if (i % 2 == 0)
                        {
                            minus2 = (i + 2 * (minusNum / 2 - 1));
                            minus1 = (i + 2 * (minusNum / 2 - 1) + 1);
                        }
                        else
                        {
                            minus1 = (i + 2 * (minusNum / 2 - 1));
                            minus2 = (i + 2 * (minusNum / 2 - 1) + 1);
                        }
                    }
                    else
                    {
                        if (i % 2 == 0)
                        {
                            minus2 = (i + 2 * ((minusNum - 1) / 2 - 1));
                            minus1 = (i + 2 * ((minusNum - 1) / 2 - 1) + 1);
                        }
                        else
                        {
                            minus1 = (i + 2 * ((minusNum - 1) / 2 - 1));
                            minus2 = (i + 2 * ((minusNum - 1) / 2 - 1) + 1);
                        }
                    }

                    if (i % 2 == 0)
                    {
                        _punchNoList.Add(i.ToString() + " - " + minus2.ToString());
                        _punchFlowinSide.Add(side[1]);
                        _punchCodeList.Add(code[0]);
                    }
                    else
                    {
                        _punchNoList.Add(i.ToString() + " - " + minus1.ToString());
                        _punchFlowinSide.Add(side[0]);
                        _punchCodeList.Add(code[1]);
                    }

                    if (i % 2 == 0)
                    {
                        _punchNoList.Add((i + 1).ToString() + " - " + minus1.ToString());
                        _punchFlowinSide.Add(side[0]);
                        _punchCodeList.Add(code[1]);
                    }
                    else
                    {
                        _punchNoList.Add((i + 1).ToString() + " - " + minus2.ToString());
                        _punchFlowinSide.Add(side[1]);
                        _punchCodeList.Add(code[0]);
                    }

                    i = Math.Max(minus2, minus1);
                    #endregion
                }
            }
        }

        # endregion

        #region[Get BOM]

        /// <summary>
        /// Y121024 counts by pass (4 or 6); other XGS connections count 4 and everything else
        /// counts 1.
        /// </summary>
        private int getConnectionNumber(bool isXGSproduct, string BOMName, int passNum)
        {
            // The Y121024 checks come before the XGS test, so that code gets 4 or 6 even on XGS
            // products; with any pass count other than 1 or 2 it falls through to the later rules.
            if (BOMName == "Y121024" && passNum == 1)
            {
                return 4;
            }
            else if (BOMName == "Y121024" && passNum == 2)
            {
                return 6;
            }
            else if (isXGSproduct)
            {
                return 4;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Single gaskets cover all plates plus one. XGM050 mixes with L split gaskets: the L-type
        /// gasket count is plateNum2 or plateNum+1, depending on the letter order.
        /// </summary>
        private int getGasketNumber(string plateType, string channelType, int plateNum, int plateNum2, string gasketCh)
        {
            // Example outside XGM050: plateNum 20 and plateNum2 0 give 21 gaskets. XGM050 with a
            // single letter, "HM" or "MH" uses the same total.
            if ((plateType.Contains("XGM050") && (channelType.Length == 1 || channelType == "HM" || channelType == "MH")) || 
                (!plateType.Contains("XGM050")))
            {
                return plateNum + plateNum2 + 1;
            }
        
            // Example for XGM050 "ML" with plateNum 12 and plateNum2 9: the L gasket gets 9 and
            // the other gasket 13. For "LM" or "LH" the roles swap, so the L gasket gets 13 and
            // the other gets 9.
            if ((gasketCh.Contains("L") && (channelType == "ML" || channelType == "HL")) ||
                (!gasketCh.Contains("L") && (channelType == "LM" || channelType == "LH")))
            {
                return plateNum2;
            }

            return plateNum+1;
        }

        /// <summary>
        /// Appends the profile letter to the gasket code; it is later split on '-' to pair each
        /// gasket with its plates.
        /// </summary>
        private string getGasketCode(string plateType, string channelType, string gasketCh, String BOMCodeValue)
        {
            // getPlateGasketCode compares the letter after the dash with each plate's profile.
            // Outside XGM050 the whole channel text is appended, for example "-HM", and only the
            // part before the dash is used there.
            if ((plateType.Contains("XGM050") && channelType.Length == 1) || (!plateType.Contains("XGM050")))
            {
                return String.Format("{0}-{1}", BOMCodeValue, channelType);
            }
           
            // For XGM050 mixes the letter comes from the gasket's own profile field: L if it
            // contains "L", otherwise H, so an M gasket is marked H.
            if (gasketCh.Contains("L"))
            {
                return String.Format("{0}-L", BOMCodeValue);
            }

            return String.Format("{0}-H", BOMCodeValue);
        }

        /// <summary>
        /// GetBOM passes the connection type text as connSize. "Thread" gives 4 rings for any pass
        /// count; otherwise one pass gives 8 and any other pass count 10.
        /// </summary>
        private int getGasketRingNumber(int passNum, string connSize)
        {
            if(connSize == "Thread")
            {
                return 4;
            }
            if(passNum == 1)
            {
                return 8;
            }
            return 10;
        }

        /// <summary>
        /// Builds the BOM from the punch summary, so GetPunchList must have run first. The quantity
        /// and plate codes it produces feed getPlateGasketCode.
        /// </summary>
        public void GetBOM(bool isStandard, bool reisFishbone, string plantName, string pType, string chType, int passNum,
            int plateNum, int plateNum2, int totalPN,
            double frameExtend, string respMaterial, string respThickness, string resgMaterial, string resgAttachment,
            string resconnSize, string resMaxOpress, string resconType, string usedLanguage, String frameMaterial)
        {
            // The query object supplies the product name, BOM codes, labels, record text, frame
            // limit and total weight; this method arranges its inputs and maps the results.
            DENListQuery dataQuery = new DENListQuery();

            // originalChannel keeps the caller's text for the BOM list and record queries, the
            // gasket rules and the frame-limit flag, because chType may be replaced by "H" next.
            string originalChannel = chType;


            // Any mix is queried under H for the product name; originalChannel keeps the real
            // pattern for gasket rules.
            if (chType.Contains("H") && (chType.Contains("L") && !isStandard || chType.Contains("M")) || (chType.Contains("L") && chType.Contains("M")))
            {
                // Every text with H and M, L and M, or H and L outside standard mode becomes "H"
                // here, so the chType == "M" branches below apply only to a pure M pack.
                chType = "H";
            }

            // productName is used only for the label query.
            string productName = dataQuery.getProductName(pType, chType, passNum);

            //for BOM part
            List<string> originalBOMCodeList = new List<string>();
            // punchPlateList and punchProfileList are parallel: each position pairs a plate kind
            // from GetPunchPlate, or "Plate+Gasket", with a profile letter.
            List<string> punchPlateList = new List<string>();
            List<string> punchProfileList = new List<string>();

            // Row 0 is always listed, and later rows of the same kind and profile are folded into
            // it by the de-duplication below.
            punchPlateList.Add(GetPunchPlate(_punchSummeryCode[0]));
            punchProfileList.Add(_punchSummeryPlate[0]);

            // Contains on this array is an exact match on the whole pType, so a plate type with
            // any text beyond these entries takes the general path.
            string[] bv052MProduct = { "XGM032", "XGM050", "XGF100-034", "XGF100-035", "XGF100-050", "XGF100-066" };
            // For these Kamnik products the first four-hole plates after plate 1 are listed as
            // plate+gasket sets, so the summary needs at least three or four rows here.
            if (plantName.Contains("Kamnik") && bv052MProduct.Contains(pType))
            {
                // GetPunchPlate never returns "Plate+Gasket", so that kind enters the BOM query
                // only through these branches, paired with the profile of summary row 1.
                punchPlateList.Add("Plate+Gasket");
                punchProfileList.Add(_punchSummeryPlate[1]);

                if (chType == "M" && passNum == 1)
                {
                    // A pure M one-pass pack takes rows 2 and 3 without looking at their codes,
                    // listing row 2 as another plate+gasket and row 3 as the blind plate; the
                    // summary must hold at least four rows.
                    punchPlateList.Add("Plate+Gasket");
                    punchProfileList.Add(_punchSummeryPlate[2]);
                    punchPlateList.Add("BLIND");
                    punchProfileList.Add(_punchSummeryPlate[3]);
                }
                else if (chType == "M" && passNum == 2)
                {
                    // A pure M two-pass pack lists row 2 as plate+gasket and maps every later row
                    // by its code, without de-duplication.
                    punchPlateList.Add("Plate+Gasket");
                    punchProfileList.Add(_punchSummeryPlate[2]);
                    for (int i = 3; i < _punchSummeryCode.Count; i++)
                    {
                        punchPlateList.Add(GetPunchPlate(_punchSummeryCode[i]));
                        punchProfileList.Add(_punchSummeryPlate[i]);
                    }
                }
                else
                {
                    // Adds only distinct plate-kind/profile pairs, since the BOM query needs one
                    // row per kind.
                    for (int i = 1; i < _punchSummeryCode.Count; i++)
                    {
                        // Each remaining row adds its kind and profile only if that pair isn't
                        // listed yet, so left and right codes of one kind collapse into a single
                        // entry.
                        string punchPlate = GetPunchPlate(_punchSummeryCode[i]);
                        bool isInsert = true;
                        for (int j = 0; j < punchPlateList.Count; j++)
                        {
                            if (punchPlateList[j] == punchPlate && punchProfileList[j] == _punchSummeryPlate[i])
                            {
                                isInsert = false;
                                break;
                            }
                        }
                        if (isInsert)
                        {
                            punchPlateList.Add(punchPlate);
                            punchProfileList.Add(_punchSummeryPlate[i]);
                        }
                    }
                }


            }
            else
            {
                // Every other plant or plate type uses the same de-duplication over all rows after
                // row 0.
                for (int i = 1; i < _punchSummeryCode.Count; i++)
                {
                    string punchPlate = GetPunchPlate(_punchSummeryCode[i]);
                    bool isInsert = true;
                    for (int j = 0; j < punchPlateList.Count; j++)
                    {
                        if (punchPlateList[j] == punchPlate && punchProfileList[j] == _punchSummeryPlate[i])
                        {
                            isInsert = false;
                            break;
                        }
                    }
                    if (isInsert)
                    {
                        punchPlateList.Add(punchPlate);
                        punchProfileList.Add(_punchSummeryPlate[i]);
                    }

                }

            }

            // The query receives the real channel text and the parallel kind and profile lists,
            // and returns the list of BOM codes.
            originalBOMCodeList = dataQuery.getBOMList(reisFishbone, pType, originalChannel, punchPlateList, punchProfileList, 
                passNum, plateNum, plateNum2, plantName, respMaterial, respThickness,
                resgMaterial, resgAttachment, frameExtend, resconnSize, resconType, resMaxOpress, frameMaterial);

            List<string> BOMQuantityList = new List<string>();
            List<string> BOMLabelCodeAndQuantityList = new List<string>();
            List<string> BOMCodeAndQuantityList = new List<string>();
            // The label query's result alternates code and quantity.
            BOMLabelCodeAndQuantityList = dataQuery.getBOMLabelCodeAndQuantity(productName, totalPN, plantName, frameExtend, respMaterial);

            // The label list alternates code and quantity, so it is stepped two at a time; an odd
            // length would read past the end.
            for (int i = 0; i < BOMLabelCodeAndQuantityList.Count; i++, i++)
            {
                // Collects the codes at even positions, which are appended to the BOM code list
                // below so their records are fetched too. The joined "code-quantity" text is kept
                // for the quantity fallback.
                BOMQuantityList.Add(BOMLabelCodeAndQuantityList[i]);
                BOMCodeAndQuantityList.Add(BOMLabelCodeAndQuantityList[i] + "-" + BOMLabelCodeAndQuantityList[i + 1]);
            }

            originalBOMCodeList.AddRange(BOMQuantityList);
            List<string> BOMInfoList = new List<string>();
            // One '&'-separated record comes back per code; its fields are described at the split
            // below.
            BOMInfoList = dataQuery.getBOMInfoList(originalBOMCodeList, plantName, usedLanguage, originalChannel, respMaterial,
                respThickness, resgMaterial, resgAttachment, resconnSize, resconType, resMaxOpress);

            List<int> plateQuantityList = new List<int>();

            // The plate branch of the quantity loop reads slots 0 to 10 of this list by index.
            plateQuantityList = SetPlateQuantityFromPunchList(plantName, pType);

            // The BOM lists are reset so that a repeated GetBOM call doesn't stack rows;
            // _BOMQuantity is cleared later, just before it is filled.
            _BOMCode.Clear();
            _BOMDescription.Clear();
            _BOMCategory.Clear();
            List<string> BOMProfileList = new List<string>();
            double[] tmWeight = new double[2];
            _frameCode = "";
            string[] BOMListArray = new string[2];
            string category = "";
            // totalNumberArray holds the count for each _tmWeightList slot; a category met more
            // than once keeps the values of its last record.
            int[] totalNumberArray = new int[7];
            // XGM050 with an L channel asks for the frame limit of the new type.
            int chTypeCount = (pType.Contains("XGM050") && originalChannel.Contains("L")) ? 1 : 0;
            // isNewType is passed only to the frame-limit query.
            bool isNewType = chTypeCount != 0;

            // Each record adds one item to _BOMCode, _BOMDescription, _BOMCategory and
            // BOMProfileList, keeping the four lists index-aligned for the quantity loop.
            for (int i = 0; i < BOMInfoList.Count; i++)
            {

                // Each record is '&'-separated: 0 code, 1 weight, 2 second weight, 5 category, 6
                // description, 7 profile, 8 frame length.
                BOMListArray = BOMInfoList[i].Split('&');

                // Records need at least eight fields, since fields 5 to 7 are read outside any
                // error handling.
                category = BOMListArray[5].Trim();

                if (BOMListArray[5].Trim() == "Frame")
                {
                    // frameMaxPN is written through its property. The try block also catches a
                    // record without field 8, so a missing or non-numeric length leaves
                    // solutionDimL at 0.0.
                    frameMaxPN = dataQuery.getFrameMaxPN(BOMListArray[0].Trim(), plantName, isNewType);
                    try
                    {
                        solutionDimL = Convert.ToDouble(BOMListArray[8].Trim());
                    }
                    catch
                    {
                        solutionDimL = 0.0;
                    }
                }

                _BOMCode.Add(BOMListArray[0].Trim());
                _BOMDescription.Add(BOMListArray[6].Trim());
                _BOMCategory.Add(category);
                BOMProfileList.Add(BOMListArray[7].Trim());
                // Plates are counted as the totalPN passed in, not from the punch summary counts.
                if (category == "Plate")
                {
                    // Slots of totalNumberArray and _tmWeightList are fixed by category: 0 plate,
                    // 1 frame, 2 and 3 gaskets, 4 dividing plate, 5 gasket ring, 6 connection.
                    totalNumberArray[0] = totalPN;
                    _tmWeightList[0] = strHelp.stringConverttoDouble(BOMListArray[1].Trim());
                    tmWeight[0] = strHelp.stringConverttoDouble(BOMListArray[2].Trim());
                }
                else if (category == "Dividing Plate")
                {
                    totalNumberArray[4] = 1;
                    _tmWeightList[4] = strHelp.stringConverttoDouble(BOMListArray[1].Trim());
                    tmWeight[1] = strHelp.stringConverttoDouble(BOMListArray[2].Trim());
                }
                else if (category == "Frame")
                {
                    totalNumberArray[1] = 1;
                    _tmWeightList[1] = strHelp.stringConverttoDouble(BOMListArray[1].Trim());
                }
                else if (category == "Gasket")
                {
                    // The second gasket slot holds the L-side gasket of an XGM050 split mix; all
                    // other gaskets go in slot 2.
                    if ((pType.Contains("XGM050") && (originalChannel.Length == 1 || originalChannel == "HM" || originalChannel == "MH" || (BOMListArray[7].Trim().Contains("L") && (originalChannel == "LM" || originalChannel == "LH")) || (!BOMListArray[7].Trim().Contains("L") && (originalChannel == "HL" || originalChannel == "ML")))) ||
                        (!pType.Contains("XGM050")))
                    {
                        // Example for XGM050 "ML": a gasket whose profile has no L goes to slot 2
                        // with plateNum + 1, and the L gasket goes to slot 3 with plateNum2. For
                        // "LM" the roles swap, so slot 3 holds the gasket counted by plateNum2.
                        totalNumberArray[2] = getGasketNumber(pType, originalChannel, plateNum, plateNum2, BOMListArray[7].Trim());
                        _tmWeightList[2] = strHelp.stringConverttoDouble(BOMListArray[1].Trim());
                    }
                    else
                    {
                        totalNumberArray[3] = getGasketNumber(pType, originalChannel, plateNum, plateNum2, BOMListArray[7].Trim());
                        _tmWeightList[3] = strHelp.stringConverttoDouble(BOMListArray[1].Trim());
                    }
                    tmWeight[1] = strHelp.stringConverttoDouble(BOMListArray[2].Trim());
                }
                else if (category == "Gasket Ring")
                {
                    // The connection type text decides between 4 rings and the pass-based counts.
                    totalNumberArray[5] = getGasketRingNumber(passNum, resconType);
                    _tmWeightList[5] = strHelp.stringConverttoDouble(BOMListArray[1].Trim());
                    tmWeight[1] = strHelp.stringConverttoDouble(BOMListArray[2].Trim());
                }
                else if (category == "Connection")
                {
                    // The XGS test reads the first three characters of pType, so pType must be at
                    // least three characters long.
                    totalNumberArray[6] = getConnectionNumber((pType.Substring(0, 3) == "XGS"), BOMListArray[0].Trim(), passNum);
                    _tmWeightList[6] = strHelp.stringConverttoDouble(BOMListArray[1].Trim());
                    tmWeight[1] = strHelp.stringConverttoDouble(BOMListArray[2].Trim());
                }
            }

            // The weight query receives the unit weights and counts by slot; a category with no
            // record keeps a zero count.
            _solutionWeight = dataQuery.getTMWeight(_tmWeightList, totalNumberArray);

            // channel1Name is the profile of the first listed plate kind. channel2Name is the
            // first different profile that isn't on a dividing plate, or empty for a
            // single-channel pack.
            string channel1Name = punchProfileList[0];
            string channel2Name = "";
            for (int i = 1; i < punchProfileList.Count; i++)
            {
                if (punchProfileList[i] != channel1Name && punchPlateList[i] != "DIVIDINGPLATE")
                {
                    channel2Name = punchProfileList[i];
                    break;
                }
            }
            // Both names go through the product-name and back-name queries with pass 1, and the
            // trimmed results are matched as substrings of the plate profiles below.
            string channelPatternName1 = dataQuery.getProductName(pType, channel1Name, 1);
            channelPatternName1 = dataQuery.getBackTRName(channelPatternName1);
            // Drops the last two characters of the pattern name before it is matched against plate
            // profiles.
            channelPatternName1 = channelPatternName1.Substring(0, channelPatternName1.Length - 2);
            string channelPatternName2 = "";
            if (channel2Name != "")
            {
                channelPatternName2 = dataQuery.getProductName(pType, channel2Name, 1);
                channelPatternName2 = dataQuery.getBackTRName(channelPatternName2);
                channelPatternName2 = channelPatternName2.Substring(0, channelPatternName2.Length - 2);
            }
            // These plate codes are collected in the quantity loop and handed to
            // getPlateGasketCode; a kind with no matching BOM row stays empty.
            string plateBlindH = "";
            string plate4HoleH = "";
            string plate2HoleH1 = "";
            string plate2HoleH2 = "";
            string plateBlindL = "";
            string plate4HoleL = "";
            string plate2HoleL1 = "";
            string plate2HoleL2 = "";
            string plateDiving = "";
            string platePGH = "";
            string platePGL = "";
            // Filled in _BOMCode order by the loop below.
            _BOMQuantity.Clear();
            List<string> BOMGasketCode = new List<string>();
            for (int i = 0; i < _BOMCode.Count; i++)
            {
                if (_BOMCategory[i] == "Frame")
                {
                    _BOMQuantity.Add("1");
                    // _frameCode was reset before the record loop and is set here; if there are
                    // several frame rows, the last one wins.
                    _frameCode = _BOMCode[i];
                }
                else if (_BOMCategory[i] == "Dividing Plate")
                {
                    _BOMQuantity.Add("1");
                    plateDiving = _BOMCode[i];
                }
                else if (_BOMCategory[i] == "Connection")
                {
                    // Uses the same count as the weight loop, now as text.
                    _BOMQuantity.Add(getConnectionNumber((pType.Substring(0, 3) == "XGS"), _BOMCode[i], passNum).ToString());
                }
                else if (_BOMCategory[i] == "Gasket")
                {
                    // Kamnik plates from the bv052MProduct list get fixed gasket counts: 3 for one
                    // pass, 5 for XGM050 one pass when the channel text contains "HM" or "ML", and
                    // 4 for two passes.
                    if (plantName.Contains("Kamnik") && bv052MProduct.Contains(pType))
                    {
                        if (passNum == 1)
                        {
                            if (!pType.Contains("XGM050"))
                            {
                                _BOMQuantity.Add("3");
                            }
                            else if (originalChannel.Contains("HM") || originalChannel.Contains("ML"))
                            {
                                _BOMQuantity.Add("5");
                            }
                            else
                            {
                                _BOMQuantity.Add("3");
                            }
                        }
                        else
                        {
                            _BOMQuantity.Add("4");
                        }

                    }else{
                        // Otherwise the gasket count comes from the same rule used for the weight.
                        _BOMQuantity.Add(getGasketNumber(pType, originalChannel, plateNum, plateNum2, BOMProfileList[i]).ToString());
                    } 
                    // Every gasket adds a "code-letter" entry in BOM order; getPlateGasketCode
                    // splits these to choose each plate's gasket.
                    BOMGasketCode.Add(getGasketCode(pType, originalChannel, BOMProfileList[i], _BOMCode[i]));
                }
                else if (_BOMCategory[i] == "Gasket Ring")
                {
                    _BOMQuantity.Add(getGasketRingNumber(passNum, resconType).ToString());
                    // The "DIV" suffix lets getPlateGasketCode give this ring's code to
                    // dividing-plate entries on XGM050.
                    BOMGasketCode.Add(_BOMCode[i] + "-DIV");
                }
                else if (_BOMCategory[i] == "Plate")
                {
                    // Translates profile text into the H/M/L/X letters and the 1234/0000 hole
                    // codes used by the punch codes, so both naming styles match.
                    string profileCode = BOMProfileList[i].ToUpper().Replace("-30度", "-TL").Replace("-60度", "-TK").Replace("中间板片", "1234").Replace("末端板片", "0000").Replace("-TL", "H").Replace("-TM", "M").Replace("-TK", "L").Replace("-TX", "X");

                    // For blind rows with two channels, the count is the sum of slots 0 and 1. The
                    // code is stored for each channel whose blind count is non-zero, so one code
                    // can serve both.
                    if (BOMProfileList[i].ToUpper().Contains("BLIND") || (profileCode.Contains("0000")))
                    {
                        // With two channels the blind-plate row carries the blind counts of both
                        // channels.
                        if (channelPatternName1 != "" && channelPatternName2 != "")
                        {
                            _BOMQuantity.Add((plateQuantityList[0] + plateQuantityList[1]).ToString());
                            if (plateQuantityList[0] != 0) { plateBlindH = _BOMCode[i]; }
                            if (plateQuantityList[1] != 0) { plateBlindL = _BOMCode[i]; }
                        }
                        else if (channelPatternName1 != "" && profileCode.Contains(channelPatternName1.ToUpper().Substring(0, channelPatternName1.Length - 1)))
                        {
                            // With one channel the match drops the last character of the pattern
                            // name, so a four-character name is matched on its first three.
                            _BOMQuantity.Add(plateQuantityList[0].ToString());
                            plateBlindH = _BOMCode[i];
                        }
                        else if (channelPatternName2 != "" && profileCode.Contains(channelPatternName2.ToUpper().Substring(0, channelPatternName2.Length - 1)))
                        {
                            _BOMQuantity.Add(plateQuantityList[1].ToString());
                            plateBlindL = _BOMCode[i];
                        }
                    }
                    else if (BOMProfileList[i].ToUpper().Contains("4HOLE") || (profileCode.Contains("1234")))
                    {
                        // Four-hole rows match the whole upper-cased pattern name. A
                        // "Plate+Gasket" profile reads slot 9 or 10 and fills platePGH or
                        // platePGL; any other profile reads slot 2 or 3.
                        if (channelPatternName1 != "" && profileCode.Contains(channelPatternName1.ToUpper().Substring(0, channelPatternName1.Length)))
                        {
                            if (BOMProfileList[i].Contains("Plate+Gasket"))
                            {
                                _BOMQuantity.Add(plateQuantityList[9].ToString());
                                platePGH = _BOMCode[i];
                            }
                            else
                            {
                                _BOMQuantity.Add(plateQuantityList[2].ToString());
                                plate4HoleH = _BOMCode[i];
                            }
                        }
                        else if (channelPatternName2 != "" && profileCode.Contains(channelPatternName2.ToUpper().Substring(0, channelPatternName2.Length)))
                        {
                            if (BOMProfileList[i].Contains("Plate+Gasket"))
                            {
                                _BOMQuantity.Add(plateQuantityList[10].ToString());
                                platePGL = _BOMCode[i];
                            }
                            else
                            {
                                _BOMQuantity.Add(plateQuantityList[3].ToString());
                                plate4HoleL = _BOMCode[i];
                            }

                        }
                    }
                    else if (BOMProfileList[i].ToUpper().Contains("2HOLE1"))
                    {
                        // Two-hole rows match the pattern name against the raw upper-cased profile
                        // rather than the translated profileCode.
                        if (BOMProfileList[i].ToUpper().Contains(channelPatternName1.ToUpper()))
                        {
                            _BOMQuantity.Add(plateQuantityList[4].ToString());
                            plate2HoleH1 = _BOMCode[i];
                        }
                        else if (BOMProfileList[i].ToUpper().Contains(channelPatternName2.ToUpper()))
                        {
                            _BOMQuantity.Add(plateQuantityList[5].ToString());
                            plate2HoleL1 = _BOMCode[i];
                        }

                    }
                    else if (BOMProfileList[i].ToUpper().Contains("2HOLE2"))
                    {
                        if (BOMProfileList[i].ToUpper().Contains(channelPatternName1.ToUpper()))
                        {
                            _BOMQuantity.Add(plateQuantityList[6].ToString());
                            plate2HoleH2 = _BOMCode[i];
                        }
                        else if (BOMProfileList[i].ToUpper().Contains(channelPatternName2.ToUpper()))
                        {
                            _BOMQuantity.Add(plateQuantityList[7].ToString());
                            plate2HoleL2 = _BOMCode[i];
                        }

                    }
                }
                else
                {
                    // Any other category takes its quantity from the first "code-quantity" pair
                    // whose code equals this row's code; the one code tested by name always gets
                    // 1.
                    foreach (string value in BOMCodeAndQuantityList)
                    {
                        // Entries are "code-quantity", so the code must contain no dash for this
                        // split to work.
                        string code = value.Substring(0, value.IndexOf("-"));
                        if (_BOMCode[i] == code)
                        {
                            if (code == "993F6102")//Thread adaptor
                            {
                                _BOMQuantity.Add("1");
                                break;
                            }
                            _BOMQuantity.Add(value.Substring(value.IndexOf("-") + 1));
                            break;
                        }
                    }
                }
            }
            // Must run after _BOMQuantity is filled, because it reads the plate codes gathered in
            // this loop.
            getPlateGasketCode(pType, channel1Name, channel2Name, BOMGasketCode, plateBlindH, plate4HoleH, plate2HoleH1, plate2HoleH2,
                plateBlindL, plate4HoleL, plate2HoleL1, plate2HoleL2, plateDiving, platePGH, platePGL);
        }

        /// <summary>
        /// For get punch plate
        /// </summary>
        private String GetPunchPlate(String punchPCode)
        {
            const String FULLPLATECODE = "4HOLE";
            const String BLINDPLATECODE = "BLIND";
            const String PLATE2HOLEC1 = "2HOLE1";
            const String PLATE2HOLEC2 = "2HOLE2";
            const String DIVIDINGPLATECODE = "DIVIDINGPLATE";


            // Later checks override earlier ones, so exact two-hole codes and DIVIDINGPLATE win
            // over the substring tests.
            String value = "";

            // Examples: "#1234" and "L1234" give 4HOLE, "R0000" gives BLIND, "R1004" and "L0230"
            // give 2HOLE1, and "L1004" and "R0230" give 2HOLE2. A code that matches no test gives
            // an empty string.
            if (punchPCode.Contains("1234"))
            {
                value = FULLPLATECODE;
            }
            if (punchPCode.Contains("0000"))
            {
                value = BLINDPLATECODE;
            }
            if (punchPCode == "R1004" || punchPCode == "L0230")
            {
                value = PLATE2HOLEC1;
            }
            if (punchPCode == "L1004" || punchPCode == "R0230")
            {
                value = PLATE2HOLEC2;
            }
            if (punchPCode == "DIVIDINGPLATE")
            {
                value = DIVIDINGPLATECODE;
            }

            return value;
        }

        /// <summary>
        /// Returns counts in fixed slots: 0/1 blind, 2/3 four-hole, 4/5 two-hole1, 6/7 two-hole2, 8
        /// dividing, 9/10 plate+gasket, with even slots for channel 1 and odd for channel 2.
        /// </summary>
        private List<int> SetPlateQuantityFromPunchList(string plantName, string productType)
        {
            // value0 and value1 count blind plates, value2 and value3 four-hole plates, value4 to
            // value7 the two two-hole kinds, value11 dividing plates, and value9 and value10
            // plate+gasket sets; in each pair the first counts channel 1 and the second channel 2.
            List<int> plateQuantityList = new List<int>();
            int value0 = 0, value1 = 0, value2 = 0, value3 = 0, value4 = 0,
            value5 = 0, value6 = 0, value7 = 0;
            int value9 = 0, value10 = 0;
            string[] bv052MProduct = { "XGM032", "XGM050", "XGF100-034", "XGF100-035", "XGF100-050", "XGF100-066" };
            int value11 = 0;

            // channel1Type is the profile of summary row 0, and channel2Type is the first
            // non-empty profile that differs from it, so empty-profile rows never define the
            // second channel.
            string channel1Type = _punchSummeryPlate[0];
            string channel2Type = "";
            for (int i = 0; i < _punchSummeryPlate.Count; i++)
            {
                if (_punchSummeryPlate[i] != channel1Type && _punchSummeryPlate[i] != "")
                {
                    channel2Type = _punchSummeryPlate[i];
                    break;
                }
            }

            // With a single channel everything is counted into the channel-1 slots, and
            // DIVIDINGPLATE rows are not counted on this path.
            if (channel2Type == "")
            {
                // The plant test here is an exact comparison with "Kamnik".
                if (plantName == "Kamnik" && bv052MProduct.Contains(productType))
                {
                    for (int i = 0; i < _punchSummeryCode.Count; i++)
                    {
                        if (_punchSummeryCode[i] == "R0000" || _punchSummeryCode[i] == "L0000")
                        {
                            // Counts are parsed back from the summary text, and each matching row
                            // adds its whole count.
                            value0 = value0 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        // Any code containing 1234, including the covered plate 1, counts as a
                        // four-hole plate.
                        if (_punchSummeryCode[i].Contains("1234"))
                        {
                            value2 = value2 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R1004" || _punchSummeryCode[i] == "L0230")
                        {
                            value4 = value4 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R0230" || _punchSummeryCode[i] == "L1004")
                        {
                            value6 = value6 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                    }
                    // Kamnik sets keep one plain four-hole plate (plate 1); the rest count as
                    // plate+gasket.
                    value9 = value2 - 1;
                    // Example: seven four-hole plates give slot 2 = 1 and slot 9 = 6.
                    value2 = 1;

                }
                else
                {
                    for (int i = 0; i < _punchSummeryCode.Count; i++)
                    {
                        if (_punchSummeryCode[i] == "R0000" || _punchSummeryCode[i] == "L0000")
                        {
                            value0 = value0 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i].Contains("1234"))
                        {
                            value2 = value2 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R1004" || _punchSummeryCode[i] == "L0230")
                        {
                            value4 = value4 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R0230" || _punchSummeryCode[i] == "L1004")
                        {
                            value6 = value6 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }

                    }

                }
            }
            else if (plantName == "Kamnik" && bv052MProduct.Contains(productType))
            {
                // With two channels, rows with channel1Type go to the first slot of each pair and
                // every other row, empty profiles included, goes to the second. Dividing plates
                // are counted only among those other rows.
                for (int i = 0; i < _punchSummeryCode.Count; i++)
                {
                    if (_punchSummeryPlate[i] == channel1Type)
                    {
                        if (_punchSummeryCode[i] == "R0000" || _punchSummeryCode[i] == "L0000")
                        {
                            value0 = value0 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i].Contains("1234"))
                        {
                            value2 = value2 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R1004" || _punchSummeryCode[i] == "L0230")
                        {
                            value4 = value4 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R0230" || _punchSummeryCode[i] == "L1004")
                        {
                            value6 = value6 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                    }
                    else
                    {
                        if (_punchSummeryCode[i] == "R0000" || _punchSummeryCode[i] == "L0000")
                        {
                            value1 = value1 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i].Contains("1234"))
                        {
                            value3 = value3 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R1004" || _punchSummeryCode[i] == "L0230")
                        {
                            value5 = value5 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R0230" || _punchSummeryCode[i] == "L1004")
                        {
                            value7 = value7 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "DIVIDINGPLATE")
                        {
                            value11 = value11 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                    }
                }
                value9 = value2 - 1;
                value2 = 1;
                // Example with five second-channel four-hole plates: XGM050 keeps slot 3 = 1 and
                // slot 10 = 4, while other types give slot 3 = 0 and slot 10 = 5.
                if (value3 > 0)
                {
                    if (productType.Contains("XGM050"))
                    {
                        value10 = value3 - 1;
                        value3 = 1;
                    }
                    else
                    {
                        value10 = value3;
                        value3 = 0;
                    }
                }
            }
            else
            {
                // Two channels outside the Kamnik list use the same split as above, with no
                // plate+gasket counts.
                for (int i = 0; i < _punchSummeryCode.Count; i++)
                {
                    if (_punchSummeryPlate[i] == channel1Type)
                    {
                        if (_punchSummeryCode[i] == "R0000" || _punchSummeryCode[i] == "L0000")
                        {
                            value0 = value0 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i].Contains("1234"))
                        {
                            value2 = value2 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R1004" || _punchSummeryCode[i] == "L0230")
                        {
                            value4 = value4 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R0230" || _punchSummeryCode[i] == "L1004")
                        {
                            value6 = value6 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                    }
                    else
                    {
                        if (_punchSummeryCode[i] == "R0000" || _punchSummeryCode[i] == "L0000")
                        {
                            value1 = value1 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i].Contains("1234"))
                        {
                            value3 = value3 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R1004" || _punchSummeryCode[i] == "L0230")
                        {
                            value5 = value5 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "R0230" || _punchSummeryCode[i] == "L1004")
                        {
                            value7 = value7 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                        if (_punchSummeryCode[i] == "DIVIDINGPLATE")
                        {
                            value11 = value11 + System.Convert.ToInt32(_punchSummeryNo[i]);
                        }
                    }
                }
            }
            // GetBOM reads this list by index, so the order of these Add calls fixes the slot
            // numbers.
            plateQuantityList.Add(value0); // "All block plates"
            plateQuantityList.Add(value1);
            plateQuantityList.Add(value2); // "All 4-holes plates"
            plateQuantityList.Add(value3); // "All 4-holes plates"
            plateQuantityList.Add(value4); // "All 2-holes1 plates"
            plateQuantityList.Add(value5); // "All 2-holes1 plates";
            plateQuantityList.Add(value6); // "All 2-holes2 plates"; 
            plateQuantityList.Add(value7); // "All 2-holes2 plates";
            plateQuantityList.Add(value11);  //divid plate
            plateQuantityList.Add(value9); // "All 4-holes plates";
            plateQuantityList.Add(value10); // "All 4-holes plates";
            return plateQuantityList;
        }

        /// <summary>
        /// Maps each summary row to a plate code, then each punch entry to its row's plate code and
        /// a gasket code. actionCodeList must stay aligned with the summary rows.
        /// </summary>
        private void getPlateGasketCode(String plateType, String chType1, String chType2, List<String> BOMGasketCode, String plateBlindH, String plate4HoleH, String plate2HoleH1, String plate2HoleH2,
            String plateBlindL, String plate4HoleL, String plate2HoleL1, String plate2HoleL2, String plateDiving, string platePGH, string platePGL)
        {
            // actionCodeList[j] is read later as the plate code for summary row j.
            List<string> actionCodeList = new List<string>();

            // mixFlag ensures that only the first second-channel four-hole row on an XGM050 mix
            // with M gets the plain four-hole code.
            int mixFlag = 0;

            for (int i = 0; i < _punchSummeryCode.Count; i++)
            {
                if (_punchSummeryPlate[i] == chType1)
                {

                    if (_punchSummeryCode[i] == "R0000" || _punchSummeryCode[i] == "L0000")
                    {
                        actionCodeList.Add(plateBlindH);
                    }

                    if (_punchSummeryCode[i].Contains("1234"))
                    {
                        // Row 0 is plate 1, which stays a plain four-hole plate even when
                        // plate+gasket sets exist.
                        if (i == 0 && (!String.IsNullOrEmpty(platePGH)))
                        {
                            actionCodeList.Add(plate4HoleH);
                        }
                        if (i > 0 && (!String.IsNullOrEmpty(platePGH)))
                        {
                            actionCodeList.Add(platePGH);
                        }
                        // Without a channel-1 plate+gasket code, every channel-1 four-hole row
                        // gets plate4HoleH.
                        if ((String.IsNullOrEmpty(platePGH)))
                        {
                            actionCodeList.Add(plate4HoleH);
                        }
                    }

                    if (_punchSummeryCode[i] == "R1004" || _punchSummeryCode[i] == "L0230")
                    {
                        actionCodeList.Add(plate2HoleH1);
                    }

                    if (_punchSummeryCode[i] == "R0230" || _punchSummeryCode[i] == "L1004")
                    {
                        actionCodeList.Add(plate2HoleH2);
                    }

                }
                else if (_punchSummeryPlate[i] == chType2)
                {
                    if (_punchSummeryCode[i] == "R0000" || _punchSummeryCode[i] == "L0000")
                    {
                        actionCodeList.Add(plateBlindL);
                    }

                    if (_punchSummeryCode[i].Contains("1234"))
                    {
                        #region[four hole plate]
                        // Example for XGM050 with chType1 "H" and chType2 "M" and platePGL set:
                        // the first M four-hole row gets plate4HoleL and later ones get platePGL.
                        // Other XGM050 mixes, and other types with either plate+gasket code set,
                        // add platePGL directly.
                        if (!String.IsNullOrEmpty(platePGH) || !String.IsNullOrEmpty(platePGL))
                        {
                            if (plateType.Contains("XGM050"))
                            {
                                if ((chType1.Contains("M") && chType2.Length > 0) ||
                                    (chType1.Length > 0 && chType2.Contains("M")))
                                {
                                    // The first second-channel four-hole row on an XGM050 mix gets
                                    // the plain plate; later rows get plate+gasket.
                                    if (mixFlag == 0)
                                    {
                                        actionCodeList.Add(plate4HoleL);
                                        mixFlag = 1;
                                    }
                                    else if (!String.IsNullOrEmpty(platePGL))
                                    {
                                        actionCodeList.Add(platePGL);
                                    }
                                }
                                else
                                {
                                    actionCodeList.Add(platePGL);
                                }
                            }
                            else
                            {
                                actionCodeList.Add(platePGL);
                            }
                        }
                        else if (!String.IsNullOrEmpty(platePGL))
                        {
                            // When only the channel-2 plate+gasket code exists, every channel-2
                            // four-hole row gets it.
                            actionCodeList.Add(platePGL);
                        }
                        else
                        {
                            actionCodeList.Add(plate4HoleL);
                        }
                        #endregion
                    }

                    if (_punchSummeryCode[i] == "R1004" || _punchSummeryCode[i] == "L0230")
                    {
                        actionCodeList.Add(plate2HoleL1);
                    }

                    if (_punchSummeryCode[i] == "R0230" || _punchSummeryCode[i] == "L1004")
                    {
                        actionCodeList.Add(plate2HoleL2);
                    }
                }
                // Dividing plates have an empty profile, so they match neither channel and are
                // added here.
                if (_punchSummeryCode[i] == "DIVIDINGPLATE")
                {
                    actionCodeList.Add(plateDiving);
                }
            }
            mixFlag = 0;
            // A new list replaces the old one here, so references to the earlier list are not
            // updated.
            _punchPlateCode = new List<string>();

            // Each punch entry looks up the first summary row with its code and profile, the same
            // key GetPunchList grouped by, so every entry finds its row.
            for (int i = 0; i < _punchCodeList.Count; i++)
            {
                for (int j = 0; j < _punchSummeryCode.Count; j++)
                {
                    if (_punchSummeryCode[j] == _punchCodeList[i] && _punchSummeryPlate[j] == _punchPlateProfile[i])
                    {
                        _punchPlateCode.Add(actionCodeList[j]);
                        break;
                    }
                }
            }

            _punchGasketCode = new List<string>();

            // On non-XGM050 every plate gets the first gasket in BOMGasketCode. On XGM050 the
            // first fitting gasket wins: "DIV" for dividing plates, "L" for L plates, and "H" or
            // "M" for H and M plates. An entry with no fitting gasket adds nothing.
            for (int i = 0; i < _punchCodeList.Count; i++)
            {
                for (int j = 0; j < BOMGasketCode.Count; j++)
                {
                    string[] s = new string[2];
                    s = BOMGasketCode[j].Split('-');
                    // Non-XGM050 takes the first gasket; XGM050 matches gasket letter to plate
                    // profile, with M sharing the H gasket.
                    if (!plateType.Contains("XGM050") || (s[1] == "DIV" && _punchCodeList[i] == "DIVIDINGPLATE") || (s[1] == "L" && _punchPlateProfile[i] == "L") || ((s[1] == "H" || s[1] == "M") && (_punchPlateProfile[i] == "H" || _punchPlateProfile[i] == "M")))
                    {
                        _punchGasketCode.Add(s[0]);
                        break;
                    }
                }
            }
        }

        #endregion


        #region [Get PAD Profile]

        /// <summary>
        /// Builds the drawing symbol list: a front board, one symbol per punch entry, an end board,
        /// and a plate count per symbol.
        /// </summary>
        public void getPAD(Boolean reisFishBone, Boolean isAsymetricalMode, string hexName, int passNum)
        {
            // All three PAD lists are replaced on each call.
            _PADDrawingCodeList = new List<string>();
            _PADDrawingCommentsList = new List<string>();
            _PADDrawingList = new List<string>();

            // The XG10 front symbol is used only for one-pass packs whose name contains "XG10-1".
            if (passNum == 1)
            {
                if (hexName.Contains("XG10-1"))
                {
                    _PADDrawingList.Add("PADFrontBroadXG10");
                }
                else
                {
                    _PADDrawingList.Add("PADFrontBroadNoXG10");
                }
            }
            else
            {
                _PADDrawingList.Add("PADFrontBroadNoXG10");
            }


            // Each symbol name is built as prefix, plate kind, optional "Covered", side and
            // profile letter.
            string prefixProfile = "PAD";
            if (reisFishBone)
            {
                prefixProfile += "Fish";
            }
            else
            {
                prefixProfile += "Dimple";
            }

            // Example on a fishbone pack: "#1234" followed by "R1234" with profile H gives
            // "PADFishFourHoleCoveredLeftH". A dividing plate gives "PADFishDividedFourHole" with
            // no side or letter.
            for (int i = 0; i < punchCodeList.Count; i++)
            {
                string profile = prefixProfile;
                string code = punchCodeList[i];
                if (code.Contains("DIVIDINGPLATE"))
                {
                    profile += "DividedFourHole";
                }
                else if (code.Contains("1234"))
                {
                    profile += "FourHole";
                    if (code.Contains("#"))
                    {
                        profile += "Covered";
                    }
                }
                else if (code.Contains("0000"))
                {
                    profile += "Blocked";
                }
                else if (code.Contains("0230"))
                {
                    profile += "TwoHole23";
                    // Reads the entry before it, so a 0230 code must never be first.
                    if (punchCodeList[i - 1].Contains("DIVIDINGPLATE"))
                    {
                        profile += "Covered";
                    }
                }
                else
                {
                    // In the builders' output the codes reaching here are the 1004 codes; the
                    // Covered suffix applies only at index 0.
                    profile += "TwoHole14";
                    if (i == 0)
                    {
                        profile += "Covered";
                    }
                }



                // Dimple covered plates carry no side suffix; the covered plate takes the side
                // opposite to the next plate's code.
                if (!(profile.Contains("Dimple") && profile.Contains("Covered")))
                {
                    if (!code.Contains("DIVIDINGPLATE"))
                    {
                        // The covered "#1234" code has no side letter, so it takes the side
                        // opposite the next entry's code and must not be the last entry. Codes
                        // without L, R or "#" get no side.
                        if (code.Contains("L") || ((code.Contains("#")) && (punchCodeList[i + 1].Contains("R"))))
                        {
                            profile += "Left";
                        }
                        else if (code.Contains("R") || ((code.Contains("#")) && (punchCodeList[i + 1].Contains("L"))))
                        {
                            profile += "Right";
                        }
                    }
                }



                if (!code.Contains("DIVIDINGPLATE"))
                {
                    // The letter comes from the aligned profile list; an empty or unsplit profile
                    // adds none.
                    if (punchPlateProfile[i] == "L")
                    {
                        profile += "L";
                    }
                    else if (punchPlateProfile[i] == "H")
                    {
                        profile += "H";
                    }
                    else if (punchPlateProfile[i] == "M")
                    {
                        profile += "M";
                    }
                }

                _PADDrawingList.Add(profile);

            }


            if (passNum == 1)
            {
                // The end symbol depends only on the pass count.
                _PADDrawingList.Add("PADEndBroad1Pass");
            }
            else
            {
                _PADDrawingList.Add("PADEndBroad2Pass");
            }

            // Codes are wrapped in "--" so they line up with the front and end board symbols.
            if (punchPlateCode != null && punchPlateCode.Count > 1)
            {
                // With one plate code or fewer, the code list stays empty.
                _PADDrawingCodeList.Add("--");
                _PADDrawingCodeList.AddRange(punchPlateCode);
                _PADDrawingCodeList.Add("--");
            }

            // Produces one count per group: a single entry counts 1, and a pair of range rows
            // counts the span both cover. This list is therefore one item shorter than the punch
            // entries for each pair.
            for (int i = 0; i < punchNoList.Count; i++)
            {
                string pNo = punchNoList[i];
                if (pNo.Contains("-"))
                {
                    string[] mutiPNo = pNo.Split('-');
                    // Min and max make the count independent of the order in which the two numbers
                    // appear.
                    int hight1 = Math.Min(Convert.ToInt32(mutiPNo[0].Trim()), Convert.ToInt32(mutiPNo[1].Trim()));
                    int hight2 = Math.Max(Convert.ToInt32(mutiPNo[0].Trim()), Convert.ToInt32(mutiPNo[1].Trim()));
                    int minpNo = 0;
                    int maxpNo = 0;

                    // Range rows come in pairs, so the next row is read and both are counted as
                    // one span. Example: "2 - 6" and "3 - 7" give 7-2+1 = 6 plates.
                    if (punchNoList[i + 1].Contains("-"))
                    {
                        string[] mutiPNo1 = punchNoList[i + 1].Split('-');
                        minpNo = Math.Min(Convert.ToInt32(mutiPNo1[0].Trim()), Convert.ToInt32(mutiPNo1[1].Trim()));
                        maxpNo = Math.Max(Convert.ToInt32(mutiPNo1[0].Trim()), Convert.ToInt32(mutiPNo1[1].Trim()));
                    }

                    string describe;
                    int temp = Math.Max(hight2, maxpNo) - Math.Min(hight1, minpNo) + 1;
                    describe = temp.ToString();

                    // If the next row isn't a range, minpNo and maxpNo stay 0 and the span is
                    // recomputed from this row alone, so "2 - 4" counts 3.
                    if (maxpNo == 0)
                    {
                        describe = (hight2 - hight1 + 1).ToString();
                    }

                    _PADDrawingCommentsList.Add(describe);
                    // Skips the second range row. Reading i + 1 needs a row after the range, which
                    // the builders supply since they add range rows in pairs.
                    i++;
                }
                else
                {
                    _PADDrawingCommentsList.Add("1");
                }

            }
          
        }


        #endregion

    }
}
