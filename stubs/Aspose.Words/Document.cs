// Stand-in for Aspose.Words (outside library, not served): the members OBVIZA calls, converting .docx to PDF through LibreOffice.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Aspose.Words
{
    /// <summary>A Word document loaded into memory; Save converts it to PDF with LibreOffice headless.</summary>
    public class Document
    {
        private readonly byte[] _Data;
        private readonly string _FileName;

        public Document(string fileName)
        {
            if (fileName == null) throw new ArgumentNullException(nameof(fileName));
            if (!File.Exists(fileName)) throw new FileNotFoundException("Document file not found: " + fileName, fileName);
            _Data = File.ReadAllBytes(fileName);
            _FileName = fileName;
        }

        /// <summary>
        /// Aspose.Words renders the PDF itself and applies saveOptions; this stub ignores
        /// saveOptions and has LibreOffice convert a temporary copy of the bytes read in the
        /// constructor.
        /// </summary>
        public void Save(string fileName, Saving.PdfSaveOptions saveOptions)
        {
            if (fileName == null) throw new ArgumentNullException(nameof(fileName));
            string work = Path.Combine(Path.GetTempPath(), "aspose-words-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            try
            {
                string ext = Path.GetExtension(_FileName);
                if (string.IsNullOrEmpty(ext)) ext = ".docx";
                string source = Path.Combine(work, "document" + ext);
                File.WriteAllBytes(source, _Data);
                string outDir = Path.Combine(work, "out");
                Directory.CreateDirectory(outDir);

                string pdf = Stubs.LibreOffice.Convert_To_Pdf(source, outDir, Write_Fonts_Config(work));
                string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                if (File.Exists(fileName)) File.Delete(fileName);
                File.Move(pdf, fileName);
            }
            finally
            {
                try { Directory.Delete(work, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        // The font folders given through FontSettings are handed to LibreOffice through fontconfig.
        private static string Write_Fonts_Config(string work)
        {
            var folders = Fonts.FontSettings.DefaultInstance.GetFontsSources()
                .OfType<Fonts.FolderFontSource>()
                .Where(f => !string.IsNullOrEmpty(f.FolderPath) && Directory.Exists(f.FolderPath))
                .ToList();
            if (folders.Count == 0) return null;
            var sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\"?>");
            sb.AppendLine("<!DOCTYPE fontconfig SYSTEM \"fonts.dtd\">");
            sb.AppendLine("<fontconfig>");
            sb.AppendLine("  <include ignore_missing=\"yes\">/etc/fonts/fonts.conf</include>");
            foreach (var f in folders)
                sb.AppendLine("  <dir>" + System.Security.SecurityElement.Escape(Path.GetFullPath(f.FolderPath)) + "</dir>");
            sb.AppendLine("</fontconfig>");
            string path = Path.Combine(work, "fonts.conf");
            File.WriteAllText(path, sb.ToString());
            return path;
        }
    }
}
