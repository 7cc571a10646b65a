/*
 * Reads dimension, code, plate-count and insulation columns from SQLite tables for three product
 * families, XB, TR and XGC, each served by its own query class. Each querying method builds one
 * SELECT and binds the product name, connection size or plate code through its class's
 * AddParameter helper. It then opens a new connection from the connection string that
 * Helper.GetConnection() supplies, reads either the first row or every row, and closes the reader,
 * command and connection before returning. Scalar lookups return 0 or an empty string when no row
 * matches, and list lookups return an empty list. Some methods combine stored coefficients with
 * caller-supplied plate counts, and substring tests on the product name or plate code choose which
 * columns or tables are queried. The classes hold no fields, so calls share nothing but the
 * database and can be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;

namespace CalculationLibrary
{
    /// <summary>
    /// Queries STXBFilter, XBCharacteristicsInfo and XBAccessoriesList, plus one of the ST...Filter
    /// tables chosen by heatType. The class has no fields, so any instance behaves the same and one
    /// instance can serve every call.
    /// </summary>
    public class XBDimensionQuery
    {
        /// <summary>
        /// Adds a named parameter to the command. A null value is sent as an empty string, not as
        /// NULL, so it compares against '' in the WHERE clause.
        /// </summary>
        private static void AddParameter(IDbCommand dbCommand, string name, object value)
        {
            // CreateParameter asks the command for a parameter of its own provider type, so the
            // binding works for the SQLite command created by each caller.
            IDbDataParameter parameter = dbCommand.CreateParameter();
            parameter.ParameterName = name;
            // Values other than null pass through as given, so an int or a string keeps its
            // runtime type when bound.
            parameter.Value = value ?? "";
            // The name must match the placeholder in the SQL text, including the @ prefix, or the
            // placeholder stays unbound when the command runs.
            dbCommand.Parameters.Add(parameter);
        }

        /// <summary>
        /// Looks up the plate type code for an XB product and its pass plate counts and connection
        /// size. Returns an empty string when no row matches, and the first row's value when
        /// several match.
        /// </summary>
        public string getPlateTypeCode(string productName, int pnPass1, int pnPass2, string conSize)
        {
            // No assignment happens outside the Read branch, so "" is the no-match result.
            string plateCode = "";
            // productName must not be null. The Contains test below would throw
            // NullReferenceException before any query, so AddParameter's null-to-"" rule never
            // reaches productName here. A null conSize is bound as "" and matches only rows whose
            // ConSize is an empty string.
            string commandText = "";
            // Names containing "LH" store their counts in the LPN/HPN columns; all other names use
            // PNPass1/PNPass2. The check is a substring match, so any name holding "LH" anywhere
            // takes this branch.
            if (productName.Contains("LH"))
            {
                // The counts are ints and are written straight into the SQL text; only the strings
                // go through parameters.
                commandText = "select DorreviaCode from STXBFilter where ProductName =@productName and LPN =" + pnPass1 + " and HPN =" + pnPass2 + " and ConSize =@conSize";
            }
            else
            {
                // Example: pnPass1 = 20 and pnPass2 = 30 build "... PNPass1 =20 and PNPass2 =30
                // ...". A negative count becomes text such as "=-5", which SQLite reads as a
                // negative number.
                commandText = "select DorreviaCode from STXBFilter where ProductName =@productName and PNPass1 =" + pnPass1 + " and PNPass2 =" + pnPass2 + " and ConSize =@conSize";
            }
            // Each query opens its own connection and disposes it before returning, so no
            // connection is held between calls.
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            // The connection must be open before ExecuteReader runs. Creating the command
            // beforehand needs no open connection, but this order keeps every setup step after
            // Open.
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            // The placeholders @productName and @conSize appear once each in both SQL variants
            // above, so the same two bindings serve either branch.
            AddParameter(dbCommand, "@productName", productName);
            AddParameter(dbCommand, "@conSize", conSize);
            // The reader keeps the connection busy until it is closed, which is why Close comes
            // before the command and connection are disposed.
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // reader[0] is the only selected column. A NULL value reads as DBNull, whose
                // ToString gives "", so a stored NULL looks the same to the caller as no match.
                plateCode = reader[0].ToString();
            }
            // Cleanup runs in reverse order of creation: reader, then command, then connection.
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();

            return plateCode;
        }

        /// <summary>
        /// For XB61 and XB66 names, dimension A grows with the plate count. Example: E0 = 10, E1 =
        /// 2.5 and passes 20 + 30 give 10 + 2.5 * 50 = 135. Every other name reads a fixed
        /// DimensionA.
        /// </summary>
        public double getPlateDimA(string productName, int pnPass1, int pnPass2)
        {
            // Both branches assign plateDimA only after a successful Read, so a product with no
            // row returns 0 on either path.
            double plateDimA = 0;
            double plateDimE0 = 0;
            double plateDimE1 = 0;
            String commandText = "";
            // This is a substring test, so any name containing "XB61" or "XB66" gets the computed
            // length.
            if (productName.Contains("XB61") || productName.Contains("XB66"))
            {
                // This branch ignores DimensionA and reads the same two coefficients as
                // getPlateDimE. For XB61 and XB66 names, this method therefore returns what
                // getPlateDimE returns for the same inputs.
                commandText = "select DimensionE0, DimensionE1 from XBCharacteristicsInfo where ProductName =@productName";

                // The numbered names (dbConnection3, dbCommand3, reader3) are scoped to this
                // branch and do not overlap with the else branch's set.
                IDbConnection dbConnection3 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
                dbConnection3.Open();
                IDbCommand dbCommand3 = dbConnection3.CreateCommand();
                dbCommand3.CommandText = commandText;
                dbCommand3.CommandType = CommandType.Text;
                AddParameter(dbCommand3, "@productName", productName);
                IDataReader reader3 = dbCommand3.ExecuteReader();
                if (reader3.Read())
                {
                    plateDimE0 = Convert.ToDouble(reader3[0].ToString());
                    plateDimE1 = Convert.ToDouble(reader3[1].ToString());
                }
                reader3.Close();
                dbCommand3.Dispose();
                dbConnection3.Dispose();

                // When no row is found, E0 and E1 stay 0 and the result is 0 whatever the plate
                // counts.
                plateDimA = plateDimE0 + plateDimE1 * (pnPass1 + pnPass2);

            }
            else
            {
                // Names outside the XB61/XB66 test read one stored length, so pnPass1 and pnPass2
                // have no effect on the result here.
                commandText = "select DimensionA from XBCharacteristicsInfo where ProductName =@productName";
                IDbConnection dbConnection4 = new SQLiteConnection(Helper.GetConnection().ConnectionString);
                dbConnection4.Open();
                IDbCommand dbCommand4 = dbConnection4.CreateCommand();
                dbCommand4.CommandText = commandText;
                dbCommand4.CommandType = CommandType.Text;
                AddParameter(dbCommand4, "@productName", productName);
                IDataReader reader4 = dbCommand4.ExecuteReader();
                if (reader4.Read())
                {
                    // Same parse as above. A NULL DimensionA throws FormatException rather than
                    // returning the 0 set at the top.
                    plateDimA = Convert.ToDouble(reader4[0].ToString());
                }
                reader4.Close();
                dbCommand4.Dispose();
                dbConnection4.Dispose();
            }
            return plateDimA;
        }

        /// <summary>
        /// Reads DimensionB for the product, with no dependence on plate counts. It returns 0 when
        /// no row matches and the first row read when several do.
        /// </summary>
        public double getPlateDimB(string productName)
        {
            double plateDimB = 0;
            String commandText = "";
            commandText = "select DimensionB from XBCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateDimB = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimB;
        }

        /// <summary>
        /// Unlike the other dimensions, C is returned as text just as stored, with no numeric
        /// conversion.
        /// </summary>
        public string getPlateDimC(string productName)
        {
            // The result stays "" both when no row matches and when the stored value is NULL,
            // because DBNull.ToString gives "".
            string plateDimC = "";
            string commandText = "";

            commandText = "select DimensionC from XBCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // Because nothing is parsed, a non-numeric or NULL DimensionC never throws here,
                // unlike the B and D lookups.
                plateDimC = reader[0].ToString();
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimC;
        }

        /// <summary>
        /// D follows the same rules as B: a stored number parsed as a double, 0 without a row, and
        /// FormatException for a NULL or non-numeric value.
        /// </summary>
        public double getPlateDimD(string productName)
        {
            double plateDimD = 0;
            string commandText = "";
            commandText = "select DimensionD from XBCharacteristicsInfo where ProductName =@productName";

            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateDimD = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimD;
        }

        /// <summary>
        /// Dimension E is E0 + E1 * (pnPass1 + pnPass2). Example: E0 = 8, E1 = 1.2 and 10 + 15
        /// plates give 8 + 30 = 38. Returns 0 when the product has no row.
        /// </summary>
        public double getPlateDimE(string productName, int pnPass1, int pnPass2)
        {
            double plateDimE0 = 0;
            double plateDimE1 = 0;
            double plateDimE = 0;
            String commandText = "";
            // Unlike getPlateDimA, there is no name test here, so every product uses the linear
            // formula, including names whose A dimension is a fixed value.
            commandText = "select DimensionE0, DimensionE1 from XBCharacteristicsInfo where ProductName =@productName";

            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            // Both coefficients are parsed together. If either is NULL or non-numeric,
            // FormatException is thrown before the sum is formed.
            if (reader.Read())
            {
                plateDimE0 = Convert.ToDouble(reader[0].ToString());
                plateDimE1 = Convert.ToDouble(reader[1].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();

            // With zero plates on both passes the result is E0 alone. Example: E0 = 8 and 0 + 0
            // plates give 8.
            plateDimE = plateDimE0 + plateDimE1 * (pnPass1 + pnPass2);
            return plateDimE;
        }

        /// <summary>
        /// Names containing "XB12" take F from the connection length for the chosen connection
        /// size. All others take it from the plate-count range table.
        /// </summary>
        public double getPlateDimF(string productName, int pnPass1, int pnPass2, string connSize)
        {
            // A null productName throws NullReferenceException here. The XB12 branch ignores both
            // pass counts, and the other branch ignores connSize.
            if (productName.Contains("XB12"))
            {
                // Delegates to the public ConLength lookup. Its 0-on-no-row result passes straight
                // through to the caller.
                return getPlateDimFConnSize(productName, connSize);
            }
            else
            {
                // Delegates to the plate-count range lookup, which sums pnPass1 and pnPass2
                // itself.
                return getPlateDimFGenenal(productName, pnPass1, pnPass2);
            }
        }

        /// <summary>
        /// Reads ConLength for the product and connection size from the filter table. Returns 0
        /// when no row matches.
        /// </summary>
        public double getPlateDimFConnSize(string productName, string connSize)
        {
            double plateDimF = 0;
            string commandText = "";

            // The row is keyed by product name and connection size only. If several rows share
            // those values with different pass counts, whichever the database returns first
            // supplies the length. A null connSize is bound as "".
            commandText = "select ConLength from STXBFilter where ProductName =@productName and ConSize =@connSize";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            AddParameter(dbCommand, "@connSize", connSize);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // A NULL ConLength reads as "" and throws FormatException rather than returning 0.
                plateDimF = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimF;
        }

        /// <summary>
        /// Picks the row whose inclusive range PNMinRef..PNMaxRef holds the total plate count.
        /// Example: a total of 50 matches a row with range 40..60, and also the boundaries 40 and
        /// 60. Returns 0 when no range covers the total.
        /// </summary>
        public double getPlateDimFGenenal(string productName, int pnPass1, int pnPass2)
        {
            double plateDimF = 0;
            string commandText = "";
            // Example: passes 25 and 30 give a total of 55, so the text reads "PNMinRef <=55 and
            // PNMaxRef >=55". If stored ranges overlap, the first row the database returns is
            // used.
            commandText = "select DimensionF from XBCharacteristicsInfo where ProductName =@productName and PNMinRef <=" + (pnPass1 + pnPass2) + " and PNMaxRef >=" + (pnPass1 + pnPass2);

            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // Only the first covering row is read. A NULL DimensionF there throws
                // FormatException.
                plateDimF = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimF;
        }

        /// <summary>
        /// The insulation lookups below share one row key: product name plus both pass counts. "LH"
        /// names match on LPN/HPN, others on PNPass1/PNPass2. Each returns "" or 0 when nothing
        /// matches.
        /// </summary>
        public string getInsulationCode(string productName, int pnPass1, int pnPass2)
        {
            // Unlike getPlateTypeCode, these insulation lookups do not filter on ConSize. When
            // rows for the same counts differ only in connection size, the first row the database
            // returns supplies the value.
            string insulationCode = "";
            string commandText = "";
            // A null productName throws NullReferenceException at this Contains test. Each
            // insulation method repeats the test, so a change to the column mapping in one method
            // leaves the others on the old mapping.
            if (productName.Contains("LH"))
            {
                commandText = "select InsulationCode from STXBFilter where ProductName =@productName and LPN =" + pnPass1 + " and HPN =" + pnPass2 + "";
            }
            else
            {
                commandText = "select InsulationCode from STXBFilter where ProductName =@productName and PNPass1 =" + pnPass1 + " and PNPass2 =" + pnPass2 + "";
            }

            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // A NULL InsulationCode reads as "", the same as no match.
                insulationCode = reader[0].ToString();
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return insulationCode;
        }
        /// <summary>
        /// Uses the same key and LH branch rule as getInsulationCode, but parses the value as a
        /// double. It returns 0 without a row and throws FormatException for a NULL or non-numeric
        /// value.
        /// </summary>
        public double getInsulationG(string productName, int pnPass1, int pnPass2)
        {
            double InsulationG = 0;
            string commandText = "";
            if (productName.Contains("LH"))
            {
                commandText = "select InsulationG from STXBFilter where ProductName =@productName and LPN =" + pnPass1 + " and HPN =" + pnPass2 + "";
            }
            else
            {
                commandText = "select InsulationG from STXBFilter where ProductName =@productName and PNPass1 =" + pnPass1 + " and PNPass2 =" + pnPass2 + "";
            }

            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // The parse follows the current culture's number format, as with the dimension
                // lookups.
                InsulationG = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return InsulationG;
        }
        /// <summary>
        /// Same key, branch rule and parse as getInsulationG, read from the InsulationH column.
        /// </summary>
        public double getInsulationH(string productName, int pnPass1, int pnPass2)
        {
            double InsulationH = 0;
            string commandText = "";
            if (productName.Contains("LH"))
            {
                commandText = "select InsulationH from STXBFilter where ProductName =@productName and LPN =" + pnPass1 + " and HPN =" + pnPass2 + "";
            }
            else
            {
                commandText = "select InsulationH from STXBFilter where ProductName =@productName and PNPass1 =" + pnPass1 + " and PNPass2 =" + pnPass2 + "";
            }

            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                InsulationH = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return InsulationH;
        }

        /// <summary>
        /// In this class InsulationI is returned as stored text, while G, H and J are parsed to
        /// double. The TR class returns its InsulationI as a double.
        /// </summary>
        public string getInsulationI(string productName, int pnPass1, int pnPass2)
        {
            string insulationI = "";
            string commandText = "";
            if (productName.Contains("LH"))
            {
                commandText = "select InsulationI from STXBFilter where ProductName =@productName and LPN =" + pnPass1 + " and HPN =" + pnPass2 + "";
            }
            else
            {
                commandText = "select InsulationI from STXBFilter where ProductName =@productName and PNPass1 =" + pnPass1 + " and PNPass2 =" + pnPass2 + "";
            }

            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // No parse happens, so a NULL InsulationI reads as "" and never throws.
                insulationI = reader[0].ToString();
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return insulationI;
        }

        /// <summary>
        /// Same key and branch rule as the other insulation lookups, with the InsulationJ column
        /// parsed as a double.
        /// </summary>
        public double getInsulationJ(string productName, int pnPass1, int pnPass2)
        {
            double InsulationJ = 0;
            string commandText = "";
            if (productName.Contains("LH"))
            {
                commandText = "select InsulationJ from STXBFilter where ProductName =@productName and LPN =" + pnPass1 + " and HPN =" + pnPass2 + "";
            }
            else
            {
                commandText = "select InsulationJ from STXBFilter where ProductName =@productName and PNPass1 =" + pnPass1 + " and PNPass2 =" + pnPass2 + "";
            }

            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // A NULL or non-numeric InsulationJ throws FormatException. Only a missing row
                // gives 0.
                InsulationJ = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return InsulationJ;
        }

        /// <summary>
        /// Returns the sorted distinct plate counts for one channel of a block-mixed product. Only
        /// the exact, case-sensitive value "H" selects HPN. Any other value, null included, selects
        /// LPN.
        /// </summary>
        public List<int> BlockmixedPNList(string productName, string channelValue)
        {
            // The list is created before the query, so a product with no rows returns an empty
            // list, not null.
            List<int> PNList = new List<int>();
            string columnName = "";
            if (channelValue == "H")
            {
                columnName = "HPN";
            }
            else
            {
                columnName = "LPN";
            }
            // The column name is concatenated into the SQL, but it can only be one of the two
            // literals set above.
            string commandText = "select distinct " + columnName + " from STXBFilter where ProductName =@productName order by " + columnName + "";

            // Everything before this line only builds text, so an unknown channel value never
            // fails and simply lists LPN.
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            // Each distinct value produces one row. A stored NULL count would be its own distinct
            // row, read as "", and make Convert.ToInt16 throw FormatException.
            while (reader.Read())
            {
                // Convert.ToInt16 limits a count to -32768..32767; a larger stored value throws
                // OverflowException before the widening to int.
                PNList.Add((int) Convert.ToInt16(reader[0].ToString()));
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            // Values come back in ascending order, as the ORDER BY gives them. Example: stored HPN
            // values 14, 12, 14 and 10 yield [10, 12, 14].
            return PNList;
        }

        /// <summary>
        /// Lists every LPN/HPN pair as text such as "12L14H", ordered by the total count LPN + HPN.
        /// Pairs with the same total come back in the order the database yields them.
        /// </summary>
        public List<string> BlockmixedPNallList(string productName)
        {
            List<string> PNList = new List<string>();
            // There is no DISTINCT, so a pair stored on several rows (for example, under different
            // connection sizes) appears once for each row.
            string commandText = "select a1.LPN, a1.HPN from STXBFilter a1 where ProductName =@productName order by (a1.[LPN] + a1.[HPN])";

            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            while (reader.Read())
            {
                // Example: LPN 9 and HPN 11 give "9L11H", with total 20, which sorts before
                // "10L12H" with total 22. A NULL column reads as "", producing text such as
                // "L11H".
                PNList.Add(reader[0].ToString() + "L" + reader[1].ToString() + "H");
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return PNList;
        }

        /// <summary>
        /// Finds the accessory product type whose inclusive PNMin..PNMax range holds pnTotal.
        /// Example: pnTotal 24 matches a range of 20..30. Returns "" when none does.
        /// </summary>
        public string getProductType(string productName, int pnTotal)
        {
            // The caller supplies the total directly, unlike getPlateDimFGenenal, which adds two
            // pass counts itself.
            string productType = "";
            // Both ends of the range are inclusive, so a range of 20..30 matches pnTotal 20 and 30
            // but not 31. If ranges overlap, the first row read wins.
            string commandText = "select ProductType from XBAccessoriesList where ProductName =@productName and PNMin <=" + pnTotal + " and PNMax >=" + pnTotal;
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                productType = reader[0].ToString();
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return productType;
        }

        /// <summary>
        /// The filter table is chosen from the plate code prefix. For example, "XGC..." reads
        /// STXGCFilter and an unrecognised prefix reads STXGFilter.
        /// </summary>
        public string getPlateConSize(string plateCode)
        {
            string plateConSize = "";
            // heatType runs before any connection is opened, so a plate code too short for its
            // Substring calls throws before the database is touched.
            string heatType1 = this.heatType(plateCode);
            // The table name is concatenated into the SQL, but heatType can only return XB, XGC,
            // XGS or XG.
            string commandText = "select ConSize from ST" + heatType1 + "Filter where PlateType =@plateCode";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            // The filter is on PlateType alone, with no product name. When several rows share a
            // plate code, the first row read supplies the connection size.
            AddParameter(dbCommand, "@plateCode", plateCode);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateConSize = reader[0].ToString();
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateConSize;
        }

        /// <summary>
        /// Maps a plate code to its family. The order matters: the XB test runs first, so a code
        /// containing "M-062X" anywhere counts as XB even when it also starts with "XG".
        /// </summary>
        private string heatType(string plateType)
        {
            // Example: "XGS-20" fails the XB test, fails "XGC" and matches "XGS". "XGL-4" reaches
            // the final else and maps to XG. "AB-M-062X" maps to XB through the Contains test.
            string heatType = "";
            // Substring(0, 2) throws ArgumentOutOfRangeException for codes shorter than 2
            // characters. The later Substring(0, 3) calls throw for a 2-character code that is not
            // "XB".
            if (plateType.Substring(0, 2) == "XB" || plateType.Contains("M-062X"))
            {
                heatType = "XB";
            }
            else if (plateType.Substring(0, 3) == "XGC")
            {
                heatType = "XGC";
            }
            else if (plateType.Substring(0, 3) == "XGS")
            {
                heatType = "XGS";
            }
            else
            {
                // Any code not matched above falls back to the XG family.
                heatType = "XG";
            }
            // The result is one of exactly four literals, which getPlateConSize relies on when
            // building the table name.
            return heatType;
        }
    }
}

namespace CalculationLibrary
{
    /// <summary>
    /// Dimension and insulation lookups for TR products, keyed by product name and a single plate
    /// count (PNPass1).
    /// </summary>
    public class TRDimensionQuery
    {
        /// <summary>
        /// Behaves like the XB copy: null becomes "" and other values pass through. Each class
        /// keeps its own private copy, so a change to one copy does not reach the others.
        /// </summary>
        private static void AddParameter(IDbCommand dbCommand, string name, object value)
        {
            IDbDataParameter parameter = dbCommand.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? "";
            dbCommand.Parameters.Add(parameter);
        }

        /// <summary>
        /// Returns PNPass1 from the first row at or above plateNumber. No ORDER BY is given, so
        /// "first" is whatever order the database returns. Returns 0 when no count is that high.
        /// </summary>
        public int getPlateTypeNp(string productName, int plateNumber)
        {
            int plateNP = 0;
            // Example: stored counts 20, 30 and 40 with plateNumber 25 leave 30 and 40, and either
            // can be returned depending on row order. A plateNumber above 40 gives 0. Rows with
            // NULL PNPass1 fail the >= test, so the value read is never NULL.
            string commandText = "select PNPass1 from STTRFilter where ProductName =@productName  and PNPass1 >=" + plateNumber;
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // Convert.ToInt32 parses the text and throws FormatException if it is not a whole
                // number.
                plateNP = Convert.ToInt32(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();

            return plateNP;
        }
        /// <summary>
        /// For names containing "TRM032", DimensionA is used as stored. For all others it is a
        /// per-plate value times pnTotal. Example: 2.4 * 30 plates = 72. Returns 0 when the product
        /// has no row.
        /// </summary>
        public double getPlateDimA(string productName, int pnTotal)
        {
            double plateDimA = 0;
            string commandText = "";
            // The query is the same for every name. The TRM032 distinction is applied only after
            // the row is read.
            commandText = "select DimensionA from TRCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // The name test sits inside the Read branch, so with no row neither formula runs
                // and 0 is returned. For TRM032 names, pnTotal has no effect.
                if (productName.Contains("TRM032"))
                {
                    plateDimA = Convert.ToDouble(reader[0].ToString());
                }
                else
                {
                    // Example: a stored 2.4 with pnTotal 0 gives 0, so a zero count yields 0 just
                    // as a missing row does.
                    plateDimA = Convert.ToDouble(reader[0].ToString()) * pnTotal;
                }
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimA;
        }

        public double getPlateDimB(string productName)
        {
            // Reads a single stored value per product. It returns 0 without a row and throws
            // FormatException for a NULL or non-numeric value.
            double plateDimB = 0;
            string commandText = "";
            commandText = "select DimensionB from TRCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateDimB = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimB;
        }

        public double getPlateDimC(string productName)
        {
            // Here DimensionC is parsed to a double, whereas the XB class returns its DimensionC
            // as text.
            double plateDimC = 0;
            string commandText = "";

            commandText = "select DimensionC from TRCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateDimC = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimC;
        }

        public double getPlateDimD(string productName)
        {
            // Same pattern as B and C: the first row's value parsed as a double, or 0 when the
            // product has no row.
            double plateDimD = 0;
            string commandText = "";
            commandText = "select DimensionD from TRCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateDimD = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimD;
        }

        /// <summary>
        /// E = E0 + E1 * pnTotal. Example: 5 + 1.5 * 20 = 35. Both columns are parsed inside the
        /// Read branch, so a missing row yields 0.
        /// </summary>
        public double getPlateDimE(string productName, int pnTotal)
        {
            // The TR formula takes one total count, whereas the XB version adds two pass counts
            // itself.
            double plateDimE = 0;
            string commandText = "";
            commandText = "select DimensionE0, DimensionE1 from TRCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // Both columns are parsed in one expression. A NULL or non-numeric value in either
                // throws FormatException, and nothing is returned.
                plateDimE = Convert.ToDouble(reader[0].ToString()) + Convert.ToDouble(reader[1].ToString()) * pnTotal;
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimE;
        }

        public double getPlateDimF(string productName)
        {
            // F is a single stored value here, with no range table and no connection-size branch
            // as in the XB lookup.
            double plateDimF = 0;
            string commandText = "";
            commandText = "select DimensionF from TRCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateDimF = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimF;
        }

        /// <summary>
        /// Lmax is returned as the stored text without conversion.
        /// </summary>
        public string getPlateDimLmax(string productName)
        {
            // A NULL DimensionLmax reads as "", the same as a missing row, and nothing is parsed,
            // so no format error can occur.
            string plateDimLmax = "";
            string commandText = "";
            commandText = "select DimensionLmax from TRCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateDimLmax = reader[0].ToString();
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimLmax;
        }

        /// <summary>
        /// Returns every stored plate count as text, in the order the database yields them, with no
        /// sorting or de-duplication.
        /// </summary>
        public List<string> getPlateNumberList(string productName)
        {
            // The list is created up front, so a product with no rows yields an empty list rather
            // than null.
            List<string> lStringPlateNumber = new List<string>();
            string commandText = "select PNPass1 from STTRFilter where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            while (reader.Read())
            {
                // Each value is kept as text, so nothing here can throw a format or overflow
                // error, unlike BlockmixedPNList. A NULL count adds an "" entry.
                lStringPlateNumber.Add(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return lStringPlateNumber;
        }

        public double getInsulationG(string productName)
        {
            double InsulationG = 0;
            string commandText = "";
            // G is keyed by product name alone, so when a product has several rows for different
            // counts, the first row read supplies the value.
            commandText = "select InsulationG from STTRFilter where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                InsulationG = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return InsulationG;
        }

        public double getInsulationH(string productName)
        {
            double InsulationH = 0;
            string commandText = "";
            // Like G, this reads from the first row for the product regardless of plate count.
            commandText = "select InsulationH from STTRFilter where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                InsulationH = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return InsulationH;
        }

        public double getInsulationI(string productName)
        {
            double InsulationI = 0;
            string commandText = "";
            // Like G and H, the value is not tied to a plate count, and it is parsed to a double,
            // unlike the XB InsulationI text.
            commandText = "select InsulationI from STTRFilter where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                InsulationI = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return InsulationI;
        }

        /// <summary>
        /// Exact match on PNPass1. A count that is not stored gives 0, not the nearest value.
        /// </summary>
        public double getInsulationJ(string productName, int plateNumber)
        {
            double InsulationJ = 0;
            string commandText = "";
            // Unlike G, H and I, J is chosen by plate count. Example: plateNumber 30 reads the row
            // whose PNPass1 is exactly 30.
            commandText = "select InsulationJ from STTRFilter where ProductName =@productName and PNPass1 =" + plateNumber;
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                InsulationJ = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return InsulationJ;
        }

        /// <summary>
        /// Returns the largest stored count strictly below plateNumber. MAX over no rows still
        /// returns one row holding NULL, which reads as an empty string; the check below keeps that
        /// from reaching Convert.ToInt32 and leaves the result at 0.
        /// </summary>
        public int getPlateTypeNpEx(string productName, int plateNumber)
        {
            int plateNP = 0;
            // Works as the counterpart of getPlateTypeNp. Example: stored counts 20, 30 and 40
            // with plateNumber 35 give 30. With plateNumber 30, Np can return 30 itself, while
            // this method returns 20. With plateNumber 20, nothing qualifies and 0 is returned.
            string commandText = "select max(PNPass1) from STTRFilter where ProductName =@productName and PNPass1 <" + plateNumber;
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            // The && short-circuits, so reader[0] is read only after Read succeeds. Because MAX
            // produces one row even over no matches, the empty-string test is what separates no
            // match from a real count.
            if (reader.Read() && reader[0].ToString() != "")
            {
                plateNP = Convert.ToInt32(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();

            return plateNP;
        }
    }

    /// <summary>
    /// Lookups for XGC products, keyed by product name and a single plate count.
    /// </summary>
    public class XGCDimensionQuery
    {
        /// <summary>
        /// Same null-to-"" binding as the other two classes' private copies.
        /// </summary>
        private static void AddParameter(IDbCommand dbCommand, string name, object value)
        {
            IDbDataParameter parameter = dbCommand.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? "";
            dbCommand.Parameters.Add(parameter);
        }

        /// <summary>
        /// Same rule as the TR version: the first row with PNPass1 &gt;= plateNumber, in database
        /// order, or 0 when none.
        /// </summary>
        public int getPlateTypeNp(string productName, int plateNumber)
        {
            int plateNP = 0;
            // Example: stored counts 10, 20 and 30 with plateNumber 15 leave 20 and 30, and which
            // one comes back depends on row order. A plateNumber above 30 gives 0.
            string commandText = "select PNPass1 from STXGCFilter where ProductName =@productName and PNPass1 >=" + plateNumber;
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateNP = Convert.ToInt32(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();

            return plateNP;
        }

        /// <summary>
        /// Exact match on PNPass1. Returns "" when the count is not stored.
        /// </summary>
        public string getPlateTypeCode(string productName, int plateNumber)
        {
            string plateCode = "";
            // There is no range or nearest match here. Example: plateNumber 15 with stored counts
            // 10 and 20 returns "". The key is product name and count only, with no connection
            // size.
            string commandText = "select DorreviaCode from STXGCFilter where ProductName =@productName and PNPass1 =" + plateNumber + "";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // A NULL DorreviaCode reads as "", the same as no match.
                plateCode = reader[0].ToString();
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();

            return plateCode;
        }

        /// <summary>
        /// DimensionA is a per-plate value scaled by the count. Example: 3.1 * 40 = 124. Returns 0
        /// without a row.
        /// </summary>
        public double getPlateDimA(string productName, int plateNumber)
        {
            double plateDimA = 0;
            // The query ignores the count. The count is applied only as a multiplier after the
            // read, and there is no name-based exception as in the TR version.
            string commandText = "select DimensionA from XGCCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                // A count of 0 gives 0, and a negative count gives a negative length. Neither case
                // is checked.
                plateDimA = Convert.ToDouble(reader[0].ToString()) * plateNumber;
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimA;
        }

        /// <summary>
        /// Picks the row whose inclusive PNMinRef..PNMaxRef range holds plateNumber. Returns 0 when
        /// no range covers it.
        /// </summary>
        public double getPlateDimC(string productName, int plateNumber)
        {
            double plateDimC = 0;
            // Example: ranges 1..20 and 21..40 with plateNumber 20 match only the first range, and
            // plateNumber 21 matches only the second, because both bounds are inclusive.
            string commandText = "select DimensionC from XGCCharacteristicsInfo where ProductName =@productName and PNMinRef <=" + plateNumber + " and PNMaxRef >=" + plateNumber;
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateDimC = Convert.ToDouble(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateDimC;
        }

        public List<string> getPlateNumberList(string productName)
        {
            List<string> lStringPlateNumber = new List<string>();
            // Same behaviour as the TR list but read from STXGCFilter: text values in database
            // order, duplicates kept, and an empty list when none are stored.
            string commandText = "select PNPass1 from STXGCFilter where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            while (reader.Read())
            {
                lStringPlateNumber.Add(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return lStringPlateNumber;
        }

        /// <summary>
        /// Largest stored count below plateNumber, or 0. The empty-string check handles the NULL
        /// that MAX returns when no row qualifies.
        /// </summary>
        public int getPlateTypeNpEx(string productName, int plateNumber)
        {
            int plateNP = 0;
            // Example: stored counts 10, 20 and 30 with plateNumber 25 give 20. A plateNumber of
            // 10 or less leaves no rows, MAX returns NULL and the result stays 0.
            string commandText = "select max(PNPass1) from STXGCFilter where ProductName =@productName and PNPass1 <" + plateNumber;
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            // The && short-circuits, and the "" test catches the NULL that MAX returns when
            // nothing qualifies, so Convert.ToInt32 never sees empty text.
            if (reader.Read() && reader[0].ToString() != "")
            {
                plateNP = Convert.ToInt32(reader[0].ToString());
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();

            return plateNP;
        }

        /// <summary>
        /// Product type is one value per XGC product, not chosen by plate count as in the XB
        /// lookup.
        /// </summary>
        public string getProductType(string productName)
        {
            string productType = "";
            // The first row for the product is used. This reads XGCCharacteristicsInfo, not an
            // accessories table.
            string commandText = "select ProductType from XGCCharacteristicsInfo where ProductName =@productName";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@productName", productName);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                productType = reader[0].ToString();
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return productType;
        }

        /// <summary>
        /// Same table choice as in the XB class: the prefix from heatType picks which ST...Filter
        /// table is searched.
        /// </summary>
        public string getPlateConSize(string plateCode)
        {
            string plateConSize = "";
            // The this. qualifier makes the call refer to the method rather than to the local
            // variable of the same name being declared in this statement.
            string heatType = this.heatType(plateCode);
            // Despite the class, the search can reach STXBFilter, STXGSFilter or STXGFilter,
            // depending on the plate code prefix.
            string commandText = "select ConSize from ST" + heatType + "Filter where PlateType =@plateCode";
            IDbConnection dbConnection = new SQLiteConnection(Helper.GetConnection().ConnectionString);
            dbConnection.Open();
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = commandText;
            dbCommand.CommandType = CommandType.Text;
            AddParameter(dbCommand, "@plateCode", plateCode);
            IDataReader reader = dbCommand.ExecuteReader();
            if (reader.Read())
            {
                plateConSize = reader[0].ToString();
            }
            reader.Close();
            dbCommand.Dispose();
            dbConnection.Dispose();
            return plateConSize;
        }
        /// <summary>
        /// Same mapping and the same short-code exceptions as the XB heatType. The XB test must
        /// stay first so that "M-062X" codes resolve to XB.
        /// </summary>
        private string heatType(string plateType)
        {
            // The local variable shares the method's name. Inside this method the name always
            // refers to the string, which is returned once a branch assigns it.
            string heatType = "";
            if (plateType.Substring(0, 2) == "XB" || plateType.Contains("M-062X"))
            {
                heatType = "XB";
            }
            else if (plateType.Substring(0, 3) == "XGC")
            {
                heatType = "XGC";
            }
            else if (plateType.Substring(0, 3) == "XGS")
            {
                heatType = "XGS";
            }
            else
            {
                heatType = "XG";
            }
            return heatType;
        }
    }
}
