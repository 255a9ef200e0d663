// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), which no package registry here serves.
namespace Microsoft.Reporting.WinForms
{
    using System.Collections.Generic;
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
        public void SetParameters(IEnumerable<ReportParameter> parameters) { Parameters.AddRange(parameters); }
    }

    public class ReportViewer : UserControl
    {
        public ProcessingMode ProcessingMode { get; set; }
        public LocalReport LocalReport { get; } = new LocalReport();
        public DisplayMode DisplayMode { get; private set; }
        public void SetDisplayMode(DisplayMode mode) { DisplayMode = mode; }
        public void RefreshReport() { }
    }
}
