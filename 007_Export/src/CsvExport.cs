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
            // The header is written only when the file does not exist yet, so appending to an
            // existing file never repeats it; its columns are then whatever the earlier export
            // enumerated.
            this.isAppend = File.Exists(fileName);
            this.sw = new StreamWriter(fileName, this.isAppend);            
            if (!this.isAppend)
            {
                if (isAddIdentification)
                {
                    // Identification comes from the first protocol only, so an empty list throws
                    // here when identification is requested.
                    Protocol p = protocols[0];
                    this.sw.WriteLine(String.Format(
                        "{0};{1};{2}",
                        p.FlowMeter.ProductName,
                        p.FlowMeter.ProductSN,
                        p.FlowMeter.SerialNumber));
                }
                this.sw.WriteLine(Language.Instance.Get("CsvExport.Header") + GetValuesName(protocols));
                this.sw.WriteLine();
            }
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
                p.CustomerTag,                
                p.FlowMeter.ProductName,
                p.FlowMeter.SerialNumber,
                p.VerificationDevice.ProductName,
                p.VerificationDevice.SerialNumber,
                records.ToString()
                ));
        }

        public static char delimeter = ';';
        public void ExportEverythingToOneFile(string fileName, List<Protocol> protocols, bool addIdentification)
        {
            EnumerateMeasuredValues(protocols);
            StartExport(fileName, protocols, addIdentification);                        
            // A protocol that fails to export is skipped and the remaining rows are still written.
            foreach (Protocol p in protocols)
            {
                try
                {
                    this.Export(p);
                }
                catch (Exception)
                {                    
                }
            }            
            EndExport();
        }

        public void ExportEachToOneFile(string directory, List<Protocol> protocols)
        {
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
                catch (Exception)
                {                            
                }
            }
        }

    }
}
