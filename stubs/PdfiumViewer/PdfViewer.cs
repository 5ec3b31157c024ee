// Stand-in for PdfiumViewer.PdfViewer (outside library, not served): a plain control in place of the native
// PDF renderer; it paints the document's name and page count.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PdfiumViewer
{
    public class PdfViewer : Control
    {
        private PdfDocument _Document;
        private string _DefaultDocumentName;

        public PdfViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.AppWorkspace;
        }

        /// <summary>The document shown; null shows nothing.</summary>
        public PdfDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                Text = Get_Caption();
                Invalidate();
            }
        }

        /// <summary>The name the document is known by (shown instead of the file name when set).</summary>
        public string DefaultDocumentName
        {
            get { return _DefaultDocumentName; }
            set
            {
                _DefaultDocumentName = value;
                Text = Get_Caption();
                Invalidate();
            }
        }

        private string Get_Caption()
        {
            if (_Document == null) return "";
            string name = string.IsNullOrEmpty(_DefaultDocumentName)
                ? Path.GetFileName(_Document.FileName) : _DefaultDocumentName;
            return name + " — " + _Document.PageCount + (_Document.PageCount == 1 ? " page" : " pages");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Document == null) return;
            var page = new Rectangle(10, 10, Width - 20, Height - 20);
            if (page.Width <= 0 || page.Height <= 0) return;
            e.Graphics.FillRectangle(Brushes.White, page);
            e.Graphics.DrawRectangle(Pens.Gray, page);
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                e.Graphics.DrawString(Text, Font, Brushes.Black, page, format);
        }
    }
}
