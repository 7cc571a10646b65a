/*
 * Copies a DataGridView into a new Excel workbook with a single "Results" sheet, using the eApp,
 * resHeat and oldCI members of this partial class. Each method writes a three-row label block
 * (date, application type, mode) from excelList, then the grid's headers on row 4 and its data
 * from row 5. It colours cells from the grid's styles and from a fixed column onward, then formats
 * and shows Excel. At the end it sets the thread culture to oldCI, nulls the Excel references and
 * forces a garbage collection, so eApp must be assigned again before another export.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace IxsaTia
{
    internal partial class ExcelReport
    {
        /// <summary>
        /// excelList needs at least three entries: [0] goes to B3, and [1] and [2] are joined with
        /// a hyphen into B2.
        /// </summary>
        public void ExportCondenserMultiCalc(DataGridView dgv, string[] excelList)
        {
            //Add a new workbook and add a worksheet
            eWorkBook = eApp.Workbooks.Add(true);
            ((Worksheet)eWorkBook.Sheets[1]).Name = "Results";

            //Add Calculation Mode and type, and autoformat the added information to make them bold
            eApp.Cells[1, 1] = resHeat.GetString("Date");
            // DateTime.Now.ToString() uses the thread culture in effect before oldCI is set near
            // the end of the method.
            eApp.Cells[1, 2] = DateTime.Now.ToString();

            eApp.Cells[2, 1] = resHeat.GetString("AppType");
            eApp.Cells[2, 2] = excelList[1] + "-" + excelList[2];

            eApp.Cells[3, 1] = resHeat.GetString("Mode");
            eApp.Cells[3, 2] = excelList[0];

            // Only the label cells A1:A3 get the fill, size and bold; the values in column B stay
            // plain.
            Range rng = eApp.get_Range(eApp.Cells[1, 1], eApp.Cells[3, 1]);
            rng.Interior.ColorIndex = 15;
            rng.Font.Size = 11;
            rng.Font.Bold = true;

            // Grid column j lands in Excel column 1 + j; the header goes on row 4, so data starts
            // on row 5.
            int rowIndex = 4;
            int colIndex = 1;

            //fill data grid cells
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                //fill headertext cells
                if (i == 0)
                {
                    // The loop bound Rows.Count - 1 leaves out the grid's last row, and with one
                    // row or fewer the loop never runs, so not even headers are written.
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        eApp.Cells[rowIndex, colIndex + j] = dgv.Columns[j].HeaderText;
                    }
                    // Moves past the header row so grid row 0 is written on row 5.
                    rowIndex++;
                }

                //fill data grid cells
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    // Null cells are skipped and the Excel cell stays empty; other values are
                    // written as their ToString text.
                    if (dgv.Rows[i].Cells[j].Value != null)
                    {
                        eApp.Cells[rowIndex, colIndex + j] = dgv.Rows[i].Cells[j].Value.ToString();
                        // System.Drawing Color equality also compares the known-colour name, so
                        // only a back colour set as Color.LightBlue itself matches, not an equal
                        // ARGB value.
                        if (dgv.Rows[i].Cells[j].Style.BackColor == Color.LightBlue)
                        {
                            rng = eApp.get_Range(eApp.Cells[rowIndex, colIndex + j], eApp.Cells[rowIndex, colIndex + j]);
                            rng.Font.ColorIndex = 5; // with blue color
                        }
                    }
                }
                // Advances once per grid row, so grid row i ends on Excel row 5 + i.
                rowIndex++;
            }
            // Gives font colour 5 to columns 24 (X) through the last grid column, rows 4 to 4 +
            // Rows.Count, including the header row; with Rows.Count 10, data sits on rows 5..13
            // and the range spans rows 4..14.
            rng = eApp.get_Range(eApp.Cells[4, 24], eApp.Cells[4 + dgv.Rows.Count, dgv.Columns.Count]);
            rng.Font.ColorIndex = 5;

            //autoformat the headers to make them bold
            rng = eApp.get_Range(eApp.Cells[4, 1], eApp.Cells[4, dgv.Columns.Count]);
            // The header row from column A to the last grid column gets the same fill, size and
            // bold as the label block.
            rng.Interior.ColorIndex = 15;
            rng.Font.Size = 11;
            rng.Font.Bold = true;

            // These settings apply to every cell of the active sheet, not only the written area.
            eApp.Cells.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            eApp.Columns.EntireColumn.AutoFit();
            eApp.Cells.ShrinkToFit = true;
            // Excel is left open for the user; the workbook is neither saved nor closed here.
            eApp.Visible = true;
            eApp.WindowState = XlWindowState.xlMaximized;
            // Sets the thread culture to the value held in oldCI, after all cell text has been
            // written.
            Thread.CurrentThread.CurrentCulture = oldCI;

            // Clearing the references before GC.Collect and WaitForPendingFinalizers lets the
            // runtime finalize the COM wrappers; eApp stays null afterwards.
            rng = null;
            eWorkSheet = null;
            eWorkBook = null;
            eApp = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Follows the same steps as the condenser export, including the fixed coloured block
        /// starting at column 24.
        /// </summary>
        public void ExportEvaporatorMultiCalc(DataGridView dgv, string[] excelList)
        {
            //Add a new workbook and add a worksheet
            eWorkBook = eApp.Workbooks.Add(true);
            ((Worksheet)eWorkBook.Sheets[1]).Name = "Results";

            //Add Calculation Mode and type, and autoformat the added information to make them bold
            eApp.Cells[1, 1] = resHeat.GetString("Date");
            eApp.Cells[1, 2] = DateTime.Now.ToString();

            eApp.Cells[2, 1] = resHeat.GetString("AppType");
            eApp.Cells[2, 2] = excelList[1] + "-" + excelList[2];

            eApp.Cells[3, 1] = resHeat.GetString("Mode");
            eApp.Cells[3, 2] = excelList[0];

            Range rng = eApp.get_Range(eApp.Cells[1, 1], eApp.Cells[3, 1]);
            rng.Interior.ColorIndex = 15;
            rng.Font.Size = 11;
            rng.Font.Bold = true;

            int rowIndex = 4;
            int colIndex = 1;

            //fill data grid cells
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                //fill headertext cells
                if (i == 0)
                {
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        eApp.Cells[rowIndex, colIndex + j] = dgv.Columns[j].HeaderText;
                    }
                    rowIndex++;
                }

                //fill data grid cells
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    if (dgv.Rows[i].Cells[j].Value != null)
                    {
                        eApp.Cells[rowIndex, colIndex + j] = dgv.Rows[i].Cells[j].Value.ToString();
                        if (dgv.Rows[i].Cells[j].Style.BackColor == Color.LightBlue)
                        {
                            rng = eApp.get_Range(eApp.Cells[rowIndex, colIndex + j], eApp.Cells[rowIndex, colIndex + j]);
                            rng.Font.ColorIndex = 5; // with blue color
                        }
                    }
                }
                rowIndex++;
            }
            // Same extent rule as in the condenser export: column 24 through the last grid column,
            // rows 4 to 4 + Rows.Count.
            rng = eApp.get_Range(eApp.Cells[4, 24], eApp.Cells[4 + dgv.Rows.Count, dgv.Columns.Count]);
            rng.Font.ColorIndex = 5;

            //autoformat the headers to make them bold
            rng = eApp.get_Range(eApp.Cells[4, 1], eApp.Cells[4, dgv.Columns.Count]);
            rng.Interior.ColorIndex = 15;
            rng.Font.Size = 11;
            rng.Font.Bold = true;

            eApp.Cells.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            eApp.Columns.EntireColumn.AutoFit();
            eApp.Cells.ShrinkToFit = true;
            eApp.Visible = true;
            eApp.WindowState = XlWindowState.xlMaximized;
            Thread.CurrentThread.CurrentCulture = oldCI;

            rng = null;
            eWorkSheet = null;
            eWorkBook = null;
            eApp = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Works like the other two exports but also marks DarkRed-text cells red and chooses where
        /// the blue block starts from excelList[2] and is2AC.
        /// </summary>
        public void ExportSingleMultiCalc(DataGridView dgv, string[] excelList, bool is2AC)
        {
            //Add a new workbook and add a worksheet
            eWorkBook = eApp.Workbooks.Add(true);
            ((Worksheet)eWorkBook.Sheets[1]).Name = "Results";

            //Add Calculation Mode and type, and autoformat the added information to make them bold
            eApp.Cells[1, 1] = resHeat.GetString("Date");
            eApp.Cells[1, 2] = DateTime.Now.ToString();

            eApp.Cells[2, 1] = resHeat.GetString("AppType");
            eApp.Cells[2, 2] = excelList[1] + "-" + excelList[2];

            eApp.Cells[3, 1] = resHeat.GetString("Mode");
            eApp.Cells[3, 2] = excelList[0];

            Range rng = eApp.get_Range(eApp.Cells[1, 1], eApp.Cells[3, 1]);
            rng.Interior.ColorIndex = 15;
            rng.Font.Size = 11;
            rng.Font.Bold = true;

            int rowIndex = 4;
            int colIndex = 1;

            //fill data grid cells
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                //fill headertext cells
                if (i == 0)
                {
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        eApp.Cells[rowIndex, colIndex + j] = dgv.Columns[j].HeaderText;
                    }
                    rowIndex++;
                }

                //fill data grid cells
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    if (dgv.Rows[i].Cells[j].Value != null)
                    {
                        eApp.Cells[rowIndex, colIndex + j] = dgv.Rows[i].Cells[j].Value.ToString();
                        if (dgv.Rows[i].Cells[j].Style.BackColor == Color.LightBlue)
                        {
                            rng = eApp.get_Range(eApp.Cells[rowIndex, colIndex + j], eApp.Cells[rowIndex, colIndex + j]);
                            rng.Font.ColorIndex = 5; // with blue color
                        }
                        else if (dgv.Rows[i].Cells[j].Style.ForeColor == Color.DarkRed)
                        {
                            // This branch is reached only when the back colour is not LightBlue,
                            // so a cell matching both gets blue; this test reads ForeColor rather
                            // than BackColor.
                            rng = eApp.get_Range(eApp.Cells[rowIndex, colIndex + j], eApp.Cells[rowIndex, colIndex + j]);
                            rng.Font.ColorIndex = 3; // with red color
                        }
                    }
                }
                rowIndex++;
            }
            // Contains is case-sensitive; with excelList[2] "TR5" and is2AC false the block starts
            // at column 37 (AK), with is2AC true at 47 (AU), and without "X" or "TR" at 31 (AE).
            if (excelList[2].Contains("X") || excelList[2].Contains("TR"))
            {
                if (is2AC)
                    rng = eApp.get_Range(eApp.Cells[4, 47], eApp.Cells[4 + dgv.Rows.Count, dgv.Columns.Count]);
                else
                    rng = eApp.get_Range(eApp.Cells[4, 37], eApp.Cells[4 + dgv.Rows.Count, dgv.Columns.Count]);
            }
            else
                rng = eApp.get_Range(eApp.Cells[4, 31], eApp.Cells[4 + dgv.Rows.Count, dgv.Columns.Count]);
            // The chosen range always ends at the last grid column and at row 4 + Rows.Count, as
            // in the other exports.
            rng.Font.ColorIndex = 5;

            //autoformat the headers to make them bold
            rng = eApp.get_Range(eApp.Cells[4, 1], eApp.Cells[4, dgv.Columns.Count]);
            rng.Interior.ColorIndex = 15;
            rng.Font.Size = 11;
            rng.Font.Bold = true;

            eApp.Cells.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            eApp.Columns.EntireColumn.AutoFit();
            eApp.Cells.ShrinkToFit = true;
            eApp.Visible = true;
            eApp.WindowState = XlWindowState.xlMaximized;
            Thread.CurrentThread.CurrentCulture = oldCI;

            rng = null;
            eWorkSheet = null;
            eWorkBook = null;
            // After this line the same object cannot export again until eApp is assigned a new
            // application instance.
            eApp = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
