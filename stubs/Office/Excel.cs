// Stand-in for the Microsoft Office interop for Excel (Microsoft.Office.Interop.Excel;
// Excel is a host program not served by any registry here). Written from the callers in
// src/, with only the members the code uses.
//
// Cells are kept in memory per worksheet. A formula ("=...") is evaluated when its value is
// read: numbers, A1 references, ranges, + - * /, brackets, SUM and ROUND (see Formula below).
// ExportAsFixedFormat writes the active sheet as text (one line per row, cells separated by
// tabs) to the file given, adding ".pdf" when the name has no extension. Making the
// application Visible writes the same text to a new file in the folder named by the
// appSettings key "OfficeOutputFolder" (default "office-output"). Styling, page setup,
// pictures and protection are accepted and ignored.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlBorderWeight
    {
        xlThin = 2,
        xlMedium = -4138,
        xlThick = 4
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlDouble = -4119
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public enum XlVAlign
    {
        xlVAlignCenter = -4108,
        xlVAlignTop = -4160
    }

    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9
    }

    public enum XlColorIndex
    {
        xlColorIndexAutomatic = -4105
    }

    public enum XlPageOrientation
    {
        xlPortrait = 1,
        xlLandscape = 2
    }

    public enum XlPaperSize
    {
        xlPaperA4 = 9
    }

    public enum XlFixedFormatType
    {
        xlTypePDF = 0
    }

    public enum Constants
    {
        xlCenter = -4108,
        xlLeft = -4131,
        xlRight = -4152,
        xlContinuous = 1,
        xlSolid = 1,
        xlThin = 2
    }

    public class Application
    {
        Workbooks workbooks = new Workbooks();
        bool visible;

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        // Showing Excel writes a text snapshot of the active workbook's active sheet.
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value && workbooks.active != null)
                {
                    string file = OutputFiles.NewFile("OfficeOutputFolder", "office-output", "excel");
                    File.WriteAllText(file, workbooks.active.sheet.ToText(), new UTF8Encoding(false));
                }
            }
        }

        public bool UserControl { get; set; }

        /// <summary>
        /// Empty here, unlike Excel, where Quit ends the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        /// <summary>
        /// Only the last added workbook is tracked, unlike Excel's collection of every open
        /// workbook, so Visible writes just that one.
        /// </summary>
        internal Workbook active;

        // A new workbook with one empty worksheet; it becomes the active workbook.
        public Workbook Add(object Template = null)
        {
            active = new Workbook();
            return active;
        }
    }

    public class _Workbook
    {
        /// <summary>
        /// Each workbook here has exactly one worksheet, unlike Excel, where a new workbook gets
        /// the sheet count set in its options.
        /// </summary>
        internal Worksheet sheet = new Worksheet();

        public object ActiveSheet
        {
            get { return sheet; }
        }

        // Writes the active sheet as text to Filename (".pdf" added when it has no extension).
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename = null, object Quality = null,
            object IncludeDocProperties = null, object IgnorePrintAreas = null, object From = null, object To = null,
            object OpenAfterPublish = null, object FixedFormatExtClassPtr = null)
        {
            if (OutputFiles.IsMissing(Filename) || Filename.ToString().Length == 0)
                throw new ArgumentException("Filename is required");
            // Only Filename is used here; Excel's PDF export also honours quality, page range,
            // print areas, page setup and OpenAfterPublish.
            string file = Filename.ToString();

            // Callers pass Windows names (C:\AltaZa\...): the extension is looked for after the last \ or /.
            string last = file.Substring(file.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            if (Path.GetExtension(last).Length == 0)
                file += ".pdf";

            string folder = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            File.WriteAllText(file, sheet.ToText(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Empty here, so nothing is saved and the workbook stays usable, unlike Excel, which
        /// closes it and may save it.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
        }
    }

    public class Workbook : _Workbook
    {
    }

    public class _Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        // Cell values keyed by Key(row, col). Numbers are kept as double, text as given.
        internal Dictionary<long, object> cells = new Dictionary<long, object>();

        PageSetup pageSetup = new PageSetup();
        Shapes shapes = new Shapes();

        public Range Cells
        {
            get { return new Range(this, 1, 1, MaxRows, MaxColumns); }
        }

        // The range between two corners, given in either order (cells, ranges or "A1" text).
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range first = ToRange(Cell1);
            Range second = OutputFiles.IsMissing(Cell2) ? first : ToRange(Cell2);
            return new Range(this,
                Math.Min(first.row1, second.row1), Math.Min(first.col1, second.col1),
                Math.Max(first.row2, second.row2), Math.Max(first.col2, second.col2));
        }

        public RangeAccessor Range
        {
            get { return new RangeAccessor(this); }
        }

        public PageSetup PageSetup
        {
            get { return pageSetup; }
        }

        public Shapes Shapes
        {
            get { return shapes; }
        }

        /// <summary>
        /// Fixed at false here even after Protect, unlike Excel, where protecting shapes or
        /// scenarios makes these true.
        /// </summary>
        public bool ProtectDrawingObjects
        {
            get { return false; }
        }

        public bool ProtectScenarios
        {
            get { return false; }
        }

        /// <summary>
        /// Empty here: no cell is locked and no password is kept, unlike Excel.
        /// </summary>
        public void Protect(object Password = null, object DrawingObjects = null, object Contents = null,
            object Scenarios = null, object UserInterfaceOnly = null, object AllowFormattingCells = null,
            object AllowFormattingColumns = null, object AllowFormattingRows = null,
            object AllowInsertingColumns = null, object AllowInsertingRows = null,
            object AllowInsertingHyperlinks = null, object AllowDeletingColumns = null,
            object AllowDeletingRows = null, object AllowSorting = null, object AllowFiltering = null,
            object AllowUsingPivotTables = null)
        {
        }

        Range ToRange(object cell)
        {
            Range range = cell as Range;
            if (range != null)
            {
                if (range.sheet != this)
                    throw new ArgumentException("The range belongs to another worksheet");
                return range;
            }
            string text = cell as string;
            if (text == null)
                throw new ArgumentException("Expected a Range or an A1 reference: " + cell);
            // Whole columns or rows such as A:C or 1:3, and defined names, throw ArgumentException
            // here, though Excel accepts them.
            string[] parts = text.Split(':');
            int r1, c1, r2, c2;
            if (parts.Length > 2 || !ParseA1(parts[0].Trim(), out r1, out c1))
                throw new ArgumentException("Not an A1 reference: " + text);
            r2 = r1;
            c2 = c1;
            if (parts.Length == 2 && !ParseA1(parts[1].Trim(), out r2, out c2))
                throw new ArgumentException("Not an A1 reference: " + text);
            return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        internal static long Key(int row, int col)
        {
            return ((long)row << 16) | (long)col;
        }

        internal static int KeyRow(long key)
        {
            return (int)(key >> 16);
        }

        internal static int KeyColumn(long key)
        {
            return (int)(key & 0xFFFF);
        }

        // "B12" or "$B$12" -> row 12, column 2.
        internal static bool ParseA1(string text, out int row, out int col)
        {
            row = 0;
            col = 0;
            int i = 0;
            if (i < text.Length && text[i] == '$')
                i++;
            int start = i;
            while (i < text.Length && char.IsLetter(text[i]))
                col = col * 26 + (char.ToUpperInvariant(text[i++]) - 'A' + 1);
            if (i == start || i - start > 3)
                return false;
            if (i < text.Length && text[i] == '$')
                i++;
            start = i;
            while (i < text.Length && char.IsDigit(text[i]))
                row = row * 10 + (text[i++] - '0');
            return i > start && i == text.Length && row >= 1 && row <= MaxRows && col <= MaxColumns;
        }

        internal void SetValue(int row, int col, object value)
        {
            long key = Key(row, col);
            if (value is Range)
                value = ((Range)value).Value;
            if (OutputFiles.IsMissing(value) || (value is string && ((string)value).Length == 0))
            {
                cells.Remove(key);
                return;
            }
            if (value is float)
                value = double.Parse(((float)value).ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            else if (value is double || value is decimal || value is int || value is long || value is short
                || value is byte || value is sbyte || value is uint || value is ulong || value is ushort)
                value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            else if (!(value is string || value is bool || value is DateTime))
                value = Convert.ToString(value, CultureInfo.InvariantCulture);
            // Text is kept as given, so "123" reads back as text, unlike Excel, which parses
            // assigned text as if typed. An array becomes its type name here instead of filling
            // the cells.
            cells[key] = value;
        }

        // The value a cell shows: a formula is evaluated, a leading ' is dropped.
        internal object GetValue(int row, int col, HashSet<long> busy)
        {
            long key = Key(row, col);
            object value;
            if (!cells.TryGetValue(key, out value))
                return null;
            string text = value as string;
            if (text == null)
                return value;
            if (text.StartsWith("'"))
                return text.Substring(1);
            if (text.Length < 2 || text[0] != '=')
                return text;

            // A formula that refers back to itself counts 0, as Excel shows a circular reference.
            if (busy == null)
                busy = new HashSet<long>();
            if (!busy.Add(key))
                return 0.0;
            try
            {
                return Formula.Evaluate(this, text.Substring(1), busy);
            }
            finally
            {
                busy.Remove(key);
            }
        }

        // The used part of the sheet as text: rows from the first to the last used one,
        // cells from the first used column, separated by tabs.
        internal string ToText()
        {
            if (cells.Count == 0)
                return "";
            int firstRow = MaxRows, lastRow = 0, firstCol = MaxColumns;
            Dictionary<int, int> lastColumnOfRow = new Dictionary<int, int>();
            foreach (long key in cells.Keys)
            {
                int row = KeyRow(key), col = KeyColumn(key);
                firstRow = Math.Min(firstRow, row);
                lastRow = Math.Max(lastRow, row);
                firstCol = Math.Min(firstCol, col);
                int last;
                if (!lastColumnOfRow.TryGetValue(row, out last) || col > last)
                    lastColumnOfRow[row] = col;
            }

            StringBuilder text = new StringBuilder();
            for (int row = firstRow; row <= lastRow; row++)
            {
                int lastCol;
                if (lastColumnOfRow.TryGetValue(row, out lastCol))
                {
                    for (int col = firstCol; col <= lastCol; col++)
                    {
                        if (col > firstCol)
                            text.Append('\t');
                        text.Append(Show(GetValue(row, col, null)));
                    }
                }
                text.Append('\n');
            }
            return text.ToString();
        }

        static string Show(object value)
        {
            if (value == null)
                return "";
            if (value is bool)
                return (bool)value ? "TRUE" : "FALSE";
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return text.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ');
        }
    }

    public class Worksheet : _Worksheet
    {
    }

    // Stands for the indexed property _Worksheet.Range[Cell1, Cell2].
    public class RangeAccessor
    {
        _Worksheet sheet;

        internal RangeAccessor(_Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2 = null]
        {
            get { return sheet.get_Range(Cell1, Cell2); }
        }
    }

    // A rectangle of cells of one worksheet, rows row1..row2 and columns col1..col2.
    public class Range
    {
        internal _Worksheet sheet;
        internal int row1, col1, row2, col2;

        /// <summary>
        /// Formatting belongs to this Range object only, so a new Range over the same cells reads
        /// it back empty, unlike Excel, where it stays on the cells. None of it reaches the text
        /// output.
        /// </summary>
        Font font = new Font();
        Interior interior = new Interior();
        Borders borders = new Borders();

        internal Range(_Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            this.row1 = row1;
            this.col1 = col1;
            this.row2 = row2;
            this.col2 = col2;
        }

        // Cells[r, c]: the cell (as a Range) at row r, column c counted from this range's top-left cell.
        // Cells[n]: the n-th cell, row by row. Setting it sets the cell's value.
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get { return Cell(RowIndex, ColumnIndex); }
            set { Cell(RowIndex, ColumnIndex).Value = value; }
        }

        public Range Cells
        {
            get { return this; }
        }

        public Range EntireColumn
        {
            get { return new Range(sheet, 1, col1, _Worksheet.MaxRows, col2); }
        }

        public Range EntireRow
        {
            get { return new Range(sheet, row1, 1, row2, _Worksheet.MaxColumns); }
        }

        // Reading gives the top-left cell's value (a formula evaluated, numbers as double);
        // setting stores the value in every cell of the range.
        public object Value
        {
            // Excel returns a two-dimensional array for a range of several cells instead.
            get { return sheet.GetValue(row1, col1, null); }
            set
            {
                if (value is Range)
                    value = ((Range)value).Value;
                for (int row = row1; row <= row2; row++)
                    for (int col = col1; col <= col2; col++)
                        sheet.SetValue(row, col, value);
            }
        }

        public Font Font
        {
            get { return font; }
        }

        public Interior Interior
        {
            get { return interior; }
        }

        public Borders Borders
        {
            get { return borders; }
        }

        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public object MergeCells { get; set; }
        public object WrapText { get; set; }
        public object RowHeight { get; set; }

        /// <summary>
        /// AutoFit, Select, Merge and BorderAround do nothing here. After Merge every cell keeps
        /// its value, unlike Excel, which keeps only the top-left one.
        /// </summary>
        public object AutoFit()
        {
            return null;
        }

        public object Select()
        {
            return null;
        }

        public object Merge(object Across = null)
        {
            return null;
        }

        public object BorderAround(object LineStyle = null, XlBorderWeight Weight = XlBorderWeight.xlThin,
            XlColorIndex ColorIndex = XlColorIndex.xlColorIndexAutomatic, object Color = null)
        {
            return null;
        }

        Range Cell(object rowIndex, object columnIndex)
        {
            int row, col;
            if (OutputFiles.IsMissing(columnIndex))
            {
                int n = Index(rowIndex) - 1;
                int width = col2 - col1 + 1;
                row = row1 + n / width;
                col = col1 + n % width;
            }
            else
            {
                row = row1 + Index(rowIndex) - 1;
                col = col1 + Index(columnIndex) - 1;
            }
            if (row < 1 || row > _Worksheet.MaxRows || col < 1 || col > _Worksheet.MaxColumns)
                throw new ArgumentOutOfRangeException("RowIndex", "No cell at row " + row + ", column " + col);
            return new Range(sheet, row, col, row, col);
        }

        // A row or column number, or column letters ("C").
        static int Index(object index)
        {
            string text = index as string;
            if (text != null && text.Length > 0 && char.IsLetter(text[0]))
            {
                int row, col;
                if (!_Worksheet.ParseA1(text + "1", out row, out col))
                    throw new ArgumentException("Not a column: " + text);
                return col;
            }
            return Convert.ToInt32(index, CultureInfo.InvariantCulture);
        }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Italic { get; set; }
        public object Color { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Borders
    {
        Dictionary<XlBordersIndex, Border> edges = new Dictionary<XlBordersIndex, Border>();

        /// <summary>
        /// Set on the collection, these are not passed on to the edges here, unlike Excel, where
        /// they set every edge.
        /// </summary>
        public object LineStyle { get; set; }
        public object Weight { get; set; }

        public Border this[XlBordersIndex Index]
        {
            get
            {
                Border border;
                if (!edges.TryGetValue(Index, out border))
                {
                    border = new Border();
                    edges[Index] = border;
                }
                return border;
            }
        }
    }

    public class Border
    {
        public object LineStyle { get; set; }
        public object Weight { get; set; }
    }

    public class PageSetup
    {
        /// <summary>
        /// Stored only; export and snapshot ignore them, unlike Excel's PDF export.
        /// </summary>
        public object Zoom { get; set; }
        public object FitToPagesWide { get; set; }
        public object FitToPagesTall { get; set; }
        public XlPageOrientation Orientation { get; set; }
        public XlPaperSize PaperSize { get; set; }
    }

    public class Shapes
    {
        /// <summary>
        /// The file is never read and no picture is added, so a missing file gives no error here,
        /// unlike Excel.
        /// </summary>
        public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument,
            float Left, float Top, float Width = -1, float Height = -1)
        {
            return new Shape();
        }
    }

    public class Shape
    {
    }

    // Evaluates the formulas the reports write: numbers, A1 references, ranges (A1:B5),
    // + - * /, unary minus, brackets, SUM(...) and ROUND(x, n). Closing brackets missing at
    // the end are tolerated. An error gives Excel's error text (#VALUE!, #DIV/0!, #NAME?).
    internal class Formula
    {
        // A reference to the cells row1..row2, col1..col2 (a single cell when both corners match).
        class Block
        {
            public int row1, col1, row2, col2;
        }

        class FormulaError : Exception
        {
            public FormulaError(string code) : base(code)
            {
            }
        }

        _Worksheet sheet;
        string text;
        int pos;
        HashSet<long> busy;

        Formula(_Worksheet sheet, string text, HashSet<long> busy)
        {
            this.sheet = sheet;
            this.text = text;
            this.busy = busy;
        }

        // text is the formula without its leading "=".
        internal static object Evaluate(_Worksheet sheet, string text, HashSet<long> busy)
        {
            Formula formula = new Formula(sheet, text, busy);
            try
            {
                object result = formula.Expression();
                formula.SkipSpaces();
                // Leftover text, as from &, ^, %, or comparisons, gives #NAME? here. Quoted text
                // and TRUE fail earlier, also as #NAME?, where Excel evaluates them all.
                if (formula.pos < text.Length)
                    throw new FormulaError("#NAME?");
                Block block = result as Block;
                if (block == null)
                    return result;
                if (block.row1 != block.row2 || block.col1 != block.col2)
                    throw new FormulaError("#VALUE!");
                object value = sheet.GetValue(block.row1, block.col1, busy);
                return value ?? 0.0;
            }
            catch (FormulaError error)
            {
                // Errors come back as text here, unlike Excel interop, which returns an Int32
                // error code for an error cell.
                return error.Message;
            }
        }

        object Expression()
        {
            object left = Term();
            while (true)
            {
                SkipSpaces();
                if (Next('+'))
                    left = Number(left) + Number(Term());
                else if (Next('-'))
                    left = Number(left) - Number(Term());
                else
                    return left;
            }
        }

        object Term()
        {
            object left = Unary();
            while (true)
            {
                SkipSpaces();
                if (Next('*'))
                    left = Number(left) * Number(Unary());
                else if (Next('/'))
                {
                    double a = Number(left);
                    double b = Number(Unary());
                    if (b == 0)
                        throw new FormulaError("#DIV/0!");
                    left = a / b;
                }
                else
                    return left;
            }
        }

        object Unary()
        {
            SkipSpaces();
            if (Next('-'))
                return -Number(Unary());
            if (Next('+'))
                return Unary();
            return Primary();
        }

        object Primary()
        {
            SkipSpaces();
            if (pos >= text.Length)
                throw new FormulaError("#NAME?");
            char c = text[pos];
            if (Next('('))
            {
                object inner = Expression();
                Close();
                return inner;
            }
            if (char.IsDigit(c) || c == '.')
                return ReadNumber();
            if (char.IsLetter(c) || c == '$')
            {
                int start = pos;
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '$'))
                    pos++;
                string word = text.Substring(start, pos - start);
                if (pos < text.Length && text[pos] == '(')
                {
                    pos++;
                    return Function(word.ToUpperInvariant());
                }
                Block block = Reference(word);
                SkipSpaces();
                if (Next(':'))
                {
                    SkipSpaces();
                    start = pos;
                    while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '$'))
                        pos++;
                    Block other = Reference(text.Substring(start, pos - start));
                    block.row1 = Math.Min(block.row1, other.row1);
                    block.col1 = Math.Min(block.col1, other.col1);
                    block.row2 = Math.Max(block.row2, other.row2);
                    block.col2 = Math.Max(block.col2, other.col2);
                }
                return block;
            }
            throw new FormulaError("#NAME?");
        }

        object Function(string name)
        {
            List<object> args = new List<object>();
            SkipSpaces();
            if (pos < text.Length && text[pos] != ')')
            {
                args.Add(Expression());
                SkipSpaces();
                while (Next(','))
                {
                    args.Add(Expression());
                    SkipSpaces();
                }
            }
            Close();

            if (name == "SUM")
            {
                double total = 0;
                foreach (object arg in args)
                {
                    Block block = arg as Block;
                    if (block == null)
                    {
                        total += Number(arg);
                        continue;
                    }
                    // Only numbers count in a referenced range (text that reads as a number is one, as
                    // Excel stores it so); other text and empty cells are skipped.
                    foreach (long key in new List<long>(sheet.cells.Keys))
                    {
                        int row = _Worksheet.KeyRow(key), col = _Worksheet.KeyColumn(key);
                        if (row < block.row1 || row > block.row2 || col < block.col1 || col > block.col2)
                            continue;
                        // A cell holding error text is skipped here, unlike Excel, where an error
                        // in the range makes SUM that error.
                        object value = sheet.GetValue(row, col, busy);
                        double number;
                        if (value is double)
                            total += (double)value;
                        else if (value is string && double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                            total += number;
                    }
                }
                return total;
            }
            if (name == "ROUND")
            {
                if (args.Count != 2)
                    throw new FormulaError("#VALUE!");
                return Round(Number(args[0]), (int)Math.Truncate(Number(args[1])));
            }
            // Other functions, such as IF or AVERAGE, give #NAME? here, though Excel knows them.
            throw new FormulaError("#NAME?");
        }

        // Excel rounds halves away from zero, on the decimal value shown.
        static double Round(double value, int digits)
        {
            if (digits >= 0 && digits <= 15 && Math.Abs(value) < 1e15)
                return (double)Math.Round((decimal)value, digits, MidpointRounding.AwayFromZero);
            double scale = Math.Pow(10, digits);
            return Math.Round(value * scale, MidpointRounding.AwayFromZero) / scale;
        }

        Block Reference(string word)
        {
            int row, col;
            if (!_Worksheet.ParseA1(word, out row, out col))
                throw new FormulaError("#NAME?");
            Block block = new Block();
            block.row1 = block.row2 = row;
            block.col1 = block.col2 = col;
            return block;
        }

        object ReadNumber()
        {
            int start = pos;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                pos++;
            if (pos < text.Length && (text[pos] == 'e' || text[pos] == 'E'))
            {
                int mark = pos++;
                if (pos < text.Length && (text[pos] == '+' || text[pos] == '-'))
                    pos++;
                if (pos < text.Length && char.IsDigit(text[pos]))
                {
                    while (pos < text.Length && char.IsDigit(text[pos]))
                        pos++;
                }
                else
                    pos = mark;
            }
            double value;
            if (!double.TryParse(text.Substring(start, pos - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                throw new FormulaError("#NAME?");
            return value;
        }

        // The number a value stands for in arithmetic: an empty cell is 0, text must read as a number.
        double Number(object value)
        {
            Block block = value as Block;
            if (block != null)
            {
                if (block.row1 != block.row2 || block.col1 != block.col2)
                    throw new FormulaError("#VALUE!");
                value = sheet.GetValue(block.row1, block.col1, busy);
            }
            if (value == null)
                return 0;
            if (value is double)
                return (double)value;
            if (value is bool)
                return (bool)value ? 1 : 0;
            double number;
            if (value is string && double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            // Error text from a referenced cell also ends here as #VALUE!, unlike Excel, which
            // passes on the cell's own error.
            throw new FormulaError("#VALUE!");
        }

        // A closing bracket; missing ones at the very end are tolerated, as Excel adds them.
        void Close()
        {
            SkipSpaces();
            if (pos >= text.Length)
                return;
            if (!Next(')'))
                throw new FormulaError("#NAME?");
        }

        bool Next(char c)
        {
            if (pos < text.Length && text[pos] == c)
            {
                pos++;
                return true;
            }
            return false;
        }

        void SkipSpaces()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                pos++;
        }
    }
}
