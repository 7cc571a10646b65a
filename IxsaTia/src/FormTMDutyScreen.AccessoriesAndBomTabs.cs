/*
 * Fills the accessories, punch-list and BOM grids for one of two result objects: a selection index
 * of 1 picks SelectedResult, and any other value picks SelectedResult1. Each update method returns
 * early when DataGridViewSelection has no selected row. Unless a saved solution was loaded, punch
 * and BOM data are recomputed through punchBomPad and copied into form fields.
 * UpdateTabControlPunchCode then reads two of those fields, punchPlateCode and punchGasketCode,
 * and writes into rows that UpdateTabControlPunch laid out, so it must run after both of the other
 * punch and BOM updates. Piece counts typed into the accessories grid are turned into whole
 * numbers for display and kept in AccPCS, which the accessories rebuild reads.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        #region Accessories:
        /// <summary>
        /// Looks up, or for an eQ calculation reuses, the accessory codes, names and prices of the
        /// chosen result. It then shows a bold heading row at index 0 and one row per accessory
        /// below it. If there are no accessories, the tab is removed instead.
        /// </summary>
        protected virtual void UpdateTabControlAccessories()
        {
            if (DataGridViewSelection.SelectedRows.Count < 1)
            {
                return;
            }
            // The price checks further down read this column setting before writing column 2.
            clmAccGPL.Visible = true;
            SinglePhaseHeatExchangerResults SelectedResultTemp = new SinglePhaseHeatExchangerResults();
            // The same selection rule appears in every method here: index 1 means SelectedResult,
            // and any other value means SelectedResult1.
            if (dgvSelectIndex == 1)
            {
                SelectedResultTemp = SelectedResult;
            }
            else
            {
                SelectedResultTemp = SelectedResult1;
            }

            bool isStandardCalc;
            string selectedPlateType, selectedChannelType, accessoriesMaterial, connSize, maxOpress;
            int side1PassNumber, plateNumber, plateNumber2;
            // Only a non-eQ calculation looks the accessories up again. An eQ calculation keeps
            // the accessoriesCodeList and accessoriesDataEnglish already held by the result.
            if(!iseQCalc)
            {
                isStandardCalc = SelectedResultTemp.isstandardCalc;
                selectedPlateType = "";
                selectedChannelType = "";
                connSize = "";
                maxOpress = "";
                selectedPlateType = SelectedResultTemp.PlateType;
                selectedChannelType = SelectedResultTemp.ChannelType;
                side1PassNumber = SelectedResultTemp.Side1PassNumber;
                plateNumber = SelectedResultTemp.PlateNumber;
                plateNumber2 = SelectedResultTemp.PlateNumber2;
                connSize = SelectedResultTemp.connSize;
                maxOpress = SelectedResultTemp.maxOpress;
                // && binds tighter than ||, so the inner test is (L and not standard) or M. For
                // example, "HL" becomes "H" only when isStandardCalc is false, "HM" always becomes
                // "H", "LM" becomes "L", and "ML" becomes "M".
                if ((selectedChannelType.Contains("H") && (selectedChannelType.Contains("L") && !isStandardCalc || selectedChannelType.Contains("M"))) || selectedChannelType.Contains("L") && selectedChannelType.Contains("M"))
                {
                    //incase channel type: HL, HM and LM difference only for standard caculation
                    selectedChannelType = selectedChannelType.Substring(0,1);
                }
                // The product name built from plate type, reduced channel type and side 1 pass
                // count is the lookup key for both accessory queries below.
                string PIFString = query_DEN.getProductName(selectedPlateType, selectedChannelType, side1PassNumber);
                string accessoriesData = "", accessoriesNewCode;
                string currLang = GetLanguage();

                // Both queries get the combined plate count. For example, 20 + 10 gives 30. The
                // code query returns the code list, and the data query returns the names in the
                // current language.
                accessoriesNewCode = query_DENAcc.getAccessories(PIFString, plateNumber + plateNumber2, connSize, maxOpress);
                accessoriesData = query_DENAcc.getAccessoriesData(PIFString, plateNumber + plateNumber2, currLang, connSize, maxOpress);
                // These stored strings are what the empty check and the splitting below read.
                SelectedResultTemp.accessoriesCode = accessoriesNewCode;
                SelectedResultTemp.accessoriesName = accessoriesData;
            }
            string accessoriesCode = SelectedResultTemp.accessoriesCode;
            string accessoriesName = SelectedResultTemp.accessoriesName;
            // When nothing is found the method returns before Rows.Clear, so the grid keeps its
            // old rows and only the tab is taken away.
            if ((!iseQCalc && (accessoriesCode == null || accessoriesCode == "")) || (iseQCalc && (SelectedResultTemp.accessoriesCodeList == null || SelectedResultTemp.accessoriesCodeList.Length == 0)))
            {
                if (TabControlDetails.TabPages.Contains(tabAcResults))
                {
                    TabControlDetails.TabPages.Remove(tabAcResults);
                }
                return;
            }
            Font font1 = new Font("Tahoma", 9, FontStyle.Bold);
            List<string> accessoriesCodeList = new List<string>();
            List<string> accessoriesDataList = new List<string>();
            List<string> accessoriesGPLList = new List<string>();
            
            // In the non-eQ case, entries are separated by ';', and the code and name strings are
            // in the same order. Index j in both therefore refers to the same accessory.
            string[] codeList = iseQCalc ? SelectedResultTemp.accessoriesCodeList : accessoriesCode.Split(';');
            string[] dataEnglish = iseQCalc ? SelectedResultTemp.accessoriesDataEnglish : accessoriesName.Split(';');
            string[] codeString = new string[2];
            if(!iseQCalc)
            {
                string[] codeList1 = new string[codeList.Length];
                string[] GPL = new string[codeList.Length];
                for (int j = 0; j < codeList.Length; j++)
                {
                    //Split accessories code string here to accessories code and GPL
                    codeString = codeList[j].Split('-');
                    // For an entry such as "ABC-120", the code is "ABC" and the price is "120". An
                    // entry with no '-' leaves GPL[j] null, and any part after a second '-' is
                    // dropped.
                    codeList1[j] = codeString[0];
                    if (codeString.Length > 1)
                    {
                        GPL[j] = codeString[1];
                    }
                }
                SelectedResultTemp.accessoriesGPL = new string[codeList.Length];
                SelectedResultTemp.accessoriesCodeList = new string[codeList.Length];
                // The parsed arrays replace the stored lists, so the rows below show codes without
                // the price suffix.
                SelectedResultTemp.accessoriesGPL = GPL;
                SelectedResultTemp.accessoriesCodeList = codeList1;
            }
            // accessoriesDataList is read by the same index j as the code list, so it needs at
            // least as many names as there are codes.
            foreach (var item in dataEnglish)
            {
                accessoriesDataList.Add(item.ToString());
            }

            DataGridViewAccessories.Rows.Clear();
            // Saved counts are reused only if at least one entry is not "0". For example,
            // {"0","2"} shows 0 and 2, while {"0","0"} resets every row to "0".
            bool isAccessoriesCodeListReloadSave = false;
            if (SelectedResultTemp.AccPCS != null)
            {
                foreach (string PCS in SelectedResultTemp.AccPCS)
                {
                    if (PCS != "0")
                    {
                        isAccessoriesCodeListReloadSave = true;
                        break;
                    }
                }
            }
            DataGridViewAccessories.Visible = true;
            // Row 0 holds the column headings inside the grid itself, so accessory j is at row j +
            // 1. The edit handler relies on this offset.
            DataGridViewAccessories.Rows.Add();
            DataGridViewAccessories.Rows[0].Cells[0].Value = resHeat.GetString("accessoriesCode");
            DataGridViewAccessories.Rows[0].Cells[1].Value = resHeat.GetString("accessoriesItem");
            if (clmAccGPL.Visible)
            {
                // priceName is the heading text of the price column.
                DataGridViewAccessories.Rows[0].Cells[2].Value = priceName;
            }
            
            DataGridViewAccessories.Rows[0].Cells[3].Value = resHeat.GetString("accessoriesPcs");
            DataGridViewAccessories.Rows[0].Cells[3].ToolTipText = "Pcs:\n  Select the numbers of pieces of the accessories to be included in the ReportOut datasheet.\vNote, the chosen accessories will not be added to the GPL of the HEX.";
            DataGridViewAccessories.Rows[0].Cells[0].Style.Font = font1;
            DataGridViewAccessories.Rows[0].Cells[1].Style.Font = font1;
            DataGridViewAccessories.Rows[0].Cells[2].Style.Font = font1;
            DataGridViewAccessories.Rows[0].Cells[3].Style.Font = font1;

                // If the first code is an empty string, only the heading row is shown.
                if (SelectedResultTemp.accessoriesCodeList.Length > 0 && SelectedResultTemp.accessoriesCodeList[0] != "")
                {
                    for (int j = 0; j < SelectedResultTemp.accessoriesCodeList.Length; j++)
                    {
                        DataGridViewAccessories.Rows.Add();
                        DataGridViewAccessories.Rows[j + 1].Cells[0].Value = SelectedResultTemp.accessoriesCodeList[j] ;
                        DataGridViewAccessories.Rows[j + 1].Cells[1].Value = accessoriesDataList[j];
                        if (clmAccGPL.Visible)
                        {
                            string tempGPL = "";
                            tempGPL = SelectedResultTemp.accessoriesGPL[j];
                            // A price of "0" is shown as "N/A". Any other price is parsed and
                            // multiplied by the rate between the currency named by usedCurrent and
                            // the result's defaultCurrent. For example, 100 at rate 1.1 shows as
                            // 110 in the FormatCost format.
                            if (tempGPL == "0")
                            {
                                tempGPL = "N/A";
                            }
                            else
                            {
                                double temp = strHelp.stringConverttoDouble(tempGPL);
                                tempGPL = (temp * query_ERate.getCurrencyRateData(resHeat.GetString(usedCurrent), SelectedResultTemp.defaultCurrent, RMBtoEUR, USDtoEUR, GBPtoEUR)).ToString(FormUnits.FormatCost);
                            }
                            DataGridViewAccessories.Rows[j + 1].Cells[2].Value =tempGPL;
                        }
                        // Without saved counts, every accessory starts at zero pieces.
                        if (isAccessoriesCodeListReloadSave)
                        {
                                DataGridViewAccessories.Rows[j+ 1].Cells[3].Value = SelectedResultTemp.AccPCS[j];
                        }
                        else
                        {
                            DataGridViewAccessories.Rows[j + 1].Cells[3].Value = "0";
                        }
                    }
                }
        }

        /// <summary>
        /// Runs after a cell edit, but acts only on the Pcs column (index 3). It walks every
        /// accessory row from index 1, skipping the heading. Each changed value is shown through
        /// DGVAccPcsIntCheck, while AccPCS keeps the text as it was typed.
        /// </summary>
        private void DataGridViewAccessories_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                SinglePhaseHeatExchangerResults SelectedResultTemp = new SinglePhaseHeatExchangerResults();
                if (dgvSelectIndex == 1)
                {
                    SelectedResultTemp = SelectedResult;
                }
                else
                {
                    SelectedResultTemp = SelectedResult1;
                }
                for (int j = 1; j < DataGridViewAccessories.Rows.Count; j++)
                {
                    string temp = DataGridViewAccessories.Rows[j].Cells[3].Value.ToString();
                    if (SelectedResultTemp.AccPCS == null)
                    {
                        // The array is sized by the row count, which includes the heading row, so
                        // it has one more slot than there are accessories. For example, 3
                        // accessories give 4 rows and indices 0 to 2 are used. After this
                        // allocation every entry is null, so each row counts as changed on the
                        // first edit.
                        SelectedResultTemp.AccPCS = new string[DataGridViewAccessories.Rows.Count];
                    }
                    // Row j maps to AccPCS[j - 1] because of the heading row at index 0.
                    if (SelectedResultTemp.AccPCS[j - 1] != temp)
                    {
                        DataGridViewAccessories.Rows[j].Cells[3].Value = DGVAccPcsIntCheck(temp);
                        SelectedResultTemp.AccPCS[j - 1] = temp;
                    }
                }
            }
        }
        /// <summary>
        /// Turns typed text into a whole number, going through float so decimal input is accepted.
        /// Convert.ToInt32 rounds to the nearest integer with ties to even, and parsing uses the
        /// current culture. For example, "2.6" gives "3", "2.5" gives "2", "-1" stays "-1", and
        /// text that cannot be parsed or is out of range gives "0".
        /// </summary>
        protected string DGVAccPcsIntCheck(string items)
        {
            string result = "";
            try
            {
                float item1 = System.Convert.ToSingle(items);
                int item = System.Convert.ToInt32(item1);
                result = System.Convert.ToString(item);
            }
            catch
            {
                result = "0";
            }
            return result;
        }

#endregion
        #region punch plate and BOM:

        /// <summary>
        /// Lays out the punch grid in a fixed order: a blank row 0, then a summary row 1 copied
        /// from the details grid. Next come the assembly spec (rows 3 to 9) and the punch summary
        /// table (heading at row 12, entries after it). The hanging spec table comes last, and
        /// UpdateTabControlPunchCode finds its rows by index.
        /// </summary>
        protected virtual void UpdateTabControlPunch()
        {
            // The grid is cleared before the selection check, so it is left empty when no row is
            // selected.
            dataGridViewPunch.Rows.Clear();
            if (DataGridViewSelection.SelectedRows.Count < 1)
            {
                return;
            }
            SinglePhaseHeatExchangerResults SelectedResultTemp = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                SelectedResultTemp = SelectedResult;
            }
            else
            {
                SelectedResultTemp = SelectedResult1;
            }
            Font font1 = new Font("Tahoma", 9, FontStyle.Bold);
            int plateNumber = SelectedResultTemp.PlateNumber;
            int plateNumber2 = SelectedResultTemp.PlateNumber2;
            string grouping = SelectedResultTemp.grouping;
            int chP1S1 = SelectedResultTemp.chP1S1;
            int chP1S2 = SelectedResultTemp.chP1S2;
            int chP2S1 = SelectedResultTemp.chP2S1;
            int chP2S2 = SelectedResultTemp.chP2S2;
            int side1PassNumber = SelectedResultTemp.Side1PassNumber;
            string plateType = SelectedResultTemp.PlateType;
            string channelType = SelectedResultTemp.ChannelType;
            bool isFB = SelectedResultTemp.isFishBone;
            string heatExchangerName = SelectedResultTemp.HeatExchangerName;
            bool isstandardCalc = SelectedResultTemp.isstandardCalc;

            // For a loaded file with a solution, the punch fields are used as they are instead of
            // being recomputed.
            if (!isLoadFileWithSolution)
            {
                // The last argument is true only when the heat exchanger name contains "XG10-1".
                punchBomPad.GetPunchList(isstandardCalc, SelectedResultTemp.DENGroupingModeNum, plateType, channelType, chP1S1, chP1S2, chP2S1, chP2S2, plateNumber, plateNumber2, side1PassNumber, isFB, heatExchangerName.Contains("XG10-1"));
                punchSummeryNo = punchBomPad.punchSummeryNo;
                punchSummeryPlate = punchBomPad.punchSummeryPlate;
                punchSummeryCode = punchBomPad.punchSummeryCode;
                punchNoList = punchBomPad.punchNoList;
                punchCodeList = punchBomPad.punchCodeList;
                punchFlowinSide = punchBomPad.punchFlowinSide;
                punchPlateProfile = punchBomPad.punchPlateProfile;
            }
            dataGridViewPunch.Rows.Add();
            int i = 0;
            dataGridViewPunch.Rows.Add();
            i++;
            // The summary row copies the first six cells of row 0 of DataGridViewDetails and makes
            // cells 0, 2 and 4 bold.
            dataGridViewPunch.Rows[i].Cells[0].Value = DataGridViewDetails.Rows[0].Cells[0].Value;
            dataGridViewPunch.Rows[i].Cells[1].Value = DataGridViewDetails.Rows[0].Cells[1].Value;
            dataGridViewPunch.Rows[i].Cells[2].Value = DataGridViewDetails.Rows[0].Cells[2].Value;
            dataGridViewPunch.Rows[i].Cells[3].Value = DataGridViewDetails.Rows[0].Cells[3].Value;
            dataGridViewPunch.Rows[i].Cells[4].Value = DataGridViewDetails.Rows[0].Cells[4].Value;
            dataGridViewPunch.Rows[i].Cells[5].Value = DataGridViewDetails.Rows[0].Cells[5].Value;
            dataGridViewPunch.Rows[i].Cells[0].Style.Font = font1;
            dataGridViewPunch.Rows[i].Cells[2].Style.Font = font1;
            dataGridViewPunch.Rows[i].Cells[4].Style.Font = font1;
            i++;
            dataGridViewPunch.Rows.Add();
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = resHeat.GetString("AssemblySpec") + ":";
            dataGridViewPunch.Rows[i].Cells[0].Style.Font = font1;
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = resHeat.GetString("Connections") + ":";
            // The connection text is fixed and does not depend on the result.
            dataGridViewPunch.Rows[i].Cells[1].Value = "T11>T12, T21>T22";
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = lblPlateNumber.Text + ":";
            // The plate count shown is the sum of both plate numbers.
            dataGridViewPunch.Rows[i].Cells[1].Value = plateNumber + plateNumber2;
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = resHeat.GetString("numGaskets");
            string[] dynamFlowLengths = new string[] { "XGM032", "XGM050", "XGF100-034", "XGF100-035", "XGF100-050", "XGF100-066" };
            // XB plate types show "---" for gaskets. Other types show the plate count plus one,
            // unless the Kamnik rule below applies.
            if (!plateType.Contains("XB"))
            {
                // for min number of gasket fram 080H, dynamic flow length number of gaskets no limit
                if(plantName.Contains("Kamnik") && dynamFlowLengths.Contains(plateType))
                {
                    // A single pass gives 3 gaskets, or 5 for XGM050 with an HM or ML channel
                    // type. Any other pass count gives 4.
                    if (side1PassNumber == 1)
                    {
                        if (plateType.Contains("XGM050"))
                        {
                            if (channelType.Contains("HM") || channelType.Contains("ML"))
                            {
                                dataGridViewPunch.Rows[i].Cells[1].Value = 5;
                            }
                            else
                            {
                                dataGridViewPunch.Rows[i].Cells[1].Value = 3;
                            }
                        }
                        else
                        {
                            dataGridViewPunch.Rows[i].Cells[1].Value = 3;
                        }
                    }
                    else
                    {
                        dataGridViewPunch.Rows[i].Cells[1].Value = 4;
                    }
                }
                else
                {
                    // For example, 20 + 10 plates give 31 gaskets.
                    dataGridViewPunch.Rows[i].Cells[1].Value = plateNumber + plateNumber2 + 1;
                }

            }
            else
            {
                dataGridViewPunch.Rows[i].Cells[1].Value = "---";
            }
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = resHeat.GetString("Grouping");
            dataGridViewPunch.Rows[i].Cells[1].Value = grouping;
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = lblPlateMaterial.Text + ":";
            dataGridViewPunch.Rows[i].Cells[1].Value = cbMCPlateMaterial.Text;
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = lblGasketMaterial.Text + ":";
            // As with the gasket count, XB plate types show "---" instead of a gasket material.
            if (!plateType.Contains("XB"))
            {
                dataGridViewPunch.Rows[i].Cells[1].Value = cbMCGasketMaterial.Text;
            }
            else
            {
                dataGridViewPunch.Rows[i].Cells[1].Value = "---";
            }
            i++;
            dataGridViewPunch.Rows.Add();
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = resHeat.GetString("PunchListSum");
            dataGridViewPunch.Rows[i].Cells[0].Style.Font = font1;
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = resHeat.GetString("Quantity");
            dataGridViewPunch.Rows[i].Cells[1].Value = resHeat.GetString("PunchCode");
            dataGridViewPunch.Rows[i].Cells[0].Style.Font = font1;
            dataGridViewPunch.Rows[i].Cells[1].Style.Font = font1;
            // The profile heading and values are shown only when punchSummeryPlate does not
            // contain an empty string.
            if (!punchSummeryPlate.Contains(""))
            {
                dataGridViewPunch.Rows[i].Cells[2].Value = resHeat.GetString("PlateProfile");
                dataGridViewPunch.Rows[i].Cells[2].Style.Font = font1;
            }

            // punchSummeryNo, punchSummeryCode and punchSummeryPlate are read by the same index,
            // so they must run in parallel. Each entry adds one row after the heading at row 12.
            for (int j = 0; j < punchSummeryCode.Count; j++)
            {
                i++;
                dataGridViewPunch.Rows.Add();
                dataGridViewPunch.Rows[i].Cells[0].Value = punchSummeryNo[j];
                dataGridViewPunch.Rows[i].Cells[1].Value = punchSummeryCode[j];
                if (!punchSummeryPlate.Contains(""))
                {
                    dataGridViewPunch.Rows[i].Cells[2].Value = punchSummeryPlate[j];
                }
            }

            // With n summary entries, the blank row is 13 + n, the hanging spec title is 14 + n
            // and its column headings are 15 + n. Plate rows start at 16 + n.
            i++;
            dataGridViewPunch.Rows.Add();
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = resHeat.GetString("Hangingspec") +":";
            dataGridViewPunch.Rows[i].Cells[0].Style.Font = font1;
            i++;
            dataGridViewPunch.Rows.Add();
            dataGridViewPunch.Rows[i].Cells[0].Value = resHeat.GetString("PlateNo");
            dataGridViewPunch.Rows[i].Cells[1].Value = resHeat.GetString("PunchCode");
            dataGridViewPunch.Rows[i].Cells[2].Value = resHeat.GetString("FlowinSide");
            dataGridViewPunch.Rows[i].Cells[0].Style.Font = font1;
            dataGridViewPunch.Rows[i].Cells[1].Style.Font = font1;
            dataGridViewPunch.Rows[i].Cells[2].Style.Font = font1;
            // Whether the profile heading appears depends only on the first entry, but column 3 is
            // filled for every row.
            if (punchPlateProfile[0] != "")
            {
                dataGridViewPunch.Rows[i].Cells[3].Value = resHeat.GetString("PlateProfile");
                dataGridViewPunch.Rows[i].Cells[3].Style.Font = font1;
            }
            
            for (int j = 0; j < punchCodeList.Count; j++)
            {
                i++;
                dataGridViewPunch.Rows.Add();
                dataGridViewPunch.Rows[i].Cells[0].Value = punchNoList[j];
                dataGridViewPunch.Rows[i].Cells[1].Value = punchCodeList[j];
                // Flow-in-side values other than "#" are resource keys and are shown translated. A
                // "#" value is shown as it is.
                dataGridViewPunch.Rows[i].Cells[2].Value = punchFlowinSide[j]!="#"? resHeat.GetString(punchFlowinSide[j]): punchFlowinSide[j];
                dataGridViewPunch.Rows[i].Cells[3].Value = punchPlateProfile[j];
            }
        }
        
        /// <summary>
        /// Adds plate code and gasket code columns (4 and 5) to the hanging spec rows that
        /// UpdateTabControlPunch created. It reads punchPlateCode and punchGasketCode as last
        /// filled by UpdateTabControlBOM.
        /// </summary>
        protected virtual void UpdateTabControlPunchCode(string plateType)
        {
            if (DataGridViewSelection.SelectedRows.Count < 1)
            {
                return;
            }
            Font font1 = new Font("Tahoma", 9, FontStyle.Bold);
            //Update Punch Plate:
            int dynamic = 18 + punchSummeryCode.Count -3;
            // dynamic starts at 18 + n - 3, which is 15 + n, the hanging spec heading row for n
            // summary entries. For example, 2 summary codes put the heading at row 17 and the
            // first plate at row 18.
            if (!punchPlateCode.Contains(""))
            {
                //Punch  Plate text
                dataGridViewPunch.Rows[dynamic].Cells[4].Value = resHeat.GetString("PlateCode") + ":";
                dataGridViewPunch.Rows[dynamic].Cells[4].Style.Font = font1;
            }
            // The gasket column is written only when gasket codes exist.
            if (punchGasketCode.Count > 0)
            {
                //Punch Gasket text
                dataGridViewPunch.Rows[dynamic].Cells[5].Value = resHeat.GetString("GasketCode") + ":";
                dataGridViewPunch.Rows[dynamic].Cells[5].Style.Font = font1;
            }
            // punchPlateCode and punchGasketCode are read with the same index as punchCodeList,
            // one row per hanging plate. Each row must already exist in the punch grid.
            for (int i = 0; i < punchCodeList.Count; i++)
            {
                dynamic+=1;
                //plate punch
                if (!punchPlateCode.Contains(""))
                {
                    //Punch  Plate
                    dataGridViewPunch.Rows[dynamic].Cells[4].Value = punchPlateCode[i];
                }
                if (punchGasketCode.Count > 0)
                {
                    //Punch Gasket
                    dataGridViewPunch.Rows[dynamic].Cells[5].Value = punchGasketCode[i];
                }
            }
        }
        /// <summary>
        /// Builds the BOM grid: a blank row, a summary row copied from the details grid, the
        /// production plant, a bold heading row, then one row per BOM item with a nonzero quantity.
        /// Rows are added one step ahead of the index, so row i is already present when it is
        /// filled and one empty row trails the last entry.
        /// </summary>
        private void UpdateTabControlBOM()
        {
            dataGridViewBOM.Rows.Clear();
            if (DataGridViewSelection.SelectedRows.Count < 1)
            {
                return;
            }
            Font font1 = new Font("Tahoma", 9, FontStyle.Bold);
            dataGridViewBOM.Rows.Add();
            int i = 0;
            dataGridViewBOM.Rows.Add();
            i++;
            dataGridViewBOM.Rows.Add();
            dataGridViewBOM.Rows[i].Cells[0].Value = DataGridViewDetails.Rows[0].Cells[0].Value;
            dataGridViewBOM.Rows[i].Cells[1].Value = DataGridViewDetails.Rows[0].Cells[1].Value;
            dataGridViewBOM.Rows[i].Cells[2].Value = DataGridViewDetails.Rows[0].Cells[2].Value;
            dataGridViewBOM.Rows[i].Cells[3].Value = DataGridViewDetails.Rows[0].Cells[3].Value;
            dataGridViewBOM.Rows[i].Cells[4].Value = DataGridViewDetails.Rows[0].Cells[4].Value;
            dataGridViewBOM.Rows[i].Cells[5].Value = DataGridViewDetails.Rows[0].Cells[5].Value;
            dataGridViewBOM.Rows[i].Cells[0].Style.Font = font1;
            dataGridViewBOM.Rows[i].Cells[2].Style.Font = font1;
            dataGridViewBOM.Rows[i].Cells[4].Style.Font = font1;
            i++;
            dataGridViewBOM.Rows.Add();
            dataGridViewBOM.Rows[i].Cells[0].Value = resHeat.GetString("ProPlant") + ":";
            dataGridViewBOM.Rows[i].Cells[1].Value = plantName;
            dataGridViewBOM.Rows[i].Cells[0].Style.Font = font1;
            i++;
            dataGridViewBOM.Rows.Add();
            dataGridViewBOM.Rows[i].Cells[0].Value = resHeat.GetString("Items");
            dataGridViewBOM.Rows[i].Cells[1].Value = resHeat.GetString("Code");
            dataGridViewBOM.Rows[i].Cells[2].Value = resHeat.GetString("ProCategory");
            dataGridViewBOM.Rows[i].Cells[3].Value = resHeat.GetString("Description");
            dataGridViewBOM.Rows[i].Cells[4].Value = resHeat.GetString("Quantity");
            dataGridViewBOM.Rows[i].Cells[5].Value = clmUnitNumber.HeaderText;
            dataGridViewBOM.Rows[i].Cells[0].Style.Font = font1;
            dataGridViewBOM.Rows[i].Cells[1].Style.Font = font1;
            dataGridViewBOM.Rows[i].Cells[2].Style.Font = font1;
            dataGridViewBOM.Rows[i].Cells[3].Style.Font = font1;
            dataGridViewBOM.Rows[i].Cells[4].Style.Font = font1;
            dataGridViewBOM.Rows[i].Cells[5].Style.Font = font1;

            SinglePhaseHeatExchangerResults SelectedResultTemp = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                SelectedResultTemp = SelectedResult;
            }
            else
            {
                SelectedResultTemp = SelectedResult1;
            }


            // The copied lists include punchPlateCode and punchGasketCode, which
            // UpdateTabControlPunchCode reads afterwards.
            if (!isLoadFileWithSolution)
            {
                punchBomPad.GetBOM(SelectedResultTemp.isstandardCalc, SelectedResultTemp.isFishBone, plantName,
                    SelectedResultTemp.PlateType, SelectedResultTemp.ChannelType,
                    SelectedResultTemp.Side1PassNumber, SelectedResultTemp.PlateNumber,
                    SelectedResultTemp.PlateNumber2, SelectedResultTemp.totalPlateNumber, SelectedResultTemp.frameExtention, SelectedResultTemp.plateMaterial, SelectedResultTemp.plateThickness, SelectedResultTemp.gasketMaterial, SelectedResultTemp.gasketAchment, SelectedResultTemp.connSize, SelectedResultTemp.maxOpressMCF, SelectedResultTemp.connType, GetLanguage(), cbMCFrameMaterial.Text);
                BOMCode = punchBomPad.BOMCode;
                BOMCategory = punchBomPad.BOMCategory;
                BOMDescription = punchBomPad.BOMDescription;
                BOMQuantity = punchBomPad.BOMQuantity;
                frameCode = punchBomPad.frameCode;
                tmWeightList = punchBomPad.tmWeightList;
                punchPlateCode = punchBomPad.punchPlateCode;
                punchGasketCode = punchBomPad.punchGasketCode;
            }
            
            //add Heat Exchanger Weight data:
            if (!iseQCalc && !isLoadFileWithSolution)
            {
                // Weight, dimensions and the frame pressure limit are written to the result only
                // for a new non-eQ calculation. HeatExchangerJ takes the value named solutionDimL.
                SelectedResultTemp.HeatExchangerWeight = punchBomPad.solutionWeight;
                SelectedResultTemp.HeatExchangerA = punchBomPad.solutionDimA;
                SelectedResultTemp.HeatExchangerJ = punchBomPad.solutionDimL;
                SelectedResultTemp.frameMaxPN = punchBomPad.frameMaxPN;
            }
            //Add sentense "For transportation packing: Wooden box"
            if (SelectedResultTemp.HeatExchangerType == "XGS" && SelectedResultTemp.packing != "" && !BOMDescription.Contains(resHeat.GetString(SelectedResultTemp.packing) + resHeat.GetString("PackWaring")))
            {
                // Appends a packing line to the BOM lists for XGS units that have packing set,
                // unless that line is already listed.
                BOMCode.Add("0000");
                // The four BOM lists are read by the same index, so the packing line adds one
                // entry to each to keep their lengths equal.
                BOMCategory.Add("Others");
                BOMDescription.Add(resHeat.GetString(SelectedResultTemp.packing) + resHeat.GetString("PackWaring"));
                BOMQuantity.Add("1");
            }
            // A "0" quantity is shown as "X" unless its category contains "Plate", and rows still
            // at "0" are skipped. The number shown is j + 1, so skipped items leave gaps. For
            // example, if item 3 is a plate with quantity "0", the rows read 1, 2 and 4.
            for (int j = 0; j < BOMCode.Count; j++)
            {
                if (BOMQuantity[j] == "0" && !BOMCategory[j].Contains("Plate"))
                {
                    BOMQuantity[j] = "X";
                }
                if (BOMQuantity[j] != "0")
                {
                    i++;
                    dataGridViewBOM.Rows.Add();
                    dataGridViewBOM.Rows[i].Cells[0].Value = (j + 1).ToString();
                    dataGridViewBOM.Rows[i].Cells[1].Value = BOMCode[j];
                    // The category is a resource key and is shown translated. The unit is always
                    // "PC".
                    dataGridViewBOM.Rows[i].Cells[2].Value = resHeat.GetString(BOMCategory[j]);
                    dataGridViewBOM.Rows[i].Cells[3].Value = BOMDescription[j];
                    dataGridViewBOM.Rows[i].Cells[4].Value = BOMQuantity[j];
                    dataGridViewBOM.Rows[i].Cells[5].Value = "PC";
                }
            }
            //show warning dialog if not connection in XGS
            if (SelectedResultTemp.HeatExchangerType == "XGS" && !BOMCategory.Contains("Connection"))
            {
                MessageBox.Show(resHeat.GetString("XGSnoConnection"), resHeat.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

#endregion
    }
}
