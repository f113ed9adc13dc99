/*
 * Checks CSV export of the two parsed sample protocols. One test checks a shared file with a
 * header, a blank line and one ';'-separated row per protocol, and that appending writes no second
 * header. The other checks one file per protocol, named from its serial number and time, with an
 * identification line above its own column header.
 */
using System.Collections.Generic;
using System.IO;
using DataParser;
using Entities;
using Export;
using Xunit;

namespace Tests
{
    public class CsvExportTests
    {
        private static List<Protocol> Samples()
        {
            var parser = new Parser();
            return new List<Protocol>
            {
                parser.Parse(TestData.SampleFile(TestData.InLimits)),
                parser.Parse(TestData.SampleFile(TestData.OutOfLimits))
            };
        }

        [Fact]
        public void EverythingToOneFileHasHeaderAndOneRowEach()
        {
            TestData.UseLanguage("en");
            string file = Path.Combine(TestData.NewTempDir(), "all.csv");
            List<Protocol> protocols = Samples();

            new CsvExport().ExportEverythingToOneFile(file, protocols, false);

            string[] lines = File.ReadAllLines(file);
            // Header, one empty line, then one row per protocol: four lines for two protocols.
            Assert.Equal(4, lines.Length);
            Assert.Equal("Date;Customer tag;Flow meter;Serial number;Verification device;VD serial number;CoilResistance;Insulation;FlowDeviation;ZeroPoint", lines[0]);
            Assert.Equal("", lines[1]);
            // Every value is followed by ';', so a row ends with a separator the header lacks; the
            // in-limits sample has no zero-point value, so that field is empty.
            Assert.Equal(protocols[0].Date + ";TANK-7;MAG 5000;E1001;VD 100;VD-0042;55.2;Infinity;0.3;;", lines[2]);
            // Values a protocol lacks stay empty, so the columns keep their places.
            Assert.Equal(protocols[1].Date + ";;MAG 6000;E2002;VD 100;VD-0042;64.8;;;NaN;", lines[3]);

            // Appending to an existing file writes no second header.
            new CsvExport().ExportEverythingToOneFile(file, protocols.GetRange(0, 1), false);
            Assert.Equal(5, File.ReadAllLines(file).Length);
        }

        [Fact]
        public void EachToOneFileWithIdentification()
        {
            TestData.UseLanguage("en");
            string dir = TestData.NewTempDir();
            List<Protocol> protocols = Samples();
            protocols[0].FlowMeter.ProductSN = "P-77";

            new CsvExport().ExportEachToOneFile(dir, protocols);

            // The name is the serial number followed by the protocol's date and time, with '-'
            // between the time parts.
            string[] first = File.ReadAllLines(Path.Combine(dir, "E1001 2026-03-01 10-20-30.csv"));
            // The identification line holds the flow meter's name, product serial number and
            // serial number.
            Assert.Equal("MAG 5000;P-77;E1001", first[0]);
            Assert.EndsWith(";CoilResistance;Insulation;FlowDeviation", first[1]);
            string[] second = File.ReadAllLines(Path.Combine(dir, "E2002 2026-03-02 14-05-00.csv"));
            // Each file's header lists only the values that protocol has, unlike the shared file's
            // fixed columns.
            Assert.EndsWith(";CoilResistance;ZeroPoint", second[1]);
        }
    }
}
