/*
 * Checks the data the certificate report is filled from: the parameter dictionary and the
 * measured, flow-meter and verification-device tables built from a parsed sample protocol, in
 * English and in Czech. The last test previews a certificate through the controller into a report
 * viewer and checks what the viewer was given. Each test first selects a language, because
 * results, limits and labels come out as localized texts.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataParser;
using Entities;
using Microsoft.Reporting.WinForms;
using VerificationDevice.Certificate;
using Xunit;

namespace Tests
{
    public class CertificateTests
    {
        /// <summary>
        /// Flattens every cell of every row into its text, so a whole table can be scanned for a
        /// marker; a DBNull cell becomes an empty string.
        /// </summary>
        private static IEnumerable<string> Texts(DataTable table)
        {
            return table.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).Select(v => v.ToString());
        }

        [Fact]
        public void DataSetsOfAProtocolWithinLimits()
        {
            TestData.UseLanguage("en");
            Protocol p = new Parser().Parse(TestData.SampleFile(TestData.InLimits));
            // Set by hand so that the FlowMeterSN parameter can be checked against a known value.
            p.FlowMeter.ProductSN = "P-77";

            Dictionary<string, object> parameters = CertificateGenerator.GetCertificateParameters(p);
            Assert.Equal("PASSED", parameters["Score"]);
            Assert.Equal("P-77", parameters["FlowMeterSN"]);
            Assert.Equal("MAG 5000", parameters["FlowmeterName"]);

            DataTable measured = CertificateGenerator.GetCertificateMeasuredDataSet(p, "Certificate.MeasuredDataSet.xsd", "MeasuredDataTable").Tables[0];
            // The in-limits sample gives three measured rows, all passing; the second has no upper
            // limit, which is shown as a localized word instead of a number.
            Assert.Equal(3, measured.Rows.Count);
            Assert.All(measured.Rows.Cast<DataRow>(), r => Assert.Equal("PASSED", r["Result"]));
            Assert.Equal("unlimited", measured.Rows[1]["HiLimit"]);

            DataRow fm = CertificateGenerator.GetFlowMeterDataSet(p, "Certificate.FlowMeterDataSet.xsd", "FlowMeterDataTable").Tables[0].Rows[0];
            Assert.Equal("DN50mm - 2inch", fm["Diameter"]);
            // The maximum flow is written in m³/h with the ft³/h figure in brackets, both to three
            // decimals.
            Assert.Equal("36.000 m³/h (1271.328 ft³/h)", (string)fm["MaximumFlowRate"]);
            Assert.Equal("Diameter", fm["DiameterLabel"]);
            DataTable vd = CertificateGenerator.GetVDDataSet(p, "Certificate.VerificationDeviceDataSet.xsd", "VDDataTable").Tables[0];
            Assert.Equal("VD-0042", vd.Rows[0]["SerialNumber"]);
            Assert.Equal("Calibration date", vd.Rows[0]["CalibrationDateLabel"]);
            // A missing translation comes out as a LngErr[key] text (see LanguageTests), so no
            // cell of these tables and no parameter value may contain that marker; "" + v turns a
            // null value into an empty string.
            Assert.DoesNotContain(Texts(fm.Table).Concat(Texts(vd)).Concat(parameters.Values.Select(v => "" + v)), t => t.Contains("LngErr"));
        }

        [Fact]
        public void DataSetsOfAProtocolOutOfLimits()
        {
            TestData.UseLanguage("cs");
            Protocol p = new Parser().Parse(TestData.SampleFile(TestData.OutOfLimits));

            Assert.Equal("NEVYHOVĚL", CertificateGenerator.GetCertificateParameters(p)["Score"]);
            DataTable measured = CertificateGenerator.GetCertificateMeasuredDataSet(p, "Certificate.MeasuredDataSet.xsd", "MeasuredDataTable").Tables[0];
            // The out-of-limits sample gives two measured rows, and both fail.
            Assert.Equal(new[] { "NEVYHOVĚL", "NEVYHOVĚL" }, measured.Rows.Cast<DataRow>().Select(r => r["Result"]));
            Assert.Equal("neomezeno", measured.Rows[0]["LoLimit"]);
            // No calibration date is stored as an empty cell.
            DataRow vd = CertificateGenerator.GetVDDataSet(p, "Certificate.VerificationDeviceDataSet.xsd", "VDDataTable").Tables[0].Rows[0];
            Assert.True(vd.IsNull("CalibrationDate"));
            Assert.Equal("Výrobní číslo", vd["SerialNumberLabel"]);
        }

        [Fact]
        public void PreviewBindsEveryDataSetTheReportDeclares()
        {
            TestData.UseLanguage("en");
            string dir;
            Core.Controler controler = DatabaseTests.NewControler(out dir);
            Protocol p = controler.GetProtocol(TestData.SampleFile(TestData.InLimits));
            using (var viewer = new ReportViewer())
            {
                controler.PreviewCertificate(viewer, p);
                viewer.RefreshReport();

                // The report is expected to receive four data sources.
                Assert.Equal(4, viewer.LocalReport.DataSources.Count);
                // A "has not been" message in the rendered text would mark a data set the report
                // declares but was not given.
                Assert.DoesNotContain("has not been", viewer.ReportText);
                Assert.Contains("[MeasuredDataSet_MeasuredDataTable]", viewer.ReportText);
                Assert.Contains("Title: Verification Certificate", viewer.ReportText);
                Assert.Contains("Name: Coil insulation", viewer.ReportText);
            }
        }
    }
}
