/*
 * Runs the lookups behind heat-exchanger selection results against the shared SQLite connection,
 * and converts between result names and their parts. Each query method follows the same steps. It
 * picks a table, either through getFilterTable or as the plant prefix plus "ComponentInfo". It
 * opens the shared connection from Helper.GetConnection only if it is closed, binds values through
 * addParameter, and turns each row into a string or a semicolon-joined record.
 * GetResultHeatExchangerName builds a result name from plate type, channel, pass and plate counts.
 * getItemsFromResultsHexName, getPlateNumberFromHexName and getChannelNumberFromGroup take such
 * names and count groups apart again. The design-pressure methods filter frame pressures against a
 * requested maximum operating pressure parsed by getMaxOpressValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;

namespace CalculationLibrary
{
    public partial class DENListQuery
    {
        /// <summary>
        /// Used only to parse the frame DimensionL column, which stringConverttoDouble reads as 0
        /// when empty or unparseable.
        /// </summary>
        Helper strHelp = new Helper();

        /// <summary>
        /// Adds one named parameter to the command. A null value is stored as an empty string, so
        /// every placeholder in the SQL gets a value.
        /// </summary>
        private void addParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? "";
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Returns the first column of every matching row as text, in reader order and with
        /// duplicates kept. selectItem is placed into the SQL as the column list. The product name
        /// is mapped through getBackTRName before it is bound, so the stored name may differ from
        /// the one passed in.
        /// </summary>
        public List<string> getValueListformFilter(bool isStandard, string productName, string plantName, string selectItem)
        {
            List<string> valueList = new List<string>();
            string heatType = this.heatType(productName);
            string tableName = this.getFilterTable(isStandard, plantName, heatType, "");
            string backName = this.getBackTRName(productName);
            string strSQL = string.Format("select {0} from {1} where ProductName = @productName", selectItem, tableName);

            // The connection is one shared instance. It is opened here only when closed and is not
            // closed by this method, so later queries reuse it; only the reader and command are
            // released.
            IDbConnection conn = Helper.GetConnection();
            if (conn.State==ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand command = conn.CreateCommand();
            command.CommandText = strSQL;
            command.CommandType = CommandType.Text;
            addParameter(command, "@productName", backName);
            IDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                valueList.Add(reader[0].ToString());
            }
            reader.Close();
            command.Dispose();
            return valueList;
        }

        /// <summary>
        /// Lists the distinct connection combinations for a product. XB products return
        /// "type;size;length" and all others "type;size", in the same order as the selected
        /// columns.
        /// </summary>
        public List<string> getConnValueListformFilter(string productName, string plantName)
        {
            List<string> valueList = new List<string>();
            string heatType = this.heatType(productName);
            string tableName = this.getFilterTable(false, plantName, heatType, productName);

            string connStr = (heatType == "XB") ? "ConType, ConSize, ConLength" : "ConType, ConSize";
            string backName = this.getBackTRName(productName);
            string strSQL = string.Format("select distinct {0} from {1} where ProductName = @productName", connStr, tableName);

            IDbConnection conn = Helper.GetConnection();
            if (conn.State==ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand command = conn.CreateCommand();
            command.CommandText = strSQL;
            command.CommandType = CommandType.Text;
            addParameter(command, "@productName", backName);
            IDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                valueList.Add((heatType == "XB") ? string.Format("{0};{1};{2}", reader[0].ToString(), reader[1].ToString(), reader[2].ToString()) : string.Format("{0};{1}", reader[0].ToString(), reader[1].ToString()));
            }
            reader.Close();
            command.Dispose();
            return valueList;
        }

        /// <summary>
        /// Reads component rows for one plant and builds one semicolon-joined record per row. Frame
        /// and Gasket select their own column sets, and any other selectName selects the plate
        /// columns. Only "Frame", "Gasket" and "Plate" add records, so any other selectName returns
        /// an empty list. Plate type and category match as substrings of the trimmed columns.
        /// </summary>
        public List<string> getValueListfromComponentInfo(string plateType, string plantValue, string selectName)
        {
            List<string> valueList = new List<string>();
            string tableName = string.Format("{0}ComponentInfo", plantValue);
            string selectItems = (selectName == "Frame") ? "CodeNumber, PassNum, FrameMinPN, FrameMaxPN, FrameMinPN2, FrameMaxPN2, PlateThickness, DesignPressure, ConType, DimensionL, Weigth" :
                                    ((selectName == "Gasket") ? "CodeNumber, Channel, Category, GasketMaterial, GasketAttachment, Weigth" :
                                    "CodeNumber, English, Channel, PlateMaterial, PlateThickness, Weigth");
            string strSQL = string.Format("select distinct {0} from {1} where trim(ProductType) like '%' || @plateType || '%' and trim(Category)  like '%' || @selectName || '%'", selectItems, tableName);
            // Only frame rows are sorted, by DesignPressure; the clause is appended after the
            // where clause.
            if (selectName == "Frame")
            {
                strSQL = string.Format("{0} order by DesignPressure", strSQL);
            }

            IDbConnection conn = Helper.GetConnection();
            if (conn.State==ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand command = conn.CreateCommand();
            command.CommandText = strSQL;
            command.CommandType = CommandType.Text;
            addParameter(command, "@plateType", plateType);
            addParameter(command, "@selectName", selectName);
            IDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                if (selectName == "Frame")
                {
                    string minPN = reader[2].ToString();
                    string maxPN = reader[3].ToString();
                    // Index 5 is FrameMaxPN2. When it is non-zero, the frame has a second range
                    // and each bound shows both values, e.g. FrameMinPN 10 and FrameMinPN2 20 give
                    // "10(HM) / 20(L)". Convert.ToInt32 throws if the column text is not an
                    // integer.
                    if (Convert.ToInt32(reader[5].ToString()) != 0)
                    {
                        minPN = string.Format("{0}(HM) / {1}(L)", minPN, reader[4].ToString());
                        maxPN = string.Format("{0}(HM) / {1}(L)", maxPN, reader[5].ToString());
                    }
                    string dimensionL = reader[9].ToString();
                    // A DimensionL of zero, or one that fails to parse, is shown as an empty
                    // field.
                    if (strHelp.stringConverttoDouble(dimensionL) == 0)
                    {
                        dimensionL = "";
                    }
                    // Field order: code, pass count with "pass" removed ("2pass" becomes "2"), min
                    // PN, max PN, thickness, design pressure, connection type, DimensionL, weight.
                    valueList.Add(string.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8}", reader[0].ToString(), reader[1].ToString().Replace("pass", ""), minPN, maxPN, reader[6].ToString(), reader[7].ToString(), reader[8].ToString(), dimensionL, reader[10].ToString()));
                }
                else if (selectName == "Gasket")
                {
                    valueList.Add(string.Format("{0};{1};{2};{3};{4};{5}", reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString()));
                }
                else if (selectName == "Plate")
                {
                    // The English column is reduced to the first keyword it contains, checked
                    // case-insensitively in this order. Text with none of the keywords is kept
                    // unchanged.
                    string edition = reader[1].ToString();
                    if (edition.ToUpper().Contains("4HOLE"))
                    {
                        edition = "4HOLE";
                    }
                    else if (edition.ToUpper().Contains("2HOLE1"))
                    {
                        edition = "2HOLE1";
                    }
                    else if (edition.ToUpper().Contains("2HOLE2"))
                    {
                        edition = "2HOLE2";
                    }
                    else if (edition.ToUpper().Contains("DIVIDINGPLATE"))
                    {
                        edition = "DIVIDING";
                    }
                    else if (edition.ToUpper().Contains("BLIND"))
                    {
                        edition = "BLIND";
                    }
                    string englishName = reader[2].ToString();
                    // This check is case-sensitive and tests H before L, so a channel containing
                    // both letters becomes "H".
                    if (englishName.Contains("H"))
                    {
                        englishName = "H";
                    }
                    else if (englishName.Contains("L"))
                    {
                        englishName = "L";
                    }
                    string material = reader[3].ToString();
                    // A material containing either steel grade string is reduced to exactly that
                    // string; any other material is kept as read.
                    if (material.Contains("EN1.4401(AISI316)"))
                    {
                        material = "EN1.4401(AISI316)";
                    }
                    else if (material.Contains("EN1.4404(AISI316L)"))
                    {
                        material = "EN1.4404(AISI316L)";
                    }

                    valueList.Add(string.Format("{0};{1};{2};{3};{4};{5}", reader[0].ToString(), edition, englishName, material, reader[4].ToString(), reader[5].ToString()));
                }
            }
            reader.Close();
            command.Dispose();
            return valueList;
        }

        /// <summary>
        /// Checks whether any product row matches the product built from plate, channel and pass,
        /// the exact plate thickness, the material substring and, if given, the operating pressure.
        /// isChecked can turn true only after reader.Read() returns a row.
        /// </summary>
        public bool checkPlatethicknessMaterial(bool isStandard, string appID, string heatExchangerType, string plantName, string plateType, string channelType, int passNum, string platethickness, string platematerial, string inputmaxOpress)
        {
            bool isChecked = false;
            string tableName = this.getFilterTable(isStandard, plantName, heatExchangerType, plateType);
            // A mixed channel keeps only its first letter before the product name is built: "HM"
            // becomes "H", "ML" becomes "M" and "LH" becomes "L".
            if ((channelType.Contains("H") && (channelType.Contains("M") || channelType.Contains("L"))) ||
                (channelType.Contains("M") && channelType.Contains("L")))
            {
                channelType = channelType.Substring(0, 1);
            }
            string productName = this.getProductName(plateType, channelType, passNum);
            string backName = this.getBackTRName(productName);
            string strSQL = string.Format("select distinct ProductName from {0} where ProductName like '%' || @productName || '%' and PlateThickness = @plateThickness and PlateMaterial like '%' || @plateMaterial || '%'", tableName);
            // With a numeric pressure, XB products need MaxOpress and MaxOpress2 each at least the
            // matching parsed value. Other products need MaxOpress at least the larger one; for
            // parsed values 16 and 10, that means MaxOpress >= 16.
            if (!(inputmaxOpress == "Auto" || inputmaxOpress == "Auto/Auto"))
            {
                int[] maxOpressList = new int[2];
                maxOpressList = getMaxOpressValue(inputmaxOpress);
                if (productName.Contains("XB"))
                {
                    strSQL = string.Format("{0} and MaxOpress >= {1} and MaxOpress2 >= {2}", strSQL, maxOpressList[0], maxOpressList[1]);
                }
                else
                {
                    strSQL = string.Format("{0} and MaxOpress >= {1}", strSQL, Math.Max(maxOpressList[0], maxOpressList[1]));
                }
            }

            IDbConnection conn = Helper.GetConnection();
            if (conn.State==ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand command = conn.CreateCommand();
            command.CommandText = strSQL.ToString();
            command.CommandType = CommandType.Text;
            addParameter(command, "@productName", backName);
            addParameter(command, "@plateThickness", platethickness);
            addParameter(command, "@plateMaterial", platematerial);
            IDataReader reader = command.ExecuteReader();
            if (reader.Read() && reader.ToString() != null && reader.ToString()!="")
            {
                isChecked = true;
            }
            reader.Close();
            command.Dispose();
            return isChecked;
        }

        /// <summary>
        /// Builds the displayed result name: the product name from getProductName, a plate-count
        /// suffix, and, when iseQCalc is false, connection details for some XB types.
        /// getItemsFromResultsHexName and getPlateNumberFromHexName parse these same suffix forms
        /// back.
        /// </summary>
        public string GetResultHeatExchangerName(bool iseQCalc, bool isStandard, bool AsyChannel,
            string plateType, string channelType, int passNum, int plateNum, int plateNum2, string connSize, double connL)
        {
            string productName = plateType;
            bool isCrossover = (channelType == "LH") ? true : false;
            // A channel counts as asymmetric only when the AsyChannel flag is false and the
            // channel is HM, ML or LH.
            bool isAsyChannel = (!AsyChannel && (channelType == "HM" || channelType == "ML" || channelType == "LH")) ? true : false;

            productName = this.getProductName(productName, channelType, passNum);

            if (isCrossover && isStandard != false)
            {
                // A standard LH crossover drops "LH" from the name and appends the L count before
                // the H count, e.g. plateNum 30 and plateNum2 20 give "-20L30H".
                productName = productName.Replace("LH", "") + "-" + plateNum2.ToString() + "L" + plateNum.ToString() + "H";
            }
            else
            {
                if (passNum == 2)
                {
                    if (isAsyChannel)
                    {
                        // In the asymmetric two-pass case, k = (plateNum-1)/2 + plateNum2/2 uses
                        // integer division. With plateNum 21 and plateNum2 10, k is 15, so XGM050
                        // gets "-17/16" and other types get "-16/15".
                        if (plateType.Contains("XGM050"))
                        {
                            productName = productName + "-" + ((((plateNum - 1) / 2) + ((plateNum2) / 2)) + 1 + 1).ToString() + "/" + ((((plateNum - 1) / 2) + ((plateNum2) / 2)) + 1).ToString();
                        }
                        else
                        {
                            productName = productName + "-" + ((((plateNum - 1) / 2) + ((plateNum2) / 2)) + 1).ToString() + "/" + ((((plateNum - 1) / 2) + ((plateNum2) / 2))).ToString();
                        }
                    }
                    else
                    {
                        // A symmetric two-pass name shows both counts as given, e.g. "-30/20".
                        productName = productName + "-" + plateNum.ToString() + "/" + plateNum2.ToString();
                    }
                }
                else
                {
                    // Any pass count other than 2 shows the sum of both counts, e.g. 30 and 20
                    // give "-50".
                    productName = productName + "-" + (plateNum + plateNum2).ToString();
                }
            }

            if (!iseQCalc)
            {
                // XB37 and XB12 append size and length, e.g. connSize "DN25" and connL 250 give "
                // DN25 (250mm)"; connL is formatted with the current culture.
                if (plateType.Contains("XB37") || plateType.Contains("XB12"))
                {
                    productName = productName + " " + connSize + " (" + connL.ToString() + "mm)";
                }
            }
            if (!iseQCalc)
            {
                // These XB types append only the connection size, with no length.
                if (plateType.Contains("XB10") || plateType.Contains("XB20") || plateType.Contains("XB30") || plateType.Contains("XB40"))
                {
                    productName = productName + " " + connSize;
                }
            }
            return productName;
        }

        #region ... Show accessories,attach porduct image and PAD ...

        /// <summary>
        /// True for every XB exchanger, and for XG exchangers unless appType is exactly "X China".
        /// </summary>
        public bool hasResultAccessories(string appType, string hexType)
        {
            bool isAccessories = false;
            if (hexType == "XB" || ((hexType == "XG" && appType != "X China")))
            {
                isAccessories = true;
            }
            return isAccessories;
        }

        /// <summary>
        /// PAD is offered by default. It is not offered for XB, nor for a two-pass XGM050 that is
        /// mixed while asymmetric mode is off.
        /// </summary>
        public bool hasResultPAD(string hexType, string plateType, int passNum, bool isMixed, bool asyMetricalMode)
        {
            bool isPAD = true;
            if (hexType == "XB")
            {
                isPAD = false;
            }
            else
            {
                if (plateType.Contains("XGM050") && passNum == 2)
                {
                    if (isMixed && !asyMetricalMode)
                    {
                        isPAD = false;
                    }
                }
            }
            return isPAD;
        }

        public bool isElnovexProduct(string hexType, string plateType)
        {
            // XGS exchangers and XGF plates both count, except the four listed XGF sizes.
            if (hexType == "XGS" ||
                (plateType.Contains("XGF") && !(plateType.Contains("100-034") || plateType.Contains("100-035") || plateType.Contains("100-050") || plateType.Contains("100-066"))))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region ... Get result hex products from Hexname ...

        /// <summary>
        /// Splits a result name into seven strings, always in this order: plate type, channel type,
        /// pass type, first plate number, second plate number, connection size and connection
        /// length. Parts that are not found stay empty. X-, XBDW- and TR-style names (but not XGC)
        /// are parsed here. XGC and B3 names use a fixed layout. All others are parsed by
        /// RCListQuery.
        /// </summary>
        public List<string> getItemsFromResultsHexName(string hexName)
        {
            List<string> pnList = new List<string>();
            string plateType = "";
            string channelType = "";
            string passType = "";
            string pn = "";
            string pn2 = "";
            string connSize = "";
            string connLength = "";
            string plateNumber = "";
            int i = 0;
            int j = 0;
            if (heatType(hexName) != "XGC" && (hexName.Substring(0, 1) == "X" || hexName.Contains("XBDW") || hexName.Substring(0, 2) == "TR"))
            {
                if (hexName.Contains("XGF") || hexName.Contains("TRF"))
                {
                    // XGF and TRF names start the dash search at index 7, skipping the dash inside
                    // plate types such as "XGF100-034".
                    i = hexName.IndexOf("-", 7);
                }
                else
                {
                    i = hexName.IndexOf("-");
                }
                if (hexName.Contains("SB"))
                {
                    // For names containing "SB", the split point moves three characters right, so
                    // those characters stay in the plate type.
                    i = i + 3;
                }
                if (i > 0)
                {
                    // The pass type is the one character after the dash. The plate-number text
                    // starts two characters after the dash, skipping the pass character and the
                    // one that follows it.
                    passType = hexName.Substring(i + 1, 1);
                    plateType = hexName.Substring(0, i);
                    pn = hexName.Substring(i + 3);
                    //plate type and channel type
                    if (plateType.Substring(3).Contains("H+"))
                    {
                        // Channel codes are searched after the first three characters, in this
                        // order: two-letter and numbered codes come before single letters, so "HM"
                        // is not taken as "H" and "M1" is not taken as "M".
                        channelType = "H+";
                    }
                    else if (plateType.Substring(3).Contains("HH"))
                    {
                        channelType = "HH";
                    }
                    else if (plateType.Substring(3).Contains("HM"))
                    {
                        channelType = "HM";
                    }
                    else if (plateType.Substring(3).Contains("ML"))
                    {
                        channelType = "ML";
                    }
                    else if (plateType.Substring(3).Contains("MH"))
                    {
                        channelType = "MH";
                    }
                    else if (plateType.Substring(3).Contains("LH"))
                    {
                        channelType = "LH";
                    }
                    else if (plateType.Substring(3).Contains("H"))
                    {
                        channelType = "H";
                    }
                    else if (plateType.Substring(3).Contains("L"))
                    {
                        channelType = "L";
                    }
                    else if (plateType.Substring(3).Contains("M1"))
                    {
                        channelType = "M1";
                    }
                    else if (plateType.Substring(3).Contains("M2"))
                    {
                        channelType = "M2";
                    }
                    else if (plateType.Substring(3).Contains("M"))
                    {
                        channelType = "M";
                    }
                    else if (plateType.Substring(3).Contains("X"))
                    {
                        channelType = "X";
                    }

                    if (channelType != "")
                    {
                        // The channel is widened to run from its first position to the split
                        // point, or to the first dash for "-SB" names, and is then removed from
                        // the plate type. For example, plateType "XB12HM" with the split at 6
                        // gives channel "HM" and plate type "XB12".
                        j = plateType.IndexOf(channelType, 3);
                        if (j > 0)
                        {
                            if (hexName.Contains("-SB"))
                            {
                                channelType = plateType.Substring(j, plateType.IndexOf("-") - j);
                            }
                            else
                            {
                                channelType = plateType.Substring(j, i - j);
                            }
                            plateType = plateType.Substring(0, 3) + plateType.Substring(3).Replace(channelType, "");
                        }
                    }
                    else
                    {
                        // With no channel letter in the plate type, a later dash can carry the
                        // channel: text containing both L and H becomes "LH", and anything else
                        // leaves the channel empty.
                        j = hexName.IndexOf("-", i + 1);
                        if (j > 0)
                        {
                            channelType = hexName.Substring(j + 1);
                            if (channelType.Contains("L") && channelType.Contains("H"))
                            {
                                channelType = "LH";
                            }
                            else
                            {
                                channelType = "";
                            }
                        }
                    }
                    //pn and connSize
                    i = pn.IndexOf(' ');
                    if (i > 0)
                    {
                        // Text after the first space holds the connection, as
                        // GetResultHeatExchangerName writes it. For example, "20/18 DN25 (250mm)"
                        // gives size "DN25", length "250" and plate numbers "20/18".
                        string[] connItem = pn.Substring(i).Split('(');
                        connSize = connItem[0].TrimEnd().TrimStart();
                        if (connItem.Count() > 1)
                        {
                            string connL = connItem[1].TrimEnd(')');
                            connLength = connL.Trim('m').TrimEnd();
                        }
                        pn = pn.Substring(0, i);
                    }

                    if (pn.Contains("/"))
                    {
                        string[] pnArr = new string[2];
                        // "a/b" fills both plate numbers; a single number leaves the second empty.
                        pnArr = pn.Split('/');
                        plateNumber = pnArr[0];
                        pn2 = pnArr[1];
                    }
                    else
                    {
                        plateNumber = pn;
                        pn2 = "";
                    }
                }
            }
            else if (heatType(hexName) == "XGC" || hexName.Substring(0, 2) == "B3")
            {
                // XGC and B3 names split at the first dash from index 4. The character before the
                // dash is the channel, everything before it is the plate type, the plate number
                // starts three characters after the dash, and the pass is always "1".
                i = hexName.IndexOf("-", 4);
                if (i > 0)
                {
                    plateType = hexName.Substring(0, i - 1);
                    channelType = hexName.Substring(i - 1, 1);
                    plateNumber = hexName.Substring(i + 3);
                    passType = "1";
                }
            }
            else
            {
                RCListQuery rcList = new RCListQuery();
                List<string> rcInfo = rcList.getItemsFromResultsHexName(hexName);
                int nLetter = rcInfo[0].Length;
                // A trailing "-1" is dropped from the plate type. An empty channel is then taken
                // from the text after the plate type's dash, or set to "M" when there is no dash;
                // B3 plate types are left without a channel.
                plateType = (rcInfo[0].Substring(nLetter - 2) == "-1") ? rcInfo[0].Substring(0, nLetter - 2) : rcInfo[0];
                channelType = rcInfo[1];
                if (channelType == "" && plateType.Substring(0, 2) != "B3")
                {
                    i = plateType.IndexOf("-");
                    if (i > 0)
                    {
                        channelType = plateType.Substring(i + 1);
                    }
                    else
                    {
                        channelType = "M";
                    }
                }
                passType = "1";
                plateNumber = rcInfo[2];
            }
            pnList.Add(plateType);
            pnList.Add(channelType);
            pnList.Add(passType);
            pnList.Add(plateNumber);
            pnList.Add(pn2);
            pnList.Add(connSize);
            pnList.Add(connLength);
            return pnList;
        }

        /// <summary>
        /// Accepts "a/b", "aHbL", "bLaH" or a plain number. Element 1 stays 0 for a plain number.
        /// Convert.ToInt32 throws on any other text.
        /// </summary>
        public int[] getPlateNumberFromHexName(string pnHexName)
        {
            int[] pnArr = new int[2];
            int i = 0, j = 0;
            //pn on results list
            i = pnHexName.IndexOf("/");
            if (i > 0)
            {
                pnArr[0] = Convert.ToInt32(pnHexName.Substring(0, i));
                pnArr[1] = Convert.ToInt32(pnHexName.Substring(i + 1));
            }
            else
            {
                i = pnHexName.IndexOf("H");
                j = pnHexName.IndexOf("L");
                if (i > 0 && j > 0)
                {
                    // The H count always goes to element 0. For example, "30H20L" and "20L30H"
                    // both give [30, 20], which matches the crossover suffix built by
                    // GetResultHeatExchangerName. A letter at index 0 fails the i > 0 && j > 0
                    // test, so the whole text goes to Convert.ToInt32.
                    pnArr[0] = Convert.ToInt32((j < i) ? pnHexName.Substring(j + 1, i - j - 1) : pnHexName.Substring(0, i));
                    pnArr[1] = Convert.ToInt32((j < i) ? pnHexName.Substring(0, j) : pnHexName.Substring(i + 1, j - i - 1));
                }
                else
                {
                    pnArr[0] = Convert.ToInt32(pnHexName);
                }
            }
            return pnArr;
        }

        /// <summary>
        /// Parses a "left/right" group into [left main, right main, left extra, right extra]. For
        /// channel "HM", "1*20H+5M/2*18H+4M" gives [20, 18, 5, 4]. The group must contain "/";
        /// otherwise IndexOf returns -1 and Substring throws.
        /// </summary>
        public int[] getChannelNumberFromGroup(string group, string channelType)
        {
            int[] numArr = new int[4];
            string[] chType = new string[2] { " ", " " };
            // Two-letter mixed channels are removed letter by letter. Single codes, "H+", "M1" and
            // "M2" are removed whole, and the unused slot stays " ", so it only strips spaces.
            if (channelType.Length >= 2 && channelType != "H+" && channelType != "M1" && channelType != "M2")
            {
                chType[0] = channelType.Substring(0, 1);
                chType[1] = channelType.Substring(1);
            }
            else
            {
                chType[0] = (channelType != "") ? channelType : " ";
            }

            int idx = group.IndexOf("/");
            string str1 = group.Substring(0, idx);
            string str2 = group.Substring(idx + 1);

            // Replace removes every occurrence of the prefixes and channel letters, not just the
            // first, leaving digits and an optional "+".
            str1 = str1.Replace("1*", "").Replace("2*", "").Replace(chType[0], "").Replace(chType[1], "");
            if (str1.Contains("("))
            {
                str1 = str1.Replace("(", "");
            }
            if (str1.Contains(")"))
            {
                str1 = str1.Replace(")", "");
            }
            int i1 = str1.IndexOf("+");
            if (i1 > 0)
            {
                numArr[0] = Convert.ToInt32(str1.Substring(0, i1));
                numArr[2] = Convert.ToInt32(str1.Substring(i1 + 1));
            }
            else
            {
                numArr[0] = Convert.ToInt32(str1);
            }

            str2 = str2.Replace("1*", "").Replace("2*", "").Replace(chType[0], "").Replace(chType[1], "");
            if (str2.Contains("("))
            {
                str2 = str2.Replace("(", "");
            }
            if (str2.Contains(")"))
            {
                str2 = str2.Replace(")", "");
            }
            int i2 = str2.IndexOf("+");
            if (i2 > 0)
            {
                numArr[1] = Convert.ToInt32(str2.Substring(0, i2));
                numArr[3] = Convert.ToInt32(str2.Substring(i2 + 1));
            }
            else
            {
                numArr[1] = Convert.ToInt32(str2);
            }
            return numArr;
        }

        #endregion

        #region ... Set Design Pressure values ...

        /// <summary>
        /// Returns the plant's distinct frame design pressures for the plate type (substring
        /// match), keeping only those at least the requested maximum operating pressure. The result
        /// is then passed to checkResultsinPNrange with the product name and total plate count.
        /// </summary>
        public List<string> getFrameDesignPressureList(string plantName, string plateType, string inputPThickness, string inputmaxOpress, string productName, int totalPN)
        {
            List<string> designPressure = new List<string>();
            string tableName = string.Format("{0}ComponentInfo", plantName);
            string strSQL = string.Format("select distinct DesignPressure from {0} where ProductType like '%' || @plateType || '%' and Category = 'Frame'", tableName);
            if (inputPThickness != "Auto")
            {
                // A specific thickness also accepts frames whose thickness is stored as 'Auto'.
                strSQL = string.Format("{0} and (PlateThickness = @plateThickness or PlateThickness = 'Auto')", strSQL);
            }

            int maxOpress = 0;
            int[] maxOpressList;
            // maxOpress stays 0 for "Auto", so every pressure passes the filter below.
            if (!(inputmaxOpress == "Auto" || inputmaxOpress == "Auto/Auto"))
            {
                maxOpressList = new int[2];
                maxOpressList = getMaxOpressValue(inputmaxOpress);
                maxOpress = Math.Max(maxOpressList[0], maxOpressList[1]);
            }

            IDbConnection conn = Helper.GetConnection();
            if (conn.State==ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand command = conn.CreateCommand();
            command.CommandText = strSQL;
            command.CommandType = CommandType.Text;
            addParameter(command, "@plateType", plateType);
            // The thickness is bound under the same condition that added its placeholder, so the
            // command and the SQL stay in step.
            if (inputPThickness != "Auto")
            {
                addParameter(command, "@plateThickness", inputPThickness);
            }
            IDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                int pressure = 0;
                try
                {
                    // A value that is not an integer counts as 0, so it is kept only when no
                    // pressure was requested.
                    pressure = Convert.ToInt32(reader[0].ToString());
                }
                catch { }
                if (pressure >= maxOpress)
                {
                    designPressure.Add(reader[0].ToString());
                }
            }
            reader.Close();
            command.Dispose();

            designPressure = checkResultsinPNrange(productName, totalPN, designPressure,"MaxOpress",plantName);
            return designPressure;
        }

        /// <summary>
        /// For a non-standard XGF plate outside the exception list, returns the smaller of the two
        /// pressures as text, e.g. "16" and "10" give "10". If either fails to parse, it returns an
        /// empty string. All other cases return maxOpressMCF unchanged.
        /// </summary>
        public string setMCUnitDPvalue(bool isStandard, string plantName, string plateType, string maxOpressPG, string maxOpressMCF)
        {
            string homo2MaxOpress = "";
            string[] MCUnitDPexceptArr = new string[] { "XGM032", "XGM050", "XGF100-034", "XGF100-035", "XGF100-050", "XGF100-066" };
            // Substring(0,3) runs only when isStandard is false, and the exception list matches
            // whole plate types, not prefixes.
            if (!isStandard && plateType.Substring(0,3) == "XGF" && !MCUnitDPexceptArr.Contains(plateType))
            {
                try
                {
                    double pgMaxOpress = Convert.ToDouble(maxOpressPG);
                    double mcfMaxOpress = Convert.ToDouble(maxOpressMCF);
                    homo2MaxOpress = Math.Min(pgMaxOpress, mcfMaxOpress).ToString();
                }
                catch
                {

                }
            }
            else
            {
                homo2MaxOpress = maxOpressMCF;
            }
            return homo2MaxOpress;
        }
        #endregion
    }
}
