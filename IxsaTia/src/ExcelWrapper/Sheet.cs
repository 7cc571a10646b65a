/*
 * Wraps one NPOI sheet, handing out Range objects for cells or row spans and placing image files
 * as pictures anchored between cells.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;

namespace IxsaTia.ExcelWrapper
{
    public class Sheet
    {
        private HSSFSheet _hssfSheet { get; set; }

        private Range _cells;
        public Sheet(HSSFSheet hssfSheet)
        {
            _hssfSheet = hssfSheet;
        }

        /// <summary>
        /// Created on first access and reused, so every Cells call shares one Range.
        /// </summary>
        public Range Cells 
        { 
            get
            {
                if (_cells == null)
                {
                    _cells = new Range(_hssfSheet);
                }
                return _cells;
            }
        }

        public Range get_Range(string fields)
        {
            // Expects text like "3:5" (rows 3 to 5); no colon or a non-number throws, and column
            // bounds stay 0.
            var firstRow = int.Parse(fields.Split(':')[0]);
            var endRow = int.Parse(fields.Split(':')[1]);
            Range range = new Range(_hssfSheet)
            { 
                StartRowIndex = firstRow,
                EndRowIndex = endRow
            };
            return range;
        }

        public bool InsertPicture(string picturePath, PictureType pictureType, int col1, int row1, int col2, int row2)
        {
            byte[] picBytes = File.ReadAllBytes(picturePath);
            int pictureIdx = _hssfSheet.Workbook.AddPicture(picBytes, pictureType);
            IDrawing drawing = _hssfSheet.CreateDrawingPatriarch();
            // Corner columns and rows are 1-based and shifted to 0-based; the four leading offsets
            // are fixed.
            IClientAnchor anchor = new HSSFClientAnchor(20, 10, 1003, 245, col1 - 1, row1 - 1, col2 - 1, row2 - 1);
            drawing.CreatePicture(anchor, pictureIdx);
            return true;
        }
    }
}
