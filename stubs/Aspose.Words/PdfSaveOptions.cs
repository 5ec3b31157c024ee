// Stand-in for Aspose.Words.Saving (outside library, not served): the PDF save options OBVIZA sets.
namespace Aspose.Words.Saving
{
    public class PdfSaveOptions
    {
        /// <summary>Whether whole fonts are embedded. LibreOffice always embeds subsets, which is what false asks for.</summary>
        public bool EmbedFullFonts { get; set; }
    }
}
