// Stand-in for Spire.Xls (outside library, not served): the enums OBVIZA uses, and the namespaces it only imports.
namespace Spire.Xls
{
    /// <summary>File format for <see cref="Workbook.SaveToFile(string, ExcelVersion)"/>: .xls for Version97to2003, .xlsx otherwise.</summary>
    public enum ExcelVersion
    {
        Version97to2003,
        Version2010,
        Version2013,
        Version2016
    }

    /// <summary>Formats other than Excel for <see cref="Workbook.SaveToFile(string, FileFormat)"/>.</summary>
    public enum FileFormat
    {
        PDF
    }

    public enum HorizontalAlignType
    {
        Left,
        Center
    }

    public enum VerticalAlignType
    {
        Center
    }

    /// <summary>Named cell fill colours.</summary>
    public enum ExcelColors
    {
        Red,
        TextColor,
        Bronze
    }

    public enum LineStyleType
    {
        Thin
    }
}

namespace Spire.Xls.Core
{
    // OBVIZA only imports this namespace.
    internal static class CoreNamespace { }
}

namespace Spire.Xls.Core.Spreadsheet
{
    // OBVIZA only imports this namespace.
    internal static class SpreadsheetNamespace { }
}
