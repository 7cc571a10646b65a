using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CalculationLibrary;
using IxsaTia.ExcelWrapper;
using NPOI.SS.UserModel;

namespace IxsaTia
{
    /// <summary>
    /// Writes the datasheet package of one X-range result as an .xls workbook, made from
    /// template\DENDatasheet.xlt through ExcelWrapper, so no spreadsheet program is needed. The
    /// template's first sheet holds the title in B1, the project rows 3 to 11 (label in B, value
    /// in D) and one table line at row 13 (cells B to G). Every section title and grid row is
    /// written on a copy of that line, so the sections follow one another down the sheet.
    /// </summary>
    class ExcelReport3
    {
        private const int projectRow = 3, tableRow = 13, tableColumns = 6, pictureRows = 20;

        private ComponentResourceManager resHeat = new ComponentResourceManager(typeof(FormLanguage));
        private ComponentResourceManager resProject = new ComponentResourceManager(typeof(FormProjectDialog));
        private Sheet sheet;
        private int row;

        /// <summary>
        /// The package chosen in the project dialog, saved as "Project Saving\folderName\Datasheet -
        /// model.xls". Labels are printed in printCulture, the date in deviceCulture.
        /// </summary>
        public void ExportSinglePhaseDEN(bool needDataSheet, bool needDimension, bool needPunch, bool needBOM, bool needPAD, bool foulingFact, bool plateThickness,
            string folderName, string customer, string projectName, string contactPerson, string email, string userName, string quoteNum, string comments,
            SinglePhaseHeatExchangerResults results, DataGridView dgvDuty, DataGridView dgvAcc, DataGridView dgvDim, DataGridView dgvPunch, DataGridView dgvBOM, DataGridView dgvPAD,
            CultureInfo deviceCulture, CultureInfo printCulture)
        {
            Workbook book = Fill(needDataSheet, needDimension, foulingFact, plateThickness, deviceCulture, printCulture,
                new string[] { customer, projectName, contactPerson, email, userName, quoteNum }, comments, results, dgvDuty, dgvDim, dgvAcc);
            if (needPunch)
            {
                AddSection(resProject.GetString("checkBoxproPunchList.Text", printCulture), dgvPunch);
            }
            if (needBOM)
            {
                AddSection(resProject.GetString("checkBoxproBOM.Text", printCulture), dgvBOM);
            }
            if (needPAD)
            {
                // The PAD drawing is the picture the TM screen saved just before opening the dialog.
                AddSection(resProject.GetString("checkBoxproPAD.Text", printCulture), dgvPAD);
                AddPicture(Path.Combine(System.Environment.GetEnvironmentVariable("TEMP"), "hexacttemppaddrawing.jpg"));
            }

            string fileName = string.Format("{0} - {1}.xls", resHeat.GetString("Datasheet", printCulture), results.HeatExchangerName.Replace("/", " "));
            fileName = Save(book, folderName, fileName);

            MessageBox.Show(resHeat.GetString("saveSuccess") + "\n\r" + fileName,
                    resHeat.GetString("saveInExcel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// One datasheet of a batch run, saved as "Project Saving\folderName\fileName" without a
        /// message.
        /// </summary>
        public void ExportSinglePhaseDENDutyNew(bool needDataSheet, bool needDimension, CultureInfo deviceCulture, CultureInfo printCulture, string folderName,
            string customer, string projectName, string contactPerson, string email, string userName, string quoteNum, string comments,
            SinglePhaseHeatExchangerResults results, DataGridView dgvDuty, DataGridView dgvDim, DataGridView dgvAcc, string fileName)
        {
            Save(Fill(needDataSheet, needDimension, false, false, deviceCulture, printCulture,
                new string[] { customer, projectName, contactPerson, email, userName, quoteNum }, comments, results, dgvDuty, dgvDim, dgvAcc), folderName, fileName);
        }

        /// <summary>
        /// Opens the template and writes the title, the project rows, the datasheet (duty grid,
        /// fouling factor and plate thickness on request, accessories) and the dimensions with
        /// their drawing.
        /// </summary>
        private Workbook Fill(bool needDataSheet, bool needDimension, bool foulingFact, bool plateThickness, CultureInfo deviceCulture, CultureInfo printCulture,
            string[] project, string comments, SinglePhaseHeatExchangerResults results, DataGridView dgvDuty, DataGridView dgvDim, DataGridView dgvAcc)
        {
            Workbook book = new Workbook(Application.StartupPath + @"\template\DENDatasheet.xlt");
            sheet = book.GetShetAt(1);
            book.HSSFWorkbook.SetSheetName(0, resHeat.GetString("Datasheet", printCulture));
            sheet.Cells[1, 2] = resHeat.GetString("Datasheet", printCulture);

            // The project rows take the labels of the project dialog's own fields, in the order
            // of the values below.
            string[] labels = { "lblproCustomer", "lblproProjectName", "lblproContactPerson", "lblproEmail", "lblproUserName", "lblproQuoteNum", "lblproDate", "lblproHEXType", "lblproComments" };
            string[] values = { project[0], project[1], project[2], project[3], project[4], project[5], DateTime.Now.ToString(deviceCulture), results.HeatExchangerName, comments };
            for (int i = 0; i < labels.Length; i++)
            {
                sheet.Cells[projectRow + i, 2] = resProject.GetString(labels[i] + ".Text", printCulture) ?? "";
                sheet.Cells[projectRow + i, 4] = values[i] ?? "";
            }

            row = tableRow;
            if (needDataSheet)
            {
                AddSection(resProject.GetString("checkBoxproDatesheet.Text", printCulture), dgvDuty);
                // The options are printed as duty rows: item, unit, and the value in the
                // exchanger column.
                if (foulingFact)
                {
                    string units = FormUnits.UnitsSystemList["Foul"];
                    AddLine(resHeat.GetString("FoulingFactor", printCulture), units, "", FormUnits.ConvertFromBase(results.FoulingFactor, units).ToString(FormUnits.FormatFoul));
                }
                if (plateThickness)
                {
                    AddLine(resHeat.GetString("PlateThickness", printCulture), "mm", "", results.plateThickness);
                }
                AddLine();
                AddSection(resHeat.GetString("accessoriesItem", printCulture), dgvAcc);
            }
            if (needDimension)
            {
                AddSection(resProject.GetString("checkBoxproDimensions.Text", printCulture), dgvDim);
                AddPicture(results.HeatExchangerPicName);
            }
            return book;
        }

        /// <summary>A title line, a line per grid row (first six columns) and an empty line.</summary>
        private void AddSection(string title, DataGridView dgv)
        {
            AddLine(title);
            foreach (DataGridViewRow dgvRow in dgv.Rows)
            {
                if (dgvRow.IsNewRow)
                {
                    continue;
                }
                string[] cells = new string[Math.Min(dgv.Columns.Count, tableColumns)];
                for (int j = 0; j < cells.Length; j++)
                {
                    cells[j] = Convert.ToString(dgvRow.Cells[j].Value);
                }
                AddLine(cells);
            }
            AddLine();
        }

        /// <summary>
        /// Copies the table line below itself and writes the values from column B on, so the
        /// copy stays free for the next line.
        /// </summary>
        private void AddLine(params string[] values)
        {
            sheet.get_Range(row + ":" + row).Insert(XlInsertShiftDirection.xlShiftDown);
            for (int j = 0; j < values.Length; j++)
            {
                sheet.Cells[row, 2 + j] = values[j] ?? "";
            }
            row++;
        }

        /// <summary>A drawing over the next empty lines; a missing file adds nothing.</summary>
        private void AddPicture(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return;
            }
            int top = row;
            for (int i = 0; i < pictureRows; i++)
            {
                AddLine();
            }
            sheet.InsertPicture(file, PictureType.JPEG, 2, top, 2 + tableColumns, top + pictureRows);
        }

        private string Save(Workbook book, string folderName, string fileName)
        {
            string folder = Path.Combine(Application.StartupPath, "Project Saving", folderName);
            Directory.CreateDirectory(folder);
            fileName = Path.Combine(folder, fileName);
            book.SaveAs(fileName);
            return fileName;
        }
    }
}
