/*
 * The main window links the protocol browser control to a UIController built on Load, and sends
 * browser and menu actions (select, delete, print, export, language change) through it. Load runs
 * in order: the browser is initialised, the controller is built from the browser's list view and
 * detail pane, delegates are assigned, the database is updated, the language menu is built and
 * applied, devices are scanned and the list is filled. Print and export menu items are enabled
 * only while the protocol list is not empty. Windows device-change messages trigger a rescan once
 * the controller exists.
 */
namespace VerificationDevice
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Dorvimex.Globalization.Languages;
    using Entities;
    using LocalizationControls.Controls;
    using VerificationDevice.Properties;

    /// <summary>
    /// Main window: the protocol browser and the menu; joins the browser's delegates to the
    /// UIController.
    /// </summary>
    internal partial class FormMain : LocForm
    {
        /// <summary>
        /// Windows message sent when a device is attached or removed; WndProc reacts to it.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;

        /// <summary>
        /// Null until FormMain_Load runs; WndProc checks for null because messages can arrive
        /// before that.
        /// </summary>
        private UIController uiController;

        public FormMain()
        {
            InitializeComponent();
        }

        internal UIController UIController
        {
            get { return uiController; }
        }

        /// <summary>
        /// The program's folder, where the build puts Database.sdf.
        /// </summary>
        internal string GetDBDirectory()
        {
            // GetDirectoryName strips the file name, so for a program at C:\App\X.exe this returns
            // C:\App.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Print and export need at least one protocol in the list.
        /// </summary>
        internal void OnProtocolsUpdated()
        {
            // The same flag drives all three items, so they are always enabled or disabled
            // together.
            bool hasProtocols = !this.uiController.IsProtocolListEmpty;
            this.miPrint.Enabled = hasProtocols;
            this.miExportSelected.Enabled = hasProtocols;
            this.miExportEach.Enabled = hasProtocols;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Init must come before the controller is built, because the controller takes the
            // browser's listView1 and protocolUC1.
            this.protocolBrowserUC1.Init();
            this.protocolBrowserUC1.IsDeveloper = false;
            this.uiController = new UIController(this, this.protocolBrowserUC1.listView1, this.protocolBrowserUC1.protocolUC1);

            this.protocolBrowserUC1.OnSelectedIndexChanged = this.ProtocolSelected;
            this.protocolBrowserUC1.OnUpdateFilter = this.uiController.InsertProtocolsToListView;
            // Every list item's Tag must hold a Protocol; any other Tag makes this cast throw
            // InvalidCastException.
            this.protocolBrowserUC1.OnDelete = item => this.uiController.DeleteProtocol((Protocol)item.Tag);
            this.protocolBrowserUC1.OnDeleteFinish = this.FinishDelete;
            this.protocolBrowserUC1.OnPrintCertificate = this.PrintCertificate;
            this.protocolBrowserUC1.OnExportSelected = this.ExportSelected;

            // The database is updated before Update fills the list at the end of Load.
            this.uiController.Controler.UpdateDatabase();

            // One menu item per language, with its key in Tag; both ChangeLanguage and the check
            // marks in SetLocalize use that key.
            foreach (LanguageInfo language in Language.Instance.Languages)
            {
                var item = new ToolStripMenuItem(language.Name) { Tag = language.Key };
                item.Click += this.miLanguageItem_Click;
                this.miLanguage.DropDownItems.Add(item);
            }
            // Called after the language items exist, so the current language's check mark gets
            // set.
            this.SetLocalize(Language.Instance);

            // The first scan passes true; later scans from WndProc pass false.
            this.uiController.DeviceChange(true);
            this.uiController.Update();
            // Runs after Update, so the menu state matches the freshly filled list.
            this.OnProtocolsUpdated();
        }

        protected override void WndProc(ref Message m)
        {
            // The base handles every message first, so normal processing is not skipped for device
            // changes.
            base.WndProc(ref m);
            if (m.Msg == WM_DEVICECHANGE && this.uiController != null)
            {
                this.uiController.DeviceChange(false);
            }
        }

        #region Localization

        public override void SetLocalize(ILanguage language)
        {
            base.SetLocalize(language);
            this.Text = language.Get("Application.Name");
            this.miFile.Text = language.Get("MainMenu.File");
            this.miOpenDevice.Text = language.Get("MainMenu.OpenDevice");
            this.miPrint.Text = language.Get("MainMenu.Print");
            this.miExportSelected.Text = language.Get("MainMenu.ExportSelected");
            this.miExportEach.Text = language.Get("MainMenu.ExportEach");
            this.miExit.Text = language.Get("MainMenu.Exit");
            this.miLanguage.Text = language.Get("MainMenu.Language");
            foreach (ToolStripMenuItem item in this.miLanguage.DropDownItems)
            {
                // Only the item whose key equals the saved language, ignoring case, is checked.
                // For example, Tag "EN" matches a saved "en".
                item.Checked = string.Equals((string)item.Tag, Settings.Default.Language, StringComparison.InvariantCultureIgnoreCase);
            }
            this.protocolBrowserUC1.SetLocalize();
            this.protocolBrowserUC1.protocolUC1.SetLocalize();
        }

        /// <summary>
        /// The language is loaded before its key is saved, and saved before SetLocalize, so the
        /// check mark moves to the new item. The form's texts are refreshed first, then the
        /// controller's.
        /// </summary>
        internal void ChangeLanguage(string key)
        {
            ((Dorvimex.Globalization.ExcelXml.Language)Language.Instance).LoadByKey(key);
            Settings.Default.Language = key;
            Settings.Default.Save();
            this.SetLocalize(Language.Instance);
            this.uiController.SetLocalize();
        }

        private void miLanguageItem_Click(object sender, EventArgs e)
        {
            this.ChangeLanguage((string)((ToolStripMenuItem)sender).Tag);
        }

        #endregion

        #region Protocol browser

        private List<Protocol> GetSelectedProtocols()
        {
            // The selection is passed to Controler.LoadDatasForAll before it is returned, so
            // ShowProtocolDetail, the certificate and both exports all receive the list after that
            // call.
            List<Protocol> selected = this.protocolBrowserUC1.listView1.SelectedItems
                .Cast<ListViewItem>().Select(item => (Protocol)item.Tag).ToList();
            this.uiController.Controler.LoadDatasForAll(selected);
            return selected;
        }

        private void ProtocolSelected(object sender, EventArgs e)
        {
            List<Protocol> selected = this.GetSelectedProtocols();
            // Selection events can fire with nothing selected; then the detail pane is left as it
            // was. With several protocols selected, only the first is shown.
            if (selected.Count > 0)
            {
                this.uiController.ShowProtocolDetail(selected[0], this.protocolBrowserUC1.protocolUC1);
            }
        }

        private void FinishDelete()
        {
            this.uiController.FinishDeleteProtocol();
            // A delete can empty the list, so the menu state is recomputed.
            this.OnProtocolsUpdated();
        }

        private void PrintCertificate()
        {
            List<Protocol> selected = this.GetSelectedProtocols();
            if (selected.Count > 0)
            {
                // A new form is created on each call, and Show does not block, so several
                // certificates can be open at once.
                new CertificateForm().ShowCertificate(this, this.uiController.Controler, selected[0]);
            }
        }

        private void ExportSelected()
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = Language.Instance.Get("MainMenu.ExportSelected.Filter");
                // The extension is added when the user types a name without one; for example
                // "report" becomes "report.csv".
                dialog.DefaultExt = "csv";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Any export exception is shown in a message box instead of escaping the menu
                    // or browser handler.
                    try
                    {
                        this.ExportSelectedTo(dialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        this.ShowExportError(ex);
                    }
                }
            }
        }

        internal void ExportSelectedTo(string fileName)
        {
            this.uiController.ExportEverythingToOneFile(fileName, this.GetSelectedProtocols());
        }

        internal void ExportEachTo(string directory)
        {
            this.uiController.ExportEachToOneFile(directory, this.GetSelectedProtocols());
        }

        /// <summary>
        /// An export that could not write every file or row says so, instead of ending the program.
        /// </summary>
        private void ShowExportError(Exception ex)
        {
            MessageBox.Show(this, ex.Message, Language.Instance.Get("Application.Name"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Main menu

        private void miOpenDevice_Click(object sender, EventArgs e)
        {
            bool isNewDetected, isRemoved;
            // The flags LoadDevices reports are not used here; this path always passes false,
            // false to UpdateOpenForm.
            this.uiController.LoadDevices(out isNewDetected, out isRemoved);
            this.uiController.UpdateOpenForm(false, false);
        }

        private void miPrint_Click(object sender, EventArgs e)
        {
            // The menu and the browser's OnPrintCertificate both use PrintCertificate, so both
            // print the first selected protocol.
            this.PrintCertificate();
        }

        private void miExportSelected_Click(object sender, EventArgs e)
        {
            this.ExportSelected();
        }

        private void miExportEach_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = Language.Instance.Get("MainMenu.ExportEach.Description");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The folder comes from the dialog; an error while writing is reported in
                        // the same way as for Export selected.
                        this.ExportEachTo(dialog.SelectedPath);
                    }
                    catch (Exception ex)
                    {
                        this.ShowExportError(ex);
                    }
                }
            }
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
