// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), which no package registry here serves. It does not
// render the report: it shows the report parameters above a table of the data rows, in the columns (=Fields!X.Value)
// that the RDLC file's body names, in their order.
namespace Microsoft.Reporting.WinForms
{
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public enum ProcessingMode { Local, Remote }

    public enum DisplayMode { Normal, PrintLayout }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public List<ReportParameter> Parameters { get; } = new List<ReportParameter>();
        /// <summary>
        /// This only appends, with no check against the report, so a second call lists every value
        /// again; LocalReport.SetParameters instead sets each value by parameter name.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters) { Parameters.AddRange(parameters); }
    }

    public class ReportViewer : UserControl
    {
        public ProcessingMode ProcessingMode { get; set; }
        public LocalReport LocalReport { get; } = new LocalReport();
        public DisplayMode DisplayMode { get; private set; }
        public Label Header { get; } = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(8) };
        public DataGridView Table { get; } = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };

        public ReportViewer()
        {
            Controls.Add(Table);
            Controls.Add(Header);
        }

        /// <summary>
        /// This only stores the mode, while the real viewer shows a print preview for PrintLayout.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode) { DisplayMode = mode; }

        public void RefreshReport()
        {
            List<string> lines = new List<string>();
            foreach (ReportParameter p in LocalReport.Parameters) lines.Add(p.Value);
            Header.Text = string.Join("\r\n", lines);
            Table.Columns.Clear();
            Table.Rows.Clear();
            DataTable data = LocalReport.DataSources.Count > 0 ? LocalReport.DataSources[0].Value as DataTable : null;
            string rdlc = File.ReadAllText(LocalReport.ReportPath);
            int body = rdlc.IndexOf("<Body>");
            List<string> fields = new List<string>();
            foreach (Match m in Regex.Matches(rdlc.Substring(body < 0 ? 0 : body), @"=Fields!(\w+)\.Value"))
                if (!fields.Contains(m.Groups[1].Value)) fields.Add(m.Groups[1].Value);
            foreach (string f in fields) Table.Columns.Add(f, f);
            if (data == null) return;
            foreach (DataRow r in data.Rows)
            {
                object[] cells = new object[fields.Count];
                for (int i = 0; i < fields.Count; i++)
                    cells[i] = data.Columns.Contains(fields[i]) ? r[fields[i]] : null;
                Table.Rows.Add(cells);
            }
        }
    }
}
