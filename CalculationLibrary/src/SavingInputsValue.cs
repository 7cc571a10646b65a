/*
 * Stores user inputs and settings in two database connections from Helper and in
 * PersonalSettings.xml in the working directory. saveTableName maps an application type, a heat
 * exchanger type and a slot number to the saved-inputs table that setInputsValue and
 * getInputsValue use, and every bound value goes through addParameter. getPersonalValue builds the
 * XML file from the PersonalSettings table when the file is missing, and both XML methods add an
 * item when the requested name is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;

namespace CalculationLibrary
{
    public class SavingInputsValue
    {
        /// <summary>
        /// Builds "Save" + application tag + type tag + saveNo. The first matching application
        /// check wins, so a "Pre" application whose type contains "Obsolete" gets "Obsolete", and
        /// an unmatched application adds nothing. The listed exact types keep their names, any type
        /// containing "TR" becomes "TR", and other types pass through unchanged. Example: "Pre",
        /// "TR5" and 3 give "SavePreTR3".
        /// </summary>
        private string saveTableName(string appType, string heatExchangerType, int saveNo)
        {
            string a1 = "";
            string a2 = "";
            string HEtype = heatExchangerType;
            if (appType.Contains("Extended"))
            {
                a2 = "ExtendedEx";
            }
            else if (appType.Contains("External"))
            {
                a2 = "External";
            }
            else if (appType.Contains("Lorvelio"))
            {
                a2 = "Lorvelio";
            }
            else if (appType.Contains("Pre") && heatExchangerType.Contains("Obsolete"))
            {
                a2 = "Obsolete";
            }
            else if (appType.Contains("Pre"))
            {
                a2 = "Pre";
            }
            else if (appType.Contains("Russia"))
            {
                a2 = "Russia";
            }
            else if (appType.Contains("OEM"))
            {
                a2 = "OEM";
            }
            else if (appType.Contains("Dorrevia"))
            {
                a2 = "Dorrevia";
            }
            else if (appType.Contains("China"))
            {
                a2 = "China";
            }
            else if (appType.Contains("XB"))
            {
                a2 = "XB";
            }

            if (heatExchangerType == "XB")
            {
                HEtype = "XB";
            }
            else if (heatExchangerType == "XBXG")
            {
                HEtype = "XBXG";
            }
            else if (heatExchangerType == "XG")
            {
                HEtype = "XG";
            }
            else if (heatExchangerType == "XGC")
            {
                HEtype = "XGC";
            }
            else if (heatExchangerType.Contains("TR"))
            {
                HEtype = "TR";
            }
            a1 = "Save" + a2 + HEtype + saveNo.ToString();
            return a1;
        }

        /// <summary>
        /// A null value is bound as an empty string, so every value sent through here is non-null.
        /// </summary>
        private static void addParameter(IDbCommand cmd, string name, string value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// Overwrites Value on the row whose Items equals saveItem; no row is ever inserted. It
        /// returns true only when exactly one row changed, so a missing item (0 rows) or a
        /// duplicated item (2 or more rows) gives false.
        /// </summary>
        public bool setInputsValue(string appType, string heatExchangerType, int saveNo, string saveItem, string saveValue)
        {
            string saveTableName1 = saveTableName(appType, heatExchangerType, saveNo);
            string commandText = "update " + saveTableName1 + " set Value=@value where Items=@items";
            using (IDbConnection Conn = Helper.GetUsersConnection())
            {
                if (Conn.State == ConnectionState.Closed) { Conn.Open(); }
                IDbCommand cmd = Conn.CreateCommand();
                cmd.CommandText = commandText;
                addParameter(cmd, "@value", saveValue);
                addParameter(cmd, "@items", saveItem);
                int rows = cmd.ExecuteNonQuery();
                return (rows == 1);
            }
        }

        /// <summary>
        /// Returns the Value of the first matching row as a string, or "" when no row matches.
        /// </summary>
        public string getInputsValue(string appType, string heatExchangerType, int saveNo, string inputItem)
        {
            string save = "";
            string tableName = saveTableName(appType, heatExchangerType, saveNo);

            String commandText = "select Value from " + tableName + " where Items=@items";
            IDbConnection Conn = Helper.GetUsersConnection();
            if (Conn.State == ConnectionState.Closed) { Conn.Open(); }
            IDbCommand cmd = Conn.CreateCommand();
            cmd.CommandText = commandText;
            cmd.CommandType = CommandType.Text;
            addParameter(cmd, "@items", inputItem);
            IDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                save = reader[0].ToString();
            }
            reader.Close();
            cmd.Dispose();
            return save;
        }

        /// <summary>
        /// Updates the item element named saveItem, or appends it under root, and then saves. When
        /// the file does not exist, it is created holding only this item. Every path returns true.
        /// </summary>
        public bool setPersonalValue(string saveItem, string saveValue)
        {
            XmlDocument xDoc = new XmlDocument();
            // A null resolver stops Load from resolving external DTDs or entities.
            xDoc.XmlResolver = null;
            XmlElement root = null;
            XmlElement item = null;
            if (File.Exists("PersonalSettings.xml"))
            {
                xDoc.Load("PersonalSettings.xml");
                root = xDoc["root"];

                item = root.SelectSingleNode(string.Format("item[@Name='{0}']", saveItem)) as XmlElement;
                if (item != null)
                {
                    item.InnerText = saveValue;
                    xDoc.Save("PersonalSettings.xml");
                    return true;
                }
                else
                {
                    item = xDoc.CreateElement("item");
                    item.SetAttribute("Name", saveItem);
                    item.InnerText = saveValue;
                    root.AppendChild(item);
                    xDoc.Save("PersonalSettings.xml");
                    return true;
                }

            }
            else
            {
                root = xDoc.CreateElement("root");
                xDoc.AppendChild(root);
                item = xDoc.CreateElement("item");
                item.SetAttribute("Name", saveItem);
                item.InnerText = saveValue;
                root.AppendChild(item);
                xDoc.Save("PersonalSettings.xml");
                return true;
            }


        }

        public string getPersonalValue(string inputItem)
        {
            // On first use without the file, every PersonalSettings row becomes an item, with
            // column 0 as its Name and column 1 as its text.
            if (!File.Exists("PersonalSettings.xml"))
            {
                XmlDocument xDoc = new XmlDocument();
                XmlElement root = xDoc.CreateElement("root");
                xDoc.AppendChild(root);
                String commandText = "select * from PersonalSettings";
                IDbConnection Conn = Helper.GetUsersConnection();
                if (Conn.State == ConnectionState.Closed) { Conn.Open(); }
                IDbCommand cmd = Conn.CreateCommand();
                cmd.CommandText = commandText;
                cmd.CommandType = CommandType.Text;
                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    XmlElement item = xDoc.CreateElement("item");
                    item.SetAttribute("Name", reader[0].ToString());
                    item.InnerText = reader[1].ToString();
                    root.AppendChild(item);
                }
                reader.Close();
                cmd.Dispose();
                xDoc.Save("PersonalSettings.xml");
            }

            XmlDocument xDoc1 = new XmlDocument();
            xDoc1.XmlResolver = null;
            xDoc1.Load("PersonalSettings.xml");
            XmlElement root1 = xDoc1["root"];
            xDoc1.AppendChild(root1);


            XmlElement item1 = root1.SelectSingleNode(string.Format("item[@Name='{0}']", inputItem)) as XmlElement;
            if (item1 != null)
            {
                return item1.InnerText;
            }
            else
            {
                // An absent item is added with empty text and saved, so a later call finds it;
                // missing and blank items both return "".
                XmlElement item2 = xDoc1.CreateElement("item");
                item2.SetAttribute("Name", inputItem);
                item2.InnerText = "";
                root1.AppendChild(item2);
                xDoc1.Save("PersonalSettings.xml");
                return "";
            }
        }

        /// <summary>
        /// Blanks Value in every row of the named table, since there is no WHERE clause.
        /// </summary>
        public void CleanDefaultValue(string tableName)
        {

            string commandText = "update " + tableName + " set Value='' ";
            using (IDbConnection Conn = Helper.GetUsersConnection())
            {
                if (Conn.State == ConnectionState.Closed) { Conn.Open(); }
                IDbCommand cmd = Conn.CreateCommand();
                cmd.CommandText = commandText;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads MultiSetting{application} through the user-defined connection and flattens each
        /// row into "ItemsNo;Items;Value;State;Defaults"; for example, the row 3, A, 1, 0, 1
        /// becomes "3;A;1;0;1". Rows come back in query order, since there is no ORDER BY.
        /// </summary>
        public List<string> getMultiSetting(string application)
        {
            List<string> itemList = new List<string>();
            string tableName = string.Format("MultiSetting{0}", application);
            String commandText = string.Format("select ItemsNo, Items, Value, State, Defaults from {0} ", tableName);
            IDbConnection Conn = Helper.GetUserDefinedConnection();

            if (Conn.State == ConnectionState.Closed) { Conn.Open(); }
            IDbCommand cmd = Conn.CreateCommand();
            cmd.CommandText = commandText;
            cmd.CommandType = CommandType.Text;
            IDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                itemList.Add(string.Format("{0};{1};{2};{3};{4}", reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString()));
            }
            reader.Close();
            cmd.Dispose();
            return itemList;
        }

        public bool setMultiSettingValue(string application, string isSelected, List<string> saveValue)
        {
            string tableName = string.Format("MultiSetting{0}", application);
            string firstItemNo = saveValue[0];
            string commandText = string.Format("update {0} set Value=@value where ItemsNo=@itemsNo0", tableName);
            for (int i = 1; i < saveValue.Count; i++)
            {
                commandText = string.Format("{0} or ItemsNo = @itemsNo{1}", commandText, i);
            }

            using (IDbConnection Conn = Helper.GetUserDefinedConnection())
            {
                if (Conn.State == ConnectionState.Closed) { Conn.Open(); }
                IDbCommand cmd = Conn.CreateCommand();
                cmd.CommandText = commandText;
                addParameter(cmd, "@value", isSelected);
                addParameter(cmd, "@itemsNo0", firstItemNo);
                for (int i = 1; i < saveValue.Count; i++)
                {
                    addParameter(cmd, "@itemsNo" + i, saveValue[i]);
                }
                int rows = cmd.ExecuteNonQuery();
                return (rows == 1);
            }
        }

        /// <summary>
        /// Formats "given surname(initial)" from three personal settings. Each lookup may create
        /// the XML file or add an empty item, so missing settings give " ()"; for example, "A", "B"
        /// and "C" give "A B(C)".
        /// </summary>
        public string getUserName()
        {
            SavingInputsValue SIV = new SavingInputsValue();
            string givenname = SIV.getPersonalValue("GivenName");
            string surname = SIV.getPersonalValue("Surname");
            string initial = SIV.getPersonalValue("Initial");
            return string.Format("{0} {1}({2})", givenname, surname, initial);
        }
    }
}
