/*
 * Drives import through a real FormMain that is shown over a fresh copy of the shipped database in
 * the output folder. Its UIController finds devices, lists protocol files under Archive and
 * deletes them, and a ProgressForm stores new protocols with a header taken from a HeaderInfoForm.
 * Device discovery is fed through the WMI_USB_DISKS environment variable as name=drive pairs
 * separated by ';'. The constructor and Dispose both clear that variable and restore the database,
 * so each test starts from the same state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core;
using Entities;
using VerificationDevice;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Import from the device, through the UIController of the main form as the program starts it.
    /// </summary>
    public sealed class ImportTests : IDisposable
    {
        /// <summary>
        /// The output folder's Database.sdf, overwritten from the shipped copy before and after
        /// each test.
        /// </summary>
        private readonly string database = Path.Combine(TestData.OutputDir, "Database.sdf");
        private readonly FormMain form;

        public ImportTests()
        {
            TestData.UseLanguage("en");
            // Cleared before the form starts, so no device list left by an earlier test is seen.
            Environment.SetEnvironmentVariable("WMI_USB_DISKS", null);
            File.Copy(TestData.ShippedDatabase, database, true);
            form = new FormMain();
            form.Show();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WMI_USB_DISKS", null);
            form.Close();
            form.Dispose();
            // Restores the shipped database, so protocols one test inserts are not seen by the
            // next.
            File.Copy(TestData.ShippedDatabase, database, true);
        }

        /// <summary>
        /// A copy of the sample device in a temporary folder.
        /// </summary>
        private static string NewDevice()
        {
            string drive = TestData.NewTempDir();
            // The samples go into a month folder below Archive, so the search under Archive has to
            // reach into subfolders.
            Directory.CreateDirectory(Path.Combine(drive, "Archive", "2026-03"));
            foreach (string name in new[] { TestData.InLimits, TestData.OutOfLimits })
                File.Copy(TestData.SampleFile(name), Path.Combine(drive, "Archive", "2026-03", name));
            return drive;
        }

        [Fact]
        public void DevicesAreFoundThroughWmiAndRemovalIsSeen()
        {
            UIController controller = form.UIController;
            string first = NewDevice(), second = NewDevice();
            bool isNew, isRemoved;
            Assert.Empty(controller.Devices);

            // Two disks are reported, but only the first is taken as a device; the generic flash
            // disk is left out by its name.
            Environment.SetEnvironmentVariable("WMI_USB_DISKS", "ATMEL UC3 Mass Storage USB Device=" + first + ";Generic Flash Disk=" + second);
            controller.LoadDevices(out isNew, out isRemoved);
            Assert.True(isNew);
            Assert.False(isRemoved);
            Assert.Equal(new[] { first }, controller.Devices.Select(d => d.Drive));
            Assert.Equal("ATMEL UC3 Mass Storage USB Device", controller.Devices[0].Name);

            // With the device's disk gone from the list, LoadDevices reports a removal and no new
            // device, and Devices is empty again.
            Environment.SetEnvironmentVariable("WMI_USB_DISKS", "Generic Flash Disk=" + second);
            controller.LoadDevices(out isNew, out isRemoved);
            Assert.False(isNew);
            Assert.True(isRemoved);
            Assert.Empty(controller.Devices);
        }

        [Fact]
        public void ProtocolFilesAreFoundUnderArchiveAndDeleted()
        {
            string drive = NewDevice();
            // A file under Archive that is not a protocol must not be returned.
            File.WriteAllText(Path.Combine(drive, "Archive", "notes.txt"), "");

            List<string> files = form.UIController.GetProtocolFiles(drive).ToList();

            // The names are sorted before comparing, so the order GetProtocolFiles returns does
            // not matter.
            Assert.Equal(new[] { TestData.InLimits, TestData.OutOfLimits }, files.Select(Path.GetFileName).OrderBy(f => f));
            form.UIController.DeleteFiles(files);
            Assert.All(files, f => Assert.False(File.Exists(f)));
        }

        [Fact]
        public void ProgressInsertsNewProtocolsWithTheHeader()
        {
            string drive = NewDevice();
            Controler controler = form.UIController.Controler;
            // The in-limits protocol is stored beforehand, so the import should add only the
            // out-of-limits one, and Count is 1.
            controler.InsertToDB(controler.GetProtocol(TestData.SampleFile(TestData.InLimits)));
            VerificationDevice.Properties.Settings.Default.TesterName = "Jana";
            VerificationDevice.Properties.Settings.Default.Company = "Vodárny";
            VerificationDevice.Properties.Settings.Default.Department = "QA";
            VerificationDevice.Properties.Settings.Default.Location = "Hall 2";
            // The header form is expected to pick up the tester, company, department and location
            // from the settings set just above.
            HeaderInfo header;
            using (var headerForm = new HeaderInfoForm())
            {
                headerForm.Show();
                header = headerForm.GetHeaderInfo();
            }

            var progress = new ProgressForm
            {
                IsSetHeader = true,
                HeaderInfo = header,
                Filenames = form.UIController.GetProtocolFiles(drive).ToList(),
                Controler = controler
            };
            progress.ShowDialog();

            Assert.Equal(1, progress.Count);
            List<Protocol> stored = controler.GetProtocolsFromDB();
            Assert.Equal(2, stored.Count);
            Protocol imported = stored.Single(p => !p.IsOk);
            Assert.Equal(new[] { "Jana", "Vodárny", "QA", "Hall 2" }, new[] { imported.TesterName, imported.Company, imported.Department, imported.Location });
            // The protocol stored before the import keeps no tester name: the header goes only
            // onto the protocols this import inserts.
            Assert.Null(stored.Single(p => p.IsOk).TesterName);
        }
    }
}
