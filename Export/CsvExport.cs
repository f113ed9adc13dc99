using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Entities;
using System.IO;
using Dorvimex.Globalization.Languages;

namespace Export
{
    public class CsvExport
    {
        protected bool isAppend = false;
        private StreamWriter sw;
        private List<String> valueNames;

        protected void StartExport(string fileName, List<Protocol> protocols, bool isAddIdentification)
        {
            // The header is written when the file does not exist yet, and again when the last
            // header of the existing file does not begin with this export's columns, so appended
            // rows always stand under their own columns. The identification goes only into a new
            // file.
            this.isAppend = File.Exists(fileName);
            string headerStart = Language.Instance.Get("CsvExport.Header");
            string header = headerStart + GetValuesName(protocols);
            bool hasHeader = this.isAppend && (File.ReadLines(fileName).LastOrDefault(
                l => l.StartsWith(headerStart)) + ";").StartsWith(header + ";");
            this.sw = new StreamWriter(fileName, this.isAppend);            
            try
            {
                if (!hasHeader)
                {
                    if (!this.isAppend && isAddIdentification)
                    {
                        // Identification comes from the first protocol only, so an empty list
                        // throws here when identification is requested.
                        Protocol p = protocols[0];
                        this.sw.WriteLine(String.Format(
                            "{0};{1};{2}",
                            Quote(p.FlowMeter.ProductName),
                            Quote(p.FlowMeter.ProductSN),
                            Quote(p.FlowMeter.SerialNumber)));
                    }
                    this.sw.WriteLine(header);
                    this.sw.WriteLine();
                }
            }
            catch
            {
                // Closed so that a failed start does not leave the file open and locked.
                this.sw.Close();
                throw;
            }
        }

        /// <summary>
        /// A text holding the delimiter, a quote or a line break is put in quotes, its quotes
        /// doubled, so that it stays one cell.
        /// </summary>
        private static string Quote(string text)
        {
            if (text == null || text.IndexOfAny(new[] { delimeter, '"', '\r', '\n' }) < 0)
                return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        private string GetValuesName(List<Protocol> protocols)
        {
            var records = new StringBuilder();
            foreach (string valueName in this.valueNames)
            {
                records.Append(';');
                records.Append(valueName);
            }
            return records.ToString();
        }

        protected void EndExport()
        {
            this.sw.Flush();
            this.sw.Close();
        }

        /// <summary>
        /// Must run before StartExport and Export, which both read valueNames; columns follow
        /// first-seen order across all protocols, duplicates dropped.
        /// </summary>
        protected void EnumerateMeasuredValues(List<Protocol> protocols)
        {
            this.valueNames = new List<String>();
            foreach (Protocol p in protocols)
            {
                foreach (Protocol.MeasuredData pmd in p.Data)
                {
                    if (!this.valueNames.Contains(pmd.ValueId))
                    {
                        this.valueNames.Add(pmd.ValueId);
                    }
                }
            }
        }

        protected void Export(Protocol p)
        {
            var records = new StringBuilder();
            // Every row gets one cell per known value, left empty when this protocol lacks it, so
            // columns stay aligned with the header.
            foreach (string vn in this.valueNames)
            {
                Protocol.MeasuredData pmd = p.Data.Find(delegate(Protocol.MeasuredData d) { return d.ValueId == vn; });
                if (pmd != null)
                {
                    records.Append(pmd.Value);
                }
                records.Append(';');
            }
            // The value cells already end with a semicolon, so a row with values A and B ends
            // "A;B;".
            this.sw.WriteLine(string.Format(
                "{0};{1};{2};{3};{4};{5};{6}",
                p.Date,
                Quote(p.CustomerTag),                
                Quote(p.FlowMeter.ProductName),
                Quote(p.FlowMeter.SerialNumber),
                Quote(p.VerificationDevice.ProductName),
                Quote(p.VerificationDevice.SerialNumber),
                records.ToString()
                ));
        }

        public static char delimeter = ';';
        public void ExportEverythingToOneFile(string fileName, List<Protocol> protocols, bool addIdentification)
        {
            EnumerateMeasuredValues(protocols);
            StartExport(fileName, protocols, addIdentification);                        
            // A protocol that fails to export is skipped and the remaining rows are still written;
            // the first failure is then thrown, so the caller learns that rows are missing.
            Exception failure = null;
            foreach (Protocol p in protocols)
            {
                try
                {
                    this.Export(p);
                }
                catch (Exception ex)
                {                    
                    failure = failure ?? ex;
                }
            }            
            EndExport();
            if (failure != null) throw failure;
        }

        public void ExportEachToOneFile(string directory, List<Protocol> protocols)
        {
            // A protocol whose file fails is skipped and the others are still exported; the first
            // failure is then thrown, so the caller learns that files are missing.
            Exception failure = null;
            foreach (Protocol p in protocols)
            {
                try
                {                                        
                    // Each protocol goes through the single-file path on its own, so its file gets
                    // a header listing only its own values, plus identification.
                    List<Protocol> processing = new List<Protocol>();
                    processing.Add(p);                        
                    string fileName = Path.Combine(directory, p.GetExportFileName());                    
                    this.ExportEverythingToOneFile(fileName, processing, true);                    
                
                }
                catch (Exception ex)
                {                            
                    failure = failure ?? ex;
                }
            }
            if (failure != null) throw failure;
        }

    }
}
