// Stand-in for Spire.Pdf (outside library, not served): the members OBVIZA calls, rendering pages with poppler's pdftoppm.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace Spire.Pdf
{
    /// <summary>A PDF read into memory; SaveAsImage renders one page (at 100 dpi) to a bitmap.</summary>
    public class PdfDocument
    {
        private byte[] _Data;
        private string _FileName;

        public void LoadFromFile(string filename)
        {
            if (filename == null) throw new ArgumentNullException(nameof(filename));
            _Data = File.ReadAllBytes(filename);
            _FileName = filename;
        }

        /// <summary>Releases the PDF read into memory.</summary>
        public void Close()
        {
            _Data = null;
        }

        /// <summary>Renders page <paramref name="pageIndex"/> (0-based).</summary>
        public Image SaveAsImage(int pageIndex)
        {
            if (_Data == null) throw new InvalidOperationException("No PDF loaded: call LoadFromFile first.");
            if (pageIndex < 0) throw new ArgumentOutOfRangeException(nameof(pageIndex));
            string work = Path.Combine(Path.GetTempPath(), "spire-pdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            try
            {
                string pdf = Path.Combine(work, "document.pdf");
                File.WriteAllBytes(pdf, _Data);
                string prefix = Path.Combine(work, "page");
                int page = pageIndex + 1;
                // Pages are rendered by starting poppler's pdftoppm as a separate process on a
                // temporary copy of the PDF, so rendering fails when that tool is not installed;
                // Spire.Pdf renders inside the library and needs no outside program.
                string error = Run("pdftoppm", "-png -r 100 -singlefile -f " + page + " -l " + page
                    + " \"" + pdf + "\" \"" + prefix + "\"");
                string png = prefix + ".png";
                if (!File.Exists(png))
                    throw new InvalidOperationException("Cannot render page " + pageIndex + " of '" + _FileName + "': "
                        + (error.Length == 0 ? "pdftoppm wrote no image (is the page there?)" : error));
                using (var stream = new MemoryStream(File.ReadAllBytes(png)))
                using (var image = Image.FromStream(stream))
                    return new Bitmap(image);
            }
            finally
            {
                try { Directory.Delete(work, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        // Runs a tool and returns its error text (empty when it succeeded).
        private static string Run(string tool, string arguments)
        {
            var psi = new ProcessStartInfo(tool, arguments);
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            psi.CreateNoWindow = true;
            Process p;
            try
            {
                p = Process.Start(psi);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Cannot render PDF: " + tool + " (poppler-utils) could not be started: " + ex.Message, ex);
            }
            using (p)
            {
                var stdout = p.StandardOutput.ReadToEndAsync();
                var stderr = p.StandardError.ReadToEndAsync();
                if (!p.WaitForExit(120000))
                {
                    try { p.Kill(); } catch (Exception) { }
                    return tool + " did not finish within 2 minutes.";
                }
                p.WaitForExit();
                return p.ExitCode == 0 ? "" : (tool + " exited with code " + p.ExitCode + ": " + (stderr.Result + " " + stdout.Result).Trim());
            }
        }
    }
}
