using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;
using Microsoft.Office.Interop;

using Microsoft.Office.Interop.Excel;
using CalculationLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.InteropServices;

namespace IxsaTia
{
    partial class ExcelReport
    {
        private Microsoft.Office.Interop.Excel.Application eApp = null;
        private Microsoft.Office.Interop.Excel.Workbook eWorkBook = null;
        private Microsoft.Office.Interop.Excel.Worksheet eWorkSheet = null;

        private object oMissing = System.Reflection.Missing.Value;

        private System.Globalization.CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
        private BriListQuery query_Bri = new BriListQuery();
        private CalculationLibrary.RefListQuery query_Ref = new CalculationLibrary.RefListQuery();
        private CalculationLibrary.DENAccessoriesQuery query_DENAcc = new CalculationLibrary.DENAccessoriesQuery();
        private Helper strHelp = new Helper();
        private Language query_Lan = new Language();
        private ComponentResourceManager resHeat = new ComponentResourceManager(typeof(FormLanguage));

        public ExcelReport()
        {
            // The thread culture is switched to en-US before automation starts; the previous
            // culture is kept in oldCI and is put back at the end of each report, or at once on
            // the branch where no application object was obtained.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                eApp = new Microsoft.Office.Interop.Excel.Application();

                eApp.Visible = false;
            }
            catch (COMException)
            {
                // The spreadsheet application is not installed: eApp stays null for the branch below.
            }

            if (eApp == null)
            {

                string strNoExcel = resHeat.GetString("noExcel");
                string strLinkExcel = resHeat.GetString("linkExcel");
                MessageBox.Show(strNoExcel, strLinkExcel, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd,
        out int ID);

        public bool OpenExcel(string path, bool isCreate, string FileOpen)
        {
            bool returnValue = true;
            if (isCreate) //saveExcel.Checked == save in the new excel
            {
                eWorkBook = eApp.Workbooks.Add(true);
                eWorkBook.Sheets[1].Activate();
                eWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)eWorkBook.Worksheets[1];
                eWorkBook.SaveAs(path, oMissing, oMissing, oMissing, oMissing, oMissing, XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
            }
            else
            {
                try
                {
                    
                    // An existing workbook counts as already open when the window title of any
                    // running Excel process contains FileOpen; in that case it is not opened a
                    // second time.
                    Process[] sArray = Process.GetProcessesByName("Excel");
                    foreach (Process p in sArray)
                    {
                        if (p.MainWindowTitle.Contains(FileOpen))
                        {
                            returnValue = false;
                        }
                    }
                    if (returnValue)
                    {
                        eWorkBook = eApp.Workbooks.Open(path, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                        eWorkBook.Sheets[1].Activate();
                        eWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)eWorkBook.Worksheets[1];
                    }
                    else
                    {
                        string strFailSaveExcel = resHeat.GetString("failSaveExcel");
                        string strFailSave = resHeat.GetString("failSave");
                        MessageBox.Show(strFailSaveExcel, strFailSave, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        returnValue = false;
                        // Refusing an open shuts down the hidden application, so this instance
                        // cannot open or save anything afterwards.
                        CloseExcel(eApp);
                    }
                   
                }
                catch (Exception)
                {
                    string strFailSaveExcel = resHeat.GetString("failSaveExcel");
                    string strFailSave = resHeat.GetString("failSave");
                    MessageBox.Show(strFailSaveExcel, strFailSave, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Any failure while checking processes or opening the file is reported with
                    // the same save-failure message as the already-open case.
                    return false;
                }
                
              
                
            }
            return returnValue;
        }

        private void CloseExcel(Microsoft.Office.Interop.Excel.Application eApp)
        {
            // The process id is taken from the application's window handle, so Hwnd is read
            // before Quit, while the application still answers.
            IntPtr hwnd = new IntPtr(eApp.Hwnd);
            eApp.Quit();
            // An application without a window (handle 0) has no process of its own to end.
            if (hwnd == IntPtr.Zero) return;
            int pid = 0;
            GetWindowThreadProcessId(hwnd, out pid);
            System.Diagnostics.Process excelProcess = System.Diagnostics.Process.GetProcessById(pid);
            // The process is killed by id after Quit, so the spreadsheet process ends even when
            // Quit alone leaves it running.
            excelProcess.Kill();
}

        public void Save(string fileExcelName)
        {
            eWorkBook.Save();

            string strSaveSuccess = resHeat.GetString("saveSuccess");
            string strSaveInExcel = resHeat.GetString("saveInExcel");

            // The shown path is built from the workbook's folder plus the name passed in, not from
            // the workbook's own file name, so the two can disagree.
            MessageBox.Show(strSaveSuccess + "\n\r" + eWorkBook.Path + "\\" + fileExcelName,
                    strSaveInExcel, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public void Dispose()
        {
            // Clean up.
            releaseComObject(eWorkSheet);
            // The worksheet is released before its workbook and the workbook before the
            // application, children first.
            releaseComObject(eWorkBook);
            eWorkBook = null;
            eWorkSheet = null;
            eApp.Quit();

            releaseComObject(eApp);
            
            eApp = null;

            //In the PC, manual to enforce programs to exit the excel, because I found excel still in the task manager when you close program
            GC.Collect();
            // Collecting twice around the wait for finalizers lets the runtime release any COM
            // wrappers still held, so the spreadsheet process can exit.
            GC.WaitForPendingFinalizers();
        }
        protected void releaseComObject(object obj)
        {
            try
            {
                // A worksheet or workbook that was never made (OpenExcel refused or failed) is skipped.
                if (obj != null)
                {
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(obj);
                }

            }
            catch (Exception ex)
            {
                // Only the message of the original exception is kept; its type and stack trace are
                // lost.
                throw new Exception(ex.Message);
            }

        }

       
    }
}
