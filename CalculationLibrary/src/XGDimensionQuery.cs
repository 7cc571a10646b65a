/*
 * Looks up plate counts, dimensions, insulation values and codes for products in an SQLite
 * database, mostly from the STXGFilter and XGCharacteristicsInfo tables. Each public method builds
 * its SQL text and opens its own new connection from the connection string that
 * Helper.GetConnection() returns. It binds parameters through addParameter, reads the first row
 * (or every row in a few cases) and converts the text of each column to a number or string. It
 * then closes the reader and disposes the command and the connection. The instance holds no
 * fields, so calls can come in any order, and a product with no matching row yields 0, an empty
 * string, {0,0} or an empty list. The dimension lookups first pass the name through getBackTRName,
 * so names containing TR are looked up under an XG prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;

namespace CalculationLibrary
{
    /// <summary>
    /// Holds no state: each query method gets its connection string from Helper, opens and disposes
    /// its own connection, and returns a default value when no row matches.
    /// </summary>
    public class XGDimensionQuery
    {
        private static void addParameter(IDbCommand command, string name, object value)
        {
            // This is a plain substring test: any placeholder whose text contains the given name
            // would also pass.
            if (!command.CommandText.Contains(name))
            {
                return;
            }
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Finds the smallest plate pair whose capacity reaches plateNumber. Names containing "-1"
        /// compare pass 1 alone, and other names compare pass 1 plus pass 2. Rows are sorted by
        /// that same quantity, so the first row accepted is the smallest that fits. Returns {0,0}
        /// when no row matches.
        /// </summary>
        public int[] getPlateTypeNp(string productName, int plateNumber, bool allowAsyPlate, string deConcept)
        {
            int[] np = new int[2];
            string sql = "";
            // Contains looks for "-1" anywhere in the name, not only at its end, and the same test
            // picks the order by clause below.
            if (productName.Contains("-1"))
            {
                // plateNumber is an int, so it is written into the SQL as plain decimal digits.
                sql = "select PNPass1, PNPass2 from STXGFilter where ProductName = @productName and PNPass1 >=" + plateNumber;
            }
            else
            {
                sql = "select PNPass1, PNPass2 from STXGFilter where ProductName = @productName and PNPass1 + PNPass2 >=" + plateNumber;
            }
            // "Auto" accepts concepts A, B and C. "B" accepts A or B, "C" accepts A, B or C, and
            // any other value must match exactly through the bound @deConcept.
            if (deConcept != "Auto")
            {
                if (deConcept == "B")
                {
                    sql = sql + " and (DEConcept = 'A' or DEConcept = '" + deConcept + "')";
                }
                else if (deConcept == "C")
                {
                    sql = sql + " and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = '" + deConcept + "')";
                }
                else
                {
                    sql = sql + " and DEConcept = @deConcept";
                }
            }
            else
            {
                sql = sql + " and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')";
            }
            // The sort key must match the quantity compared in the where clause, or the first row
            // would not be the smallest one that fits.
            if (productName.Contains("-1"))
            {
                sql = sql + " order by PNPass1";
            }
            else
            {
                sql = sql + " order by  (PNPass1+PNPass2)";
            }

            IDbConnection cnn2 = null;

            // Only the connection string of Helper.GetConnection() is used. A separate
            // SQLiteConnection is opened here and disposed at the end of this method.
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);

            cnn2.Open();

            IDbCommand dbcmd = cnn2.CreateCommand();

            dbcmd.CommandText = sql;

            dbcmd.CommandType = CommandType.Text;

            addParameter(dbcmd, "@productName", productName);

            addParameter(dbcmd, "@deConcept", deConcept);

            IDataReader dr = dbcmd.ExecuteReader();

            // With allowAsyPlate set, the first (smallest) row is taken. Otherwise rows are
            // skipped until one has pass 2 equal to 0 or equal to pass 1. If no row qualifies, np
            // keeps the last row read. For example, with plateNumber 22 and rows (10,12) and
            // (12,12), (10,12) is skipped and {12,12} is returned. If only (10,12) existed,
            // {10,12} would be returned.
            while (dr.Read())
            {
                // A NULL column becomes an empty string, which Convert.ToInt32 rejects with a
                // FormatException.
                np[0] = Convert.ToInt32(dr[0].ToString());
                np[1] = Convert.ToInt32(dr[1].ToString());
                if (!allowAsyPlate)
                {
                    if ((np[1] == 0) || (np[0] == np[1]))
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }

            }

            //release the resporce

            dr.Close();

            // The reader is closed before the command and connection are disposed, so the
            // connection is not released while the reader still uses it.
            dbcmd.Dispose();

            cnn2.Dispose();


            return np;
        }

        /// <summary>
        /// Returns the first pair where both passes are at least the given values, under the same
        /// deConcept rules as getPlateTypeNp. There is no order by clause, so the row returned is
        /// whichever one SQLite yields first. Returns {0,0} when none match.
        /// </summary>
        public int[] getPlateTypeNpAC(string productName, int pnPass1, int pnPass2, string deConcept)
        {
            int[] np = new int[2];
            string sql = "select a1.PNPass1, a1.PNPass2 from STXGFilter a1 where ProductName = @productName and a1.[PNPass1] >=" + pnPass1 + " and a1.[PNPass2] >=" + pnPass2;
            if (deConcept != "Auto")
            {
                if (deConcept == "B")
                {
                    sql = sql + " and (DEConcept = 'A' or DEConcept = '" + deConcept + "')";
                }
                else if (deConcept == "C")
                {
                    sql = sql + " and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = '" + deConcept + "')";
                }
                else
                {
                    sql = sql + " and DEConcept = @deConcept";
                }
            }
            else
            {
                sql = sql + " and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')";
            }
            
            IDbConnection cnn2 = null;

            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);

            cnn2.Open();

            IDbCommand dbcmd = cnn2.CreateCommand();

            dbcmd.CommandText = sql;

            dbcmd.CommandType = CommandType.Text;

            addParameter(dbcmd, "@productName", productName);

            addParameter(dbcmd, "@deConcept", deConcept);

            IDataReader dr = dbcmd.ExecuteReader();

            // Only the first row is read, and np stays {0,0} when the query finds nothing.
            if (dr.Read())
            {
                np[0] = Convert.ToInt32(dr[0].ToString());
                np[1] = Convert.ToInt32(dr[1].ToString());
            }
            

            //release the resporce

            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();

            
            return np;
        }

        /// <summary>
        /// Returns DorreviaCode for the exact pass pair of the product. It returns an empty string
        /// when there is no match, and also when the column is NULL, since DBNull's text is empty.
        /// </summary>
        public string getPlateTypeCode(string productName, int pnPass1, int pnPass2)
        {
            string returnStr = "";
            string sql = "select DorreviaCode from STXGFilter where ProductName = @productName and PNPass1 =" + pnPass1 + " and PNPass2 =" + pnPass2;
            IDbConnection cnn2 = null;

            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);

            cnn2.Open();

            IDbCommand dbcmd = cnn2.CreateCommand();

            dbcmd.CommandText = sql;

            dbcmd.CommandType = CommandType.Text;

            addParameter(dbcmd, "@productName", productName);

            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                returnStr = dr[0].ToString();

            }

            //release the resporce

            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();

            return returnStr;
        }

        /// <summary>
        /// Swaps a leading "TRL" or "TR" for "XG" so that TR products share the XG rows of
        /// XGCharacteristicsInfo. For example, "TRL-20" gives "XG-20" and "TR-10" gives "XG-10".
        /// The Replace acts only on the first three or two characters, so a name like "AB-TR" has
        /// nothing replaced and is returned unchanged.
        /// </summary>
        private string getBackTRName(string productName)
        {
            string productNameTemp = productName;
            if (productName.Contains("TR"))
            {
                // "TRL" is tested first because any name containing "TRL" also contains "TR".
                // Cutting only two characters would turn "TRL-20" into "XGL-20".
                if (productName.Contains("TRL"))
                {
                    productNameTemp = productName.Substring(0, 3).Replace("TRL", "XG") + productName.Substring(3);
                }
                else
                {
                    productNameTemp = productName.Substring(0, 2).Replace("TR", "XG") + productName.Substring(2);
                }
            }
            return productNameTemp;
        }
        
        /// <summary>
        /// Multiplies the per-plate DimensionA by pnTotal. XGF products whose plateThickness
        /// contains "6" get 0.1 added per plate first. For example, with DimensionA 2.4 and pnTotal
        /// 50, the result is 120, or (2.4+0.1)*50 = 125 in the XGF case. Returns 0 when the product
        /// is not found.
        /// </summary>
        public double getPlateDimA(string productName, int pnTotal, string plateThickness)
        {
            double DimA = 0;
            string sql = "select DimensionA from XGCharacteristicsInfo where ProductName = @productName";

            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            // The lookup uses the mapped XG name, but the XGF test below reads the name as passed
            // in.
            addParameter(dbcmd, "@productName", getBackTRName(productName));
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                // plateThickness is matched as a substring, so values such as "0.6" and "16" both
                // count.
                if ((productName.Contains("XGF")) && (plateThickness.Contains("6")))
                {
                    DimA = (Convert.ToDouble(dr[0].ToString()) + 0.1) * pnTotal;
                }
                else
                {
                    DimA = Convert.ToDouble(dr[0].ToString()) * pnTotal;
                }
            }
            //release the resporce
            dr.Close();
            dbcmd.Dispose();
            cnn2.Dispose();
            return DimA;
        }

        public double getPlateDimB(string productName)
        {
            double DimB = 0;
            string sql = "select DimensionB from XGCharacteristicsInfo where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", getBackTRName(productName));
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                DimB = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce
            dr.Close();
            dbcmd.Dispose();
            cnn2.Dispose();
            return DimB;
        }

        /// <summary>
        /// Same pattern as getPlateDimB for DimensionC: one column, the first row only, and 0 when
        /// the product is absent.
        /// </summary>
        public double getPlateDimC(string productName)
        {
            double DimC = 0;
            string sql = "select DimensionC from  XGCharacteristicsInfo where ProductName = @productName";


            IDbConnection cnn2 = null;

            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);

            cnn2.Open();

            IDbCommand dbcmd = cnn2.CreateCommand();

            dbcmd.CommandText = sql;

            dbcmd.CommandType = CommandType.Text;

            addParameter(dbcmd, "@productName", getBackTRName(productName));

            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                DimC = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce
            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();

            return DimC;
        }

        /// <summary>
        /// Returns DimensionD for the product, after the TR to XG name mapping, and 0 when there is
        /// no row.
        /// </summary>
        public double getPlateDimD(string productName)
        {
            double DimD = 0;
            string sql = "select DimensionD from  XGCharacteristicsInfo where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", getBackTRName(productName));
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                DimD = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce

            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();
            return DimD;
        }

        /// <summary>
        /// Returns DimensionE for the product, after the TR to XG name mapping, and 0 when there is
        /// no row.
        /// </summary>
        public double getPlateDimE(string productName)
        {
            double DimE = 0;
            string sql = "select DimensionE from  XGCharacteristicsInfo where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", getBackTRName(productName));
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                DimE = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce
            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();
            return DimE;
        }

        /// <summary>
        /// Returns DimensionG for the product, after the TR to XG name mapping, and 0 when there is
        /// no row.
        /// </summary>
        public double getPlateDimG(string productName)
        {
            double DimG = 0;
            string sql = "select DimensionG from  XGCharacteristicsInfo where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", getBackTRName(productName));
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                DimG = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce
            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();
            return DimG;
        }

        /// <summary>
        /// Returns the fixed DimensionH column. The overload below instead works out H from a base
        /// value and a per-plate step.
        /// </summary>
        public double getPlateDimH(string productName)
        {
            double DimH = 0;
            string sql = "select DimensionH from  XGCharacteristicsInfo where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", getBackTRName(productName));
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                DimH = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce
            dr.Close();
            dbcmd.Dispose();
            cnn2.Dispose();
            return DimH;
        }

        /// <summary>
        /// Works out H as DimensionH0 + DimensionH1 * pnTotal. For example, H0 100, H1 2.5 and
        /// pnTotal 40 give 100 + 100 = 200. Returns 0 when the product is absent.
        /// </summary>
        public double getPlateDimH(string productName, int pnTotal)
        {
            double DimH = 0;
            string sql = "select DimensionH0, DimensionH1 from XGCharacteristicsInfo where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", getBackTRName(productName));
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                DimH = Convert.ToDouble(dr[0].ToString()) + Convert.ToDouble(dr[1].ToString()) * pnTotal;
            }

            //release the resporce
            dr.Close();
            dbcmd.Dispose();
            cnn2.Dispose();
            return DimH;
        }

        /// <summary>
        /// Returns DimensionLmax as a double, after the TR to XG name mapping, and 0 when there is
        /// no row.
        /// </summary>
        public double getPlateDimLmax(string productName)
        {
            double DimLmax = 0;
            string sql = "select DimensionLmax from  XGCharacteristicsInfo where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", getBackTRName(productName));
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                DimLmax = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce
            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();
            return DimLmax;
        }

        /// <summary>
        /// Reads the same DimensionLmax column but returns its raw text. The name is not passed
        /// through getBackTRName, so a TR name is looked up under its own spelling. A missing row
        /// or a NULL value gives an empty string.
        /// </summary>
        public string getPlateDimLmaxqh(string productName)
        {
            string plateCode = "";
            string sql = "select DimensionLmax from XGCharacteristicsInfo where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", productName);
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                plateCode = dr[0].ToString();

            }
            //release the resporce

            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();
            return plateCode;
        }

        /// <summary>
        /// Lists the distinct pass pairs of a product under the same deConcept rules as the other
        /// plate queries. Each pair becomes "p1" when pass 2 is 0, or "p1/p2" otherwise. For
        /// example, (40,0) gives "40" and (20,21) gives "20/21". There is no order by, so list
        /// order follows SQLite's output, and the list is empty when nothing matches.
        /// </summary>
        public List<string> getPlateNumberList(string productName, string deConcept)
        {
            List<string> plateNumberList = new List<string>();
            string plateNumberStr = "";
            string sql = "select distinct a1.PNPass1, a1.PNPass2 from STXGFilter a1 where ProductName = @productName";
            if (deConcept != "Auto")
            {
                if (deConcept == "B")
                {
                    sql = sql + " and (DEConcept = 'A' or DEConcept = 'B')";
                }
                else if (deConcept == "C")
                {
                    sql = sql + " and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')";
                }
                else
                {
                    sql = sql + " and DEConcept = @deConcept";
                }
            }
            else
            {
                sql = sql + " and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')";
            }

            IDbConnection cnn2 = null;

            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);

            cnn2.Open();

            IDbCommand dbcmd = cnn2.CreateCommand();

            dbcmd.CommandText = sql;

            dbcmd.CommandType = CommandType.Text;

            addParameter(dbcmd, "@productName", productName);

            addParameter(dbcmd, "@deConcept", deConcept);

            IDataReader dr = dbcmd.ExecuteReader();

            while (dr.Read())
            {
                // This compares the column's text, so pass 2 must print exactly as "0" to get the
                // single-number form.
                if (dr[1].ToString() == "0")
                {
                    plateNumberStr = dr[0].ToString();
                }
                else
                {
                    plateNumberStr = dr[0].ToString() + "/" + dr[1].ToString();

                }
                plateNumberList.Add(plateNumberStr);
            }

            //release the resporce

            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();

            return plateNumberList;
        }

        /// <summary>
        /// Returns InsulationG from the first STXGFilter row of the product. There is no pass
        /// filter, so when the product has several rows, whichever comes first is used. Returns 0
        /// when there is none.
        /// </summary>
        public double getInsulationG(string productName)
        {
            double InsulationG = 0;
            string sql = "select InsulationG from STXGFilter where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", productName);
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                InsulationG = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce
            dr.Close();
            dbcmd.Dispose();
            cnn2.Dispose();
            return InsulationG;
        }

        /// <summary>
        /// Same as getInsulationG for InsulationH: the first row of the product, with no pass
        /// filter and 0 when absent.
        /// </summary>
        public double getInsulationH(string productName)
        {
            double InsulationH = 0;
            string sql = "select InsulationH from STXGFilter where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", productName);
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                InsulationH = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce
            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();
            return InsulationH;
        }

        /// <summary>
        /// Same as getInsulationG for InsulationI: the first row of the product, with no pass
        /// filter and 0 when absent.
        /// </summary>
        public double getInsulationI(string productName)
        {
            double InsulationI = 0;
            string sql = "select InsulationI from STXGFilter where ProductName = @productName";
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", productName);
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                InsulationI = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce
            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();
            return InsulationI;
        }

        /// <summary>
        /// Unlike the other insulation lookups, this one narrows to the exact pass pair, returning
        /// InsulationJ, or 0 when that pair is missing.
        /// </summary>
        public double getInsulationJ(string productName, int pnPass1, int pnPass2)
        {
            double InsulationJ = 0;
            string sql = "select InsulationJ from STXGFilter where ProductName = @productName and PNPass1 =" + pnPass1 + " and PNPass2 =" + pnPass2;
            IDbConnection cnn2 = null;
            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            cnn2.Open();
            IDbCommand dbcmd = cnn2.CreateCommand();
            dbcmd.CommandText = sql;
            dbcmd.CommandType = CommandType.Text;
            addParameter(dbcmd, "@productName", productName);
            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                InsulationJ = Convert.ToDouble(dr[0].ToString());
            }
            //release the resporce

            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();
            return InsulationJ;
        }

        /// <summary>
        /// Finds the largest pair that stays below the given one. For names containing "-1", it
        /// takes max of pass 1 and max of pass 2 separately over rows with pass 1 strictly smaller.
        /// These two maxima can come from different rows. For other names, SQLite fills the bare
        /// columns from the row with the largest pass sum among rows with pass 2 strictly smaller.
        /// Returns {0,0} when nothing qualifies.
        /// </summary>
        public int[] getPlateTypeNpEx(string productName, int pnPass1, int pnPass2, string deConcept)
        {
            int[] np = new int[2];
            string sql = "";
            if (productName.Contains("-1"))
            {
                sql = "select max(a1.PNPass1), max(a1.PNPass2) from STXGFilter a1 where ProductName = @productName and a1.[PNPass1] <" + pnPass1 + " and a1.[PNPass2] <=" + pnPass2;
            }
            else
            {
                // Worked case: pnPass1 20 and pnPass2 21 admit rows such as (20,20) and (19,20).
                // The largest sum, 40, picks (20,20). The third, summed column is read but never
                // used.
                sql = "select a1.PNPass1,a1.PNPass2, max(a1.PNPass1 + a1.PNPass2) from STXGFilter a1 where ProductName = @productName and a1.[PNPass1] <=" + pnPass1 + " and a1.[PNPass2] <" + pnPass2;
            }
            if (deConcept != "Auto")
            {
                if (deConcept == "B")
                {
                    sql = sql + " and (DEConcept = 'A' or DEConcept = '" + deConcept + "')";
                }
                else if (deConcept == "C")
                {
                    sql = sql + " and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = '" + deConcept + "')";
                }
                else
                {
                    sql = sql + " and DEConcept = @deConcept";
                }
            }
            else
            {
                sql = sql + " and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')";
            }
            IDbConnection cnn2 = null;

            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);

            cnn2.Open();

            IDbCommand dbcmd = cnn2.CreateCommand();

            dbcmd.CommandText = sql;

            dbcmd.CommandType = CommandType.Text;

            addParameter(dbcmd, "@productName", productName);

            addParameter(dbcmd, "@deConcept", deConcept);

            IDataReader dr = dbcmd.ExecuteReader();

            // An aggregate query with no matching rows still returns one row of NULLs. Read is
            // then true but the first column's text is empty, so this check keeps np at {0,0}.
            if (dr.Read())
            {
                if (dr[0].ToString() != "")
                {
                    np[0] = Convert.ToInt32(dr[0].ToString());
                    np[1] = Convert.ToInt32(dr[1].ToString());
                }
            }

            //release the resporce
            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();

            return np;
        }

        /// <summary>
        /// Returns ProductType from XGAccessoriesList for the exact pass pair. It returns an empty
        /// string when there is no match or when the value is NULL.
        /// </summary>
        public string getProductType(string productName, int pnPass1, int pnPass2)
        {
            string returnStr = "";
            string sql = "select ProductType from XGAccessoriesList where ProductName = @productName and PNPass1 =" + pnPass1 + " and PNPass2 =" + pnPass2;
            IDbConnection cnn2 = null;

            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);

            cnn2.Open();

            IDbCommand dbcmd = cnn2.CreateCommand();

            dbcmd.CommandText = sql;

            dbcmd.CommandType = CommandType.Text;

            addParameter(dbcmd, "@productName", productName);

            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                returnStr = dr[0].ToString();

            }
            //release the resporce

            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();

            return returnStr;
        }

        public string getPlateConSize(string plateCode)
        {

            string returnStr = "";
            string plateFilter = heatType(plateCode);
            string sql = "select ConSize from ST" + plateFilter + "Filter where PlateType = @plateCode";
            IDbConnection cnn2 = null;

            cnn2 = new SQLiteConnection(Helper.GetConnection().ConnectionString);

            cnn2.Open();

            IDbCommand dbcmd = cnn2.CreateCommand();

            dbcmd.CommandText = sql;

            dbcmd.CommandType = CommandType.Text;

            addParameter(dbcmd, "@plateCode", plateCode);

            IDataReader dr = dbcmd.ExecuteReader();

            if (dr.Read())
            {
                returnStr = dr[0].ToString();

            }

            //release the resporce
            dr.Close();

            dbcmd.Dispose();

            cnn2.Dispose();
            return returnStr;
        }

        /// <summary>
        /// Sorts a plate code into a family: an "XB" prefix or any "M-062X" inside gives XB.
        /// Otherwise an "XGC" or "XGS" prefix gives that family, and anything else gives XG. For
        /// example, "XGS-05" gives "XGS".
        /// </summary>
        private string heatType(string plateType)
        {
            string returnstr = "";
            // Substring(0, 2) throws ArgumentOutOfRangeException for codes shorter than two
            // characters. The later Substring(0, 3) calls throw for codes shorter than three that
            // do not already match XB.
            if ((plateType.Substring(0, 2) == "XB") || (plateType.Contains("M-062X")))
            {
                returnstr = "XB";
            }
            else if (plateType.Substring(0, 3) == "XGC")
            {
                returnstr = "XGC";
            }
            else if (plateType.Substring(0, 3) == "XGS")
            {
                returnstr = "XGS";
            }
            else
            {
                // XG is the fallback. The XGC and XGS tests must come first so those codes are not
                // sent to STXGFilter.
                returnstr = "XG";
            }
            return returnstr;
        }


    }
}
