/*
 * Looks up media in the RefList table through Helper.GetConnection. It covers the names in the US
 * column, their IDs, and the IsLiquid and IsGas flags. getRefID maps a name to an ID, and IsRef,
 * IsLiquid, IsGas and getRefName all take that ID. Each method opens the connection if it is
 * closed. It then reads through a reader, closes the reader and disposes the command, but leaves
 * the connection open. Unmatched input yields an empty list, an empty string or false, except
 * getRefName, which returns its input.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;

namespace CalculationLibrary
{
    public class RefListQuery
    {
        //获取介质列表 general
        public List<string> getRefList()
        {
            List<string> strRefList = new List<string>();
            // There is no ORDER BY, so the list order is whatever the database returns; distinct
            // removes repeated names.
            string strSql = "select distinct US from RefList";

            IDbConnection conn = Helper.GetConnection();
            if (ConnectionState.Closed == conn.State)
                conn.Open();

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.CommandType = CommandType.Text;

            IDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                // A NULL name becomes an empty string through DBNull's ToString.
                strRefList.Add(reader[0].ToString());
            }
            reader.Close();
            cmd.Dispose();

            return strRefList;
        }

        //获取介质列表special
        public List<string> getRefList(string appType)
        {
            List<string> strRefList = new List<string>();
            // appType is spliced into the SQL as a column name, which cannot be a parameter. The
            // pattern allows only a letter or underscore followed by letters, digits or
            // underscores. "IsLiquid" passes, while "1x" or "a b" returns an empty list without
            // querying.
            if (appType == null || !Regex.IsMatch(appType, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return strRefList;
            // For example, "IsLiquid" becomes "... where IsLiquid=1", which lists the names whose
            // flag column equals 1.
            string strSql = "select distinct US from RefList where " + appType+"=1";

            IDbConnection conn = Helper.GetConnection();
            if (ConnectionState.Closed == conn.State)
                conn.Open();

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.CommandType = CommandType.Text;

            IDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                strRefList.Add(reader[0].ToString());
            }
            reader.Close();
            cmd.Dispose();

            return strRefList;
        }
        //获取介质名称和介质ID
        public string getRefID(string refName)
        {
            string strRefID = "";
            // With a single parameter, "in" acts as equality. A comma-separated refName is one
            // value, not a list.
            string strSql = "select ID from RefList where US in (@refName)";

            IDbConnection conn = Helper.GetConnection();
            if (ConnectionState.Closed == conn.State)
                conn.Open();

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.CommandType = CommandType.Text;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@refName";
            param.Value = (object)refName ?? "";
            cmd.Parameters.Add(param);

            IDataReader reader = cmd.ExecuteReader();

            // Only the first row is read, so if a name appears on several rows, which ID comes
            // back depends on database order.
            if(reader.Read())
            {
                strRefID = reader[0].ToString();
            }
            reader.Close();
            cmd.Dispose();
            return strRefID;
        }
        //判断介质是否是有物性的
        public bool IsRef(string refID)
        {
            bool flag = false;
            string strSql = "select ID from RefList where ID in (@refID)";

            IDbConnection conn = Helper.GetConnection();
            if (ConnectionState.Closed == conn.State)
                conn.Open();

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.CommandType = CommandType.Text;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@refID";
            param.Value = (object)refID ?? "";
            cmd.Parameters.Add(param);

            IDataReader reader = cmd.ExecuteReader();

            // A missing row or a NULL ID, which reads as "", both give false.
            if (reader.Read()&&reader[0].ToString()!="")
            {
                flag = true;
            }
            reader.Close();
            cmd.Dispose();
            return flag;
        }
        //根据介质的ID判断是否是液体，是否是气体
        public bool IsLiquid(string refID)
        {
            bool flag = false;
            string strSql = "select IsLiquid from RefList where ID in (@refID)";

            IDbConnection conn = Helper.GetConnection();
            if (ConnectionState.Closed == conn.State)
                conn.Open();

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.CommandType = CommandType.Text;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@refID";
            param.Value = (object)refID ?? "";
            cmd.Parameters.Add(param);

            IDataReader reader = cmd.ExecuteReader();

            if (reader.Read())
            {
                // True only when the column's text form is exactly "1". Any other value, NULL or a
                // missing row gives false.
                flag = reader[0].ToString() == "1";
            }
            reader.Close();
            cmd.Dispose();
            return flag;
        }
        /// <summary>
        /// Same lookup as IsLiquid on the separate IsGas column, so the two flags are checked
        /// independently of each other.
        /// </summary>
        public bool IsGas(string refID)
        {
            bool flag = false;
            string strSql = "select IsGas from RefList where ID in (@refID)";

            IDbConnection conn = Helper.GetConnection();
            if (ConnectionState.Closed == conn.State)
                conn.Open();

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.CommandType = CommandType.Text;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@refID";
            param.Value = (object)refID ?? "";
            cmd.Parameters.Add(param);

            IDataReader reader = cmd.ExecuteReader();

            if (reader.Read())
            {
                flag = reader[0].ToString() == "1";
            }
            reader.Close();
            cmd.Dispose();
            return flag;
        }

        //根据介质的ID判断介质的名称
        public string getRefName(string refID)
        {
            // Defaults to the input, so an unknown ID comes back unchanged and a null ID comes
            // back as null.
            string strRefName = refID;
            string strSql = "select US from RefList where ID in (@refID)";

            IDbConnection conn = Helper.GetConnection();
            if (ConnectionState.Closed == conn.State)
                conn.Open();

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.CommandType = CommandType.Text;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@refID";
            param.Value = (object)refID ?? "";
            cmd.Parameters.Add(param);

            IDataReader reader = cmd.ExecuteReader();

            if(reader.Read())
            {
                // A matching row with a NULL name returns an empty string, not the ID.
                strRefName = reader[0].ToString();
            }
            reader.Close();
            cmd.Dispose();

            return strRefName;
        }
    }
}
