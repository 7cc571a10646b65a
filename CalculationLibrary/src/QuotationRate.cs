/*
 * Reads and updates currency conversion factors stored in the C1 column of the UnitsConvert table,
 * keyed by Units, through Helper's user-defined connection. It also turns three to-EUR factors
 * into a multiplier between two currencies. The two database methods open the connection only if
 * it is closed and do not close it afterwards. getCurrencyRateData touches no database, so callers
 * must supply the factors themselves.
 */
using System;
using System.Data;

namespace CalculationLibrary
{
    public class QuotationRate
    {
        /// <summary>
        /// Used only to turn the reader's text value into a double.
        /// </summary>
        Helper strHelp = new Helper();
        //查询当前的汇率
        public double getExchangeRate(string currency)
        {
            // Stays 0 when no row matches the currency, so an unknown currency yields 0 rather
            // than an error.
            double exchangeRate = 0;
            string strSql = "select C1 from UnitsConvert where Units=@currency";

            IDbConnection conn = Helper.GetUserDefinedConnection();
            // The connection may already be open. It is left open on return, and only the reader
            // and command are released.
            if (ConnectionState.Closed == conn.State)
                conn.Open();

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.CommandType = CommandType.Text;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@currency";
            // A null currency is sent as an empty string, so the query still runs with a non-null
            // parameter.
            param.Value = (object)currency ?? "";
            cmd.Parameters.Add(param);

            IDataReader reader = cmd.ExecuteReader();
            if(reader.Read())
            {
                // Only the first matching row is used, even if several rows share the Units value.
                exchangeRate = strHelp.stringConverttoDouble(reader[0].ToString());
            }
            reader.Close();
            cmd.Dispose();

            return exchangeRate;
        }

        //保存设置的汇率
        public bool setExchangerRateValue(string rateName, string rateValue)
        {
            string strSql = "update UnitsConvert set C1=@rateValue where Units=@rateName";
          
            IDbConnection conn = Helper.GetUserDefinedConnection();
            if (ConnectionState.Closed == conn.State)
                conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            IDbDataParameter valueParam = cmd.CreateParameter();
            valueParam.ParameterName = "@rateValue";
            // A null rateValue stores SQL NULL in C1.
            valueParam.Value = (object)rateValue ?? DBNull.Value;
            cmd.Parameters.Add(valueParam);
            IDbDataParameter nameParam = cmd.CreateParameter();
            nameParam.ParameterName = "@rateName";
            nameParam.Value = (object)rateName ?? "";
            cmd.Parameters.Add(nameParam);
            int count = cmd.ExecuteNonQuery();

            // True only when exactly one row changed. An unknown name (0 rows) gives false, and so
            // do duplicate Units rows, even though those rows were still updated.
            return count == 1;
        }

        //公式中汇率计算
        public double getCurrencyRateData(string nowCurrency,string lastCurrency,double RMBtoEUR,double USDtoEUR,double GBPtoEUR)
        {
            // Remains 1 when both currencies are equal or when the pair is not one of those
            // handled below.
            double cycleRate=1;
            if (nowCurrency != lastCurrency)
            {
                // The four blocks are separate ifs, but nowCurrency can match at most one of them,
                // so at most one assignment runs.
                if (nowCurrency=="RMB")
                {
                    
                    if(lastCurrency=="EUR")
                    {
                        // With RMBtoEUR = 800, this gives 1/800*100 = 0.125, the reciprocal of the
                        // EUR-from-RMB case below.
                        cycleRate =1/RMBtoEUR*100;
                    }
                    else if(lastCurrency=="USD")
                    {
                        // With RMBtoEUR = 800 and USDtoEUR = 110, this gives 110/800 = 0.1375. A
                        // zero factor produces Infinity rather than an exception, because the
                        // division is on doubles.
                        cycleRate =1/RMBtoEUR*USDtoEUR;
                    }
                    else if(lastCurrency=="GBP")
                    {
                        cycleRate =1/RMBtoEUR*GBPtoEUR;
                    }
                    
                }
                
                if (nowCurrency=="EUR")
                {
                    
                    if(lastCurrency=="RMB")
                    {
                        // With RMBtoEUR = 800, this gives 800/100 = 8.
                        cycleRate =1*RMBtoEUR/100;
                    }
                    else if(lastCurrency=="USD")
                    {
                        cycleRate =1*USDtoEUR/100;
                    }
                    else if(lastCurrency=="GBP")
                    {
                        cycleRate =1*GBPtoEUR/100;
                    }
                    
                }
                
                if (nowCurrency=="USD")
                {
                    
                    if(lastCurrency=="EUR")
                    {
                        cycleRate =1/USDtoEUR*100;
                    }
                    else if(lastCurrency=="RMB")
                    {
                        cycleRate =1/USDtoEUR*RMBtoEUR;
                    }
                    else if(lastCurrency=="GBP")
                    {
                        cycleRate =1/USDtoEUR*GBPtoEUR;
                    }
                    
                }
                
                if (nowCurrency=="GBP")
                {
                   
                    if(lastCurrency=="EUR")
                    {
                        cycleRate =1/GBPtoEUR*100;
                    }
                    else if(lastCurrency=="RMB")
                    {
                        cycleRate =1/GBPtoEUR*RMBtoEUR;
                    }
                    else if(lastCurrency=="USD")
                    {
                        cycleRate =1/GBPtoEUR*USDtoEUR;
                    }
                    
                }
            }

                return cycleRate;
        }
       
    }
}
