// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms), a Windows-only renderer not
// served here. It renders no layout: RefreshReport reads the data-set names that the embedded .rdlc
// declares and shows the rows of each bound table as text; a declared data set with no source is
// reported by name.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public DataTable Value { get; set; }
    }

    public class LocalReport
    {
        private string reportEmbeddedResource;

        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();

        internal Assembly ResourceAssembly { get; private set; }

        public Collection<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }

        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reportEmbeddedResource = value;
                ResourceAssembly = Assembly.GetCallingAssembly();
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly TextBox output = new TextBox();

        public ReportViewer()
        {
            output.Multiline = true;
            output.ReadOnly = true;
            output.ScrollBars = ScrollBars.Both;
            output.Dock = DockStyle.Fill;
            Controls.Add(output);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>
        /// The text shown by the last RefreshReport.
        /// </summary>
        public string ReportText
        {
            get { return output.Text; }
        }

        public void RefreshReport()
        {
            var text = new StringBuilder();
            // If ReportEmbeddedResource was never set, ResourceAssembly is null and the not-found
            // message is shown.
            using (Stream stream = localReport.ResourceAssembly == null ? null
                : localReport.ResourceAssembly.GetManifestResourceStream(localReport.ReportEmbeddedResource))
            {
                if (stream == null)
                {
                    output.Text = "The report definition '" + localReport.ReportEmbeddedResource + "' has not been found.";
                    return;
                }
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(stream);
                foreach (XmlNode dataSet in doc.GetElementsByTagName("DataSet", doc.DocumentElement.NamespaceURI))
                {
                    string name = dataSet.Attributes["Name"].Value;
                    ReportDataSource source = null;
                    foreach (ReportDataSource s in localReport.DataSources)
                        if (s.Name == name) source = s;
                    if (source == null)
                    {
                        text.AppendLine("A data source instance has not been supplied for the data source '" + name + "'.");
                        continue;
                    }
                    text.AppendLine("[" + name + "]");
                    foreach (DataRow row in source.Value.Rows)
                    {
                        foreach (DataColumn column in source.Value.Columns)
                            text.AppendLine(column.ColumnName + ": " + Convert.ToString(row[column]));
                        text.AppendLine();
                    }
                }
            }
            // On Windows, AppendLine's CRLF becomes CR CR LF after the first Replace. The second
            // Replace folds that back to CRLF, so each line break shows once.
            output.Text = text.ToString().Replace("\n", Environment.NewLine).Replace("\r\r", "\r");
        }
    }
}
