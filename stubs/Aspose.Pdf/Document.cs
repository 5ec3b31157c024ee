// Stand-in for Aspose.Pdf (outside library, not served): the members OBVIZA calls, merging PDFs through PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Pdf.IO;

namespace Aspose.Pdf
{
    /// <summary>A PDF read into memory (the file is not kept open), whose pages can be appended to and saved.</summary>
    public class Document : IDisposable
    {
        private readonly PageCollection _Pages = new PageCollection();

        public Document(string filename)
        {
            if (filename == null) throw new ArgumentNullException(nameof(filename));
            byte[] data = File.ReadAllBytes(filename);
            PdfSharp.Pdf.PdfDocument source;
            try
            {
                source = PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Import);
            }
            catch (Exception ex)
            {
                throw new InvalidDataException("Cannot open PDF '" + filename + "': " + ex.Message, ex);
            }
            for (int i = 0; i < source.PageCount; i++)
                _Pages.Items.Add(source.Pages[i]);
        }

        public PageCollection Pages
        {
            get { return _Pages; }
        }

        public void Save(string outputFileName)
        {
            if (outputFileName == null) throw new ArgumentNullException(nameof(outputFileName));
            using (var output = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (var page in _Pages.Items)
                    output.AddPage(page);
                output.Save(outputFileName);
            }
        }

        /// <summary>Releases the pages read into memory.</summary>
        public void Dispose()
        {
            _Pages.Items.Clear();
        }
    }

    /// <summary>The pages of a Document, in order.</summary>
    public sealed class PageCollection
    {
        internal readonly List<PdfSharp.Pdf.PdfPage> Items = new List<PdfSharp.Pdf.PdfPage>();

        internal PageCollection()
        {
        }

        /// <summary>Appends all pages of another document.</summary>
        public void Add(PageCollection pages)
        {
            if (pages == null) throw new ArgumentNullException(nameof(pages));
            Items.AddRange(pages.Items.ToArray());
        }
    }
}
