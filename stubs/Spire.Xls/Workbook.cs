// Stand-in for Spire.Xls (outside library, not served): the members OBVIZA calls, doing the work through NPOI.
// Workbook and its sheet collection: create, load, save as .xlsx (NPOI.XSSF) or .xls (NPOI.HSSF), and save as PDF
// by converting a temporary .xlsx with LibreOffice (soffice --headless --convert-to pdf).
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Spire.Xls
{
    public class Workbook
    {
        internal IWorkbook Book;
        internal StyleCache Styles;
        private string loadedPath;

        /// <summary>A new workbook (kept as .xlsx until saved otherwise) with three empty sheets.</summary>
        public Workbook()
        {
            SetBook(new XSSFWorkbook());
            for (int i = 1; i <= 3; i++) Book.CreateSheet("Sheet" + i);
        }

        public Collections.WorksheetsCollection Worksheets
        {
            get { return new Collections.WorksheetsCollection(this); }
        }

        /// <summary>Replaces all sheets with <paramref name="count"/> empty sheets named Sheet1…SheetN.</summary>
        public void CreateEmptySheets(int count)
        {
            while (Book.NumberOfSheets > 0) Book.RemoveSheetAt(Book.NumberOfSheets - 1);
            for (int i = 1; i <= count; i++) Book.CreateSheet("Sheet" + i);
        }

        /// <summary>Loads an .xlsx or .xls file (the format is read from the content).</summary>
        public void LoadFromFile(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            using (var ms = new MemoryStream(bytes))
            {
                SetBook(WorkbookFactory.Create(ms));
            }
            loadedPath = Path.GetFullPath(fileName);
        }

        /// <summary>Saves back to the file given to <see cref="LoadFromFile"/>, in the format it was loaded in.</summary>
        public void Save()
        {
            if (loadedPath == null)
                throw new InvalidOperationException("Workbook.Save(): the workbook was not loaded from a file; use SaveToFile.");
            WriteBook(Book, loadedPath);
        }

        /// <summary>Saves as .xls (Version97to2003) or .xlsx (any later version).</summary>
        public void SaveToFile(string fileName, ExcelVersion version)
        {
            bool xls = version == ExcelVersion.Version97to2003;
            // When the target format differs from the workbook's own, only what CopyBook carries
            // reaches the file: cell values, styles, merges, column widths, row heights and
            // fit-to-page. Pictures, charts, comments and other sheet content are dropped, unlike
            // Spire.Xls, which writes the whole workbook in either format.
            WriteBook(xls == (Book is HSSFWorkbook) ? Book : CopyBook(xls), fileName);
        }

        /// <summary>Saves in another format; FileFormat.PDF goes through LibreOffice.</summary>
        public void SaveToFile(string fileName, FileFormat format)
        {
            if (format != FileFormat.PDF) throw new NotSupportedException("Workbook.SaveToFile: format " + format + " is not supported.");
            SaveAsPdf(fileName);
        }

        private void SetBook(IWorkbook book)
        {
            Book = book;
            Styles = new StyleCache(book);
        }

        private static void WriteBook(IWorkbook book, string fileName)
        {
            using (var ms = new MemoryStream())
            {
                book.Write(ms, true);
                File.WriteAllBytes(fileName, ms.ToArray());
            }
        }

        // ---------------- PDF through LibreOffice ----------------

        private void SaveAsPdf(string fileName)
        {
            string dir = Path.Combine(Path.GetTempPath(), "SpireXls_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string source = Path.Combine(dir, "book" + (Book is HSSFWorkbook ? ".xls" : ".xlsx"));
                WriteBook(Book, source);
                // PDF output here needs a LibreOffice installation that the conversion can run.
                // Spire.Xls renders the PDF itself without any office program on the machine.
                File.Copy(Stubs.LibreOffice.Convert_To_Pdf(source, dir), fileName, true);
            }
            finally
            {
                try { Directory.Delete(dir, true); } catch { }
            }
        }

        // ---------------- .xls <-> .xlsx copy ----------------

        /// <summary>A copy of the workbook in the other format: values, styles, merges, column widths, row heights, fit-to-page.</summary>
        private IWorkbook CopyBook(bool xls)
        {
            IWorkbook target = xls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            var styleMap = new Dictionary<short, ICellStyle>();
            IDataFormat formats = target.CreateDataFormat();
            // Column widths count characters of the default font: give the copy the same default font.
            IFont defaultFont = target.GetFontAt(0), sourceDefault = Book.GetFontAt(0);
            defaultFont.FontName = sourceDefault.FontName;
            defaultFont.FontHeight = sourceDefault.FontHeight;

            for (int i = 0; i < Book.NumberOfSheets; i++)
            {
                ISheet s = Book.GetSheetAt(i);
                ISheet t = target.CreateSheet(Book.GetSheetName(i));
                int maxCol = 0;
                for (int r = s.FirstRowNum; r <= s.LastRowNum; r++)
                {
                    IRow row = s.GetRow(r);
                    if (row == null) continue;
                    IRow trow = t.CreateRow(r);
                    if (row.Height != s.DefaultRowHeight) trow.Height = row.Height;
                    if (row.LastCellNum > maxCol) maxCol = row.LastCellNum;
                    foreach (ICell cell in row)
                    {
                        ICell tc = trow.CreateCell(cell.ColumnIndex);
                        CopyValue(cell, tc);
                        short key = cell.CellStyle.Index;
                        ICellStyle style;
                        if (!styleMap.TryGetValue(key, out style))
                        {
                            style = CopyStyle(cell.CellStyle, target, formats);
                            styleMap[key] = style;
                        }
                        tc.CellStyle = style;
                    }
                }
                for (int c = 0; c < maxCol; c++)
                    t.SetColumnWidth(c, Math.Min(s.GetColumnWidth(c), 255 * 256));
                foreach (var region in s.MergedRegions) t.AddMergedRegionUnsafe(region.Copy());
                t.FitToPage = s.FitToPage;
                t.PrintSetup.FitHeight = s.PrintSetup.FitHeight;
                t.PrintSetup.FitWidth = s.PrintSetup.FitWidth;
                t.PrintSetup.Landscape = s.PrintSetup.Landscape;
            }
            return target;
        }

        private static void CopyValue(ICell from, ICell to)
        {
            CellType type = from.CellType;
            if (type == CellType.Formula)
            {
                try { to.SetCellFormula(from.CellFormula); return; }
                catch { type = from.CachedFormulaResultType; }
            }
            switch (type)
            {
                case CellType.String: to.SetCellValue(from.StringCellValue); break;
                case CellType.Numeric: to.SetCellValue(from.NumericCellValue); break;
                case CellType.Boolean: to.SetCellValue(from.BooleanCellValue); break;
                case CellType.Error: to.SetCellErrorValue(from.ErrorCellValue); break;
            }
        }

        private ICellStyle CopyStyle(ICellStyle s, IWorkbook target, IDataFormat formats)
        {
            ICellStyle t = target.CreateCellStyle();
            t.Alignment = s.Alignment;
            t.VerticalAlignment = s.VerticalAlignment;
            t.WrapText = s.WrapText;
            t.Indention = s.Indention;
            t.Rotation = s.Rotation;
            t.FillPattern = s.FillPattern;
            t.FillForegroundColor = s.FillForegroundColor;
            t.FillBackgroundColor = s.FillBackgroundColor;
            t.BorderLeft = s.BorderLeft;
            t.BorderRight = s.BorderRight;
            t.BorderTop = s.BorderTop;
            t.BorderBottom = s.BorderBottom;
            t.LeftBorderColor = s.LeftBorderColor;
            t.RightBorderColor = s.RightBorderColor;
            t.TopBorderColor = s.TopBorderColor;
            t.BottomBorderColor = s.BottomBorderColor;
            string format = s.GetDataFormatString();
            if (!string.IsNullOrEmpty(format)) t.DataFormat = formats.GetFormat(format);

            IFont sf = s.GetFont(Book);
            IFont tf = target.CreateFont();
            tf.FontName = sf.FontName;
            tf.FontHeight = sf.FontHeight;
            tf.IsBold = sf.IsBold;
            tf.IsItalic = sf.IsItalic;
            tf.IsStrikeout = sf.IsStrikeout;
            tf.Underline = sf.Underline;
            tf.TypeOffset = sf.TypeOffset;
            tf.Color = sf.Color;
            t.SetFont(tf);
            return t;
        }
    }
}

namespace Spire.Xls.Collections
{
    /// <summary>The sheets of a <see cref="Workbook"/>, by 0-based index.</summary>
    public class WorksheetsCollection
    {
        private readonly Workbook workbook;

        internal WorksheetsCollection(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public Worksheet this[int index]
        {
            get
            {
                if (index < 0 || index >= workbook.Book.NumberOfSheets)
                    throw new ArgumentOutOfRangeException(nameof(index), "Worksheets[" + index + "]: the workbook has " + workbook.Book.NumberOfSheets + " sheet(s).");
                return new Worksheet(workbook, workbook.Book.GetSheetAt(index));
            }
        }
    }
}
