/*
 * Reads plate heat exchanger data from database tables. The plate tables are MPHEList when BMPHE
 * is "MPHE" and BPHEList for any other value, and the stock tables are named by joining region and
 * appType. The public methods share one pattern: get a connection from Helper.GetConnection, open
 * it if it is Closed, run one or more text commands, and read the first column of the first row
 * (or of every row for the list methods). They then close the reader and dispose the command,
 * returning "", 0 or an empty list when no row matches. Area, weight and channel volume are
 * computed from stored coefficients and the plate count. The stock lookups build or split Model
 * strings of the form plateType-plateNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace CalculationLibrary
{
    public class RCListQuery
    {
        /// <summary>
        /// Converts text cells to double for getPlateInfoDouble, getA, getWeight and both channel
        /// volume methods; no other state is kept between calls.
        /// </summary>
        private Helper strHelp = new Helper();

        /// <summary>
        /// Creates the parameter through the command so it has the provider's own parameter type,
        /// then attaches it by name. Every caller re-adds it after creating a new command, because
        /// parameters belong to a single command.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, string value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            // A null value is sent as an empty string, so the parameter always carries a value.
            param.Value = value ?? "";
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Maps the application and exchanger descriptions to the name of a 0/1 flag column, then
        /// returns PlateType for rows where that flag is 1 and MaxOpress is at least maxOpress.
        /// Example: BMPHE "MPHE", appType "Chiller", heatExchangerType "Chiller Condenser" gives
        /// column C_Ccond. Rows are returned in reader order, and the list is empty when nothing
        /// matches.
        /// </summary>
        public List<string> getPlateList(string appType, string heatExchangerType, bool isTransfer, string BMPHE,bool isPhaseOut,int maxOpress)
        {
            List<string> plateList = new List<string>();
            // appHeatExchangerType ends up as a column identifier inside the SQL text, so it has
            // to name an existing column of the chosen table or the command fails.
            string appHeatExchangerType,tableName="";
            if (BMPHE == "MPHE")
            {
                tableName = "MPHEList";
                if (appType == "DCS")
                {
                    // DCS uses the DCS column whatever the exchanger type, and it also skips the
                    // IsTransfer and PhaseOut filters further down.
                    appHeatExchangerType = appType;
                }
                else if (heatExchangerType == "Thermosyphon")
                {
                    // The trimmed word Thermosyphon is used directly as the column name.
                    appHeatExchangerType = heatExchangerType.Trim();
                }
                else
                {
                    // The prefix is the first character of appType plus an underscore, so "Heat
                    // pump" gives "H_". An empty appType throws here. If none of the tests below
                    // match, the column name stays as the bare prefix.
                    appHeatExchangerType = appType.Substring(0, 1) + "_";
                    if (heatExchangerType.Contains("Single"))
                    {
                        // Checked first, so a name containing Single takes this branch even if it
                        // also mentions a condenser or evaporator.
                        appHeatExchangerType = appHeatExchangerType + "Single";
                    }
                    else if (heatExchangerType.Contains("Subcooler") || heatExchangerType.Contains("Desuper") || heatExchangerType.Contains("recovery"))
                    {
                        // Contains is case-sensitive, so "recovery" matches lowercase text such as
                        // "Heat recovery" or "Heatrecovery", and these names share the Single
                        // column.
                        appHeatExchangerType = appHeatExchangerType + "Single";
                    }
                    else if (heatExchangerType.Contains("Chiller Condenser"))
                    {
                        // Tested before the generic Condenser branch; without this order a
                        // "Chiller Condenser" would get the Cond suffix instead of Ccond.
                        appHeatExchangerType = appHeatExchangerType + "Ccond";
                    }
                    else if (heatExchangerType.Contains("Condenser") && !heatExchangerType.Contains("Cascade"))
                    {
                        // Cascade condensers are kept out here so that they reach the Cas branch
                        // below.
                        appHeatExchangerType = appHeatExchangerType + "Cond";
                    }
                    else if (heatExchangerType.Contains("Cascade"))
                    {
                        // Reached for any remaining Cascade name, such as a cascade evaporator,
                        // because the condenser test above excluded Cascade.
                        appHeatExchangerType = appHeatExchangerType + "Cas";
                    }
                    else if (heatExchangerType.Contains("Heat pump Evaporator"))
                    {
                        // Must come before the generic Evaporator branch, since "Heat pump
                        // Evaporator" also contains Evaporator.
                        appHeatExchangerType = appHeatExchangerType + "Hevap";
                    }
                    else if (heatExchangerType.Contains("Chiller Evaporator") || heatExchangerType.Contains("Chiller Economizer"))
                    {
                        // Chiller economizers share the Cevap column with chiller evaporators.
                        appHeatExchangerType = appHeatExchangerType + "Cevap";
                    }
                    else if (heatExchangerType.Contains("Evaporator") || heatExchangerType.Contains("Economizer"))
                    {
                        // Fallback for the remaining evaporator and economizer names, e.g. appType
                        // "Heat pump" with "Economizer" gives H_Evap.
                        appHeatExchangerType = appHeatExchangerType + "Evap";
                    }
                }
               
            }
            else
            {
                // The BPHE branch reduces the exchanger type to Single, Condenser or Evaporator.
                // Names that match none of the tests pass through trimmed as the column name.
                tableName = "BPHEList";
                if (appType == "DCS")
                {
                    appHeatExchangerType = appType;
                }
                else
                {
                    // Starts from the trimmed exchanger type; the tests below rewrite it in place.
                    appHeatExchangerType = heatExchangerType.Trim();
                    if (appHeatExchangerType.Contains("Single"))
                    {
                        // This is a separate if, not part of the chain below. A value already set
                        // to "Single" matches none of the later tests and stays as it is.
                        appHeatExchangerType = "Single";
                    }
                    // Exact comparisons here, unlike the Contains tests of the MPHE branch, so
                    // "Heat recovery" with a space is not mapped to Single.
                    if (appHeatExchangerType == "Subcooler" || appHeatExchangerType == "Desuperheater" || appHeatExchangerType == "Heatrecovery" )
                    {
                        appHeatExchangerType = "Single";
                    }
                    else if (appHeatExchangerType.Contains("Condenser") && isTransfer != false)
                    {
                        // With isTransfer set, condenser types use the Evaporator column instead
                        // of Condenser.
                        appHeatExchangerType = "Evaporator";
                    }
                    else if (appHeatExchangerType.Contains("Condenser"))
                    {
                        appHeatExchangerType = "Condenser";
                    }
                    else if (appHeatExchangerType.Contains("Economizer") || appHeatExchangerType.Contains("Evap"))
                    {
                        // Economizers and anything containing Evap share the Evaporator column.
                        appHeatExchangerType = "Evaporator";
                    }
                    // For Heat pump and Chiller applications the Evaporator column becomes
                    // EvaporatorN. This includes the transfer-condenser case above: "Condenser"
                    // with isTransfer under "Chiller" gives EvaporatorN.
                    if (appType == "Heat pump" || appType =="Chiller")
                    {
                        if (appHeatExchangerType == "Evaporator") { appHeatExchangerType = appHeatExchangerType + "N"; }
                    }
                }
            }
            // The flags are turned into 0/1 because they are written as numbers into the SQL text.
            int isTransferInt = 0;
            int PhaseOut = 0;
            if (isTransfer) { isTransferInt = 1; }
            if (isPhaseOut) { PhaseOut = 1; }
            string sqlstr = string.Format("select PlateType from {0} where {1} = 1", tableName, appHeatExchangerType);
            if (BMPHE == "MPHE" && appType!="DCS")
            {
                // Only the MPHE table is filtered by IsTransfer and PhaseOut, and only for non-DCS
                // applications. Example text: "select PlateType from MPHEList where C_Ccond = 1
                // and IsTransfer = 0 and PhaseOut = 0".
                sqlstr = string.Format("{0} and IsTransfer = {1} and PhaseOut = {2}", sqlstr, isTransferInt, PhaseOut);
            }
            // The pressure filter is added in every case; for example maxOpress 45 appends "and
            // MaxOpress >= 45".
            sqlstr = string.Format("{0} and MaxOpress >= {1}", sqlstr, maxOpress);
         
            // Opened only when its state is Closed, so a connection handed back already open is
            // used as is. This method closes the reader and disposes the command but leaves the
            // connection as it is.
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            while (Dr.Read())
            {
                // A DBNull cell becomes an empty string in the list.
                plateList.Add(Dr[0].ToString()); 
            }
            Dr.Close();
            cmd.Dispose();
            return plateList;
        }

        /// <summary>
        /// Returns the channel codes whose flag columns are "1" for the plate type, in a fixed
        /// order. H and M are checked first, then EM, X, P, U, Z, ZB and ZU for MPHE, or L for
        /// BPHE. Example: an MPHE plate with H=1, M=0 and EM=1, all others 0, returns ["H","EM"].
        /// </summary>
        public List<string> GetChannelType(string heatexchangerType, string plateType, bool isTransfer, string BMPHE)
        {
            List<string> returnList = new List<string>();
            int isTransferInt = 0;
            if (isTransfer) { isTransferInt = 1; }
            
            string tableName;
            // Any BMPHE value other than "MPHE" selects BPHEList.
            if (BMPHE == "MPHE") { tableName = "MPHEList"; } else { tableName = "BPHEList"; }

            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "select H from " + tableName+" where PlateType = @plateType";
            AddParameter(cmd, "@plateType", plateType);
            // The IsTransfer filter is appended after the parameter was added; that is fine
            // because the parameter is bound by name, not by position.
            if (BMPHE == "MPHE") { cmd.CommandText = cmd.CommandText + " and IsTransfer = " + isTransferInt; }
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            // Only the first matching row is looked at, and the cell is compared as text. A
            // missing row, NULL or any text other than "1" leaves the code out.
            if (Dr.Read() && Dr[0].ToString() == "1")
            {
                returnList.Add("H"); 
            }

            // Evaporator or Thermosyphon exchangers on plate types containing these three strings
            // never get M. In that case the H reader stays open until the next block closes it.
            if ((heatexchangerType=="Evaporator"||heatexchangerType=="Thermosyphon") && (plateType.Contains("B3-052") || plateType.Contains("B3-027") ||plateType.Contains("B3-014")))
            {
                //do nothing
            }
            else
            {
                // The previous reader is closed and the command disposed before a new command runs
                // on the same connection.
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select M from " + tableName + " where PlateType = @plateType";
                AddParameter(cmd, "@plateType", plateType);
                if (BMPHE == "MPHE") { cmd.CommandText = cmd.CommandText + " and IsTransfer = " + isTransferInt; }
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read() && Dr[0].ToString() == "1")
                {
                    returnList.Add("M");
                }
            }

            // Each MPHE column below repeats the same steps: close the last reader, dispose the
            // command, create a new one, re-add the parameter and test for "1".
            if (BMPHE == "MPHE")
            {
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                // MPHEList is written literally here because this block runs only when BMPHE is
                // "MPHE".
                cmd.CommandText = "select EM from MPHEList where PlateType= @plateType and IsTransfer = " + isTransferInt;
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read() && Dr[0].ToString() == "1")
                {
                    returnList.Add("EM");
                }

                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select X from MPHEList where PlateType= @plateType and IsTransfer = " + isTransferInt;
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read() && Dr[0].ToString() == "1")
                {
                    returnList.Add("X");
                }

                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select P from MPHEList where PlateType= @plateType and IsTransfer = " + isTransferInt;
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read() && Dr[0].ToString() == "1")
                {
                    returnList.Add("P");
                }
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select U from MPHEList where PlateType= @plateType and IsTransfer = " + isTransferInt;
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read() && Dr[0].ToString() == "1")
                {
                    returnList.Add("U");
                }
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select Z from MPHEList where PlateType= @plateType and IsTransfer = " + isTransferInt;
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read() && Dr[0].ToString() == "1")
                {
                    returnList.Add("Z");
                }
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select ZB from MPHEList where PlateType= @plateType and IsTransfer = " + isTransferInt;
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read() && Dr[0].ToString() == "1")
                {
                    returnList.Add("ZB");
                }
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select ZU from MPHEList where PlateType= @plateType and IsTransfer = " + isTransferInt;
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read() && Dr[0].ToString() == "1")
                {
                    returnList.Add("ZU");
                }
            }
            else
            {
                // BPHE plates add only the L code, and their queries carry no IsTransfer filter.
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select L from BPHEList where PlateType= @plateType";
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read() && Dr[0].ToString() == "1")
                {
                    returnList.Add("L");
                }
            }
            // Closes whichever reader was opened last, in either branch.
            Dr.Close();
            cmd.Dispose();
            return returnList;
            
        }

        /// <summary>
        /// Reads Dist from MPHEList whatever the exchanger kind. It returns true when the first
        /// matching row's value reads "1", and false when there is no row or any other value.
        /// </summary>
        public bool isWithDistributor(string plateType)
        {
            bool returnValue = false;
            string sqlstr = "select Dist from MPHEList where PlateType = @plateType";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@plateType", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                returnValue = Dr[0].ToString() == "1";
            }
            Dr.Close();
            cmd.Dispose();
            return returnValue;
        }

        /// <summary>
        /// Returns PlateCode of the first matching row, or "" if none. For MPHE it also filters on
        /// IsTransfer and, when isThermosyphon is set, on Thermosyphon = 1. BPHE ignores both
        /// flags.
        /// </summary>
        public string getPlateCode(string plateType,bool isTransfer,string BMPHE,bool isThermosyphon)
        {
            string plateCode ="";
            int isTransferInt = 0;
            if (isTransfer) { isTransferInt = 1; }
            string tableName;
            if (BMPHE == "MPHE") { tableName = "MPHEList"; } else { tableName = "BPHEList"; }
            
            string sqlstr = "select PlateCode from " + tableName + " where PlateType = @plateType";
            if (BMPHE == "MPHE")
            {
                sqlstr = sqlstr+ " and IsTransfer = " + isTransferInt;
                if (isThermosyphon) {
                    sqlstr = string.Format("{0} and Thermosyphon = 1", sqlstr); 
                }
            }
            
            
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@plateType", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                plateCode = Dr[0].ToString();
            }
            Dr.Close();
            cmd.Dispose();
            return plateCode;
        }

        /// <summary>
        /// items is put into the SQL as the column list, so it must be a valid column expression.
        /// Only the first column of the first matching row is read; the result is 0 when no row
        /// matches.
        /// </summary>
        public double getPlateInfoDouble(string plateType,string BMPHE,string items)
        {
            double value = 0;
            string tableName;
            if (BMPHE == "MPHE") { tableName = "MPHEList"; } else { tableName = "BPHEList"; }
            
            string sqlstr = "select " + items + " from " + tableName +" where PlateType = @plateType";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@plateType", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                value =strHelp.stringConverttoDouble(Dr[0].ToString());
            }
            Dr.Close();
            cmd.Dispose();
            return value;
        }
        /// <summary>
        /// Convert.ToInt32 parses the cell text, so an empty or NULL cell (read as "") or a decimal
        /// such as "2.5" throws FormatException instead of returning 0.
        /// </summary>
        public int getPlateInfoInt(string plateType, string BMPHE, string items)
        {
            int value = 0;
            string tableName;
            if (BMPHE == "MPHE") { tableName = "MPHEList"; } else { tableName = "BPHEList"; }
            
            string sqlstr = "select " + items + " from " + tableName + " where PlateType = @plateType";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@plateType", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                value =Convert.ToInt32(Dr[0].ToString());
            }
            Dr.Close();
            cmd.Dispose();
            return value;
        }
        /// <summary>
        /// Returns the cell as text, with "" both for a NULL cell and for no matching row.
        /// </summary>
        public string getPlateInfoString(string plateType, string BMPHE, string items)
        {
            string value = "";
            string tableName;
            if (BMPHE == "MPHE") { tableName = "MPHEList"; } else { tableName = "BPHEList"; }
            string sqlstr = "select " + items + " from " + tableName + " where PlateType = @plateType";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@plateType", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                value =Dr[0].ToString();
            }
            Dr.Close();
            cmd.Dispose();
            return value;
        }

        /// <summary>
        /// Computes A = A0 + A1 * plateNumber from two coefficients of the plate row. Example: A0 =
        /// 0.05, A1 = 0.1 and 20 plates give 2.05. A coefficient whose row is missing counts as 0.
        /// </summary>
        public double getA(string plateType, int plateNumber,bool refHighPress,string BMPHE)
        {
            double A = 0;
            double A0 = 0;
            double A1 = 0;
            string tableName;
            if (BMPHE == "MPHE") { tableName = "MPHEList"; } else { tableName = "BPHEList"; }
            
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            IDataReader Dr;
            // The high-pressure coefficients AL0 and AL1 are read from MPHEList even when BMPHE
            // selects BPHEList.
            if (refHighPress == true)
            {
                cmd.CommandText = "select AL0 from MPHEList where PlateType = @plateType";
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read())
                {
                    A0 = strHelp.stringConverttoDouble(Dr[0].ToString());
                }
                Dr.Close();
                cmd.Dispose();
                // A new command is created for the second column, and the parameter is added
                // again.
                cmd = conn.CreateCommand();
                cmd.CommandText = "select AL1 from MPHEList where PlateType = @plateType";
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read())
                {
                    A1 = strHelp.stringConverttoDouble(Dr[0].ToString());
                }
            }
            else
            {
                // The standard coefficients A0 and A1 come from the table chosen by BMPHE.
                cmd.CommandText = "select A0 from " + tableName + " where PlateType = @plateType";
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read())
                {
                    A0 = strHelp.stringConverttoDouble(Dr[0].ToString());
                }
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select A1 from " + tableName + " where PlateType = @plateType";
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read())
                {
                    A1 = strHelp.stringConverttoDouble(Dr[0].ToString());
                }
            }
            // Closes the reader of whichever branch ran before the formula is applied.
            Dr.Close();
            cmd.Dispose();
            A = A0 + A1 * plateNumber;
            return A; 
        }

        
        /// <summary>
        /// Same two-coefficient pattern as getA, using weight columns; the locals A0 and A1 hold
        /// those weight coefficients. Example: W0 = 5, W1 = 0.2 and 30 plates give 11.
        /// </summary>
        public double getWeight(string plateType, int plateNumber,bool refHighPress, string BMPHE)
        {
            double weight = 0;
            double A0 = 0;
            double A1 = 0;
            string tableName;
            if (BMPHE == "MPHE") { tableName = "MPHEList"; } else { tableName = "BPHEList"; }
            
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            IDataReader Dr;
            if (refHighPress)
            {
                // High-pressure weight columns WL0 and WL1 are read from MPHEList whatever BMPHE
                // says.
                cmd.CommandText = "select WL0 from MPHEList where PlateType = @plateType";
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read())
                {
                    A0 = strHelp.stringConverttoDouble(Dr[0].ToString());
                }
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select WL1 from MPHEList where PlateType = @plateType";
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read())
                {
                    A1 = strHelp.stringConverttoDouble(Dr[0].ToString());
                }
            }
            else
            {
                // Standard weight columns W0 and W1 come from the table chosen by BMPHE.
                cmd.CommandText = "select W0 from " + tableName + " where PlateType = @plateType";
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read())
                {
                    A0 = strHelp.stringConverttoDouble(Dr[0].ToString());
                }
                Dr.Close();
                cmd.Dispose();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select W1 from " + tableName + " where PlateType = @plateType";
                AddParameter(cmd, "@plateType", plateType);
                cmd.CommandType = CommandType.Text;
                Dr = cmd.ExecuteReader();
                if (Dr.Read())
                {
                    A1 = strHelp.stringConverttoDouble(Dr[0].ToString());
                }
            }
            Dr.Close();
            cmd.Dispose();
            // A missing row leaves its coefficient at 0, so an unknown plate type gives weight 0.
            weight = A0 + A1 * plateNumber;
            return weight; 
        }

        /// <summary>
        /// Volume of the first channel side: C10 times plateNumber, halved. Example: C10 = 0.1 and
        /// 25 plates give 1.25. C10 is a double, so the division is not truncated.
        /// </summary>
        public double getChannelVolume1(string plateType, int plateNumber, string BMPHE)
        {
            double channelVolume = 0;
            double C10 = 0;
            string tableName;
            if (BMPHE == "MPHE") { tableName = "MPHEList"; } else { tableName = "BPHEList"; }
            
            string sqlstr = "select C10 from " + tableName + " where PlateType = @plateType";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@plateType", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                C10 =strHelp.stringConverttoDouble(Dr[0].ToString());
            }
            Dr.Close();
            cmd.Dispose();
            // The multiplication is done in double arithmetic before dividing by 2, so an odd
            // plate count keeps its fraction.
            channelVolume = C10 * plateNumber / 2;
            return channelVolume;
        }

        /// <summary>
        /// Volume of the second channel side: C20 times (plateNumber − 2), divided by 2, or by 4
        /// for two plate types. Example: C20 = 0.1 and 22 plates give 1.0, or 0.5 for those types.
        /// Fewer than 2 plates gives a negative volume.
        /// </summary>
        public double getChannelVolume2(string plateType, int plateNumber, string BMPHE)
        {
            double channelVolume = 0;
            double C20 = 0;
            string tableName;
            if (BMPHE == "MPHE") { tableName = "MPHEList"; } else { tableName = "BPHEList"; }
            
            string sqlstr = "select C20 from " + tableName + " where PlateType = @plateType";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@plateType", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                C20 =strHelp.stringConverttoDouble(Dr[0].ToString());
            }
            Dr.Close();
            cmd.Dispose();
            // Exact string equality, so a plate type with any suffix after these names uses the /2
            // rule.
            if (plateType == "B3-113"||plateType=="B3-210")
            {
                channelVolume = C20 * (plateNumber - 2) / 4;  // for B3-113B3-210 the channel volume of second fluid is calculated use C20/4
            }
            else
            {
                channelVolume = C20 * (plateNumber - 2) / 2; 
            }
            return channelVolume;
        }

        /// <summary>
        /// Reads every Model in the region+appType table and strips the plate count to get distinct
        /// plate types in first-seen order. Example: "AB-12-40" and "AB-12-60" both give "AB-12",
        /// and "CD-30" gives "CD".
        /// </summary>
        public List<string> getStockPlateList(string region, string appType)
        {
        List<string> plateList = new List<string>();
        List<string> modelList = new List<string>();
        string[] modelParts;
        string plateNumAdded = "";
        string tableName = region + appType;
        string sqlstr = "select Model from " + tableName;
        IDbConnection conn = Helper.GetConnection();
        if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
        IDbCommand cmd = conn.CreateCommand();
        cmd.CommandText = sqlstr;
        cmd.CommandType = CommandType.Text;
        IDataReader Dr = cmd.ExecuteReader();
        while (Dr.Read())
        {
            modelList.Add(Dr[0].ToString());
        }
        Dr.Close();
        cmd.Dispose();

        for (int i = 0; i < modelList.Count; i++)
        {
            plateNumAdded = modelList[i];
            modelParts = plateNumAdded.Split('-');
            // Models without a dash are skipped. Models with four or more parts keep their full
            // name, since neither rule below shortens them.
            if (modelParts.Length > 1)
            {
                if (modelParts.Length == 2)
                {
                    plateNumAdded = modelParts[0];
                }
                else if (modelParts.Length == 3)
                {
                    plateNumAdded = modelParts[0] + "-" + modelParts[1];
                }
                // Removes duplicates so each plate type appears once, whatever the number of stock
                // sizes.
                if (!plateList.Contains(plateNumAdded))
                {
                    plateList.Add(plateNumAdded);
                }
            }
        }
        return plateList;
        }
        /// <summary>
        /// Returns the trailing plate-count part of every stock Model whose plate type, split as in
        /// getStockPlateList, equals plateType. Example: for "AB-12", models "AB-12-40" and
        /// "AB-12-60" give ["40","60"]. Duplicates in the table are kept.
        /// </summary>
        public List<string> getStockPlateNumList(string region, string appType,string plateType)
        {
            List<string> plateNumList = new List<string>();
            List<string> modelList = new List<string>();
            string[] modelParts;
            string plateNumAdded = "", plateNum="";
            string tableName = region + appType;
            string sqlstr = "select Model from " + tableName;
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            while (Dr.Read())
            {
                modelList.Add(Dr[0].ToString());
            }
            Dr.Close();
            cmd.Dispose();
            
            for (int i = 0; i < modelList.Count; i++)
            {
                plateNumAdded = modelList[i];
                modelParts = plateNumAdded.Split('-');
                // Unlike getStockPlateList, models without a dash are not skipped. Such a model
                // equal to plateType adds its own full name as the number.
                if (modelParts.Length == 2)
                {
                    plateNumAdded = modelParts[0];
                }
                else if (modelParts.Length == 3)
                {
                    plateNumAdded = modelParts[0] + "-" + modelParts[1];
                }
                if (plateNumAdded == plateType)
                {
                    // The last split part is taken as the plate count.
                    plateNum = modelParts[modelParts.Length - 1];
                    plateNumList.Add(plateNum);
                }
                
            }
            return plateNumList;
        }
        /// <summary>
        /// Here plateType is matched exactly against the full Model text, e.g. "AB-12-40". The
        /// result is the first row's CodeNumber, or "" when no row matches.
        /// </summary>
        public string getStockLanvodexCode(string region, string appType, string plateType)
        {
            string lanvodexCode = "";
            string tableName = region + appType;
            string sqlstr = "select CodeNumber from " + tableName + " where Model = @model";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@model", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                lanvodexCode = Dr[0].ToString();
            }
            Dr.Close();
            cmd.Dispose();
            return lanvodexCode;
        }
        /// <summary>
        /// Same exact Model lookup as the three-argument getStockLanvodexCode, returning DrawingNo
        /// or "".
        /// </summary>
        public string getStockDrawing(string region, string appType, string plateType)
        {
            string drawing = "";
            string tableName = region + appType;
            string sqlstr = "select DrawingNo from " + tableName + " where Model = @model";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@model", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                drawing = Dr[0].ToString();
            }
            Dr.Close();
            cmd.Dispose();
            return drawing;
        }
        /// <summary>
        /// Same exact Model lookup, returning the Connections text or "".
        /// </summary>
        public string getStockConn(string region, string appType, string plateType)
        {
            string connInfo = "";
            string tableName = region + appType;
            string sqlstr = "select Connections from " + tableName + " where Model = @model";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@model", plateType);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                connInfo = Dr[0].ToString();
            }
            Dr.Close();
            cmd.Dispose();
            return connInfo;
        }

        /// <summary>
        /// Returns the Model of every row in the region+appType table whose PreReleased flag is 0.
        /// The exception is appType "P", which is remapped to a table letter from ProfileType and
        /// selects rows with PreReleased = 1 instead. Example: "P" with a ProfileType containing
        /// "Chiller" reads table region+"C" with PreReleased = 1.
        /// </summary>
        public List<string>  getStockList(string region, string appType, string ProfileType)
        {
            List<string> reList = new List<string>();
            int prereleased =0;
            // ProfileType is read only in this branch, so a null ProfileType causes
            // NullReferenceException only when appType is "P".
            if (appType == "P")
            {
                // Heat pump is tested before Chiller, so a profile text containing both words maps
                // to H.
                if (ProfileType.Contains("Heat pump"))
                {
                    appType = "H";
                }
                else if (ProfileType.Contains("Chiller"))
                {
                    appType = "C";
                }
                else
                {
                    appType = "U"; //no matter it is a standard plate, a water cooled profile or water heated profile, the table is U-B series heat exchanger
                }
                prereleased = 1;
            }
            string sqlstr = "select Model from " + region + appType+" where PreReleased = "+prereleased;
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            while (Dr.Read())
            {
                reList.Add(Dr[0].ToString());  
            }
            Dr.Close();
            cmd.Dispose();
            return reList;
        }

        /// <summary>
        /// Builds the stock Model from the plate type and plate count and returns its CodeNumber,
        /// or "" when no row matches. Example: "AB-12" with 40 plates gives "AB-12-40". With
        /// isHighPress it gives "ABL-12-40".
        /// </summary>
        public string getStockLanvodexCode(string region, string appType, string plateType, bool isHighPress, int plateNumber,string ProfileType)
        {
            // Same "P" remapping as getStockList, but no PreReleased filter is applied; the lookup
            // is by Model alone.
            if (appType == "P")
            {
                if (ProfileType.Contains("Heat pump"))
                {
                    appType = "H";
                }
                else if (ProfileType.Contains("Chiller"))
                {
                    appType = "C";
                }
                else
                {
                    appType = "U";
                }
            }
            string lanvodexCode = "";
            string tableName = region + appType;
            string plateModel = plateType + "-" + plateNumber.ToString();
            string[] plateTypeParts;
            if (isHighPress)
            {
                // The high-pressure name inserts "L" after the first dash-separated part and then
                // rebuilds the rest of the parts with dashes before adding the plate count.
                plateTypeParts = plateType.Split('-');
                plateModel = plateTypeParts[0]+"L";
                for (int i = 1; i < plateTypeParts.Length; i++)
                {
                    plateModel = plateModel + "-" + plateTypeParts[i];
                }
                plateModel = plateModel + "-" + plateNumber.ToString();
            }
            string sqlstr = "select CodeNumber from " + tableName + " where Model = @model";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@model", plateModel);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                lanvodexCode = Dr[0].ToString();
            }
            Dr.Close();
            cmd.Dispose();
            return lanvodexCode;
        }

        /// <summary>
        /// Same Model construction and "P" mapping as getStockLanvodexCode, reading Connections
        /// instead of CodeNumber.
        /// </summary>
        public string getStockConn(string region, string appType, string plateType, bool isHighPress, int plateNumber, string ProfileType)
        {
            if (appType == "P")
            {
                if (ProfileType.Contains("Heat pump"))
                {
                    appType = "H";
                }
                else if (ProfileType.Contains("Chiller"))
                {
                    appType = "C";
                }
                else
                {
                    appType = "U";
                }
            }
            // Returns "" when no row matches the built Model, including when an "L" name has no
            // stock row.
            string connValue = "";
            string tableName = region + appType;
            string plateModel = plateType + "-" + plateNumber.ToString();
            string[] plateTypeParts;
            if (isHighPress)
            {
                plateTypeParts = plateType.Split('-');
                plateModel = plateTypeParts[0] + "L";
                for (int i = 1; i < plateTypeParts.Length; i++)
                {
                    plateModel = plateModel + "-" + plateTypeParts[i];
                }
                plateModel = plateModel + "-" + plateNumber.ToString();
            }
            string sqlstr = "select Connections from " + tableName + " where Model = @model";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@model", plateModel);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                connValue = Dr[0].ToString();
            }
            Dr.Close();
            cmd.Dispose();
            return connValue;
        }
        /// <summary>
        /// Same Model construction and "P" mapping as getStockLanvodexCode, reading DrawingNo
        /// instead of CodeNumber.
        /// </summary>
        public string getStockDrawing(string region, string appType, string plateType, bool isHighPress, int plateNumber, string ProfileType)
        {
            if (appType == "P")
            {
                if (ProfileType.Contains("Heat pump"))
                {
                    appType = "H";
                }
                else if (ProfileType.Contains("Chiller"))
                {
                    appType = "C";
                }
                else
                {
                    appType = "U";
                }
            }
            // Stays "" unless the built Model is found in the region+appType table.
            string drawing = "";
            string tableName = region + appType;
            string plateModel = plateType + "-" + plateNumber.ToString();
            string[] plateTypeParts;
            if (isHighPress)
            {
                plateTypeParts = plateType.Split('-');
                plateModel = plateTypeParts[0] + "L";
                for (int i = 1; i < plateTypeParts.Length; i++)
                {
                    plateModel = plateModel + "-" + plateTypeParts[i];
                }
                plateModel = plateModel + "-" + plateNumber.ToString();
            }
            string sqlstr = "select DrawingNo from " + tableName + " where Model = @model";
            IDbConnection conn = Helper.GetConnection();
            if (conn.State == System.Data.ConnectionState.Closed) { conn.Open(); }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlstr;
            AddParameter(cmd, "@model", plateModel);
            cmd.CommandType = CommandType.Text;
            IDataReader Dr = cmd.ExecuteReader();
            if (Dr.Read())
            {
                drawing = Dr[0].ToString();
            }
            Dr.Close();
            cmd.Dispose();
            return drawing;
        }

        /// <summary>
        /// Splits a result exchanger name into [plate type, number of passes, code number].
        /// Example: "B3-027-12345-1" gives firstQ 6 and lastQ 12, so the result is
        /// ["B3-027","1","12345"]. A name without "B3" at the start, such as "ABL-12-777", gives
        /// ["AB-12","","777"].
        /// </summary>
        public List<string> getItemsFromResultsHexName(string hexName)
        {
            List<string> values = new List<string>();
            string plateType;
            string nofp;
            string codenumber;
            int lastQ = 0, firstQ = 0;
            // A name shorter than two characters makes this Substring throw.
            if (hexName.Substring(0, 2) == "B3")
            {
                lastQ = hexName.LastIndexOf("-");
                // The search for the first dash starts at index 6. If the name is shorter than 6
                // characters this throws, and if there is no dash from there on, firstQ is −1 and
                // the Substring calls below throw.
                firstQ = hexName.IndexOf("-", 6);
                // Takes exactly one character after the last dash as the pass count.
                nofp = hexName.Substring(lastQ + 1, 1);//number of passes   
                string sQ="";
                // The Q suffix is chosen by searching the whole name, with DQ checked before Q,
                // and then appended to the prefix before firstQ.
                if(hexName.Contains("DQ")){sQ="-DQ";}
                else if(hexName.Contains("Q")){sQ="-Q";}
                plateType = string.Format("{0}{1}", hexName.Substring(0, firstQ), sQ);
                codenumber = hexName.Substring(firstQ + 1, lastQ - firstQ - 1);//codenumber of plate
            }
            else
            {
                lastQ = hexName.LastIndexOf("-");
                plateType = hexName.Substring(0, lastQ);
                // Removes every "L" in the prefix, not just one inserted after the first part, so
                // the result matches the plain plate type used by the stock lookups.
                if (plateType.Contains("L")) { plateType = plateType.Replace("L",""); }
                nofp = "";//number of passes
                // Everything after the last dash is the code number. A name with no dash gives
                // lastQ −1, and the Substring above throws.
                codenumber = hexName.Substring(lastQ + 1);//codenumber of plate
            }
            values.Add(plateType);
            values.Add(nofp);
            values.Add(codenumber);
            return values;
        }
        
    }
}
