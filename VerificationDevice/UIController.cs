/*
 * Connects the main window to Core.Controler: it tracks removable drives, runs a chain of import
 * dialogs when drives change, loads protocols from the database into the main list view and shows
 * the chosen protocol in a detail control. A device change goes from DeviceChange through
 * LoadDevices to UpdateOpenForm. A finished import offers to delete the source files and then
 * calls Update, which reloads the database and refills the list. Each list item's Tag holds its
 * Protocol, and edits saved in the detail control are written through that Tag and then to the
 * database.
 */
namespace VerificationDevice
{
    using Dorvimex.Globalization.Languages;
    using Entities;
    using Export;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using VerificationDevice.Properties;

    internal class UIController
    {
        private OpenForm openForm;
        private List<DataTransfer.Device> devices;
        private Core.Controler controler;
        private FormMain formMain;
        private List<Entities.Protocol> protocols;
        /// <summary>
        /// While true, ShowProtocolDetail returns at once; InsertProtocolsToListView sets it during
        /// a refill and clears it just before it fills the detail pane itself.
        /// </summary>
        private bool _lockDetailChanges;
        /// <summary>
        /// The main protocol list; each item's Tag holds the Protocol shown in that row.
        /// </summary>
        private ListView lb;        
        private Controls.ProtocolUC uc;

        public Core.Controler Controler
        {
            get { return controler; }
        }

        public List<Entities.Protocol> Protocols
        {
            get { return protocols; }
        }

        /// <summary>
        /// Builds the Controler on the form's database directory and makes
        /// ProtocolIdentificationSave the detail control's save handler.
        /// </summary>
        public UIController(FormMain formMain, ListView lb, Controls.ProtocolUC uc)
        {
            this.uc = uc;
            this.lb = lb;
            this.formMain = formMain;
            this.controler = new Core.Controler(formMain.GetDBDirectory());
            uc.OnSave = ProtocolIdentificationSave;
        }

        public List<DataTransfer.Device> Devices
        {
            get { return devices; }
        }

        internal void SetLocalize()
        {
            if (openForm != null)
            {
                openForm.SetLocalize(Language.Instance);
            }
        }

        internal bool IsProtocolListEmpty
        {
            get { return protocols == null || protocols.Count == 0; }
        }

        /// <summary>
        /// At start-up the device list is only filled and no dialog is shown; later the import
        /// dialog is offered only when a drive was added or removed.
        /// </summary>
        internal void DeviceChange(bool isAfterStart)
        {
            bool isNewDetected, isRemoved;
            LoadDevices(out isNewDetected, out isRemoved);

            if (!isAfterStart && (isNewDetected | isRemoved))
            {
                UpdateOpenForm(isNewDetected, isRemoved);
            }
        }

        /// <summary>
        /// Matches drives by Drive: new ones are appended and flagged, vanished ones are removed
        /// and flagged. On the first call the kept list is the fresh list itself, so neither flag
        /// is set. Example: kept C and E, now C and F; F is appended (isNewDetected), then E is
        /// removed (isRemoved), leaving C and F.
        /// </summary>
        internal void LoadDevices(out bool isNewDetected, out bool isRemoved)
        {
            isNewDetected = false;
            isRemoved = false;

            List<DataTransfer.Device> tmp = DataTransfer.Device.GetDrives();

            if (devices == null)
            {
                devices = tmp;
            }

            foreach (DataTransfer.Device newDevice in tmp)
            {
                if (!devices.Exists(d => d.Drive == newDevice.Drive))
                {
                    devices.Add(newDevice);
                    isNewDetected = true;
                }
            }

            for (int i = 0; i < devices.Count; i++)
            {
                DataTransfer.Device oldDevice = devices[i];

                if (!tmp.Exists(d => d.Drive == oldDevice.Drive))
                {
                    devices.RemoveAll(d => d.Drive == oldDevice.Drive);
                    // The next entry has moved to index i, so it is checked next.
                    i--;
                    isRemoved = true;
                }
            }
        }

        /// <summary>
        /// When no open dialog is showing, this runs the import: pick files, optionally set a
        /// header, import in ProgressForm, offer deletion, then reload. When the dialog is already
        /// showing, it only refreshes it. OnProtocolsUpdated runs in every branch.
        /// </summary>
        internal void UpdateOpenForm(bool isNewDetected, bool isRemoved)
        {
            if (openForm == null || !openForm.Visible)
            {
                // A removal that leaves no drives skips the dialog, and so does a new drive in the
                // same change. A removal that leaves one drive still shows it, and so does any
                // change with no removal.
                if (!isRemoved || devices.Count != 0)
                {
                    if (openForm == null)
                    {
                        openForm = new OpenForm(this);
                    }
                    else
                    {
                        openForm.Visible = true;
                    }

                    // The import runs only when the user confirms and has chosen at least one
                    // file.
                    if (openForm.ShowDialog() == DialogResult.OK && openForm.Filenames.Count > 0)
                    {
                        int countOfImportedFiles;
                        try
                        {
                            var f = new HeaderInfoForm();
                            bool isHeaderSet = f.ShowDialog() == DialogResult.Yes;

                            if (isHeaderSet)
                            {
                                // The header settings are saved only when the header dialog is
                                // answered Yes.
                                Settings.Default.Save();
                            }

                            formMain.Cursor = Cursors.WaitCursor;
                            var pf = new ProgressForm
                                         {
                                             IsSetHeader = isHeaderSet,
                                             HeaderInfo = f.GetHeaderInfo(),
                                             Filenames = openForm.Filenames,
                                             Controler = controler
                                         };

                            pf.ShowDialog();
                            // The count is read before the form is disposed.
                            countOfImportedFiles = pf.Count;
                            pf.Dispose();
                            f.Dispose();
                        }
                        finally
                        {
                            // The cursor is reset even if a dialog or the import throws. The
                            // exception then leaves the method, so no deletion is offered.
                            formMain.Cursor = Cursors.Default;
                        }

                        // All chosen files are offered for deletion, not just the imported ones.
                        // Example: 5 chosen and 3 imported gives a message with 3 and 5, and Yes
                        // deletes all 5.
                        DeleteQuery(openForm.Filenames, countOfImportedFiles);
                        Update();
                    }
                    // Disposed and cleared so the next device change builds a new dialog instead
                    // of reusing this one.
                    openForm.Dispose();
                    openForm = null;
                }
            }
            else
            {
                openForm.UpdateDate();
            }
            formMain.OnProtocolsUpdated();
        }

        internal string[] GetProtocolFiles(string logicalDrive)
        {
            // Searches the Archive folder under the drive root and all of its subfolders.
            // Directory.GetFiles throws if that folder does not exist.
            return Directory.GetFiles(logicalDrive + @"\Archive", "*.xml", SearchOption.AllDirectories);
        }

        internal void DeleteQuery(List<string> filenames, int count)
        {
            string msg = string.Format(Language.Instance.Get("OpenForm.DeleteQuery.Text"), count, filenames.Count, Environment.NewLine);
            string category = Language.Instance.Get("Application.Name");

            // No is the default button, so pressing Enter keeps the files.
            if (MessageBox.Show(formMain, msg, category, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                try
                {
                    formMain.Cursor = Cursors.WaitCursor;
                    DeleteFiles(filenames);
                }
                finally
                {
                    formMain.Cursor = Cursors.Default;
                }
            }
        }

        internal void DeleteFiles(List<string> filenames)
        {
            foreach (string file in filenames)
            {
                // The loop stops at the first file that cannot be deleted, and the files after it
                // remain.
                File.Delete(file);
            }
        }

        /// <summary>
        /// Replaces the in-memory list and refills the view with no filter.
        /// </summary>
        internal void LoadProtocolsFromDB()
        {
            this.protocols = controler.GetProtocolsFromDB();
            InsertProtocolsToListView(null);
        }

        #region List view

        /// <summary>
        /// The sorter is taken off while items are added and put back once they are all in. The
        /// detail pane gets protocols[0], the first entry of the unfiltered list, or is cleared
        /// when the list is empty.
        /// </summary>
        internal void InsertProtocolsToListView(ProtocolFilter filter)
        {
            _lockDetailChanges = true;
            lb.SuspendLayout();
            lb.BeginUpdate();
            lb.Items.Clear();
            IComparer tmp = lb.ListViewItemSorter;
            lb.ListViewItemSorter = null;

            var items = new List<ListViewItem>();
            foreach (var item in protocols)
            {
                bool isApply = true;
                if (filter != null)
                {
                    isApply = ApplyFilter(item, filter);
                }

                if (isApply)
                {
                    var lvItem = new ListViewItem(item.Date.ToString(), 0);
                    items.Add(lvItem);
                    lvItem.Tag = item;

                    // Image 0 marks a normal protocol and image 1 marks one that is not OK.
                    if (!item.IsOk) lvItem.ImageIndex = 1;

                    // The column order is fixed: 1 product name, 2 ProductSN, 3 flow meter serial,
                    // 4 customer tag, 5 verification device serial. ProtocolIdentificationSave
                    // writes cells 2 and 4 by index.
                    lvItem.SubItems.Add(item.FlowMeterProductName);
                    lvItem.SubItems.Add(item.FlowMeter.ProductSN);
                    lvItem.SubItems.Add(item.FlowMeterSerialNumber);
                    lvItem.SubItems.Add(item.CustomerTag);
                    lvItem.SubItems.Add(item.VerificationDevice.SerialNumber);
                }
            }
            lb.Items.AddRange(items.ToArray());
            _lockDetailChanges = false;
            if (protocols.Count > 0)
                ShowProtocolDetail(protocols[0], uc);
            else
                ShowProtocolDetail(null, uc);

            lb.ListViewItemSorter = tmp;
            lb.EndUpdate();
            lb.ResumeLayout();
            formMain.ResumeLayout();
        }

        /// <summary>
        /// An empty filter field adds no condition, and each non-empty field must occur as a
        /// case-sensitive substring. Example: ProductSN "12" matches "A123". A disabled filter
        /// passes every protocol.
        /// </summary>
        private bool ApplyFilter(Protocol item, ProtocolFilter filter)
        {
            bool toReturn = true;

            if (!filter.IsEnabled) return true;

            // ProductSN and CustomerTag, which a protocol may lack, are checked for null first. The
            // serial numbers are used directly.
            toReturn &= filter.ProductSN == string.Empty || (item.FlowMeter.ProductSN != null && item.FlowMeter.ProductSN.Contains(filter.ProductSN));
            toReturn &= filter.VerificationDeviceSN == string.Empty || item.VerificationDevice.SerialNumber.Contains(filter.VerificationDeviceSN);
            toReturn &= filter.ElectronicsSN == string.Empty || item.FlowMeter.SerialNumber.Contains(filter.ElectronicsSN);
            toReturn &= filter.CustomerTag == string.Empty || (item.CustomerTag != null && item.CustomerTag.Contains(filter.CustomerTag));

            return toReturn;
        }

        internal void ShowProtocolDetail(Protocol protocol, Controls.ProtocolUC uc)
        {
            if (_lockDetailChanges) return;

            // This lb is the detail control's list, not the main list field.
            var lb = uc.listView1;
            lb.Items.Clear();
            // A null protocol clears the measurement rows but leaves the text boxes holding the
            // previous values.
            if (protocol != null)
            {
                foreach (Protocol.MeasuredData md in protocol.Data)
                {
                    var lvItem = lb.Items.Add(md.Name, 0);

                    // Out-of-limit values get a pale red background and image 1.
                    if (md.IsOutOfLimit)
                    {
                        lvItem.BackColor = Color.FromArgb(255, 236, 236);
                        lvItem.ImageIndex = 1;
                    }

                    lvItem.SubItems.Add(md.ValueAsString);
                    lvItem.SubItems.Add(md.ExpectedAsString);
                    lvItem.SubItems.Add(md.LoLimitAsString);
                    lvItem.SubItems.Add(md.HiLimitAsString);
                    lvItem.SubItems.Add(md.Units);
                }

                uc.textBoxTesterName.Text = protocol.TesterName;
                uc.textBoxCompany.Text = protocol.Company;
                uc.textBoxCustomerTag.Text = protocol.CustomerTag;
                uc.textBoxDepartment.Text = protocol.Department;
                uc.textBoxLocation.Text = protocol.Location;
                uc.textBoxProductSN.Text = protocol.FlowMeter.ProductSN;
            }
        }

        #endregion

        #region Export

        private static void PreviewFile(string destFile)
        {
            // Nothing is opened if the export left no file at that path.
            if (File.Exists(destFile))
            {
                // Opens the exported file with the program the desktop associates with its
                // extension. Mono does not hand a data file on to the desktop's handler
                // (mono/mono#19836), so on Unix that handler, xdg-open, is started directly.
                var p = Environment.OSVersion.Platform == PlatformID.Unix
                    ? new Process { StartInfo = { FileName = "xdg-open", Arguments = "\"" + destFile + "\"" } }
                    : new Process { StartInfo = { FileName = destFile } };
                p.Start();
            }
        }

        /// <summary>
        /// Writes all protocols to a single CSV file and then opens it.
        /// </summary>
        public void ExportEverythingToOneFile(string filename, List<Entities.Protocol> protocols)
        {
            new CsvExport().ExportEverythingToOneFile(filename, protocols, false);
            PreviewFile(filename);
        }

        /// <summary>
        /// Writes the protocols into the directory and opens nothing.
        /// </summary>
        public void ExportEachToOneFile(string directory, List<Entities.Protocol> protocols)
        {
            new CsvExport().ExportEachToOneFile(directory, protocols);
        }

        #endregion

        /// <summary>
        /// After the reload, the first row is selected when no row is selected and the list has
        /// rows.
        /// </summary>
        internal void Update()
        {
            LoadProtocolsFromDB();
            if (lb.SelectedItems.Count == 0 && lb.Items.Count > 0)
            {
                lb.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Deletes only in the database; the list keeps the row until FinishDeleteProtocol reloads
        /// it, so several deletions can share one reload.
        /// </summary>
        internal void DeleteProtocol(Protocol protocol)
        {
            controler.DeleteProtocol(protocol);
        }

        internal void FinishDeleteProtocol()
        {
            Update();
        }

        /// <summary>
        /// Does nothing without a selection. Copies the detail text boxes into the selected row's
        /// Protocol, updates the row's ProductSN and customer tag cells to match, and then stores
        /// the identification through the Controler.
        /// </summary>
        private void ProtocolIdentificationSave(object sender, EventArgs e)
        {
            if (lb.SelectedItems.Count > 0 && lb.Items.Count > 0)
            {
                var protocol = lb.SelectedItems[0].Tag as Protocol;

                protocol.TesterName = uc.textBoxTesterName.Text;
                protocol.Company = uc.textBoxCompany.Text;
                protocol.CustomerTag = uc.textBoxCustomerTag.Text;
                protocol.Department = uc.textBoxDepartment.Text;
                protocol.Location = uc.textBoxLocation.Text;
                protocol.FlowMeter.ProductSN = uc.textBoxProductSN.Text;

                lb.SelectedItems[0].SubItems[4].Text = protocol.CustomerTag;
                lb.SelectedItems[0].SubItems[2].Text = protocol.FlowMeter.ProductSN;

                controler.UpdateProtocolIdentification(protocol);
            }
        }
    }
}
