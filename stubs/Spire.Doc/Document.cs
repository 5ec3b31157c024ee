// Stand-in for Spire.Doc (outside library, not served): the members OBVIZA calls, doing the work through NPOI's XWPF.
// Document, Section, PageSetup, TextWatermark and the Spire.Doc enums. A document is an NPOI XWPFDocument; tables and
// paragraphs the program builds are kept in memory (Table.cs, Documents.cs) and written into the XWPF model when the
// document is saved, at the places where they were added.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using Spire.Doc.Collections;
using Spire.Doc.Documents;
using Spire.Doc.Interface;

namespace Spire.Doc
{
    public enum FileFormat { Docx, Docx2013 }
    public enum CellWidthType { Point }
    public enum AutoFitBehaviorType { AutoFitToContents }
    public enum ShapeHorizontalAlignment { Center }
    public enum ShapeVerticalAlignment { Center }

    public class Document
    {
        internal XWPFDocument X;
        // Items placed in the document (paragraph or table -> the CT_P / CT_Tbl that holds its place).
        internal readonly List<KeyValuePair<IDocumentObject, object>> Placed = new List<KeyValuePair<IDocumentObject, object>>();
        // Table objects for the CT_Tbl of the body (both placed and loaded ones), so Sections[i].Tables[j] returns the same object.
        internal readonly Dictionary<CT_Tbl, Table> TableOf = new Dictionary<CT_Tbl, Table>();
        private TextWatermark watermark;

        public Document()
        {
            X = new XWPFDocument();
            if (X.Document.body == null) X.Document.AddNewBody();
        }

        public Document(string path) : this()
        {
            LoadFromFile(path);
        }

        public void LoadFromFile(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            X = new XWPFDocument(new MemoryStream(bytes));
            if (X.Document.body == null) X.Document.AddNewBody();
            Placed.Clear();
            TableOf.Clear();
            watermark = null;
        }

        public void SaveToFile(string fileName, FileFormat fileFormat)
        {
            foreach (var kv in Placed)
            {
                if (kv.Key is Paragraph p) p.Flush((CT_P)kv.Value);
                else if (kv.Key is Table t) t.Flush((CT_Tbl)kv.Value);
            }
            foreach (var t in TableOf.Values)
                if (t.Loaded) t.Flush(t.Target);
            if (watermark != null) { DocXml.AddWatermark(this, watermark); watermark = null; }
            using (var ms = new MemoryStream())
            {
                X.Write(ms);
                File.WriteAllBytes(fileName, ms.ToArray());
            }
        }

        public void Close()
        {
            Placed.Clear();
            TableOf.Clear();
            X = new XWPFDocument();
            if (X.Document.body == null) X.Document.AddNewBody();
        }

        public int Replace(string matchString, string newValue, bool caseSensitive, bool wholeWord)
        {
            if (string.IsNullOrEmpty(matchString)) return 0;
            if (newValue == null) newValue = "";
            var cmp = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int count = DocXml.ReplaceInItems(X.Document.body.Items, matchString, newValue, cmp);
            foreach (var h in X.HeaderList) count += DocXml.ReplaceInItems(h._getHdrFtr().Items, matchString, newValue, cmp);
            foreach (var f in X.FooterList) count += DocXml.ReplaceInItems(f._getHdrFtr().Items, matchString, newValue, cmp);
            // Paragraphs and tables added by the program and not yet written.
            foreach (var kv in Placed)
            {
                if (kv.Key is Paragraph p) count += p.ReplacePending(matchString, newValue, cmp);
                else if (kv.Key is Table t) count += t.ReplacePending(matchString, newValue, cmp);
            }
            return count;
        }

        public Section AddSection()
        {
            CT_Body body = X.Document.body;
            CT_SectPr last = DocXml.BodySectPr(this);
            // The current last section ends with a paragraph that carries its properties.
            CT_P brk = new CT_P();
            brk.AddNewPPr().sectPr = last;
            DocXml.Insert(body, body.Items.Count, brk);
            // The new last section starts on a new page with the same page size and margins.
            var next = new CT_SectPr();
            next.pgSz = new CT_PageSz { w = last.pgSz.w, wSpecified = true, h = last.pgSz.h, hSpecified = true, orient = last.pgSz.orient, orientSpecified = last.pgSz.orientSpecified };
            if (last.pgMar != null)
                next.pgMar = new CT_PageMar { top = last.pgMar.top, bottom = last.pgMar.bottom, left = last.pgMar.left, right = last.pgMar.right, header = last.pgMar.header, footer = last.pgMar.footer, gutter = last.pgMar.gutter };
            body.sectPr = next;
            return Sections[Sections.Count - 1];
        }

        public SectionCollection Sections
        {
            get
            {
                var list = new List<Section>();
                int n = DocXml.SectionBreaks(this).Count + 1;
                for (int i = 0; i < n; i++) list.Add(new Section(this, i));
                return new SectionCollection(list);
            }
        }

        public Paragraph CreateParagraph()
        {
            return new Paragraph(this);
        }

        public TextWatermark Watermark
        {
            get { return watermark; }
            set { watermark = value; }
        }

        // Puts an object into the document at its CT position and remembers it so it is written at save time.
        internal object Place(IDocumentObject obj)
        {
            if (obj is Table t)
            {
                var ct = new CT_Tbl();
                t.Doc = this;
                TableOf[ct] = t;
                Placed.Add(new KeyValuePair<IDocumentObject, object>(t, ct));
                return ct;
            }
            var p = (Paragraph)obj;
            p.Doc = this;
            var ctp = new CT_P();
            Placed.Add(new KeyValuePair<IDocumentObject, object>(p, ctp));
            return ctp;
        }

        internal Table GetTable(CT_Tbl ct)
        {
            Table t;
            if (!TableOf.TryGetValue(ct, out t))
            {
                t = Table.FromLoaded(this, ct);
                TableOf[ct] = t;
            }
            return t;
        }
    }

    public class Section
    {
        private readonly Document doc;
        private readonly int index;

        internal Section(Document doc, int index)
        {
            this.doc = doc;
            this.index = index;
        }

        public Paragraph AddParagraph()
        {
            var p = new Paragraph(doc);
            DocXml.Insert(doc.X.Document.body, EndOfSection(), doc.Place(p));
            return p;
        }

        public Table AddTable()
        {
            var t = new Table(doc, true);
            DocXml.Insert(doc.X.Document.body, EndOfSection(), doc.Place(t));
            return t;
        }

        public PageSetup PageSetup
        {
            get { return new PageSetup(SectPr()); }
        }

        public TableCollection Tables
        {
            get
            {
                var list = new List<ITable>();
                int start, end;
                Range(out start, out end);
                ArrayList items = doc.X.Document.body.Items;
                for (int i = start; i < end; i++)
                    if (items[i] is CT_Tbl ct) list.Add(doc.GetTable(ct));
                return new TableCollection(list);
            }
        }

        // Items [start, end) of the body belong to this section; the paragraph at end-1 carries the section break (except in the last section).
        private void Range(out int start, out int end)
        {
            List<int> breaks = DocXml.SectionBreaks(doc);
            start = index == 0 ? 0 : breaks[index - 1] + 1;
            end = index < breaks.Count ? breaks[index] + 1 : doc.X.Document.body.Items.Count;
        }

        private CT_SectPr SectPr()
        {
            List<int> breaks = DocXml.SectionBreaks(doc);
            if (index < breaks.Count) return ((CT_P)doc.X.Document.body.Items[breaks[index]]).pPr.sectPr;
            return DocXml.BodySectPr(doc);
        }

        // Where new content of this section goes: before the paragraph that carries the section break,
        // after moving the break onto an empty paragraph of its own if that paragraph has text.
        private int EndOfSection()
        {
            CT_Body body = doc.X.Document.body;
            List<int> breaks = DocXml.SectionBreaks(doc);
            if (index >= breaks.Count) return body.Items.Count;
            int at = breaks[index];
            var brk = (CT_P)body.Items[at];
            if (brk.Items.Count > 0 && DocXml.HasRuns(brk))
            {
                var empty = new CT_P();
                empty.AddNewPPr().sectPr = brk.pPr.sectPr;
                brk.pPr.sectPr = null;
                DocXml.Insert(body, at + 1, empty);
                return at + 1;
            }
            return at;
        }
    }

    public class PageSetup
    {
        private readonly CT_SectPr sectPr;

        internal PageSetup(CT_SectPr sectPr)
        {
            this.sectPr = sectPr;
        }

        public PageOrientation Orientation
        {
            set
            {
                if (sectPr.pgSz == null) sectPr.pgSz = new CT_PageSz { w = 11906, wSpecified = true, h = 16838, hSpecified = true };
                CT_PageSz sz = sectPr.pgSz;
                bool landscape = value == PageOrientation.Landscape;
                if ((landscape && sz.w < sz.h) || (!landscape && sz.w > sz.h))
                {
                    ulong w = sz.w;
                    sz.w = sz.h;
                    sz.h = w;
                }
                sz.orient = landscape ? ST_PageOrientation.landscape : ST_PageOrientation.portrait;
                sz.orientSpecified = true;
            }
        }
    }

    public class TextWatermark
    {
        public string Text { get; set; }
        public float FontSize { get; set; }
        public System.Drawing.Color Color { get; set; }
        public WatermarkLayout Layout { get; set; }
    }

    public class ToPdfParameterList
    {
        public bool IsEmbeddedAllFonts { get; set; }
    }

    public class Break : IDocumentObject
    {
        internal readonly Spire.Doc.Documents.BreakType Type;

        internal Break(Spire.Doc.Documents.BreakType type)
        {
            Type = type;
        }
    }
}
