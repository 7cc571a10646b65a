/*
 * Looks up plate-count configurations in the SQLite filter tables of the heat-exchanger families,
 * together with a few related attributes. A configuration is the plate numbers for pass 1 and pass
 * 2, or LPN and HPN for LH products. Each query method picks its table through getFilterTable and
 * appends a shared chain of filters to a WHERE clause: the application list in HEXRangeCodeNumber,
 * the eQ or HEX product flag, material, XB connection size and type, delivery concept and design
 * pressure. It then binds every named value through addQueryParameter and opens the connection
 * from Helper.GetConnection only when it arrives closed. The single-result lookups walk rows in a
 * fixed order and stop at the first row that passes the asymmetric-plate rule, while the list
 * lookups collect every row. The helpers at the end (getMaxOpressValue, heatType, getProductName,
 * getBackTRName) build or normalise the values those queries compare against.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using CalculationLibrary;

namespace CalculationLibrary
{
    public partial class DENListQuery
    {        

        #region GetPlateTypeByPlateNumber
        //按请求的板片总数获取pass1/pass2的组合
        public int[] getPlateTypeNp(bool iseQCalc, string appID, string heatExchangerType, string productName, int plateNumber, bool allowAsyPlate, string conSize, string deConcept, string conType, string maxOpress, string plateMaterial)
        {
            // Stays {0, 0} when no row qualifies, so callers get 0/0 rather than an exception for
            // "no configuration found".
            int[] np = new int[2];
            // The standard-product table is always chosen here with no plant name, so
            // plant-specific tables are never searched by this lookup.
            string tableName = getFilterTable(true, "", heatExchangerType, productName);
            string strSql = "";

            // Rows count for the application if either their code or their product name is listed
            // for appID in HEXRangeCodeNumber.
            string fixStr = " and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = @appID) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID = @appID))";
            // Exactly one product flag is required, and it is compared with 1, so a row flagged
            // only for the other calculation mode, or with a NULL flag, never qualifies.
            if (iseQCalc)
            {
                fixStr = string.Format("{0} and iseQProduct = 1", fixStr);
            }
            else
            {
                fixStr = string.Format("{0} and isHexProduct = 1", fixStr);
            }

            // Any value containing "Auto" means no restriction. A real material is matched as a
            // substring through LIKE, so a partial name also matches.
            if (!plateMaterial.Contains("Auto"))
            {
                // The material text is bound as a parameter and only concatenated inside SQL, so a
                // request of "316" matches any stored material whose name contains "316".
                fixStr = string.Format("{0} and PlateMaterial like '%' || @plateMaterial || '%'", fixStr);
            }

            // Connection size and type filters apply only to XB products. For other families these
            // inputs are ignored even when set.
            if (!conSize.Contains("Auto"))
            {
                // The XB test looks at productName, not at heatExchangerType, so a name without
                // "XB" skips this filter whatever family argument was passed.
                if (productName.Contains("XB")) { fixStr += " and ConSize = @conSize"; }
            }
            if (!conType.Contains("Auto"))
            {
                if (productName.Contains("XB")) { fixStr += " and ConType = @conType"; }
            }

            //BON发送方法的时候不进行部署概念过滤处理
            if (deConcept != "Auto" && !iseQCalc)
            {
                // The concept filter widens downward. "B" accepts A and B, "C" accepts A to C, and
                // any other value, such as "A", matches only itself through @deConcept. With
                // iseQCalc set, no concept filter is added at all.
                if (deConcept == "B")
                {
                    fixStr += " and (DEConcept = 'B' or DEConcept = 'A')";
                }
                else if (deConcept == "C")
                {
                    fixStr += " and (DEConcept = 'C' or DEConcept = 'B' or DEConcept = 'A')";
                }
                else
                {
                    fixStr += " and DEConcept = @deConcept";
                }
            }

            // Both "Auto" and "Auto/Auto" mean no pressure limit.
            if (maxOpress != "Auto" && maxOpress != "Auto/Auto")
            {
                int[] maxOpressValue = new int[2];
                // getMaxOpressValue always returns two entries, so both indexes used below exist.
                // For example "16/25" gives {16, 25}, and "16" gives {16, 16}. The numbers go
                // straight into the SQL text because they are already integers.
                maxOpressValue = getMaxOpressValue(maxOpress);
                // XB rows carry a separate limit per side, so each side is checked against its own
                // value. Other families store one limit, so the larger requested value must be
                // met. For example, requested values 16 and 25 give "MaxOpress >= 25".
                if (productName.Contains("XB"))
                {
                    fixStr = string.Format("{0} and MaxOpress >= {1} and MaxOpress2 >= {2}", fixStr, maxOpressValue[0], maxOpressValue[1]);
                }
                else
                {
                    fixStr = string.Format("{0} and MaxOpress >= {1}", fixStr, Math.Max(maxOpressValue[0], maxOpressValue[1]));
                }
            }

            // "-1" products are single-pass. The request is compared against PNPass1 alone, or
            // against LPN+HPN for LH products.
            if (productName.Contains("-1"))
            {

                // LH rows are selected on their combined count only, and neither LPN nor HPN is
                // bounded on its own. With plateNumber 40, a 10/30 row qualifies just as a 20/20
                // row of the same total does.
                if (productName.Contains("LH"))
                {
                    // HPN is read first, so np[0] holds HPN and np[1] holds LPN in this branch.
                    strSql = "select HPN, LPN from " + tableName
                        + " where (ProductName = @productName"
                        + " and LPN + HPN >=" + plateNumber + ")"
                        + fixStr + " order by (LPN+HPN)";
                }
                else
                {
                    // PNPass2 is still read so that the asymmetric check below can accept a row
                    // whose PNPass2 is 0, whatever allowAsyPlate says.
                    strSql = "select PNPass1 , PNPass2 from " + tableName + " where ProductName = @productName"
                       + " and PNPass1 >=" + plateNumber
                       + fixStr + " order by PNPass1";
                }
            }
            else
            {
                // Ascending total, then ascending pass 2, so the first acceptable row is the
                // smallest configuration that reaches plateNumber. For example, with plateNumber
                // 40 the row 20/20 comes before 21/21.
                strSql = "select PNPass1, PNPass2 from " + tableName
                + " where( ProductName = @productName"
                + " and PNPass1 + PNPass2 >=" + plateNumber + ")"
                + fixStr + " order by (PNPass1+PNPass2) , PNPass2";
            }

            // The connection is opened only when it arrives closed, and this method never closes
            // it. Only the reader and the command are released before returning.
            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            // Every parameter is bound regardless of which filters were appended, so the SQL text
            // may reference any of them.
            addQueryParameter(myCommand, "@appID", appID);
            addQueryParameter(myCommand, "@plateMaterial", plateMaterial);
            addQueryParameter(myCommand, "@conSize", conSize);
            addQueryParameter(myCommand, "@conType", conType);
            addQueryParameter(myCommand, "@deConcept", deConcept);
            addQueryParameter(myCommand, "@productName", productName);
            // Rows arrive in the ORDER BY of the chosen query, so the loop only has to take the
            // first acceptable one and break.
            IDataReader reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                // A row with an empty first column ends the scan, and np keeps its last value (0/0
                // if nothing was taken yet).
                if (reader[0].ToString() != "")
                {
                    // Values are read as text and converted. A non-integer text such as "20.5"
                    // makes Convert.ToInt32 throw a FormatException rather than being skipped.
                    int pass1 = Convert.ToInt32(reader[0].ToString());
                    // In the LH branch this second column is LPN, so np[1] then holds LPN.
                    int pass2 = Convert.ToInt32(reader[1].ToString());
                    // Without asymmetric plates, only single-pass rows (pass2 0) or equal passes
                    // are accepted. Other rows are skipped and the scan continues to the next
                    // larger one.
                    if (allowAsyPlate)
                    {
                        // With asymmetric plates allowed, the very first row is taken, which is
                        // the smallest qualifying configuration in the query's order.
                        np[0] = pass1;
                        np[1] = pass2;
                        break;
                    }
                    else
                    {
                        if (pass2 == 0)
                        {
                            np[0] = pass1;
                            np[1] = pass2;
                            break;
                        }
                        else
                        {
                            // An unequal pair is passed over here. For plateNumber 41 with rows
                            // 20/21 (total 41) and then 21/21 (total 42), allowAsyPlate false
                            // skips 20/21 and returns 21/21.
                            if (pass1 == pass2)
                            {
                                np[0] = pass1;
                                np[1] = pass2;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            // The reader is closed before the command is disposed. np is returned even when the
            // loop never assigned it.
            reader.Close();
            myCommand.Dispose();
            return np;
        }

        //按照AC的组合查找构型
        public int[] getPlateTypeNpAC(bool iseQCalc, string appID, string heatExchangerType, string productName, int pnPass1, int pnPass2, bool allowAsyPlate, string conSize, string deConcept, string conType, string maxOpress, string plateMaterial)
        {
            int[] np = new int[2];
            // The same standard table as getPlateTypeNp is used. Here the request is a pass pair,
            // and PNPass1 itself is never bounded, only the total and PNPass2.
            string tableName = getFilterTable(true, "", heatExchangerType, productName);

            // The filter chain from here to the pressure test is built the same way as in
            // getPlateTypeNp. A change to one filter has to be repeated in every lookup of this
            // region for them to keep selecting the same rows.
            string fixStr = " and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = @appID) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID = @appID))";
            if (iseQCalc)
            {
                fixStr = string.Format("{0} and iseQProduct = 1", fixStr);
            }
            else
            {
                fixStr = string.Format("{0} and isHexProduct = 1", fixStr);
            }

            if (!plateMaterial.Contains("Auto"))
            {
                fixStr = string.Format("{0} and PlateMaterial like '%' || @plateMaterial || '%'", fixStr);
            }

            if (!conSize.Contains("Auto"))
            {
                if (productName.Contains("XB")) { fixStr += " and ConSize = @conSize"; }
            }
            if (!conType.Contains("Auto"))
            {
                if (productName.Contains("XB")) { fixStr += " and ConType = @conType"; }
            }

            //BON发送方法的时候不进行部署概念过滤处理
            if (deConcept != "Auto" && !iseQCalc)
            {
                if (deConcept == "B")
                {
                    fixStr += " and (DEConcept = 'B' or DEConcept = 'A')";
                }
                else if (deConcept == "C")
                {
                    fixStr += " and (DEConcept = 'C' or DEConcept = 'B' or DEConcept = 'A')";
                }
                else
                {
                    fixStr += " and DEConcept = @deConcept";
                }
            }

            // A mixed value such as "Auto/16" is not caught by this test. It reaches
            // getMaxOpressValue and gives {0, 16}, so a non-XB product gets "MaxOpress >= 16".
            if (maxOpress != "Auto" && maxOpress != "Auto/Auto")
            {
                int[] maxOpressValue = new int[2];
                maxOpressValue = getMaxOpressValue(maxOpress);
                if (productName.Contains("XB"))
                {
                    fixStr = string.Format("{0} and MaxOpress >= {1} and MaxOpress2 >= {2}", fixStr, maxOpressValue[0], maxOpressValue[1]);
                }
                else
                {
                    fixStr = string.Format("{0} and MaxOpress >= {1}", fixStr, Math.Max(maxOpressValue[0], maxOpressValue[1]));
                }
            }

            // For example, a 20/22 request needs a total of at least 42 and a PNPass2 of at least
            // 22. The smallest such total is taken first.
            string strSql = "select a1.PNPass1, a1.PNPass2 from " + tableName + " a1 where ProductName = @productName"
                       + " and (a1.[PNPass1] + a1.PNPass2) >=" + (pnPass1 + pnPass2)
                       + " and a1.[PNPass2] >=" + pnPass2
                       + fixStr
                       + " order by (PNPass1+PNPass2) , PNPass2";

            // The connection is opened here only if closed and stays open after the method
            // returns.
            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            // All six parameters are bound even when the SQL never mentions some of them, for
            // example @conSize for a non-XB product.
            addQueryParameter(myCommand, "@appID", appID);
            addQueryParameter(myCommand, "@plateMaterial", plateMaterial);
            addQueryParameter(myCommand, "@conSize", conSize);
            addQueryParameter(myCommand, "@conType", conType);
            addQueryParameter(myCommand, "@deConcept", deConcept);
            addQueryParameter(myCommand, "@productName", productName);
            IDataReader reader = myCommand.ExecuteReader();
            // This query has no LH or single-pass branch, so every product, including LH names, is
            // read through PNPass1 and PNPass2.
            while (reader.Read())
            {
                if (reader[0].ToString() != "")
                {
                    int pass1 = Convert.ToInt32(reader[0].ToString());
                    int pass2 = Convert.ToInt32(reader[1].ToString());
                    // For a 20/22 request, qualifying rows could come back as 20/22 (total 42),
                    // then 21/22 (43), then 22/22 (44). allowAsyPlate returns 20/22, and otherwise
                    // 22/22 is the first equal pair.
                    if (allowAsyPlate)
                    {
                        np[0] = pass1;
                        np[1] = pass2;
                        break;
                    }
                    else
                    {
                        if (pass2 == 0)
                        {
                            np[0] = pass1;
                            np[1] = pass2;
                            break;
                        }
                        else
                        {
                            if (pass1 == pass2)
                            {
                                np[0] = pass1;
                                np[1] = pass2;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            reader.Close();
            myCommand.Dispose();
            return np;
        }

        //对于无法框定的情况获取最邻近的备选项
        public int[] getPlateTypeNpEx(bool iseQCalc, string appID, string heatExchangerType, string productName, int pnPass1, int pnPass2, bool allowAsyPlate, string conSize, string deConcept, string conType, string maxOpress, string plateMaterial)
        {
            // This lookup searches below the requested pair instead of above it. The first column
            // of its answer is never larger than pnPass1, and the second is below pnPass2 for the
            // two-pass and LH queries.
            int[] np = new int[2];
            string tableName = getFilterTable(true, "", heatExchangerType, productName);
            string strSql = "";

            string fixStr = " and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = @appID) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID = @appID))";
            if (iseQCalc)
            {
                fixStr = string.Format("{0} and iseQProduct = 1", fixStr);
            }
            else
            {
                fixStr = string.Format("{0} and isHexProduct = 1", fixStr);
            }

            // The material, connection, concept and pressure filters match those of the upward
            // lookups, so a fallback is drawn from the same filtered set.
            if (!plateMaterial.Contains("Auto"))
            {
                fixStr = string.Format("{0} and PlateMaterial like '%' || @plateMaterial || '%'", fixStr);
            }

            if (!conSize.Contains("Auto"))
            {
                if (productName.Contains("XB")) { fixStr += " and ConSize = @conSize"; }
            }
            if (!conType.Contains("Auto"))
            {
                if (productName.Contains("XB")) { fixStr += " and ConType = @conType"; }
            }

            //BON发送方法的时候不进行部署概念过滤处理
            if (deConcept != "Auto" && !iseQCalc)
            {
                if (deConcept == "B")
                {
                    fixStr += " and (DEConcept = 'B' or DEConcept = 'A')";
                }
                else if (deConcept == "C")
                {
                    fixStr += " and (DEConcept = 'C' or DEConcept = 'B' or DEConcept = 'A')";
                }
                else
                {
                    fixStr += " and DEConcept = @deConcept";
                }
            }

            if (maxOpress != "Auto" && maxOpress != "Auto/Auto")
            {
                int[] maxOpressValue = new int[2];
                maxOpressValue = getMaxOpressValue(maxOpress);
                if (productName.Contains("XB"))
                {
                    fixStr = string.Format("{0} and MaxOpress >= {1} and MaxOpress2 >= {2}", fixStr, maxOpressValue[0], maxOpressValue[1]);
                }
                else
                {
                    fixStr = string.Format("{0} and MaxOpress >= {1}", fixStr, Math.Max(maxOpressValue[0], maxOpressValue[1]));
                }
            }

            // Here LPN is read first, which is the reverse of the LH branch in getPlateTypeNp. LPN
            // may equal pnPass1, but HPN must be strictly below pnPass2.
            if (productName.Contains("LH"))
            {
                //LPN + HPN 降序排序
                strSql = "select a1.LPN, a1.HPN from " + tableName + " a1 where ProductName = @productName"
                    + " and a1.[LPN] <=" + pnPass1
                    + " and a1.[HPN] <" + pnPass2
                    + fixStr
                    + " order by (a1.LPN+a1.HPN) desc";
            }
            else if (productName.Contains("-1"))
            {
                // The aggregate always returns exactly one row. When nothing matches, the values
                // are NULL and read as "", so the loop stops and 0/0 is returned. The two maxima
                // may come from different rows.
                strSql = "select max(a1.PNPass1), max(a1.PNPass2) from " + tableName + " a1 where ProductName = @productName"
                    + " and a1.[PNPass1] <" + pnPass1
                    + " and a1.[PNPass2] <=" + pnPass2
                    + fixStr
                    + " order by PNPass1";
            }
            else
            {
                // Largest total first, so the first accepted row is the closest configuration
                // below the request.
                strSql = "select a1.PNPass1, a1.PNPass2 from " + tableName + " a1 where ProductName = @productName"
                   + " and a1.[PNPass1] <=" + pnPass1
                   + " and a1.[PNPass2] <" + pnPass2
                   + fixStr
                   + " order by (a1.PNPass1+a1.PNPass2)desc , a1.PNPass2 desc";
            }

            // The connection is opened only when closed and is left open when the method returns.
            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            // Every parameter is bound whichever of the three queries was built, since each query
            // references only a subset.
            addQueryParameter(myCommand, "@appID", appID);
            addQueryParameter(myCommand, "@plateMaterial", plateMaterial);
            addQueryParameter(myCommand, "@conSize", conSize);
            addQueryParameter(myCommand, "@conType", conType);
            addQueryParameter(myCommand, "@deConcept", deConcept);
            addQueryParameter(myCommand, "@productName", productName);
            IDataReader reader = myCommand.ExecuteReader();
            // For a 22/22 request on a two-pass product, the rows come as 22/21 (total 43), then
            // 21/21 and 22/20 (total 42, higher PNPass2 first). Without asymmetric plates, 22/21
            // is skipped and 21/21 is returned.
            while (reader.Read())
            {
                if (reader[0].ToString() != "")
                {
                    int pass1 = Convert.ToInt32(reader[0].ToString());
                    int pass2 = Convert.ToInt32(reader[1].ToString());
                    if (allowAsyPlate)
                    {
                        np[0] = pass1;
                        np[1] = pass2;
                        break;
                    }
                    else
                    {
                        // A second column of 0 is accepted even when asymmetric plates are not
                        // allowed, so a single-pass fallback is always taken as soon as it is
                        // reached.
                        if (pass2 == 0)
                        {
                            np[0] = pass1;
                            np[1] = pass2;
                            break;
                        }
                        else
                        {
                            if (pass1 == pass2)
                            {
                                np[0] = pass1;
                                np[1] = pass2;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            reader.Close();
            myCommand.Dispose();
            return np;
        }

        //获取阵容下拉列表
        public List<string> getPlateNumberList(bool iseQCalc, string appID, string heatExchangerType, string productName, bool allowAsyPlate, string conSize, string deConcept, string conType, string maxOpress, string plateMaterial, bool concernApp, bool distinct, bool isSort)
        {
            // Entries are display strings, not numbers. They read "20/22" for two-pass rows, "40"
            // for single-pass rows and "20L22H" for LH rows, in the order the rows are read.
            List<string> plateNumberList = new List<string>();
            string tableName = getFilterTable(true, "", heatExchangerType, productName);
            string plateNumber = "";

            // With distinct set, a pass pair that occurs in several rows is listed once. Without
            // it, the same entry can appear repeatedly.
            string distinctStr = distinct ? " distinct" : "";

            StringBuilder sql = new StringBuilder();
            if (productName.Contains("LH"))
            {
                // LH rows are read LPN first here, which gives the "L" then "H" order of the
                // formatted entry below.
                sql.Append(string.Format("select {0} a1.LPN, a1.HPN from {1} a1 where ProductName = @productName", distinctStr, tableName));
            }
            else
            {
                sql.Append(string.Format("select {0} a1.PNPass1, a1.PNPass2 from {1} a1 where ProductName = @productName", distinctStr, tableName));
            }

            // The application filter is optional here, unlike the other lookups.
            string fixStr = concernApp ? " and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = @appID)" +
                                                " or ProductName in (select ProductName from HEXRangeCodeNumber where AppID = @appID))" : "";

            // With concernApp false this string is empty. @appID is still bound below but no
            // longer referenced.
            sql.Append(fixStr);

            // The eQ/HEX product flag is applied only when distinct is requested.
            if (distinct)
            {
                if (iseQCalc)
                {
                    sql.Append(" and iseQProduct = 1");
                }
                else
                {
                    sql.Append(" and isHexProduct = 1");
                }
            }

            // The material, connection and pressure filters follow the same rules as in
            // getPlateTypeNp, including the XB-only connection filters.
            if (!plateMaterial.Contains("Auto"))
            {
                sql.Append(" and PlateMaterial like '%' || @plateMaterial || '%'");
            }

            if (!conSize.Contains("Auto"))
            {
                if (productName.Contains("XB"))
                {
                    sql.Append(" and ConSize = @conSize");
                }
            }
            if (!conType.Contains("Auto"))
            {
                if (productName.Contains("XB"))
                {
                    sql.Append(" and ConType = @conType");
                }
            }

            // For example, "Auto/Auto" adds nothing, while "16/25" adds "MaxOpress >= 16 and
            // MaxOpress2 >= 25" for XB names and "MaxOpress >= 25" for others.
            if (maxOpress != "Auto" && maxOpress != "Auto/Auto")
            {
                int[] maxOpressValue = new int[2];
                maxOpressValue = getMaxOpressValue(maxOpress);
                if (productName.Contains("XB"))
                {
                    sql.Append(string.Format(" and MaxOpress >= {0} and MaxOpress2 >= {1}", maxOpressValue[0], maxOpressValue[1]));
                }
                else
                {
                    sql.Append(string.Format(" and MaxOpress >= {0}", Math.Max(maxOpressValue[0], maxOpressValue[1])));
                }
            }

            //BON发送方法的时候不进行部署概念过滤处理
            if (deConcept != "Auto" && !iseQCalc)
            {
                // Here the concept filter follows the pressure filter. The order of AND terms does
                // not change which rows are selected.
                if (deConcept == "B")
                {
                    sql.Append(" and (DEConcept = 'B' or DEConcept = 'A')");
                }
                else if (deConcept == "C")
                {
                    sql.Append(" and (DEConcept = 'C' or DEConcept = 'B' or DEConcept = 'A')");
                }
                else
                {
                    sql.Append(" and DEConcept = @deConcept");
                }
            }

            // Without isSort the rows come in whatever order the database returns.
            if (isSort)
            {
                if (productName.Contains("LH"))
                {
                    // LH lists are sorted by total only, so rows with an equal total keep whatever
                    // order the database gives them.
                    sql.Append(" order by (a1.LPN+a1.HPN)");
                }
                else
                {
                    sql.Append(" order by (a1.PNPass1+a1.PNPass2) , a1.PNPass2");
                }
            }

            // The connection is opened only when closed and is not closed by this method.
            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = sql.ToString();
            myCommand.CommandType = CommandType.Text;
            addQueryParameter(myCommand, "@appID", appID);
            addQueryParameter(myCommand, "@plateMaterial", plateMaterial);
            addQueryParameter(myCommand, "@conSize", conSize);
            addQueryParameter(myCommand, "@conType", conType);
            addQueryParameter(myCommand, "@deConcept", deConcept);
            addQueryParameter(myCommand, "@productName", productName);
            IDataReader reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                // An empty first column ends the list. The rows read up to that point are kept.
                if (reader[0].ToString() != "")
                {
                    // LH entries are added without any asymmetric check, so allowAsyPlate has no
                    // effect on them.
                    if (productName.Contains("LH"))
                    {
                        plateNumber = string.Format("{0}L{1}H", reader[0].ToString(), reader[1].ToString());
                    }
                    else
                    {
                        // A pass-2 text of "0" marks a single-pass row. It is listed by its pass-1
                        // count alone, so 40 and 0 become "40", and allowAsyPlate never filters
                        // it.
                        if (reader[1].ToString() == "0")
                        {
                            plateNumber = reader[0].ToString();
                        }
                        else
                        {
                            if (!allowAsyPlate)
                            {
                                // continue drops only this row and keeps scanning. With
                                // allowAsyPlate false, "20/22" is dropped and "21/21" kept. The
                                // equality test compares the two values as text.
                                if (reader[0].ToString() != reader[1].ToString())
                                    continue;
                            }
                            plateNumber = string.Format("{0}/{1}", reader[0].ToString(), reader[1].ToString());
                        }
                    }

                    // Entries are appended as built, so with distinct false the same string may
                    // appear more than once.
                    plateNumberList.Add(plateNumber);
                }
                else
                {
                    break;
                }
            }
            reader.Close();
            myCommand.Dispose();
            return plateNumberList;
        }

        //获取板片数量的上下限 {max, min}
        /// <summary>
        /// Catalogue products (ST tables) give the largest and smallest plate total of the rows
        /// that pass the same filters as getPlateTypeNp, plus the plate thickness. Plant products
        /// take the limits from tmMaxMin (Maxpn, Minpn) for the plant, pressure and thickness.
        /// No matching row leaves {0, 0}.
        /// </summary>
        public int[] getPlateNumberMaxMin(bool iseQCalc, bool isStandard, string appID, string heatExchangerType, string productName, string conSize, string conType, string deConcept, string maxOpress, string plateThickness, string plantName)
        {
            int[] maxMin = new int[2];
            // Unlike the other lookups, the table depends on isStandard and plantName. When the
            // chosen name does not start with "ST", the query goes to tmMaxMin instead.
            string tableName = getFilterTable(isStandard, plantName, heatExchangerType, productName);
            // This is parsed even when maxOpress is "Auto", which gives {0, 0}, so the pressure
            // condition is still appended but compares against 0.
            int[] maxOpressValue = getMaxOpressValue(maxOpress);
            StringBuilder sql = new StringBuilder();
            if (tableName.StartsWith("ST"))
            {
                // For example, non-LH rows 20/20, 21/21 and 24/24 give the totals 40, 42 and 48,
                // so the result is {48, 40}.
                string pnSum = productName.Contains("LH") ? "LPN + HPN" : "PNPass1 + PNPass2";
                sql.Append(string.Format("select max({0}), min({0}) from {1} where ProductName = @productName", pnSum, tableName));
                sql.Append(" and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = @appID) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID = @appID))");
                // In this branch the application list and the product flag are always applied,
                // with no "Auto" escape.
                sql.Append(iseQCalc ? " and iseQProduct = 1" : " and isHexProduct = 1");
                if (!conSize.Contains("Auto") && productName.Contains("XB")) { sql.Append(" and ConSize = @conSize"); }
                if (!conType.Contains("Auto") && productName.Contains("XB")) { sql.Append(" and ConType = @conType"); }
                if (deConcept != "Auto" && !iseQCalc)
                {
                    if (deConcept == "B")
                    {
                        sql.Append(" and (DEConcept = 'B' or DEConcept = 'A')");
                    }
                    else if (deConcept == "C")
                    {
                        sql.Append(" and (DEConcept = 'C' or DEConcept = 'B' or DEConcept = 'A')");
                    }
                    else
                    {
                        sql.Append(" and DEConcept = @deConcept");
                    }
                }
                // The pressure values are bound as parameters here, whereas the other lookups
                // format them into the SQL text.
                sql.Append(productName.Contains("XB") ? " and MaxOpress >= @maxOpress and MaxOpress2 >= @maxOpress2" : " and MaxOpress >= @maxOpressMax");
            }
            else
            {
                // The plant branch is restricted only by product, plant, pressure and, below,
                // thickness. The application, product flag, connection and concept inputs do not
                // narrow it.
                sql.Append("select max(Maxpn), min(Minpn) from tmMaxMin where ProductName = @productName and Plant = @plantName");
                sql.Append(" and MaxOpress >= @maxOpressMax");
            }
            // The thickness condition is added to either branch, so the query needs a
            // PlateThickness column in both the ST table and tmMaxMin.
            if (plateThickness != "Auto" && plateThickness != "")
            {
                sql.Append(" and PlateThickness = @plateThickness");
            }

            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = sql.ToString();
            myCommand.CommandType = CommandType.Text;
            addQueryParameter(myCommand, "@appID", appID);
            addQueryParameter(myCommand, "@conSize", conSize);
            addQueryParameter(myCommand, "@conType", conType);
            addQueryParameter(myCommand, "@deConcept", deConcept);
            // The product is bound through getBackTRName, so "TR20" is looked up as "XG20", while
            // the SQL text itself still names @productName.
            addQueryParameter(myCommand, "@productName", getBackTRName(productName));
            addQueryParameter(myCommand, "@plantName", plantName);
            addQueryParameter(myCommand, "@plateThickness", plateThickness);
            addQueryParameter(myCommand, "@maxOpress", maxOpressValue[0]);
            addQueryParameter(myCommand, "@maxOpress2", maxOpressValue[1]);
            // All three pressure parameters are bound, although each branch references only one or
            // two of them.
            addQueryParameter(myCommand, "@maxOpressMax", Math.Max(maxOpressValue[0], maxOpressValue[1]));
            IDataReader reader = myCommand.ExecuteReader();
            // The aggregates always give one row; with no match both values are NULL and read as "".
            if (reader.Read() && reader[0].ToString() != "")
            {
                // The maximum comes from the first column. The minimum falls back to 0 when its
                // aggregate is empty while the maximum is present.
                maxMin[0] = Convert.ToInt32(reader[0].ToString());
                maxMin[1] = reader[1].ToString() != "" ? Convert.ToInt32(reader[1].ToString()) : 0;
            }
            reader.Close();
            myCommand.Dispose();
            return maxMin;
        }

        /// <summary>
        /// Finds the smallest configuration in which each pass is at least as large as requested,
        /// and the total is at least their sum.
        /// </summary>
        public int[] getPlateTypeNpeQ(bool iseQCalc, string appID, string heatExchangerType, string productName, int pnPass1, int pnPass2, bool allowAsyPlate, string conSize, string deConcept, string conType, string maxOpress, string plateMaterial)
        {
            int[] np = new int[2];
            string tableName = getFilterTable(true, "", heatExchangerType, productName);
            string strSql = "";

            string fixStr = " and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = @appID) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID = @appID))";
            if (iseQCalc)
            {
                fixStr = string.Format("{0} and iseQProduct = 1", fixStr);
            }
            else
            {
                fixStr = string.Format("{0} and isHexProduct = 1", fixStr);
            }

            if (!plateMaterial.Contains("Auto"))
            {
                fixStr = string.Format("{0} and PlateMaterial like '%' || @plateMaterial || '%'", fixStr);
            }

            if (!conSize.Contains("Auto"))
            {
                if (productName.Contains("XB")) { fixStr += " and ConSize = @conSize"; }
            }
            if (!conType.Contains("Auto"))
            {
                if (productName.Contains("XB")) { fixStr += " and ConType = @conType"; }
            }

            //BON发送方法的时候不进行部署概念过滤处理
            if (deConcept != "Auto" && !iseQCalc)
            {
                if (deConcept == "B")
                {
                    fixStr += " and (DEConcept = 'B' or DEConcept = 'A')";
                }
                else if (deConcept == "C")
                {
                    fixStr += " and (DEConcept = 'C' or DEConcept = 'B' or DEConcept = 'A')";
                }
                else
                {
                    fixStr += " and DEConcept = @deConcept";
                }
            }

            if (maxOpress != "Auto" && maxOpress != "Auto/Auto")
            {
                int[] maxOpressValue = new int[2];
                maxOpressValue = getMaxOpressValue(maxOpress);
                if (productName.Contains("XB"))
                {
                    fixStr = string.Format("{0} and MaxOpress >= {1} and MaxOpress2 >= {2}", fixStr, maxOpressValue[0], maxOpressValue[1]);
                }
                else
                {
                    fixStr = string.Format("{0} and MaxOpress >= {1}", fixStr, Math.Max(maxOpressValue[0], maxOpressValue[1]));
                }
            }

            // A "-1" name takes the single-pass route even when it also contains "LH", because the
            // LH check is nested inside it. LH names without "-1" fall to the two-pass query on
            // PNPass1 and PNPass2.
            if (productName.Contains("-1"))
            {

                if (productName.Contains("LH"))
                {
                    // For LH rows, LPN is checked against pnPass2 and HPN against pnPass1. The
                    // result comes back as HPN, LPN.
                    strSql = "select HPN, LPN from " + tableName
                        + " where ProductName = @productName"
                        + " and LPN + HPN >=" + (pnPass1 + pnPass2)
                        + " and LPN >=" + pnPass2
                        + " and HPN >=" + pnPass1
                        + fixStr
                        + " order by (LPN+HPN)";
                }
                else
                {
                    // For single-pass products the requested total must fit in PNPass1 alone. For
                    // example, a 20/22 request needs PNPass1 >= 42.
                    strSql = "select PNPass1 , PNPass2 from " + tableName + " where ProductName = @productName"
                       + " and PNPass1 >=" + (pnPass1 + pnPass2)
                       + fixStr
                       + " order by PNPass1";
                }
            }
            else
            {
                // For a 20/22 request, 21/21 reaches the total of 42 but fails PNPass2 >= 22,
                // while 20/22 and 21/22 pass. Ordering by total returns 20/22 first.
                strSql = "select PNPass1, PNPass2 from " + tableName
                + " where ProductName = @productName"
                + " and PNPass1 + PNPass2 >=" + (pnPass1 + pnPass2)
                + " and PNPass1 >=" + pnPass1
                + " and PNPass2 >=" + pnPass2
                + fixStr
                + " order by (PNPass1+PNPass2) , PNPass2";
            }

            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            addQueryParameter(myCommand, "@appID", appID);
            addQueryParameter(myCommand, "@plateMaterial", plateMaterial);
            addQueryParameter(myCommand, "@conSize", conSize);
            addQueryParameter(myCommand, "@conType", conType);
            addQueryParameter(myCommand, "@deConcept", deConcept);
            addQueryParameter(myCommand, "@productName", productName);
            IDataReader reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                if (reader[0].ToString() != "")
                {
                    int pass1 = Convert.ToInt32(reader[0].ToString());
                    int pass2 = Convert.ToInt32(reader[1].ToString());
                    // Continuing the 20/22 example, with allowAsyPlate false both 20/22 and 21/22
                    // are skipped. The first equal pair at or above both requests, such as 22/22,
                    // is returned.
                    if (allowAsyPlate)
                    {
                        np[0] = pass1;
                        np[1] = pass2;
                        break;
                    }
                    else
                    {
                        if (pass2 == 0)
                        {
                            np[0] = pass1;
                            np[1] = pass2;
                            break;
                        }
                        else
                        {
                            if (pass1 == pass2)
                            {
                                np[0] = pass1;
                                np[1] = pass2;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            reader.Close();
            myCommand.Dispose();
            return np;
        }

        /// <summary>
        /// items is inserted as the selected column list. Only the first column is collected, with
        /// duplicates removed.
        /// </summary>
        public List<string> getconnLSPlateM(bool iseQCalc, string appID, string heatExchangerType, string productName, string items, int pnPass1, int pnPass2)
        {
            // Collects values of the requested column for every configuration at or above the pass
            // pair. There is no ordering and no material, pressure, connection or concept filter.
            List<string> plateNumberList = new List<string>();
            string tableName = getFilterTable(true, "", heatExchangerType, productName);
            string strSql = "";

            string fixStr = " and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = @appID) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID = @appID))";
            if (iseQCalc)
            {
                fixStr = string.Format("{0} and iseQProduct = 1", fixStr);
            }
            else
            {
                fixStr = string.Format("{0} and isHexProduct = 1", fixStr);
            }

            if (productName.Contains("LH"))
            {
                // As in getPlateTypeNpeQ, LPN is compared with pnPass2 and HPN with pnPass1.
                strSql = "select " + items + ",PNPass1 from " + tableName + " where ProductName = @productName"
                    + " and LPN >=" + pnPass2
                    + " and HPN >=" + pnPass1
                    + fixStr;
            }
            else
            {
                strSql = "select " + items + ",PNPass1 from " + tableName
                   + " where ProductName = @productName"
                   + " and PNPass1 >=" + pnPass1
                   + " and PNPass2 >=" + pnPass2
                   + fixStr;
            }

            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            // Only the two parameters that this SQL references are bound.
            addQueryParameter(myCommand, "@appID", appID);
            addQueryParameter(myCommand, "@productName", productName);
            IDataReader reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                // Only column 0, the first expression in items, is collected. A NULL value reads
                // as "", so empty entries can reach the result.
                plateNumberList.Add(reader[0].ToString());
            }
            reader.Close();
            myCommand.Dispose();
            // Distinct keeps the first occurrence of each value. An empty list is returned
            // unchanged.
            if (plateNumberList.Count >= 1)
                return plateNumberList.Distinct().ToList();
            else
            {
                return plateNumberList;
            }
        }

        #endregion

        #region GetOtherDeconceptSolutions

        /// <summary>
        /// 获取其他部署概念下的构型方案
        /// </summary>
        public List<string> getOtherDeconceptSolutions(string appID, string heatExchangerType, string productName, int plateNumber, int plateNumber2,
            string inputdeConcept, string outputdeConcept, string outputplateMaterial, string outputplateThickness, string outputmaxOpress,
            string outputconSize, double outputconLength)
        {
            // Result entries have the form "concept-pass1-pass2", such as "A-20-22". At most one
            // entry is kept per concept.
            List<string> plateNumberList = new List<string>();
            // Searches the standard table for rows of the same product whose plate total reaches
            // plateNumber + plateNumber2, so the current result can be offered under other
            // delivery concepts.
            string tableName = getFilterTable(true, "", heatExchangerType, productName);
            string strSql = "";

            // Only the application filter is used. This query has no eQ or HEX product flag.
            string fixStr = " and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = @appID) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID = @appID))";

            if (productName.Contains("LH"))
            {
                // For LH rows the entry carries LPN then HPN, so "A-20-22" here means LPN 20 and
                // HPN 22.
                strSql = "select DEConcept, LPN, HPN from " + tableName
                     + " where ProductName = @productName"
                     + " and (LPN + HPN) >=" + (plateNumber + plateNumber2);
            }
            else
            {
                strSql = "select DEConcept, PNPass1, PNPass2 from " + tableName
                   + " where ProductName = @productName"
                   + " and (PNPass1 + PNPass2) >=" + (plateNumber + plateNumber2);
            }

            // Concepts are compared as text, so only concepts sorting strictly before the output
            // concept, and not after the input concept, are offered. All other attributes must
            // match the current result exactly.
            strSql += fixStr
            + " and DEConcept < @outputdeConcept"
            + " and DEConcept <= @inputdeConcept"
            + " and ConSize = @outputconSize"
            + " and PlateMaterial = @outputplateMaterial"
            + " and PlateThickness = @outputplateThickness"
            + " and MaxOpress = @outputmaxOpress";
            // Only these two families are also matched on connection length.
            if (productName.Contains("XB37") || productName.Contains("XB12"))
            {
                // Formatting with the invariant culture keeps a decimal point in the SQL text, so
                // 12.5 is written as "12.5" on any machine culture, never as "12,5".
                strSql += " and ConLength = " + outputconLength.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            addQueryParameter(myCommand, "@appID", appID);
            addQueryParameter(myCommand, "@productName", productName);
            addQueryParameter(myCommand, "@outputdeConcept", outputdeConcept);
            addQueryParameter(myCommand, "@inputdeConcept", inputdeConcept);
            addQueryParameter(myCommand, "@outputconSize", outputconSize);
            addQueryParameter(myCommand, "@outputplateMaterial", outputplateMaterial);
            addQueryParameter(myCommand, "@outputplateThickness", outputplateThickness);
            addQueryParameter(myCommand, "@outputmaxOpress", outputmaxOpress);
            IDataReader reader = myCommand.ExecuteReader();
            // The query has no ORDER BY, so which row wins for a concept depends on the order the
            // database returns.
            while (reader.Read())
            {
                bool deConceptExist = false;
                // Obsolete and Service rows are never offered as alternatives.
                if (reader[0].ToString() != "Obsolete" && reader[0].ToString() != "Service")
                {
                    foreach (string str in plateNumberList)
                    {
                        // The first character of an entry is its concept. The first row read for
                        // each concept wins, and later rows are skipped.
                        if (str.Substring(0, 1) == reader[0].ToString())
                        {
                            deConceptExist = true;
                            break;
                        }
                    }

                    if (!deConceptExist)
                    {
                        // For example, DEConcept "B" with PNPass1 24 and PNPass2 0 gives "B-24-0".
                        plateNumberList.Add(reader[0].ToString() + "-" + reader[1].ToString() + "-" + reader[2].ToString());
                    }
                }
            }
            reader.Close();
            myCommand.Dispose();
            return plateNumberList;
        }

        #endregion

        #region bom/price

        //返回选择bom表中plateType
        public bool hasResultBOM(string plantName, string plateType, int passNum,
            bool isMixed, bool asyChannelXGM050, string plateThickness)
        {
            // It stays false, with no query run, for an XGM050 plate type with two passes and
            // mixed channels, unless asyChannelXGM050 is set.
            bool hasbom = false;
            // BOM availability is only checked for XG and XGS. Every other family returns false.
            string heatExchangerType = heatType(plateType);
            //过滤XGM050两流程混合通道（非对称通道除外）
            if (!plateType.Contains("XGM050") || passNum != 2 || !isMixed || asyChannelXGM050)
            {
                // The thickness is passed on unchanged and the pressure as "Auto", so any pressure
                // row of that plate type and thickness counts.
                if (heatExchangerType == "XG" || heatExchangerType == "XGS")
                {
                    // wBOM is read as a flag column. See hasResultBOMPrice.
                    hasbom = hasResultBOMPrice(heatExchangerType, plantName, plateType, "wBOM", plateThickness, "Auto");
                }
            }
            return hasbom;
        }

        //返回是否为连接方式
        public bool hasResultBOMPrice(string heatexchangerType, string plantName, string plateType, string selectItem, string plateThickness, string maxOpress)
        {
            // Reads one column from the plant table and answers true only when the first matching
            // row holds the text "1".
            bool hasResult = false;
            // isStandard false together with the plant name selects the plant-specific table for
            // the family.
            string tableName = getFilterTable(false, plantName, heatexchangerType, plateType);
            // selectItem is placed in the SQL as a column name, as hasResultBOM does with "wBOM".
            string strSql = string.Format("select {0} from {1} where PlateType = @plateType", selectItem, tableName);
            // "Auto" drops the thickness or pressure condition, and the query then takes whichever
            // row comes first.
            if (plateThickness != "Auto")
            {
                strSql += " and PlateThickness = @plateThickness";
            }

            if (maxOpress != "Auto")
            {
                strSql += " and MaxOpress = @maxOpress";
            }

            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql.ToString();
            myCommand.CommandType = CommandType.Text;
            // Both optional parameters are bound even when their condition was left out of the
            // SQL.
            addQueryParameter(myCommand, "@plateType", plateType);
            addQueryParameter(myCommand, "@plateThickness", plateThickness);
            addQueryParameter(myCommand, "@maxOpress", maxOpress);
            IDataReader reader = myCommand.ExecuteReader();
            if (reader.Read())
            {
                // Any other value, including "0", an empty value or a text such as "True", leaves
                // the result false.
                if (reader[0].ToString() == "1")
                {
                    hasResult = true;
                }
            }
            reader.Close();
            myCommand.Dispose();
            return hasResult;

        }

        /// <summary>
        /// 判断价格系列是否只有一种
        /// </summary>
        /// <param name="isStandard"></param>
        /// <param name="appID"></param>
        /// <param name="heatExchangerType"></param>
        /// <param name="plantName"></param>
        /// <param name="deConcept"></param>
        /// <returns>true 价格系列只有一种， false 价格系列多于一种</returns>
        public bool hasOnePriceSeries(bool isStandard, string appID, string heatExchangerType, string plantName, string deConcept)
        {
            // Standard calculations and the XB, XGC and TR families always count as having one
            // series.
            bool hasOne = true;
            if (!isStandard)
            {
                if (heatExchangerType != "XB" && heatExchangerType != "XGC" && heatExchangerType != "TR")
                {
                    List<string> wPrice = new List<string>();
                    // The plant table is located with "XG" as the product name, while
                    // heatExchangerType picks the family.
                    string tableName = getFilterTable(false, plantName, heatExchangerType, "XG");
                    // AppID holds a semicolon-delimited list, so the id is matched with its
                    // surrounding semicolons. For example, ";12;" does not match ";112;".
                    string strSql = string.Format("select distinct wPrice from {0} where AppID like '%;' || @appID || ';%'", tableName);
                    // Unlike the configuration lookups, this concept filter does not depend on
                    // iseQCalc.
                    if (deConcept != "Auto")
                    {
                        if (deConcept == "B")
                        {
                            strSql = string.Format("{0} and (DEConcept = 'B' or DEConcept = 'A')", strSql);
                        }
                        else if (deConcept == "C")
                        {
                            strSql = string.Format("{0} and (DEConcept = 'C' or DEConcept = 'B' or DEConcept = 'A')", strSql);
                        }
                        else
                        {
                            strSql = string.Format("{0} and DEConcept = @deConcept", strSql);
                        }
                    }
                    // The connection is opened only when closed and stays open after the query.
                    IDbConnection myConnection = Helper.GetConnection();
                    if (myConnection.State == ConnectionState.Closed)
                    { myConnection.Open(); };
                    IDbCommand myCommand = myConnection.CreateCommand();
                    myCommand.CommandText = strSql.ToString();
                    myCommand.CommandType = CommandType.Text;
                    addQueryParameter(myCommand, "@appID", appID);
                    addQueryParameter(myCommand, "@deConcept", deConcept);
                    IDataReader reader = myCommand.ExecuteReader();
                    // The distinct select already merges repeated series. For example, rows "P1",
                    // "P1" and "P2" give two entries and therefore false.
                    while (reader.Read())
                    {
                        // Empty price series are ignored. No rows at all also yields true.
                        if (reader[0].ToString() != "")
                        {
                            wPrice.Add(reader[0].ToString());
                        }
                    }
                    reader.Close();
                    myCommand.Dispose();
                    // Two or more distinct series return false.
                    hasOne = wPrice.Count > 1 ? false : true;
                }
            }
            return hasOne;
        }
        #endregion

        #region 获取真实推荐的部署概念

        /// <summary>
        /// 获取真实推荐的部署概念
        /// </summary>
        public string getRealDeleveryConcept(bool hasStandard, bool isStandardCalc, bool iseQCalc, string appType,
            string heatExchangerType, string appID, string plantName, string plateType, string channelType,
            int passNum, string deConcept, string resDeConcept, string resmaxOpress, string resplateThickness,
            string resplateMaterial, string resgasketMaterial, string resconnType, string resconnSize, string resframeMaterial,
            int resultsPlateNum, int resultsPlateNum2)
        {
            // The concept from the result is kept unless every condition below holds and a
            // replacement is found.
            string realDConcept = resDeConcept;
            // Only XB results outside a standard calculation, and not already Obsolete, are
            // re-resolved against standard products.
            if (hasStandard && (!isStandardCalc) && resDeConcept != "Obsolete" && plateType.Contains("XB"))//获取具有标准品的推荐部署概念
            {
                // needFix true means the replacement step below is skipped.
                bool needFix = false;
                // Any two of H, L and M together mark a mixed channel. Such results keep their
                // concept.
                if (((channelType.Contains("H") && (channelType.Contains("L") || (channelType.Contains("M"))))) || ((channelType.Contains("L") && channelType.Contains("M"))))
                {
                    needFix = true;
                }
                // Single-kind channels such as "H" alone build the standard product name and look
                // it up.
                if (!needFix)//验证修改PT09的代号为真实的代号
                {
                    //构建获取标准代号的ProductName
                    string productName = getProductName(plateType, channelType, passNum);
                    // A non-Obsolete standard row for the product must exist before the
                    // configuration value is fetched.
                    if (checkHaveStandardProductName(appID, heatExchangerType, productName))
                    {
                        // The first value returned for the matching standard configuration
                        // replaces the result concept. A null or empty value leaves it as it was.
                        List<string> needvalList = getResultValueList(iseQCalc, true, appID, heatExchangerType, plantName, "DEConcept", productName,
                      resultsPlateNum, resultsPlateNum2, deConcept, resmaxOpress, resplateThickness, resplateMaterial, resgasketMaterial,
                      resconnType, resconnSize, resframeMaterial, true, true, 1, true);
                        if (needvalList != null && needvalList.Count > 0 && needvalList[0] != null && needvalList[0] != "")//是否存在具有标准品的构型   
                        {
                            realDConcept = needvalList[0];
                        }
                    }
                }
            }
            return realDConcept;
        }

        /// <summary>
        /// 检查是否存在具有标准品的构型
        /// </summary>
        private bool checkHaveStandardProductName(string appID, string heatExchangerType, string productName)
        {
            bool hasResult = false;
            // The standard table is always used, with no plant name.
            string tableName = getFilterTable(true, "", heatExchangerType, productName);
            // Obsolete rows do not count as a standard product.
            string strSql = string.Format("select distinct ProductName from {0} where ProductName = @productName and DEConcept != 'Obsolete'", tableName);
            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            addQueryParameter(myCommand, "@productName", productName);
            IDataReader reader = myCommand.ExecuteReader();
            // The WHERE clause matches the name itself, so any row read returns that non-empty
            // name and the result becomes true.
            if (reader.Read())
            {
                if (reader[0].ToString() != null && reader[0].ToString() != "")
                {
                    hasResult = true;
                }
            }
            reader.Close();
            myCommand.Dispose();
            return hasResult;
        }
        #endregion

        #region 公用方法
        //通过板片代号获取相应的过滤器数据
        public string getFilterItemsBasedCode(string dorreviaCode, string hexType, string item)
        {
            // The standard table is chosen from hexType alone, with an empty product name.
            string tableName = getFilterTable(true, "", hexType, "");
            // item is inserted as a column expression. The first matching row wins, and "" is
            // returned when there is none.
            string strSql = string.Format("select {0} from {1} where DorreviaCode = @dorreviaCode", item, tableName);
            // Stays "" when no row matches, and a NULL column also reads as "".
            string value = "";
            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            addQueryParameter(myCommand, "@dorreviaCode", dorreviaCode);
            IDataReader reader = myCommand.ExecuteReader();
            if (reader.Read())
            {
                value = reader[0].ToString();
            }
            reader.Close();
            myCommand.Dispose();
            return value;
        }

        //查找产品名称通过代号
        public string getProductInfoBasedCode(string dorreviaCode, string item)
        {
            // The XB, XG and XGC filter tables are searched in that order, and the first row found
            // wins.
            string strSql = string.Format("select {0} from STXBFilter where DorreviaCode = @dorreviaCode union all select {0} from STXGFilter where DorreviaCode = @dorreviaCode " +
                " union all select {0} from STXGCFilter where DorreviaCode = @dorreviaCode ", item);
            // Stays "" when the code is in none of the three tables.
            string value = "";
            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            // This one parameter supplies all three occurrences of @dorreviaCode in the union.
            addQueryParameter(myCommand, "@dorreviaCode", dorreviaCode);
            IDataReader reader = myCommand.ExecuteReader();
            if (reader.Read())
            {
                value = reader[0].ToString();
            }
            reader.Close();
            myCommand.Dispose();
            return value;
        }

        //由板型、通道和流程组成产品名
        /// <summary>
        /// Product name = plate type + channel + "-" + pass, e.g. "XB51", "H", 1 gives "XB51H-1".
        /// For SB plates the channel goes before "-SB": "X10-SB2", "H", 3 gives "X10H-SB2-3".
        /// getItemsFromResultsHexName reads these names back.
        /// </summary>
        public string getProductName(string plateType, string channelType, int passNum)
        {
            // IndexOf finds the first "-SB". A plate type without it just gets the channel
            // appended, so "XG20" with "L" and pass 2 becomes "XG20L-2".
            string productName = plateType.Contains("-SB") ? plateType.Insert(plateType.IndexOf("-SB"), channelType) : plateType + channelType;
            return string.Format("{0}-{1}", productName, passNum);
        }

        /// <summary>
        /// Maps a plate code or product name to its family: XB for an "XB" prefix or any code
        /// containing "M-062X", then XGC, XGS, and XG for everything else.
        /// </summary>
        public string heatType(string plateType)
        {
            string heatType = "";
            // The tests run in order, so "M-062X" anywhere gives XB even without an "XB" prefix.
            // "XGC10" gives XGC, "XGS20" gives XGS, and "TR20" falls through to XG.
            if (plateType.StartsWith("XB") || plateType.Contains("M-062X"))
            {
                heatType = "XB";
            }
            else if (plateType.StartsWith("XGC"))
            {
                heatType = "XGC";
            }
            else if (plateType.StartsWith("XGS"))
            {
                heatType = "XGS";
            }
            else
            {
                heatType = "XG";
            }
            return heatType;
        }

        /// <summary>
        /// Splits the design pressure text "side1/side2" in bar into {side1, side2}. A single
        /// value counts for both sides; "Auto" or an empty side gives 0, i.e. no limit.
        /// </summary>
        public int[] getMaxOpressValue(string maxOpress)
        {
            int[] maxOpressValue = new int[2];
            // A null input is treated as empty, which yields {0, 0}.
            string[] values = (maxOpress ?? "").Split('/');
            for (int i = 0; i < 2; i++)
            {
                // Math.Min reuses the last piece when there is only one, so "16" gives {16, 16}.
                // Pieces after the second, as in "16/25/40", are ignored.
                string value = values[Math.Min(i, values.Length - 1)].Trim();
                // The converted value is rounded up to a whole number, so a converted 16.2 gives
                // 17 and 25 stays 25.
                maxOpressValue[i] = (value == "" || value.Contains("Auto")) ? 0 : (int)Math.Ceiling(strHelp.stringConverttoDouble(value));
            }
            return maxOpressValue;
        }

        //将TR作为XG进行输出Bom
        public string getBackTRName(string productName)
        {
            // Only a leading "TRL" or "TR" is rewritten. For example, "TRL20" becomes "XG20" and
            // "TR20" becomes "XG20". Other names pass through unchanged.
            string backxgName = productName;
            // Contains looks anywhere in the name, but only the first two or three characters are
            // rewritten. "XG-TR5" therefore comes back unchanged, because its first two characters
            // hold no "TR".
            if (productName.Contains("TR"))
            {
                StringBuilder name = new StringBuilder();
                // The TRL test comes first because every name containing "TRL" also contains "TR".
                if (productName.Contains("TRL"))
                {
                    name.Append(productName.Substring(0, 3).Replace("TRL", "XG"));
                    name.Append(productName.Substring(3));
                }
                else
                {
                    name.Append(productName.Substring(0, 2).Replace("TR", "XG"));
                    name.Append(productName.Substring(2));
                }
                backxgName = name.ToString();
            }
            return backxgName;
        }

        /// <summary>
        /// 查询Code所对应的成品的板厚和最高压力Pa
        /// </summary>
        /// <param name="plateCode">板片的Code</param>
        /// <param name="selectItem">需要连接查询的列名</param>
        public string getValueformSTFilter(string plateCode, string selectItem)
        {
            string value = "";
            // heatType picks the family from the code, so an "XB" code is looked up in the XB
            // standard table and an unrecognised prefix in the XG one.
            string hexType = heatType(plateCode);
            string tableName = getFilterTable(true, "", hexType, "");
            // The family table is chosen from the code itself through heatType. The first matching
            // row's value is returned, or "" when none matches.
            string strSql = string.Format("select {0} from {1} where PlateType = @plateCode", selectItem, tableName);
            IDbConnection myConnection = Helper.GetConnection();
            if (myConnection.State == ConnectionState.Closed)
            { myConnection.Open(); };
            IDbCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandText = strSql;
            myCommand.CommandType = CommandType.Text;
            // Only the first matching row is read. When several rows share the plate type, the
            // value comes from whichever the database returns first.
            addQueryParameter(myCommand, "@plateCode", plateCode);
            IDataReader reader = myCommand.ExecuteReader();
            if (reader.Read())
            {
                value = reader[0].ToString();
            }
            reader.Close();
            myCommand.Dispose();
            return value;
        }

        /// <summary>
        /// 根据连接尺寸返回数值
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="connSize"></param>
        /// <param name="selectItem"></param>
        public double getValueformSTFilterConnSize(string productName, string connSize, string selectItem)
        {
            double value = 0;
            // Only the exact text "G 1" gives 20. Every other size, including null, gives 25.
            value = connSize == "G 1" ? 20 : 25;
            return value;
        }
        #endregion
    }
}
