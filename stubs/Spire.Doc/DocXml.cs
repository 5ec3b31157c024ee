// Stand-in for Spire.Doc (outside library, not served): helpers that work on NPOI's XWPF object model
// (body/cell/header item lists, section breaks, text replacement across runs, the watermark).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;

namespace Spire.Doc
{
    internal static class DocXml
    {
        // ---- item lists of the containers that hold paragraphs and tables (body, table cell, header/footer) ----
        internal static ArrayList ItemsOf(object container)
        {
            if (container is CT_Body b) return b.Items;
            if (container is CT_Tc c) return c.Items;
            return ((CT_HdrFtr)container).Items;
        }

        internal static void Insert(object container, int index, object item)
        {
            bool tbl = item is CT_Tbl;
            if (container is CT_Body b)
            {
                b.Items.Insert(index, item);
                b.ItemsElementName.Insert(index, tbl ? DocumentBodyItemChoiceType.tbl : DocumentBodyItemChoiceType.p);
            }
            else if (container is CT_Tc c)
            {
                c.Items.Insert(index, item);
                c.ItemsElementName.Insert(index, tbl ? ItemsChoiceTableCellType.tbl : ItemsChoiceTableCellType.p);
            }
            else
            {
                var h = (CT_HdrFtr)container;
                h.Items.Insert(index, item);
                h.ItemsElementName.Insert(index, tbl ? ItemsChoiceType8.tbl : ItemsChoiceType8.p);
            }
        }

        internal static void RemoveAt(object container, int index)
        {
            if (container is CT_Body b) { b.Items.RemoveAt(index); b.ItemsElementName.RemoveAt(index); }
            else if (container is CT_Tc c) { c.Items.RemoveAt(index); c.ItemsElementName.RemoveAt(index); }
            else { var h = (CT_HdrFtr)container; h.Items.RemoveAt(index); h.ItemsElementName.RemoveAt(index); }
        }

        // ---- sections ----
        // Indexes (in body.Items) of the paragraphs that end a section.
        internal static List<int> SectionBreaks(Document doc)
        {
            var list = new List<int>();
            ArrayList items = doc.X.Document.body.Items;
            for (int i = 0; i < items.Count; i++)
                if (items[i] is CT_P p && p.pPr != null && p.pPr.sectPr != null) list.Add(i);
            return list;
        }

        // The properties of the last section; a new document gets A4 portrait with 2.54 cm margins.
        internal static CT_SectPr BodySectPr(Document doc)
        {
            CT_Body body = doc.X.Document.body;
            if (body.sectPr == null) body.sectPr = new CT_SectPr();
            if (body.sectPr.pgSz == null) body.sectPr.pgSz = new CT_PageSz { w = 11906, wSpecified = true, h = 16838, hSpecified = true };
            if (body.sectPr.pgMar == null) body.sectPr.pgMar = new CT_PageMar { top = 1440, bottom = 1440, left = 1440, right = 1440, header = 720, footer = 720, gutter = 0 };
            return body.sectPr;
        }

        internal static bool HasRuns(CT_P p)
        {
            foreach (object o in p.Items)
                if (o is CT_R) return true;
            return false;
        }

        // ---- text ----
        internal static string TextOf(CT_P p)
        {
            var sb = new StringBuilder();
            foreach (CT_Text t in TextsOf(p)) sb.Append(t.Value);
            return sb.ToString();
        }

        // The w:t elements of a paragraph's runs (also runs inside hyperlinks and simple fields), in order.
        internal static List<CT_Text> TextsOf(CT_P p)
        {
            var list = new List<CT_Text>();
            foreach (object o in p.Items)
            {
                if (o is CT_R r) AddTexts(r, list);
                else if (o is CT_Hyperlink1 h) foreach (object x in h.Items) { if (x is CT_R hr) AddTexts(hr, list); }
                else if (o is CT_SimpleField f) foreach (object x in f.Items) { if (x is CT_R fr) AddTexts(fr, list); }
            }
            return list;
        }

        private static void AddTexts(CT_R r, List<CT_Text> list)
        {
            for (int i = 0; i < r.Items.Count; i++)
                if (r.Items[i] is CT_Text t && i < r.ItemsElementName.Count && r.ItemsElementName[i] == RunItemsChoiceType.t)
                    list.Add(t);
        }

        /// <summary>
        /// Matches are found by plain substring search with no check on word boundaries, so a match
        /// inside a longer word is replaced too; in Spire.Doc, Document.Replace with wholeWord set
        /// to true replaces only whole words.
        /// </summary>
        internal static int ReplaceInItems(IList items, string match, string newValue, StringComparison cmp)
        {
            int count = 0;
            foreach (object o in items)
            {
                if (o is CT_P p) count += ReplaceInParagraph(p, match, newValue, cmp);
                else if (o is CT_Tbl t)
                    foreach (CT_Row row in t.GetTrList())
                        foreach (CT_Tc tc in row.GetTcList())
                            count += ReplaceInItems(tc.Items, match, newValue, cmp);
                else if (o is CT_SdtBlock sdt && sdt.sdtContent != null)
                    count += ReplaceInItems(sdt.sdtContent.Items, match, newValue, cmp);
            }
            return count;
        }

        // Replaces every occurrence in the paragraph's text, also when it is split over several runs:
        // the text goes into the run where the match starts, the matched part of the following runs is removed.
        internal static int ReplaceInParagraph(CT_P p, string match, string newValue, StringComparison cmp)
        {
            List<CT_Text> texts = TextsOf(p);
            if (texts.Count == 0) return 0;
            var parts = new List<string>();
            foreach (CT_Text t in texts) parts.Add(t.Value ?? "");
            int count = 0;
            int from = 0;
            while (true)
            {
                string all = string.Concat(parts);
                int at = from < all.Length ? all.IndexOf(match, from, cmp) : -1;
                if (at < 0) break;
                int end = at + match.Length; // exclusive
                int pos = 0;
                bool first = true;
                for (int i = 0; i < parts.Count; i++)
                {
                    int len = parts[i].Length;
                    int s = Math.Max(at, pos), e = Math.Min(end, pos + len);
                    if (s < e || (first && at >= pos && at < pos + len))
                    {
                        string part = parts[i];
                        string before = part.Substring(0, s - pos);
                        string after = part.Substring(e - pos);
                        parts[i] = first ? before + newValue + after : before + after;
                        first = false;
                    }
                    pos += len;
                }
                count++;
                from = at + newValue.Length;
            }
            if (count > 0)
                for (int i = 0; i < texts.Count; i++)
                {
                    texts[i].Value = parts[i];
                    if (parts[i].Length > 0 && (char.IsWhiteSpace(parts[i][0]) || char.IsWhiteSpace(parts[i][parts[i].Length - 1])))
                        texts[i].space = "preserve";
                }
            return count;
        }

        internal static string Hex(System.Drawing.Color c)
        {
            return c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        internal static CT_Shd Shading(System.Drawing.Color c)
        {
            return new CT_Shd { val = ST_Shd.clear, color = "auto", fill = c.IsEmpty ? "auto" : Hex(c) };
        }

        // ---- watermark: a VML text shape (WordArt) behind the text, in every header of the document ----
        private const string VmlNs = "urn:schemas-microsoft-com:vml";
        private const string OfficeNs = "urn:schemas-microsoft-com:office:office";

        internal static void AddWatermark(Document doc, TextWatermark wm)
        {
            if (string.IsNullOrEmpty(wm.Text)) return;
            XWPFDocument x = doc.X;
            // Sections before the first one with a header of their own have none (later ones inherit it):
            // they get a header of their own that carries only the watermark.
            var sects = new List<CT_SectPr>();
            foreach (int i in SectionBreaks(doc)) sects.Add(((CT_P)x.Document.body.Items[i]).pPr.sectPr);
            sects.Add(BodySectPr(doc));
            int first = 0;
            while (first < sects.Count && !HasDefaultHeader(sects[first])) first++;
            var headers = new List<XWPFHeader>(x.HeaderList);
            if (first > 0)
            {
                // NPOI puts the new header's reference where it likes: keep every section's references as they were.
                var kept = new List<List<CT_HdrFtrRef>>();
                foreach (CT_SectPr sp in sects) kept.Add(new List<CT_HdrFtrRef>(Refs(sp)));
                var policy = new NPOI.XWPF.Model.XWPFHeaderFooterPolicy(x, sects[0]);
                XWPFHeader created = policy.CreateHeader(ST_HdrFtr.@default);
                string relId = x.GetRelationId(created);
                for (int i = 0; i < sects.Count; i++)
                {
                    Refs(sects[i]).Clear();
                    Refs(sects[i]).AddRange(kept[i]);
                }
                for (int i = 0; i < first; i++)
                    Refs(sects[i]).Add(new CT_HdrFtrRef { id = relId, type = ST_HdrFtr.@default });
                if (!headers.Contains(created)) headers.Add(created);
            }
            int n = 0;
            foreach (XWPFHeader h in headers)
            {
                n++;
                CT_P p = new CT_P();
                CT_R r = p.AddNewR();
                CT_Picture pict = r.AddNewPict();
                var xml = new XmlDocument();
                xml.LoadXml(WatermarkXml(wm, n));
                foreach (XmlNode node in xml.DocumentElement.ChildNodes)
                {
                    if (!(node is XmlElement)) continue;
                    pict.Items.Add(node);
                    pict.ItemsElementName.Add(ItemsChoiceType9.vml);
                }
                CT_HdrFtr hf = h._getHdrFtr();
                Insert(hf, hf.Items.Count, p);
            }
        }

        private static List<CT_HdrFtrRef> Refs(CT_SectPr sp)
        {
            return sp.headerReference ?? (sp.headerReference = new List<CT_HdrFtrRef>());
        }

        private static bool HasDefaultHeader(CT_SectPr sp)
        {
            foreach (CT_HdrFtrRef r in Refs(sp))
                if (r.type == ST_HdrFtr.@default) return true;
            return false;
        }

        private static string WatermarkXml(TextWatermark wm, int n)
        {
            var inv = CultureInfo.InvariantCulture;
            float size = wm.FontSize > 0 ? wm.FontSize : 36;
            double em = 0;
            foreach (char ch in wm.Text) em += ch >= 0x2E80 ? 1.0 : 0.6;
            double width = em * size, height = size * 1.2;
            if (width > 500) { height = height * 500 / width; width = 500; }
            System.Drawing.Color c = wm.Color.IsEmpty ? System.Drawing.Color.Silver : wm.Color;
            string opacity = (c.A / 255.0).ToString("0.##", inv);
            string rotation = wm.Layout == Spire.Doc.Documents.WatermarkLayout.Diagonal ? "rotation:315;" : "";
            string text = System.Security.SecurityElement.Escape(wm.Text);
            var sb = new StringBuilder();
            sb.Append("<root xmlns:v=\"" + VmlNs + "\" xmlns:o=\"" + OfficeNs + "\">");
            sb.Append("<v:shapetype id=\"_x0000_t136\" coordsize=\"21600,21600\" o:spt=\"136\" adj=\"10800\" path=\"m@7,0l@8,0m@5,21600l@6,21600e\">");
            sb.Append("<v:formulas>");
            foreach (string f in new[] { "sum #0 0 10800", "prod #0 2 1", "sum 21600 0 @1", "sum 0 0 @2", "sum 21600 0 @3", "if @0 @3 0",
                "if @0 21600 @1", "if @0 0 @2", "if @0 @4 21600", "mid @5 @6", "mid @8 @5", "mid @7 @8", "mid @6 @7", "sum @6 0 @5" })
                sb.Append("<v:f eqn=\"" + f + "\"/>");
            sb.Append("</v:formulas>");
            sb.Append("<v:path textpathok=\"t\" o:connecttype=\"custom\" o:connectlocs=\"@9,0;@10,10800;@11,21600;@12,10800\" o:connectangles=\"270,180,90,0\"/>");
            sb.Append("<v:textpath on=\"t\" fitshape=\"t\"/>");
            sb.Append("<o:lock v:ext=\"edit\" text=\"t\" shapetype=\"t\"/>");
            sb.Append("</v:shapetype>");
            sb.Append("<v:shape id=\"PowerPlusWaterMarkObject" + n + "\" o:spid=\"_x0000_s20" + (40 + n) + "\" type=\"#_x0000_t136\" style=\"position:absolute;margin-left:0;margin-top:0;");
            sb.Append("width:" + width.ToString("0.#", inv) + "pt;height:" + height.ToString("0.#", inv) + "pt;" + rotation);
            sb.Append("z-index:-251657216;mso-position-horizontal:center;mso-position-horizontal-relative:margin;mso-position-vertical:center;mso-position-vertical-relative:margin\"");
            sb.Append(" o:allowincell=\"f\" fillcolor=\"#" + Hex(c) + "\" stroked=\"f\">");
            sb.Append("<v:fill opacity=\"" + opacity + "\"/>");
            sb.Append("<v:textpath style=\"font-family:&quot;Arial&quot;;font-size:" + size.ToString("0.#", inv) + "pt\" string=\"" + text + "\"/>");
            sb.Append("</v:shape>");
            sb.Append("</root>");
            return sb.ToString();
        }
    }
}
