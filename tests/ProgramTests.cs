/*
 * Drives the real main form end to end over the shipped database with the two sample protocols
 * stored. It covers listing, selection, filtering, saving identification, deleting, CSV export,
 * certificate printing and language switching. The constructor copies the shipped database into
 * the output folder, updates it, inserts both samples and shows the form. Dispose closes the form
 * and copies the database back, so each test starts from the same two rows. Tests find child
 * controls by name with Find and pick rows by the electronics serial in the fourth column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controls;
using Core;
using Entities;
using Rennefen.Zenlebex.Entities.Sort;
using VerificationDevice;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main form as the program starts it, over the database in the program's folder, which
    /// starts as the shipped one with the two sample protocols stored.
    /// </summary>
    public sealed class ProgramTests : IDisposable
    {
        private readonly string database = Path.Combine(TestData.OutputDir, "Database.sdf");
        private readonly FormMain form;
        private readonly ProtocolBrowserUC browser;

        public ProgramTests()
        {
            // Both the language instance and the saved setting are set to English, so the form
            // opens in English whatever a previous test chose.
            TestData.UseLanguage("en");
            VerificationDevice.Properties.Settings.Default.Language = "en";
            // Overwrites whatever database an earlier test left behind with the untouched copy.
            File.Copy(TestData.ShippedDatabase, database, true);
            var controler = new Controler(TestData.OutputDir);
            // The database is brought up to date before the sample protocols are inserted into it.
            controler.UpdateDatabase();
            controler.InsertToDB(controler.GetProtocol(TestData.SampleFile(TestData.InLimits)));
            controler.InsertToDB(controler.GetProtocol(TestData.SampleFile(TestData.OutOfLimits)));

            form = new FormMain();
            // Show followed by DoEvents lets the form's load handlers run and fill the list before
            // a test reads it.
            form.Show();
            Application.DoEvents();
            browser = form.protocolBrowserUC1;
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            // Copying the shipped database back throws away the inserts, edits and deletes made
            // during the test.
            File.Copy(TestData.ShippedDatabase, database, true);
        }

        private T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single throws if the name matches no control or several,
            // so a renamed control fails the test.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private ListViewItem Select(string electronicsSN)
        {
            // Selects only the matching row and clears the others. DoEvents lets the detail pane
            // react before the caller reads it, and SelectedItems[0] throws if no row matched.
            foreach (ListViewItem item in browser.listView1.Items)
                item.Selected = item.SubItems[3].Text == electronicsSN;
            Application.DoEvents();
            return browser.listView1.SelectedItems[0];
        }

        [Fact]
        public void StartListsStoredProtocols()
        {
            Assert.Equal("Verification Device", form.Text);
            // The fourth column holds the electronics serial and the fifth the customer tag, and
            // the out-of-limits sample is listed first.
            Assert.Equal(new[] { "E2002", "E1001" }, browser.listView1.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            Assert.Equal("TANK-7", browser.listView1.Items[1].SubItems[4].Text);
            Assert.False(form.UIController.IsProtocolListEmpty);
            // The first row is selected and its values shown.
            Assert.True(browser.listView1.Items[0].Selected);
            Assert.Equal(2, browser.protocolUC1.listView1.Items.Count);
            // A row whose date cell is empty sorts level with any other instead of failing.
            Assert.Equal(0, ((Sorter)browser.listView1.ListViewItemSorter).Compare(browser.listView1.Items[0], new ListViewItem("")));
        }

        [Fact]
        public void SelectionShowsTheProtocolsValues()
        {
            Select("E1001");

            ListView values = browser.protocolUC1.listView1;
            Assert.Equal(new[] { "Coil resistance", "Coil insulation", "FlowDeviation" }, values.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Detail columns run name, value, expected, low limit, high limit and unit.
            Assert.Equal(new[] { "Coil resistance", "55.2", "55", "50", "60", "Ohm" }, values.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal("TANK-7", browser.protocolUC1.textBoxCustomerTag.Text);
        }

        [Fact]
        public void FilterNarrowsTheListOnEachField()
        {
            // The filter applies as soon as a text box changes while the check box is on, so each
            // assertion reads the list right after one edit.
            Find<CheckBox>(browser, "chFilter").Checked = true;
            Func<string[]> listed = () => browser.listView1.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray();

            // The second protocol has no customer tag.
            Find<TextBox>(browser, "tCustomerTag").Text = "TANK";
            // A partial text such as TANK is enough to keep TANK-7.
            Assert.Equal(new[] { "E1001" }, listed());
            Find<TextBox>(browser, "tCustomerTag").Text = "";
            Find<TextBox>(browser, "tElectrSN").Text = "E2";
            Assert.Equal(new[] { "E2002" }, listed());
            // Filters combine: E2 is still in the serial box, and together with a verification
            // device serial no row has, the list is empty.
            Find<TextBox>(browser, "tVdSn").Text = "VD-9";
            Assert.Empty(listed());
            Find<TextBox>(browser, "tVdSn").Text = "";
            Find<TextBox>(browser, "tElectrSN").Text = "";
            // With the other boxes cleared, P alone matches no row.
            Find<TextBox>(browser, "tFmSn").Text = "P";
            Assert.Empty(listed());

            // Unchecking lists both protocols again even though P is still typed.
            Find<CheckBox>(browser, "chFilter").Checked = false;
            Assert.Equal(2, listed().Length);
        }

        [Fact]
        public void IdentificationIsSavedFromTheDetailPane()
        {
            ListViewItem item = Select("E2002");
            ProtocolUC detail = browser.protocolUC1;
            detail.textBoxTesterName.Text = "Petr";
            detail.textBoxCompany.Text = "Vodárny";
            detail.textBoxCustomerTag.Text = "TANK-9";
            detail.textBoxDepartment.Text = "QA";
            detail.textBoxLocation.Text = "Hall 2";
            detail.textBoxProductSN.Text = "P-79";

            // Save updates the list row and the database. Reading through a new Controler checks
            // the stored record, not the form's copy in memory.
            Find<Button>(detail, "buttonSave").PerformClick();

            Assert.Equal("TANK-9", item.SubItems[4].Text);
            Assert.Equal("P-79", item.SubItems[2].Text);
            Protocol stored = new Controler(TestData.OutputDir).GetProtocolsFromDB().Single(p => p.FlowMeter.SerialNumber == "E2002");
            Assert.Equal(new[] { "Petr", "Vodárny", "TANK-9", "QA", "Hall 2", "P-79" },
                new[] { stored.TesterName, stored.Company, stored.CustomerTag, stored.Department, stored.Location, stored.FlowMeter.ProductSN });
        }

        [Fact]
        public void DeleteRemovesTheSelectedProtocols()
        {
            // As the context menu does once the question is answered Yes.
            browser.OnDelete(Select("E1001"));
            // Both calls are made in order before checking, as the menu makes them after a Yes.
            browser.OnDeleteFinish();

            Assert.Equal("E2002", browser.listView1.Items.Cast<ListViewItem>().Single().SubItems[3].Text);
            Assert.Single(new Controler(TestData.OutputDir).GetProtocolsFromDB());
        }

        [Fact]
        public void ExportSelectedWritesOneFileWithTheirValues()
        {
            string file = Path.Combine(TestData.NewTempDir(), "selected.csv");
            foreach (ListViewItem item in browser.listView1.Items)
                item.Selected = true;
            // With no desktop here, xdg-open falls back to $BROWSER, which marks the file opened.
            Environment.SetEnvironmentVariable("BROWSER", "touch %s.opened");

            // The export opens the finished file through the desktop opener. The loop waits up to
            // 100 × 100 ms, ten seconds, for the marker file.
            form.ExportSelectedTo(file);

            for (int i = 0; i < 100 && !File.Exists(file + ".opened"); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(file + ".opened"));

            string[] lines = File.ReadAllLines(file);
            // The header ends with the value names. On the E1001 line, zero point has an empty
            // cell and insulation is written as Infinity.
            Assert.Equal(4, lines.Length);
            Assert.EndsWith(";CoilResistance;ZeroPoint;Insulation;FlowDeviation", lines[0]);
            Assert.Contains(";E1001;VD 100;VD-0042;55.2;;Infinity;0.3;", lines[3]);
        }

        [Fact]
        public void ExportEachWritesAFilePerProtocol()
        {
            string dir = TestData.NewTempDir();
            foreach (ListViewItem item in browser.listView1.Items)
                item.Selected = true;

            form.ExportEachTo(dir);

            // Each file is named by the electronics serial followed by the protocol timestamp,
            // with dashes in place of colons.
            Assert.Equal(new[] { "E1001 2026-03-01 10-20-30.csv", "E2002 2026-03-02 14-05-00.csv" },
                Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f));
            // 64.8 is a value from the failing protocol, so the file holds that protocol's data.
            Assert.Contains("64.8;", File.ReadAllText(Path.Combine(dir, "E2002 2026-03-02 14-05-00.csv")));
        }

        [Fact]
        public void PrintShowsTheCertificate()
        {
            Select("E2002");

            // The certificate opens as a separate form and is found through Application.OpenForms;
            // Single fails if none is open or several are.
            browser.OnPrintCertificate();

            CertificateForm certificate = Application.OpenForms.OfType<CertificateForm>().Single();
            try
            {
                string text = certificate.reportViewer1.ReportText;
                Assert.Equal("Certificate", certificate.Text);
                Assert.DoesNotContain("has not been", text);
                Assert.Contains("Score: FAILED", text);
                Assert.Contains("Name: ZeroPoint", text);
            }
            finally
            {
                // Closed in finally so that a failed check does not leave a second certificate
                // open for later tests.
                certificate.Close();
            }
        }

        [Fact]
        public void LanguageSwitchRelocalizesTheWindow()
        {
            var menu = (MenuStrip)form.MainMenuStrip;
            // The language menu is the last top-level item, and its entries are English then
            // Czech.
            ToolStripMenuItem languages = menu.Items.Cast<ToolStripMenuItem>().Last();
            Assert.Equal(new[] { "English", "Čeština" }, languages.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

            // One click relabels the menu, the browser label, the detail button and the list
            // columns, and stores the choice in settings.
            languages.DropDownItems[1].PerformClick();

            Assert.Equal("Jazyk", languages.Text);
            Assert.Equal("Kontroly", Find<Label>(browser, "label1").Text);
            Assert.Equal("Uložit", Find<Button>(browser.protocolUC1, "buttonSave").Text);
            Assert.Equal("Jednotky", browser.protocolUC1.listView1.Columns[5].Text);
            Assert.Equal("cs", VerificationDevice.Properties.Settings.Default.Language);

            // Switching back shows that relocalizing also works away from a language chosen at
            // runtime, not only from the startup one.
            languages.DropDownItems[0].PerformClick();
            Assert.Equal("Save", Find<Button>(browser.protocolUC1, "buttonSave").Text);
        }
    }
}
