/*
 * Looks up accessory rows for a product in a table whose name is
 * DENListQuery.heatType(productName) followed by "AccessoriesList", and returns codes, GPL values
 * or text from a chosen language column. Each query method follows the same sequence: it builds
 * the table name and formats the SQL with column names and the plate count written into the text,
 * binding the product and any search values as parameters. It then opens the connection from
 * Helper.GetConnection if closed, reads, closes the reader and disposes the command.
 * getAccessories and getAccessoriesData add extra LIKE filters for some product names and drop
 * some codes for one product family. getLanguageBasedCI turns a culture name into a language name,
 * falling back to English.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace CalculationLibrary
{
    /// <summary>
    /// 操作配件的数据库类
    /// </summary>
    public class DENAccessoriesQuery
    {
        /// <summary>
        /// Used only to turn a product name into the prefix of its accessories table through
        /// heatType.
        /// </summary>
        DENListQuery Den_Query = new DENListQuery();

        /// <summary>
        /// The parameter is created by the command itself, so its type matches whatever provider
        /// the connection uses; name must match the @ placeholder written in the SQL text.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value;
            cmd.Parameters.Add(param);
        }

        #region 根据产品名，板数和选择项取得所需的配件值
        /// <summary>
        /// 根据产品名，板数和选择项取得所需的配件值（用于底推和下料单）
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="plateTotal"></param>
        /// <param name="selectItem"></param>
        /// <returns></returns>
        public string getAccValue(string productName, int plateTotal, string selectItem)
        {
            // Stays empty when no row matches, so callers get "" rather than null.
            string rdata = "";
            string hexType = Den_Query.heatType(productName);
            // For example, a heatType result of "ABC" gives the table ABCAccessoriesList.
            string AccTable = string.Format("{0}AccessoriesList", hexType);

            // selectItem is inserted as SQL text, so it must name a column of that table;
            // plateTotal is written twice to form an inclusive range test, e.g. 40 matches a row
            // with PNMin 30 and PNMax 50 as well as one with PNMin 40 and PNMax 40.
            string sql = string.Format("select {0} from {1} where ProductName = @ProductName and PNMin <= {2} and PNMax >= {2}",
                selectItem, AccTable, plateTotal);
         
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            AddParameter(cmd, "@ProductName", productName ?? string.Empty);
            IDataReader reader = cmd.ExecuteReader();
            // Only the first matching row's first column is used; any further matches are ignored.
            if (reader.Read())
            {
                rdata = reader[0].ToString();
            }
            reader.Close();
            cmd.Dispose();

            return rdata;
        }
        #endregion

        #region 根据产品名，板数和搜索字符取得所需的配件代码
        /// <summary>
        /// 根据产品名，板数和搜索字符取得所需的配件代码
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="item"></param>
        /// <param name="plateNum"></param>
        /// <returns></returns>
        public List<string> getAccItemsBasedProduct(string productName, string item,int plateNum)
        {
            List<string> rdata = new List<string>();
            string hexType = Den_Query.heatType(productName);
            string AccTable = string.Format("{0}AccessoriesList", hexType);
            // item is matched as a substring anywhere in the upper-cased English text; an empty or
            // null item (turned into "") matches every row in range, and distinct removes
            // duplicate codes.
            string sql = string.Format("select distinct Accessories from {0} where ProductName = @ProductName and upper(English) like '%' || @Item || '%' and PNMin <= {1} and PNMax >= {1}", AccTable, plateNum);
            
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            AddParameter(cmd, "@ProductName", productName ?? string.Empty);
            AddParameter(cmd, "@Item", item ?? string.Empty);
            IDataReader reader = cmd.ExecuteReader();
            // Every matching code is returned in reader order; the list is empty when nothing
            // matches.
            while (reader.Read())
            {
                rdata.Add(reader[0].ToString());
            }
            reader.Close();
            cmd.Dispose();

            return rdata;
        }
        #endregion

        #region 根据产品名，板数和选择项取得所需的配件值
        /// <summary>
        /// 取得配件列表
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="pnTotal"></param>
        /// <returns></returns>
        public string getAccessories(string productName, int pnTotal,string connSize,string maxOpress)
        {
            StringBuilder rdata = new StringBuilder();
            string hexType = Den_Query.heatType(productName);
            string AccTable = string.Format("{0}AccessoriesList", hexType);

            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format("select Accessories, GPL from {0} where ProductName = @ProductName and PNMin <= {1} and PNMax >= {1}", AccTable, pnTotal));
            // Products whose name contains XB12 are further narrowed to rows whose ConnSize
            // contains connSize.
            bool byConnSize = productName.Contains("XB12");
            if (byConnSize)
            {
                sql.Append(" and ConnSize like '%' || @ConnSize || '%'");
            }
            // The MaxOpress filter applies only when the name contains XB51 and "-2" but not SB,
            // e.g. "XB51-2" qualifies while "XB51SB-2" does not.
            bool byMaxOpress = productName.Contains("XB51") && !productName.Contains("SB") && productName.Contains("-2");
            if (byMaxOpress)
            {
                sql.Append(" and MaxOpress like '%' || @MaxOpress || '%'");
            }
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql.ToString();
            cmd.CommandType = CommandType.Text;
            // productName is not coalesced here; it must already be non-null, since Contains was
            // called on it above.
            AddParameter(cmd, "@ProductName", productName);
            // Parameters are added only when their clause was appended, keeping placeholders and
            // parameters in step.
            if (byConnSize) AddParameter(cmd, "@ConnSize", connSize ?? string.Empty);
            if (byMaxOpress) AddParameter(cmd, "@MaxOpress", maxOpress ?? string.Empty);
            IDataReader reader = cmd.ExecuteReader();
            // For products starting with XGM050, rows whose code starts with 004B are dropped
            // unless connSize starts with "G 2"; connSize must be non-null for those products.
            while (reader.Read())
            {
                //连接口DN40不能选4个防护角板，并板保持和表中的个数一样
                if (productName.StartsWith("XGM050") && !connSize.StartsWith("G 2") && reader[0].ToString().StartsWith("004B"))
                    continue;
               
                // Each row becomes code-GPL followed by ';', e.g. rows (A1, 10) and (B2, 20) build
                // "A1-10;B2-20;".
                rdata.Append(string.Format("{0}-{1};", reader[0].ToString(), reader[1].ToString()));
            }
            reader.Close();
            cmd.Dispose();
            // Trimming the last ';' gives "A1-10;B2-20"; no rows gives "".
            return rdata.ToString().TrimEnd(';');
        }

        /// <summary>
        /// Gathers 13 columns across all matching rows into 13 ';'-separated strings, one string
        /// per column.
        /// </summary>
        public string[] getAccessoriesDataEQ(string productName, int pnTotal, string AcceLanguage)
        {
            string[] rdata = new string[13];
            string hexType = Den_Query.heatType(productName);
            string AccTable = string.Format("{0}AccessoriesList", hexType);

            // AcceLanguage goes straight into the select list, so it must yield at least 13
            // columns, because indexes 0 through 12 are read.
            string sql = string.Format("select {0} from {1} where ProductName = @ProductName and PNMin <= {2} and PNMax >= {2}",
                AcceLanguage, AccTable, pnTotal);
            
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql.ToString();
            cmd.CommandType = CommandType.Text;
            AddParameter(cmd, "@ProductName", productName ?? string.Empty);
            IDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Each slot appends this row's value plus ';', so rows with "a" then "b" in the
                // first column leave rdata[0] as "a;b;"; string.Format treats the initial null
                // slot as empty.
                rdata[0] = string.Format("{0}{1};", rdata[0], reader[0].ToString());
                rdata[1] = string.Format("{0}{1};", rdata[1], reader[1].ToString());
                rdata[2] = string.Format("{0}{1};", rdata[2], reader[2].ToString());
                rdata[3] = string.Format("{0}{1};", rdata[3], reader[3].ToString());
                rdata[4] = string.Format("{0}{1};", rdata[4], reader[4].ToString());
                rdata[5] = string.Format("{0}{1};", rdata[5], reader[5].ToString());
                rdata[6] = string.Format("{0}{1};", rdata[6], reader[6].ToString());
                rdata[7] = string.Format("{0}{1};", rdata[7], reader[7].ToString());
                rdata[8] = string.Format("{0}{1};", rdata[8], reader[8].ToString());
                rdata[9] = string.Format("{0}{1};", rdata[9], reader[9].ToString());
                rdata[10] = string.Format("{0}{1};", rdata[10], reader[10].ToString());
                rdata[11] = string.Format("{0}{1};", rdata[11], reader[11].ToString());
                rdata[12] = string.Format("{0}{1};", rdata[12], reader[12].ToString());
            }
            reader.Close();
            cmd.Dispose();
            // Slots stay null when no row matched; the coalesce turns them into "" before
            // trimming, so every returned element is non-null.
            for (int i = 0; i < rdata.Length; i++)
            {
                rdata[i] = (rdata[i] ?? string.Empty).TrimEnd(';');
            }
            return rdata;
        }

        
        /// <summary>
        /// 取得配件列表数据中的文字描述
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="pnTotal"></param>
        /// <param name="AcceLanguage"></param>
        /// <returns></returns>
        public string getAccessoriesData(string productName, int pnTotal, string AcceLanguage,string connSize,string maxOpress)
        {
            StringBuilder rdata = new StringBuilder();
            string hexType = Den_Query.heatType(productName);
            string AccTable = string.Format("{0}AccessoriesList", hexType);

            StringBuilder sql = new StringBuilder();
            // The language column comes first and Accessories second, so the skip test below reads
            // the code from index 1 rather than 0 as in getAccessories.
            sql.Append(string.Format("select {0}, Accessories from {1} where ProductName = @ProductName and PNMin <= {2} and PNMax >= {2}",
                AcceLanguage, AccTable, pnTotal));
            // Same ConnSize and MaxOpress filters and same XGM050 skip rule as getAccessories, so
            // both methods keep the same rows for the same inputs.
            bool byConnSize = productName.Contains("XB12");
            if (byConnSize)
            {
                sql.Append(" and ConnSize like '%' || @ConnSize || '%'");
            }
            bool byMaxOpress = productName.Contains("XB51") && !productName.Contains("SB") && productName.Contains("-2");
            if (byMaxOpress)
            {
                sql.Append(" and MaxOpress like '%' || @MaxOpress || '%'");
            }
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql.ToString();
            cmd.CommandType = CommandType.Text;
            AddParameter(cmd, "@ProductName", productName);
            if (byConnSize) AddParameter(cmd, "@ConnSize", connSize ?? string.Empty);
            if (byMaxOpress) AddParameter(cmd, "@MaxOpress", maxOpress ?? string.Empty);
            IDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                //连接口DN40不能选4个防护角板，并板保持和表中的个数一样
                if (productName.StartsWith("XGM050") && !connSize.StartsWith("G 2") && reader[1].ToString().StartsWith("004B"))
                    continue;

                // Only the description is kept, e.g. two rows give "desc1;desc2" after the final
                // trim.
                rdata.Append(string.Format("{0};", reader[0].ToString()));
            }
            reader.Close();
            cmd.Dispose();
            return rdata.ToString().TrimEnd(';');
        }

        //根据产品类型、配件编码、选择语言查找对应的描述
        public string getAccLanguageValue(string hexType, string accCode, string acceLanguage)
        {
            // Takes the table prefix directly instead of a product name and applies no plate
            // range; the first of the distinct descriptions for the code is returned, or "" when
            // none exists.
            string rdata = "";
            string AccTable = string.Format("{0}AccessoriesList", hexType);
            // acceLanguage is inserted as SQL text and must be a column name of the table.
            string sql = string.Format("select distinct {0} from {1} where Accessories = @Accessories", acceLanguage, AccTable);
            
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            AddParameter(cmd, "@Accessories", accCode ?? string.Empty);
            IDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                rdata = reader[0].ToString();
            }
            reader.Close();
            cmd.Dispose();
            return rdata;
        }

        #endregion

        #region 根据CultureInfo得到配件对应的语言类型
        /// <summary>
        /// Exact, case-sensitive match on the culture name; anything unlisted, such as "zh-CN" or
        /// "en-US", and null fall through to English.
        /// </summary>
        public string getLanguageBasedCI(string culCI)
        {
            string rdata = "English";
            switch (culCI)
            {
                case "zh-CHS":
                    rdata = "Chinese";
                    break;
                case "ru-RU":
                    rdata = "Russian";
                    break;
                case "pl-PL":
                    rdata = "Polish";
                    break;
                case "hu-HU":
                    rdata = "Hungarian";
                    break;
                case "de-DE":
                    rdata = "German";
                    break;
                case "fr-FR":
                    rdata = "French";
                    break;
                case "it-IT":
                    rdata = "Italian";
                    break;
                case "es-ES":
                    rdata = "Spanish";
                    break;
                case "pt-PT":
                    rdata = "Portuguese";
                    break;
                case "ko-KR":
                    rdata = "Korean";
                    break;
                case "ja-JP":
                    rdata = "Japanese";
                    break;
                case "lt-LT":
                    rdata = "Lithuanian";
                    break;
                case "uk-UA":
                    rdata = "Ukrainian";
                    break;
                case "sr-Latn-RS":
                    rdata = "Serbian";
                    break;
                default:
                    rdata = "English";
                    break;
            }

            return rdata;
        }
        #endregion
    }
}
