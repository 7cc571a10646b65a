/*
 * Looks up medium records in the BriList table: the list of names from the US column, the ID for a
 * name, and, per ID, the flags, concentration limits and the name back. Every query method follows
 * the same steps: get a connection from Helper.GetConnection, open it only if it is closed, run
 * one text command, read the rows it needs, then close the reader and dispose the command. Values
 * come back as text and become bools by comparing with "1", or doubles through the Helper
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace CalculationLibrary
{
    public class BriListQuery
    {
        /// <summary>
        /// Used only to parse the concentration limits from text to double.
        /// </summary>
        Helper strHelp = new Helper();

        /// <summary>
        /// Binds one named parameter; a null value is sent as an empty string rather than left
        /// unset.
        /// </summary>
        private static void AddParameter(IDbCommand objCmd, string name, string value)
        {
            IDbDataParameter objParam = objCmd.CreateParameter();
            objParam.ParameterName = name;
            objParam.Value = value ?? "";
            objCmd.Parameters.Add(objParam);
        }

        /// <summary>
        /// Wraps a name in double quotes for use as a column identifier, doubling any embedded
        /// quote so the name cannot end the identifier early; e.g. a"b becomes "a""b", and null
        /// becomes "" (an empty quoted name).
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        //获取介质名录
        public List<string> getBriList()
        {
            List<string> briList = new List<string>();
            string strSql = "select distinct US from BriList";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            IDataReader objDr = objCmd.ExecuteReader();
            // Rows are added in reader order; an empty table yields an empty list, never null.
            while (objDr.Read())
                briList.Add(objDr[0].ToString());
            // The reader is closed and the command disposed, but the connection from
            // Helper.GetConnection is not closed here.
            objDr.Close();
            objCmd.Dispose();
            return briList;
        }

        public List<string> getBriList(string appType)
        {
            List<string> briList = new List<string>();
            // appType names a column, not a value, so it cannot be a bound parameter and is quoted
            // instead; only rows whose column equals 1 are listed.
            string strSql = "select distinct US from BriList where " + QuoteIdentifier(appType) + "=1";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            IDataReader objDr = objCmd.ExecuteReader();
            while (objDr.Read())
                briList.Add(objDr[0].ToString());
            objDr.Close();
            objCmd.Dispose();
            return briList;

        }

        //查询介质ID
        public string getBriID(string briName)
        {
            string briID = "";
            // IN with a single parameter acts as equality on the US column.
            string strSql = "select ID from BriList where US in (@briName)";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            AddParameter(objCmd, "@briName", briName);
            IDataReader objDr = objCmd.ExecuteReader();
            // Only the first matching row is read; with no match the empty string is returned.
            if (objDr.Read())
                briID = objDr[0].ToString();
            objDr.Close();
            objCmd.Dispose();
            return briID;
        }

        //查询介质是否为混合物
        public bool IsSolution(string briID)
        {
            bool IsSolution = false;
            string strSql = "select IsSolution from BriList where ID in (@briID)";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            AddParameter(objCmd, "@briID", briID);
            IDataReader objDr = objCmd.ExecuteReader();
            if (objDr.Read())
                IsSolution = (objDr[0].ToString()=="1");
            objDr.Close();
            objCmd.Dispose();
            return IsSolution;
        }

        //查询混合物质量百分比的下限
        public double getConcLowLimit(string briID)
        {
            double ConcL = 0;
            string strSql = "select ConcL from BriList where ID in (@briID)";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            AddParameter(objCmd, "@briID", briID);
            IDataReader objDr = objCmd.ExecuteReader();
            // With no row the limit stays 0; otherwise the text of ConcL is parsed by the Helper
            // conversion.
            if (objDr.Read())
                ConcL = strHelp.stringConverttoDouble(objDr[0].ToString());
            objDr.Close();
            objCmd.Dispose();
            return ConcL;
        }

        //查询混合物质量百分比的上限
        public double getConcUpperLimit(string briID)
        {
            // Same steps as getConcLowLimit, reading the ConcU column instead; no row gives 0.
            double ConcL = 0;
            string strSql = "select ConcU from BriList where ID in (@briID)";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            AddParameter(objCmd, "@briID", briID);
            IDataReader objDr = objCmd.ExecuteReader();
            if (objDr.Read())
                ConcL = strHelp.stringConverttoDouble(objDr[0].ToString());
            objDr.Close();
            objCmd.Dispose();
            return ConcL;
        }

        //查询介质是否为盐水
        public bool IsBrine(string briID)
        {
            bool IsBrine = false;
            string strSql = "select ID from BriList where ID in (@briID)";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            AddParameter(objCmd, "@briID", briID);
            IDataReader objDr = objCmd.ExecuteReader();
            // The result depends only on whether a row with this ID exists and its ID text is
            // non-empty; no other column of the row is checked.
            if (objDr.Read() && objDr[0].ToString()!= "")
                IsBrine = true;
            objDr.Close();
            objCmd.Dispose();
            return IsBrine;
        }

        //查询介质是否为液体
        public bool IsLiquid(string briID)
        {
            bool IsLiquid = false;
            string strSql = "select IsLiquid from BriList where ID in (@briID)";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            AddParameter(objCmd, "@briID", briID);
            IDataReader objDr = objCmd.ExecuteReader();
            // Same "1" rule as IsSolution, applied to the IsLiquid column.
            if (objDr.Read())
                IsLiquid =(objDr[0].ToString()=="1");
            objDr.Close();
            objCmd.Dispose();
            return IsLiquid;
        }

        //查询介质是否为气体
        public bool IsGas(string briID)
        {
            bool IsGas = false;
            string strSql = "select IsGas from BriList where ID in (@briID)";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            AddParameter(objCmd, "@briID", briID);
            IDataReader objDr = objCmd.ExecuteReader();
            // Same "1" rule, applied to the IsGas column.
            if (objDr.Read())
                IsGas = (objDr[0].ToString() == "1");
            objDr.Close();
            objCmd.Dispose();
            return IsGas;
        }

        //查询介质是否为蒸汽
        public bool IsSteam(string briID)
        {
            // Makes no database call: compares the ID with "steam" after ToLower, so "Steam" and
            // "STEAM" both give true; a null ID throws NullReferenceException.
            return briID.ToLower() == "steam";
        }

        //查询介质英文名称
        public string getBriName(string briID)
        {
            // Starts from the ID itself, so when no row matches the caller gets the ID back
            // instead of a name.
            string briName = briID;
            string strSql = "select US from BriList where ID in (@briID)";
            IDbConnection objConn = Helper.GetConnection();
            if (objConn.State == ConnectionState.Closed)
                objConn.Open();
            IDbCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.CommandType = CommandType.Text;
            AddParameter(objCmd, "@briID", briID);
            IDataReader objDr = objCmd.ExecuteReader();
            if (objDr.Read())
                briName = objDr[0].ToString();
            objDr.Close();
            objCmd.Dispose();
            return briName;
        }
    }
}
