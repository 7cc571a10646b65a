/*
 * Loads an .xls workbook from disk into memory, hands out 1-based sheet wrappers over it and
 * writes it back to a file.
 */
using NPOI.HSSF.UserModel;
using System.IO;

namespace IxsaTia.ExcelWrapper
{
    public class Workbook
    {
        private HSSFWorkbook _hssfWorkbook;

        public Workbook(string path)
        {
            FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
            _hssfWorkbook = new HSSFWorkbook(file, false);
            // The stream can close because the constructor has already read the whole workbook.
            file.Close();
        }

        public HSSFWorkbook HSSFWorkbook
        {
            get
            {
                return _hssfWorkbook;
            }
        }

        public bool SaveAs(string path)
        {
            if (_hssfWorkbook != null)
            {
                // FileMode.Create overwrites an existing file at path.
                FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write);
                _hssfWorkbook.Write(file);
                file.Close();
            }
            return true;
        }

        public Sheet GetShetAt(int index)
        {
            if (_hssfWorkbook != null)
            {
                // Index 1 maps to the first sheet; each call builds a new wrapper.
                Sheet sheet = new Sheet((HSSFSheet)_hssfWorkbook.GetSheetAt(index - 1));
                return sheet;
            }
            return null;
        }
    }
}
