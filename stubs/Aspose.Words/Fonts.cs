// Stand-in for Aspose.Words.Fonts (outside library, not served): the font-source settings OBVIZA calls.
// Folder sources are passed on to LibreOffice (through fontconfig) when a document is saved as PDF.
using System;
using System.Collections.Generic;

namespace Aspose.Words.Fonts
{
    public abstract class FontSourceBase
    {
    }

    /// <summary>The fonts the system itself provides (the default source).</summary>
    internal class SystemFontSource : FontSourceBase
    {
    }

    public class FolderFontSource : FontSourceBase
    {
        public FolderFontSource(string folderPath, bool scanSubfolders)
        {
            FolderPath = folderPath;
            ScanSubfolders = scanSubfolders;
        }

        public string FolderPath { get; }
        public bool ScanSubfolders { get; }
    }

    public class FontSettings
    {
        private static readonly FontSettings _DefaultInstance = new FontSettings();
        private FontSourceBase[] _Sources = { new SystemFontSource() };

        public static FontSettings DefaultInstance
        {
            get { return _DefaultInstance; }
        }

        public FontSourceBase[] GetFontsSources()
        {
            lock (this) return (FontSourceBase[])_Sources.Clone();
        }

        public void SetFontsSources(FontSourceBase[] sources)
        {
            if (sources == null) throw new ArgumentNullException(nameof(sources));
            lock (this) _Sources = (FontSourceBase[])sources.Clone();
        }
    }
}
