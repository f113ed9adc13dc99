/*
 * Runs the controller against a fresh copy of the shipped database in a temporary folder. The
 * tests upgrade its schema, insert a parsed protocol and read it back with its measured values,
 * edit its identification fields and delete a protocol. Queries also go straight through DB with a
 * Data Source connection string, so the tests can look at AppSettings and Protocol beside the
 * controller. The shipped file has no FMProductSN column until UpdateDatabase runs, so every test
 * that stores a protocol upgrades first.
 */
using System;
using System.IO;
using System.Linq;
using Core;
using DORVIMEX.VerificationDevice.DAL;
using Entities;
using Xunit;
using Protocol = Entities.Protocol;

namespace Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// A controller over a fresh copy of the shipped database in a temporary folder.
        /// </summary>
        internal static Controler NewControler(out string dir)
        {
            dir = TestData.NewTempDir();
            // The copy goes into the new folder, so each test works on its own file and the
            // shipped one stays unchanged.
            File.Copy(TestData.ShippedDatabase, Path.Combine(dir, "Database.sdf"));
            return new Controler(dir);
        }

        private static string DBVersion(string dir)
        {
            // The backslash in this path is read as '/' by the SqlCe stub, so it also opens off
            // Windows; Single throws unless exactly one DBVersion row exists.
            return new DB(string.Format("Data Source={0}\\Database.sdf", dir))
                .ExecuteQuery<string>("select Value from AppSettings where KeyName = 'DBVersion'").Single();
        }

        [Fact]
        public void UpgradeFromVersion1AddsSettingsAndProductSN()
        {
            string dir;
            Controler controler = NewControler(out dir);
            var db = new DB(string.Format("Data Source={0}\\Database.sdf", dir));
            // Before the upgrade the Protocol table has no FMProductSN column, so this query
            // throws.
            Assert.ThrowsAny<Exception>(() => db.ExecuteQuery<string>("select FMProductSN from Protocol").ToList());

            controler.UpdateDatabase();
            Assert.Equal("2", DBVersion(dir));
            // After the upgrade the column exists and the table is still empty, so the query gives
            // no rows.
            Assert.Empty(db.ExecuteQuery<string>("select FMProductSN from Protocol"));

            // Running the upgrade again does not throw and leaves the version at 2.
            controler.UpdateDatabase();
            Assert.Equal("2", DBVersion(dir));
        }

        [Fact]
        public void InsertedProtocolIsReadBackWithItsValues()
        {
            string dir;
            Controler controler = NewControler(out dir);
            controler.UpdateDatabase();
            Protocol parsed = controler.GetProtocol(TestData.SampleFile(TestData.InLimits));
            parsed.FlowMeter.ProductSN = "P-77";
            parsed.TesterName = "Jana";
            Assert.False(controler.GetExistInDBByDate(parsed.Date));

            controler.InsertToDB(parsed);

            Assert.True(controler.GetExistInDBByDate(parsed.Date));
            // The date match is exact: the same instant plus one second is not found.
            Assert.False(controler.GetExistInDBByDate(parsed.Date.AddSeconds(1)));
            Protocol stored = controler.GetProtocolsFromDB().Single();
            Assert.Equal(parsed.Date, stored.Date);
            Assert.True(stored.IsOk);
            Assert.Equal("TANK-7", stored.CustomerTag);
            Assert.Equal("Jana", stored.TesterName);
            Assert.Equal("P-77", stored.FlowMeter.ProductSN);
            Assert.Equal("E1001", stored.FlowMeter.SerialNumber);
            Assert.Equal("DN50mm - 2inch", stored.FlowMeter.Diameter);
            Assert.Equal(new DateTime(2025, 12, 1, 9, 0, 0), stored.VerificationDevice.CalibrationDate);
            // Protocols are read without their measured values; LoadDatas fills Data as a second
            // step.
            Assert.Empty(stored.Data);

            controler.LoadDatas(stored);
            Assert.Equal(new[] { "CoilResistance", "Insulation", "FlowDeviation" }, stored.Data.Select(d => d.ValueId));
            Assert.Equal(55.2, stored.Data[0].Value);
            // A value with no upper limit is stored as double.MaxValue, which the certificate
            // shows as unlimited.
            Assert.Equal(double.MaxValue, stored.Data[1].HiLimit);
            Assert.True(stored.Data[2].IsHiLimitPercent);
            Assert.Equal(0.25, stored.Data[2].Expected);
            Assert.True(stored.Data.All(d => d.Result));
        }

        [Fact]
        public void IdentificationIsUpdatedAndDeleteRemoves()
        {
            string dir;
            Controler controler = NewControler(out dir);
            controler.UpdateDatabase();
            controler.InsertToDB(controler.GetProtocol(TestData.SampleFile(TestData.InLimits)));
            controler.InsertToDB(controler.GetProtocol(TestData.SampleFile(TestData.OutOfLimits)));
            // Of the two inserted protocols only the in-limits one is OK, so IsOk picks it out.
            Protocol first = controler.GetProtocolsFromDB().Single(p => p.IsOk);

            first.TesterName = "Petr";
            first.Company = "Vodárny";
            first.CustomerTag = "TANK-8";
            first.Department = "QA";
            first.Location = "Hall 2";
            first.FlowMeter.ProductSN = "P-78";
            controler.UpdateProtocolIdentification(first);

            Protocol updated = controler.GetProtocolsFromDB().Single(p => p.Id == first.Id);
            Assert.Equal(new[] { "Petr", "Vodárny", "TANK-8", "QA", "Hall 2", "P-78" },
                new[] { updated.TesterName, updated.Company, updated.CustomerTag, updated.Department, updated.Location, updated.FlowMeter.ProductSN });

            controler.DeleteProtocol(updated);
            // After the delete only the out-of-limits protocol, serial E2002, remains.
            Assert.Equal("E2002", controler.GetProtocolsFromDB().Single().FlowMeter.SerialNumber);
        }
    }
}
