// Stand-in for Spire.Doc (outside library, not served): tables and their formats, doing the work through NPOI's XWPF.
// A table built by the program is kept in memory (rows of cells of paragraphs, merges, widths, formats) and written
// into its CT_Tbl in the document when the document is saved. A table read from a loaded file is worked on in place.
using System;
using System.Collections.Generic;
using System.Drawing;
using NPOI.OpenXmlFormats.Wordprocessing;
using Spire.Doc.Collections;
using Spire.Doc.Documents;
using Spire.Doc.Interface;

namespace Spire.Doc
{
    public class Table : ITable
    {
        internal Document Doc;
        internal readonly List<TableRow> RowList = new List<TableRow>();
        internal bool Loaded;      // read from the file: Target is the table in the document
        internal CT_Tbl Target;
        private readonly bool showBorder;
        private DefaultTableStyle? style;
        private float? indent;
        private bool autoFit;
        private int columns;
        private readonly RowFormat tableFormat = new RowFormat();

        public Table(Document doc, bool showBorder)
        {
            Doc = doc;
            this.showBorder = showBorder;
        }

        internal static Table FromLoaded(Document doc, CT_Tbl ct)
        {
            var t = new Table(doc, false) { Loaded = true, Target = ct };
            foreach (CT_Row tr in ct.GetTrList())
            {
                var row = new TableRow(t);
                foreach (CT_Tc tc in tr.GetTcList())
                {
                    var cell = new TableCell(row) { Live = tc };
                    foreach (CT_P p in tc.GetPList()) cell.Paras.Add(new Paragraph(doc) { Target = p });
                    row.CellList.Add(cell);
                }
                t.RowList.Add(row);
            }
            t.columns = t.RowList.Count > 0 ? t.RowList[0].CellList.Count : 0;
            return t;
        }

        public TableCell this[int row, int column]
        {
            get { return RowList[row].CellList[column]; }
        }

        public RowCollection Rows
        {
            get { return new RowCollection(RowList); }
        }

        public RowFormat TableFormat
        {
            get { return tableFormat; }
        }

        public int DefaultColumnsNumber
        {
            get { return columns; }
        }

        public float IndentFromLeft
        {
            set { indent = value; }
        }

        public void ResetCells(int rowsNum, int columnsNum)
        {
            RowList.Clear();
            columns = columnsNum;
            for (int r = 0; r < rowsNum; r++) RowList.Add(NewRow());
        }

        /// <summary>
        /// Only remembered so that Flush gives the table grid borders; unlike Spire.Doc, none of
        /// the built-in style's shading, colours or fonts are applied.
        /// </summary>
        public void ApplyStyle(DefaultTableStyle tableStyle)
        {
            style = tableStyle;
        }

        public void ApplyHorizontalMerge(int rowIndex, int startCellIndex, int endCellIndex)
        {
            List<TableCell> cells = RowList[rowIndex].CellList;
            for (int c = startCellIndex; c <= endCellIndex; c++)
                cells[c].HMerge = c == startCellIndex ? 1 : 2;
        }

        public void ApplyVerticalMerge(int columnIndex, int startRowIndex, int endRowIndex)
        {
            for (int r = startRowIndex; r <= endRowIndex; r++)
                RowList[r].CellList[columnIndex].VMerge = r == startRowIndex ? 1 : 2;
        }

        /// <summary>
        /// The width type is ignored and the width is always taken as points, unlike Spire.Doc,
        /// where CellWidthType.Percentage makes it a share of the table width.
        /// </summary>
        public void SetColumnWidth(int columnIndex, float columnWidth, CellWidthType columnWidthType)
        {
            foreach (TableRow row in RowList)
                if (columnIndex < row.CellList.Count) row.CellList[columnIndex].SetCellWidth(columnWidth, columnWidthType);
        }

        /// <summary>
        /// isCopyFormat is ignored and the new row has blank cells with no format, whereas
        /// Spire.Doc copies the last row's format when it is true.
        /// </summary>
        public TableRow AddRow(bool isCopyFormat)
        {
            TableRow row = NewRow();
            RowList.Add(row);
            return row;
        }

        /// <summary>
        /// The behavior is ignored, so every call fits the columns to their contents; Spire.Doc
        /// does that only for AutoFitToContents and treats AutoFitToWindow and FixedColumnWidths
        /// differently.
        /// </summary>
        public void AutoFit(AutoFitBehaviorType behavior)
        {
            autoFit = true;
        }

        private TableRow NewRow()
        {
            var row = new TableRow(this);
            for (int c = 0; c < columns; c++) row.CellList.Add(new TableCell(row));
            return row;
        }

        // Width used for a cell nobody gave a width: the text width of an A4 page shared by the columns.
        internal float DefaultCellWidth
        {
            get { return 451.3f / Math.Max(1, columns); }
        }

        internal int ReplacePending(string match, string newValue, StringComparison cmp)
        {
            int n = 0;
            foreach (TableRow row in RowList)
                foreach (TableCell cell in row.CellList)
                    foreach (Paragraph p in cell.Paras) n += p.ReplacePending(match, newValue, cmp);
            return n;
        }

        // Writes the table into ct (its place in the document). Called when the document is saved.
        internal void Flush(CT_Tbl ct)
        {
            if (!Loaded)
            {
                Build(ct);
                Loaded = true;
                Target = ct;
            }
            CT_TblPr pr = ct.tblPr ?? (ct.tblPr = new CT_TblPr());
            // Whatever alignment was set, the table comes out centred; Spire.Doc also writes left
            // and right alignment.
            if (tableFormat.HorizontalAlignment_.HasValue) pr.jc = new CT_Jc { val = ST_Jc.center };
            if (indent.HasValue) pr.tblInd = new CT_TblWidth { w = ((int)Math.Round(indent.Value * 20)).ToString(), type = ST_TblWidth.dxa, typeSpecified = true };
            if (tableFormat.BackColorSet.HasValue) pr.shd = DocXml.Shading(tableFormat.BackColorSet.Value);
            if (tableFormat.Cleared) { pr.tblBorders = null; pr.shd = null; pr.tblStyle = null; }
            if (tableFormat.BordersSet != null || ((showBorder || style.HasValue) && pr.tblBorders == null))
                pr.tblBorders = tableFormat.BordersSet != null ? tableFormat.BordersSet.ToCT() : Borders.Grid();
            if (autoFit)
            {
                pr.tblLayout = new CT_TblLayoutType { type = ST_TblLayoutType.autofit, typeSpecified = true };
                pr.tblW = new CT_TblWidth { w = "0", type = ST_TblWidth.auto, typeSpecified = true };
            }
            foreach (TableRow row in RowList)
                foreach (TableCell cell in row.CellList)
                {
                    if (cell.Live == null) continue;
                    CT_TcPr tcPr = cell.Live.tcPr;
                    Color? back = cell.CellFormat.BackColor_ ?? row.RowFormat.BackColorSet;
                    if (tcPr == null && (cell.CellFormat.VerticalAlignment_.HasValue || back.HasValue)) tcPr = cell.Live.tcPr = new CT_TcPr();
                    // Any vertical alignment is written as center, unlike Spire.Doc, which also
                    // writes top and bottom.
                    if (cell.CellFormat.VerticalAlignment_.HasValue) tcPr.vAlign = new CT_VerticalJc { val = ST_VerticalJc.center };
                    if (back.HasValue) tcPr.shd = DocXml.Shading(back.Value);
                    if (tableFormat.Cleared && tcPr != null) tcPr.shd = null;
                    foreach (Paragraph p in cell.Paras)
                        if (p.Target != null) p.Flush(p.Target);
                }
        }

        // The widest text (or, with word, the widest word or picture) of each column, cells merged across columns left out;
        // plus the cell's margins (5.4 pt a side) and a point to spare, so that rounding to twips never wraps a word.
        private float[] Widths(bool word)
        {
            var w = new float[columns];
            for (int c = 0; c < columns; c++) w[c] = 18f;
            foreach (TableRow row in RowList)
                for (int c = 0; c < row.CellList.Count && c < columns; c++)
                {
                    TableCell cell = row.CellList[c];
                    if (cell.HMerge != 0) continue;
                    foreach (Paragraph p in cell.Paras) w[c] = Math.Max(w[c], p.ContentWidth(word) + 11.8f);
                }
            return w;
        }

        // AutoFitToContents as Word does it: each column as wide as its widest text; when the table would be wider than
        // the text width of an A4 page, each column keeps its widest word and the columns share the rest of the width
        // (the table outgrows the page rather than wrap a word).
        private float[] ContentWidths()
        {
            float[] min = Widths(true), max = Widths(false);
            float smin = 0, smax = 0, page = 451.3f;
            for (int c = 0; c < columns; c++) { smin += min[c]; smax += max[c]; }
            var w = new float[columns];
            for (int c = 0; c < columns; c++)
                w[c] = smax <= page ? max[c] : smin >= page ? min[c] : min[c] + (max[c] - min[c]) * (page - smin) / (smax - smin);
            return w;
        }

        private void Build(CT_Tbl ct)
        {
            CT_TblPr pr = ct.AddNewTblPr();
            pr.tblW = new CT_TblWidth { w = "0", type = ST_TblWidth.auto, typeSpecified = true };
            CT_TblGrid grid = ct.AddNewTblGrid();
            float[] fitted = autoFit ? ContentWidths() : null, least = Widths(true);
            for (int c = 0; c < columns; c++)
            {
                float w = DefaultCellWidth;
                foreach (TableRow row in RowList)
                    if (c < row.CellList.Count && row.CellList[c].HMerge == 0 && row.CellList[c].Width.HasValue) { w = row.CellList[c].Width.Value; break; }
                w = Math.Max(w, least[c]); // as in Word, no column narrower than its widest word or picture
                if (fitted != null)
                {
                    w = fitted[c];
                    foreach (TableRow row in RowList)
                        if (c < row.CellList.Count) row.CellList[c].Width = w;
                }
                grid.AddNewGridCol().w = (ulong)Math.Round(w * 20);
            }
            foreach (TableRow row in RowList)
            {
                CT_Row tr = ct.AddNewTr();
                List<TableCell> cells = row.CellList;
                for (int c = 0; c < cells.Count; c++)
                {
                    TableCell cell = cells[c];
                    CT_Tc tc = tr.AddNewTc();
                    cell.Live = tc;
                    CT_TcPr tcPr = tc.AddNewTcPr();
                    float width = cell.GetCellWidth();
                    int span = 1;
                    if (cell.HMerge == 1)
                        while (c + span < cells.Count && cells[c + span].HMerge == 2)
                        {
                            width += cells[c + span].GetCellWidth();
                            span++;
                        }
                    tcPr.tcW = new CT_TblWidth { w = ((int)Math.Round(width * 20)).ToString(), type = ST_TblWidth.dxa, typeSpecified = true };
                    if (span > 1) tcPr.gridSpan = new CT_DecimalNumber { val = span.ToString() };
                    if (cell.VMerge != 0) tcPr.vMerge = new CT_VMerge { val = cell.VMerge == 1 ? ST_Merge.restart : ST_Merge.@continue, valSpecified = true };
                    foreach (Paragraph p in cell.Paras) p.Target = tc.AddNewP();
                    // Cells covered by a horizontal merge give their paragraphs to the merged cell.
                    for (int k = 1; k < span; k++)
                    {
                        TableCell covered = cells[c + k];
                        covered.Live = null;
                        foreach (Paragraph p in covered.Paras)
                            if (p.Text.Length > 0 || p.HasPending) p.Target = tc.AddNewP();
                    }
                    if (tc.GetPList().Count == 0) tc.AddNewP();
                    c += span - 1;
                }
            }
        }
    }

    public class TableRow
    {
        internal readonly Table Owner;
        internal readonly List<TableCell> CellList = new List<TableCell>();
        private readonly RowFormat rowFormat = new RowFormat();

        internal TableRow(Table owner)
        {
            Owner = owner;
        }

        public CellCollection Cells
        {
            get { return new CellCollection(CellList); }
        }

        public RowFormat RowFormat
        {
            get { return rowFormat; }
        }
    }

    public class TableCell
    {
        internal readonly TableRow Row;
        internal readonly List<Paragraph> Paras = new List<Paragraph>();
        internal CT_Tc Live;       // the cell in the document (loaded table, or after the table was written)
        internal float? Width;     // points
        internal int HMerge, VMerge; // 0 none, 1 first cell, 2 merged into the first
        private readonly CellFormat cellFormat = new CellFormat();

        internal TableCell(TableRow row)
        {
            Row = row;
        }

        public CellFormat CellFormat
        {
            get { return cellFormat; }
        }

        public ParagraphCollection Paragraphs
        {
            get { return new ParagraphCollection(Paras); }
        }

        public Paragraph AddParagraph()
        {
            var p = new Paragraph(Row.Owner.Doc);
            if (Live != null) p.Target = Live.AddNewP();
            Paras.Add(p);
            return p;
        }

        public float GetCellWidth()
        {
            if (Width.HasValue) return Width.Value;
            if (Live != null && Live.tcPr != null && Live.tcPr.tcW != null && Live.tcPr.tcW.type == ST_TblWidth.dxa)
            {
                float w;
                if (float.TryParse(Live.tcPr.tcW.w, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out w))
                    return w / 20f;
            }
            return Row.Owner.DefaultCellWidth;
        }

        /// <summary>
        /// As with SetColumnWidth, widthType is ignored and the width is always in points, unlike
        /// Spire.Doc, which honours percentage widths.
        /// </summary>
        public void SetCellWidth(float width, CellWidthType widthType)
        {
            Width = width;
            if (Live != null)
            {
                CT_TcPr tcPr = Live.tcPr ?? (Live.tcPr = new CT_TcPr());
                tcPr.tcW = new CT_TblWidth { w = ((int)Math.Round(width * 20)).ToString(), type = ST_TblWidth.dxa, typeSpecified = true };
            }
        }
    }

    // Format of a whole table (Table.TableFormat) or of one row (TableRow.RowFormat).
    public class RowFormat
    {
        internal Color? BackColorSet;
        internal RowAlignment? HorizontalAlignment_;
        internal Borders BordersSet;
        internal bool Cleared;

        public Color BackColor
        {
            set { BackColorSet = value; Cleared = false; }
        }

        public RowAlignment HorizontalAlignment
        {
            set { HorizontalAlignment_ = value; }
        }

        public Borders Borders
        {
            get { return BordersSet ?? (BordersSet = new Borders()); }
        }

        public void ClearFormatting()
        {
            BackColorSet = null;
            BordersSet = null;
            HorizontalAlignment_ = null;
            Cleared = true;
        }
    }

    public class CellFormat
    {
        internal VerticalAlignment? VerticalAlignment_;
        internal Color? BackColor_;

        public VerticalAlignment VerticalAlignment
        {
            set { VerticalAlignment_ = value; }
        }

        public Color BackColor
        {
            set { BackColor_ = value; }
        }
    }

    public class Borders
    {
        private readonly Border left = new Border(), right = new Border(), top = new Border(),
            bottom = new Border(), horizontal = new Border(), vertical = new Border();

        public Border Left { get { return left; } }
        public Border Right { get { return right; } }
        public Border Top { get { return top; } }
        public Border Bottom { get { return bottom; } }
        public Border Horizontal { get { return horizontal; } }
        public Border Vertical { get { return vertical; } }

        public Color Color
        {
            set { foreach (Border b in new[] { left, right, top, bottom, horizontal, vertical }) b.Color = value; }
        }

        internal CT_TblBorders ToCT()
        {
            return new CT_TblBorders
            {
                left = left.ToCT(), right = right.ToCT(), top = top.ToCT(),
                bottom = bottom.ToCT(), insideH = horizontal.ToCT(), insideV = vertical.ToCT()
            };
        }

        // Thin single lines all round and inside: a table shown with borders.
        internal static CT_TblBorders Grid()
        {
            return new Borders().ToCT();
        }
    }

    public class Border
    {
        internal BorderStyle? Type;
        internal Color? ColorSet;
        internal float? Width;

        public BorderStyle BorderType { set { Type = value; } }
        public Color Color { set { ColorSet = value; } }
        public float LineWidth { set { Width = value; } }

        internal CT_Border ToCT()
        {
            float w = Width ?? 0.5f;
            // The line is always single, whatever BorderType was set, unlike Spire.Doc, which
            // writes the chosen border style.
            return new CT_Border
            {
                val = ST_Border.single,
                sz = (ulong)Math.Max(2, Math.Round(w * 8)),
                space = 0,
                color = ColorSet.HasValue ? DocXml.Hex(ColorSet.Value) : "auto"
            };
        }
    }

    public class CharacterFormat
    {
        internal float? Size;
        internal string Font;
        internal bool? IsBold;

        public float FontSize { set { Size = value; } }
        public string FontName { set { Font = value; } }
        public bool Bold { set { IsBold = value; } }

        // One surface to measure on, made once rather than for every word.
        private static readonly Graphics Measure = Graphics.FromImage(new Bitmap(1, 1));

        // Width in points of text in this format (Arial 10.5 pt unless set), measured with the font's own glyphs.
        internal float TextWidth(string text)
        {
            using (var f = new System.Drawing.Font(Font ?? "Arial", 1000f, IsBold == true ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
                return Measure.MeasureString(text, f, PointF.Empty, StringFormat.GenericTypographic).Width / 1000f * (Size ?? 10.5f);
        }

        internal void WriteTo(CT_R r)
        {
            if (Size == null && Font == null && IsBold == null) return;
            CT_RPr rPr = r.rPr ?? (r.rPr = new CT_RPr());
            if (Font != null) rPr.rFonts = new CT_Fonts { ascii = Font, hAnsi = Font, cs = Font };
            if (IsBold.HasValue) { rPr.b = new CT_OnOff { val = IsBold.Value }; rPr.bCs = new CT_OnOff { val = IsBold.Value }; }
            if (Size.HasValue)
            {
                ulong hps = (ulong)Math.Round(Size.Value * 2);
                rPr.sz = new CT_HpsMeasure { val = hps };
                rPr.szCs = new CT_HpsMeasure { val = hps };
            }
        }
    }

    public class ParagraphFormat
    {
        internal HorizontalAlignment? Alignment;

        public HorizontalAlignment HorizontalAlignment { set { Alignment = value; } }
    }
}

namespace Spire.Doc.Tables
{
    // Spire.Doc.Tables is imported by frmMain_Report_Export.cs; the table types themselves live in Spire.Doc.
    public static class TableNamespace
    {
    }
}
