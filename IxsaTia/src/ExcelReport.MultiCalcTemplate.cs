/*
 * Builds a batch-calculation input template from a heat-exchanger grid in two forms: a visible
 * Excel workbook driven through COM interop, and an .xlsx copy written with NPOI.
 * TemplateMultiCalc first writes option lists into five columns just right of the grid's dgvCol
 * input columns and hides them. It then copies the grid's headers and rows onto the sheet, marks
 * chosen header cells by font color, and attaches list validations whose sources point back at
 * those hidden columns. It relies on the shared fields eApp, resHeat and oldCI being set, and
 * leaves eApp, eWorkBook and eWorkSheet null on return, so each call needs eApp assigned again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Resources;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace IxsaTia
{
    partial class ExcelReport
    {
        /// <summary>
        /// appType and modeType are matched by substring, so the order of the Contains checks
        /// decides the layout. dgvCol is the number of grid columns copied and fixes where the
        /// hidden lists start (dgvCol + 2). exchangerTypeList must hold at least one entry, because
        /// its first element picks the channel-type list. Validation dropdowns only reach sheet
        /// rows 2 to 20.
        /// </summary>
        public void TemplateMultiCalc(DataGridView dgv,string appType,string modeType,int dgvCol, List<string> exchangerTypeList, List<string> fluid1List, List<string> fluid2List)
        {
            #region 创建模板

            eWorkBook = eApp.Workbooks.Add(true);
            // Sheet 1 is renamed and activated because the grid copy and the final styling write
            // through eApp.Cells, which addresses the active sheet.
            eWorkBook.Sheets[1].Name = "Template";
            eWorkBook.Sheets[1].Activate();

            eWorkSheet = (Worksheet)eWorkBook.Worksheets[1];

            Range range;
            int rowIndex = 1;
            // The lookup columns start two past the grid data, leaving one empty column between.
            // With dgvCol = 36 they occupy columns 38 to 42: channel type, exchanger, Bool, fluid
            // side 1, fluid side 2.
            int colIndex = dgvCol+2;
            var missing = Type.Missing;

            #region 设置规格输入表
            // Row 1 of the lookup block holds localized titles from resHeat. Option values start
            // at row 2, which every validation source below assumes.
            eWorkSheet.Cells[1, colIndex] = resHeat.GetString("ChannelType");
            eWorkSheet.Cells[1, colIndex + 1] = resHeat.GetString("HeatExchanger");
            eWorkSheet.Cells[1, colIndex + 2] = "Bool";
            // Single-fluid applications (appType containing X or TR) get one Fluid column; every
            // other type gets separate side 1 and side 2 columns. This is why the X/TR validation
            // never references the fifth lookup column.
            if (!appType.Contains("X") && !appType.Contains("TR"))
            {
                eWorkSheet.Cells[1, colIndex + 3] = resHeat.GetString("Fluid") + " " + resHeat.GetString("Side1");
                eWorkSheet.Cells[1, colIndex + 4] = resHeat.GetString("Fluid") + " " + resHeat.GetString("Side2");
            }
            else
            {
                eWorkSheet.Cells[1, colIndex + 3] = resHeat.GetString("Fluid");
            }
            // The grey, bold header style always covers five columns, even when only four carry a
            // title.
            range = eWorkSheet.get_Range(eWorkSheet.Cells[1, colIndex], eWorkSheet.Cells[1, colIndex + 4]);
            range.Interior.ColorIndex = 15;
            range.Font.Size = 11;
            range.Font.Bold = true;
            #endregion

            #region 设置规格下拉列
            // XGC is tested before XG because any name containing XGC also contains XG. The lists
            // hold 3, 13, 9 or 4 entries, each ending with the localized Auto. The X/TR validation
            // below picks its row span by the same tests in the same order.
            if (exchangerTypeList[0].Contains("XGC"))
            {
                eWorkSheet.Cells[2, colIndex] = "H";
                eWorkSheet.Cells[3, colIndex] = "L";
                eWorkSheet.Cells[4, colIndex] = resHeat.GetString("Auto");
            }
            else if (exchangerTypeList[0].Contains("XB"))
            {
                eWorkSheet.Cells[2, colIndex] = "H";
                eWorkSheet.Cells[3, colIndex] = "M";
                eWorkSheet.Cells[4, colIndex] = "LH";
                eWorkSheet.Cells[5, colIndex] = "L";
                eWorkSheet.Cells[6, colIndex] = "H+";
                eWorkSheet.Cells[7, colIndex] = "HH";
                eWorkSheet.Cells[8, colIndex] = "X";
                eWorkSheet.Cells[9, colIndex] = "HM";
                eWorkSheet.Cells[10, colIndex] = "ML";
                eWorkSheet.Cells[11, colIndex] = "MH";
                eWorkSheet.Cells[12, colIndex] = "HL";
                eWorkSheet.Cells[13, colIndex] = "LM";
                eWorkSheet.Cells[14, colIndex] = resHeat.GetString("Auto");
            }
            else if (exchangerTypeList[0].Contains("XG"))
            {
                eWorkSheet.Cells[2, colIndex] = "H";
                eWorkSheet.Cells[3, colIndex] = "M";
                eWorkSheet.Cells[4, colIndex] = "L";
                eWorkSheet.Cells[5, colIndex] = "HM";
                eWorkSheet.Cells[6, colIndex] = "ML";
                eWorkSheet.Cells[7, colIndex] = "MH";
                eWorkSheet.Cells[8, colIndex] = "HL";
                eWorkSheet.Cells[9, colIndex] = "LM";
                eWorkSheet.Cells[10, colIndex] = resHeat.GetString("Auto");
            }
            else
            {
                eWorkSheet.Cells[2, colIndex] = "H";
                eWorkSheet.Cells[3, colIndex] = "M";
                eWorkSheet.Cells[4, colIndex] = "L";
                eWorkSheet.Cells[5, colIndex] = resHeat.GetString("Auto");
            }
            // Exchanger names fill rows 2 to Count + 1, matching the source range built later from
            // exchangerTypeList.Count + 1. With three names, that is rows 2 to 4.
            for (int i = 0; i < exchangerTypeList.Count; i++)
            {
                eWorkSheet.Cells[2 + i, colIndex + 1] = exchangerTypeList[i];
            }
            // The Bool list is always the two text values 0 and 1 in rows 2 and 3, which is why
            // every Bool validation references $2:$3.
            eWorkSheet.Cells[2, colIndex + 2] = "0";
            eWorkSheet.Cells[3, colIndex + 2] = "1";
            for (int i = 0; i < fluid1List.Count; i++)
            {
                eWorkSheet.Cells[2 + i, colIndex + 3] = fluid1List[i];
            }
            // The second fluid list is written only for two-sided types; for X/TR that column
            // stays empty.
            if (!appType.Contains("X") && !appType.Contains("TR"))
            {
                for (int i = 0; i < fluid2List.Count; i++)
                {
                    eWorkSheet.Cells[2 + i, colIndex + 4] = fluid2List[i];
                }
            }
            #endregion

            // Alignment and AutoFit here cover only the lookup block, since the grid is not copied
            // yet. They are applied again at the end through eApp so the copied data is covered
            // too.
            eWorkSheet.Cells.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            eWorkSheet.Columns.EntireColumn.AutoFit();
            // The range is widened to entire columns before hiding, so the five lookup columns are
            // hidden while the validation lists below can still read from them.
            range = eWorkSheet.get_Range(eWorkSheet.Cells[missing, colIndex], eWorkSheet.Cells[missing, colIndex+4]);
            range.Columns.EntireColumn.Hidden = true;
            #endregion

            // 表头
            rowIndex = 1;
            colIndex = 1;
            // The loop stops one short of dgv.Rows.Count, so the grid's last row is never
            // exported; a DataGridView that lets users add rows keeps its empty new row there. The
            // header is written to sheet row 1 only on the first pass, so a grid with one row or
            // none gets no header on the Excel sheet.
            for (int i = 0; i < dgv.Rows.Count-1; i++)
            {
                #region 表头
                if (i == 0)
                {
                    for (int j = 0; j < dgvCol; j++)
                    {
                        // Header texts go into columns 1 to dgvCol in grid column order. Data then
                        // starts at row 2.
                        eApp.Cells[rowIndex, colIndex + j] = dgv.Columns[j].HeaderText;
                    }
                    rowIndex++;
                }
                #endregion
                #region 把值写到具体位置
                for (int j = 0; j < dgvCol; j++)
                {
                    var eValue = dgv.Rows[i].Cells[j].Value;
                    // Null cells are skipped and stay blank; any other value is written as its
                    // ToString text.
                    if (eValue !=null)
                    {
                        eApp.Cells[rowIndex, colIndex + j] = eValue.ToString();
                    }
                }
                #endregion
                rowIndex++;
            }



            #region 标记列标题颜色
            // Font ColorIndex 5 marks header cells. Columns 1 to 7 are marked for every
            // application type, and the branches add more by fixed column number. Inserting or
            // moving a grid column therefore means updating these numbers as well as the
            // validation columns below.
            range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 1], eWorkSheet.Cells[1, 7]);
            range.Font.ColorIndex = 5;

            // Branch order matters: Evaporator, Condenser and Economizer are checked first, then
            // Cas, then any other two-sided type, and the last branch takes X/TR types. In each
            // branch, Design marks its own set. Any other mode marks one column, and Rating adds
            // one more, so a mode that is neither still gets that one mark.
            if(appType.Contains("Evaporator") || appType.Contains("Condenser") || appType.Contains("Economizer"))
            {
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 9], eWorkSheet.Cells[1, 9]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 11], eWorkSheet.Cells[1, 11]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 14], eWorkSheet.Cells[1, 14]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 18], eWorkSheet.Cells[1, 19]);
                range.Font.ColorIndex = 5;

                if (modeType.Contains("Design"))
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 10], eWorkSheet.Cells[1, 10]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 13], eWorkSheet.Cells[1, 13]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 17], eWorkSheet.Cells[1, 17]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 22], eWorkSheet.Cells[1, 22]);
                    range.Font.ColorIndex = 5;
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 23], eWorkSheet.Cells[1, 23]);
                    range.Font.ColorIndex = 5;
                    if (modeType.Contains("Rating"))
                    {
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 13], eWorkSheet.Cells[1, 13]);
                        range.Font.ColorIndex = 5;
                    }
                }
            }
            else if (appType.Contains("Cas"))
            {
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 8], eWorkSheet.Cells[1, 8]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 10], eWorkSheet.Cells[1, 10]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 13], eWorkSheet.Cells[1, 13]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 17], eWorkSheet.Cells[1, 17]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 19], eWorkSheet.Cells[1, 20]);
                range.Font.ColorIndex = 5;

                if (modeType.Contains("Design"))
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 9], eWorkSheet.Cells[1, 9]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 12], eWorkSheet.Cells[1, 12]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 16], eWorkSheet.Cells[1, 16]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 23], eWorkSheet.Cells[1, 23]);
                    range.Font.ColorIndex = 5;
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 24], eWorkSheet.Cells[1, 24]);
                    range.Font.ColorIndex = 5;
                    if (modeType.Contains("Rating"))
                    {
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 12], eWorkSheet.Cells[1, 12]);
                        range.Font.ColorIndex = 5;
                    }
                }
            }
            else if (!appType.Contains("X") && !appType.Contains("TR"))
            {
                // Other two-sided types have a wider layout, so their marks reach further right,
                // up to column 30.
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 11], eWorkSheet.Cells[1, 12]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 16], eWorkSheet.Cells[1, 16]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 18], eWorkSheet.Cells[1, 18]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 23], eWorkSheet.Cells[1, 25]);
                range.Font.ColorIndex = 5;
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 29], eWorkSheet.Cells[1, 29]);
                range.Font.ColorIndex = 5;

                if (modeType.Contains("Design"))
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 17], eWorkSheet.Cells[1, 17]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 19], eWorkSheet.Cells[1, 19]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 22], eWorkSheet.Cells[1, 22]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 28], eWorkSheet.Cells[1, 28]);
                    range.Font.ColorIndex = 5;
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 30], eWorkSheet.Cells[1, 30]);
                    range.Font.ColorIndex = 5;
                    if (modeType.Contains("Rating"))
                    {
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 19], eWorkSheet.Cells[1, 19]);
                        range.Font.ColorIndex = 5;
                    }
                }
            }
            else
            {
                range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 8], eWorkSheet.Cells[1, 8]);
                range.Font.ColorIndex = 5;
                // Within X/TR, a grid of exactly 36 columns selects the first layout; any other
                // width gets the second, whose marks run up to column 42.
                if (dgvCol == 36)
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 9], eWorkSheet.Cells[1, 9]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 14], eWorkSheet.Cells[1, 14]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 16], eWorkSheet.Cells[1, 17]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 20], eWorkSheet.Cells[1, 21]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 24], eWorkSheet.Cells[1, 24]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 29], eWorkSheet.Cells[1, 30]);
                    range.Font.ColorIndex = 5;

                    if (modeType.Contains("Design"))
                    {
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 15], eWorkSheet.Cells[1, 15]);
                        range.Font.ColorIndex = 5;
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 25], eWorkSheet.Cells[1, 25]);
                        range.Font.ColorIndex = 5;
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 28], eWorkSheet.Cells[1, 28]);
                        range.Font.ColorIndex = 5;
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 33], eWorkSheet.Cells[1, 33]);
                        range.Font.ColorIndex = 5;
                    }
                    else
                    {
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 10], eWorkSheet.Cells[1, 13]);
                        range.Font.ColorIndex = 5;
                        if (modeType.Contains("Rating"))
                        {
                            range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 25], eWorkSheet.Cells[1, 25]);
                            range.Font.ColorIndex = 5;
                        }
                    }
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 19], eWorkSheet.Cells[1, 19]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 23], eWorkSheet.Cells[1, 24]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 27], eWorkSheet.Cells[1, 28]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 31], eWorkSheet.Cells[1, 31]);
                    range.Font.ColorIndex = 5;
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 37], eWorkSheet.Cells[1, 39]);
                    range.Font.ColorIndex = 5;

                    if (modeType.Contains("Design"))
                    {
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 21], eWorkSheet.Cells[1, 21]);
                        range.Font.ColorIndex = 5;
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 32], eWorkSheet.Cells[1, 32]);
                        range.Font.ColorIndex = 5;
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 35], eWorkSheet.Cells[1, 36]);
                        range.Font.ColorIndex = 5;
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 41], eWorkSheet.Cells[1, 42]);
                        range.Font.ColorIndex = 5;
                    }
                    else
                    {
                        range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 11], eWorkSheet.Cells[1, 14]);
                        range.Font.ColorIndex = 5;
                        if (modeType.Contains("Rating"))
                        {
                            range = eWorkSheet.get_Range(eWorkSheet.Cells[1, 32], eWorkSheet.Cells[1, 32]);
                            range.Font.ColorIndex = 5;
                        }
                    }
                }
            }
            #endregion

            #region 创建下拉菜单
            // Every list validation below uses an absolute reference =$L$2:$L$n. L is the label
            // GetColIndexFromNum returns for a 1-based column number offset from dgvCol: +2
            // channel type, +3 exchanger, +4 Bool, +5 fluid 1, +6 fluid 2. With dgvCol = 36, the
            // Bool source is column 40, rows 2 to 3.
            string exStr = "";
            string num = "";

            // Validations cover sheet rows 2 to 20 only, so rows below 20 get no dropdowns.
            // xlValidAlertStop rejects typed values that are not in the list.
            if(appType.Contains("X") || appType.Contains("TR"))
            {
                #region 有效性设置
                // In the X/TR layout, columns 1 to 5 all take the Bool list.
                num = GetColIndexFromNum(dgvCol + 4);
                exStr = "=$" + num + "$2:$" + num + "$3";
                range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 1], eWorkSheet.Cells[20, 5]);
                range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                // The same Bool list also goes to columns 17 and 21 for a 36-column grid, or to 24
                // and 28 otherwise.
                if (dgvCol == 36)
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 17], eWorkSheet.Cells[20, 17]);
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 24], eWorkSheet.Cells[20, 24]);
                }
               range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                if (dgvCol == 36)
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 21], eWorkSheet.Cells[20, 21]);
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 28], eWorkSheet.Cells[20, 28]);
                }
                range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                num = GetColIndexFromNum(dgvCol + 3);
                // The exchanger source ends at row Count + 1, so it tracks the list length. It is
                // set on column 8 for a 36-column grid and on both 7 and 8 otherwise.
                exStr = "=$" + num + "$2:$" + num + "$" + (exchangerTypeList.Count + 1);
                if (dgvCol == 36)
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 8], eWorkSheet.Cells[20, 8]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 7], eWorkSheet.Cells[20, 7]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 8], eWorkSheet.Cells[20, 8]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                }

                num = GetColIndexFromNum(dgvCol + 2);
                // These tests run in the same order as the channel-type lists written above; the
                // chosen end rows are 4, 15, 11 and 5.
                if(exchangerTypeList[0].Contains("XGC"))
                {
                    exStr = "=$" + num + "$2:$" + num + "$4";
                }
                else if(exchangerTypeList[0].Contains("XB"))
                {
                    exStr = "=$" + num + "$2:$" + num + "$15";
                }
                else if (exchangerTypeList[0].Contains("XG"))
                {
                    exStr = "=$" + num + "$2:$" + num + "$11";
                }
                else
                {
                    exStr = "=$" + num + "$2:$" + num + "$5";
                }
                if(dgvCol == 36)
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 9], eWorkSheet.Cells[20, 9]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 9], eWorkSheet.Cells[20, 9]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 10], eWorkSheet.Cells[20, 10]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                }

                // Only the side 1 fluid list exists for X/TR, so both fluid dropdowns in this
                // layout share it: columns 16 and 20, or 23 and 27.
                num = GetColIndexFromNum(dgvCol + 5);
                exStr = "=$" + num + "$2:$" + num + "$" + (fluid1List.Count + 1);
                if (dgvCol == 36)
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 16], eWorkSheet.Cells[20, 16]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 20], eWorkSheet.Cells[20, 20]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 23], eWorkSheet.Cells[20, 23]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 27], eWorkSheet.Cells[20, 27]);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                }
                #endregion
            }
            else
            {
                #region 有效性设置
                // In the two-sided layout, column 1 takes the exchanger list and column 2 the
                // channel list.
                range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 1], eWorkSheet.Cells[20, 1]);
                num = GetColIndexFromNum(dgvCol + 3);
                exStr = "=$" + num + "$2:$" + num + "$" + (exchangerTypeList.Count + 1);
                range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 2], eWorkSheet.Cells[20, 2]);
                num = GetColIndexFromNum(dgvCol + 2);
                // Here the channel source is fixed at rows 2 to 5 whatever exchangerTypeList[0]
                // contains, while the X/TR branch varies the end row.
                exStr = "=$" + num + "$2:$" + num + "$5";
                range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                // Columns 3 and 4 take the Bool list.
                range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 3], eWorkSheet.Cells[20, 3]);
                num = GetColIndexFromNum(dgvCol + 4);
                exStr = "=$" + num + "$2:$" + num + "$3";
                range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 4], eWorkSheet.Cells[20, 4]);
                num = GetColIndexFromNum(dgvCol + 4);
                exStr = "=$" + num + "$2:$" + num + "$3";
                range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                exStr = "";
                // Column 6 takes the side 1 fluid list for every two-sided type.
                range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 6], eWorkSheet.Cells[20, 6]);
                num = GetColIndexFromNum(dgvCol + 5);
                exStr = "=$" + num + "$2:$" + num + "$" + (fluid1List.Count + 1);
                range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                // Evaporator, Economizer, Condenser and Cas put the side 2 fluid list in column 7.
                // Other two-sided types use column 7 for Bool, move the side 2 list to column 11,
                // and add another Bool list at column 12.
                if (appType.Contains("Evaporator") || appType.Contains("Economizer") || appType.Contains("Condenser") || appType.Contains("Cas"))
                {
                    exStr = "";
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 7], eWorkSheet.Cells[20, 7]);
                    num = GetColIndexFromNum(dgvCol + 6);
                    exStr = "=$" + num + "$2:$" + num + "$" + (fluid2List.Count + 1);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                }
                else
                {
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 7], eWorkSheet.Cells[20, 7]);
                    num = GetColIndexFromNum(dgvCol + 4);
                    exStr = "=$" + num + "$2:$" + num + "$3";
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                    exStr = "";
                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 11], eWorkSheet.Cells[20, 11]);
                    num = GetColIndexFromNum(dgvCol + 6);
                    exStr = "=$" + num + "$2:$" + num + "$" + (fluid2List.Count + 1);
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);

                    range = eWorkSheet.get_Range(eWorkSheet.Cells[2, 12], eWorkSheet.Cells[20, 12]);
                    num = GetColIndexFromNum(dgvCol + 4);
                    exStr = "=$" + num + "$2:$" + num + "$3";
                    range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, exStr, Type.Missing);
                }
                #endregion
            }


            #endregion

            // The template also goes to Project Saving\MultiCalcTemplate.xlsx, a workbook that the
            // batch window's import reads: the header and rows of the grid's dgvCol input columns.
            XSSFWorkbook template = new XSSFWorkbook();
            ISheet templateSheet = template.CreateSheet("Template");
            // Starting at -1 makes the first pass write the header into sheet row 0, so unlike the
            // Excel sheet this file always has a header, even for an empty grid. The grid's last
            // row is skipped here as well.
            for (int i = -1; i < dgv.Rows.Count - 1; i++)
            {
                IRow templateRow = templateSheet.CreateRow(i + 1);
                for (int j = 0; j < dgvCol; j++)
                {
                    // Convert.ToString turns a null cell into an empty string, so every cell of
                    // the file gets a string value.
                    templateRow.CreateCell(j).SetCellValue(i < 0 ? dgv.Columns[j].HeaderText : Convert.ToString(dgv.Rows[i].Cells[j].Value));
                }
            }
            // The folder sits under the application's startup directory, so the file's location
            // depends on where the program runs from.
            string templateFolder = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Project Saving");
            // CreateDirectory does nothing if the folder already exists, and File.Create truncates
            // any earlier file, so each call replaces the saved template. The using block closes
            // the stream once NPOI has written it.
            System.IO.Directory.CreateDirectory(templateFolder);
            using (System.IO.FileStream file = System.IO.File.Create(System.IO.Path.Combine(templateFolder, "MultiCalcTemplate.xlsx")))
            {
                template.Write(file);
            }

            #region 基础样式设置
            // eApp.Cells and eApp.Columns address the active sheet, which is Template. The grey
            // header style spans only the dgvCol grid columns.
            range = eApp.get_Range(eApp.Cells[1, 1], eApp.Cells[1, dgvCol]);
            range.Interior.ColorIndex = 15;
            range.Font.Size = 11;
            range.Font.Bold = true;
            eApp.Cells.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            eApp.Columns.EntireColumn.AutoFit();
            // ShrinkToFit is applied to every cell on the sheet after AutoFit has set the widths.
            eApp.Cells.ShrinkToFit = true;
            // The workbook is shown maximized and left open for the user. It is not saved here;
            // only the NPOI copy goes to disk.
            eApp.Visible = true;
            eApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

            //恢复成系统的文化(这一步为了恢复之前的阿拉伯数字设置,不然数量的天恒数据会出现, 小数变大数的情况)
            Thread.CurrentThread.CurrentCulture = oldCI;
            #endregion

            // Clearing the interop references, then forcing a collection and a finalizer pass,
            // lets the runtime release its COM wrappers for the range, sheet, workbook and
            // application. Excel itself stays open because it was made visible. Afterwards eApp is
            // null on this instance.
            range = null;
            eWorkSheet = null;
            eWorkBook = null;
            eApp = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
