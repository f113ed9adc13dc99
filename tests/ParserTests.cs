/*
 * Feeds the sample device protocol files from the test output folder to the parser and checks the
 * protocol object it builds: header fields, verification device and flow meter data, and the
 * measured values with their limits. One sample passes and one fails. A rewritten copy checks date
 * reading under another culture. A missing or an empty file must give null instead of throwing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using DataParser;
using Entities;
using Xunit;

namespace Tests
{
    public class ParserTests
    {
        [Fact]
        public void ParsesHeaderDevicesAndValues()
        {
            // The in-limits sample holds three measured values in file order: coil resistance,
            // coil insulation and flow deviation.
            Protocol p = new Parser().Parse(TestData.SampleFile(TestData.InLimits));

            Assert.Equal("1.2", p.Version);
            Assert.Equal(new DateTime(2026, 3, 1, 10, 20, 30), p.Date);
            Assert.Equal("TANK-7", p.CustomerTag);
            Assert.True(p.IsOk);
            Assert.Equal("VD-0042", p.VerificationDevice.SerialNumber);
            // The earliest of the calibration stamps is kept.
            Assert.Equal(new DateTime(2025, 12, 1, 9, 0, 0), p.VerificationDevice.CalibrationDate);
            Assert.Equal("MAG 5000", p.FlowMeter.ProductName);
            Assert.Equal("DN50mm - 2inch", p.FlowMeter.Diameter);
            Assert.Equal(0.01, p.FlowMeter.MaximumFlowRateValueM3pS);
            Assert.Equal(3, p.Data.Count);
            Assert.Equal("Coil resistance", p.Data[0].Name);
            Assert.Equal(55.2, p.Data[0].Value);
            Assert.Equal(50, p.Data[0].LoLimit);
            Assert.Equal(55, p.Data[0].Expected);
            Assert.Equal("FlowDeviation", p.Data[2].Name);

            // The protocol date is read in the invariant format whatever the machine's culture.
            string file = Path.Combine(TestData.NewTempDir(), "P.xml");
            // Only the timestamp text is rewritten into a slashed form, and the rest of the sample
            // is left as it was.
            File.WriteAllText(file, File.ReadAllText(TestData.SampleFile(TestData.InLimits))
                .Replace("2026-03-01T10:20:30", "03/01/2026 10:20:30"));
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // en-GB reads slashed dates day first, so a culture-dependent parse would swap day and
            // month and fail the assertion.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                Assert.Equal(new DateTime(2026, 3, 1, 10, 20, 30), new Parser().Parse(file).Date);
            }
            finally
            {
                // Restored in finally so that a failed assertion does not leave en-GB on the
                // thread for later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LimitsUnlimitedPercentInfAndAdjusted()
        {
            // The text for an unlimited limit comes from the language sheet, so English must be
            // loaded before parsing.
            TestData.UseLanguage("en");
            Protocol p = new Parser().Parse(TestData.SampleFile(TestData.InLimits));

            Protocol.MeasuredData insulation = p.Data[1];
            Assert.True(double.IsPositiveInfinity(insulation.Value.Value));
            Assert.Equal(double.MaxValue, insulation.HiLimit);
            Assert.Equal("unlimited", insulation.HiLimitAsString);
            Assert.Null(insulation.Expected);

            Protocol.MeasuredData deviation = p.Data[2];
            // Percent limits keep a positive magnitude in LoLimit and HiLimit; the sign appears
            // only in the display strings, minus for low and plus for high.
            Assert.True(deviation.IsLoLimitPercent);
            Assert.Equal(1, deviation.LoLimit);
            Assert.Equal(1.5, deviation.HiLimit);
            Assert.Equal("-1%", deviation.LoLimitAsString);
            Assert.Equal("+1.5%", deviation.HiLimitAsString);
            // An adjusted value wins over the expected one.
            Assert.Equal(0.25, deviation.Expected);
        }

        [Fact]
        public void OutOfLimitNanAndBadDates()
        {
            Protocol p = new Parser().Parse(TestData.SampleFile(TestData.OutOfLimits));

            // The out-of-limits sample has no customer tag. Where a date can't be used, the
            // firmware date falls back to a fixed default and the calibration date stays null.
            Assert.False(p.IsOk);
            Assert.Null(p.CustomerTag);
            Assert.Equal(new DateTime(2000, 1, 1), p.FlowMeter.FwCompilationDate);
            Assert.Null(p.VerificationDevice.CalibrationDate);
            // double.MinValue as the low limit means there is no bound below.
            Assert.Equal(double.MinValue, p.Data[0].LoLimit);
            Assert.True(p.Data[0].IsOutOfLimit);
            Assert.True(double.IsNaN(p.Data[1].Value.Value));
            // Without a Result element the value counts as failed and has no expected value.
            Assert.True(p.Data[1].IsOutOfLimit);
            Assert.Null(p.Data[1].Expected);
        }

        [Fact]
        public void MissingOrEmptyFileGivesNull()
        {
            // Both cases need a real folder: one path names no file, and the other names a file of
            // zero length.
            string dir = TestData.NewTempDir();
            string empty = System.IO.Path.Combine(dir, "empty.xml");
            System.IO.File.WriteAllText(empty, "");

            Assert.Null(new Parser().Parse(System.IO.Path.Combine(dir, "none.xml")));
            Assert.Null(new Parser().Parse(empty));
        }
    }
}
