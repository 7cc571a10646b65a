/*
 * Gives 1-based cell access over one NPOI sheet: the indexer reads and writes cell text, and row
 * bounds set by Sheet.get_Range drive row copying and removal.
 */
using NPOI.HSSF.UserModel;
using System;

namespace IxsaTia.ExcelWrapper
{
    public class Range
    {
        private HSSFSheet _hssfSheet { get; set; }

        public Range(HSSFSheet sheet)
        {
            _hssfSheet = sheet;
        }

        /// <summary>
        /// Indices are 1-based: this[1, 1] maps to NPOI row 0, cell 0.
        /// </summary>
        public object this[int row, int col]
        {
            get
            {
                var sheetRow = _hssfSheet.GetRow(row - 1);
                var cell = sheetRow == null ? null : sheetRow.GetCell(col - 1);
                // A missing row or cell reads as null without creating anything.
                return cell == null ? null : cell.StringCellValue;
            }
            set
            {
                var sheetRow = _hssfSheet.GetRow(row - 1) ?? _hssfSheet.CreateRow(row - 1);
                var cell = sheetRow.GetCell(col - 1) ?? sheetRow.CreateCell(col - 1);
                // Missing rows and cells are created first; a null value throws here.
                cell.SetCellValue(value.ToString());
            }
        }

        public int StartRowIndex { get; set; }
        public int EndRowIndex { get; set; }
        public int StartColumnIndex { get; set; }
        public int EndColumnIndex { get; set; }

        public void Copy()
        {

        }

        public void Insert(XlInsertShiftDirection direction)
        {
            if (direction == XlInsertShiftDirection.xlShiftDown)
            {
                // Copies 1-based row StartRowIndex onto the row below it; other directions do
                // nothing.
                _hssfSheet.CopyRow(StartRowIndex - 1, StartRowIndex);
            }
        }

        public void Delete()
        {
            // An EndRowIndex below StartRowIndex gives zero passes.
            for (int i = 0; i < EndRowIndex - StartRowIndex + 1; i++)
            {
                // Each pass removes the next 0-based row from StartRowIndex, so a span of 4 rows
                // removes four rows.
                _hssfSheet.RemoveRow(_hssfSheet.GetRow(StartRowIndex + i));
            }
        }
    }
}
