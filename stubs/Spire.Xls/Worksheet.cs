// Stand-in for Spire.Xls (outside library, not served): the members OBVIZA calls, doing the work through NPOI.
// Worksheet, cell ranges (1-based rows and columns), cell styles and fonts, page setup.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Npoi = NPOI.SS.UserModel;

namespace Spire.Xls
{
    public class Worksheet
    {
        internal readonly Workbook Owner;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook owner, ISheet sheet)
        {
            Owner = owner;
            Sheet = sheet;
        }

        /// <summary>The used range (A1 to the last used row and column); index it for any cell or block.</summary>
        public CellRange Range
        {
            get { return new CellRange(this); }
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Owner.Book.SetSheetName(Owner.Book.GetSheetIndex(Sheet), value); }
        }

        public PageSetup PageSetup
        {
            get { return new PageSetup(Sheet); }
        }

        public int FirstRow { get { int r1, c1, r2, c2; UsedBounds(out r1, out c1, out r2, out c2); return r1; } }
        public int FirstColumn { get { int r1, c1, r2, c2; UsedBounds(out r1, out c1, out r2, out c2); return c1; } }
        public int LastRow { get { int r1, c1, r2, c2; UsedBounds(out r1, out c1, out r2, out c2); return r2; } }
        public int LastColumn { get { int r1, c1, r2, c2; UsedBounds(out r1, out c1, out r2, out c2); return c2; } }

        /// <summary>
        /// The cells of <paramref name="range"/> as a table of string columns (cell values as <see cref="CellRange.Value"/> gives them;
        /// formula cells give their computed value). With <paramref name="exportColumnNames"/> the range's first row names the columns,
        /// otherwise they are Column1, Column2, …
        /// </summary>
        public DataTable ExportDataTable(CellRange range, bool exportColumnNames, bool computedFormulaValues)
        {
            int r1, c1, r2, c2;
            range.Bounds(out r1, out c1, out r2, out c2);
            var table = new DataTable(Name);
            if (r2 < r1 || c2 < c1) return table;
            for (int c = c1; c <= c2; c++)
            {
                string name = exportColumnNames ? CellValue(GetCell(r1, c, false)) : "";
                if (name.Length == 0 || table.Columns.Contains(name)) name = "Column" + (c - c1 + 1);
                table.Columns.Add(name, typeof(string));
            }
            for (int r = exportColumnNames ? r1 + 1 : r1; r <= r2; r++)
            {
                DataRow row = table.NewRow();
                for (int c = c1; c <= c2; c++) row[c - c1] = CellValue(GetCell(r, c, false));
                table.Rows.Add(row);
            }
            return table;
        }

        internal ICell GetCell(int row, int column, bool create)
        {
            if (row < 1 || column < 1)
                throw new ArgumentOutOfRangeException("row/column", "Cells are numbered from 1 (got row " + row + ", column " + column + ").");
            IRow r = Sheet.GetRow(row - 1);
            if (r == null)
            {
                if (!create) return null;
                r = Sheet.CreateRow(row - 1);
            }
            ICell cell = r.GetCell(column - 1);
            if (cell == null && create) cell = r.CreateCell(column - 1);
            return cell;
        }

        /// <summary>First and last rows/columns (1-based) holding cells; an empty sheet gives 1,1,0,0.</summary>
        internal void UsedBounds(out int firstRow, out int firstColumn, out int lastRow, out int lastColumn)
        {
            firstRow = int.MaxValue; firstColumn = int.MaxValue; lastRow = 0; lastColumn = 0;
            foreach (IRow row in Sheet)
            {
                if (row.FirstCellNum < 0) continue;
                firstRow = Math.Min(firstRow, row.RowNum + 1);
                lastRow = Math.Max(lastRow, row.RowNum + 1);
                firstColumn = Math.Min(firstColumn, row.FirstCellNum + 1);
                lastColumn = Math.Max(lastColumn, (int)row.LastCellNum);
            }
            if (lastRow == 0) { firstRow = 1; firstColumn = 1; }
        }

        /// <summary>A cell's value as text: strings as stored, numbers in the current culture, formulas as their cached result.</summary>
        internal static string CellValue(ICell cell)
        {
            if (cell == null) return "";
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue ?? "";
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                        return DateUtil.GetJavaDate(cell.NumericCellValue).ToString(CultureInfo.CurrentCulture);
                    return cell.NumericCellValue.ToString(CultureInfo.CurrentCulture);
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "TRUE" : "FALSE";
                case CellType.Error:
                    return FormulaError.ForInt(cell.ErrorCellValue).String;
                default:
                    return "";
            }
        }

        /// <summary>A cell's text as displayed: numbers through the cell's number format.</summary>
        internal static string CellText(ICell cell)
        {
            if (cell == null) return "";
            if (cell.CellType == CellType.Numeric)
                return new DataFormatter(CultureInfo.CurrentCulture).FormatCellValue(cell);
            return CellValue(cell);
        }
    }

    public class PageSetup
    {
        private readonly ISheet sheet;

        internal PageSetup(ISheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Scale the printout to this many pages tall (turns on fit-to-page).</summary>
        public int FitToPagesTall
        {
            get { return sheet.PrintSetup.FitHeight; }
            set { sheet.FitToPage = true; sheet.PrintSetup.FitHeight = (short)value; }
        }

        /// <summary>Scale the printout to this many pages wide (turns on fit-to-page).</summary>
        public int FitToPagesWide
        {
            get { return sheet.PrintSetup.FitWidth; }
            set { sheet.FitToPage = true; sheet.PrintSetup.FitWidth = (short)value; }
        }
    }

    /// <summary>A block of cells of a sheet, rows and columns from 1.</summary>
    public class CellRange
    {
        internal readonly Worksheet Worksheet;
        private readonly bool usedRange;
        private readonly int row, column, lastRow, lastColumn;

        internal CellRange(Worksheet worksheet)
        {
            Worksheet = worksheet;
            usedRange = true;
        }

        internal CellRange(Worksheet worksheet, int row, int column, int lastRow, int lastColumn)
        {
            if (row < 1 || column < 1)
                throw new ArgumentOutOfRangeException("row/column", "Cells are numbered from 1 (got row " + row + ", column " + column + ").");
            Worksheet = worksheet;
            this.row = row;
            this.column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        /// <summary>Sheet cell (row, column).</summary>
        public CellRange this[int row, int column]
        {
            get { return new CellRange(Worksheet, row, column, row, column); }
        }

        /// <summary>Sheet block from (row, column) to (lastRow, lastColumn).</summary>
        public CellRange this[int row, int column, int lastRow, int lastColumn]
        {
            get { return new CellRange(Worksheet, row, column, lastRow, lastColumn); }
        }

        /// <summary>Sheet cell or block by name: "B3", "A1:F1" ($ signs allowed).</summary>
        public CellRange this[string name]
        {
            get
            {
                if (name == null) throw new ArgumentNullException(nameof(name));
                string[] parts = name.Split(':');
                if (parts.Length > 2) throw new ArgumentException("Invalid range name: " + name);
                int r1, c1, r2, c2;
                ParseCellName(parts[0], name, out r1, out c1);
                if (parts.Length == 1) { r2 = r1; c2 = c1; }
                else ParseCellName(parts[1], name, out r2, out c2);
                return new CellRange(Worksheet, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
            }
        }

        /// <summary>The first cell's value as text (numbers in the current culture; "" when empty). Setting writes the text to every cell.</summary>
        public string Value
        {
            get { return Worksheet.CellValue(FirstCell()); }
            set { SetText(value); }
        }

        /// <summary>The first cell's displayed text. Setting writes the text to every cell.</summary>
        public string Text
        {
            get { return Worksheet.CellText(FirstCell()); }
            set { SetText(value); }
        }

        public CellStyle Style
        {
            get { return new CellStyle(this); }
        }

        public bool IsWrapText
        {
            get { ICell c = FirstCell(); return c != null && c.CellStyle.WrapText; }
            set { ApplyStyle("wrap=" + value, s => s.WrapText = value); }
        }

        /// <summary>Number of rows; for the bare <c>sheet.Range</c> that is the last used row.</summary>
        public int RowCount
        {
            get { int r1, c1, r2, c2; Bounds(out r1, out c1, out r2, out c2); return Math.Max(0, r2 - r1 + 1); }
        }

        /// <summary>Merges the block into one cell (any merge it overlaps is undone first).</summary>
        public void Merge()
        {
            int r1, c1, r2, c2;
            Bounds(out r1, out c1, out r2, out c2);
            if (r2 < r1 || c2 < c1 || (r1 == r2 && c1 == c2)) return;
            ISheet sheet = Worksheet.Sheet;
            var region = new CellRangeAddress(r1 - 1, r2 - 1, c1 - 1, c2 - 1);
            var overlapping = new List<int>();
            for (int i = 0; i < sheet.NumMergedRegions; i++)
                if (sheet.GetMergedRegion(i).Intersects(region)) overlapping.Add(i);
            if (overlapping.Count > 0) sheet.RemoveMergedRegions(overlapping);
            sheet.AddMergedRegion(region);
        }

        /// <summary>Sets each column of the block to the width of its longest text in the block (cells merged across columns are left out).</summary>
        public void AutoFitColumns()
        {
            int r1, c1, r2, c2;
            Bounds(out r1, out c1, out r2, out c2);
            ISheet sheet = Worksheet.Sheet;
            for (int c = c1; c <= c2; c++)
            {
                double widest = 0;
                for (int r = r1; r <= r2; r++)
                {
                    ICell cell = Worksheet.GetCell(r, c, false);
                    if (cell == null || InMergedRegion(r, c, true)) continue;
                    string text = Worksheet.CellText(cell);
                    if (text.Length == 0) continue;
                    double scale = cell.CellStyle.GetFont(Worksheet.Owner.Book).FontHeightInPoints / 11.0;
                    foreach (string line in text.Split('\n'))
                        widest = Math.Max(widest, TextWidth(line) * scale);
                }
                if (widest > 0) sheet.SetColumnWidth(c - 1, Math.Min(255 * 256, (int)((widest + 1.5) * 256)));
            }
        }

        /// <summary>Sets each row of the block to the height its text needs (lines, wrapping in the column width, font size).</summary>
        public void AutoFitRows()
        {
            int r1, c1, r2, c2;
            Bounds(out r1, out c1, out r2, out c2);
            ISheet sheet = Worksheet.Sheet;
            for (int r = r1; r <= r2; r++)
            {
                IRow row = sheet.GetRow(r - 1);
                if (row == null) continue;
                double tallest = 0;
                for (int c = c1; c <= c2; c++)
                {
                    ICell cell = row.GetCell(c - 1);
                    if (cell == null || InMergedRegion(r, c, false)) continue;
                    string text = Worksheet.CellText(cell);
                    if (text.Length == 0) continue;
                    double points = cell.CellStyle.GetFont(Worksheet.Owner.Book).FontHeightInPoints;
                    double columnChars = sheet.GetColumnWidth(c - 1) / 256.0;
                    int lines = 0;
                    foreach (string line in text.Split('\n'))
                    {
                        double width = TextWidth(line) * points / 11.0;
                        lines += cell.CellStyle.WrapText && columnChars > 1 ? Math.Max(1, (int)Math.Ceiling(width / (columnChars - 0.5))) : 1;
                    }
                    tallest = Math.Max(tallest, lines * points * 1.35 + 1.5);
                }
                if (tallest > 0) row.HeightInPoints = (float)Math.Max(tallest, sheet.DefaultRowHeightInPoints);
            }
        }

        /// <summary>Draws the lines between the block's cells (not its outline).</summary>
        public void BorderInside(LineStyleType lineStyle, System.Drawing.Color color)
        {
            int r1, c1, r2, c2;
            Bounds(out r1, out c1, out r2, out c2);
            BorderStyle border = BorderStyle.Thin;
            short colorIndex = StyleCache.NearestIndexedColor(color);
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                {
                    bool top = r > r1, bottom = r < r2, left = c > c1, right = c < c2;
                    if (!(top || bottom || left || right)) continue;
                    ICell cell = Worksheet.GetCell(r, c, true);
                    Worksheet.Owner.Styles.Apply(cell, "border=" + top + bottom + left + right + border + colorIndex, s =>
                    {
                        if (top) { s.BorderTop = border; s.TopBorderColor = colorIndex; }
                        if (bottom) { s.BorderBottom = border; s.BottomBorderColor = colorIndex; }
                        if (left) { s.BorderLeft = border; s.LeftBorderColor = colorIndex; }
                        if (right) { s.BorderRight = border; s.RightBorderColor = colorIndex; }
                    });
                }
        }

        internal void Bounds(out int r1, out int c1, out int r2, out int c2)
        {
            if (usedRange)
            {
                int firstRow, firstColumn;
                Worksheet.UsedBounds(out firstRow, out firstColumn, out r2, out c2);
                r1 = 1;
                c1 = 1;
                return;
            }
            r1 = row; c1 = column; r2 = lastRow; c2 = lastColumn;
        }

        internal ICell FirstCell()
        {
            int r1, c1, r2, c2;
            Bounds(out r1, out c1, out r2, out c2);
            return Worksheet.GetCell(r1, c1, false);
        }

        /// <summary>Gives every cell of the block (creating it) a style changed by <paramref name="modify"/>; <paramref name="change"/> names the change.</summary>
        internal void ApplyStyle(string change, Action<ICellStyle> modify)
        {
            int r1, c1, r2, c2;
            Bounds(out r1, out c1, out r2, out c2);
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    Worksheet.Owner.Styles.Apply(Worksheet.GetCell(r, c, true), change, modify);
        }

        private void SetText(string text)
        {
            int r1, c1, r2, c2;
            Bounds(out r1, out c1, out r2, out c2);
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                {
                    ICell cell = Worksheet.GetCell(r, c, true);
                    if (string.IsNullOrEmpty(text)) cell.SetBlank();
                    else cell.SetCellValue(text);
                }
        }

        private bool InMergedRegion(int r, int c, bool acrossColumns)
        {
            ISheet sheet = Worksheet.Sheet;
            for (int i = 0; i < sheet.NumMergedRegions; i++)
            {
                CellRangeAddress m = sheet.GetMergedRegion(i);
                if (m.IsInRange(r - 1, c - 1) && (acrossColumns ? m.FirstColumn != m.LastColumn : m.FirstRow != m.LastRow)) return true;
            }
            return false;
        }

        /// <summary>Width of a line of text in widths of a Latin digit: East Asian characters count two.</summary>
        private static double TextWidth(string line)
        {
            double w = 0;
            foreach (char ch in line)
                w += ch >= 0x2E80 && ch <= 0xFFEF ? 2.0 : char.IsUpper(ch) ? 1.2 : 1.0;
            return w;
        }

        private static void ParseCellName(string part, string name, out int row, out int column)
        {
            string s = part.Trim().Replace("$", "");
            int i = 0;
            column = 0;
            while (i < s.Length && ((s[i] >= 'A' && s[i] <= 'Z') || (s[i] >= 'a' && s[i] <= 'z')))
            {
                column = column * 26 + (char.ToUpperInvariant(s[i]) - 'A' + 1);
                i++;
            }
            if (i == 0 || !int.TryParse(s.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out row) || row < 1)
                throw new ArgumentException("Invalid cell name: " + name);
        }
    }

    /// <summary>The style of a block of cells; setting a property restyles every cell of the block.</summary>
    public class CellStyle
    {
        private readonly CellRange range;

        internal CellStyle(CellRange range)
        {
            this.range = range;
        }

        public ExcelFont Font
        {
            get { return new ExcelFont(range); }
        }

        public HorizontalAlignType HorizontalAlignment
        {
            set
            {
                Npoi.HorizontalAlignment a = value == HorizontalAlignType.Center ? Npoi.HorizontalAlignment.Center : Npoi.HorizontalAlignment.Left;
                range.ApplyStyle("halign=" + a, s => s.Alignment = a);
            }
        }

        public VerticalAlignType VerticalAlignment
        {
            set { range.ApplyStyle("valign=center", s => s.VerticalAlignment = Npoi.VerticalAlignment.Center); }
        }

        /// <summary>Solid fill in a named colour.</summary>
        public ExcelColors KnownColor
        {
            set
            {
                short index = StyleCache.FillColor(value);
                range.ApplyStyle("fill=" + index, s => { s.FillForegroundColor = index; s.FillPattern = FillPattern.SolidForeground; });
            }
        }
    }

    /// <summary>The font of a block of cells; setting a property changes it in every cell of the block.</summary>
    public class ExcelFont
    {
        private readonly CellRange range;

        internal ExcelFont(CellRange range)
        {
            this.range = range;
        }

        /// <summary>Size in points.</summary>
        public double Size
        {
            get { IFont f = FirstFont(); return f == null ? 11 : f.FontHeightInPoints; }
            set { ChangeFont("size=" + value.ToString(CultureInfo.InvariantCulture), null, value, null); }
        }

        public bool IsBold
        {
            get { IFont f = FirstFont(); return f != null && f.IsBold; }
            set { ChangeFont("bold=" + value, null, null, value); }
        }

        public string FontName
        {
            get { IFont f = FirstFont(); return f == null ? "" : f.FontName; }
            set { ChangeFont("name=" + value, value, null, null); }
        }

        private IFont FirstFont()
        {
            ICell cell = range.FirstCell();
            return cell == null ? null : cell.CellStyle.GetFont(range.Worksheet.Owner.Book);
        }

        private void ChangeFont(string change, string name, double? points, bool? bold)
        {
            StyleCache styles = range.Worksheet.Owner.Styles;
            range.ApplyStyle("font:" + change, s => s.SetFont(styles.Font(s.GetFont(styles.Book), name, points, bold)));
        }
    }

    /// <summary>Shares cell styles and fonts within one NPOI workbook so that restyling many cells makes few styles.</summary>
    internal class StyleCache
    {
        internal readonly IWorkbook Book;
        private readonly Dictionary<string, short> styles = new Dictionary<string, short>();
        private readonly Dictionary<string, IFont> fonts = new Dictionary<string, IFont>();

        internal StyleCache(IWorkbook book)
        {
            Book = book;
        }

        /// <summary>Gives the cell a copy of its style changed by <paramref name="modify"/>, one copy per (style, change).</summary>
        internal void Apply(ICell cell, string change, Action<ICellStyle> modify)
        {
            ICellStyle source = cell.CellStyle;
            string key = source.Index + "|" + change;
            short index;
            if (!styles.TryGetValue(key, out index))
            {
                ICellStyle style = Book.CreateCellStyle();
                style.CloneStyleFrom(source);
                modify(style);
                index = style.Index;
                styles[key] = index;
            }
            cell.CellStyle = Book.GetCellStyleAt(index);
        }

        /// <summary>A font like <paramref name="basis"/> with the given name, size and weight changed.</summary>
        internal IFont Font(IFont basis, string name, double? points, bool? bold)
        {
            string fontName = name ?? basis.FontName;
            double height = points.HasValue ? Math.Round(points.Value * 20) : basis.FontHeight;
            bool isBold = bold ?? basis.IsBold;
            string key = string.Join("|", fontName, height, isBold, basis.IsItalic, basis.IsStrikeout, basis.Underline, basis.TypeOffset, basis.Color);
            IFont font;
            if (!fonts.TryGetValue(key, out font))
            {
                font = Book.CreateFont();
                font.FontName = fontName;
                font.FontHeight = height;
                font.IsBold = isBold;
                font.IsItalic = basis.IsItalic;
                font.IsStrikeout = basis.IsStrikeout;
                font.Underline = basis.Underline;
                font.TypeOffset = basis.TypeOffset;
                font.Color = basis.Color;
                fonts[key] = font;
            }
            return font;
        }

        internal static short FillColor(ExcelColors color)
        {
            switch (color)
            {
                case ExcelColors.Red: return IndexedColors.Red.Index;
                case ExcelColors.Bronze: return NearestIndexedColor(System.Drawing.Color.FromArgb(205, 127, 50));
                default: return IndexedColors.Black.Index; // TextColor: the colour of text
            }
        }

        private static readonly IndexedColors[] Palette =
        {
            IndexedColors.Black, IndexedColors.White, IndexedColors.Red, IndexedColors.BrightGreen, IndexedColors.Blue,
            IndexedColors.Yellow, IndexedColors.Pink, IndexedColors.Turquoise, IndexedColors.DarkRed, IndexedColors.Green,
            IndexedColors.DarkBlue, IndexedColors.DarkYellow, IndexedColors.Violet, IndexedColors.Teal, IndexedColors.Grey25Percent,
            IndexedColors.Grey50Percent, IndexedColors.Tan, IndexedColors.Gold, IndexedColors.LightOrange, IndexedColors.Orange,
            IndexedColors.Brown, IndexedColors.LightYellow, IndexedColors.LightGreen, IndexedColors.SkyBlue, IndexedColors.Grey80Percent
        };

        /// <summary>The Excel palette index nearest to an RGB colour (works for .xls and .xlsx alike).</summary>
        internal static short NearestIndexedColor(System.Drawing.Color color)
        {
            short best = IndexedColors.Black.Index;
            int bestDistance = int.MaxValue;
            foreach (IndexedColors candidate in Palette)
            {
                byte[] rgb = candidate.RGB;
                int dr = rgb[0] - color.R, dg = rgb[1] - color.G, db = rgb[2] - color.B;
                int distance = dr * dr + dg * dg + db * db;
                if (distance < bestDistance) { bestDistance = distance; best = candidate.Index; }
            }
            return best;
        }
    }
}
