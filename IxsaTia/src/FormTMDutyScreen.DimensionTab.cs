/*
 * Fills the dimension tab for the selected heat exchanger result and maps the current UI language
 * to an English language name. UpdateTabControlDimension takes SelectedResult or SelectedResult1
 * according to dgvSelectIndex and resolves a drawing file path. If the file exists, it shows the
 * drawing, copies the title row from DataGridViewDetails and writes label/value pairs into
 * dataGridViewDimData. Substrings of PlateType and of the stored picture name choose which
 * dimensions are written and which grid cells they go in. Dimension values come from query_DENCh
 * or RCListQuery and are assigned onto the result, unless iseQCalc or isLoadFileWithSolution is
 * set; in that case the values already on the result are shown.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using CalculationLibrary;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// The result shown when dgvSelectIndex equals 1; any other index uses SelectedResult1. Its
        /// fields feed the dimension tab, and several of them are overwritten there with looked-up
        /// dimensions.
        /// </summary>
        protected SinglePhaseHeatExchangerResults SelectedResult ;
        /// <summary>
        /// When true, the query_DENCh and RCListQuery dimension lookups are skipped and the values
        /// already on the result are displayed; every such guard tests this flag together with
        /// isLoadFileWithSolution.
        /// </summary>
        protected bool iseQCalc;
        protected bool isDCS;
        /// <summary>
        /// Its text, followed by a colon, becomes the caption of the plate count cell in the first
        /// data row.
        /// </summary>
        private Label lblPlateNumber;
        /// <summary>
        /// When its text is exactly "2-AC", an extra connection row for T112 and T212 is added to
        /// the dimension grid.
        /// </summary>
        protected ComboBox cbPassNumber1;
        /// <summary>
        /// Its text plus a colon captions the pass number cell in the first data row.
        /// </summary>
        protected Label lblPassNumber;
        /// <summary>
        /// tabDDResults is added here when a drawing file exists and removed when the resolved path
        /// is missing, so the tab is absent rather than empty.
        /// </summary>
        protected TabControl TabControlDetails;
        /// <summary>
        /// Cells 0 to 5 of its first row are copied into the dimension title row, so this grid
        /// needs at least one row with six columns before the tab is refreshed.
        /// </summary>
        protected DataGridView DataGridViewDetails;
        protected TabPage tabDDResults;
        /// <summary>
        /// Its current text is shown as the connection type; the value comes from the combo box and
        /// not from the selected result.
        /// </summary>
        private ComboBox cbMCConnType;
        /// <summary>
        /// Made visible only after a drawing file has been found for the selected result.
        /// </summary>
        private Panel panelDimData;
        /// <summary>
        /// Shows the drawing loaded from the resolved picture path.
        /// </summary>
        protected PictureBox pictureBoxDimension;
        /// <summary>
        /// Four-column grid holding two label/value pairs per row: cells 0 and 1 form the left pair
        /// and cells 2 and 3 the right pair.
        /// </summary>
        protected DataGridView dataGridViewDimData;
        /// <summary>
        /// Single title row whose six cells mirror the first row of DataGridViewDetails.
        /// </summary>
        protected DataGridView dataGridViewDimTitle;

        /// <summary>
        /// Rebuilds the dimension tab from the selected result. It returns with the tab cleared
        /// when no row is selected, and removes the tab and returns when no drawing file is found.
        /// Otherwise it fills the title and data grids. XB38 and DCS results return right after
        /// their own rows, while other types go through the XB, XGC or XG/TR branch.
        /// </summary>
        protected virtual void UpdateTabControlDimension()
        {
            // Clearing first means the early returns below leave no rows or picture from a
            // previously selected result.
            ClearTabDimension();

            // With no selected row the grids stay cleared, but the tab page is left where it is.
            if (DataGridViewSelection.SelectedRows.Count < 1) return;

            SinglePhaseHeatExchangerResults selectedResult = new SinglePhaseHeatExchangerResults();

            // Example: dgvSelectIndex 1 shows SelectedResult; 0 or 2 shows SelectedResult1.
            if (dgvSelectIndex == 1)
            {
                selectedResult = this.SelectedResult;
            }
            else
            {
                selectedResult = this.SelectedResult1;
            }
            bool isstandardCalc = selectedResult.isstandardCalc;
            string heatExchangerType = selectedResult.PlateType;
            int side1PassNumber = selectedResult.Side1PassNumber;
            int plateNumber = selectedResult.PlateNumber;
            int plateNumber2 = selectedResult.PlateNumber2;
            string SelectedChannelType = selectedResult.ChannelType;
            // Used to build the image path and also, unchanged, in the later substring tests such
            // as "XB61" or "XGF-1". Those tests see the name as stored, not the resolved path. It
            // is non-null past the file check, because a null name leads to the early return.
            string pictureName = selectedResult.HeatExchangerPicName;
            string plateMaterial = selectedResult.plateMaterial;
            string gasketMaterial = selectedResult.gasketMaterial;
            string connSize = selectedResult.connSize;
            string thick = selectedResult.plateThickness;
            string plant = selectedResult.plantName;
            string frameExtension = selectedResult.frameExtention.ToString();
            // Defaults to the whole channel type; it is cut down to the first letter only when the
            // type is split into two plate names below.
            string plateName = SelectedChannelType;
            // Stays empty unless the channel type is split, and an empty value skips the second
            // product name lookup.
            string plateName1 = "";
            string ProductName1 = "";
            string ProductName2 = "";
            string picture = "";

            // Product names and the image path are derived only for freshly calculated, non-DCS
            // results; loaded or DCS results use the stored picture name directly as the path.
            if (!isLoadFileWithSolution && !selectedResult.isDCS)
            {
                // Splits the channel type when it holds H with M, H with L in a non-standard
                // calculation, or M with L. Example: "HL" with isstandardCalc false splits, but
                // "HL" in a standard calculation stays whole.
                if ((SelectedChannelType.Contains("H") && ((SelectedChannelType.Contains("L") &&  !isstandardCalc) || SelectedChannelType.Contains("M")) ) ||
                    ((SelectedChannelType.Contains("M"))&& SelectedChannelType.Contains("L")))
                {
                    // Example: "ML" gives plateName "M" and plateName1 "L"; "HML" gives "H" and
                    // "ML".
                    plateName = SelectedChannelType.Substring(0, 1);
                    plateName1 = SelectedChannelType.Substring(1);
                }
                ProductName1 = query_DEN.getProductName(heatExchangerType, plateName, side1PassNumber);
                // ProductName2 is later used only for the XGM050 "ML" case, which always splits
                // and so always has a second name here.
                ProductName2 = plateName1 != "" ? query_DEN.getProductName(heatExchangerType, plateName1, side1PassNumber) : "";
                // A null picture name leaves picture empty, which removes the tab further down.
                if (pictureName != null)
                {
                    // Example: "XB12" becomes StartupPath + "\Image\XB12.jpg", while a name that
                    // already contains "jpg" is used as the path unchanged.
                    if (!pictureName.Contains("jpg"))
                    {
                        picture = Application.StartupPath + "\\Image\\" + pictureName + ".jpg";
                    }
                    else
                    {
                        picture = pictureName;
                    }
                }
            }
            else
            {
                // For loaded or DCS results the stored name must already be a usable path; null
                // becomes an empty string so the length check below fails cleanly.
                picture = selectedResult.HeatExchangerPicName ?? "";
            }

            // The length check short-circuits before File.Exists for an empty path.
            if (picture.Length > 0 && File.Exists(picture))
            {
                // The page is added only when it is absent, so repeated refreshes do not insert it
                // twice.
                if (!TabControlDetails.TabPages.Contains(tabDDResults))
                    TabControlDetails.TabPages.Add(tabDDResults);
                panelDimData.Visible = true;
                // Backslashes are swapped for the platform separator so the path built with "\\"
                // also resolves where the separator differs.
                Image image = Image.FromFile(picture.Replace('\\', Path.DirectorySeparatorChar));
                // Storing the resolved path back means the next refresh finds "jpg" in the name
                // and uses it as is, instead of prefixing the startup folder a second time.
                selectedResult.HeatExchangerPicName = picture;
                pictureBoxDimension.Image = image;
            }
            else
            {
                // Clearing the name makes the missing drawing persist on the result as null, and
                // the tab is hidden until a file is found.
                selectedResult.HeatExchangerPicName = null;
                ClearTabDimension();
                TabControlDetails.TabPages.Remove(tabDDResults);
                return;
            }

            Font fontTitle = new Font("Tahoma", 9, FontStyle.Bold);
            //Title 
            dataGridViewDimTitle.Rows.Clear();
            dataGridViewDimTitle.Rows.Add();
            // Row 0 of DataGridViewDetails must exist, or this indexing throws before any
            // dimension data is written.
            dataGridViewDimTitle.Rows[0].Cells[0].Value = DataGridViewDetails.Rows[0].Cells[0].Value;
            dataGridViewDimTitle.Rows[0].Cells[1].Value = DataGridViewDetails.Rows[0].Cells[1].Value;
            dataGridViewDimTitle.Rows[0].Cells[2].Value = DataGridViewDetails.Rows[0].Cells[2].Value;
            dataGridViewDimTitle.Rows[0].Cells[3].Value = DataGridViewDetails.Rows[0].Cells[3].Value;
            dataGridViewDimTitle.Rows[0].Cells[4].Value = DataGridViewDetails.Rows[0].Cells[4].Value;
            dataGridViewDimTitle.Rows[0].Cells[5].Value = DataGridViewDetails.Rows[0].Cells[5].Value;
            // Only the even cells 0, 2 and 4 of the title row are set in bold.
            dataGridViewDimTitle.Rows[0].Cells[0].Style.Font = fontTitle;
            dataGridViewDimTitle.Rows[0].Cells[2].Style.Font = fontTitle;
            dataGridViewDimTitle.Rows[0].Cells[4].Style.Font = fontTitle;
            // rowCount always holds the index of the most recently added data row; each Rows.Add
            // below is paired with a rowCount increment, except the first one, which creates row
            // 0.
            int rowCount = 0;

            dataGridViewDimData.Rows.Add();
            dataGridViewDimData.Rows[rowCount].Cells[0].Value = lblPassNumber.Text + ":";
            dataGridViewDimData.Rows[rowCount].Cells[1].Value = side1PassNumber;
            dataGridViewDimData.Rows[rowCount].Cells[2].Value = lblPlateNumber.Text + ":";
            // The plate count shows both plate groups added together, for example 30 + 10 = 40.
            dataGridViewDimData.Rows[rowCount].Cells[3].Value = plateNumber + plateNumber2;
            rowCount++;
            dataGridViewDimData.Rows.Add();
            dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("plateMaterial") + ":";
            dataGridViewDimData.Rows[rowCount].Cells[1].Value = plateMaterial;
            // XB types leave the gasket pair blank on this row.
            if (!heatExchangerType.Contains("XB"))
            {
                dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("gasketMaterial") + ":";
                dataGridViewDimData.Rows[rowCount].Cells[3].Value = gasketMaterial;
            }
            rowCount++;
            // Added and skipped without values, so this row stays blank as a visual spacer.
            dataGridViewDimData.Rows.Add();
            rowCount++;
            dataGridViewDimData.Rows.Add();
            dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Connection") + " " + resHeat.GetString("Type") + ":";
            dataGridViewDimData.Rows[rowCount].Cells[1].Value = cbMCConnType.Text;
            dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Connection") + " " + resHeat.GetString("Size") + ":";
            dataGridViewDimData.Rows[rowCount].Cells[3].Value = connSize;
            rowCount++;
            dataGridViewDimData.Rows.Add();
            // Each connection row pairs one side-1 port with the opposite side-2 port: T11 side 1
            // inlet with T22 side 2 outlet, then T12 outlet with T21 inlet.
            dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Connection") + " T11";
            dataGridViewDimData.Rows[rowCount].Cells[1].Value = lblSide1.Text + " " + resHeat.GetString("Inlet");
            dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Connection") + " T22";
            dataGridViewDimData.Rows[rowCount].Cells[3].Value = lblSide2.Text + " " + resHeat.GetString("Outlet");
            rowCount++;
            dataGridViewDimData.Rows.Add();
            dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Connection") + " T12";
            dataGridViewDimData.Rows[rowCount].Cells[1].Value = lblSide1.Text + " " + resHeat.GetString("Outlet");
            dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Connection") + " T21";
            dataGridViewDimData.Rows[rowCount].Cells[3].Value = lblSide2.Text + " " + resHeat.GetString("Inlet");

            if (cbPassNumber1.Text == "2-AC")
            {
                rowCount++;
                dataGridViewDimData.Rows.Add();
                dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Connection") + " T112";
                dataGridViewDimData.Rows[rowCount].Cells[1].Value = "AC " + resHeat.GetString("Inlet");
                dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Connection") + " T212";
                dataGridViewDimData.Rows[rowCount].Cells[3].Value = "DHW " + resHeat.GetString("Circulation");
            }
            // Spacer row; every branch below advances rowCount again before writing, so this row
            // stays blank.
            rowCount++;
            dataGridViewDimData.Rows.Add();


            {
                // XB38 and DCS results share one layout that ends with a return, so they never
                // reach the XB, XGC or XG/TR branches.
                if (heatExchangerType.Contains("XB38") || selectedResult.isDCS)
                {
                    RCListQuery query_RC;
                    query_RC = new RCListQuery();
                    // The inner if has no braces, so only DCS results get lookups here; a non-DCS
                    // XB38 result shows LengthOfPackage and connL as already stored.
                    if (!iseQCalc && !isLoadFileWithSolution)
                        if (selectedResult.isDCS)
                        {
                            // The package length uses the fixed "C62-CX" key with the total plate
                            // count, so it grows with plateNumber + plateNumber2.
                            selectedResult.LengthOfPackage = query_RC.getA("C62-CX", plateNumber + plateNumber2, false, "MPHE"); //dimension A
                            selectedResult.connL = query_RC.getPlateInfoDouble("C62-CX", "MPHE", "ConnL");
                        }
                    rowCount++;
                    dataGridViewDimData.Rows.Add();
                    dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Weight") + " (kg)";
                    // A zero weight is shown as "--" instead of a formatted zero.
                    if (selectedResult.HeatExchangerWeight != 0.0)
                        dataGridViewDimData.Rows[rowCount].Cells[1].Value =
                            selectedResult.HeatExchangerWeight.ToString(FormUnits.FormatWeight);
                    else
                        dataGridViewDimData.Rows[rowCount].Cells[1].Value = "--";

                    // Two adds in a row leave a blank spacer between the weight row and the
                    // dimension row.
                    rowCount++;
                    dataGridViewDimData.Rows.Add();
                    rowCount++;
                    dataGridViewDimData.Rows.Add();
                    dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " A (mm):";
                    dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.LengthOfPackage;
                    dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " L (mm):";
                    dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.connL;
                    // Returning here skips all later type branches for XB38 and DCS results.
                    return;
                }
             
                 // Covers brazed XB types other than XB38; non-DCS is already guaranteed by the
                 // return above.
                 if (heatExchangerType.Contains("XB") && !heatExchangerType.Contains("XB38") && !selectedResult.isDCS)
                 {
                     if (!iseQCalc && !isLoadFileWithSolution)
                     {
                         // XB61 and XB66 pictures take A from the E0/E1 characteristic pair,
                         // driven by plate count and thickness; other XB pictures read a single
                         // DimensionA text and convert it to a number.
                         if (!pictureName.Contains("XB61") && !pictureName.Contains("XB66"))
                         {
                             selectedResult.HeatExchangerA = strHelp.stringConverttoDouble(query_DENCh.getValueformCharactInfo(plant, ProductName1, "ProductName", "DimensionA"));
                         }
                         else
                         {
                             selectedResult.HeatExchangerA = query_DENCh.getValueformCharactInfo(plant, ProductName1, plateNumber + plateNumber2, selectedResult.plateThickness, "DimensionE0", "DimensionE1");
                         }
                     }
                     
                     rowCount++;
                     dataGridViewDimData.Rows.Add();
                     dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Weight") + " (kg)";
                     if (selectedResult.HeatExchangerWeight != 0.0)
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value =
                             selectedResult.HeatExchangerWeight.ToString(FormUnits.FormatWeight);
                     else
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = "--";
                     rowCount++;
                     dataGridViewDimData.Rows.Add();
                     rowCount++;
                     dataGridViewDimData.Rows.Add();
                     dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " A (mm):";
                     // A is written to the left pair; for XB61 and XB66 this row ends the tab,
                     // with the right pair empty.
                     dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerA;

                     //XB61-XB66 missing dimensions
                     if (!pictureName.Contains("XB61") && !pictureName.Contains("XB66"))
                     {
                         // B, C, D, E and F are looked up only on a fresh calculation; otherwise
                         // the values stored on the result are shown.
                         if (!iseQCalc && !isLoadFileWithSolution)
                         {
                             selectedResult.HeatExchangerB = strHelp.stringConverttoDouble(
                                 query_DENCh.getValueformCharactInfo(plant, ProductName1, "ProductName", "DimensionB"));
                             // XB12 with a connection size starting with "G 1" gets C 235 and D 65
                             // instead of table values; StartsWith also matches longer sizes that
                             // begin with "G 1".
                             if (heatExchangerType.Contains("XB12") & connSize.StartsWith("G 1"))
                                 selectedResult.HeatExchangerC = 235.ToString();
                             else
                                 selectedResult.HeatExchangerC = query_DENCh.getValueformCharactInfo(plant, ProductName1, "ProductName", "DimensionC");

                             if (heatExchangerType.Contains("XB12") & connSize.StartsWith("G 1"))
                                 selectedResult.HeatExchangerD = 65.00;
                             else
                                 selectedResult.HeatExchangerD =
                                     strHelp.stringConverttoDouble(query_DENCh.getValueformCharactInfo(plant,
                                         ProductName1, "ProductName", "DimensionD"));
                             // E uses the same plate-count and thickness lookup as A does for XB61
                             // and XB66 above.
                             selectedResult.LengthOfPackage =
                                 query_DENCh.getValueformCharactInfo(plant, ProductName1, plateNumber + plateNumber2,
                                     selectedResult.plateThickness,
                                     "DimensionE0", "DimensionE1");
                             // XB37 and XB12 skip the F lookup, so connL keeps whatever value the
                             // result already held.
                             if (!heatExchangerType.Contains("XB37") && !heatExchangerType.Contains("XB12"))
                                 selectedResult.connL = query_DENCh.getValueformCharactInfo(plant, ProductName1,
                                     plateNumber + plateNumber2,
                                     "DimensionF");
                         }
                         // B fills the right pair of the row that already shows A.
                         dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " B (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerB;
                         rowCount++;
                         dataGridViewDimData.Rows.Add();
                         // XB70 pictures get a combined C/C1/C2/C3 caption but still show the
                         // single HeatExchangerC value.
                         if (pictureName.Contains("XB70"))
                             dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " C/C1/C2/C3 (mm):";
                         else
                         {
                             dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " C (mm):";
                         }

                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerC;
                         dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " D (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerD;

                         rowCount++;
                         dataGridViewDimData.Rows.Add();
                         dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " E (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.LengthOfPackage;
                         dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " F (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.connL;
                     }
                     
                 }
                 else if ((heatExchangerType.Contains("XGC")))
                 {
                     // XGC results show weight, a blank spacer row and then A and C side by side.
                     rowCount++;
                     dataGridViewDimData.Rows.Add();
                     dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Weight") + " (kg)";
                     if (selectedResult.HeatExchangerWeight != 0.0)
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value =
                             selectedResult.HeatExchangerWeight.ToString(FormUnits.FormatWeight);
                     else
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = "--";

                     rowCount++;
                     dataGridViewDimData.Rows.Add();
                     if (!iseQCalc && !isLoadFileWithSolution)
                     {
                         // A is read with an empty thickness argument, and C comes from a
                         // plate-count lookup converted to text.
                         selectedResult.HeatExchangerA = query_DENCh.getValueformCharactInfopThick(plant, ProductName1, plateNumber + plateNumber2, "", "DimensionA");
                         selectedResult.HeatExchangerC = query_DENCh.getValueformCharactInfo(plant, ProductName1, plateNumber + plateNumber2, "DimensionC").ToString();
                     }
                     rowCount++;
                     dataGridViewDimData.Rows.Add();
                     dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " A (mm):";
                     dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerA;
                     dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " C (mm):";
                     dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerC;
                 }
                 else if ((heatExchangerType.Contains("XG") && !heatExchangerType.Contains("XGC")) || heatExchangerType.Contains("TR"))
                 {
                     // Handles XG types other than XGC, and any type containing "TR". Several
                     // later sub-blocks choose left or right cells from the picture name.
                     rowCount++;
                     dataGridViewDimData.Rows.Add();
                     dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Weight") + " (kg)";
                     if (selectedResult.HeatExchangerWeight == 0.00)
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = "--";
                     else
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value =
                             selectedResult.HeatExchangerWeight.ToString(FormUnits.FormatWeight);
                     rowCount++;
                     dataGridViewDimData.Rows.Add();
                     rowCount++;
                     dataGridViewDimData.Rows.Add();
                     if (!iseQCalc && !isLoadFileWithSolution)
                     {
                         double valueA = 0;
                         // For XGM050 "ML" the first A lookup counts only plateNumber, because the
                         // second plate group is added separately below.
                         if (heatExchangerType.Contains("XGM050") && SelectedChannelType == "ML")
                             valueA = query_DENCh.getValueformCharactInfopThick(plant, ProductName1, plateNumber,
                                 thick, "DimensionA");
                         else
                             valueA = query_DENCh.getValueformCharactInfopThick(plant, ProductName1, plateNumber + plateNumber2, thick, "DimensionA");

                         // Worked adjustments for XGM050, with a lookup result of 100: any
                         // single-letter type gives 102, "HM" gives 104, and "ML" with a
                         // second-group A of 80 gives 184. Other two-letter types keep 100.
                         if (heatExchangerType.Contains("XGM050"))
                         {
                             if (SelectedChannelType.Length == 1 && !SelectedChannelType.Contains("L"))
                             {
                                 valueA = valueA + 2;
                             }
                             if (SelectedChannelType.Length == 1 && SelectedChannelType.Contains("L"))
                             {
                                 valueA = valueA + 2;
                             }
                             if (SelectedChannelType=="HM")
                             {
                                 valueA = valueA + 2 + 2 ;
                             }

                             if (SelectedChannelType == "ML")
                             {
                                 double aValue = query_DENCh.getValueformCharactInfopThick(plant, ProductName2, plateNumber2, thick, "DimensionA");
                                 valueA = valueA + aValue + 2 + 2;
                             }
                         }

                         selectedResult.HeatExchangerA = valueA;
                         // B, C, D, E and G are read per product name and do not depend on plate
                         // count.
                         selectedResult.HeatExchangerB = strHelp.stringConverttoDouble(query_DENCh.getValueformCharactInfo(plant, ProductName1, "ProductName", "DimensionB"));
                         selectedResult.HeatExchangerC = query_DENCh.getValueformCharactInfo(plant, ProductName1, "ProductName", "DimensionC");
                         selectedResult.HeatExchangerD = strHelp.stringConverttoDouble(query_DENCh.getValueformCharactInfo(plant, ProductName1, "ProductName", "DimensionD"));
                         // DimensionE is stored in connL, which is why the E cells below display
                         // connL.
                         selectedResult.connL = strHelp.stringConverttoDouble(query_DENCh.getValueformCharactInfo(plant, ProductName1, "ProductName", "DimensionE"));
                         selectedResult.HeatExchangerG = strHelp.stringConverttoDouble(query_DENCh.getValueformCharactInfo(plant, ProductName1, "ProductName", "DimensionG"));
                     }
                     // Types containing "032" skip the A row and put only B on the left of the
                     // current row.
                     if (!heatExchangerType.Contains("032"))
                     {

                         if (pictureName.Contains("XGF") || pictureName.Contains("XGS") || pictureName.Contains("XGM"))
                         {
                             dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " A_min (mm):";
                             // Example: A 120 with 40 plates gives A_min 120 − 0.15 × 40 = 114,
                             // and A_max shows 120.
                             dataGridViewDimData.Rows[rowCount].Cells[1].Value = (selectedResult.HeatExchangerA - (0.15 * (plateNumber + plateNumber2))).ToString(FormUnits.FormatLengthmm);
                             dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " A_max (mm):";
                             dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerA.ToString(FormUnits.FormatLengthmm);
                             rowCount++;
                             dataGridViewDimData.Rows.Add();
                             dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " B (mm):";
                             // B takes the left pair of a new row, leaving its right pair for C in
                             // the next block.
                             dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerB;
                         }
                         else
                         {
                             dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " A (mm):";
                             dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerA;
                             dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " B (mm):";
                             dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerB;
                             rowCount++;
                             // A and B fill one row together, so a fresh row is opened for C and
                             // D.
                             dataGridViewDimData.Rows.Add();
                         }

                     }
                     else
                     {
                         dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " B (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerB;
                     }

                     // XGM, XGF and XGS pictures left B in the left pair, so C goes to the right
                     // of that row and D starts a new row. Other pictures arrive on a fresh row,
                     // where C and D sit side by side.
                     if (pictureName.Contains("XGM") || (pictureName.Contains("XGF")) || pictureName.Contains("XGS"))
                     {
                         dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " C (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerC;
                         rowCount++;
                         dataGridViewDimData.Rows.Add();
                         dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " D (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerD;
                     }
                     else
                     {
                         dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " C (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerC;
                         dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " D (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerD;
                         rowCount++;
                         dataGridViewDimData.Rows.Add();
                     }

                     // XGM and XGF-2 put E on the right and G on a new row's left. XGF-1 and XGS
                     // put G on the right and open a new row. Any other picture writes E and F on
                     // a fresh row.
                     if (pictureName.Contains("XGM") || pictureName.Contains("XGF-2"))
                     {
                         dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " E (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.connL.ToString(FormUnits.FormatLengthmm);
                         rowCount++;
                         dataGridViewDimData.Rows.Add();
                         dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " G (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerG;
                     }
                     else if (pictureName.Contains("XGF-1") || pictureName.Contains("XGS"))
                     {
                         dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " G (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerG;
                         rowCount++;
                         dataGridViewDimData.Rows.Add();
                     }
                     else
                     {

                         dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " E (mm):";
                         dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.connL.ToString(FormUnits.FormatLengthmm);
                         dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " F (mm):";
                         // The F cell of this layout displays HeatExchangerG.
                         dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerG;
                         rowCount++;
                         dataGridViewDimData.Rows.Add();

                     }
                     // Dimension H is looked up and shown only for "032" types and for XGF or XGS
                     // pictures.
                     if (heatExchangerType.Contains("032") || pictureName.Contains("XGF") || pictureName.Contains("XGS"))
                     {
                         if (!iseQCalc && !isLoadFileWithSolution)
                         {
                             // Non-standard XGF150 or XGF200 takes H as A plus the table offset,
                             // for example 120 + 35 = 155. Otherwise H comes from the H0/H1
                             // plate-count lookup with an empty thickness.
                             if (!isstandardCalc && (heatExchangerType.Contains("XGF150") || heatExchangerType.Contains("XGF200")))
                                 selectedResult.HeatExchangerH = selectedResult.HeatExchangerA +
                                 strHelp.stringConverttoDouble(query_DENCh.getValueformCharactInfo(plant, ProductName1, "ProductName", "DimensionH"));
                             else
                                 selectedResult.HeatExchangerH = query_DENCh.getValueformCharactInfo(plant,
                                     ProductName1, plateNumber + plateNumber2, "", "DimensionH0", "DimensionH1");
       
                         }

                         // H goes right for "032", left for XGF-1 and XGS, and right on a row that
                         // is then closed for the rest.
                         if (heatExchangerType.Contains("032"))
                         {
                             dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " H (mm):";
                             dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerH;
                         }
                         else if (pictureName.Contains("XGF-1") || pictureName.Contains("XGS"))
                         {
                             dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " H (mm):";
                             dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerH;
                         }
                         else
                         {
                             dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " H (mm):";
                             dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerH;
                             rowCount++;
                             dataGridViewDimData.Rows.Add();
                         }

                     }
                     // Lmax is not shown for "032" types.
                     if (!heatExchangerType.Contains("032"))
                     {
                         if (!iseQCalc && !isLoadFileWithSolution)
                         {
                             // HeatExchangerJ is refreshed only in standard calculations and for
                             // non-XGF pictures; otherwise the stored value is displayed.
                             if (isstandardCalc && !pictureName.Contains("XGF"))
                                 selectedResult.HeatExchangerJ =
                                     strHelp.stringConverttoDouble(query_DENCh.getValueformCharactInfo(plant, ProductName1,
                                         "ProductName", "DimensionLmax"));
                         }
                         // XGF-1, XGS and XGM050 pictures leave the left pair occupied at this
                         // point, so Lmax goes to the right pair.
                         if (pictureName.Contains("XGF-1") || pictureName.Contains("XGS") || pictureName.Contains("XGM050"))
                         {
                             dataGridViewDimData.Rows[rowCount].Cells[2].Value = resHeat.GetString("Dimension") + " Lmax (mm):";
                             dataGridViewDimData.Rows[rowCount].Cells[3].Value = selectedResult.HeatExchangerJ;
                         }
                         else
                         {
                             dataGridViewDimData.Rows[rowCount].Cells[0].Value = resHeat.GetString("Dimension") + " Lmax (mm):";
                             dataGridViewDimData.Rows[rowCount].Cells[1].Value = selectedResult.HeatExchangerJ;
                         }
                     }
                 }
            }
        }
        /// <summary>
        /// Maps the current language setting to an English language name by checking for substrings
        /// of its text.
        /// </summary>
        private string GetLanguage()
        {
            // The text is matched with case-sensitive Contains, so a code anywhere in the string
            // counts, and the first matching branch wins. Example: "zh-CN" gives "Chinese".
            string languageName = Language.CurrentLanguageSystem.ToString();
            if (languageName.Contains("zh"))
            {
                languageName = "Chinese";
            }
            else if (languageName.Contains("ru"))
            {
                languageName = "Russian";
            }
            else if (languageName.Contains("pl"))
            {
                languageName = "Polish";
            }
            else if (languageName.Contains("hu"))
            {
                languageName = "Hungarian";
            }
            else if (languageName.Contains("de"))
            {
                languageName = "German";
            }
            else if (languageName.Contains("fr"))
            {
                languageName = "French";
            }
            else if (languageName.Contains("it"))
            {
                languageName = "Italian";
            }
            else if (languageName.Contains("es"))
            {
                languageName = "Spanish";
            }
            else if (languageName.Contains("pt"))
            {
                languageName = "Portuguese";
            }
            else if (languageName.Contains("ko"))
            {
                languageName = "Korean";
            }
            else if (languageName.Contains("lt"))
            {
                languageName = "Lithuanian";
            }
            else if (languageName.Contains("uk"))
            {
                languageName = "Ukrainian";
            }
            else if (languageName.Contains("sr"))
            {
                languageName = "Serbian";
            }
            else
            {
                // Any text matching none of the listed codes, such as "ja-JP", falls back to
                // "English".
                languageName = "English";
            }
            return languageName;
        }
    }
}
