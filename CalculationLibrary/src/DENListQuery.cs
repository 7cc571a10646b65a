/*
 * Works out bill-of-materials change codes and cost figures for plate heat exchanger
 * configurations by querying lookup tables in a database. getCost picks one of two routes: a
 * direct catalogue lookup in getStandardCost, or a computed cost in getTMCost. It then adds fixed
 * surcharges for certain plant and plate combinations and may convert the result with a rate the
 * caller passes in. getTMCost splits three ways. When a producing area is given,
 * getElnovexTMPlateCost prices the components. Otherwise labour, label, plate cost and a scaling
 * factor are combined, from either the "New" tables or tables named after the plant. Each query
 * opens the connection from Helper.GetConnection only when it is closed, and binds its string
 * inputs through addSqlParameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace CalculationLibrary
{
    public partial class DENListQuery
    {
        /// <summary>
        /// 获取零部件清单
        /// </summary>
        /// <param name="isFishbone"></param>
        /// <param name="plateType"></param>
        /// <param name="channelType"></param>
        /// <param name="punchPlateCode"></param>
        /// <param name="punchPlateProfile"></param>
        /// <param name="passNum"></param>
        /// <param name="plateNum"></param>
        /// <param name="plantName"></param>
        /// <param name="plateMaterial"></param>
        /// <param name="plateThickness"></param>
        /// <param name="gasketMaterial"></param>
        /// <param name="gasketAttachment"></param>
        /// <param name="coeFrame"></param>
        /// <returns></returns>
        public List<string> getBOMList(bool isFishbone, string plateType, string channelType, List<string> punchPlateCode,
            List<string> punchPlateProfile, int passNum, int plateNum, int plateNum2, string plantName, string plateMaterial,
            string plateThickness, string gasketMaterial, string gasketAttachment, double coeFrame, string conSize, string conType,
            string designPressure, string frameMaterial)
        {
            List<string> bomChangeCodeList = new List<string>();

            // Both plate counts are summed and also passed on separately. For example, 40 and 41
            // give a plateNumber of 81, while 40 and 41 still travel as plateNum and plateNum2.
            int plateNumber = plateNum + plateNum2;

            // The result is whatever getBOMChangeCodeList returns; the empty list created above is
            // only a placeholder that this assignment replaces.
            bomChangeCodeList = getBOMChangeCodeList(isFishbone, plateType, channelType, punchPlateCode,
                punchPlateProfile, passNum, plateNumber, plateNum, plateNum2, plantName, plateMaterial,
                plateThickness, gasketMaterial, gasketAttachment, coeFrame, conSize,conType, designPressure,  frameMaterial);
           
            return bomChangeCodeList;
        }

        /// <summary>
        /// 获取成本价
        /// </summary>
        /// <param name="iseQCalc"></param>
        /// <param name="appID"></param>
        /// <param name="heatexchangerType"></param>
        /// <param name="isStandard"></param>
        /// <param name="isFishbone"></param>
        /// <param name="plateType"></param>
        /// <param name="channelType"></param>
        /// <param name="passNum"></param>
        /// <param name="pnPass1"></param>
        /// <param name="pnPass2"></param>
        /// <param name="plantName"></param>
        /// <param name="plateMaterial"></param>
        /// <param name="plateThickness"></param>
        /// <param name="gasketMaterial"></param>
        /// <param name="gasketAttachment"></param>
        /// <param name="coeFrame"></param>
        /// <param name="conType"></param>
        /// <param name="connSize"></param>
        /// <param name="connLength"></param>
        /// <param name="designPressureMCF"></param>
        /// <param name="producingArea"></param>
        /// <returns></returns>
        public double getCost(bool iseQCalc, string appID, string heatexchangerType,bool isStandard, bool isFishbone, string plateType, string channelType, int passNum, int pnPass1,
            int pnPass2, int totalPn, string plantName, string plateMaterial, string plateThickness, string gasketMaterial, string gasketAttachment, double coeFrame, string conType, string connSize, double connLength, string designPressureMCF,
            string producingArea, string frameMaterial, string packingType, double EURtoRMBValue, string deConcept)
        {
            double CostValue = 0;

            // Standard products take their cost from a single catalogue row, so thickness, gasket,
            // frame and packing choices are not passed to that route. The TM route builds the cost
            // from those parts instead.
            if (isStandard)
            {
                CostValue = getStandardCost(iseQCalc, appID, heatexchangerType, plateType, channelType, passNum, pnPass1, pnPass2,
                    plateMaterial, conType, connSize, connLength, designPressureMCF, deConcept);
            }
            else
            {
                // pnPass1 and pnPass2 become getTMCost's plateNum and plateNum2, but totalPn is
                // passed separately and is not recomputed here from the two counts.
                CostValue = getTMCost(isFishbone, plateType, channelType, passNum, pnPass1, pnPass2, totalPn, plantName, plateMaterial,
                    plateThickness, gasketMaterial, gasketAttachment, coeFrame, conType, connSize, designPressureMCF, producingArea, frameMaterial,packingType);
            }

            /**************** Kamnik MOQ 特殊处理 *****************************/
            if (plantName == "Kamnik" && (plateType.Contains("XGF100-066")))
            {
                // Plate thickness is matched as a substring of the thickness text. The count
                // tested is the sum of both pass counts. For example, thickness "0.5" with 130 +
                // 130 = 260 plates (over 250) adds 1000, and thickness "0.6" with 100 + 70 = 170
                // plates (over 160) also adds 1000.
                if ((plateThickness.Contains("0.5") && (pnPass1 + pnPass2) > 250)
                  || (plateThickness.Contains("0.6") && (pnPass1 + pnPass2) > 160))
                {
                    CostValue = CostValue + 1000;
                }
            }

            // For the second group of plate types, only thickness 0.6 with more than 342 plates in
            // total triggers the 1000 surcharge; 200 + 142 = 342 does not.
            if (plantName == "Kamnik" && (plateType.Contains("XGF100-050") || (plateType.Contains("XGF100-035"))))
            {
                if (plateThickness.Contains("0.6") && (pnPass1 + pnPass2) > 342)
                {
                    CostValue = CostValue + 1000;
                }
            }

            // The three surcharge blocks are independent and add up. A plate type that passes the
            // first test at thickness 0.6, with 100 + 70 plates and passNum 2, gets 1000 plus
            // 1300, for 2300 in total.
            if (plantName == "Kamnik" && plateType.Contains("XGF100") && plateThickness.Contains("0.6") && passNum == 2)
            {
                CostValue = CostValue + 1300;
            }
            /**************** Kamnik MOQ 特殊处理 *****************************/


            //外销才转换
            if (heatexchangerType == "XGS" && producingArea != "Anshan" && producingArea != "")
            {
                // The conversion runs after the surcharges, so they are scaled too. For example, a
                // cost of 5000 with EURtoRMBValue 7.8 becomes 39000. An empty producingArea or
                // "Anshan" leaves the value unconverted.
                CostValue = CostValue *EURtoRMBValue;
            }

            return CostValue;
        }

        /// <summary>
        /// 获取标准产品成本
        /// </summary>
        /// <param name="appID"></param>
        /// <param name="heatExchangerType"></param>
        /// <param name="plateType"></param>
        /// <param name="channelType"></param>
        /// <param name="passNum"></param>
        /// <param name="pnPass1"></param>
        /// <param name="pnPass2"></param>
        /// <param name="plateMaterial"></param>
        /// <param name="connType"></param>
        /// <param name="connSize"></param>
        /// <param name="connLength"></param>
        /// <param name="maxOpress"></param>
        /// <returns></returns>
        public double getStandardCost(bool iseQCalc,string appID, string heatExchangerType, string plateType, string channelType, int passNum, int pnPass1,
            int pnPass2, string plateMaterial, string connType, string connSize, double connLength, string maxOpress, string deConcept)
        {
            double CostValue = 0;

            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            // The single @appID parameter serves both sub-selects in filterAPP, so the value is
            // bound once and used twice.
            sqlParams.Add("@appID", appID);

            // A catalogue row qualifies when either its DorreviaCode or its ProductName is listed
            // for this AppID in HEXRangeCodeNumber. The filter is appended last, after every
            // product-specific condition.
            string filterAPP = " and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID = @appID) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID = @appID))";

            // The flag column changes with iseQCalc, so the same product can have a cost in one
            // mode and none in the other.
            if (iseQCalc) {
                filterAPP = filterAPP + " and iseQProduct = 1";
            }
            else
            {
                filterAPP = filterAPP + " and isHexProduct = 1";
            }

            // The product name decides which query shape follows. Branches are tested in order
            // with substring checks, so a name that contains "LH" takes the first branch even if
            // it also contains a later code.
            string productName = getProductName(plateType, channelType, passNum);

            // The table name comes back from getFilterTable and is concatenated into the SQL,
            // while the product name itself is bound as a parameter.
            string productTable = getFilterTable(true, "", heatExchangerType, plateType);

            sqlParams.Add("@productName", productName);

            string sql = "";
            if (productName.Contains("LH"))
            {
                // In this branch pnPass2 fills the LPN column and pnPass1 fills the HPN column, so
                // the order of the two arguments matters.
                sql = "select Cost from " + productTable + " where ProductName = @productName and LPN = " + pnPass2 + " and HPN = " + pnPass1;
            }
            else if (productName.Contains("XB37"))
            {
                // ConLength is written with the invariant culture so the decimal point stays a
                // dot. For example, 12.5 is emitted as "12.5" and not "12,5" under a culture that
                // uses a comma separator.
                sql = "select Cost from " + productTable + " where ProductName = @productName and PNPass1 = " + pnPass1 + " and PNPass2 = " + pnPass2 + " and ConSize = @connSize and ConLength = " + connLength.ToString(System.Globalization.CultureInfo.InvariantCulture);
                sqlParams.Add("@connSize", connSize);
            }
            else if (productName.Contains("XB70"))
            {
                // The pressure pair defaults to 0 and 0 when maxOpress is null, "Auto" or
                // "Auto/Auto". The query then matches rows stored with MaxOpress and MaxOpress2
                // both equal to 0.
                int[] maxOpressValue = new int[] { 0, 0 };
                if (maxOpress != "Auto" && maxOpress != null && maxOpress != "Auto/Auto")
                {
                    maxOpressValue = getMaxOpressValue(maxOpress);
                }

                sql = "select Cost from " + productTable + " where ProductName = @productName and PNPass1 = " + pnPass1 + " and PNPass2 = " + pnPass2 + " and MaxOpress = " + maxOpressValue[0] + " and MaxOpress2 = " + maxOpressValue[1];
            }
            else if (productName.Contains("XB10") || productName.Contains("XB20") || productName.Contains("XB30") || productName.Contains("XB40") || productName.Contains("XB52"))
            {
                // For these product families the connection type and size must both match exactly.
                // The pass counts are still compared as concatenated integers.
                sql = "select Cost from " + productTable + " where ProductName = @productName and PNPass1 = " + pnPass1 + " and PNPass2 = " + pnPass2 + " and ConType = @connType and ConSize = @connSize";
                sqlParams.Add("@connType", connType);
                sqlParams.Add("@connSize", connSize);
            }
            else
            {
                // Every other product is matched on name and pass counts alone. Only the two
                // families tested below also narrow by plate material.
                sql = "select Cost from " + productTable + " where ProductName = @productName and PNPass1 = " + pnPass1 + " and PNPass2 = " + pnPass2;

                if (productName.Contains("XB51") || productName.Contains("XG30"))
                {
                    sql = sql + " and PlateMaterial = @plateMaterial";
                    sqlParams.Add("@plateMaterial", plateMaterial);
                }
            }

            // A DEConcept condition is added only for a concrete value. An empty string or "Auto"
            // leaves the column unconstrained, so any concept's row can match.
            if (deConcept != "" && deConcept != "Auto") {
                sql = sql + " and DEConcept = @deConcept";
                sqlParams.Add("@deConcept", deConcept);
            }

            sql = sql + filterAPP;

            // The connection is opened only when it reports Closed, so one that is already open is
            // used as it is.
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            // Every placeholder collected in sqlParams is bound here. Branches that never add
            // @connSize or @connType leave those names out of both the SQL and the command.
            foreach (KeyValuePair<string, object> item in sqlParams)
            {
                addSqlParameter(cmd, item.Key, item.Value);
            }
            // Only the first returned row is read. If several rows match, the rest are ignored,
            // and if none match the cost stays 0.
            IDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                // A database NULL turns into an empty string through ToString, so a NULL Cost also
                // leaves the result at 0.
                if (reader[0].ToString() != null && reader[0].ToString() != "")
                {
                    CostValue = strHelp.stringConverttoDouble(reader[0].ToString());
                }
            }
            reader.Close();
            cmd.Dispose();

            return CostValue;
        }

        /// <summary>
        /// 获取TM产品成本系数
        /// </summary>
        /// <param name="plateType"></param>
        /// <param name="plantName"></param>
        /// <param name="plateNumber"></param>
        /// <param name="passNum"></param>
        /// <param name="plateMaterial"></param>
        /// <param name="channelType"></param>
        /// <returns></returns>
        public double getTMCostFactor(string plateType, string plantName, int plateNumber, int passNum, string plateMaterial, string channelType)
        {
            double a0 = 0;
            double b0 = 0;
            double TMFactorValue = 1;
            // && binds tighter than ||, so the test reads as (H and (L or M)) or (L and M). Any
            // mix of two channel letters collapses to "H": "HL" and "LM" both become "H", while a
            // lone "L" stays as it is.
            if (channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M")) || channelType.Contains("L") && channelType.Contains("M"))
            {
                channelType = "H";
            }
            // Each plant has its own factor table, named by appending "Factor" to plantName.
            string tableName = plantName + "Factor";

            // The plate count must fall within PNMin..PNMax, both ends included. A row whose
            // PassNum is 'Auto' serves any pass count. Plate material is matched as a substring
            // through SQL || concatenation around the bound value.
            string sql = "select A0,B0 from " + tableName + " where PlateType = @plateType and PNMax >= " + plateNumber + " and PNMin <=" + plateNumber + " and (PassNum = " + passNum + "  or PassNum = 'Auto') and PlateMaterial like '%' || @plateMaterial || '%'"; 
            
            // The channel condition is skipped when channelType is empty, so rows for any channel
            // can then match.
            if (channelType != "")
            {
                sql = sql + " and ChannelType like '%' || @channelType || '%'";
            }

            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            addSqlParameter(cmd, "@plateType", plateType);
            addSqlParameter(cmd, "@plateMaterial", plateMaterial);
            // The parameter is bound under the same condition that added its placeholder, so the
            // command never holds an unused parameter or lacks a required one.
            if (channelType != "")
            {
                addSqlParameter(cmd, "@channelType", channelType);
            }
            IDataReader reader = cmd.ExecuteReader();
            // The first matching row gives the factor (a0 × plateNumber + b0) / 1000. For example,
            // a0 = 2, b0 = 800 and 100 plates give (200 + 800) / 1000 = 1.0. With no row the
            // factor stays 1 and the cost is left unscaled.
            if (reader.Read())
            {
                a0 = strHelp.stringConverttoDouble(reader[0].ToString());
                b0 = strHelp.stringConverttoDouble(reader[1].ToString());
                TMFactorValue = (a0 * plateNumber + b0) / 1000;
            }
            reader.Close();
            cmd.Dispose();

            return TMFactorValue;
        }

        /// <summary>
        /// 获取Kamnik产品成本系数
        /// </summary>
        /// <param name="plateType"></param>
        /// <param name="plantName"></param>
        /// <param name="plateNumber"></param>
        /// <param name="passNum"></param>
        /// <param name="plateMaterial"></param>
        /// <param name="channelType"></param>
        /// <returns></returns>
        public double getKamnikProductsTMCostFactor(string plateType, string plantName, int plateNumber, int passNum, string plateMaterial, string channelType,
            string plateThickness,string connSize)
        {
            double TMFactorValue = 1;
            if (channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M")) || channelType.Contains("L") && channelType.Contains("M"))
            {
                channelType = "H";
            }
            // Unlike getTMCostFactor, the table is fixed and does not depend on plantName, and the
            // match uses plate thickness and exact plate material instead of pass number and
            // channel.
            string tableName = "NewFactor";

            string sql = "";

            // One plate family also needs an exact connection size. The same test guards the
            // binding of @connSize further down, so the placeholder and the parameter always
            // appear together.
            if (plateType.Contains("XGM050"))
            {
                sql = "select A0,B0,FinalFactor2 from " + tableName + " where PlateType = @plateType and PNMax >= " + plateNumber + " and PNMin <=" + plateNumber + " and PlateThickness = @plateThickness and PlateMaterial = @plateMaterial and ConnSize = @connSize";
            }
            else {
                sql = "select A0,B0,FinalFactor2 from " + tableName + " where PlateType = @plateType and PNMax >= " + plateNumber + " and PNMin <=" + plateNumber + " and PlateThickness = @plateThickness and PlateMaterial = @plateMaterial";
            }

            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            addSqlParameter(cmd, "@plateType", plateType);
            addSqlParameter(cmd, "@plateThickness", plateThickness);
            addSqlParameter(cmd, "@plateMaterial", plateMaterial);
            if (plateType.Contains("XGM050"))
            {
                addSqlParameter(cmd, "@connSize", connSize);
            }
            IDataReader reader = cmd.ExecuteReader();
            double a0 = 0, b0 = 0, factor2 =0;
            if (reader.Read())
            {
                a0 = strHelp.stringConverttoDouble(reader[0].ToString());
                b0 = strHelp.stringConverttoDouble(reader[1].ToString());
                factor2 = strHelp.stringConverttoDouble(reader[2].ToString());
                // The linear factor is multiplied by FinalFactor2. For example, a0 = 2, b0 = 800,
                // 100 plates and FinalFactor2 = 1.1 give 1.0 × 1.1 = 1.1. With no row the result
                // stays 1.
                TMFactorValue = (a0 * plateNumber + b0) / 1000 * factor2;
            }
            reader.Close();
            cmd.Dispose();

            return TMFactorValue;
        }

        /// <summary>
        /// 获取其他成本系数
        /// </summary>
        /// <param name="plateType"></param>
        /// <param name="plantName"></param>
        /// <returns></returns>
        public double getTMOtherCostFactor(string plateType, string plantName)
        {
            double TMFactorValue = 1;

            string tableName = plantName + "Factor";

            // Only the plate type selects the row, and only the first row's OtherF is used.
            // getTMCost multiplies the label cost by it, and a missing row leaves the label cost
            // unchanged at a factor of 1.
            string sql = "select OtherF from " + tableName + " where PlateType = @plateType";

            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            addSqlParameter(cmd, "@plateType", plateType);
            IDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                TMFactorValue = strHelp.stringConverttoDouble(reader[0].ToString());
            }
            reader.Close();
            cmd.Dispose();

            return TMFactorValue;
        }

        /// <summary>
        /// 获取人工成本
        /// </summary>
        /// <param name="plateType"></param>
        /// <param name="plantName"></param>
        /// <param name="plateNumber"></param>
        /// <param name="passNum"></param>
        /// <param name="plateMaterial"></param>
        /// <returns></returns>
        public double getTMLaborCost(string plateType, string plantName, int plateNumber, int passNum, string plateMaterial)
        {
            double laborCostValue = 0;

            // Routing data is kept per plant in a table named plantName plus "Routing".
            string tableName = plantName + "Routing";

            string sql = "";
            // The first lookup selects its row by total plate count and gives fixed plus per-plate
            // additional cost. For example, Additional_Fixed 50 and Additional_Variable 0.5 with
            // 100 plates add 50 + 0.5 × 100 = 100.
            sql = "select Additional_Fixed,Additional_Variable from " + tableName + " where PlateType = @plateType and PNRefMax >= " + plateNumber + " and PNRefMin <=" + plateNumber;

            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            addSqlParameter(cmd, "@plateType", plateType);
            IDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                laborCostValue = strHelp.stringConverttoDouble(reader[0].ToString()) + strHelp.stringConverttoDouble(reader[1].ToString()) * plateNumber;
            }
            
            reader.Close();
            cmd.Dispose();
            // The second lookup picks its row by plates per pass using integer division, so 101
            // plates in 2 passes search the range around 50. The same connection is reused after
            // the first reader is closed.
            cmd = conn.CreateCommand();
            sql = "select FixedTime1,VariableTime1,TP_Hour1,FixedTime2,VariableTime2,TP_Hour2,MaterialFactor1,MaterialFactor2 from " + tableName + " where PlateType = @plateType and PNRefMax >= " + plateNumber / passNum + " and PNRefMin <=" + plateNumber / passNum;
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            addSqlParameter(cmd, "@plateType", plateType);
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                // Each of the two operations adds (fixed time + variable time × plates per pass) ×
                // hourly rate / 100. Here the division is done in floating point because the
                // double is multiplied first. For example, FixedTime1 10, VariableTime1 0.2, 100
                // plates, 2 passes and TP_Hour1 50 give (10 + 10) × 0.5 = 10.
                laborCostValue = laborCostValue
                    + (strHelp.stringConverttoDouble(reader[0].ToString()) + strHelp.stringConverttoDouble(reader[1].ToString()) * plateNumber / passNum) * (strHelp.stringConverttoDouble(reader[2].ToString()) / 100)
                    + (strHelp.stringConverttoDouble(reader[3].ToString()) + strHelp.stringConverttoDouble(reader[4].ToString()) * plateNumber / passNum) * (strHelp.stringConverttoDouble(reader[5].ToString()) / 100);

                // For this plate material, the whole labour cost built so far is reduced by a
                // percentage: (MaterialFactor1 × plates per pass + MaterialFactor2) / 100. For
                // example, 0.1 × 50 + 5 = 10 multiplies the cost by 0.9.
                if (plateMaterial.Contains("EN1.4301"))
                {
                    laborCostValue = laborCostValue * (1 - (strHelp.stringConverttoDouble(reader[6].ToString()) * plateNumber / passNum + strHelp.stringConverttoDouble(reader[7].ToString())) / 100);
                }
            }
            reader.Close();
            cmd.Dispose();

            return laborCostValue;
        }



        /// <summary>
        /// 获取人工成本(Kamnik 审核表计算)
        /// </summary>
        /// <param name="plateType"></param>
        /// <param name="designPressure"></param>
        /// <param name="plateNumber"></param>
        /// <param name="plantName"></param>
        /// <param name="passNumber"></param>
        /// <returns></returns>
        private double getKamnikProductsTMLaborCost(string plateType,string designPressure, int plateNumber, string plantName,int passNumber)
        {
            double laborCostValue = 0;

            string tableName = "NewRouting";
            
            // Only 1 and 2 are mapped to pass labels. Any other pass count leaves the label empty,
            // so only rows whose PassNum is 'Auto' or empty can match.
            string passNumber1 = "";
            if (passNumber == 1)
            {
                passNumber1 = "1pass";
            }
            if (passNumber == 2)
            {
                passNumber1 = "2pass";
            }

            // Eleven columns are selected, and the formulas below read them by position 0 to 10.
            // Changing the column order here changes which time is multiplied by what.
            string sql = "select "
                    + "PreparingScrewBars, AssemblyPlateAndGasket, AssemblyFrame, AssemblyLinings, AssemblyHEX, "
                    + "TighteningHEX, Packing, "
                    + "TestingFactor1, TestingFactor2, TestingFactor3, RountingFactor "
                    + "from " + tableName
                    + " where PlateType = @plateType and PNMin <= " + plateNumber + " and PNMax >= " + plateNumber
                    + " and (PassNum = 'Auto' or PassNum = '" + passNumber1 + "')"
                    + " and (DesignPressure = 'Auto' or DesignPressure = @designPressure)";

            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            addSqlParameter(cmd, "@plateType", plateType);
            addSqlParameter(cmd, "@designPressure", designPressure);
            IDataReader reader = cmd.ExecuteReader();

            double ConvertFactor = 0.2963;
            if (reader.Read())
            {
                // For this plate family, column 4 and column 9 are both charged per plate and
                // column 8 is not read. The summed times are then scaled by column 10 and by
                // ConvertFactor.
                if (plateType.Contains("XGM032"))
                {
                    laborCostValue
                        = (Convert.ToDouble(reader[0].ToString())
                        + Convert.ToDouble(reader[1].ToString())
                        + Convert.ToDouble(reader[2].ToString())
                        + Convert.ToDouble(reader[3].ToString())

                        + Convert.ToDouble(reader[4].ToString()) * plateNumber
                        + Convert.ToDouble(reader[5].ToString())
                        + Convert.ToDouble(reader[6].ToString())
                        + Convert.ToDouble(reader[7].ToString())

                        + Convert.ToDouble(reader[9].ToString()) * plateNumber )
                        * Convert.ToDouble(reader[10].ToString())
                        * ConvertFactor;
                }
                else
                {
                    // In this branch column 8 is taken out as a fixed amount and added back in
                    // proportion to plateNumber / column 9. For example, column 8 = 6, column 9 =
                    // 50 and 100 plates give −6 + 6 × 100 / 50 = +6 in place of the fixed 6.
                    laborCostValue
                        = (Convert.ToDouble(reader[0].ToString())
                        + Convert.ToDouble(reader[1].ToString())
                        + Convert.ToDouble(reader[2].ToString())
                        + Convert.ToDouble(reader[3].ToString())

                        + Convert.ToDouble(reader[4].ToString()) * plateNumber
                        + Convert.ToDouble(reader[5].ToString())
                        + Convert.ToDouble(reader[6].ToString())
                        + Convert.ToDouble(reader[7].ToString())
                        - Convert.ToDouble(reader[8].ToString())

                        + Convert.ToDouble(reader[8].ToString()) * plateNumber / Convert.ToDouble(reader[9].ToString()))
                        * Convert.ToDouble(reader[10].ToString())
                        * ConvertFactor;
                }
            }
            

            reader.Close();
            cmd.Dispose();

            return laborCostValue;
        }


        /// <summary>
        /// 获取标签成本
        /// </summary>
        /// <param name="plateType"></param>
        /// <param name="channelType"></param>
        /// <param name="passNum"></param>
        /// <param name="plateNumber"></param>
        /// <param name="plantName"></param>
        /// <param name="coeFrame"></param>
        /// <param name="plateMaterial"></param>
        /// <returns></returns>
        public double getTMLabelCost(string plateType, string channelType, int passNum, int plateNumber
            ,string plantName, double coeFrame,string plateMaterial)
        {
            double TMLabelCost = 0;

            // The product name uses "H" for plate types containing the tested code and for any
            // mixed channel. The original channelType is left untouched for the caller.
            string channelTypes = channelType;
            if (plateType.ToUpper().Contains("XGF100") || (channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M")) || channelType.Contains("L") && channelType.Contains("M")))
            {
                channelTypes = "H";
            }
            string productName = getProductName(plateType, channelTypes, passNum);

            string componentInList = "";

            List<string> nameGPLList = new List<string>();

            List<string> BOMCodeCount = new List<string>();

            List<string> codeQuantity = new List<string>();

            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            // The returned list alternates code and quantity, so the loop steps by two and reads
            // each pair at i and i + 1. Parameter names therefore run @code0, @code2, @code4 and
            // so on.
            BOMCodeCount = getBOMLabelCodeAndQuantity(productName, plateNumber, plantName, coeFrame, plateMaterial);
            for (int i = 0; i < BOMCodeCount.Count; i = i + 2)
            {
                nameGPLList.Add(BOMCodeCount[i]);
                // Each quantity is stored as "code-quantity" so that it can be joined with the
                // price rows by the code in front of the first hyphen.
                codeQuantity.Add(BOMCodeCount[i] + "-" + BOMCodeCount[i + 1]);
                string paramName = "@code" + i;
                componentInList = componentInList + paramName + ",";
                sqlParams.Add(paramName, BOMCodeCount[i]);
            }
            // The trailing comma is removed so that the IN list reads "@code0,@code2" and not
            // "@code0,@code2,".
            if (componentInList.Length > 0)
            {
                componentInList = componentInList.Substring(0, componentInList.Length - 1);
            }
            List<string> code_GPLList = new List<string>();

            string componentInfo = plantName + "ComponentInfo";
            // The IN list holds only parameter names, so the codes are bound as values. The table
            // name comes from plantName plus "ComponentInfo".
            string sql1 = "select CodeNumber, GPL from " + componentInfo + " where CodeNumber in (" + componentInList + ")";

            IDbConnection conn1 = Helper.GetConnection();
            if (conn1.State == ConnectionState.Closed)
            {
                conn1.Open();
            }
            IDbCommand cmd1 = conn1.CreateCommand();
            cmd1.CommandText = sql1;
            cmd1.CommandType = CommandType.Text;
            foreach (KeyValuePair<string, object> param in sqlParams)
            {
                addSqlParameter(cmd1, param.Key, param.Value);
            }
            IDataReader reader1 = cmd1.ExecuteReader();
            while (reader1.Read())
            {
                // Each price row is kept as "code-GPL", mirroring the "code-quantity" format so
                // that the two can be paired below.
                code_GPLList.Add(reader1[0].ToString() + "-" + reader1[1].ToString());
            }
            reader1.Close();
            cmd1.Dispose();

            // For each price row, the first quantity entry with the same code contributes quantity
            // × GPL. For example, "A1-3" and "A1-12.5" add 3 × 12.5 = 37.5. The break stops a code
            // from being counted twice against one price row, and Convert.ToInt32 requires
            // whole-number quantities.
            foreach (string item in code_GPLList)
            {
                foreach (string item1 in codeQuantity)
                {
                    int headIndex = item1.IndexOf("-");
                    int headIndex1 = item.IndexOf("-");
                    if (item1.Substring(0, headIndex) == item.Substring(0, headIndex1))
                    {
                        TMLabelCost = TMLabelCost + Convert.ToInt32(item1.Substring(headIndex + 1)) * strHelp.stringConverttoDouble(item.Substring(headIndex1 + 1));
                        break;
                    }
                }
            }

            return TMLabelCost;
        }


        /// <summary>
        /// 获取标签成本
        /// </summary>
        /// <param name="plateType"></param>
        /// <param name="channelType"></param>
        /// <param name="passNum"></param>
        /// <param name="plateNumber"></param>
        /// <param name="plantName"></param>
        /// <param name="coeFrame"></param>
        /// <param name="plateMaterial"></param>
        /// <returns></returns>
        private double getKamnikProductsTMLabelCost(string plateType, string channelType, int passNum, int plateNumber
            , string plantName, double coeFrame, string plateMaterial)
        {
            // The body matches getTMLabelCost step for step: the same channel collapsing, pairing
            // of code and quantity, ComponentInfo lookup and quantity × GPL sum.
            double TMLabelCost = 0;

            string channelTypes = channelType;
            if (plateType.ToUpper().Contains("XGF100") || (channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M")) || channelType.Contains("L") && channelType.Contains("M")))
            {
                channelTypes = "H";
            }
            string productName = getProductName(plateType, channelTypes, passNum);

            string componentInList = "";

            List<string> nameGPLList = new List<string>();

            List<string> BOMCodeCount = new List<string>();

            List<string> codeQuantity = new List<string>();

            Dictionary<string, object> sqlParams = new Dictionary<string, object>();
            BOMCodeCount = getBOMLabelCodeAndQuantity(productName, plateNumber, plantName, coeFrame, plateMaterial);
            for (int i = 0; i < BOMCodeCount.Count; i = i + 2)
            {
                nameGPLList.Add(BOMCodeCount[i]);
                codeQuantity.Add(BOMCodeCount[i] + "-" + BOMCodeCount[i + 1]);
                string paramName = "@code" + i;
                componentInList = componentInList + paramName + ",";
                sqlParams.Add(paramName, BOMCodeCount[i]);
            }
            if (componentInList.Length > 0)
            {
                componentInList = componentInList.Substring(0, componentInList.Length - 1);
            }
            List<string> code_GPLList = new List<string>();

            string componentInfo = plantName + "ComponentInfo";
            string sql1 = "select CodeNumber, GPL from " + componentInfo + " where CodeNumber in (" + componentInList + ")";

            IDbConnection conn1 = Helper.GetConnection();
            if (conn1.State == ConnectionState.Closed)
            {
                conn1.Open();
            }
            IDbCommand cmd1 = conn1.CreateCommand();
            cmd1.CommandText = sql1;
            cmd1.CommandType = CommandType.Text;
            foreach (KeyValuePair<string, object> param in sqlParams)
            {
                addSqlParameter(cmd1, param.Key, param.Value);
            }
            IDataReader reader1 = cmd1.ExecuteReader();
            while (reader1.Read())
            {
                code_GPLList.Add(reader1[0].ToString() + "-" + reader1[1].ToString());
            }
            reader1.Close();
            cmd1.Dispose();

            foreach (string item in code_GPLList)
            {
                foreach (string item1 in codeQuantity)
                {
                    int headIndex = item1.IndexOf("-");
                    int headIndex1 = item.IndexOf("-");
                    if (item1.Substring(0, headIndex) == item.Substring(0, headIndex1))
                    {
                        TMLabelCost = TMLabelCost + Convert.ToInt32(item1.Substring(headIndex + 1)) * strHelp.stringConverttoDouble(item.Substring(headIndex1 + 1));
                        break;
                    }
                }
            }

            return TMLabelCost;
        }


        /// <summary>
        /// 获取TM成本
        /// </summary>
        /// <param name="plateType"></param>
        /// <param name="channelType"></param>
        /// <param name="passNum"></param>
        /// <param name="plateNum"></param>
        /// <param name="plateNum2"></param>
        /// <param name="totalPlateNum"></param>
        /// <param name="plantName"></param>
        /// <param name="plateMaterial"></param>
        /// <param name="plateThickness"></param>
        /// <param name="gasketMaterial"></param>
        /// <param name="gasketAttachment"></param>
        /// <param name="coeFrame"></param>
        /// <param name="conType"></param>
        /// <param name="conSize"></param>
        /// <param name="designPressureMCF"></param>
        /// <param name="producingArea"></param>
        /// <returns></returns>
        public double getTMCost(bool isFishbone, string plateType, string channelType, int passNum, int plateNum,int plateNum2, int totalPlateNum, string plantName, string plateMaterial,
            string plateThickness, string gasketMaterial, string gasketAttachment, double coeFrame, string conType, string conSize, string designPressureMCF, string producingArea, string frameMaterial,string packingType)
        {
            double TMCost = 0;

            // A non-empty producing area other than Anshan sends the whole cost to
            // getElnovexTMPlateCost. That path receives only the total plate count, not the
            // per-pass counts.
            if (producingArea != "" && producingArea != "Anshan")
            {
                TMCost = getElnovexTMPlateCost(plateType, channelType, passNum, totalPlateNum, plantName, plateMaterial, plateThickness, gasketMaterial, gasketAttachment, coeFrame, conType, conSize, designPressureMCF, producingArea, frameMaterial,packingType);
            }
            else
            {
                double TMPlateCost = 0;
                // plateType must equal one of these codes exactly, because the array's Contains
                // compares whole strings. plantName, by contrast, is matched as a substring.
                string[] NewProduct = new string[] {"XGM032", "XGM050", "XGF100-034", "XGF100-035", "XGF100-050", "XGF100-066"};

                if (plantName.Contains("Kamnik") && NewProduct.Contains(plateType))
                {
                    double laborCost = getKamnikProductsTMLaborCost(plateType,designPressureMCF, totalPlateNum, plantName,passNum);
                    double label = getKamnikProductsTMLabelCost(plateType, channelType, passNum, totalPlateNum, plantName, coeFrame, plateMaterial);
                    // TMPlateCost is still 0 here and is passed as the first argument. The plate
                    // cost that comes back is held in plateCost.
                    double plateCost = getKamnikProductsTMPlateCost(TMPlateCost, isFishbone, plateType, channelType, passNum, plateNum, plateNum2, plantName, plateMaterial,
                        plateThickness, gasketMaterial, gasketAttachment, coeFrame, conType, conSize, designPressureMCF);
                    double costFactor = getKamnikProductsTMCostFactor(plateType, plantName, totalPlateNum, passNum, plateMaterial, channelType, plateThickness,conSize);
                    // For example, labour 200, label 50, plate cost 3000 and factor 1.1 give (200
                    // + 50 + 3000) × 1.1 = 3575. If the plate cost is 0, the method returns 0
                    // whatever labour and label came to.
                    TMCost = (laborCost + label + plateCost) * costFactor;
                    if (plateCost == 0)
                    {
                        return 0;
                    }
                }
                else
                {
                    double laborCost = getTMLaborCost(plateType, plantName, totalPlateNum, passNum, plateMaterial);
                    double label = getTMLabelCost(plateType, channelType, passNum, totalPlateNum, plantName, coeFrame, plateMaterial);
                    TMPlateCost = getTMPlateCost(TMPlateCost, isFishbone, plateType, channelType, passNum, plateNum, plateNum2, plantName, plateMaterial,
                        plateThickness, gasketMaterial, gasketAttachment, coeFrame, conType, conSize, designPressureMCF);
                    double costFactor = getTMCostFactor(plateType, plantName, totalPlateNum, passNum, plateMaterial, channelType);
                    double costOtherFactor = getTMOtherCostFactor(plateType, plantName);
                    // Only the label cost is scaled by OtherF before the sum is scaled. For
                    // example, labour 200, label 50 × 1.2, plate 3000 and factor 1.05 give (200 +
                    // 60 + 3000) × 1.05 = 3423.
                    TMCost = (laborCost + label * costOtherFactor + TMPlateCost) * costFactor;
                    // A zero plate cost makes the whole TM cost 0, so getCost then holds only any
                    // surcharges.
                    if (TMPlateCost == 0)
                    {
                        return 0;
                    }
                }
            }

            return TMCost;
        }

        /// <summary>
        /// 获取TM物料成本
        /// </summary>
        /// <param name="plateType"></param>
        /// <param name="channelType"></param>
        /// <param name="passNum"></param>
        /// <param name="totalPlateNum"></param>
        /// <param name="plantName"></param>
        /// <param name="plateMaterial"></param>
        /// <param name="plateThickness"></param>
        /// <param name="gasketMaterial"></param>
        /// <param name="gasketAttachment"></param>
        /// <param name="coeFrame"></param>
        /// <param name="conType"></param>
        /// <param name="conSize"></param>
        /// <param name="designPressureMCF"></param>
        /// <param name="produceArea"></param>
        /// <returns></returns>
        public double getElnovexTMPlateCost(string plateType, string channelType, int passNum, int totalPlateNum, string plantName, string plateMaterial,
            string plateThickness, string gasketMaterial, string gasketAttachment, double coeFrame, string conType, string conSize, string designPressureMCF, string produceArea, string frameMaterial,string packingType)
        {
            double TMCost = 0;

            List<string> categroyList = new List<string>();

            List<int> countList = new List<int>();

            List<string> productListNew = new List<string>();

            // categroyList and countList are read by index, so their order must stay aligned. For
            // 50 plates the counts are 49 four-hole plates, 1 blind plate, 1 frame and 51 gaskets.
            categroyList.Add("4HOLE");
            categroyList.Add("BlIND");
            countList.Add(totalPlateNum - 1);
            countList.Add(1);

            categroyList.Add("FRAME");
            countList.Add(1);

            categroyList.Add("GASKET");
            countList.Add(totalPlateNum + 1);

            string componentInfo = plantName + "ComponentInfo";

            StringBuilder sb = new StringBuilder();

            // The expected trimmed ProductType length is the plate type's length, plus one when a
            // channel is given. A six-character plate type with channel "H" therefore matches only
            // ProductType values of length 7.
            int pos = channelType == "" ? plateType.Length : plateType.Length + 1;

            // The plate branch matches on category, product type and length, material substring,
            // exact thickness, and either the four-hole or the blind description. Both category
            // words come from categroyList.
            string s1 = @"select GPL, Category, PalletPrice, BoxPrice from " + componentInfo
                        + " where ((trim(Category)  like '%Plate%' and trim(ProductType) like '%' || @plateType || '%' and length(trim(ProductType)) == " + pos
                        + " and PlateMaterial like '%' || @plateMaterial || '%' and PlateThickness = @plateThickness and (English like '%" + categroyList[0] + "%' or English like '%" + categroyList[1] + "%')) ";
            // Gasket rows must match the plate type exactly and must not be gasket rings. A row
            // with Channel 'Auto' fits any channel.
            string s2 = @" or (trim(Category)  like '%GASKET%' and trim(Category)  not like '%Gasket Ring%' and trim(ProductType) = @plateType"
                        + " and GasketMaterial = @gasketMaterial and GasketAttachment = @gasketAttachment and (Channel like '%' || @channelType || '%' or Channel = 'Auto')) ";
            // The frame is chosen by a plate count scaled by coeFrame and rounded up. For example,
            // 51 plates with coeFrame 1.5 give 76.5, which becomes 77, and the frame's
            // FrameMinPN..FrameMaxPN range must include 77.
            string s3 = @"or (trim(Category)  like '%Frame%' and trim(ProductType) = @plateType"
                        + " and FrameMaterial = @frameMaterial and (DesignPressure = @designPressure or DesignPressure = 'Auto') and (PassNum like '%" + passNum + "pass%' or PassNum = 'Auto') and (Channel like '%' || @channelType || '%' or Channel = 'Auto') and (ConType like '%' || @conType || '%'"
                        + " or ConType = 'Auto') and (ConSize like '%' || @conSize || '%' or ConSize = 'Auto') " + " and (FrameMinPN <= " + Math.Ceiling(totalPlateNum * coeFrame) + " and FrameMaxPN >= " + Math.Ceiling(totalPlateNum * coeFrame) + "))";
            // Connection rows need an exact 'Connection' category and are filtered by pass number,
            // connection type and design pressure, each allowing 'Auto'.
            string s4 = @" or (trim(Category)  = 'Connection' and trim(ProductType) = @plateType"
                        + " and (PassNum like '%" + passNum + "pass%' or PassNum = 'Auto') and (ConType like '%' || @conType || '%' or ConType = 'Auto') and (DesignPressure = @designPressure or DesignPressure = 'Auto'))";
            sb.Append(s1);
            sb.Append(s2);
            sb.Append(s3);
            sb.Append(s4);
            // This parenthesis closes the outer group opened by "where ((" in s1, so that all four
            // category branches sit inside one condition.
            sb.Append(")");
            IDbConnection conn1 = Helper.GetConnection();
            if (conn1.State == ConnectionState.Closed)
            {
                conn1.Open();
            }
            IDbCommand cmd1 = conn1.CreateCommand();
            cmd1.CommandText = sb.ToString();
            cmd1.CommandType = CommandType.Text;
            addSqlParameter(cmd1, "@plateType", plateType);
            addSqlParameter(cmd1, "@plateMaterial", plateMaterial);
            addSqlParameter(cmd1, "@plateThickness", plateThickness);
            addSqlParameter(cmd1, "@gasketMaterial", gasketMaterial);
            addSqlParameter(cmd1, "@gasketAttachment", gasketAttachment);
            addSqlParameter(cmd1, "@channelType", channelType);
            addSqlParameter(cmd1, "@frameMaterial", frameMaterial);
            addSqlParameter(cmd1, "@designPressure", designPressureMCF);
            addSqlParameter(cmd1, "@conType", conType);
            addSqlParameter(cmd1, "@conSize", conSize);
            IDataReader reader1 = cmd1.ExecuteReader();
            while (reader1.Read())
            {
                // Rows are stored as "Category-GPL". A category equal to exactly "Frame" also adds
                // a Packing entry, priced from PalletPrice when packingType is "Pallet" and from
                // BoxPrice otherwise.
                productListNew.Add(reader1[1].ToString() + "-" + reader1[0].ToString());
                
                if (reader1[1].ToString() == "Frame")
                {
                    if (packingType == "Pallet")
                    {
                        productListNew.Add("Packing-" + reader1[2].ToString());
                    }
                    else {
                        productListNew.Add("Packing-" + reader1[3].ToString());
                    }
                }
            }
            reader1.Close();
            cmd1.Dispose();

            double p_gpl = 0;
            double f_gpl = 0; 
            double g_gpl = 0;
            double c_gpl = 0;
            double packing_gpl = 0;
            
            // Only the five exact category names are priced. When several rows share a category,
            // the last one read overwrites the earlier GPL values; they are not summed.
            foreach (string item in productListNew)
            {
                string[] items = item.Split('-');
                if (items[0] == "Plate")
                {
                    p_gpl = strHelp.stringConverttoDouble(items[1]);
                }
                else if (items[0] == "Frame")
                {
                    f_gpl = strHelp.stringConverttoDouble(items[1]);
                }
                else if (items[0] == "Gasket")
                {
                    g_gpl = strHelp.stringConverttoDouble(items[1]);
                }
                else if (items[0] == "Connection")
                {
                    c_gpl = strHelp.stringConverttoDouble(items[1]);
                }
                else if (items[0] == "Packing")
                {
                    packing_gpl = strHelp.stringConverttoDouble(items[1]);
                }
            }

            double p_Rate = 0;
            double f_Rate = 0;
            double g_Rate = 0;
            double c_Rate = 0;
            double packing_Rate = 0;
            double altRate = 0.17;

            // The net cost of each part is count × (1 − rate) × GPL, and the connection is counted
            // four times. For example, 50 plates at GPL 10 give 50 × 0.446 × 10 = 223 before the
            // whole sum is multiplied by 1.17.
            if (produceArea.Contains("TaiCang"))
            {
                p_Rate = 0.554;
                f_Rate = 0.496;
                g_Rate = 0.412;
                c_Rate = 0.412;
                packing_Rate = 0.2;

                double p_netx = (countList[0] + countList[1]) * (1 - p_Rate) * p_gpl;
                double f_netx = f_gpl * (1 - f_Rate);
                double g_netx = countList[3] * (1 - g_Rate) * g_gpl;
                double packing_netx = packing_gpl * (1 - packing_Rate);
                double c_netx = c_gpl * (1 - c_Rate) * 4;
                TMCost = (p_netx + f_netx + g_netx + c_netx + packing_netx) * (1 + altRate);
            }
            else
            {
                // The other producing areas use different rates and extra change multipliers on
                // plates and gaskets. For example, 50 plates at GPL 10 give 50 × 0.59 × 1.04 ×
                // 1.04 × 10 ≈ 319.07.
                p_Rate = 0.41;
                f_Rate = 0.496;
                g_Rate = 0.3;
                c_Rate = 0.3;
                packing_Rate = 0.2;
                double change_screw = 0.04;
                double change_gasket = 0.08;
                double change_frame = 0.04;

                double p_netx = (countList[0] + countList[1]) * (1 - p_Rate) * (1 + change_screw) * (1 + change_frame) * p_gpl;
                double f_netx = f_gpl * (1 - f_Rate);
                double g_netx = countList[3] * (1 - g_Rate) * (1 + change_gasket) * g_gpl * (1 + change_frame);
                double packing_netx = packing_gpl * (1 - packing_Rate);
                double c_netx = c_gpl * (1 - c_Rate) * 4;

                TMCost = (p_netx + f_netx + g_netx + c_netx + packing_netx) * (1 + altRate);
            }

            //风电换算率
            return TMCost / 0.29;
        }

        /// <summary>
        /// Every query in this class binds its values through this method. A null value is stored
        /// as an empty string, so each placeholder always receives a value.
        /// </summary>
        private void addSqlParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            cmd.Parameters.Add(parameter);
        }
    }
}
