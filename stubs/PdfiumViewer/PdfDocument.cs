// Stand-in for PdfiumViewer (outside library, not served): PdfDocument.Load, with the page count read through PDFsharp.
using System;
using System.IO;
using PdfSharp.Pdf.IO;

namespace PdfiumViewer
{
    /// <summary>A PDF file that has been checked to open; knows its file name and page count.</summary>
    public class PdfDocument
    {
        private PdfDocument(string fileName, int pageCount)
        {
            FileName = fileName;
            PageCount = pageCount;
        }

        public string FileName { get; }

        public int PageCount { get; }

        /// <summary>Opens the PDF; throws if the file is missing or not a readable PDF.</summary>
        public static PdfDocument Load(string path)
        {
            if (path == null) throw new ArgumentNullException(nameof(path));
            byte[] data = File.ReadAllBytes(path);
            try
            {
                using (var doc = PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Import))
                    return new PdfDocument(path, doc.PageCount);
            }
            catch (Exception ex)
            {
                throw new InvalidDataException("Cannot open PDF '" + path + "': " + ex.Message, ex);
            }
        }
    }
}
