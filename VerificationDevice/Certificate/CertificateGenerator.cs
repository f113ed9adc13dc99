/*
 * Builds the data behind a localized verification certificate and binds it to a ReportViewer's
 * embedded RDLC report. Preview is the entry point: it picks the embedded report and adds four
 * data sources, one for header labels and values, one with a row per measurement, and one each for
 * the flow meter and the verification device. Each data set takes its columns from an XSD schema
 * stored as a manifest resource in the executing assembly, and label texts come from
 * Language.Instance lookups under "Certificate." keys. Both device tables start in
 * GetDeviceDataSet, which fills the shared fields before the specific helper adds its own columns
 * to that same single row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using Entities;
using Microsoft.Reporting.WinForms;

using Dorvimex.Globalization.Languages;

namespace VerificationDevice.Certificate
{
    public static class CertificateGenerator
    {
        /// <summary>
        /// Returns the flat name-to-value map for the certificate's header, mixing localized label
        /// texts with values read from the protocol; the keys are the column names that the
        /// CertificateData table is built with.
        /// </summary>
        public static Dictionary<string,object> GetCertificateParameters(
            Protocol protocol)
        {
            // Footer puts the current time into the localized footer template, Date uses the
            // protocol date's default ToString form, and Score is the Ok text when protocol.IsOk
            // is true and the Bad text otherwise.
            return new Dictionary<string, object>
                       {
                           {"Title", Language.Instance.Get("Certificate.Title")},
                           {"Footer",
                            string.Format(Language.Instance.Get("Certificate.Footer"), DateTime.Now)},
                           {
                               "MeasurementLabel",
                               Language.Instance.Get("Certificate.MeasurementLabel")
                               },
                           {
                               "FlowmeterLabel",
                               Language.Instance.Get("Certificate.FlowmeterLabel")
                               },
                           {
                               "FlowmeterName",
                               protocol.FlowMeter.ProductName
                               },
                           {
                               "DateLabel",
                               Language.Instance.Get("Certificate.DateLabel")
                               },
                           {
                               "Date",
                               protocol.Date.ToString()
                               },
                           {
                               "MeasurementHeaderName",
                               Language.Instance.Get("Certificate.Measurement.Name")
                               },
                           {
                               "MeasurementHeaderValue",
                               Language.Instance.Get("Certificate.Measurement.Value")
                               },
                           {
                               "ResultsLabel",
                               Language.Instance.Get("Certificate.ResultsLabel")
                               },
                           { "FlowMeterSectionLabel", Language.Instance.Get("Certificate.FlowMeterSection.Label") },
                           {
                               "MeasurementHeaderResult",
                               Language.Instance.Get("Certificate.Measurement.Result")
                               },
                           {
                               "VerificationDeviceLabel",
                               Language.Instance.Get("Certificate.VerificationDeviceSection.Label")
                               },
                           {
                               "Score",
                               (protocol.IsOk
                                    ? Language.Instance.Get("Certificate.Measurement.Ok")
                                    : Language.Instance.Get(
                                        "Certificate.Measurement.Bad"))
                               },
                           {
                               "ScoreLabel",
                               Language.Instance.Get("Certificate.Measurement.FinalResult.Label")
                               },
                           {
                               "MeasurementHeaderExpected",
                               Language.Instance.Get("Certificate.Measurement.Expected")
                               },
                           {
                               "MeasurementHeaderLoLimit",
                               Language.Instance.Get("Certificate.Measurement.LoLimit")
                               },
                           {
                               "MeasurementHeaderHiLimit",
                               Language.Instance.Get("Certificate.Measurement.HiLimit")
                               },
                           {
                               "CalibrationDateLabel",
                               Language.Instance.Get("Certificate.CalibrationDate.Label")
                               },
                           {
                               "MeasurementHeaderUnits",
                               Language.Instance.Get("Protocol.Detail.Column.Units")
                               },
                           {"TesterName", protocol.TesterName},
                           {"Location", protocol.Location},
                           {"CustomerTag", protocol.CustomerTag},
                           {"Company", protocol.Company},
                           {"Department", protocol.Department},
                           {"TesterNameLabel", Language.Instance.Get("Certificate.Measurement.TesterName")},
                           {"LocationLabel", Language.Instance.Get("Certificate.Measurement.Location")},
                           {"CustomerTagLabel", Language.Instance.Get("Certificate.Measurement.CustomerTag")},
                           {"CompanyLabel", Language.Instance.Get("Certificate.Measurement.Company")},
                           {"DepartmentLabel", Language.Instance.Get("Certificate.Measurement.Department")},
                           { "FlowMeterSNLabel", Language.Instance.Get("Certificate.Measurement.ProductSN") },
                           { "FlowMeterSN", protocol.FlowMeterBmeSerialNumber }
                       };
        }


        /// <summary>
        /// Fills the viewer's local report from the protocol; the data source names are the dataset
        /// names the report definition refers to, and each source gets the first table of a freshly
        /// built DataSet.
        /// </summary>
        public static void Preview(ReportViewer reportViewer, Protocol protocol)
        {
            // The report is loaded from a resource embedded in the assembly, so this name has to
            // match the manifest resource name of the RDLC file.
            reportViewer.LocalReport.ReportEmbeddedResource = "Certificate.Certificate1.rdlc";
            reportViewer.LocalReport.DataSources.Add(
               new ReportDataSource(
                   "DataSet1_CertificateData",
                   GetCertificateParametersDataset(protocol).Tables[0]));
            // Measurements go into a table with one row per protocol entry, so the report can list
            // them as a repeating region.
            reportViewer.LocalReport.DataSources.Add(
               new ReportDataSource(
                   "MeasuredDataSet_MeasuredDataTable",
                   GetCertificateMeasuredDataSet(
                       protocol, 
                       "Certificate.MeasuredDataSet.xsd",
                       "MeasuredDataTable").Tables[0]));
            // The two device sources each hold exactly one row, built by GetDeviceDataSet and then
            // extended by the device-specific helper.
            reportViewer.LocalReport.DataSources.Add(
               new ReportDataSource(
                   "FlowMeterDataSet_FlowMeterDataTable",
                   GetFlowMeterDataSet(
                       protocol,
                       "Certificate.FlowMeterDataSet.xsd",
                       "FlowMeterDataTable").Tables[0]));
            reportViewer.LocalReport.DataSources.Add(
               new ReportDataSource(
                   "VerificationDeviceDataSet_VDDataTable",
                   GetVDDataSet(
                       protocol,
                       "Certificate.VerificationDeviceDataSet.xsd",
                       "VDDataTable").Tables[0]));
        }

        /// <summary>
        /// Passes the parameter map to ConvertDataToDataset together with the schema resource name
        /// and the table name that the report's first data source reads.
        /// </summary>
        private static DataSet  GetCertificateParametersDataset(
            Protocol protocol)
        {
            MSReportCertificateGenerator generator = new MSReportCertificateGenerator();
            return generator.ConvertDataToDataset(
                GetCertificateParameters(protocol),
                "Certificate.Certificate.xsd",
                "CertificateData");
        }

        /// <summary>
        /// xsdName must be a manifest resource name in this assembly, and tableName must name a
        /// table in that schema; Tables[name] gives null for an unknown name, so the first Rows.Add
        /// would throw.
        /// </summary>
        public static DataSet GetCertificateMeasuredDataSet(Protocol protocol,
            string xsdName, string tableName)
        {
            DataSet dataSet = new DataSet();
            // The schema fixes the column set and types before any row is added; the stream is
            // only needed while ReadXmlSchema runs and is disposed right after.
            using (Stream xsdStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                xsdName))
            {
                dataSet.ReadXmlSchema(xsdStream);
            }
            DataTable dataTable = dataSet.Tables[tableName];

            // If protocol.Data is empty the table keeps its columns but has no rows, and the
            // report shows an empty measurement list.
            foreach (Protocol.MeasuredData data in protocol.Data)
            {
                DataRow row = dataTable.Rows.Add();
                row["Name"] = data.Name;
                row["Value"] = data.ValueAsString;
                // The per-row verdict depends on IsOutOfLimit only, so an in-limit measurement
                // shows the Ok text even when the overall protocol score is Bad.
                row["Result"] = data.IsOutOfLimit ? 
                    Language.Instance.Get("Certificate.Measurement.Bad") : 
                    Language.Instance.Get("Certificate.Measurement.Ok");
                // Expected and the limits are stored in their string forms, so the report shows
                // them as the protocol formats them rather than as numbers.
                row["Expected"] = data.ExpectedAsString;
                row["LoLimit"] = data.LoLimitAsString;
                row["HiLimit"] = data.HiLimitAsString;
                row["Units"] = data.Units;
            }

            return dataSet;
        }

        public static DataSet GetFlowMeterDataSet(Protocol protocol,
            string xsdName, string tableName)
        {
            return GetFlowMeterDataSetInt(protocol.FlowMeter, xsdName, tableName);
        }

        public static DataSet GetVDDataSet(Protocol protocol, 
            string xsdName, string tableName)
        {
            return GetVDDataSetInt(protocol.VerificationDevice, xsdName, tableName);

        }

        /// <summary>
        /// Adds exactly one row and fills the fields both device kinds share; the callers depend on
        /// that row being at index 0 when they add their extra columns.
        /// </summary>
        private static DataSet GetDeviceDataSet(Protocol.DeviceInfo device, string xsdName, string tableName)
        {
            DataSet dataSet = new DataSet();
            using (Stream xsdStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                xsdName))
            {
                dataSet.ReadXmlSchema(xsdStream);
            }

            DataRow row = dataSet.Tables[tableName].Rows.Add();
            row["ProductName"] = device.ProductName;
            row["FwVersion"] = device.FwVersion;
            row["FwName"] = device.FwName;
            row["SerialNumber"] = device.SerialNumber;
            row["FwCompilationDate"] = device.FwCompilationDate;
            // The runtime type picks the translation branch: a FlowMeterInfo reads keys such as
            // "Certificate.FlowMeterSection.FwNameLabel", and any other device reads
            // "Certificate.VerificationDeviceSection.FwNameLabel".
            string section = device is Protocol.FlowMeterInfo ?
                "FlowMeterSection" : "VerificationDeviceSection";
            row["FwNameLabel"] = Language.Instance.Get(
                "Certificate." + section + ".FwNameLabel");
            row["FwVersionLabel"] = Language.Instance.Get(
                "Certificate." + section + ".FwVersionLabel");
            row["ProductNameLabel"] = Language.Instance.Get(
                "Certificate." + section + ".ProductNameLabel");
            row["SerialNumberLabel"] = Language.Instance.Get(
                "Certificate." + section + ".SerialNumberLabel");
            row["FwCompilationDateLabel"] = Language.Instance.Get(
                "Certificate." + section + ".FwCompilationDateLabel");
            return dataSet;
        }

        /// <summary>
        /// Extends the common device row with the flow meter's diameter and maximum flow rate; the
        /// schema named by xsdName must contain these extra columns as well.
        /// </summary>
        private static DataSet GetFlowMeterDataSetInt(Protocol.FlowMeterInfo fm, string xsdName, string tableName)
        {
            DataSet dataSet = GetDeviceDataSet(fm, xsdName, tableName);

            DataRow row = dataSet.Tables[tableName].Rows[0];

            row["Diameter"] = fm.Diameter;
            // The per-second rates are multiplied by 3600 to give hourly values with three
            // decimals, e.g. 0.001 m³/s becomes "3.600 m³/h" alongside the matching ft³/h figure.
            row["MaximumFlowRate"] = string.Format("{0:0.000} m³/h ({1:0.000} ft³/h)",
                fm.MaximumFlowRateValueM3pS * 3600,
                fm.MaximumFlowRateValueFt3S * 3600);

            // fm has already been used above, so at this point it is not null and the labels come
            // from the FlowMeterSection keys.
            string section = fm != null ?
                "FlowMeterSection" : "VerificationDeviceSection";
            row["DiameterLabel"] = Language.Instance.Get(
                "Certificate." + section + ".DiameterLabel");
            row["MaximumFlowRateLabel"] = Language.Instance.Get(
                "Certificate." + section + ".MaximumFlowRateLabel");

            return dataSet;
        }

        /// <summary>
        /// Adds the calibration date and its label to the single verification device row that
        /// GetDeviceDataSet created.
        /// </summary>
        private static DataSet GetVDDataSetInt(Protocol.VerificationDeviceInfo vd, string xsdName, string tableName)
        {
            DataSet dataSet = GetDeviceDataSet(vd, xsdName, tableName);

            DataRow row = dataSet.Tables[tableName].Rows[0];

            row["CalibrationDate"] = vd.CalibrationDate;
            
            // The section is fixed here because this helper only ever receives a
            // VerificationDeviceInfo.
            string section = "VerificationDeviceSection";
            row["CalibrationDateLabel"] = Language.Instance.Get(
                "Certificate." + section + ".CalibrationDateLabel");

            return dataSet;
        }
    }
}
