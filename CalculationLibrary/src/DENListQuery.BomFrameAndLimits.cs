/*
 * Builds and runs SQL lookups for a plate heat exchanger calculation: temperature and pressure
 * limits from product filter tables, plate-number checks, bill-of-material code lists, and
 * component, frame and application records. Every query method follows the same path. It collects
 * user-supplied strings in a name-to-value dictionary and writes them into the SQL as named
 * parameters through addSqlParameters. Numbers are put straight into the text, or first checked by
 * toSqlNumber. It then gets a connection from Helper.GetConnection, opens it only if closed,
 * reads, and closes the reader and disposes the command. getFilterTable picks the filter table for
 * three of the lookups. GetGrouping is the only member that runs no query; it formats a channel
 * grouping expression.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Data;

namespace CalculationLibrary
{
    public partial class DENListQuery
    {
        /// <summary>
        /// Returns MaxOtemp in slot 0 and MinOtemp in slot 1 from the first row of the filtered
        /// query; both stay null when no row matches. The WHERE clause grows one condition at a
        /// time: while extraSearchStr is empty the next condition starts with " where", otherwise
        /// with " and". Every condition therefore has to follow that pattern.
        /// </summary>
        public string[] getSolutionMaxMinOtemp(bool iseQCalc, bool isStandard, string appID, string heatExchangerType, string plantName, string plateType, string chType, string passNum, int plateNumber, int plateNumber2, bool concernApp)
        {
            string[] resultStr = new string[2];
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();

            // With isStandard true the table is ST{type}Filter whatever plantName is; see
            // getFilterTable.
            string tableName = getFilterTable(isStandard, plantName, heatExchangerType, plateType);
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append(string.Format("select distinct MaxOtemp, MinOtemp, SequenceNo from {0}", tableName));
            string extraSearchStr = "";
            // The application filter applies only when this is not an eQ calculation and
            // concernApp is set. It matches rows whose AppID text contains the id wrapped in
            // semicolons, so "3" matches ";1;3;" but not ";13;".
            if (!iseQCalc & concernApp)
            {
                extraSearchStr = " where AppID like '%;' || @appID || ';%'";
                sqlParams["@appID"] = appID;
            }

            // The eQ or Hex product flag is tested only for standard lookups, XB plate types and
            // XGC exchangers.
            if (isStandard || plateType.Contains("XB") || heatExchangerType == "XGC")
            {
                if (iseQCalc)
                {
                    if (extraSearchStr == "")
                    {
                        extraSearchStr = " where iseQProduct = 1";
                    }
                    else
                    {
                        extraSearchStr = string.Format("{0} and iseQProduct = 1", extraSearchStr);
                    }
                }
                else
                {
                    if (extraSearchStr == "")
                    {
                        extraSearchStr = " where isHexProduct = 1";
                    }
                    else
                    {
                        extraSearchStr = string.Format("{0} and isHexProduct = 1", extraSearchStr);
                    }
                }
            }
            //HMLH refers to H/M/L proudct which can be H/H/L or L/M/H, and the same reason HH
            if (plateType != "Auto")
            {
                string getChType = chType;
                // Mixed channel types are cut to their first letter: "HM" and "MH" give "H" and
                // "M", "LM" gives "L", and "HL" gives "H" only when not standard. "HH", "LL" and
                // single letters stay as they are.
                if ((chType.Contains("H") && ((chType.Contains("L") && !isStandard) || chType.Contains("M"))) || (chType.Contains("L") && chType.Contains("M")))
                {
                    getChType = chType.Substring(0, 1);
                }
                string productName = "";
                // With both channel and pass known, the exact product name from getProductName is
                // matched; passNum must then be an integer string or Convert.ToInt32 throws.
                if (getChType != "Auto" && passNum != "Auto")//have auto condition
                {
                    productName = getProductName(plateType, getChType, Convert.ToInt32(passNum));
                    sqlParams["@productName"] = getBackTRName(productName);
                    if (extraSearchStr == "")
                    {
                        extraSearchStr = " where ProductName = @productName";
                    }
                    else
                    {
                        extraSearchStr = string.Format("{0} and ProductName = @productName", extraSearchStr);
                    }
                }
                else if (getChType != "Auto")
                {
                    string plateTypeCh = "";
                    // With passNum "Auto" the channel letter goes in front of any "-SB" suffix:
                    // plateType "XB51-SB" and channel "H" give "XB51H-SB". Without the suffix the
                    // letter is appended.
                    if (plateType.Contains("-SB"))
                    {
                        plateTypeCh = plateType.Insert(plateType.IndexOf("-SB"), getChType);
                    }
                    else
                    {
                        plateTypeCh = string.Format("{0}{1}", plateType, getChType);
                    }
                    sqlParams["@plateTypeCh"] = plateTypeCh;
                    if (extraSearchStr == "")
                    {
                        extraSearchStr = " where ProductName like '%' || @plateTypeCh || '%'";
                    }
                    else
                    {
                        extraSearchStr = string.Format("{0} and ProductName like '%' || @plateTypeCh || '%'", extraSearchStr);
                    }
                }
                else
                {
                    // With the channel "Auto", the plate type and pass are matched as two separate
                    // substrings. For "XB51-SB" and pass "2" these are "XB51" and "SB-2". For a
                    // plate type without "-SB" and pass "Auto", passNumStr stays "", and like '%%'
                    // accepts any non-null name.
                    string plateTypeReplace = "";
                    string passNumStr = "";
                    if (plateType.Contains("-SB"))
                    {
                        int indexNumber = plateType.IndexOf("-SB");
                        plateTypeReplace = plateType.Substring(0, indexNumber);
                        passNumStr = passNum != "Auto" ? string.Format("{0}-{1}", plateType.Substring(indexNumber + 1), passNum) : string.Format("{0}", plateType.Substring(indexNumber + 1));
                    }
                    else
                    {
                        plateTypeReplace = plateType;
                        if (passNum != "Auto")
                        {
                            passNumStr = string.Format("-{0}", passNum);
                        }
                    }
                    sqlParams["@plateTypeReplace"] = plateTypeReplace;
                    sqlParams["@passNumStr"] = passNumStr;
                    if (extraSearchStr == "")
                    {
                        extraSearchStr = " where ProductName like '%' || @plateTypeReplace || '%' and ProductName like '%' || @passNumStr || '%'";
                    }
                    else
                    {
                        extraSearchStr = string.Format("{0} and ProductName like '%' || @plateTypeReplace || '%' and ProductName like '%' || @passNumStr || '%'", extraSearchStr);
                    }
                }
            }

            // Plate counts narrow the lookup only for standard products with a nonzero
            // plateNumber. plateNumber2 is used as given, including 0.
            if (isStandard && plateNumber != 0)
            {
                // The XB51 LH case matches on the HPN and LPN columns; every other case matches on
                // PNPass1 and PNPass2.
                if (chType == "LH" && plateType.Contains("XB51"))//only XB51 have LH calculation
                {
                    if (extraSearchStr == "")
                    {
                        extraSearchStr = string.Format(" where HPN = {0} and LPN = {1}", plateNumber, plateNumber2);
                    }
                    else
                    {
                        extraSearchStr = string.Format("{0} and HPN = {1} and LPN = {2}", extraSearchStr, plateNumber, plateNumber2);
                    }
                }
                else
                {
                    if (extraSearchStr == "")
                    {
                        extraSearchStr = string.Format(" where PNPass1 = {0} and PNPass2 = {1}", plateNumber, plateNumber2);
                    }
                    else
                    {
                        extraSearchStr = string.Format("{0} and PNPass1 = {1} and PNPass2 = {2}", extraSearchStr, plateNumber, plateNumber2);
                    }
                }
                if (extraSearchStr == "")
                {
                    if (concernApp)
                    {
                        // appID goes into the text through toSqlNumber, so a non-numeric id
                        // becomes NULL. The equality test then matches no row, and only the two
                        // subqueries decide the match.
                        extraSearchStr = string.Format(" where (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID ={0}) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID ={0}))", toSqlNumber(appID));
                    }
                }
                else
                {
                    if (concernApp)
                    {
                        extraSearchStr = string.Format("{0} and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID ={1}) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID ={1}))", extraSearchStr, toSqlNumber(appID));
                    }
                }
            }

            sqlStr.Append(extraSearchStr);
            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }
            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlStr.ToString();
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();

            // DISTINCT over three columns can leave several rows. No ORDER BY is given, so which
            // row is read first is left to the database.
            if (dataRead.Read())
            {
                resultStr[0] = dataRead[0].ToString();
                resultStr[1] = dataRead[1].ToString();
            }
            dataRead.Close();
            _sqlCmd.Dispose();

            return resultStr;
        }

        /// <summary>
        /// Returns those values of the column named by item that both pass the tmMaxMin check and
        /// appear in resultList. A value passes when the product at the plant has a row with Maxpn
        /// of at least pnTotal. item is put into the SQL as a column name, so it must be a real
        /// column of tmMaxMin.
        /// </summary>
        public List<string> checkResultsinPNrange(string productName, int pnTotal, List<string> resultList, string item, string plantName)
        {
            List<string> matchList = new List<string>();
            List<string> resultTempList = new List<string>();
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            //按要求修改，涉及到XB的capacity main的部分用Kamnik来计算
            if (productName.Contains("XB") && plantName == "Anshan")
            {
                // For XB products, Anshan lookups use the Kamnik rows, as the comment above
                // requires.
                plantName = "Kamnik";
            }
            string sqlSelectSTR = string.Format("select {0} from tmMaxMin where ProductName = @productName and Maxpn >= {1} and Plant = @plantName", item, pnTotal);
            sqlParams["@productName"] = getBackTRName(productName);
            sqlParams["@plantName"] = plantName;

            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }
            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlSelectSTR;
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();

            while (dataRead.Read())
            {
                resultTempList.Add(dataRead[0].ToString());
            }
            dataRead.Close();
            _sqlCmd.Dispose();

            // Intersect keeps the query's order and drops duplicates: query values A, B, B against
            // resultList B, C, A give A, B.
            matchList.AddRange(resultTempList.Intersect(resultList));
            return matchList;
        }

        /// <summary>
        /// Reads the label and packing items of the first BOM{plant} row that matches the product,
        /// plate material and scaled plate number. Non-null entries are returned in column order:
        /// 30 code and quantity columns for Kamnik and 2 for Anshan. Only these two plant names are
        /// handled; any other leaves both the query text and the read length empty.
        /// </summary>
        public List<string> getBOMLabelCodeAndQuantity(string productName, int plateNumber, string plantName, double coeFrame,string plateMaterial)
        {
            List<string> backList = new List<string>();
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            string componentInfoTName = string.Format("BOM{0}", plantName);
            string sqlStr = "";
            switch (plantName)
            {
                case "Kamnik":
                    // The plate number is scaled by coeFrame and rounded up before the range test:
                    // 41 plates with coeFrame 1.5 give 61.5, then 62, which must lie between
                    // PNMinRef and PNMaxRef.
                    sqlStr = "select CoverPlug, QuantityCoverplug, PaperLabel, QuantityPaperLabel, LabelTest, QuantityLabelTest, LabelHEData, QuantityLabelHEData, Manual, QuantityManual, Nalepka, QuantityNalepka, Washer, QuantityWasher, HexFlanged1, QuantityHexFlanged1, HexFlanged2, QuantityHexFlanged2, Pallet, QuantityPallet, PlasticCover, QuantityPlasticCover, Protective, QuantityProtective, Board1800, QuantityBoard1800, Board1190, QuantityBoard1190, PlasticBag,  QuantityPlasticBag from "
                    + componentInfoTName + " where ProductName like '%' || @productName || '%'"
                    + " and PNMinRef<=" + Math.Ceiling(plateNumber * coeFrame)
                    + " and PNMaxRef>=" + Math.Ceiling(plateNumber * coeFrame)
                    + " and PlateMaterial like '%' || @plateMaterial || '%'";
                    sqlParams["@productName"] = getBackTRName(productName);
                    sqlParams["@plateMaterial"] = plateMaterial;
                    break;
                case "Anshan":
                    sqlStr = "select WoodenPacking, QuantityWoodenPacking from "
                    + componentInfoTName + " where (ProductName like '%' || @productName || '%' or trim(ProductType) like '%' || @productType || '%')"
                    + " and PNMinRef<=" + Math.Ceiling(plateNumber * coeFrame)
                    + " and PNMaxRef>=" + Math.Ceiling(plateNumber * coeFrame)
                    + " and PlateMaterial like '%' || @plateMaterial || '%'";
                    sqlParams["@productName"] = getBackTRName(productName);
                    // The Anshan query also accepts rows whose ProductType contains the converted
                    // product name with every "-1" removed.
                    sqlParams["@productType"] = getBackTRName(productName).Replace("-1", "");
                    sqlParams["@plateMaterial"] = plateMaterial;
                    break;
            }

            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }
            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlStr;
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();

            int len = 0;
            switch (plantName)
            {
                case "Kamnik":
                    len = 30;//15个labelcode和15个labelQuantity
                    break;
                case "Anshan":
                    len = 2;
                    break;
            }

            if (dataRead.Read())
            {
                for (int i = 0; i < len; i++)
                {
                    // Any value whose text contains "null" is skipped, so the list can be shorter
                    // than len. Its positions then no longer line up with the selected columns.
                    if (!dataRead[i].ToString().Contains("null"))//空值null不显示
                    {
                        backList.Add(dataRead[i].ToString());
                    }
                }
            }
            dataRead.Close();
            _sqlCmd.Dispose();
            return backList;
        }

        /// <summary>
        /// Collects the CodeNumber of every component row that belongs to the configured exchanger.
        /// One query joins four OR'ed groups on {plant}ComponentInfo: plate and punch parts, the
        /// frame, gaskets, and connections. The groups open and close their parentheses across
        /// separate appends, so any edit has to keep the count balanced. No DISTINCT is used, so
        /// one code can appear more than once.
        /// </summary>
        public List<string> getBOMChangeCodeList(bool isFishbone, string plateType, string channelType, List<string> punchPlateCode, List<string> punchPlateProfile, int passNum, int plateNumber, int plateNum, int plateNum2, string plantName, string plateMaterial, string plateThickness, string gasketMaterial, string gasketAchment, double coeFrame, string conSize, string conType, string designPressure, string frameMaterial)
        {
            List<string> backList = new List<string>();
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            StringBuilder sqlStr = new StringBuilder();
            string componentInfoTName = string.Format("{0}ComponentInfo", plantName);
            string getPlateType = getBackTRName(plateType);
            // ProductType must be exactly this long after trimming: the plate type length, plus
            // one character when a channel type is given. For example "XB51" with channel "H"
            // requires length 5.
            int getPlateTypeLength = channelType == "" ? plateType.Length : plateType.Length + 1;
            //PlateThickness = 'Auto'表示产品厚度与板厚无关，放在ProductType之后，补充数据库查询条件
            string componentInfoQuery = string.Format("select CodeNumber from {0} where (trim(ProductType) like '%' || @plateTypeName || '%' and length(trim(ProductType)) == {1} and PlateMaterial like '%' || @plateMaterial || '%'", componentInfoTName, getPlateTypeLength);
            sqlParams["@plateTypeName"] = getBackTRName(getPlateType);
            sqlParams["@plateMaterial"] = plateMaterial;
            sqlStr.Append(componentInfoQuery);

            // A non-numeric plateThickness becomes NULL here, so the equality is never true and no
            // punch row matches on thickness. punchPlateCode and punchPlateProfile must both have
            // an element 0, which is always used.
            string punchCategoryQuery = string.Format("  and (PlateThickness = {0} and ((upper(English) like '%' || @punchCode0 || '%' and Channel like '%' || @punchProfile0 || '%')", toSqlNumber(plateThickness));
            sqlParams["@punchCode0"] = punchPlateCode[0];
            sqlParams["@punchProfile0"] = punchPlateProfile[0];
            sqlStr.Append(punchCategoryQuery);
            //有分隔板的情况要加分隔板条件
            bool dividingPlateFlag = false;
            // Codes after the first that contain "DIVIDINGPLATE" get no code or profile clause of
            // their own. A single clause is added instead.
            for (int i = 1; i < punchPlateCode.Count; i++)
            {
                if (!punchPlateCode[i].Contains("DIVIDINGPLATE"))
                {
                    sqlStr.Append(string.Format(" or (upper(English) like '%' || @punchCode{0} || '%' and Channel like '%' || @punchProfile{0} || '%')", i));
                    sqlParams["@punchCode" + i] = punchPlateCode[i];
                    sqlParams["@punchProfile" + i] = punchPlateProfile[i];
                }
                else
                {
                    dividingPlateFlag = true;
                }
            }
            // The dividing plate clause sits outside the thickness group but inside the product
            // type and material group. Any row whose English contains DIVIDINGPLATE is taken at
            // any thickness.
            if (dividingPlateFlag)
            {
                sqlStr.Append("))" + string.Format(" or (upper(English) like '%DIVIDINGPLATE%'))"));
            }
            else
            {
                sqlStr.Append(")))");
            }
            //Frame来自不同BOM表，增加PassNum针对CMM&GM; DesignPressure针对CMM&TRG; Channel、ConSize、ConType三个条件主要针对GC表
            string frameQuery = string.Format(" or (trim(ProductType) = @plateType and trim(Category) = 'Frame' and (PassNum = '{0}pass' or PassNum = 'Auto')  and (DesignPressure = @designPressure or DesignPressure='Auto') and (Channel like '%' || @channelType || '%' or Channel = 'Auto') and (ConSize like '%' || @conSize || '%' or ConSize = 'Auto')  and (ConType = @conType or ConType = 'Auto')"
                , passNum);
            sqlParams["@plateType"] = getPlateType;
            sqlParams["@designPressure"] = designPressure;
            sqlParams["@channelType"] = channelType;
            sqlParams["@conSize"] = conSize;
            sqlParams["@conType"] = conType;
            sqlStr.Append(frameQuery);
            // plateType must have at least three characters, or Substring throws. For XGS types
            // the frame is chosen without any plate thickness condition.
            if (plateType.Substring(0, 3) != "XGS")
            {
                sqlStr.Append(string.Format(" and (PlateThickness = {0} or PlateThickness = 'Auto')", toSqlNumber(plateThickness)));
            }
            string frameCriteria = "";
            double pnCriteria;
            double pnCriteriaXGM050;
            if (plateType.Contains("XGM050"))
            {
                // For XGM050, H and M channel layouts check FrameMinPN and FrameMaxPN. A single
                // channel uses plateNumber directly. A two-letter layout converts to an equivalent
                // count, (2.3·n + 4) / 2.3: 46 plates give 109.8 / 2.3 ≈ 47.74, which rounds up to
                // 48 at coeFrame 1.
                if (channelType == "H" || channelType == "M" || channelType == "HM" || channelType == "MH")
                {
                    if (channelType.Length == 1)
                    {
                        pnCriteria = plateNumber;
                    }
                    else
                    {
                        pnCriteria = (2.3 * plateNumber + 1 * 2 + 1 * 2) / 2.3;
                    }
                    frameCriteria = string.Format(" and (FrameMinPN <= {0} and FrameMaxPN >= {0}))", Math.Ceiling(pnCriteria * coeFrame));
                }
                else
                {
                    // The other XGM050 layouts check the second frame range. Two-letter layouts
                    // combine plateNum and plateNum2 as (2.3·a + 3.5·b + 4) / 3.5: a = 20 and b =
                    // 10 give 85 / 3.5 ≈ 24.29, which rounds up to 25 at coeFrame 1.
                    if (channelType.Length == 1)
                    {
                        pnCriteriaXGM050 = plateNumber;
                    }
                    else
                    {
                        pnCriteriaXGM050 = (2.3 * plateNum + 3.5 * plateNum2 + 1 * 2 + 1 * 2) / 3.5;
                    }
                    frameCriteria = string.Format(" and (FrameMinPN2 <= {0} and FrameMaxPN2 >= {0}))", Math.Ceiling(pnCriteriaXGM050 * coeFrame));
                }
            }
            else if (plateType.Contains("XGS"))
            {
                // An XGS frame must also match the frame material, or have that column blank or
                // 'Auto'.
                frameCriteria = string.Format(" and (FrameMinPN <= {0} and FrameMaxPN >= {0}) and (trim(FrameMaterial) = @frameMaterial or trim(FrameMaterial) = '' or trim(FrameMaterial) = 'Auto'))", Math.Ceiling(plateNumber * coeFrame));
                sqlParams["@frameMaterial"] = frameMaterial;
            }
            else
            {
                frameCriteria = string.Format(" and (FrameMinPN <= {0} and FrameMaxPN >= {0}))", Math.Ceiling(plateNumber * coeFrame));
            }

            sqlStr.Append(frameCriteria);

            string gasketCategoryQuery = " or (trim(ProductType) = @plateType and GasketMaterial = @gasketMaterial and GasketAttachment = @gasketAttachment";
            sqlParams["@gasketMaterial"] = gasketMaterial;
            sqlParams["@gasketAttachment"] = gasketAchment;
            sqlStr.Append(gasketCategoryQuery);
            if (plateType.Contains("XGM050"))
            {
                // For XGM050, gasket rings are excluded unless the channel type has exactly two
                // letters.
                if (channelType.Length != 2)//XGM050wuM或者H、M、L都刨去垫圈环
                {
                    sqlStr.Append(" and upper(English) not like '%Gasket Ring%'");
                }
                sqlStr.Append(" and (Channel like '%' || @channelFirst || '%'");//XGM050只查H码M码L码
                // channelType must not be empty for XGM050, or Substring throws. "HL" looks for
                // Channel containing "H" or "L", and "LL" looks for "L" twice.
                sqlParams["@channelFirst"] = channelType.Substring(0, 1);
                if ((channelType.Length == 2) && channelType.Contains("L"))//XGM050中HL/MM/LL需查带L的第二个Channel
                {
                    sqlStr.Append(" or Channel like '%' || @channelSecond || '%'))");
                    sqlParams["@channelSecond"] = channelType.Substring(1);
                }
                else
                {
                    sqlStr.Append("))");
                }
            }
            else
            {
                sqlStr.Append(")");
            }

            // Connection rows need the exact "{n}pass" value with no 'Auto' fallback. Only XGS
            // also filters them on design pressure.
            string connectionCategoryQuery = string.Format(" or (trim(ProductType) = @plateType and trim(Category)  = 'Connection' and PassNum = '{0}pass' and ConType = @conType", passNum);
            sqlStr.Append(connectionCategoryQuery);
            if (plateType.Contains("XGS"))
            {
                sqlStr.Append(" and (DesignPressure = @designPressure or DesignPressure = 'Auto'))");
            }
            else
            {
                sqlStr.Append(")");
            }

            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }
            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlStr.ToString();
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();
            while (dataRead.Read())
            {
                // Codes whose text contains "null" are left out.
                if (!dataRead[0].ToString().Contains("null"))
                {
                    backList.Add(dataRead[0].ToString());
                }
            }
            dataRead.Close();
            _sqlCmd.Dispose();
            return backList;
        }
        
        /// <summary>
        /// Returns one '&amp;'-joined record per distinct component whose CodeNumber is in BOMList
        /// and whose attributes fit the configuration. Each attribute passes if it equals the given
        /// value, is 'Auto', or is blank. The record fields are code, Weigth, DimensionA,
        /// DEConcept, GPL, Category, description, English and DimensionL.
        /// </summary>
        public List<string> getBOMInfoList(List<string> BOMList, string plantName, string languageBOM, string channelType, string plateMaterial, string plateThickness, string gasketMaterial, string gasketAchment, string conSize, string conType, string designPressure)
        {
            List<string> backList = new List<string>();
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            string BOMStr = "";
            // Each code gets its own parameter, @bom0, @bom1 and so on, and the names are joined
            // into the IN list. BOMList must not be empty: with no codes the Substring below gets
            // a length of -1 and throws.
            for (int i = 0; i < BOMList.Count; i++)
            {
                BOMStr = BOMStr + "@bom" + i + ",";
                sqlParams["@bom" + i] = BOMList[i];
            }
            BOMStr = BOMStr.Substring(0, BOMStr.Length - 1);
            string componentInfoTName = string.Format("{0}ComponentInfo", plantName);
            //PlateThickness = 'Auto'表示产品厚度与板厚无关，放在ProductType之后，补充数据库查询条件

            StringBuilder sqlStr = new StringBuilder();
            // languageBOM is put into the SQL as a column name and read back as column 6. It must
            // name a real column.
            sqlStr.Append(string.Format("select distinct CodeNumber, Weigth, DimensionA, DEConcept, GPL, Category, {0}, English, DimensionL from {1} where (CodeNumber in ({2}))", languageBOM, componentInfoTName, BOMStr));
            // Rows in the 'Dividing Plate' category pass whatever their thickness. A non-numeric
            // plateThickness becomes NULL, so only 'Auto', blank or dividing plate rows pass.
            sqlStr.Append(string.Format(" and (PlateThickness = {0} or PlateThickness = 'Auto' or trim(PlateThickness) = '' or trim(Category) == 'Dividing Plate')", toSqlNumber(plateThickness)));
            sqlStr.Append(" and (PlateMaterial like '%' || @plateMaterial || '%' or PlateMaterial = 'Auto' or trim(PlateMaterial) = '')");
            sqlStr.Append(" and (GasketMaterial = @gasketMaterial or GasketMaterial = 'Auto' or trim(GasketMaterial) = '')");
            sqlStr.Append(" and (GasketAttachment = @gasketAttachment or GasketAttachment ='Auto' or trim(GasketAttachment) ='')");
            sqlStr.Append(" and (ConSize like '%' || @conSize || '%' or ConSize ='Auto' or trim(ConSize) ='')");
            sqlStr.Append(" and (ConType = @conType or ConType ='Auto' or trim(ConType) ='')");
            sqlParams["@plateMaterial"] = plateMaterial;
            sqlParams["@gasketMaterial"] = gasketMaterial;
            sqlParams["@gasketAttachment"] = gasketAchment;
            sqlParams["@conSize"] = conSize;
            sqlParams["@conType"] = conType;

            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }
            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlStr.ToString();
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();

            while (dataRead.Read())
            {
                // Gasket Ring rows are dropped only when channelType is a single letter, as the
                // comment notes.
                if (!(dataRead[5].ToString() == "Gasket Ring" && channelType.Length == 1))//只有单个通道才去掉"Gasket Ring"字样
                {
                    // The description comes from the language column. When that is empty it falls
                    // back to the English text, which also stays in its own field.
                    string itemDes = (dataRead[6].ToString() != "" && dataRead[6].ToString() != null) ? dataRead[6].ToString() : dataRead[7].ToString();
                    backList.Add(dataRead[0].ToString() + "&" + dataRead[1].ToString() + "&" + dataRead[2].ToString() + "&" + dataRead[3].ToString() + "&" + dataRead[4].ToString() + "&" + dataRead[5].ToString() + "&" + itemDes + "&" + dataRead[7].ToString() + "&" + dataRead[8].ToString());
                }
            }
            dataRead.Close();
            _sqlCmd.Dispose();
            return backList;
        }

        /// <summary>
        /// Lists the frames for a plate type, pass count, channel and connection size as
        /// "code;min;max;" strings sorted by FrameMinPN. A frame is any row whose English text
        /// contains "frame" in any case. The pass, channel and size tests also accept 'Auto'.
        /// </summary>
        public List<string> getFrameInfoList(string plateType, string channelType, string plantName, int passNum, string conSize)
        {
            List<string> backList = new List<string>();
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            string componentInfoTName = string.Format("{0}ComponentInfo", plantName);
            string sqlStr = "";

            sqlStr = "select CodeNumber, FrameMinPN, FrameMaxPN from " + componentInfoTName + " where trim(ProductType) like '%' || @plateType || '%'"
                        + " and (PassNum = '" + passNum.ToString() + "pass' or PassNum = 'Auto') "
                        + " and (Channel like '%' || @channelType || '%' or Channel = 'Auto') "
                        + " and (ConSize like '%' || @conSize || '%' or ConSize = 'Auto')"
                        + " and lower(English) like '%frame%' order by FrameMinPN";
            sqlParams["@plateType"] = getBackTRName(plateType);
            sqlParams["@channelType"] = channelType;
            sqlParams["@conSize"] = conSize;


            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }

            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlStr;
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();
            while (dataRead.Read())
            {
                backList.Add(dataRead[0].ToString() + ";" + dataRead[1].ToString() + ";" + dataRead[2].ToString() + ";");
            }
            dataRead.Close();
            _sqlCmd.Dispose();
            return backList;
        }

        /// <summary>
        /// Returns the standard product codes that match the product, plate counts and optional
        /// material, connection and pressure limits. It never returns an empty list: when nothing
        /// is found, and always for XGC, the list holds one empty string.
        /// </summary>
        public List<string> getSTDorreviaCode(bool iseQCalc, bool isStandard, bool concernApp, string appID, string heatExchangerType, string productName, int pnPass1, int pnPass2, string plateMaterial, string conSize, double conLength, string maxOpress)
        {
            List<string> resultList = new List<string>();
            if (heatExchangerType != "XGC")
            {
                // Lookups run for standard products, and for non-standard ones except TR and XGS.
                if (isStandard || (!isStandard && heatExchangerType != "TR" && heatExchangerType != "XGS" && heatExchangerType != "XGC"))
                {
                    Dictionary<string, object> sqlParams = new Dictionary<string, object>();
                    // The standard table is always used here, and productName decides XB or XG for
                    // an "XBXG" type.
                    string filterTableName = getFilterTable(true, "", heatExchangerType, productName);
                    // The application filter applies only when concernApp is set; the eQ or Hex
                    // flag applies always.
                    string otherConditionStr = concernApp ? string.Format(" and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = {0} ) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID ={0}))", toSqlNumber(appID)) : "";

                    if (iseQCalc)
                    {
                        if (otherConditionStr == "")
                        {
                            otherConditionStr = " and iseQProduct = 1";//判断prooduct产品是否为eQ产品
                        }
                        else
                        {
                            otherConditionStr = string.Format("{0} and iseQProduct = 1", otherConditionStr);
                        }
                    }
                    else
                    {
                        if (otherConditionStr == "")
                        {
                            otherConditionStr = " and isHexProduct = 1";//判断是否为标准HEAT产品
                        }
                        else
                        {
                            otherConditionStr = string.Format("{0} and isHexProduct = 1", otherConditionStr);
                        }
                    }

                    StringBuilder sqlSelectSTR = new StringBuilder();
                    sqlParams["@productName"] = productName;
                    // LH products keep their counts per channel. pnPass2 is compared with LPN and
                    // pnPass1 with HPN.
                    if (productName.Contains("LH"))//XB51 LH channel
                    {
                        sqlSelectSTR.Append(string.Format("select DorreviaCode from {0} where ProductName = @productName and LPN = {1}  and HPN = {2}", filterTableName, pnPass2, pnPass1));
                    }
                    else if (heatExchangerType != "XGC")
                    {
                        sqlSelectSTR.Append(string.Format("select DorreviaCode from {0} where ProductName = @productName and PNPass1 = {1}  and PNPass2 = {2}", filterTableName, pnPass1, pnPass2));
                        // Each optional filter is skipped when its value is "Auto". conLength is
                        // skipped at 0, or for products other than XB.
                        if (plateMaterial != "Auto")
                        {
                            sqlSelectSTR.Append(" and PlateMaterial = @plateMaterial");
                            sqlParams["@plateMaterial"] = plateMaterial;
                        }
                        if (conSize != "Auto")
                        {
                            sqlSelectSTR.Append(" and ConSize = @conSize");
                            sqlParams["@conSize"] = conSize;
                        }
                        if (conLength != 0 && productName.Contains("XB"))
                        {
                            // Invariant culture keeps the decimal point a dot whatever the thread
                            // culture, so 12.5 is written as "12.5" and not "12,5".
                            sqlSelectSTR.Append(string.Format(" and ConLength = {0}", conLength.ToString(CultureInfo.InvariantCulture)));
                        }
                        // A null maxOpress, "Auto" or "Auto/Auto" means no pressure filter.
                        if (maxOpress != "Auto" && maxOpress != null && maxOpress != "Auto/Auto")
                        {
                            int[] maxOpressValue = new int[2];
                            maxOpressValue = getMaxOpressValue(maxOpress);
                            // XB products compare both pressure values separately. Other products
                            // compare MaxOpress only with the larger of the two, so values of 10
                            // and 16 test MaxOpress = 16.
                            if (productName.Contains("XB"))
                            {
                                sqlSelectSTR.Append(string.Format(" and MaxOpress = {0} and MaxOpress2 = {1}", maxOpressValue[0], maxOpressValue[1]));
                            }
                            else
                            {
                                sqlSelectSTR.Append(string.Format(" and MaxOpress = {0}", Math.Max(maxOpressValue[0], maxOpressValue[1])));
                            }
                        }
                    }
                    else
                    {
                        sqlSelectSTR.Append(string.Format("select DorreviaCode from {0} where ProductName = @productName and PNPass1 = {1} ", filterTableName, pnPass1 + pnPass2));
                    }
                    sqlSelectSTR.Append(otherConditionStr);

                    IDbConnection _sqlCon = Helper.GetConnection();
                    if (_sqlCon.State == ConnectionState.Closed)
                    {
                        _sqlCon.Open();
                    }
                    IDbCommand _sqlCmd = _sqlCon.CreateCommand();
                    _sqlCmd.CommandText = sqlSelectSTR.ToString();
                    _sqlCmd.CommandType = CommandType.Text;
                    addSqlParameters(_sqlCmd, sqlParams);
                    IDataReader dataRead = _sqlCmd.ExecuteReader();
                    while (dataRead.Read())
                    {
                        resultList.Add(dataRead[0].ToString());
                    }

                    dataRead.Close();
                    _sqlCmd.Dispose();
                }
            }
            // Callers always get at least one element: an empty string when the lookup was skipped
            // or found nothing.
            if (resultList.Count < 1)//XGC不走HEX标准库的，在此把resultList置为非空
            {
                resultList.Add("");
            }
            return resultList;
        }

        /// <summary>
        /// Maps an exchanger type to its filter table. "XBXG" is first resolved to "XB" or "XG"
        /// from hexName. Standard lookups, XB and XGC use ST{type}Filter, for example STXBFilter.
        /// TR always uses KamnikXGFilter. Anything else is prefixed with the plant, for example
        /// plant "Anshan" and type "XG" give "AnshanXGFilter".
        /// </summary>
        string getFilterTable(bool isStandard, string plantName, string heatexchangerType, string hexName)
        {
            string tableName = "";

            string tempHEXType = heatexchangerType;
            if (heatexchangerType == "XBXG")
            {
                tempHEXType = hexName.Contains("XB") ? "XB" : "XG";
            }
            if (isStandard || tempHEXType == "XB" || tempHEXType == "XGC")//XGC Standard
            {
                tableName = string.Format("ST{0}Filter", tempHEXType);
            }
            else if (tempHEXType == "TR")
            {
                tableName = "KamnikXGFilter";
            }
            else
            {
                tableName = string.Format("{0}{1}Filter", plantName, tempHEXType);
            }
            return tableName;
        }

        //获取计算所需的Max or Min Otemp/MaxOpress/MinOpress/TotalSolveNumber
        public double getMaxMinOTemp(bool isStandard, string heatexchangerType, string plantName, string plateType, string selectItem, string XBXGType, string gasketMaterial)
        {
            // The aggregate follows selectItem: a name containing "Max" such as "MaxOtemp" gives
            // max(MaxOtemp), and any other name gives min. selectItem is put in as a column name.
            // If no row is read the result stays 0.
            double dResult = 0;
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            string tableName = getFilterTable(isStandard, plantName, heatexchangerType, XBXGType);
            string maxMin = selectItem.Contains("Max") ? "max" : "min";
            string sqlSearchStr = string.Format("select {0}({1}) from {2}", maxMin, selectItem, tableName);
            string conditionStr = "";
            // Plate types containing "Optimum" are not filtered, so the aggregate covers the whole
            // table. A gasket material of "Auto" likewise adds no filter.
            if (!plateType.Contains("Optimum"))
            {
                conditionStr = " where PlateType = @plateType";
                sqlParams["@plateType"] = getBackTRName(plateType);
            }
            if (gasketMaterial != "Auto")
            {
                if (conditionStr != "")
                {
                    conditionStr = string.Format(" {0} and GasketMaterial = @gasketMaterial", conditionStr);
                }
                else
                {
                    conditionStr = " where GasketMaterial = @gasketMaterial";
                }
                sqlParams["@gasketMaterial"] = gasketMaterial;
            }

            sqlSearchStr = string.Format("{0}{1}", sqlSearchStr, conditionStr);
            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }
            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlSearchStr;
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();
            if (dataRead.Read())
            {
                dResult = strHelp.stringConverttoDouble(dataRead[0].ToString());
            }
            dataRead.Close();
            _sqlCmd.Dispose();
            return dResult;
        }
        /// <summary>
        /// Works like getMaxMinOTemp, but always takes the minimum and never filters on gasket
        /// material.
        /// </summary>
        public double getMinOpress(bool isStandard, string heatexchangerType, string plantName, string plateType, string selectItem, string XBXGType)
        {
            double dResult = 0;
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            string tableName = getFilterTable(isStandard, plantName, heatexchangerType, XBXGType);
            string sqlSearchStr = string.Format("select min({0}) from {1}", selectItem, tableName);

            if (!plateType.Contains("Optimum"))
            {
                sqlSearchStr = string.Format("{0} where PlateType = @plateType", sqlSearchStr);
                sqlParams["@plateType"] = getBackTRName(plateType);
            }

            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }
            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlSearchStr;
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();
            if (dataRead.Read())
            {
                dResult = strHelp.stringConverttoDouble(dataRead[0].ToString());
            }
            dataRead.Close();
            _sqlCmd.Dispose();
            return dResult;
        }

        /// <summary>
        /// Reads a frame's maximum plate number. isLinXGM050 picks the second range column,
        /// FrameMaxPN2, kept for diagonal XGM050 layouts. Returns 0 when the code is not found. A
        /// stored value that is not an integer string, including an empty one, makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public int getFrameMaxPN(string frameCode, string plantName, bool isLinXGM050)
        {
            int resultValue = 0;
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            string componentInfoTName = string.Format("{0}ComponentInfo", plantName);

            string item = isLinXGM050 ? "FrameMaxPN2" : "FrameMaxPN";//对角方案如果只有一种PN排布情况，必须要有两个MaxPN

            string sqlStr = string.Format("select {0} from {1} where CodeNumber = @frameCode", item, componentInfoTName);
            sqlParams["@frameCode"] = frameCode;

            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }
            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlStr;
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();

            if (dataRead.Read())
            {
                resultValue = Convert.ToInt32(dataRead[0].ToString());
            }
            dataRead.Close();
            _sqlCmd.Dispose();
            return resultValue;
        }

        //这里的nChP1S1等等指Max pass perStage，达到每个Stage通道数传进去数值相同，就会自动变成1；1；即MaxPass和MaxStage别反了！
        public string GetGrouping(bool asyChannel, int nchP1S1, int nchP1S2, int nchP2S1, int nchP2S2, int psNum, string chName)
        {
            // Builds a text expression in which the part before "/" covers stage 1 and the part
            // after it covers stage 2. The examples below use psNum 2 and counts of 3 and 4 for
            // pass 1 and pass 2 in stage 1, and 5 and 6 in stage 2.
            string expressionStr = "";
            //XBH、MH此类似计算，由于XB独有的Type项目名的为"-1"，三个算法排除在外，都归于minimum算法
            if (chName.Contains("HM") || chName.Contains("ML"))//ML不用，只是Maximum方案MH对调用
            {
                if (!asyChannel)
                {
                    // A symmetric "HM" gives "2*(3H+4M)/2*(5H+6M)". Asymmetric HM and ML names
                    // fall through to the general cases below.
                    expressionStr = psNum.ToString() + "*(" + nchP1S1.ToString() + chName.Substring(0, 1) + "+" + nchP2S1.ToString() + chName.Substring(1, 1) + ")/" + psNum.ToString() + "*(" + nchP1S2.ToString() + chName.Substring(0, 1) + "+" + nchP2S2.ToString() + chName.Substring(1, 1) + ")";//即XBHM；即MaxHMin方案
                    return expressionStr;
                }
            }

            if (chName.Contains("LH") && !asyChannel)
            {
                // A symmetric LH pairs the first letter with the pass-2 counts:
                // "2*(4L+3H)/2*(6L+5H)".
                expressionStr = psNum.ToString() + "*(" + nchP2S1.ToString() + chName.Substring(0, 1) + "+" + nchP1S1.ToString() + chName.Substring(1, 1) + ")/" + psNum.ToString() + "*(" + nchP2S2.ToString() + chName.Substring(0, 1) + "+" + nchP1S2.ToString() + chName.Substring(1, 1) + ")";
            }
            else
            {
                //第三种情况最为奇特，只能采用另外的方式处理
                if ((nchP1S1 == nchP2S1 && nchP1S2 == nchP2S2) || (nchP2S1 == 0 && nchP2S2 == 0))//溢出法也属于这种情况XBH225难以验证
                {
                    if (!asyChannel)
                    {
                        if (chName=="")
                        {
                            expressionStr = psNum.ToString() + "*" + nchP1S1.ToString() + "/" + psNum.ToString() + "*" + nchP1S2.ToString();//Auto设计计算式；XGM050采用
                        }
                        else
                        {
                            expressionStr = psNum.ToString() + "*" + nchP1S1.ToString() + chName + "/" + psNum.ToString() + "*" + nchP1S2.ToString() + chName;//XB Maximum L/Normal L；这样防止XB溢出时变成1；1了
                        }
                        return expressionStr;
                    }
                }

                if (chName == "" || chName.Contains("Auto"))
                {
                    // With no channel name or "Auto", the counts are plain sums:
                    // "(1*3+1*4)/(1*5+1*6)".
                    expressionStr = "(1*" + nchP1S1.ToString() + "+1*" + nchP2S1.ToString() + ")/(1*" + nchP1S2.ToString() + "+1*" + nchP2S2.ToString() + ")";
                }
                else
                {
                    if (asyChannel)//在此做处理是为了减少对XGC那边的影响；XGM050是不对称Stage，但也采用相同通道数
                    {
                        // The asymmetric form needs a channel name of at least two letters, one
                        // per pass: "HM" gives "(1*3H+1*4M)/(1*5H+1*6M)".
                        expressionStr = "(1*" + nchP1S1.ToString() + chName.Substring(0, 1) + "+1*" + nchP2S1.ToString() + chName.Substring(1, 1) + ")/(1*" + nchP1S2.ToString() + chName.Substring(0, 1) + "+1*" + nchP2S2.ToString() + chName.Substring(1, 1) + ")";
                    }
                    else
                    {
                        // The symmetric form appends the whole channel name to every count: "L"
                        // gives "(1*3L+1*4L)/(1*5L+1*6L)".
                        expressionStr = "(1*" + nchP1S1.ToString() + chName + "+1*" + nchP2S1.ToString() + chName + ")/(1*" + nchP1S2.ToString() + chName + "+1*" + nchP2S2.ToString() + chName + ")";
                    }
                }
            }

            return expressionStr;
        }

        /// <summary>
        /// The DENApp name of an application: the X-range applications are listed by their
        /// application type, whichever product range of it is opened.
        /// </summary>
        public string getAppType(string appType, string heatExchangerType)
        {
            return appType;
        }

        /// <summary>
        /// Returns the AppID of the first DENApp row with this name, or "" when there is none. That
        /// id is later used in AppID pattern matches and passed through toSqlNumber.
        /// </summary>
        public string getAppID(string appType)
        {
            string appID = "";
            Dictionary<string, object> sqlParams = new Dictionary<string, object>();

            string sqlStr = "select AppID from  DENApp where AppName = @appType";
            sqlParams["@appType"] = appType;

            IDbConnection _sqlCon = Helper.GetConnection();
            if (_sqlCon.State == ConnectionState.Closed)
            {
                _sqlCon.Open();
            }
            IDbCommand _sqlCmd = _sqlCon.CreateCommand();
            _sqlCmd.CommandText = sqlStr;
            _sqlCmd.CommandType = CommandType.Text;
            addSqlParameters(_sqlCmd, sqlParams);
            IDataReader dataRead = _sqlCmd.ExecuteReader();

            if (dataRead.Read())
            {
                appID = dataRead[0].ToString();
            }
            dataRead.Close();
            _sqlCmd.Dispose();
            return appID;
        }

        /// <summary>
        /// Adds one named parameter per dictionary entry; the names must match the @ placeholders
        /// in the command text. A null value is sent as an empty string, so it matches empty text
        /// rather than acting as SQL NULL.
        /// </summary>
        private static void addSqlParameters(IDbCommand command, Dictionary<string, object> sqlParams)
        {
            foreach (KeyValuePair<string, object> sqlParam in sqlParams)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = sqlParam.Key;
                parameter.Value = sqlParam.Value ?? string.Empty;
                command.Parameters.Add(parameter);
            }
        }

        /// <summary>
        /// Checks text before it is put into SQL as a number. Anything that parses under invariant
        /// culture is returned unchanged, for example "1.5" or "2e3"; anything else, including null
        /// or "Auto", becomes NULL. In an equality test NULL is never true, so such a condition
        /// only passes through its 'Auto' or blank alternatives.
        /// </summary>
        private static string toSqlNumber(string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? value : "NULL";
        }
    }
}
