/*
 * Fills Excel workbooks through COM interop as part of the partial ExcelReport class, sharing the
 * eApp, eWorkBook, eWorkSheet and oldCI fields with its other parts. ExportDENTechnicalData starts
 * from a template, deletes template blocks that will not be used, then writes each grid section in
 * turn (dimensions, connections, plate, frame, gasket). Whenever a grid has more than two rows, it
 * inserts the extra rows and moves the start row of every later section down by the same amount.
 * It then shows Excel, saves the workbook under a timestamped name and restores the thread culture
 * from oldCI. ShowGPLExcel only opens one of two price list workbooks for viewing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using IxsaTia.Properties;


namespace IxsaTia
{
    partial class ExcelReport
    {
        //用模板导出DEN的数据
        public void ExportDENTechnicalData(string userName, string productNameTitle, string productName, string plantNameTitle, string plantName,
            string dimInfoTitle, string dimInfoDescrip, string connectionTitle, string plateDataTitle, string plateData, string frameDataTitle, string gasketDataTitle,
            string fileDim, DataGridView dgvDimInfo, DataGridView dgvConnection, DataGridView dgvPlateDataM, DataGridView dgvPlateData,
            DataGridView dgvFrameData, DataGridView dgvGasketData)
        {
            // The template path is built from the program's startup folder; Workbooks.Add with a
            // file name creates a new workbook based on it, so the template file itself is not
            // written to.
            string fileDen = Application.StartupPath + @"\template\DENTechnicalData.xlt";

            this.eWorkBook = this.eApp.Workbooks.Add(fileDen);
            ((Microsoft.Office.Interop.Excel.Worksheet)this.eWorkBook.Sheets[1]).Activate();
            eWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)eWorkBook.Worksheets[1];
            ((Microsoft.Office.Interop.Excel.Worksheet)this.eWorkBook.Sheets[1]).Name = productName;

            //删除不用的实验用DATA
            Microsoft.Office.Interop.Excel.Range eRange;
            // The gasket block (rows 36-41) is deleted before the frame block (rows 30-35) so it
            // is still at its template position; deleting the frame rows first would move the
            // gasket rows up to 30-35 and this range would then hit the wrong rows.
            if (gasketDataTitle == "")
            {
                eRange = eWorkSheet.get_Range("36:41", System.Reflection.Missing.Value);
                eRange.Delete(System.Reflection.Missing.Value);
            }
            if (frameDataTitle == "")
            {
                eRange = eWorkSheet.get_Range("30:35", System.Reflection.Missing.Value);
                eRange.Delete(System.Reflection.Missing.Value);
            }
            // The D15:D17 cells are removed only when the product name does not contain "XB".
            if (productName.Contains("XB") == false)
            {
                eRange = eWorkSheet.get_Range("D15:D17", System.Reflection.Missing.Value);
                eRange.Delete(System.Reflection.Missing.Value);
            }

            eWorkSheet.Cells[4, 2] = productNameTitle;
            eWorkSheet.Cells[4, 4] = productName;
            if (plantNameTitle!="")
            {
                eWorkSheet.Cells[5, 2] = plantNameTitle;
                eWorkSheet.Cells[5, 4] = plantName;
            }

            // These are the template start rows of each section. Every row inserted above a
            // section adds one to that section's counter. dataRow4 starts at 30 when the frame
            // block was deleted, because the gasket block has then moved up into its place.
            int row = 7, col = 2, connectionRow=14, dataRow = 19, dataRow2 = 25, dataRow3 = 30, dataRow4 = frameDataTitle == "" ? 30 : 36;
            eWorkSheet.Cells[row, col] = dimInfoTitle;
            eWorkSheet.Cells[row, 4] = dimInfoDescrip;
            row++;

            //trim詳細設計的資料
            int columnCount = dgvDimInfo.Columns.Count;
            // The template is laid out for 16 dimension columns, and one range in column F is
            // deleted for each missing column. The first three deletions cover F1:F12 and later
            // ones cover F8:F12. Example: 12 columns gives 4 deletions: three of F1:F12 and one of
            // F8:F12.
            if (columnCount < 16)
            {
                for(int i=0; i<16-columnCount; i++)
                {
                    string start;
                    if (16 - i > 13)
                    {
                        start = "F1";

                    }
                    else
                    {
                        start = string.Format("F{0}", row.ToString());
                    }
                    string end = string.Format("F{0}", (row + 4).ToString());
                    eRange = eWorkSheet.get_Range(start + ":" + end, System.Reflection.Missing.Value);
                    eRange.Delete(System.Reflection.Missing.Value);
                }
            }

            // Row 3 carries a fixed program label, the localized "Engineer" caption from resHeat,
            // the user name and the export time as yyyyMMddHHmmss.
            eWorkSheet.Cells[3, 2] = "Dorrevia Hexact(v3.4.1)";
            eWorkSheet.Cells[3, 5] = resHeat.GetString("Engineer")+":";
            eWorkSheet.Cells[3, 6] = userName;
            eWorkSheet.Cells[3, 7] = DateTime.Now.ToString("yyyyMMddHHmmss");

            //数据部分，不同的model行数不同
            int rowCount = dgvDimInfo.Rows.Count;
            // The template holds two dimension data rows, and each extra grid row inserts a row at
            // row 12 (row is 8 here). Every later section anchor moves down as well. Example: 5
            // grid rows inserts 3 rows, so connectionRow goes 14→17 and dataRow 19→22.
            if (rowCount > 2)
            {
                for (int i=0; i<rowCount-2; i++)
                {
                    int startRow = row + 4;
                    string rowString = startRow.ToString();
                    eRange = eWorkSheet.get_Range(rowString + ":" + rowString, System.Reflection.Missing.Value);
                    eRange.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                    connectionRow++;
                    dataRow++;
                    dataRow2++;
                    dataRow3++;
                    dataRow4++;
                }
            }

            // The first two grid rows are each followed by a blank spacing row, and the rest are
            // written one per row. Example: 5 rows land on sheet rows 8, 10, 12, 13 and 14,
            // starting in column B.
            for (int i = 0; i < rowCount; i++)
            {
                col = 2;
                for (int j=0; j<columnCount; j++)
                {
                    // Null or empty cells are skipped rather than written, so whatever the
                    // template holds in that cell is kept.
                    if (dgvDimInfo.Rows[i].Cells[j].Value != null && dgvDimInfo.Rows[i].Cells[j].Value.ToString() != "")
                    {
                        eWorkSheet.Cells[row, col] = dgvDimInfo.Rows[i].Cells[j].Value.ToString();
                    }
                    col++;
                }
                row++;
                //第一行是标头行
                if (i < 2)
                {
                    row++;
                }
            }

            //Connection用的數據在詳細設計的數據後面
            int connectionSource = connectionRow;
            // connectionSource keeps the row of the connection title so the dimension picture can
            // be placed beside it later.
            eWorkSheet.Cells[connectionRow, 2] = connectionTitle;
            connectionRow++;

            //trim詳細設計的資料
            columnCount = dgvConnection.Columns.Count;
            rowCount = dgvConnection.Rows.Count;
            if (rowCount > 2)
            {
                for (int i = 0; i < rowCount - 2; i++)
                {
                    int startRow = connectionRow + 1;
                    string rowString = startRow.ToString();
                    eRange = eWorkSheet.get_Range(rowString + ":" + rowString, System.Reflection.Missing.Value);
                    // Copying the row before inserting makes Excel insert a copy of that row
                    // rather than a blank one, which keeps the row's template formatting for the
                    // extra connection rows.
                    eRange.Copy(System.Reflection.Missing.Value);
                    eRange.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                    dataRow++;
                    dataRow2++;
                    dataRow3++;
                    dataRow4++;
                }
            }

            //数据部分，不同的model行数不同
            for (int i = 0; i < rowCount; i++)
            {
                col = 2;
                for (int j = 0; j < columnCount; j++)
                {
                    if (dgvConnection.Rows[i].Cells[j].Value != null && dgvConnection.Rows[i].Cells[j].Value.ToString() != "")
                    {
                        eWorkSheet.Cells[connectionRow, col] = dgvConnection.Rows[i].Cells[j].Value.ToString();
                    }
                    col++;
                }
                connectionRow++;
            }

            //plate
            eWorkSheet.Cells[dataRow, 2] = plateDataTitle;
            eWorkSheet.Cells[dataRow, 3] = plateData;
            dataRow++;

            //trim詳細設計的資料
            columnCount = dgvPlateDataM.Columns.Count;
            // With fewer than 9 plate columns, the F:G block covering the four rows from dataRow
            // down is deleted.
            if (columnCount < 9)
            {
                string start = string.Format("F{0}", dataRow.ToString());
                string end = string.Format("G{0}", (dataRow + 3).ToString());
                eRange = eWorkSheet.get_Range(start + ":" + end, System.Reflection.Missing.Value);
                eRange.Delete(System.Reflection.Missing.Value);
            }

            //数据部分，不同的model行数不同
            rowCount = dgvPlateDataM.Rows.Count;
            // Extra plate rows are inserted at dataRow+3 and push down the plate data, frame and
            // gasket anchors. The connection anchor is above this point and stays where it is.
            if (rowCount > 2)
            {
                for (int i=0; i<rowCount-2; i++)
                {
                    int startRow = dataRow + 3;
                    string rowString = startRow.ToString();
                    eRange = eWorkSheet.get_Range(rowString + ":" + rowString, System.Reflection.Missing.Value);
                    eRange.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                    dataRow2++;
                    dataRow3++;
                    dataRow4++;
                }
            }

            //数据部分，不同的model行数不同
            for (int i = 0; i < rowCount; i++)
            {
                col = 2;
                for (int j = 0; j < columnCount; j++)
                {
                    if (dgvPlateDataM.Rows[i].Cells[j].Value != null && dgvPlateDataM.Rows[i].Cells[j].Value.ToString() != "")
                    {
                        eWorkSheet.Cells[dataRow, col] = dgvPlateDataM.Rows[i].Cells[j].Value.ToString();
                    }
                    col++;
                }
                // Only the first plate row (the header) is followed by a spacing row. Example:
                // three rows written from dataRow 20 land on rows 20, 22 and 23.
                dataRow++;
                //第一行是标头行
                if (i < 1)
                {
                    dataRow++;
                }
            }

            //trim詳細設計的資料
            columnCount = dgvPlateData.Columns.Count;
            rowCount = dgvPlateData.Rows.Count;
            // The second plate grid has no title row of its own. It starts at dataRow2, and its
            // extra rows move only the frame and gasket anchors.
            if (rowCount > 2)
            {
                for (int i = 0; i < rowCount - 2; i++)
                {
                    int startRow = dataRow2 + 3;
                    string rowString = startRow.ToString();
                    eRange = eWorkSheet.get_Range(rowString + ":" + rowString, System.Reflection.Missing.Value);
                    eRange.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                    dataRow3++;
                    dataRow4++;
                }
            }

            //数据部分，不同的model行数不同
            for (int i = 0; i < rowCount; i++)
            {
                col = 2;
                for (int j = 0; j < columnCount; j++)
                {
                    if (dgvPlateData.Rows[i].Cells[j].Value != null && dgvPlateData.Rows[i].Cells[j].Value.ToString() != "")
                    {
                        eWorkSheet.Cells[dataRow2, col] = dgvPlateData.Rows[i].Cells[j].Value.ToString();
                    }
                    col++;
                }
                dataRow2++;
                //第一行是标头行
                if (i < 1)
                {
                    dataRow2++;
                }
            }
            //添加详细设计图的图片
            if (!string.IsNullOrEmpty(fileDim) && File.Exists(fileDim))
            {
                eRange = eWorkSheet.get_Range(connectionSource.ToString() + ":" + connectionSource.ToString(), System.Reflection.Missing.Value);
                // The picture's top edge is the connection title row's height times the number of
                // rows above it. This matches that row's real top only when every row above it has
                // the same height.
                double height = strHelp.stringConverttoDouble(eRange.RowHeight.ToString());
                float top = (float)(height * (connectionSource - 1));

                // The rectangle sits 1200 points from the left edge and is 200 by 190 points. Its
                // outline is hidden and it is filled with the picture file, so only the image
                // shows.
                Microsoft.Office.Interop.Excel.Shape shape = (Microsoft.Office.Interop.Excel.Shape)eWorkSheet.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 1200, top, 200, 190);
                shape.Select();
                shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                shape.Fill.UserPicture(fileDim);
            }

            // The frame section is written only when its title is given, which matches the earlier
            // deletion of its template rows when the title is empty.
            if (frameDataTitle != "")
            {
                //frame数据部分
                eWorkSheet.Cells[dataRow3, 2] = frameDataTitle;
                dataRow3++;

                //trim詳細設計的資料
                columnCount = dgvFrameData.Columns.Count;
                rowCount = dgvFrameData.Rows.Count;
                if (rowCount > 2)
                {
                    for (int i = 0; i < rowCount - 2; i++)
                    {
                        int startRow = dataRow3 + 3;
                        string rowString = startRow.ToString();
                        eRange = eWorkSheet.get_Range(rowString + ":" + rowString, System.Reflection.Missing.Value);
                        eRange.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                        dataRow4++;
                    }
                }

                //数据部分，不同的model行数不同
                for (int i = 0; i < rowCount; i++)
                {
                    col = 2;
                    for (int j = 0; j < columnCount; j++)
                    {
                        if (dgvFrameData.Rows[i].Cells[j].Value != null && dgvFrameData.Rows[i].Cells[j].Value.ToString() != "")
                        {
                            eWorkSheet.Cells[dataRow3, col] = dgvFrameData.Rows[i].Cells[j].Value.ToString();
                        }
                        col++;
                    }
                    dataRow3++;
                    //第一行是标头行
                    if (i < 1)
                    {
                        dataRow3++;
                    }
                }
            }

            if (gasketDataTitle != "")
            {
                //gasket数据部分
                eWorkSheet.Cells[dataRow4, 2] = gasketDataTitle;
                dataRow4++;

                //trim詳細設計的資料
                columnCount = dgvGasketData.Columns.Count;
                rowCount = dgvGasketData.Rows.Count;
                // Extra gasket rows do not move any counters, because no section comes after the
                // gasket block.
                if (rowCount > 2)
                {
                    for (int i = 0; i < rowCount - 2; i++)
                    {
                        int startRow = dataRow4 + 3;
                        string rowString = startRow.ToString();
                        eRange = eWorkSheet.get_Range(rowString + ":" + rowString, System.Reflection.Missing.Value);
                        eRange.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                    }
                }

                //数据部分，不同的model行数不同
                for (int i = 0; i < rowCount; i++)
                {
                    col = 2;
                    for (int j = 0; j < columnCount; j++)
                    {
                        if (dgvGasketData.Rows[i].Cells[j].Value != null && dgvGasketData.Rows[i].Cells[j].Value.ToString() != "")
                        {
                            eWorkSheet.Cells[dataRow4, col] = dgvGasketData.Rows[i].Cells[j].Value.ToString();
                        }
                        col++;
                    }
                    dataRow4++;
                    //第一行是标头行
                    if (i < 1)
                    {
                        dataRow4++;
                    }
                }
            }

            // Excel is shown maximized with A1 selected before saving, so the user sees the
            // finished sheet from the top.
            this.eApp.Visible = true;
            this.eApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

            eRange = eWorkSheet.get_Range("A1", System.Reflection.Missing.Value);
            eRange.Select();

            // The output goes to a "Technical Data" subfolder of the startup folder, one folder
            // per product name, which is created on first use. The file name is a second timestamp
            // with no extension given.
            string fileDestination = Application.StartupPath + "\\Technical Data\\" + productName;
            if (Directory.Exists(fileDestination) == false)
            {
                Directory.CreateDirectory(fileDestination);
            }
            fileDestination = fileDestination + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss");
            this.eWorkBook.SaveAs(fileDestination, oMissing, oMissing, oMissing, oMissing, oMissing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
            // Restores the thread culture kept in oldCI, which other parts of the class use.
            System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
        }

        //*****************************GPL****************************
        public void ShowGPLExcel(bool pureGPL)
        {
            string fileName;
            // pureGPL selects the plain price list, and false selects the service price list. Both
            // files are looked up under the current working directory, which is not necessarily
            // the startup folder used by the export above.
            if (pureGPL)
            {
                fileName = Environment.CurrentDirectory + @"\database\HEX_Global_PriceList_2016.xlsx";
            }
            else
            {
                fileName = Environment.CurrentDirectory + @"\database\HEX_Global_ServicPriceList_2016.xlsx";
            }

            // If the chosen file is missing nothing is opened and no message is shown, but the
            // thread culture is still restored below.
            if (File.Exists(fileName))
            {
                this.eWorkBook = this.eApp.Workbooks.Open(fileName, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                ((Microsoft.Office.Interop.Excel.Worksheet)this.eWorkBook.Sheets[1]).Activate();
                eWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)eWorkBook.Worksheets[1];
                this.eApp.Visible = true;
                this.eApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                Microsoft.Office.Interop.Excel.Range eRange = eWorkSheet.get_Range("A1", System.Reflection.Missing.Value);
                eRange.Select();
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
        }
    }
}
