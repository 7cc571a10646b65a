/*
 * Writes calculation results and code information into Excel workbooks through COM interop,
 * sharing the eApp, eWorkBook and eWorkSheet fields and taking localized labels from resHeat. One
 * export copies a grid into a new workbook under a small header block. The other fills a template
 * section by section, grows template blocks by copying rows, places up to two pictures and saves
 * the workbook under the application folder. Both expect eApp to hold a running Excel instance and
 * finish by restoring the thread culture to oldCI. The grid export sets eApp to null, so it must
 * be set again before the next export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.IO;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

namespace IxsaTia
{
    internal partial class ExcelReport
    {
        /// <summary>
        /// Converts a 1-based column number to Excel letters by writing ASCII codes 65–90
        /// ('A'–'Z'). Numbers 1–26 give one letter, and larger ones give a leading letter plus a
        /// trailing letter. A leading value outside 1–26 is dropped, so two full letters come out
        /// only up to 702 ("ZZ"). An input of 0 returns an empty string.
        /// </summary>
        private string GetColIndexFromNum(int colNum)
        {
            System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
            byte[] by;
            string strColIndex = "";
            int iAscIndex;

            if (colNum >= 1 && colNum <= 26)
            {
                iAscIndex = colNum + 64;
                by = new byte[] { (byte)iAscIndex };
                strColIndex = AE.GetString(by);
            }
            else
            {
                int iRemaider;
                int iQuotient;
                // Leading letter from the zero-based quotient: 28 gives 27 / 26 = 1, which is 'A'.
                iRemaider = (colNum - 1) / 26;
                if (iRemaider >= 1 && iRemaider <= 26)
                {
                    iAscIndex = iRemaider + 64;
                    by = new byte[] { (byte)iAscIndex };
                    strColIndex = AE.GetString(by);
                }

                // Trailing letter: 28 gives 27 % 26 + 1 = 2, which is 'B', so 28 becomes "AB".
                iQuotient = (colNum - 1) % 26 + 1;
                if (iQuotient >= 1 && iQuotient <= 26)
                {
                    iAscIndex = iQuotient + 64;
                    by = new byte[] { (byte)iAscIndex };
                    strColIndex += AE.GetString(by);
                }
            }
            return strColIndex;
        }

        /// <summary>
        /// Builds a new workbook with date, application type and mode in rows 1–3. The grid table
        /// starts at row 4, with column headers there and data from row 5. excelList must have at
        /// least three entries: index 0 is the mode, and indexes 1 and 2 are joined as the type.
        /// </summary>
        public void ExportCasCondMultiCalc(DataGridView dgv, string[] excelList)
        {
            eWorkBook = (Microsoft.Office.Interop.Excel.Workbook)eApp.Workbooks.Add(true);
            eWorkBook.Sheets[1].Name = "Results";
            // eApp.Cells addresses the active sheet, which is the sheet of the workbook just
            // added.
            eApp.Cells[1, 1] = resHeat.GetString("Date");
            eApp.Cells[1, 2] = DateTime.Now.ToString();
            eApp.Cells[2, 1] = resHeat.GetString("AppType");
            eApp.Cells[2, 2] = excelList[1] + "-" + excelList[2];
            eApp.Cells[3, 1] = resHeat.GetString("Mode");
            eApp.Cells[3, 2] = excelList[0];
            Microsoft.Office.Interop.Excel.Range range = eApp.get_Range(eApp.Cells[1, 1], eApp.Cells[3, 1]);
            range.Interior.ColorIndex = 15;
            range.Font.Size = 11;
            range.Font.Bold = true;
            int indexRow = 4;
            int startColumn = 1;
            object valueData;
            // The loop stops before the last grid row, so that row is never exported.
            for (int iRow = 0; iRow < dgv.Rows.Count - 1; iRow++)
            {
                // The header row is written only once, before the first data row, which moves
                // every data row down by one.
                if (iRow == 0)
                {
                    for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
                    {
                        eApp.Cells[indexRow, startColumn + iCol] = dgv.Columns[iCol].HeaderText;
                    }
                    indexRow++;
                }
                for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
                {

                    valueData = dgv.Rows[iRow].Cells[iCol].Value;
                    if (valueData != null)
                    {
                        eApp.Cells[indexRow, startColumn + iCol] = valueData.ToString();
                        // Cells shown with a light blue background in the grid get a blue font
                        // (ColorIndex 5) in the sheet. Null cells stay blank and are not colored.
                        if (dgv.Rows[iRow].Cells[iCol].Style.BackColor == Color.LightBlue)
                        {
                            range = eApp.get_Range(eApp.Cells[indexRow, startColumn + iCol], eApp.Cells[indexRow, startColumn + iCol]);
                            range.Font.ColorIndex = 5;
                        }
                    }

                }
                indexRow++;
            }
            // Colors the font blue in the block whose corners are row 4, column 25 and the last
            // used row and grid column count.
            range = eApp.get_Range(eApp.Cells[4, 25], eApp.Cells[4 + dgv.Rows.Count, dgv.Columns.Count]);
            range.Font.ColorIndex = 5;
            range = eApp.get_Range(eApp.Cells[4, 1], eApp.Cells[4, dgv.Columns.Count]);
            range.Interior.ColorIndex = 15;
            range.Font.Size = 11;
            range.Font.Bold = true;

            eApp.Cells.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            eApp.Columns.EntireColumn.AutoFit();
            eApp.Cells.ShrinkToFit = true;

            // Shows Excel, then drops the COM references. The forced collection and finalizer wait
            // release the wrappers so the Excel process is not held by this object.
            eApp.Visible = true;
            eApp.WindowState = XlWindowState.xlMaximized;
            Thread.CurrentThread.CurrentCulture = oldCI;
            range = null;
            eWorkSheet = null;
            eWorkBook = null;
            eApp = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Returns the localized fluid name from resHeat. If the lookup gives null, the name is
        /// returned unchanged. Needs a non-empty name, because Substring(0, 1) requires at least
        /// one character.
        /// </summary>
        private string GetFluidLanguage(string fluidName, CultureInfo currentCulture)
        {
            string fluidStr = fluidName;
            // Names beginning with "R" are never looked up and are returned as given.
            if (fluidName.Substring(0, 1) != "R")
            {
                string tmpStr = resHeat.GetString(fluidName, currentCulture);
                if (tmpStr != null)
                {
                    fluidStr = tmpStr;
                }
            }
            return fluidStr;
        }

        /// <summary>
        /// Fills the code-info template with header, detail, punch list, dimension table and
        /// pictures, then shows it and saves it under StartupPath\Code
        /// Info\&lt;code&gt;\&lt;timestamp&gt;. Row positions depend on the template's layout:
        /// details start at row 9, and each section follows the previous one after one blank row.
        /// </summary>
        public void ExportDENDorreviaCodeInfo(CultureInfo usedCI, string dorreviaCode, string userName,
             DataGridView dgvDetail, DataGridView dgvDim, DataGridView dgvPunchList, string fileDim, string filePAD)
        {
            string strTemplateFileName = System.Windows.Forms.Application.StartupPath + "\\template\\DENDorreviaCodeInfo.xlt";

            // Workbooks.Add with a path creates a new workbook based on the .xlt template, so the
            // template file itself stays unchanged.
            eWorkBook = eApp.Workbooks.Add(strTemplateFileName);
            eWorkBook.Sheets[1].Activate();
            eWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)eWorkBook.Worksheets[1];
            eWorkBook.Sheets[1].Name = resHeat.GetString("Datasheet", usedCI);

            eWorkSheet.Cells[6, 2] = "Dorrevia Hexact(v3.4.1)";
            eWorkSheet.Cells[6, 4] = resHeat.GetString("Engineer") + ":";
            eWorkSheet.Cells[6, 5] = userName;
            eWorkSheet.Cells[6, 8] = DateTime.Now.ToString("yyyyMMddHHmmss");
            eWorkSheet.Cells[7, 2] = resHeat.GetString("DorreviaCode", usedCI);
            eWorkSheet.Cells[7, 4] = dorreviaCode;

            Microsoft.Office.Interop.Excel.Range oRange;

            int indexRow = 9, rowCount;
            string cellV;

            //dorreviaCode
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                // The four detail columns go to sheet columns B, D, F and H. Null or empty cells
                // leave the template cell as it is.
                if (dgvDetail.Rows[i].Cells[0].Value != null && dgvDetail.Rows[i].Cells[0].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 2] = dgvDetail.Rows[i].Cells[0].Value.ToString();
                }
                if (dgvDetail.Rows[i].Cells[1].Value != null && dgvDetail.Rows[i].Cells[1].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 4] = dgvDetail.Rows[i].Cells[1].Value.ToString();
                }
                if (dgvDetail.Rows[i].Cells[2].Value != null && dgvDetail.Rows[i].Cells[2].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 6] = dgvDetail.Rows[i].Cells[2].Value.ToString();
                }
                if (dgvDetail.Rows[i].Cells[3].Value != null && dgvDetail.Rows[i].Cells[3].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 8] = dgvDetail.Rows[i].Cells[3].Value.ToString();
                }

                indexRow++;
            }
            // Skips one row as a gap, so the punch list begins one row after the last detail row.
            indexRow++;


            //Punch List
            int punchListRow = dgvPunchList.Rows.Count;
            // The template holds five punch-list rows. Extra grid rows are added by copying a
            // template row, so 8 grid rows insert 3 copies.
            if (punchListRow > 5)
            {
                for (int i = 0; i < punchListRow - 5; i++)
                {
                    cellV = (indexRow + 2).ToString();
                    oRange = (Microsoft.Office.Interop.Excel.Range)eWorkSheet.get_Range(cellV + ":" + cellV, System.Reflection.Missing.Value);
                    oRange.Copy(System.Reflection.Missing.Value);
                    // Insert shifts the rows below down, taking along the later sections that have
                    // not been filled yet.
                    oRange.Insert(XlInsertShiftDirection.xlShiftDown, Type.Missing);
                }
            }
            for (int i = 0; i < punchListRow; i++)
            {
                if (dgvPunchList.Rows[i].Cells[0].Value != null && dgvPunchList.Rows[i].Cells[0].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 2] = dgvPunchList.Rows[i].Cells[0].Value.ToString();
                }
                if (dgvPunchList.Rows[i].Cells[1].Value != null && dgvPunchList.Rows[i].Cells[1].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 3] = dgvPunchList.Rows[i].Cells[1].Value.ToString();
                }
                if (dgvPunchList.Rows[i].Cells[2].Value != null && dgvPunchList.Rows[i].Cells[2].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 4] = dgvPunchList.Rows[i].Cells[2].Value.ToString();
                }
                // Columns 4–6 are read only if the punch-list grid has them, so a three-column
                // grid also works.
                if (dgvPunchList.Columns.Count > 3 && dgvPunchList.Rows[i].Cells[3].Value != null && dgvPunchList.Rows[i].Cells[3].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 5] = dgvPunchList.Rows[i].Cells[3].Value.ToString();
                }
                if (dgvPunchList.Columns.Count > 4 && dgvPunchList.Rows[i].Cells[4].Value != null && dgvPunchList.Rows[i].Cells[4].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 6] = dgvPunchList.Rows[i].Cells[4].Value.ToString();
                }
                if (dgvPunchList.Columns.Count > 5 && dgvPunchList.Rows[i].Cells[5].Value != null && dgvPunchList.Rows[i].Cells[5].Value.ToString() != "")
                {
                    eWorkSheet.Cells[indexRow, 7] = dgvPunchList.Rows[i].Cells[5].Value.ToString();
                }
                indexRow++;
            }
            indexRow++;

            //drawing
            cellV = indexRow.ToString();
            oRange = (Microsoft.Office.Interop.Excel.Range)eWorkSheet.get_Range(cellV + ":" + cellV, System.Reflection.Missing.Value);
            // Uses the height of the current row to estimate the top position of the pictures in
            // points.
            double rowHeight = strHelp.stringConverttoDouble(oRange.RowHeight.ToString());
            // Assumes every row above has the same height: a height of 15 at row 30 gives 450.
            float scrY1 = (float)(rowHeight * indexRow);

            rowCount = dgvDim.Rows.Count;
            if (fileDim.Length > 0 && File.Exists(fileDim))
            {
                //dimension
                int dimRow = rowCount % 2 == 1 ? rowCount / 2 + 1 : rowCount / 2;
                // Two grid rows share one sheet row, so dimRow is rowCount / 2 rounded up. With 7
                // grid rows, dimRow is 4; the template has 3 rows, so 1 row is inserted.
                if (dimRow > 3)
                {
                    for (int i = 0; i < dimRow - 3; i++)
                    {
                        cellV = (indexRow + 1).ToString();
                        oRange = (Microsoft.Office.Interop.Excel.Range)eWorkSheet.get_Range(cellV + ":" + cellV, System.Reflection.Missing.Value);
                        oRange.Copy(System.Reflection.Missing.Value);
                        oRange.Insert(XlInsertShiftDirection.xlShiftDown, Type.Missing);
                    }
                }

                for (int i = 0; i < rowCount; i++)
                {
                    if (dgvDim.Rows[i].Cells[0].Value != null && dgvDim.Rows[i].Cells[0].Value.ToString() != "")
                    {
                        eWorkSheet.Cells[indexRow, 2] = dgvDim.Rows[i].Cells[0].Value.ToString();
                    }
                    if (dgvDim.Rows[i].Cells[1].Value != null && dgvDim.Rows[i].Cells[1].Value.ToString() != "")
                    {
                        eWorkSheet.Cells[indexRow, 3] = dgvDim.Rows[i].Cells[1].Value.ToString();
                    }
                    // Jumps to the second row of the pair. Together with the loop's i++, i
                    // advances by 2 in each pass. Even rows fill columns B–C and odd rows fill
                    // D–E. An odd last row leaves D–E blank.
                    i += 1;
                    if (i < rowCount)
                    {
                        if (dgvDim.Rows[i].Cells[0].Value != null && dgvDim.Rows[i].Cells[0].Value.ToString() != "")
                        {
                            eWorkSheet.Cells[indexRow, 4] = dgvDim.Rows[i].Cells[0].Value.ToString();
                        }
                        if (dgvDim.Rows[i].Cells[1].Value != null && dgvDim.Rows[i].Cells[1].Value.ToString() != "")
                        {
                            eWorkSheet.Cells[indexRow, 5] = dgvDim.Rows[i].Cells[1].Value.ToString();
                        }
                    }

                    indexRow++;
                }

                // Moves the picture top below the filled dimension rows, using the same row-height
                // estimate.
                scrY1 = (float)(rowHeight * indexRow);

                // The dimension picture is drawn as an outline-free rectangle filled with the
                // image, 260 wide and 270 high, at x = 40.
                Microsoft.Office.Interop.Excel.Shape newShape1 = eWorkSheet.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 40, scrY1, 260, 270);
                newShape1.Select(System.Reflection.Missing.Value);
                newShape1.Line.Visible = MsoTriState.msoFalse;
                newShape1.Fill.UserPicture(fileDim);
            }
            else
            {
                //delete row
                oRange = (Microsoft.Office.Interop.Excel.Range)eWorkSheet.get_Range(indexRow.ToString() + ":" + (indexRow + 3).ToString(), System.Reflection.Missing.Value);
                // With no dimension image, the four template rows for the dimension block are
                // removed. scrY1 keeps its earlier value.
                oRange.Copy(System.Reflection.Missing.Value);
                oRange.Delete(Type.Missing);
            }

            //generate PAD
            if (filePAD.Length > 0 && File.Exists(filePAD))
            {

                // The PAD picture uses the same top as the dimension picture and starts at x =
                // 300, so it sits to the right of it.
                Microsoft.Office.Interop.Excel.Shape newShape1 = eWorkSheet.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 300, scrY1, 500, 270);
                newShape1.Select(System.Reflection.Missing.Value);
                newShape1.Line.Visible = MsoTriState.msoFalse;
                newShape1.Fill.UserPicture(filePAD);
            }

            eApp.Visible = true;
            eApp.WindowState = XlWindowState.xlMaximized;

            oRange = (Microsoft.Office.Interop.Excel.Range)eWorkSheet.get_Range("A1", System.Reflection.Missing.Value);
            oRange.Select();

            // The code string becomes a folder name, which is created when missing.
            string strFolder = System.Windows.Forms.Application.StartupPath + "\\Code Info\\" + dorreviaCode;
            if (!Directory.Exists(strFolder))
            {
                Directory.CreateDirectory(strFolder);
            }
            // The file name is the current timestamp. It comes from a separate DateTime.Now call,
            // so it can differ from the timestamp written into the sheet.
            strFolder += "\\" + DateTime.Now.ToString("yyyyMMddHHmmss");
            eWorkBook.SaveAs(strFolder, oMissing, oMissing, oMissing, oMissing, oMissing, XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
            // Restores the saved culture. Until this point, the culture set by the caller governs
            // how the labels and dates above are formatted.
            Thread.CurrentThread.CurrentCulture = oldCI;
        }
    }
}
