/*
 * Looks up product characteristics in per-heat-type database tables and turns them into
 * dimensions, plate-pack lengths, channel volumes, port diameters, flags and a PED category
 * string. Every query picks its table through getTableName, binds the product name (after
 * Den_Query.getBackTRName) as @productName through addParameter, and reads only the first row,
 * except getValueformCharactInfoHave2Pass, which scans rows. Higher-level methods reuse the lower
 * ones: getPlateDimF and getValueformCharactInfopThick go through getValueformCharactInfo, and
 * getChannelVolume and getDenPEDValue go through getValueformCharactInfoVol. Connections come from
 * Helper.GetConnection, are opened only when closed and are left open; each method closes its
 * reader and disposes its command.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;


namespace CalculationLibrary
{
    public class DENCharacteristicsQuery
    {
        DENListQuery Den_Query = new DENListQuery();
        /// <summary>
        /// Turns the text read from the reader into doubles for every numeric result.
        /// </summary>
        Helper strHelp = new Helper();

        /// <summary>
        /// Builds the table name from the heat type. XGS and XGF fold into XG, and only XG tables
        /// carry the plant prefix: plant "A" gives "AXGCharacteristicsInfo", while a type "XB"
        /// gives "XBCharacteristicsInfo" for any plant.
        /// </summary>
        private string getTableName(string plantName, string productName)
        {
            string h_type = Den_Query.heatType(productName);
            if (h_type == "XGS" || h_type == "XGF")
            {
                h_type = "XG";
            }
            return string.Format("{0}CharacteristicsInfo", ((h_type == "XG") ? string.Format("{0}{1}", plantName, h_type) : h_type));
        }

        /// <summary>
        /// Binds one named parameter; a null value is stored as an empty string, so the query still
        /// runs and simply compares against "".
        /// </summary>
        private void addParameter(IDbCommand cmd, string name, string value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value ?? string.Empty;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Returns the first distinct value of column item for the product, or "" when no row
        /// matches. The column name is inserted into the SQL text, so it must be a real column of
        /// the chosen table.
        /// </summary>
        public string getPlateTypeFromProduct(string plantName, string productName, string item)
        {
            string value = "";

            string tblName = getTableName(plantName, productName);
            string sSql = string.Format("select distinct {0} from {1} where productName = @productName", item, tblName);
            IDbConnection dbcon = Helper.GetConnection();
            if (dbcon.State == ConnectionState.Closed)
            {
                dbcon.Open();
            }
            IDbCommand dbcmd2 = dbcon.CreateCommand();
            dbcmd2.CommandText = sSql;
            dbcmd2.CommandType = CommandType.Text;
            addParameter(dbcmd2, "@productName", Den_Query.getBackTRName(productName));
            IDataReader reader = dbcmd2.ExecuteReader();
            if (reader.Read())
            {
                value = reader[0].ToString();
            }
            reader.Close();
            dbcmd2.Dispose();
            return value;
        }

        #region 定义一个用专业性名称找出该规格值的函数，例如：用productname找出其PD
        /// <summary>
        /// When selectItem is PNMinRef or PNMaxRef, the column is wrapped in min() or max(), so the
        /// result is the aggregate over all matching rows rather than the first row. Other columns
        /// return the first matching row. dbItem names the column compared with the product name.
        /// No match gives "".
        /// </summary>
        public string getValueformCharactInfo(string plantName, string productName, string dbItem, string selectItem)
        {
            string value = "";
            string tblName = getTableName(plantName, productName);

            string function;
            if (selectItem == "PNMinRef")
            {
                function = string.Format("min({0})", selectItem);
            }
            else if (selectItem == "PNMaxRef")
            {
                function = string.Format("max({0})", selectItem);
            }
            else
            {
                function = selectItem;
            }

            string sSql = string.Format("select {0} from {1} where {2} =@productName", function, tblName, dbItem);

            IDbConnection dbcon = Helper.GetConnection();
            if (dbcon.State == ConnectionState.Closed)
            {
                dbcon.Open();
            }
            IDbCommand dbcmd2 = dbcon.CreateCommand();
            dbcmd2.CommandText = sSql;
            dbcmd2.CommandType = CommandType.Text;
            addParameter(dbcmd2, "@productName", Den_Query.getBackTRName(productName));
            IDataReader reader = dbcmd2.ExecuteReader();
            if (reader.Read())
            {
                value = reader[0].ToString();
            }
            reader.Close();
            dbcmd2.Dispose();
            return value;
        }

        /// <summary>
        /// Same as the previous overload, but for product names containing "Double wall" the row is
        /// also filtered by PlateThickness. For other products plateThickness is ignored and no
        /// parameter is bound for it.
        /// </summary>
        public string getValueformCharactInfo(string plantName, string productName, string dbItem, string plateThickness, string selectItem)
        {
            string value = "";
            string tblName = getTableName(plantName, productName);

            string function;
            if (selectItem == "PNMinRef")
            {
                function = string.Format("min({0})", selectItem);
            }
            else if (selectItem == "PNMaxRef")
            {
                function = string.Format("max({0})", selectItem);
            }
            else
            {
                function = selectItem;
            }

            string sSql = string.Format("select {0} from {1} where {2} =@productName", function, tblName, dbItem);
            // Thickness filtering applies only to double-wall products, whose table rows are split
            // by plate thickness.
            bool byThickness = productName.Contains("Double wall");
            if (byThickness)
            {
                sSql = string.Format("{0} and PlateThickness = @plateThickness", sSql);
            }
            IDbConnection dbcon = Helper.GetConnection();
            if (dbcon.State == ConnectionState.Closed)
            {
                dbcon.Open();
            }
            IDbCommand dbcmd2 = dbcon.CreateCommand();
            dbcmd2.CommandText = sSql;
            dbcmd2.CommandType = CommandType.Text;
            addParameter(dbcmd2, "@productName", Den_Query.getBackTRName(productName));
            if (byThickness)
            {
                addParameter(dbcmd2, "@plateThickness", plateThickness);
            }
            IDataReader reader = dbcmd2.ExecuteReader();
            if (reader.Read())
            {
                value = reader[0].ToString();
            }
            reader.Close();
            dbcmd2.Dispose();
            return value;
        }

        /// <summary>
        /// Reads two columns and returns selectItem1 + selectItem2 * plateTotal, a base value plus
        /// a per-plate increment. For example 100 and 3 with 20 plates give 160. When no row
        /// matches, both parts are 0, so the result is 0.
        /// </summary>
        public double getValueformCharactInfo(string plantName, string productName, int plateTotal, string plateThickness, string selectItem1, string selectItem2)
        {
            double value = 0.0;
            double value1 = 0.0;
            double value2 = 0.0;
            string tblName = getTableName(plantName, productName);
            string sSql = string.Format("select {0}, {1} from {2} where ProductName =@productName", selectItem1, selectItem2, tblName);
            bool byThickness = false;
            if (productName.Contains("Double wall"))
            {
                // For double-wall products only the DimensionE0/E1 and W0/W1 pairs are filtered by
                // PlateThickness; every other pair uses the product name alone.
                if ((selectItem1 == "DimensionE0" && selectItem2 == "DimensionE1") || (selectItem1 == "W0" && selectItem2 == "W1"))
                {
                    sSql = string.Format("{0} and PlateThickness = @plateThickness", sSql);
                    byThickness = true;
                }
            }
            IDbConnection dbcon = Helper.GetConnection();
            if (dbcon.State == ConnectionState.Closed)
            {
                dbcon.Open();
            }
            IDbCommand dbcmd2 = dbcon.CreateCommand();
            dbcmd2.CommandText = sSql;
            dbcmd2.CommandType = CommandType.Text;
            addParameter(dbcmd2, "@productName", Den_Query.getBackTRName(productName));
            if (byThickness)
            {
                addParameter(dbcmd2, "@plateThickness", plateThickness);
            }
            IDataReader reader = dbcmd2.ExecuteReader();
            if (reader.Read())
            {
                value1 = strHelp.stringConverttoDouble(reader[0].ToString());
                value2 = strHelp.stringConverttoDouble(reader[1].ToString());
            }
            reader.Close();
            dbcmd2.Dispose();
            value = value1 + value2 * plateTotal;
            return value;
        }

        // 定义一个用板片数量找出该规格值的函数，例如：用pnTotal找出其PD
        public double getValueformCharactInfo(string plantName, string productName, int pnTotal, string selectItem)
        {
            double value = 0.0;
            string tblName = getTableName(plantName, productName);
            string sSql = string.Format("select {0} from {1} where ProductName =@productName and PNMinRef <= {2} and PNMaxRef >= {2}", selectItem,
                tblName, pnTotal);
            IDbConnection dbcon = Helper.GetConnection();
            if (dbcon.State == ConnectionState.Closed)
            {
                dbcon.Open();
            }
            IDbCommand dbcmd2 = dbcon.CreateCommand();
            dbcmd2.CommandText = sSql;
            dbcmd2.CommandType = CommandType.Text;
            addParameter(dbcmd2, "@productName", Den_Query.getBackTRName(productName));
            IDataReader reader = dbcmd2.ExecuteReader();
            if (reader.Read())
            {
                value = strHelp.stringConverttoDouble(reader[0].ToString());
            }
            reader.Close();
            dbcmd2.Dispose();

            return value;
        }

        /// <summary>
        /// Products whose name contains XB12 take the ConLength value from the connection-size
        /// lookup for connSize. All other products take DimensionF from the plate-count range that
        /// holds pnTotal.
        /// </summary>
        public double getPlateDimF(string plantName, string productName, int pnTotal, string connSize)
        {
            // XB12
            if (productName.Contains("XB12"))
            {
                return Den_Query.getValueformSTFilterConnSize(productName, connSize, "ConLength");
            }
            else
            {
                return getValueformCharactInfo(plantName, productName, pnTotal, "DimensionF");
            }
        }
        #endregion

        /// <summary>
        /// Gives a plate-pack length: (per-plate height + thickness) * pnTotal. A selectItem of
        /// DimensionA is read from the ProfileHeight column instead. For example 2.5 + 0.5 with 40
        /// plates gives 120. For XGC the fixed 0.5 replaces plateThickness.
        /// </summary>
        public double getValueformCharactInfopThick(string plantName, string productName, int pnTotal, string plateThickness, string selectItem)
        {
            double value1 = 0.0, value = 0.0;

            selectItem = selectItem.Replace("DimensionA", "ProfileHeight");

            // The lookup returns the first matching row, because only PNMinRef and PNMaxRef are
            // aggregated.
            value = strHelp.stringConverttoDouble(getValueformCharactInfo(plantName, productName, "ProductName", selectItem));
            if (Den_Query.heatType(productName) != "XGC")
            {
                value1 = strHelp.stringConverttoDouble(plateThickness);
                value += value1;
            }
            else
            {
                value += 0.5; // 紧固件厚度
            }

            value = value * pnTotal;
            return value;
        }

        /// <summary>
        /// Returns true when a row of this plate type has a product name containing channelType and
        /// ending in "-2". plateType is used both to pick the table and as the PlateType filter.
        /// The loop stops at the first such name.
        /// </summary>
        public bool getValueformCharactInfoHave2Pass(string plantName, string plateType, string channelType)
        {
            string value = "";
            string tblName = getTableName(plantName, plateType);

            // The SQLite || operator wraps the bound channel type in % wildcards, so channelType
            // matches anywhere in the name.
            string sSql = string.Format("select ProductName from {0} where PlateType =@plateType and ProductName like '%' || @channelType || '%'", tblName);

            IDbConnection dbcon = Helper.GetConnection();
            if (dbcon.State == ConnectionState.Closed)
            {
                dbcon.Open();
            }
            IDbCommand dbcmd2 = dbcon.CreateCommand();
            dbcmd2.CommandText = sSql;
            dbcmd2.CommandType = CommandType.Text;
            addParameter(dbcmd2, "@plateType", plateType);
            addParameter(dbcmd2, "@channelType", channelType);
            IDataReader reader = dbcmd2.ExecuteReader();
            while (reader.Read())
            {
                if (reader[0].ToString().Substring((reader[0].ToString()).Length - 2) == "-2")
                {
                    value = reader[0].ToString();
                    break;
                }
            }
            reader.Close();
            dbcmd2.Dispose();

            if (value != "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the total channel volume per side: [0] from Vol1, [1] from Vol2, each weighted
        /// by the channel counts of the two plate types on that side.
        /// </summary>
        public double[] getChannelVolume(string plantName, string plateType, string chType, int passNum
            , int chP1S1, int chP2S1, int chP1S2, int chP2S2, string plateThickness)
        {
            double[] value = new double[2];

            // Negative channel counts are clamped to 0 so they cannot subtract volume.
            chP1S1 = Math.Max(chP1S1, 0);
            chP2S1 = Math.Max(chP2S1, 0);
            chP1S2 = Math.Max(chP1S2, 0);
            chP2S2 = Math.Max(chP2S2, 0);

            string tempProductname = "";

            // With no channel type the name is plateType-passNum. Otherwise the first character of
            // chType selects the first plate's product and a second character selects the second
            // plate's product.
            if (chType.Length == 0)
                tempProductname = plateType + "-" + passNum.ToString();
            else
                tempProductname = Den_Query.getProductName(plateType, chType[0].ToString(), passNum);

            string tempProductname2 = "";
            if (chType.Length > 1)
                tempProductname2 = Den_Query.getProductName(plateType, chType[1].ToString(), passNum);

            double[] volTemp = new double[2];

            // The plate count used to pick the PN range is total channels + 1. For example 10 + 0
            // + 9 + 0 channels give 20 plates.
            volTemp = getValueformCharactInfoVol(plantName, tempProductname, true, chP1S1 + chP2S1 + chP1S2 + chP2S2 + 1, plateThickness);

            double[] volTemp2 = new double[2];

            // 双板型，如C,H
            if (chType.Length > 1)
                volTemp2 = getValueformCharactInfoVol(plantName, tempProductname2, true, chP1S1 + chP2S1 + chP1S2 + chP2S2 + 1, plateThickness);
            else
                volTemp2 = volTemp;

            // Example: Vol1 0.2 with chP1S1 = 10 and chP2S1 = 0 gives value[0] = 2.0.
            value[0] = Convert.ToDouble(volTemp[0]) * chP1S1 + Convert.ToDouble(volTemp2[0]) * chP2S1;
            value[1] = Convert.ToDouble(volTemp[1]) * chP1S2 + Convert.ToDouble(volTemp2[1]) * chP2S2;
            return value;
        }


        /// <summary>
        /// Reads Vol1 and Vol2 for the product. When concernPN is true, only the row whose PN range
        /// holds pnTotal is used; otherwise the first row for the product is used. Double-wall
        /// products are also filtered by thickness. No match gives {0, 0}.
        /// </summary>
        public double[] getValueformCharactInfoVol(string plantName, string productName, bool concernPN, int pnTotal, string plateThickness)
        {
            double[] value = new double[2];
            string tblName = getTableName(plantName, productName);

            string sSql = string.Format("select Vol1, Vol2 from {0} where ProductName =@productName", tblName);

            if (concernPN)
            {
                sSql = string.Format("{0} and PNMinRef <= {1} and PNMaxRef >= {1}", sSql, pnTotal);
            }

            bool byThickness = productName.Contains("Double wall");
            if (byThickness)
            {
                sSql = string.Format("{0} and PlateThickness = @plateThickness", sSql);
            }

            IDbConnection dbcon = Helper.GetConnection();
            if (dbcon.State == ConnectionState.Closed)
            {
                dbcon.Open();
            }
            IDbCommand dbcmd2 = dbcon.CreateCommand();
            dbcmd2.CommandText = sSql;
            dbcmd2.CommandType = CommandType.Text;
            addParameter(dbcmd2, "@productName", Den_Query.getBackTRName(productName));
            if (byThickness)
            {
                addParameter(dbcmd2, "@plateThickness", plateThickness);
            }
            IDataReader reader = dbcmd2.ExecuteReader();
            if (reader.Read())
            {
                value[0] = strHelp.stringConverttoDouble(reader[0].ToString());
                value[1] = strHelp.stringConverttoDouble(reader[1].ToString());
            }
            reader.Close();
            dbcmd2.Dispose();

            return value;
        }

        /// <summary>
        /// Returns a PED category string. The largest per-side product of channel volume, the value
        /// from getMaxOpressValue and the channel count is graded by one of two volume scales,
        /// chosen by temperature. The parameter order is P1S1, P1S2, P2S1, P2S2, unlike
        /// getChannelVolume.
        /// </summary>
        public string getDenPEDValue(string plantName, string productName
            , int nchP1S1, int nchP1S2, int nchP2S1, int nchP2S2,
            string maxOpress, string maxOtempOption, bool dutyTempMore110, string plateThickness)
        {
            string value = "";

            int nchS1 = nchP1S1 + nchP2S1;
            int nchS2 = nchP1S2 + nchP2S2;

            double[] volumn = new double[2];
            // Volumes come from the product's first row without a plate-count range.
            volumn = getValueformCharactInfoVol(plantName, productName, false, 0, plateThickness);

            double temVol1 = volumn[0], temVol2 = volumn[1];

            int[] maxopess = new int[2];
            // For "Auto", "Auto/Auto" or null the array stays {0, 0}, so maxVol is 0 and the
            // lowest category results.
            if (maxOpress != "Auto" && maxOpress != null && maxOpress != "Auto/Auto")
            {
                maxopess = Den_Query.getMaxOpressValue(maxOpress);
            }

            double maxVol = Math.Max(temVol1 * maxopess[0] * nchS1, temVol2 * maxopess[1] * nchS2);
            // A maxOtempOption other than "Auto" must parse as a number.
            double maxTemp = maxOtempOption == "Auto" ? 0.0 : Convert.ToDouble(maxOtempOption);

            // The detailed scale applies above 110 (exactly 110 does not), or when the option is
            // Auto and the duty flags a temperature above 110. For example 0.5 * 16 * 30 = 240
            // falls in 200..1000, which gives "PED Cat 2".
            if (maxTemp > 110.0 || (maxOtempOption == "Auto" && dutyTempMore110 == true))
            {
                if (maxVol >= 3000)
                    value = "PED Cat 4";
                else if (maxVol >= 1000 && maxVol < 3000)
                    value = "PED Cat 3";
                else if (maxVol >= 200 && maxVol < 1000)
                    value = "PED Cat 2";
                else if (maxVol >= 50 && maxVol < 200)
                    value = "PED Cat 1";
                else if (maxVol < 50)
                    value = "PED Art 3.3";
            }
            else
            {
                // At or below 110, only a maxVol of 10000 or more reaches "PED Cat 1".
                if (maxVol >= 10000)
                    value = "PED Cat 1";
                else
                    value = "PED Art 3.3";
            }

            return value;
        }

        /// <summary>
        /// Returns true only when the column reads as integer 1. Any other integer gives false, and
        /// a missing row leaves the default true.
        /// </summary>
        public bool getValueformCharactInfoBool(string plantName, string productName, string selectItem)
        {
            bool value = true;
            string tblName = getTableName(plantName, productName);

            string sSql = string.Format("select {0} from {1} where ProductName =@productName", selectItem, tblName);

            IDbConnection dbcon = Helper.GetConnection();
            if (dbcon.State == ConnectionState.Closed)
            {
                dbcon.Open();
            }
            IDbCommand dbcmd2 = dbcon.CreateCommand();
            dbcmd2.CommandText = sSql;
            dbcmd2.CommandType = CommandType.Text;
            addParameter(dbcmd2, "@productName", Den_Query.getBackTRName(productName));
            IDataReader reader = dbcmd2.ExecuteReader();
            if (reader.Read())
            {
                if (Convert.ToInt32(reader[0].ToString()) == 1)
                {
                    value = true;
                }
                else
                {
                    value = false;
                }
            }
            reader.Close();
            dbcmd2.Dispose();

            return value;
        }

        /// <summary>
        /// Reads portDia1 and portDia2 for the row whose dbItem column matches the product. No
        /// match gives {0, 0}.
        /// </summary>
        public double[] getValueformCharactInfoPortDiameter(string plantName, string productName, string dbItem)
        {
            double[] value = new double[2];

            string tblName = getTableName(plantName, productName);

            string sSql = string.Format("select portDia1, portDia2 from {0} where {1} =@productName", tblName, dbItem);

            IDbConnection dbcon = Helper.GetConnection();
            if (dbcon.State == ConnectionState.Closed)
            {
                dbcon.Open();
            }
            IDbCommand dbcmd2 = dbcon.CreateCommand();
            dbcmd2.CommandText = sSql;
            dbcmd2.CommandType = CommandType.Text;
            addParameter(dbcmd2, "@productName", Den_Query.getBackTRName(productName));
            IDataReader reader = dbcmd2.ExecuteReader();
            if (reader.Read())
            {
                value[0] = strHelp.stringConverttoDouble(reader[0].ToString());
                value[1] = strHelp.stringConverttoDouble(reader[1].ToString());
            }
            reader.Close();
            dbcmd2.Dispose();
            return value;
        }
    }
}
