// Stand-in for Microsoft.Reporting.WinForms (ReportViewer, outside library, not served): a plain control in place of
// the RDLC renderer; after RefreshReport it lists the bound tables' fields and values ("field = value" per row).
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent
    }

    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        internal ReportDataSourceCollection()
        {
        }
    }

    public sealed class LocalReport
    {
        private readonly ReportDataSourceCollection _DataSources = new ReportDataSourceCollection();

        internal LocalReport()
        {
        }

        /// <summary>The .rdlc file; shown as the report's title (the layout itself is not rendered).</summary>
        public string ReportPath { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return _DataSources; }
        }
    }

    public class ReportViewer : Control
    {
        private const int MaxShownLength = 200;
        private readonly LocalReport _LocalReport = new LocalReport();
        private readonly ListView _List;
        private DisplayMode _DisplayMode = DisplayMode.Normal;

        public ReportViewer()
        {
            _List = new ListView();
            _List.Dock = DockStyle.Fill;
            _List.View = View.Details;
            _List.FullRowSelect = true;
            _List.GridLines = true;
            _List.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            _List.Columns.Add("Field", 160);
            _List.Columns.Add("Value", 480);
            Controls.Add(_List);
            ZoomMode = ZoomMode.Percent;
        }

        public LocalReport LocalReport
        {
            get { return _LocalReport; }
        }

        public ZoomMode ZoomMode { get; set; }

        public DisplayMode DisplayMode
        {
            get { return _DisplayMode; }
        }

        /// <summary>
        /// This stub only records the mode; the real viewer also redraws the report as a
        /// print-layout preview when given PrintLayout.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
            _DisplayMode = mode;
        }

        /// <summary>Shows the report: for each data source, each row's fields and values.</summary>
        public void RefreshReport()
        {
            _List.BeginUpdate();
            try
            {
                _List.Items.Clear();
                Text = _LocalReport.ReportPath ?? "";
                if (!string.IsNullOrEmpty(_LocalReport.ReportPath))
                    _List.Items.Add(new ListViewItem(new[] { "Report", _LocalReport.ReportPath }));
                foreach (var source in _LocalReport.DataSources)
                {
                    var table = source.Value as DataTable;
                    if (table == null)
                    {
                        // A source that is not a DataTable gets one line with its value's text
                        // here, whereas the real viewer binds an enumerable of objects as rows of
                        // data.
                        _List.Items.Add(new ListViewItem(new[] { source.Name ?? "", Shown(source.Value) }));
                        continue;
                    }
                    for (int r = 0; r < table.Rows.Count; r++)
                    {
                        var header = new ListViewItem(new[] { "[" + source.Name + " row " + (r + 1) + "]", "" });
                        header.Font = new System.Drawing.Font(_List.Font, System.Drawing.FontStyle.Bold);
                        _List.Items.Add(header);
                        foreach (DataColumn column in table.Columns)
                            _List.Items.Add(new ListViewItem(new[] { column.ColumnName, Shown(table.Rows[r][column]) }));
                    }
                }
            }
            finally
            {
                _List.EndUpdate();
            }
        }

        // Long values (such as the base64 chart picture) are cut short, saying how long they are.
        private static string Shown(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            string text = Convert.ToString(value);
            if (text.Length <= MaxShownLength) return text;
            return text.Substring(0, MaxShownLength) + "… (" + text.Length + " characters)";
        }
    }
}
