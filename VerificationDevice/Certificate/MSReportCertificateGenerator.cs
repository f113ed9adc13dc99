/*
 * Builds a one-row DataSet to feed a report. The schema comes from an XSD embedded in the
 * executing assembly, and dictionary values are copied into the named table's single row by column
 * name.
 */
using System.IO;
using System.Reflection;
using System.Data;
using Dorvimex.Globalization.Languages;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace VerificationDevice.Certificate
{
    class MSReportCertificateGenerator
    {
        internal enum ExportFormat
        {
            Pdf,
            Excel,
            Image
        }

        internal  DataSet ConvertDataToDataset(IDictionary<string, object> parameters, string xsdName, string tableName)
        {
            DataSet certificateOutDataSet = new DataSet();
            // xsdName is a manifest resource name, so it must match the embedded resource's full
            // name; the stream is disposed once the schema is read.
            using (Stream xmlSchemaStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(xsdName))
            {
                certificateOutDataSet.ReadXmlSchema(xmlSchemaStream);
            }
            DataTable certificateOutTable = certificateOutDataSet.Tables[tableName];
            // Rows.Add() both creates and appends the single row the report reads.
            DataRow row = certificateOutTable.Rows.Add();
            // Copy matching parameters into the row's columns to pass into the report
            foreach (DataColumn col in certificateOutTable.Columns)
            {
                // Keys with no matching column are ignored, and columns with no matching key keep
                // their schema default.
                if(parameters.ContainsKey(col.ColumnName))
                {
                    row[col.ColumnName] = parameters[col.ColumnName];
                }
            }
            
            return certificateOutDataSet;
        }

    }
}
