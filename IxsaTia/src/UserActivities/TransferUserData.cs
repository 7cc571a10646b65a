/*
 * Uploads locally saved records that have not been sent yet. TransferData loads the SavingData
 * rows with ST = 0 from SQLite, maps them to SavingDataEntity objects and looks up one license
 * over HTTP using the first row's machine code. It stamps each entity with the license holder's
 * details and authority label, serializes it to XML and sends it through the UserActivities SOAP
 * client. Each row the service accepts is marked ST = 1 on the same open connection, so later runs
 * skip it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Configuration;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using IxsaTia.LicenseTool;
using IxsaTia.UserActivitiesWebservice;

namespace IxsaTia.UserActivities
{
    public class TransferUserData
    {
        /// <summary>
        /// Base address of the license REST service, read from the LicenseBaseUrl app setting when
        /// the instance is created.
        /// </summary>
        string baseurl = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["LicenseBaseUrl"]);

        /// <summary>
        /// Returns the first license the service lists for the machine code, or null on a non-OK
        /// status, a network or deserialization error, or an empty list; callers never see an
        /// exception.
        /// </summary>
        public License GetLicense(string machineCode)
        {
            var url = baseurl + "/licenses?MachineCode=" + machineCode;
            var req = (HttpWebRequest)HttpWebRequest.Create(url);
            HttpWebResponse resp = null;
            try
            {
                resp = (HttpWebResponse)req.GetResponse();
                if (resp.StatusCode == HttpStatusCode.OK)
                {
                    var msg = new StreamReader(resp.GetResponseStream());
                    var strData = msg.ReadToEnd().ToString();
                    msg.Close();
                    var license = Newtonsoft.Json.JsonConvert.DeserializeObject<List<License>>(strData);

                    // First throws on an empty JSON array, and the catch turns that into null.
                    return license.First();
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                if (resp != null)
                {
                    resp.Close();
                }
            }
        }

        /// <summary>
        /// Maps the license type code to the label stored in Application; codes not listed, such as
        /// 15 or -1, give an empty string.
        /// </summary>
        public string GetAuthorityName(int authType)
        {
            string strAuthorityName = "";

            switch (authType)
            {
                case 0: strAuthorityName = "Full"; break;
                case 1: strAuthorityName = "RC external"; break;
                case 2: strAuthorityName = "Univresal RC"; break;
                case 3: strAuthorityName = "Heat pump"; break;
                case 4: strAuthorityName = "Chiller"; break;
                case 5: strAuthorityName = "X-Dorrevia"; break;
                case 6: strAuthorityName = "X-OEM"; break;
                case 7: strAuthorityName = "X-External"; break;
                case 13: strAuthorityName = "X-External with Obsolete"; break;
                case 8: strAuthorityName = "X-Russia"; break;
                case 9: strAuthorityName = "X-Traco"; break;
                case 10: strAuthorityName = "X-China"; break;
                case 11: strAuthorityName = "Tau"; break;
                case 12: strAuthorityName = "RC with X-External"; break;
                case 14: strAuthorityName = "X-XB"; break;
                default:
                    strAuthorityName = ""; break;
            }

            return strAuthorityName;
        }

        public void TransferData()
        {
            SQLiteConnection conn;
            conn = new SQLiteConnection(ConfigurationManager.ConnectionStrings["SavingUserDataDatabase"].ConnectionString);
            conn.Open();

            SQLiteCommand sql_cmd = new SQLiteCommand();
            sql_cmd.CommandText = "select * from SavingData where ST = 0";
            sql_cmd.Connection = conn;
            DataTable dt = new DataTable();

            using (var adapter = new SQLiteDataAdapter(sql_cmd))
            {
                adapter.SelectCommand = sql_cmd;
                adapter.Fill(dt);
            }

            if (dt.Rows.Count > 0)
            {
                try
                {

                    // Column 1 of the first row is used as the machine code, and that one license
                    // serves every row. A null license makes license.Type throw, which the catch
                    // turns into an early return with every row still pending.
                    License license = GetLicense(Convert.ToString(dt.Rows[0][1]));
                    string authName = GetAuthorityName(license.Type);
                    UserActivitiesSoapClient userActService = new UserActivitiesSoapClient();
                    List<SavingDataEntity> lstData = new List<SavingDataEntity>();
                    lstData = TableToEntity<SavingDataEntity>(dt);

                    // lstData keeps dt.Rows order, so lstData[i] and dt.Rows[i] are the same
                    // record.
                    for (int i = 0; i < lstData.Count; i++)
                    {

                        lstData[i].Surname = license.Surname;
                        lstData[i].GivenName = license.GivenName;
                        lstData[i].Country = license.Country;
                        lstData[i].City = license.City;
                        lstData[i].Company = license.Company;
                        lstData[i].Email = license.Email.Replace(",", ".");
                        lstData[i].Application = authName;
                        lstData[i].TransferDate = DateTime.Now.ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo);

                        string xmlToStore = SerializeDataTableXml(lstData[i]);

                        // A result above zero counts as success; any other result leaves the row
                        // pending for a later run.
                        int result = userActService.InsertMySql(xmlToStore);
                        if (result > 0)
                        {
                            sql_cmd.CommandText = "update SavingData set ST = 1 where Sysno = @sysno";
                            sql_cmd.Parameters.Clear();
                            // Column 0 of the same row supplies the Sysno; the parameters are
                            // cleared first because the command is reused on each iteration.
                            sql_cmd.Parameters.AddWithValue("@sysno", dt.Rows[i][0]);
                            sql_cmd.ExecuteNonQuery();
                        }
                    }

                }
                catch (Exception)
                {
                    // Any exception stops the loop; rows already marked ST = 1 stay marked, and
                    // the rest remain pending.
                    conn.Close();
                    return;
                }
            }
            conn.Close();
        }

        /// <summary>
        /// Builds one T per row, copying each column into the public property of the same name; a
        /// property that is not skipped and has no matching column makes the row indexer throw.
        /// </summary>
        private List<T> TableToEntity<T>(DataTable dt) where T : class, new()
        {
            Type t = typeof(T);    //获取该类型的Type对象

            List<T> modelList = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                var pArray = t.GetProperties();  //得到所有属性
                T model = new T();

                foreach (var p in pArray)
                {
                    // Skipping works by name, so renaming any of these eight properties would make
                    // the method look for a column of that name.
                    if (p.Name != "Surname" && p.Name != "GivenName" && p.Name != "Country" && p.Name != "City"
                        && p.Name != "Company" && p.Name != "Email" && p.Name != "Application" && p.Name != "TransferDate")
                    {
                        // Only Int64 values are converted; everything else is assigned as it is,
                        // so its type must already match the property.
                        if (row[p.Name] is System.Int64)
                        {
                            p.SetValue(model, Convert.ToInt32(row[p.Name]), null);
                        }
                        else
                            p.SetValue(model, row[p.Name], null);
                    }
                }
                modelList.Add(model);
            }
            return modelList;
        }

        private string SerializeDataTableXml(SavingDataEntity pDt)
        {
            // serialize the entity to an XML string.
            StringBuilder sb = new StringBuilder();

            XmlWriter writer = XmlWriter.Create(sb);
            XmlSerializer serializer = new XmlSerializer(typeof(SavingDataEntity));
            serializer.Serialize(writer, pDt);
            // Closing the writer flushes buffered output into the StringBuilder before it is read.
            writer.Close();

            return sb.ToString();
        }
    }
}
