// Stands in for Microsoft.Office.Interop.Excel, the automation library of the Excel host program, which
// cannot be had here. Only the types, members and enum values the program calls are present. Workbooks
// are kept in memory as sheets of cells; formatting, validation lists and the window are accepted and
// change nothing.
//
// Workbook file format, written by Save/SaveAs and read by Workbooks.Open and Workbooks.Add(template),
// so also the format of the .xlt templates; UTF-8 text, one line each:
//   #sheet<TAB>name                        starts a sheet (lines before the first one make "Sheet1")
//   #picture<TAB>left<TAB>top<TAB>file     a picture on that sheet, left/top in points
//   #anything else                         a comment
//   any other line                         the next row (1, 2, ...) of the sheet: its cells from column A,
//                                          tab-separated; an empty field is an empty cell
// In a cell \t \n \r \\ stand for tab, line feed, carriage return and backslash, and a row whose first
// cell starts with '#' is written "\#". Dates are written yyyy-MM-dd HH:mm:ss, numbers in invariant
// form; values are read back as text. A file name without extension gets ".xlsx" on SaveAs, and Open
// tries the name, then with ".xlsx", then ".xls".
// Showing the application (Visible = true) writes the active workbook in this format to the folder named
// by OFFICE_REPORTS_DIR, else "Reports" beside the program, as <workbook name>-<time>.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlDirection { xlUp = -4162 }

    public enum XlHAlign { xlHAlignLeft = -4131 }

    public enum XlInsertShiftDirection { xlShiftDown = -4121 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public enum XlWindowState { xlMaximized = -4137 }

    public enum XlDVType { xlValidateList = 3 }

    public enum XlDVAlertStyle { xlValidAlertStop = 1 }

    public enum XlFormatConditionOperator { xlBetween = 1 }

    public class Application
    {
        internal readonly List<Workbook> Books = new List<Workbook>();
        internal Workbook ActiveWorkbook;
        internal Range Clip;    // the range last copied, until cells change
        internal int Count;
        private bool visible;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value && ActiveWorkbook != null) ActiveWorkbook.Write(HostFiles.Shown(ActiveWorkbook.Name, ".txt"));
            }
        }

        public XlWindowState WindowState { get; set; }

        /// <summary>No window is made, so there is no handle.</summary>
        public int Hwnd => 0;

        public Range Cells => ActiveWorkbook.ActiveSheet.Cells;

        public Range Columns => ActiveWorkbook.ActiveSheet.Columns;

        public Range get_Range(object Cell1, object Cell2) => ActiveWorkbook.ActiveSheet.get_Range(Cell1, Cell2);

        /// <summary>Range[cell1] or Range[cell1, cell2] on the active sheet.</summary>
        public Range.Indexed<object> Range => new Range.Indexed<object>(get_Range);

        public void Quit()
        {
            Books.Clear();
            ActiveWorkbook = null;
            Clip = null;
        }

        internal Workbook Adopt(Workbook book)
        {
            Books.Add(book);
            ActiveWorkbook = book;
            book.ActiveSheet = book.List[0];
            return book;
        }
    }

    public class Workbooks
    {
        private readonly Application app;

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        /// <summary>A blank workbook of one sheet, or a new one from a template file given by path.</summary>
        public Workbook Add(object Template)
        {
            if (!(Template is string)) return app.Adopt(new Workbook(app, "Book" + ++app.Count).AddSheet("Sheet1").Book);
            string template = HostFiles.Resolve((string)Template);
            return app.Adopt(Workbook.Read(app, template, Path.GetFileNameWithoutExtension(template) + ++app.Count));
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            string file = new[] { Filename, Filename + ".xlsx", Filename + ".xls" }.Select(f => HostFiles.Resolve(f)).FirstOrDefault(File.Exists) ?? Filename;
            Workbook book = Workbook.Read(app, file, Path.GetFileName(file));
            book.FullName = file;
            return app.Adopt(book);
        }
    }

    public class Workbook
    {
        internal readonly Application App;
        internal readonly List<Worksheet> List = new List<Worksheet>();
        internal Worksheet ActiveSheet;
        internal string Name, FullName;

        internal Workbook(Application app, string name)
        {
            App = app;
            Name = name;
        }

        internal Worksheet AddSheet(string name)
        {
            List.Add(new Worksheet(this) { Name = name });
            return List.Last();
        }

        public Sheets Sheets => new Sheets(this);

        public Sheets Worksheets => new Sheets(this);

        /// <summary>The folder of the saved file; empty while never saved.</summary>
        public string Path => FullName == null ? "" : System.IO.Path.GetDirectoryName(FullName);

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            string file = (string)Filename;
            if (System.IO.Path.GetExtension(file) == "") file += ".xlsx";
            FullName = HostFiles.Resolve(file, true);
            Name = System.IO.Path.GetFileName(FullName);
            Write(FullName);
        }

        /// <summary>Writes to the saved file; a workbook never saved goes to the folder of shown workbooks.</summary>
        public void Save()
        {
            if (FullName == null) FullName = HostFiles.Shown(Name, ".xlsx");
            Write(FullName);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (Filename is string) FullName = HostFiles.Resolve((string)Filename, true);
            if (SaveChanges is bool && (bool)SaveChanges) Save();
            App.Books.Remove(this);
            if (App.ActiveWorkbook == this) App.ActiveWorkbook = App.Books.LastOrDefault();
        }

        internal static Workbook Read(Application app, string file, string name)
        {
            byte[] bytes = File.ReadAllBytes(file);
            if (bytes.Take(512).Contains((byte)0)) throw new IOException(file + " is not a workbook in the text form this Excel stand-in reads.");
            Workbook book = new Workbook(app, name);
            Worksheet sheet = null;
            int row = 0;
            foreach (string line in Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF').Split('\n').Select(l => l.TrimEnd('\r')))
            {
                if (line.StartsWith("#sheet\t"))
                {
                    sheet = book.AddSheet(Unescape(line.Substring(7)));
                    row = 0;
                    continue;
                }
                if (line.StartsWith("#") && !line.StartsWith("#picture\t")) continue;
                if (sheet == null) sheet = book.AddSheet("Sheet1");
                if (line.StartsWith("#"))
                {
                    sheet.Pictures.Add(line.Substring(9));
                    continue;
                }
                row++;
                string[] fields = line.Split('\t');
                for (int c = 0; c < fields.Length; c++)
                    if (fields[c] != "") sheet.Data[Tuple.Create(row, c + 1)] = Unescape(fields[c]);
            }
            if (book.List.Count == 0) book.AddSheet("Sheet1");
            return book;
        }

        internal void Write(string file)
        {
            StringBuilder text = new StringBuilder();
            foreach (Worksheet sheet in List)
            {
                text.Append("#sheet\t").Append(Escape(sheet.Name)).Append('\n');
                foreach (string picture in sheet.Pictures) text.Append("#picture\t").Append(picture).Append('\n');
                int rows = sheet.Data.Count == 0 ? 0 : sheet.Data.Keys.Max(k => k.Item1);
                ILookup<int, KeyValuePair<Tuple<int, int>, object>> byRow = sheet.Data.ToLookup(d => d.Key.Item1);
                for (int r = 1; r <= rows; r++)
                {
                    Dictionary<int, object> cells = byRow[r].ToDictionary(d => d.Key.Item2, d => d.Value);
                    int columns = cells.Count == 0 ? 0 : cells.Keys.Max();
                    string line = string.Join("\t", Enumerable.Range(1, columns).Select(c => cells.ContainsKey(c) ? Escape(Text(cells[c])) : ""));
                    text.Append(line.StartsWith("#") ? "\\" : "").Append(line).Append('\n');
                }
            }
            File.WriteAllText(file, text.ToString(), new UTF8Encoding(false));
        }

        private static string Text(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        private static string Unescape(string s)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }
                text.Append(c);
            }
            return text.ToString();
        }
    }

    public class Sheets
    {
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        /// <summary>The sheet at a 1-based position.</summary>
        public Worksheet this[object Index] => book.List[Convert.ToInt32(Index) - 1];
    }

    public class Worksheet
    {
        internal const int MaxRow = 1048576, MaxColumn = 16384;
        internal readonly Workbook Book;
        internal Dictionary<Tuple<int, int>, object> Data = new Dictionary<Tuple<int, int>, object>();
        internal readonly List<string> Pictures = new List<string>();

        internal Worksheet(Workbook book)
        {
            Book = book;
        }

        public string Name { get; set; }

        public Application Application => Book.App;

        public Range Cells => new Range(this, 1, 1, MaxRow, MaxColumn);

        public Range Columns => Cells;

        public Shapes Shapes => new Shapes(this);

        public void Activate()
        {
            Book.ActiveSheet = this;
            Book.App.ActiveWorkbook = Book;
        }

        /// <summary>
        /// The range spanning both cells, each a Range or an address ("A1", "D15:D17", "36:41", "F:G");
        /// Cell2 may be missing.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = Cell1 as Range ?? Address((string)Cell1);
            Range b = Cell2 == null || Cell2 is Missing ? a : Cell2 as Range ?? Address((string)Cell2);
            return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
        }

        private Range Address(string address)
        {
            Range range = null;
            foreach (string part in address.Replace("$", "").ToUpperInvariant().Split(':'))
            {
                string letters = new string(part.TakeWhile(char.IsLetter).ToArray());
                int column = letters.Aggregate(0, (n, l) => n * 26 + l - 'A' + 1), row = letters.Length == part.Length ? 0 : int.Parse(part.Substring(letters.Length));
                Range one = new Range(this, row == 0 ? 1 : row, column == 0 ? 1 : column, row == 0 ? MaxRow : row, column == 0 ? MaxColumn : column);
                range = range == null ? one : get_Range(range, one);
            }
            return range;
        }

        internal object Get(int row, int column)
        {
            object value;
            return Data.TryGetValue(Tuple.Create(row, column), out value) ? value : null;
        }

        /// <summary>Sets one cell; as in Excel, changing cells ends the copy mode.</summary>
        internal void Set(int row, int column, object value)
        {
            Book.App.Clip = null;
            if (value == null || value as string == "") Data.Remove(Tuple.Create(row, column));
            else Data[Tuple.Create(row, column)] = value;
        }

        /// <summary>Drops the cells in the block (if any) and moves the cells that moved picks by the given rows and columns.</summary>
        internal void Shift(Range block, Func<int, int, bool> moved, int rows, int columns)
        {
            Data = Data.Where(d => block == null || !block.Holds(d.Key.Item1, d.Key.Item2)).ToDictionary(
                d => moved(d.Key.Item1, d.Key.Item2) ? Tuple.Create(d.Key.Item1 + rows, d.Key.Item2 + columns) : d.Key, d => d.Value);
        }
    }

    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2)
        {
            Sheet = sheet;
            R1 = r1;
            C1 = c1;
            R2 = r2;
            C2 = c2;
        }

        /// <summary>
        /// The cell at a 1-based row and column inside this range; a missing row gives the whole column.
        /// Setting it sets the cell's value.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int column = C1 + Convert.ToInt32(ColumnIndex) - 1;
                if (RowIndex is Missing) return new Range(Sheet, 1, column, Worksheet.MaxRow, column);
                int row = R1 + Convert.ToInt32(RowIndex) - 1;
                return new Range(Sheet, row, column, row, column);
            }
            set { Sheet.Set(R1 + Convert.ToInt32(RowIndex) - 1, C1 + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        public Range Cells => this;

        public Range Columns => this;

        public Range EntireColumn => new Range(Sheet, 1, C1, Worksheet.MaxRow, C2);

        public int Row => R1;

        /// <summary>The value of a single cell, else a 1-based [row, column] array of the values.</summary>
        public object Value2
        {
            get
            {
                if (R1 == R2 && C1 == C2) return Sheet.Get(R1, C1);
                Array values = Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                        values.SetValue(Sheet.Get(r, c), r - R1 + 1, c - C1 + 1);
                return values;
            }
        }

        /// <summary>Row heights are not kept; every row has Excel's standard height in points.</summary>
        public object RowHeight => 15.0;

        public Interior Interior { get; } = new Interior();

        public Font Font { get; } = new Font();

        public Validation Validation { get; } = new Validation();

        public object HorizontalAlignment { get; set; }

        public object ShrinkToFit { get; set; }

        public object Hidden { get; set; }

        public object AutoFit() => true;

        public object Select() => true;

        /// <summary>
        /// The cell reached from the top-left cell as with Ctrl+Up: the last filled cell of a filled run,
        /// else the next filled cell above, else row 1.
        /// </summary>
        public Range get_End(XlDirection Direction)
        {
            int row = R1;
            Func<int, bool> filled = r => Sheet.Get(r, C1) != null;
            if (row > 1 && filled(row) && filled(row - 1))
                while (row > 1 && filled(row - 1)) row--;
            else
                do row--; while (row > 1 && !filled(row));
            row = Math.Max(row, 1);
            return new Range(Sheet, row, C1, row, C1);
        }

        /// <summary>End[direction], as get_End.</summary>
        public Indexed<XlDirection> End => new Indexed<XlDirection>((direction, unused) => get_End(direction));

        /// <summary>Copies the range; the next Insert puts the copied cells in.</summary>
        public object Copy(object Destination)
        {
            Sheet.Book.App.Clip = new Range(Sheet, R1, C1, R2, C2) { Values = Sheet.Data.Where(d => Holds(d.Key.Item1, d.Key.Item2)).ToList() };
            return true;
        }

        /// <summary>
        /// Moves the cells from the range down by its height (by the copied range's height while a copy
        /// is pending, whose cells then fill the space).
        /// </summary>
        public object Insert(object Shift, object CopyOrigin)
        {
            Range clip = Sheet.Book.App.Clip;
            int rows = clip == null ? R2 - R1 + 1 : clip.R2 - clip.R1 + 1;
            Sheet.Shift(null, (r, c) => r >= R1 && c >= C1 && c <= C2, rows, 0);
            if (clip != null)
                foreach (KeyValuePair<Tuple<int, int>, object> d in clip.Values)
                    Sheet.Data[Tuple.Create(R1 + d.Key.Item1 - clip.R1, C1 + d.Key.Item2 - clip.C1)] = d.Value;
            return true;
        }

        /// <summary>
        /// Deletes the range: whole rows move the cells below up, whole columns move the cells to the right
        /// left; otherwise, as Excel decides by shape, a range taller than wide moves the cells to its
        /// right left and any other moves the cells below up.
        /// </summary>
        public object Delete(object Shift)
        {
            Sheet.Book.App.Clip = null;
            bool left = R1 == 1 && R2 == Worksheet.MaxRow || !(C1 == 1 && C2 == Worksheet.MaxColumn) && R2 - R1 > C2 - C1;
            if (left) Sheet.Shift(this, (r, c) => r >= R1 && r <= R2 && c > C2, 0, C1 - C2 - 1);
            else Sheet.Shift(this, (r, c) => c >= C1 && c <= C2 && r > R2, R1 - R2 - 1, 0);
            return true;
        }

        internal List<KeyValuePair<Tuple<int, int>, object>> Values;

        internal bool Holds(int row, int column) => row >= R1 && row <= R2 && column >= C1 && column <= C2;

        /// <summary>Stands for a COM indexed property such as Range[cell] or End[direction].</summary>
        public sealed class Indexed<T>
        {
            private readonly Func<T, object, Range> get;

            internal Indexed(Func<T, object, Range> get)
            {
                this.get = get;
            }

            public Range this[T Index, object Index2 = null] => get(Index, Index2);
        }
    }

    public class Interior
    {
        public object ColorIndex { get; set; }
    }

    public class Font
    {
        public object Size { get; set; }

        public object Bold { get; set; }

        public object Color { get; set; }

        public object ColorIndex { get; set; }
    }

    public class Validation
    {
        /// <summary>Drop-down lists are not kept.</summary>
        public void Add(XlDVType Type, object AlertStyle, object Operator, object Formula1, object Formula2)
        {
        }
    }

    public class Shapes
    {
        private readonly Worksheet sheet;

        internal Shapes(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height) => new Shape(sheet, Left, Top);
    }

    public class Shape
    {
        internal Shape(Worksheet sheet, float left, float top)
        {
            Fill = new FillFormat(sheet, left, top);
        }

        public LineFormat Line { get; } = new LineFormat();

        public FillFormat Fill { get; }

        public object Select(object Replace = null) => true;
    }

    public class LineFormat
    {
        public MsoTriState Visible { get; set; }
    }

    public class FillFormat
    {
        private readonly Worksheet sheet;
        private readonly float left, top;

        internal FillFormat(Worksheet sheet, float left, float top)
        {
            this.sheet = sheet;
            this.left = left;
            this.top = top;
        }

        /// <summary>Notes the picture file on the sheet; the file must exist.</summary>
        public void UserPicture(string PictureFile)
        {
            PictureFile = HostFiles.Resolve(PictureFile);
            if (!File.Exists(PictureFile)) throw new FileNotFoundException("Picture not found.", PictureFile);
            sheet.Pictures.Add(string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}", left, top, PictureFile));
        }
    }
}
