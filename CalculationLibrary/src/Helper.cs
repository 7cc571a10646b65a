/*
 * Creates SQLite connections from named connection strings in the application configuration and
 * parses user-typed decimals. The main database connection is created once and shared; each other
 * getter returns a new, unopened connection on every call.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Threading;

namespace CalculationLibrary
{
    public class Helper
    {
        private static IDbConnection _conn;
        /// <summary>
        /// Lazily creates the "HexactDatabase" connection and caches it in the static field. Every
        /// later caller gets that same unopened instance and must open it if it is closed.
        /// </summary>
        public static IDbConnection GetConnection()
        {
            if (_conn == null)
            {
                SQLiteConnection conn = new SQLiteConnection(System.Configuration.ConfigurationManager.ConnectionStrings["HexactDatabase"].ConnectionString);
                _conn = conn;
            }
            return _conn;
        }
        public static IDbConnection GetUsersConnection()
        {
            SQLiteConnection conn = new SQLiteConnection(System.Configuration.ConfigurationManager.ConnectionStrings["UsersDatabase"].ConnectionString);
            return conn;
        }
        public static IDbConnection GetUserDefinedConnection()
        {
            SQLiteConnection conn = new SQLiteConnection(System.Configuration.ConfigurationManager.ConnectionStrings["UserDefinedSettings"].ConnectionString);
            return conn;
        }

        public static IDbConnection GetBPHERating()
        {
            SQLiteConnection conn = new SQLiteConnection(System.Configuration.ConfigurationManager.ConnectionStrings["BPHERatingDatabase"].ConnectionString);
            return conn;
        }
        public static IDbConnection GetSaveingUserData()
        {
            SQLiteConnection conn = new SQLiteConnection(System.Configuration.ConfigurationManager.ConnectionStrings["SavingUserDataDatabase"].ConnectionString);
            return conn;
        }

        /// <summary>
        /// Converts text to a double under the current culture and returns 0 for empty or
        /// unparseable text. For example, with a comma separator, "1.5" becomes "1,5" and then 1.5.
        /// </summary>
        public double stringConverttoDouble(string strValue)
        {
            string decimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;    
               
            double value = 0;
            if (strValue != "")
            {
                int i = strValue.IndexOf(".");
                int j = strValue.IndexOf(",");
                
                if (!strValue.Contains(decimalSeparator))
                {
                    // A symbol at index 0 fails the > 0 test, so text such as ".5" is left as it
                    // is.
                    if (i > 0 && j < 0)
                    {
                        strValue = strValue.Replace(".", decimalSeparator);
                    }
                    else if (i < 0 && j > 0)
                    {
                        strValue = strValue.Replace(",", decimalSeparator);
                    }
                }
                else
                {
                    // When both symbols appear, the later one is taken as the decimal point and
                    // the earlier one is removed as grouping. For example, with a "." separator,
                    // "1.234,5" becomes "1234.5".
                    if (i > 0 && j > 0)
                    {
                        if (i < j && (decimalSeparator == "," || decimalSeparator == "."))
                        {
                            strValue = strValue.Replace(".", "").Replace(",", decimalSeparator);
                        }
                        else if (i > j && (decimalSeparator == "." || decimalSeparator == ","))
                        {
                            strValue = strValue.Replace(",", "").Replace(".", decimalSeparator);
                        }
                    }
                }

                try
                {
                    value = Convert.ToDouble(strValue);
                }
                catch
                {
                    value = 0;
                }
            }
            return value;
        }
    }
}
