/*
 * Builds and runs filtered SELECT DISTINCT queries over product tables and returns lists of
 * allowed values: cost-related sections, a single result column, option columns, technical data,
 * and plate, product name, pass and channel lists. Each public method picks a table with
 * getFilterTable and appends one condition for each input that is not "Auto". It records bound
 * values through addParameter while the text is built, and addParameters copies them onto the
 * command just before it runs. The rows are then read with an IDataReader and deduplicated, sorted
 * or trimmed. The plate, product name, pass and channel lists share one condition builder,
 * getPlateListCondition, and one reader, readFirstColumn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace CalculationLibrary
{
    public partial class DENListQuery
    {
        /// <summary>
        /// Returns one flat list of sections, each a header name followed by its values, always in
        /// the order GasketMaterial, GasketAttachment, ConType, ConSize, MaxOpress, ProducingArea,
        /// FrameMaterial, PackingType. A header with nothing after it means that section has no
        /// values, so callers must split the list on these header names. The query reads three
        /// columns for names containing XB, five for standard or XGC, and eight otherwise.
        /// </summary>
        public List<string> getRelatedCostValueList(bool iseQCalc, bool isStandard, string appID, string heatExchangerType, string plantName, string productName, int plateNumber, int plateNumber2, string inputPlateThickness, string inputPlateMaterial, string inputDeConcept, string inputMaxOpress, string inputGasketMaterial, string inputConnType, string inputConnSize, bool concernApp, bool concernPrice, int wPrice, string inputMaxTemp, string inputMinTemp) // 查询成本测算相关值
        {
            // getItemList is the returned list; the per-column lists below collect raw values and
            // are merged into it after the read loop.
            List<string> getItemList = new List<string>();
            List<string> MaxOpressList = new List<string>();
            List<string> ConTypeList = new List<string>();
            List<string> ConSizeList = new List<string>();

            List<string> GasketMaterialList = new List<string>();
            List<string> GasketAttachmentList = new List<string>();
            List<string> ProducingAreaList = new List<string>();
            List<string> FrameMaterialList = new List<string>();
            List<string> PackingTypeList = new List<string>();
            // A table name can't be bound as a parameter, so the name from getFilterTable is
            // formatted straight into the query text.
            string filterTable = getFilterTable(isStandard, plantName, heatExchangerType, productName);
            StringBuilder queryCondition = new StringBuilder();
            // Name/value pairs are collected here while the text is built; the same names appear
            // as placeholders in the text and are bound by addParameters once the text is
            // complete.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // backtrName, not productName, is compared with the ProductName column and passed to
            // checkResultsinPNrange; productName itself is only used in the Contains tests.
            string backtrName = getBackTRName(productName);
            string getDataCondition = ""; // 筛选条件：查询MaxOpress、ConType、ConSize
            string getDataCondition_Price = ""; // 筛选条件2：考虑国别维度产线所有交换器的相关成本
            // This three-way test chooses the column list, and the read loop and the section
            // builder below repeat the same test to know which columns exist, so all three must
            // stay in step.
            if (productName.Contains("XB"))
            {
                // XB and standard/XGC queries also require the eQ or HEX product flag, picked by
                // iseQCalc; the third branch has no flag condition.
                string isProductname = iseQCalc ? " iseQProduct = 1" : " isHexProduct = 1";
                getDataCondition = string.Format("select distinct HexMaxOpress, ConType, ConSize from {0} where ProductName = {1} and {2}", filterTable, addParameter(parameters, "@productName", backtrName), isProductname);

            }
            else if (isStandard || heatExchangerType == "XGC")
            {
                string isProductname = iseQCalc ? " iseQProduct = 1" : " isHexProduct = 1";
                // Standard/XGC reads MaxOpress as its first column, while the XB and third
                // branches read HexMaxOpress; all of them land in MaxOpressList.
                getDataCondition = string.Format("select distinct MaxOpress, ConType, ConSize, GasketMaterial, GasketAttachment from {0} where ProductName = {1} and {2}", filterTable, addParameter(parameters, "@productName", backtrName), isProductname);
            }
            else
            {
                // Only this branch reads ProducingArea, FrameMaterial and PackingType and can
                // filter by wPrice.
                getDataCondition = string.Format("select distinct HexMaxOpress, ConType, ConSize, GasketMaterial, GasketAttachment, ProducingArea, FrameMaterial, PackingType from {0} where ProductName = {1}", filterTable, addParameter(parameters, "@productName", backtrName));
                if (concernPrice)
                {
                    // wPrice is formatted into the text inside quotes, so the column is compared
                    // with its decimal digits, e.g. 3 gives wPrice = '3'.
                    getDataCondition_Price = string.Format(" and wPrice = '{0}'", wPrice);
                }
            }

            queryCondition.Append(getDataCondition);
            queryCondition.Append(getDataCondition_Price);
            // AppID holds ids between semicolons; the pattern '%;' || id || ';%' keeps a row when
            // ";id;" occurs anywhere in it, so id 12 matches ";5;12;" but not ";112;". eQ
            // calculations skip this filter.
            queryCondition.Append((!iseQCalc && concernApp) ? string.Format(" and AppID like '%;' || {0} || ';%'", addParameter(parameters, "@appID", appID)) : "");
            // "Auto" means no filter, here and for every later input compared with it.
            queryCondition.Append(inputPlateThickness != "Auto" ? string.Format(" and PlateThickness = {0}", addParameter(parameters, "@plateThickness", inputPlateThickness)) : "");
            queryCondition.Append(inputPlateMaterial != "Auto" ? string.Format(" and PlateMaterial = {0}", addParameter(parameters, "@plateMaterial", inputPlateMaterial)) : "");

            // Concept levels are cumulative: B admits A and B, C admits A, B and C, while
            // Obsolete, A and Service admit only themselves. Any other value, such as "Auto", adds
            // no condition, and eQ calculations never filter by concept.
            if (!iseQCalc)
            {
                if (inputDeConcept == "Obsolete" || inputDeConcept == "A" || inputDeConcept == "Service")
                {
                    queryCondition.Append(string.Format(" and DEConcept = '{0}'", inputDeConcept));
                }
                else if (inputDeConcept == "B")
                {
                    queryCondition.Append(" and (DEConcept = 'A' or DEConcept = 'B')");
                }
                else if (inputDeConcept == "C")
                {
                    queryCondition.Append(" and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')");
                }
            }

            // Both "Auto" and "Auto/Auto" mean no pressure filter. getMaxOpressValue yields two
            // values. XB products compare them with MaxOpress and MaxOpress2 separately, while
            // others need only the larger, so values 10 and 16 give MaxOpress >= 16.
            if (inputMaxOpress != "Auto" && inputMaxOpress != "Auto/Auto")
            {
                int[] mvalues = new int[2];
                mvalues = getMaxOpressValue(inputMaxOpress);
                if (productName.Contains("XB"))
                {
                    queryCondition.Append(string.Format(" and MaxOpress >= {0} and MaxOpress2 >= {1}", mvalues[0], mvalues[1]));
                }
                else
                {
                    queryCondition.Append(string.Format(" and MaxOpress >= {0}", Math.Max(mvalues[0], mvalues[1])));
                }
            }
            // The row's temperature range must cover the request: MaxOtemp at least the asked
            // maximum, and MinOtemp at most the asked minimum.
            if (inputMaxTemp != "Auto")
            {
                queryCondition.Append(string.Format(" and MaxOtemp >= {0}", addParameter(parameters, "@maxTemp", inputMaxTemp)));
            }
            if (inputMinTemp != "Auto")
            {
                queryCondition.Append(string.Format(" and MinOtemp <= {0}", addParameter(parameters, "@minTemp", inputMinTemp)));
            }
            queryCondition.Append(inputGasketMaterial != "Auto" ? string.Format(" and GasketMaterial = {0}", addParameter(parameters, "@gasketMaterial", inputGasketMaterial)) : "");
            queryCondition.Append(inputConnType != "Auto" ? string.Format(" and ConType = {0}", addParameter(parameters, "@connType", inputConnType)) : "");
            queryCondition.Append(inputConnSize != "Auto" ? string.Format(" and ConSize = {0}", addParameter(parameters, "@connSize", inputConnSize)) : "");
            // Plate counts are applied only to standard products and only when plateNumber is
            // nonzero. XB51LH products keep the counts in HPN/LPN, and others keep them in
            // PNPass1/PNPass2.
            if (isStandard == true && plateNumber != 0)
            {
                if (backtrName.Contains("XB51LH"))
                    queryCondition.Append(string.Format(" and HPN = {0} and LPN = {1}", plateNumber, plateNumber2));
                else
                    queryCondition.Append(string.Format(" and PNPass1 = {0} and PNPass2 = {1}", plateNumber, plateNumber2));
            }
            // For standard products with concernApp, a row is kept when its DorreviaCode or
            // ProductName is listed for the app in HEXRangeCodeNumber. @appID may already be
            // stored by the AppID pattern; addParameter then overwrites it with the same value, so
            // both placeholders bind to one parameter.
            queryCondition.Append((isStandard == true && concernApp) ? string.Format(" and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID ={0}) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID ={0}))", addParameter(parameters, "@appID", appID)) : "");

            // The connection from Helper.GetConnection is opened only when it is closed.
            IDbConnection con = Helper.GetConnection();
            if (con.State == ConnectionState.Closed) { con.Open(); }
            IDbCommand dbcmd = con.CreateCommand();
            dbcmd.CommandText = queryCondition.ToString();
            dbcmd.CommandType = CommandType.Text;
            // This must come after every addParameter call above, because it copies the dictionary
            // as it stands at this moment.
            addParameters(dbcmd, parameters);
            IDataReader read = dbcmd.ExecuteReader();
            // Empty fields, including database nulls whose ToString gives "", are skipped, so each
            // list holds only real values.
            while (read.Read())
            {
                if (productName.Contains("XB"))
                {
                    if (read[0].ToString() != null && read[0].ToString() != "")
                        MaxOpressList.Add(read[0].ToString());
                    if (read[1].ToString() != null && read[1].ToString() != "")
                        ConTypeList.Add(read[1].ToString());
                    if (read[2].ToString() != null && read[2].ToString() != "")
                        ConSizeList.Add(read[2].ToString());

                }
                else if (isStandard || heatExchangerType == "XGC")
                {
                    if (read[0].ToString() != null && read[0].ToString() != "")
                        MaxOpressList.Add(read[0].ToString());
                    if (read[1].ToString() != null && read[1].ToString() != "")
                        ConTypeList.Add(read[1].ToString());
                    if (read[2].ToString() != null && read[2].ToString() != "")
                        ConSizeList.Add(read[2].ToString());

                    if (read[3].ToString() != null && read[3].ToString() != "")
                        GasketMaterialList.Add(read[3].ToString());
                    if (read[4].ToString() != null && read[4].ToString() != "")
                        GasketAttachmentList.Add(read[4].ToString());
                }
                else
                {
                    if (read[0].ToString() != null && read[0].ToString() != "")
                        MaxOpressList.Add(read[0].ToString());
                    if (read[1].ToString() != null && read[1].ToString() != "")
                        ConTypeList.Add(read[1].ToString());
                    if (read[2].ToString() != null && read[2].ToString() != "")
                        ConSizeList.Add(read[2].ToString());

                    if (read[3].ToString() != null && read[3].ToString() != "")
                        GasketMaterialList.Add(read[3].ToString());
                    if (read[4].ToString() != null && read[4].ToString() != "")
                        GasketAttachmentList.Add(read[4].ToString());
                    if (read[5].ToString() != null && read[5].ToString() != "")
                        ProducingAreaList.Add(read[5].ToString());
                    if (read[6].ToString() != null && read[6].ToString() != "")
                        FrameMaterialList.Add(read[6].ToString());
                    if (read[7].ToString() != null && read[7].ToString() != "")
                        PackingTypeList.Add(read[7].ToString());
                }
            }
            read.Close();
            dbcmd.Dispose();

            // Pressures are deduplicated, parsed and sorted as integers, so "16","6","10" become
            // "6","10","16" rather than string order. Each value must be an integer string,
            // otherwise Convert.ToInt32 throws.
            MaxOpressList = MaxOpressList.Distinct().ToList();
            IEnumerable<int> queryMaxOpressInt = MaxOpressList.Select(q => Convert.ToInt32(q));
            List<int> resultMaxOpressInt = new List<int>();
            resultMaxOpressInt = queryMaxOpressInt.ToList();
            resultMaxOpressInt.Sort();
            MaxOpressList = resultMaxOpressInt.ConvertAll(x => x.ToString());
            // For names containing both XB51H and SB, plateNumber alone decides which connection
            // values are dropped. Below 60, e.g. 40, "Flange unlined" and "DN 50" go; at 60 or
            // more, "Thread" and "G 2" go.
            if (productName.Contains("XB51H") && productName.Contains("SB"))
            {
                if (plateNumber < 60)
                {
                    ConTypeList.RemoveAll(x => x == "Flange unlined");
                    ConSizeList.RemoveAll(x => x == "DN 50");
                }
                else
                {
                    ConTypeList.RemoveAll(x => x == "Thread");
                    ConSizeList.RemoveAll(x => x == "G 2");
                }

            }
            // RemoveAll above already takes out every copy, so running the deduplication
            // afterwards loses nothing.
            ConTypeList = ConTypeList.Distinct().ToList();
            ConSizeList = ConSizeList.Distinct().ToList();

            // The XB query reads no gasket columns, so only the two headers are written.
            if (productName.Contains("XB"))
            {
                getItemList.Add("GasketMaterial");
                getItemList.Add("GasketAttachment");
            }
            else
            {
                GasketMaterialList = GasketMaterialList.Distinct().ToList();
                GasketAttachmentList = GasketAttachmentList.Distinct().ToList();
                getItemList.Add("GasketMaterial");
                if (GasketMaterialList.Count > 0)
                    getItemList.AddRange(GasketMaterialList);
                getItemList.Add("GasketAttachment");
                if (GasketAttachmentList.Count > 0)
                    getItemList.AddRange(GasketAttachmentList);
            }
            getItemList.Add("ConType");
            if (ConTypeList.Count > 0)
                getItemList.AddRange(ConTypeList);
            getItemList.Add("ConSize");
            if (ConSizeList.Count > 0)
                getItemList.AddRange(ConSizeList);
            // checkResultsinPNrange receives the sum of both plate numbers (30 and 31 give 61) and
            // runs on the sorted list only when it is non-empty.
            getItemList.Add("MaxOpress");
            if (MaxOpressList.Count > 0)
            {
                MaxOpressList = checkResultsinPNrange(backtrName, (plateNumber + plateNumber2), MaxOpressList, "MaxOpress", plantName);
                getItemList.AddRange(MaxOpressList);
            }

            // The XB and standard/XGC branches write empty ProducingArea, FrameMaterial and
            // PackingType headers, so every result carries all eight headers.
            if (productName.Contains("XB"))
            {
                getItemList.Add("ProducingArea");
                getItemList.Add("FrameMaterial");
                getItemList.Add("PackingType");
            }
            else if (isStandard || heatExchangerType == "XGC")
            {
                getItemList.Add("ProducingArea");
                getItemList.Add("FrameMaterial");
                getItemList.Add("PackingType");
            }
            else
            {
                ProducingAreaList = ProducingAreaList.Distinct().ToList();
                FrameMaterialList = FrameMaterialList.Distinct().ToList();
                PackingTypeList = PackingTypeList.Distinct().ToList();
                getItemList.Add("ProducingArea");
                if (ProducingAreaList.Count > 0)
                    getItemList.AddRange(ProducingAreaList);
                getItemList.Add("FrameMaterial");
                // Frame materials pass through checkResultsinPNrange and then
                // sortFrameMaterialList. ProducingArea and PackingType keep their read order after
                // Distinct.
                if (FrameMaterialList.Count > 0)
                {
                    FrameMaterialList = checkResultsinPNrange(backtrName, (plateNumber + plateNumber2), FrameMaterialList, "FrameMaterial", plantName);
                    FrameMaterialList = sortFrameMaterialList(FrameMaterialList);
                    getItemList.AddRange(FrameMaterialList);
                }
                getItemList.Add("PackingType");
                if (PackingTypeList.Count > 0)
                    getItemList.AddRange(PackingTypeList);
            }
            return getItemList;
        }

        /// <summary>
        /// Returns the distinct non-empty values of the one column named by item, under the filters
        /// getRelatedCostValueList uses. It adds a frame material filter and a choice between an
        /// exact and a minimum pressure, but has no temperature filter.
        /// </summary>
        public List<string> getResultValueList(bool iseQCalc, bool isStandard, string appID, string heatExchangerType, string plantName, string item, string productName, int plateNumber, int plateNumber2, string deConcept, string maxOpress, string plateThickness, string plateMaterial, string gasketMaterial, string connType, string connSize, string frameMaterial, bool concernApp, bool concernPrice, int wPrice, bool fixedMaxOpress)
        {
            List<string> resultList = new List<string>();
            string filterTable = getFilterTable(isStandard, plantName, heatExchangerType, productName);
            StringBuilder queryCondition = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string backtrName = getBackTRName(productName);
            string getDataCondition = ""; // 筛选条件：查询MaxOpress、ConType、ConSize
            string getDataCondition_Price = ""; // 筛选条件2：考虑国别维度产线所有交换器的相关成本
            // All three branches select the same single column and differ only in the product flag
            // and wPrice conditions.
            if (productName.Contains("XB"))
            {
                string isProductname = iseQCalc ? " iseQProduct = 1" : " isHexProduct = 1";
                // quoteIdentifier wraps item in double quotes, e.g. ConType gives "ConType", so
                // the column name sits in the text while values go through parameters.
                getDataCondition = string.Format("select distinct {0} from {1} where ProductName = {2} and {3}", quoteIdentifier(item), filterTable, addParameter(parameters, "@productName", backtrName), isProductname);

            }
            else if (isStandard || heatExchangerType == "XGC")
            {
                string isProductname = iseQCalc ? " iseQProduct = 1" : " isHexProduct = 1";
                getDataCondition = string.Format("select distinct {0} from {1} where ProductName = {2} and {3}", quoteIdentifier(item), filterTable, addParameter(parameters, "@productName", backtrName), isProductname);
            }
            else
            {
                getDataCondition = string.Format("select distinct {0} from {1} where ProductName = {2}", quoteIdentifier(item), filterTable, addParameter(parameters, "@productName", backtrName));
                if (concernPrice)
                {
                    // As in getRelatedCostValueList, the price is written into the text inside
                    // quotes rather than bound.
                    getDataCondition_Price = string.Format(" and wPrice = '{0}'", wPrice);
                }
            }
            queryCondition.Append(getDataCondition);
            queryCondition.Append(getDataCondition_Price);
            queryCondition.Append((!iseQCalc && concernApp) ? string.Format(" and AppID like '%;' || {0} || ';%'", addParameter(parameters, "@appID", appID)) : "");
            queryCondition.Append(plateThickness != "Auto" ? string.Format(" and PlateThickness = {0}", addParameter(parameters, "@plateThickness", plateThickness)) : "");
            queryCondition.Append(plateMaterial != "Auto" ? string.Format(" and PlateMaterial = {0}", addParameter(parameters, "@plateMaterial", plateMaterial)) : "");
            if (!iseQCalc)
            {
                if (deConcept == "Obsolete" || deConcept == "A" || deConcept == "Service")
                {
                    queryCondition.Append(string.Format(" and DEConcept = '{0}'", deConcept));
                }
                else if (deConcept == "B")
                {
                    queryCondition.Append(" and (DEConcept = 'A' or DEConcept = 'B')");
                }
                else if (deConcept == "C")
                {
                    queryCondition.Append(" and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')");
                }
            }

            // null also counts as no pressure filter here. fixedMaxOpress picks "==" over ">=", so
            // non-XB values 10 and 16 with fixedMaxOpress give MaxOpress == 16.
            if (maxOpress != "Auto" && maxOpress != null && maxOpress != "Auto/Auto")
            {
                int[] mvalues = new int[2];
                mvalues = getMaxOpressValue(maxOpress);
                string tag = fixedMaxOpress == true ? "==" : ">=";
                if (productName.Contains("XB"))
                {
                    queryCondition.Append(string.Format(" and MaxOpress {0} {1} and MaxOpress2 {0} {2}", tag, mvalues[0], mvalues[1]));
                }
                else
                {
                    queryCondition.Append(string.Format(" and MaxOpress {0} {1}", tag, Math.Max(mvalues[0], mvalues[1])));
                }
            }
            // An empty gasket material also means no filter.
            queryCondition.Append((gasketMaterial != "Auto" && gasketMaterial != "") ? string.Format(" and GasketMaterial = {0}", addParameter(parameters, "@gasketMaterial", gasketMaterial)) : "");
            // The frame material filter applies only to non-standard XG or XGS; for other types
            // frameMaterial is ignored.
            if (isStandard == false)
            {
                if (heatExchangerType == "XG" || heatExchangerType == "XGS")
                {
                    queryCondition.Append((frameMaterial != "Auto" && frameMaterial != "") ? string.Format(" and FrameMaterial = {0}", addParameter(parameters, "@frameMaterial", frameMaterial)) : "");
                }
            }
            queryCondition.Append(connType != "Auto" ? string.Format(" and ConType = {0}", addParameter(parameters, "@connType", connType)) : "");
            queryCondition.Append(connSize != "Auto" ? string.Format(" and ConSize = {0}", addParameter(parameters, "@connSize", connSize)) : "");
            if (isStandard && plateNumber != 0)
            {
                if (backtrName.Contains("XB51LH"))
                    queryCondition.Append(string.Format(" and HPN = {0} and LPN = {1}", plateNumber, plateNumber2));
                else
                    queryCondition.Append(string.Format(" and PNPass1 = {0} and PNPass2 = {1}", plateNumber, plateNumber2));
            }
            queryCondition.Append((isStandard && concernApp) ? string.Format(" and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID ={0}) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID ={0}))", addParameter(parameters, "@appID", appID)) : "");
            // ConSize keeps the database's order; every other item is sorted ascending by its own
            // column.
            if (item != "ConSize")
            {
                queryCondition.Append(string.Format(" Order by {0} ASC", quoteIdentifier(item)));
            }
            IDbConnection con = Helper.GetConnection();
            if (con.State == ConnectionState.Closed) { con.Open(); }
            IDbCommand dbcmd = con.CreateCommand();
            dbcmd.CommandText = queryCondition.ToString();
            dbcmd.CommandType = CommandType.Text;
            addParameters(dbcmd, parameters);
            IDataReader read = dbcmd.ExecuteReader();

            // The select has one distinct column, so duplicates are already removed by the query;
            // only empty values are skipped here.
            while (read.Read())
            {
                if (read[0].ToString() != null && read[0].ToString() != "") resultList.Add(read[0].ToString());
            }
            read.Close();
            dbcmd.Dispose();

            // MaxOpress values go through checkResultsinPNrange with the plate number sum, and
            // frame materials through sortFrameMaterialList. Other items return in query order.
            if (resultList.Count > 0)
            {
                if (item == "MaxOpress")
                {
                    resultList = checkResultsinPNrange(backtrName, (plateNumber + plateNumber2), resultList, item, plantName);

                }
                else if (item == "FrameMaterial")
                {
                    resultList = sortFrameMaterialList(resultList);
                }

            }
            return resultList;
        }

        /// <summary>
        /// Returns the distinct values of column items for an option list, filtered only by the
        /// app, the product flag and the concept; the list excludes Obsolete unless appType and the
        /// other inputs allow it.
        /// </summary>
        public List<string> getOptionValueList(bool iseQCalc, bool isStandard, string appType, string heatExchangerType, string XBXGType, string appID, string plantName, string items, string deConcept, bool concernApp, int regLevel)
        {
            List<string> resultList = new List<string>();
            string filterTable = getFilterTable(isStandard, plantName, heatExchangerType, XBXGType);
            StringBuilder queryCondition = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // SequenceNo is selected as well, so DISTINCT applies to pairs. A value stored with
            // two sequence numbers comes back twice, and the Distinct after the read loop removes
            // the repeat.
            queryCondition.Append(string.Format("select distinct {0}, SequenceNo from {1}", quoteIdentifier(items), filterTable));
            // get_RangeCodeNumber holds the fragment last appended; whether it is empty decides if
            // the next condition opens with where or and. Any branch that appends must leave it
            // non-empty.
            string get_RangeCodeNumber = (isStandard && concernApp) ? string.Format(" where (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID ={0}) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID ={0}))", addParameter(parameters, "@appID", appID)) : "";
            queryCondition.Append(get_RangeCodeNumber);
            if (!iseQCalc)
            {
                if (concernApp == true)
                {
                    get_RangeCodeNumber = (get_RangeCodeNumber == "") ? string.Format(" where AppID like '%;' || {0} || ';%'", addParameter(parameters, "@appID", appID)) : string.Format(" and AppID like '%;' || {0} || ';%'", addParameter(parameters, "@appID", appID));
                    queryCondition.Append(get_RangeCodeNumber);
                }
            }

            // The product flag applies to standard, XB and XGC, and to XBXG when XBXGType contains
            // XB.
            if (isStandard || heatExchangerType == "XB" || heatExchangerType == "XGC" || (XBXGType.Contains("XB") && heatExchangerType == "XBXG"))
            {
                if (get_RangeCodeNumber == "")
                {
                    get_RangeCodeNumber = iseQCalc ? " where iseQProduct = 1" : " where isHexProduct = 1";
                }
                else
                {
                    get_RangeCodeNumber = iseQCalc ? " and iseQProduct = 1" : " and isHexProduct = 1";
                }
                queryCondition.Append(get_RangeCodeNumber);
            }
            if (!iseQCalc)
            {
                // The concept filter is skipped when the concepts themselves are listed, so every
                // concept is read.
                if (items != "DEConcept")
                {
                    if (get_RangeCodeNumber == "")
                    {
                        if (deConcept == "Obsolete" || deConcept == "A" || deConcept == "Service")
                        {
                            get_RangeCodeNumber = string.Format(" where DEConcept = '{0}'", deConcept);
                        }
                        else if (deConcept == "B")
                        {
                            get_RangeCodeNumber = " where (DEConcept = 'A' or DEConcept = 'B')";
                        }
                        else if (deConcept == "C")
                        {
                            get_RangeCodeNumber = " where (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')";
                        }
                    }
                    else
                    {
                        if (deConcept == "Obsolete" || deConcept == "A" || deConcept == "Service")
                        {
                            get_RangeCodeNumber = string.Format(" and DEConcept = '{0}'", deConcept);
                        }
                        else if (deConcept == "B")
                        {
                            get_RangeCodeNumber = " and (DEConcept = 'A' or DEConcept = 'B')";
                        }
                        else if (deConcept == "C")
                        {
                            get_RangeCodeNumber = " and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')";
                        }
                    }
                    queryCondition.Append(get_RangeCodeNumber);
                }
            }
            // ConSize and ConType follow SequenceNo; every other column is ordered by its own
            // values.
            if (items == "ConSize" || items == "ConType")
            {
                queryCondition.Append(" Order by SequenceNo");
            }
            else
            {
                queryCondition.Append(string.Format(" Order by {0} ASC", quoteIdentifier(items)));
            }
            IDbConnection con = Helper.GetConnection();
            if (con.State == ConnectionState.Closed) { con.Open(); }
            IDbCommand dbcmd = con.CreateCommand();
            dbcmd.CommandText = queryCondition.ToString();
            dbcmd.CommandType = CommandType.Text;
            addParameters(dbcmd, parameters);
            IDataReader read = dbcmd.ExecuteReader();

            while (read.Read())
            {
                // Obsolete rows are kept only when at least one condition holds: appType contains
                // Dorrevia, eQ calculation, OEM with XB, appType exactly "X XB", China with XG,
                // concernApp false, or X External with regLevel 13.
                if (read[0].ToString() != "Obsolete")
                {
                    // In non-standard concept lists A and B are reported as C, so rows A, B and C
                    // give a single "C" after Distinct.
                    if (items == "DEConcept" && !isStandard)
                    {
                        if (read[0].ToString() == "A" || read[0].ToString() == "B")
                        {
                            resultList.Add("C");
                            continue;
                        }
                    }
                    resultList.Add(read[0].ToString());
                }
                else
                {
                    if (appType.Contains("Dorrevia") || iseQCalc || (appType.Contains("OEM") && heatExchangerType == "XB") || appType == "X XB" || (appType.Contains("China") && heatExchangerType == "XG") || concernApp == false || (appType.Contains("X External") && regLevel == 13))
                    {
                        resultList.Add(read[0].ToString());
                    }
                }
            }
            read.Close();
            dbcmd.Dispose();

            // Distinct keeps the first occurrence of each value, so the query's order survives.
            resultList = resultList.Distinct().ToList();//要把重复的字符串内容去除

            // Plate materials are reordered by sortPlateMaterialList; other lists keep query
            // order.
            if (items == "PlateMaterial")
            {
                resultList = sortPlateMaterialList(resultList);
            }

            return resultList;
        }

        /// <summary>
        /// Returns the distinct values of column items from the non-standard table for plateType,
        /// filtered by product name pieces, pressure, plate thickness and plate material; no app,
        /// flag or concept filters apply.
        /// </summary>
        public List<string> getTechnicalDataList(string heatExchangerType, string plantName, string items, string plateType, string channelType, string passNum, string maxOpress, string plateThickness, string plateMaterial)
        {
            List<string> resultList = new List<string>();
            string filterTable = getFilterTable(false, plantName, heatExchangerType, plateType);
            StringBuilder queryCondition = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            queryCondition.Append(string.Format("select distinct {0}, SequenceNo from {1}", quoteIdentifier(items), filterTable));
            string get_RangeCodeNumber = "";
            // plateType "Auto" adds no product name condition, and channelType and passNum are
            // then ignored.
            if (plateType != "Auto")
            {
                if (channelType != "Auto" && passNum != "Auto")
                {
                    // With both channel and pass set, getProductName builds one full name and the
                    // row must equal its getBackTRName form; passNum must be an integer string or
                    // Convert.ToInt32 throws.
                    string productName = getProductName(plateType, channelType, Convert.ToInt32(passNum));
                    get_RangeCodeNumber = (get_RangeCodeNumber == "") ? string.Format(" where ProductName = {0}", addParameter(parameters, "@productName", getBackTRName(productName))) : string.Format(" and ProductName = {0}", addParameter(parameters, "@productName", getBackTRName(productName)));
                }
                else if (channelType != "Auto")
                {
                    string productName = "";
                    if (plateType.Contains("-SB"))
                    {
                        // The channel is inserted before "-SB", so "XB51-SB" with "H" gives
                        // "XB51H-SB"; without SB it is appended, "XB51" and "H" giving "XB51H".
                        // The result is matched anywhere in ProductName.
                        productName = plateType.Insert(plateType.IndexOf("-SB"), channelType);
                    }
                    else
                    {
                        productName = string.Format("{0}{1}", plateType, channelType);
                    }
                    get_RangeCodeNumber = (get_RangeCodeNumber == "") ? string.Format(" where ProductName like '%' || {0} || '%'", addParameter(parameters, "@productName", productName)) : string.Format(" and ProductName like '%' || {0} || '%'", addParameter(parameters, "@productName", productName));
                }
                else
                {
                    // Without a channel the name must contain both pieces. "XB51-SB" with pass "2"
                    // gives "XB51" and "SB-2", and "XB51" with pass "2" gives "XB51" and "-2".
                    // With pass "Auto" the second piece is "", and '%' || '' || '%' matches any
                    // non-null name.
                    string para1 = "";
                    string para2 = "";
                    if (plateType.Contains("-SB"))
                    {
                        int pos = plateType.IndexOf("-SB");
                        para1 = plateType.Substring(0, pos);
                        para2 = passNum != "Auto" ? string.Format("{0}-{1}", plateType.Substring(pos + 1), passNum) : string.Format("{0}", plateType.Substring(pos + 1));
                    }
                    else
                    {
                        para1 = plateType;
                        para2 = passNum != "Auto" ? string.Format("-{0}", passNum) : "";
                    }
                    get_RangeCodeNumber = (get_RangeCodeNumber == "") ? string.Format(" where ProductName like '%' || {0} || '%' and ProductName like '%' || {1} || '%'", addParameter(parameters, "@para1", para1), addParameter(parameters, "@para2", para2)) : string.Format(" and ProductName like '%' || {0} || '%' and ProductName like '%' || {1} || '%'", addParameter(parameters, "@para1", para1), addParameter(parameters, "@para2", para2));
                }
                queryCondition.Append(get_RangeCodeNumber);
            }
            if (maxOpress != "Auto" && maxOpress != null && maxOpress != "Auto/Auto")
            {
                int[] mvalues = new int[2];
                mvalues = getMaxOpressValue(maxOpress);
                // The XB test uses plateType here, since no product name is given; the pressure
                // rules are otherwise the same.
                if (plateType.Contains("XB"))
                {
                    get_RangeCodeNumber = (get_RangeCodeNumber == "") ? string.Format(" where MaxOpress >= {0} and MaxOpress2 >= {1}", mvalues[0], mvalues[1]) : string.Format(" and MaxOpress >= {0} and MaxOpress2 >= {1}", mvalues[0], mvalues[1]);
                }
                else
                {
                    get_RangeCodeNumber = (get_RangeCodeNumber == "") ? string.Format(" where MaxOpress >= {0}", Math.Max(mvalues[0], mvalues[1])) : string.Format(" and MaxOpress >= {0}", Math.Max(mvalues[0], mvalues[1]));
                }
                queryCondition.Append(get_RangeCodeNumber);
            }
            if (plateThickness != "Auto")
            {
                get_RangeCodeNumber = (get_RangeCodeNumber == "") ? string.Format(" where PlateThickness = {0}", addParameter(parameters, "@plateThickness", plateThickness)) : string.Format(" and PlateThickness = {0}", addParameter(parameters, "@plateThickness", plateThickness));
                queryCondition.Append(get_RangeCodeNumber);
            }
            if (plateMaterial != "Auto")
            {
                get_RangeCodeNumber = (get_RangeCodeNumber == "") ? string.Format(" where PlateMaterial = {0}", addParameter(parameters, "@plateMaterial", plateMaterial)) : string.Format(" and PlateMaterial = {0}", addParameter(parameters, "@plateMaterial", plateMaterial));
                queryCondition.Append(get_RangeCodeNumber);
            }
            if (items == "ConSize" || items == "ConType")
            {
                queryCondition.Append(" Order by SequenceNo");
            }
            else
            {
                queryCondition.Append(string.Format(" Order by {0} ASC", quoteIdentifier(items)));
            }
            IDbConnection con = Helper.GetConnection();
            if (con.State == ConnectionState.Closed) { con.Open(); }
            IDbCommand dbcmd = con.CreateCommand();
            dbcmd.CommandText = queryCondition.ToString();
            dbcmd.CommandType = CommandType.Text;
            addParameters(dbcmd, parameters);
            IDataReader read = dbcmd.ExecuteReader();

            // Unlike the other readers, empty values are kept; the Distinct below leaves at most
            // one of them.
            while (read.Read())
            {
                resultList.Add(read[0].ToString());
            }
            read.Close();
            dbcmd.Dispose();

            resultList = resultList.Distinct().ToList();//要把重复的字符串内容去除

            if (items == "PlateMaterial")
            {
                resultList = sortPlateMaterialList(resultList);
            }

            return resultList;
        }

        /// <summary>
        /// Plate types (PlateType column) of the products that pass every filter that is not
        /// "Auto". groupType resolves XBXG to XB or XG; passNum 0 admits every pass, otherwise
        /// the product name must end in "-{passNum}".
        /// </summary>
        public List<string> getPlateListOrg(bool iseQCalc, bool isStandard, string appID, string heatExchangerType, string groupType, int passNum, string plateMaterial, string hexType, string productType, string maxOpress, string maxOtemp, string minOtemp, string conType, string conSize, string plateThickness, string approveType, string gasketMaterial, string gasketAttachment, string plantName, string deConcept, bool concernPrice, int wPrice)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // concernApp is fixed to true, so the AppID and range code filters apply whenever
            // iseQCalc and isStandard allow them.
            string queryCondition = getPlateListCondition(parameters, iseQCalc, isStandard, appID, heatExchangerType, groupType, passNum, plateMaterial, productType, maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAttachment, plantName, deConcept, true, concernPrice, wPrice);
            // The condition begins with " from", so prefixing the column makes a complete
            // statement, e.g. "select distinct PlateType from ... where ProductName like @passName
            // ... Order by PlateType ASC".
            return readFirstColumn(string.Format("select distinct PlateType{0} Order by PlateType ASC", queryCondition), parameters);
        }

        /// <summary>
        /// Product names (ProductName column) of the products that pass every filter that is not
        /// "Auto", filtered as getPlateListOrg filters plate types; groupType resolves XBXG to XB
        /// or XG.
        /// </summary>
        public List<string> getProductNameListOrg(bool iseQCalc, bool isStandard, string appID, string heatExchangerType, int passNum, string groupType, string plateMaterial, string hexType, string productType, string maxOpress, string maxOtemp, string minOtemp, string conType, string conSize, string plateThickness, string approveType, string gasketMaterial, string gasketAttachment, string plantName, string deConcept, bool concernApp, bool concernPrice, int wPrice)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Unlike getPlateListOrg, the caller's concernApp is passed through.
            string queryCondition = getPlateListCondition(parameters, iseQCalc, isStandard, appID, heatExchangerType, groupType, passNum, plateMaterial, productType, maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAttachment, plantName, deConcept, concernApp, concernPrice, wPrice);
            return readFirstColumn(string.Format("select distinct ProductName{0} Order by ProductName ASC", queryCondition), parameters);
        }

        /// <summary>
        /// The plate types of getPlateListOrg with their pass as suffix, "XB51-1", "XB51-2". For
        /// passNum 0 the single-pass plates come first, then the two-pass plates.
        /// </summary>
        public List<string> getPlatePassList(bool iseQCalc, bool isStandard, string appID, string heatExchangerType, string groupType, int passNum, string plateMaterial, string hexType, string productType, string maxOpress, string maxOtemp, string minOtemp, string conType, string conSize, string plateThickness, string approveType, string gasketMaterial, string gasketAttachment, string plantName, string deConcept, bool concernPrice, int wPrice)
        {
            List<string> resultList = new List<string>();
            // One query runs per pass, 1 then 2, each with its own parameters. A passNum other
            // than 0, 1 or 2, e.g. 3, matches neither pass and gives an empty list.
            for (int pass = 1; pass <= 2; pass++)
            {
                if (passNum == 0 || passNum == pass)
                {
                    List<string> plateList = getPlateListOrg(iseQCalc, isStandard, appID, heatExchangerType, groupType, pass, plateMaterial, hexType, productType, maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAttachment, plantName, deConcept, concernPrice, wPrice);
                    // Each plate is suffixed with the loop's pass, so "XB51" from the pass 2 query
                    // becomes "XB51-2".
                    resultList.AddRange(plateList.Select(p => string.Format("{0}-{1}", p, pass)));
                }
            }
            return resultList;
        }

        /// <summary>
        /// Channel types of one plate type: the text between the plate type and the next "-" of
        /// each product name, so "XB51H-1" gives "H" and "XB51LH-1" gives "LH" (for SB plates the
        /// part before "-SB" is the plate type).
        /// </summary>
        public List<string> getChannelList(bool iseQCalc, bool isStandard, string appID, string heatExchangerType, string plateType, int passNum, string plateMaterial, string hexType, string productType, string maxOpress, string maxOtemp, string minOtemp, string conType, string conSize, string plateThickness, string approveType, string gasketMaterial, string gasketAttachment, string plantName, string deConcept, bool concernApp, bool concernPrice, int wPrice)
        {
            List<string> resultList = new List<string>();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The getBackTRName form of plateType is both the PlateType filter and the prefix cut
            // from each product name.
            string backtrName = getBackTRName(plateType);
            // plateType takes the groupType place, so it also chooses the table; productType can
            // add its own PlateType condition.
            string queryCondition = getPlateListCondition(parameters, iseQCalc, isStandard, appID, heatExchangerType, plateType, passNum, plateMaterial, productType, maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAttachment, plantName, deConcept, concernApp, concernPrice, wPrice);
            // The condition already holds a where clause, so the plate type is added with " and"
            // ahead of the Order by.
            List<string> productList = readFirstColumn(string.Format("select distinct ProductName{0} and PlateType = {1} Order by ProductName ASC", queryCondition, addParameter(parameters, "@plateType", backtrName)), parameters);
            // For SB plates everything from "-SB" on is dropped, so "XB51-SB" gives the prefix
            // "XB51".
            string baseName = backtrName.Contains("-SB") ? backtrName.Substring(0, backtrName.IndexOf("-SB")) : backtrName;
            foreach (string productName in productList)
            {
                // Math.Min keeps the start index inside names shorter than the prefix, so IndexOf
                // doesn't throw; end is -1 when no dash follows.
                int end = productName.IndexOf('-', Math.Min(baseName.Length, productName.Length));
                // Only a non-empty channel is taken: with prefix "XB51", "XB51-1" gives end 4, not
                // above 4, and is skipped, while "XB51H-1" gives "H".
                if (productName.StartsWith(baseName) && end > baseName.Length)
                {
                    resultList.Add(productName.Substring(baseName.Length, end - baseName.Length));
                }
            }
            // One channel appears for each pass and each product with that channel, so repeats are
            // removed.
            return resultList.Distinct().ToList();
        }

        /// <summary>
        /// " from {filter table} where ..." for the plate and channel lists, with the same
        /// application, product flag, concept and pressure rules as the option lists above.
        /// productType, when given, is a plate type.
        /// </summary>
        private string getPlateListCondition(Dictionary<string, object> parameters, bool iseQCalc, bool isStandard, string appID, string heatExchangerType, string groupType, int passNum, string plateMaterial, string productType, string maxOpress, string maxOtemp, string minOtemp, string conType, string conSize, string plateThickness, string approveType, string gasketMaterial, string gasketAttachment, string plantName, string deConcept, bool concernApp, bool concernPrice, int wPrice)
        {
            string filterTable = getFilterTable(isStandard, plantName, heatExchangerType, groupType);
            StringBuilder queryCondition = new StringBuilder();
            // passNum 0 gives the pattern "%", which matches any non-null name; 2 gives "%-2",
            // which requires the name to end in "-2", and 12 gives "%-12".
            queryCondition.Append(string.Format(" from {0} where ProductName like {1}", filterTable, addParameter(parameters, "@passName", passNum == 0 ? "%" : "%-" + passNum)));
            // ST tables carry the eQ/HEX product flags; plant tables the price flag.
            queryCondition.Append(filterTable.StartsWith("ST") ? (iseQCalc ? " and iseQProduct = 1" : " and isHexProduct = 1") : (concernPrice ? string.Format(" and wPrice = {0}", addParameter(parameters, "@wPrice", wPrice.ToString())) : ""));
            // Both app filters work as in the other methods and share one @appID parameter.
            queryCondition.Append((!iseQCalc && concernApp) ? string.Format(" and AppID like '%;' || {0} || ';%'", addParameter(parameters, "@appID", appID)) : "");
            queryCondition.Append((isStandard && concernApp) ? string.Format(" and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID ={0}) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID ={0}))", addParameter(parameters, "@appID", appID)) : "");
            if (!iseQCalc)
            {
                if (deConcept == "Obsolete" || deConcept == "A" || deConcept == "Service")
                {
                    // Here the single concept is bound as a parameter; the B and C cascades are
                    // the same as elsewhere.
                    queryCondition.Append(string.Format(" and DEConcept = {0}", addParameter(parameters, "@deConcept", deConcept)));
                }
                else if (deConcept == "B")
                {
                    queryCondition.Append(" and (DEConcept = 'A' or DEConcept = 'B')");
                }
                else if (deConcept == "C")
                {
                    queryCondition.Append(" and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')");
                }
            }
            if (maxOpress != "Auto" && maxOpress != null && maxOpress != "Auto/Auto")
            {
                int[] mvalues = getMaxOpressValue(maxOpress);
                // The XB test is on the table name here, as no product name is passed in.
                if (filterTable.Contains("XB"))
                {
                    queryCondition.Append(string.Format(" and MaxOpress >= {0} and MaxOpress2 >= {1}", addParameter(parameters, "@maxOpress", mvalues[0]), addParameter(parameters, "@maxOpress2", mvalues[1])));
                }
                else
                {
                    queryCondition.Append(string.Format(" and MaxOpress >= {0}", addParameter(parameters, "@maxOpress", Math.Max(mvalues[0], mvalues[1]))));
                }
            }
            queryCondition.Append(maxOtemp != "Auto" ? string.Format(" and MaxOtemp >= {0}", addParameter(parameters, "@maxTemp", maxOtemp)) : "");
            queryCondition.Append(minOtemp != "Auto" ? string.Format(" and MinOtemp <= {0}", addParameter(parameters, "@minTemp", minOtemp)) : "");
            // productType is converted with getBackTRName before it is compared with PlateType.
            queryCondition.Append(productType != "Auto" ? string.Format(" and PlateType = {0}", addParameter(parameters, "@productType", getBackTRName(productType))) : "");
            queryCondition.Append(plateMaterial != "Auto" ? string.Format(" and PlateMaterial = {0}", addParameter(parameters, "@plateMaterial", plateMaterial)) : "");
            queryCondition.Append(plateThickness != "Auto" ? string.Format(" and PlateThickness = {0}", addParameter(parameters, "@plateThickness", plateThickness)) : "");
            queryCondition.Append(conType != "Auto" ? string.Format(" and ConType = {0}", addParameter(parameters, "@connType", conType)) : "");
            queryCondition.Append(conSize != "Auto" ? string.Format(" and ConSize = {0}", addParameter(parameters, "@connSize", conSize)) : "");
            queryCondition.Append(approveType != "Auto" ? string.Format(" and ApproveType = {0}", addParameter(parameters, "@approveType", approveType)) : "");
            queryCondition.Append(gasketMaterial != "Auto" ? string.Format(" and GasketMaterial = {0}", addParameter(parameters, "@gasketMaterial", gasketMaterial)) : "");
            queryCondition.Append(gasketAttachment != "Auto" ? string.Format(" and GasketAttachment = {0}", addParameter(parameters, "@gasketAttachment", gasketAttachment)) : "");
            // The text runs from " from" to the last condition, with no select or order clause;
            // callers add both.
            return queryCondition.ToString();
        }

        /// <summary> Runs the query and returns the non-empty values of its first column. </summary>
        private List<string> readFirstColumn(string sql, Dictionary<string, object> parameters)
        {
            List<string> resultList = new List<string>();
            IDbConnection con = Helper.GetConnection();
            if (con.State == ConnectionState.Closed) { con.Open(); }
            IDbCommand dbcmd = con.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameters(dbcmd, parameters);
            IDataReader read = dbcmd.ExecuteReader();
            while (read.Read())
            {
                // Database nulls give "" from ToString, so they are skipped along with empty
                // strings.
                if (read[0].ToString() != "") resultList.Add(read[0].ToString());
            }
            read.Close();
            dbcmd.Dispose();
            return resultList;
        }

        private static string addParameter(Dictionary<string, object> parameters, string name, object value)
        {
            // null is stored as an empty string. Through the indexer, a second call with the same
            // name replaces the value instead of throwing, which lets one name appear in two
            // fragments of a query. The name is returned so the call can sit inside string.Format.
            parameters[name] = value ?? string.Empty;
            return name;
        }

        private static void addParameters(IDbCommand dbcmd, Dictionary<string, object> parameters)
        {
            // Each distinct name becomes one parameter carrying the value stored last; the command
            // text must use each name as its placeholder.
            foreach (KeyValuePair<string, object> pair in parameters)
            {
                IDbDataParameter parameter = dbcmd.CreateParameter();
                parameter.ParameterName = pair.Key;
                parameter.Value = pair.Value;
                dbcmd.Parameters.Add(parameter);
            }
        }

        private static string quoteIdentifier(string name)
        {
            // Quotes follow the SQL quoted-identifier form with embedded quotes doubled, so a"b
            // becomes "a""b" and null becomes "". This keeps a quote inside the name from ending
            // the identifier early.
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
    }
}
