// Stand-in for Spire.Doc (outside library, not served): Spire.Doc.Fields, Spire.Doc.Collections and Spire.Doc.Interface,
// the members OBVIZA calls, doing the work through NPOI's XWPF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using NPOI.XWPF.UserModel;
using Spire.Doc.Documents;
using Spire.Doc.Interface;

namespace Spire.Doc.Fields
{
    public class TextRange : IDocumentObject
    {
        internal string Text;
        private readonly CharacterFormat characterFormat = new CharacterFormat();

        internal TextRange(string text)
        {
            Text = text;
        }

        public CharacterFormat CharacterFormat
        {
            get { return characterFormat; }
        }
    }

    // A picture in a paragraph, stored in the document as PNG.
    public class DocPicture : IDocumentObject
    {
        private readonly Image image;
        private float? width;
        private float rotation;

        internal DocPicture(Image image)
        {
            this.image = image;
        }

        public float Width { set { width = value; } }
        public float Rotation { set { rotation = value; } }
        /// <summary>
        /// Both alignment setters throw their value away in this stub, and the picture always stays
        /// inline in its run; in Spire.Doc these settings place the picture.
        /// </summary>
        public ShapeHorizontalAlignment HorizontalAlignment { set { } }
        public ShapeVerticalAlignment VerticalAlignment { set { } }

        internal float DisplayWidth
        {
            get
            {
                float dpiX = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f;
                return width ?? image.Width * 72f / dpiX;
            }
        }

        internal void WriteTo(XWPFRun run)
        {
            float dpiX = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f;
            float dpiY = image.VerticalResolution > 0 ? image.VerticalResolution : 96f;
            double w = image.Width * 72.0 / dpiX, h = image.Height * 72.0 / dpiY;
            if (width.HasValue && w > 0)
            {
                h = h * width.Value / w;   // the height follows, keeping the picture's proportions
                w = width.Value;
            }
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                run.AddPicture(ms, (int)PictureType.PNG, "image.png", (int)Math.Round(w * 12700), (int)Math.Round(h * 12700));
                // The picture's XML is kept as text in the drawing; the rotation goes on its transform.
                if (rotation != 0)
                    foreach (object o in run.GetCTR().Items)
                        if (o is NPOI.OpenXmlFormats.Dml.WordProcessing.CT_Drawing drawing)
                            foreach (var inline in drawing.inline)
                            {
                                List<string> any = inline.graphic.graphicData.Any;
                                for (int i = 0; i < any.Count; i++)
                                    any[i] = any[i].Replace("<a:xfrm>", "<a:xfrm rot=\"" + (int)Math.Round(rotation * 60000) + "\">");
                            }
            }
        }
    }
}

namespace Spire.Doc.Interface
{
    public interface IDocumentObject
    {
    }

    public interface ITable : IDocumentObject
    {
    }
}

namespace Spire.Doc.Collections
{
    public class SectionCollection
    {
        private readonly List<Section> list;
        internal SectionCollection(List<Section> list) { this.list = list; }
        public Section this[int index] { get { return list[index]; } }
        /// <summary>
        /// Count is internal in this stub, unlike Spire.Doc, where a collection's Count is public.
        /// </summary>
        internal int Count { get { return list.Count; } }
    }

    public class TableCollection
    {
        private readonly List<ITable> list;
        internal TableCollection(List<ITable> list) { this.list = list; }
        public ITable this[int index] { get { return list[index]; } }
    }

    public class RowCollection
    {
        private readonly List<TableRow> list;
        internal RowCollection(List<TableRow> list) { this.list = list; }
        public TableRow this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }
    }

    public class CellCollection
    {
        private readonly List<TableCell> list;
        internal CellCollection(List<TableCell> list) { this.list = list; }
        public TableCell this[int index] { get { return list[index]; } }
    }

    public class ParagraphCollection
    {
        private readonly List<Paragraph> list;
        internal ParagraphCollection(List<Paragraph> list) { this.list = list; }
        public Paragraph this[int index] { get { return list[index]; } }
    }

    // Tables and paragraphs to put in place of a bookmark's content.
    public class BodyRegionCollection
    {
        internal readonly List<IDocumentObject> List = new List<IDocumentObject>();

        public int Add(IDocumentObject entity)
        {
            List.Add(entity);
            return List.Count - 1;
        }
    }
}
