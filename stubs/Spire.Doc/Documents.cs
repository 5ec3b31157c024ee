// Stand-in for Spire.Doc (outside library, not served): Spire.Doc.Documents (paragraphs, bookmarks, enums),
// doing the work through NPOI's XWPF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using Spire.Doc.Collections;
using Spire.Doc.Fields;
using Spire.Doc.Interface;

namespace Spire.Doc.Documents
{
    public enum BorderStyle { Single }
    public enum HorizontalAlignment { Left, Center }
    public enum VerticalAlignment { Middle }
    public enum RowAlignment { Center }
    public enum DefaultTableStyle { MediumList1Accent3, MediumList1Accent2, Light_Grid, GridTable1Light_Accent5 }
    public enum WatermarkLayout { Diagonal }
    /// <summary>
    /// Only Landscape is declared here; Spire.Doc's PageOrientation also has Portrait.
    /// </summary>
    public enum PageOrientation { Landscape }
    /// <summary>
    /// Only LineBreak is declared here, and Flush writes every Break as a text-wrapping break;
    /// Spire.Doc also has page and column breaks.
    /// </summary>
    public enum BreakType { LineBreak }

    // A paragraph: text ranges, pictures and breaks appended by the program are kept until the document is saved,
    // then written into Target, the paragraph's place in the document.
    public class Paragraph : IDocumentObject
    {
        internal Document Doc;
        internal CT_P Target;
        internal readonly List<object> Pending = new List<object>();
        private readonly ParagraphFormat format = new ParagraphFormat();

        internal Paragraph(Document doc)
        {
            Doc = doc;
        }

        public ParagraphFormat Format
        {
            get { return format; }
        }

        public TextRange AppendText(string text)
        {
            var range = new TextRange(text);
            Pending.Add(range);
            return range;
        }

        public DocPicture AppendPicture(Image image)
        {
            var picture = new DocPicture(image);
            Pending.Add(picture);
            return picture;
        }

        public Break AppendBreak(BreakType breakType)
        {
            var br = new Break(breakType);
            Pending.Add(br);
            return br;
        }

        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                if (Target != null) sb.Append(DocXml.TextOf(Target));
                foreach (object o in Pending)
                    if (o is TextRange t) sb.Append(t.Text);
                return sb.ToString();
            }
        }

        // Width in points of the paragraph's longest line, or (word) of its longest word or picture (for AutoFitToContents).
        internal float ContentWidth(bool word = false)
        {
            float best = 0, line = 0;
            foreach (object o in Pending)
            {
                if (o is TextRange t && t.Text != null)
                {
                    string[] words = word ? t.Text.Split(' ') : new[] { t.Text };
                    for (int i = 0; i < words.Length; i++)
                    {
                        if (i > 0) { best = Math.Max(best, line); line = 0; }
                        line += t.CharacterFormat.TextWidth(words[i]);
                    }
                }
                else if (o is DocPicture pic) line += pic.DisplayWidth;
                else if (o is Break) { best = Math.Max(best, line); line = 0; }
            }
            return Math.Max(best, line);
        }

        internal bool HasPending
        {
            get { return Pending.Count > 0; }
        }

        internal int ReplacePending(string match, string newValue, StringComparison cmp)
        {
            int n = 0;
            foreach (object o in Pending)
            {
                var t = o as TextRange;
                if (t == null || string.IsNullOrEmpty(t.Text)) continue;
                int at = t.Text.IndexOf(match, 0, cmp);
                while (at >= 0)
                {
                    t.Text = t.Text.Substring(0, at) + newValue + t.Text.Substring(at + match.Length);
                    n++;
                    int from = at + newValue.Length;
                    at = from < t.Text.Length ? t.Text.IndexOf(match, from, cmp) : -1;
                }
            }
            return n;
        }

        internal void Flush(CT_P p)
        {
            if (format.Alignment.HasValue)
            {
                CT_PPr pPr = p.pPr ?? p.AddNewPPr();
                pPr.jc = new CT_Jc { val = format.Alignment.Value == HorizontalAlignment.Center ? ST_Jc.center : ST_Jc.left };
            }
            XWPFParagraph xp = null;
            foreach (object o in Pending)
            {
                if (o is TextRange t)
                {
                    CT_R r = p.AddNewR();
                    t.CharacterFormat.WriteTo(r);
                    CT_Text text = r.AddNewT();
                    text.Value = t.Text ?? "";
                    text.space = "preserve";
                }
                else if (o is DocPicture pic)
                {
                    if (xp == null) xp = new XWPFParagraph(p, Doc.X);
                    pic.WriteTo(xp.CreateRun());
                }
                else if (o is Break)
                {
                    CT_Br br = p.AddNewR().AddNewBr();
                    br.type = ST_BrType.textWrapping;
                    br.typeSpecified = true;
                }
            }
            Pending.Clear();
        }
    }

    // What a bookmark holds (fM.6 names it BookmarkContent, fM.15 TextBodyPart).
    public class BookmarkContent
    {
        private readonly BodyRegionCollection bodyItems = new BodyRegionCollection();

        internal BookmarkContent()
        {
        }

        public BodyRegionCollection BodyItems
        {
            get { return bodyItems; }
        }
    }

    public class TextBodyPart : BookmarkContent
    {
        /// <summary>
        /// The document argument is ignored in this stub; in Spire.Doc it names the document the
        /// new part belongs to.
        /// </summary>
        public TextBodyPart(Document doc)
        {
        }
    }

    public class BookmarksNavigator
    {
        private readonly Document doc;
        private string current;

        public BookmarksNavigator(Document doc)
        {
            this.doc = doc;
        }

        public void MoveToBookmark(string bookmarkName)
        {
            object container;
            int index;
            CT_P para;
            CT_Bookmark start;
            if (!Find(doc.X.Document.body, bookmarkName, out container, out index, out para, out start))
                throw new InvalidOperationException("Bookmark not found: " + bookmarkName);
            current = bookmarkName;
        }

        // The content that will replace the bookmark's; what the bookmark held is dropped by ReplaceBookmarkContent.
        public TextBodyPart GetBookmarkContent()
        {
            // The part is always empty here, whereas Spire.Doc returns a part holding the
            // bookmark's current content.
            return new TextBodyPart(doc);
        }

        // Removes what lies between the bookmark's start and end and puts the part's tables and paragraphs
        // right after the paragraph that holds the bookmark.
        public void ReplaceBookmarkContent(BookmarkContent bodyPart)
        {
            if (current == null) throw new InvalidOperationException("No current bookmark.");
            object container;
            int index;
            CT_P para;
            CT_Bookmark start;
            if (!Find(doc.X.Document.body, current, out container, out index, out para, out start))
                throw new InvalidOperationException("Bookmark not found: " + current);
            // If the bookmark start lies outside any paragraph, the old content stays in place
            // here and the new items are only inserted after it, unlike Spire.Doc, which replaces
            // that content.
            if (para != null) ClearContent(container, index, para, start.id);
            int at = index + 1;
            foreach (IDocumentObject item in bodyPart.BodyItems.List)
                DocXml.Insert(container, at++, doc.Place(item));
        }

        private static bool IsEnd(object o, string id)
        {
            return o is CT_MarkupRange m && !(o is CT_Bookmark) && m.id == id;
        }

        private static void ClearContent(object container, int index, CT_P para, string id)
        {
            int s = para.Items.IndexOf(Find(para, id));
            int e = -1;
            for (int i = s + 1; i < para.Items.Count; i++)
                if (IsEnd(para.Items[i], id) && para.ItemsElementName[i] == ParagraphItemsChoiceType.bookmarkEnd) { e = i; break; }
            int stop = e >= 0 ? e : para.Items.Count;
            for (int i = stop - 1; i > s; i--)
            {
                para.Items.RemoveAt(i);
                para.ItemsElementName.RemoveAt(i);
            }
            if (e >= 0) return;
            // The bookmark ends in a later paragraph: drop whole paragraphs up to it, then the start of that one.
            ArrayList items = DocXml.ItemsOf(container);
            // Whole paragraphs are removed only up to the first table or section-break paragraph,
            // so content beyond either of those stays in this stub, while Spire.Doc removes all of
            // the bookmark's content.
            while (index + 1 < items.Count && items[index + 1] is CT_P next && (next.pPr == null || next.pPr.sectPr == null))
            {
                int endAt = -1;
                for (int i = 0; i < next.Items.Count; i++)
                    if (IsEnd(next.Items[i], id) && next.ItemsElementName[i] == ParagraphItemsChoiceType.bookmarkEnd) { endAt = i; break; }
                if (endAt < 0)
                {
                    DocXml.RemoveAt(container, index + 1);
                    continue;
                }
                for (int i = endAt - 1; i >= 0; i--)
                {
                    next.Items.RemoveAt(i);
                    next.ItemsElementName.RemoveAt(i);
                }
                break;
            }
        }

        private static object Find(CT_P p, string id)
        {
            foreach (object o in p.Items)
                if (o is CT_Bookmark b && b.id == id) return b;
            return null;
        }

        // Looks for the bookmark's start in the container and in the cells of its tables.
        private static bool Find(object container, string name, out object found, out int index, out CT_P para, out CT_Bookmark start)
        {
            ArrayList items = DocXml.ItemsOf(container);
            for (int i = 0; i < items.Count; i++)
            {
                object o = items[i];
                if (o is CT_Bookmark b && b.name == name)
                {
                    found = container; index = i; para = null; start = b;
                    return true;
                }
                if (o is CT_P p)
                    foreach (object x in p.Items)
                        if (x is CT_Bookmark pb && pb.name == name)
                        {
                            found = container; index = i; para = p; start = pb;
                            return true;
                        }
                if (o is CT_Tbl t)
                    foreach (CT_Row row in t.GetTrList())
                        foreach (CT_Tc tc in row.GetTcList())
                            if (Find(tc, name, out found, out index, out para, out start)) return true;
            }
            found = null; index = -1; para = null; start = null;
            return false;
        }
    }
}
