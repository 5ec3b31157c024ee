// Shared by the stand-ins for Spire.Xls and Aspose.Words (outside libraries, not served): converts a document to PDF
// with LibreOffice headless (soffice --convert-to pdf).
using System;
using System.Diagnostics;
using System.IO;

namespace Stubs
{
    internal static class LibreOffice
    {
        private static readonly object _Lock = new object();
        private static string _Profile;

        // One LibreOffice profile per process, so conversions never hand over to another process's soffice.
        private static string Get_Profile()
        {
            if (_Profile == null)
            {
                _Profile = Path.Combine(Path.GetTempPath(), "obviza-lo-" + Process.GetCurrentProcess().Id);
                AppDomain.CurrentDomain.ProcessExit += (s, e) =>
                {
                    try { Directory.Delete(_Profile, true); } catch (Exception) { }
                };
            }
            return _Profile;
        }

        /// <summary>Converts source to PDF in outDir (named after source); fontsConf, if given, is the fontconfig file to use.
        /// Returns the PDF's path.</summary>
        public static string Convert_To_Pdf(string source, string outDir, string fontsConf = null)
        {
            lock (_Lock)
            {
                var psi = new ProcessStartInfo("soffice");
                psi.Arguments = "-env:UserInstallation=" + Quote(new Uri(Get_Profile()).AbsoluteUri)
                    + " --headless --norestore --convert-to pdf --outdir " + Quote(outDir) + " " + Quote(source);
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                psi.CreateNoWindow = true;
                if (fontsConf != null) psi.EnvironmentVariables["FONTCONFIG_FILE"] = fontsConf;

                Process p;
                try
                {
                    // Spire.Xls and Aspose.Words convert in-process, but here an soffice program
                    // must be found on the path. If it cannot start, the call throws
                    // InvalidOperationException, and conversions wait on the lock to run one at a
                    // time.
                    p = Process.Start(psi);
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Cannot convert to PDF: LibreOffice (soffice) could not be started: " + ex.Message, ex);
                }
                using (p)
                {
                    var stdout = p.StandardOutput.ReadToEndAsync();
                    var stderr = p.StandardError.ReadToEndAsync();
                    if (!p.WaitForExit(300000))
                    {
                        try { p.Kill(); } catch (Exception) { }
                        throw new InvalidOperationException("Cannot convert to PDF: LibreOffice did not finish within 5 minutes.");
                    }
                    p.WaitForExit();
                    string pdf = Path.Combine(outDir, Path.GetFileNameWithoutExtension(source) + ".pdf");
                    if (p.ExitCode != 0 || !File.Exists(pdf))
                        throw new InvalidOperationException("Cannot convert " + source + " to PDF: LibreOffice exited with code " + p.ExitCode + ": "
                            + (stderr.Result + " " + stdout.Result).Trim());
                    return pdf;
                }
            }
        }

        private static string Quote(string s)
        {
            return "\"" + s.Replace("\"", "\\\"") + "\"";
        }
    }
}
