/*
 * Builds a check-box list from the controller's devices and their protocol files when constructed,
 * keeping each file's full path in the item's Tag and showing only its name. The caller reads the
 * ticked paths through Filenames. UpdateDate can be called again to rebuild the list, which
 * discards earlier ticks.
 */
namespace VerificationDevice
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Dorvimex.Globalization.Languages;
    using LocalizationControls.Controls;

    /// <summary>
    /// Lists the protocol files of every attached device, all ticked; OK imports the ticked ones.
    /// </summary>
    internal partial class OpenForm : LocForm
    {
        private readonly UIController controller;

        public OpenForm(UIController controller)
        {
            // The controller must be stored before UpdateDate runs, because UpdateDate reads its
            // devices, and InitializeComponent must run first because it creates listViewFiles.
            this.controller = controller;
            InitializeComponent();
            this.UpdateDate();
        }

        /// <summary>
        /// The ticked files.
        /// </summary>
        public List<string> Filenames
        {
            get
            {
                var filenames = new List<string>();
                foreach (ListViewItem item in this.listViewFiles.CheckedItems)
                {
                    // Tag holds the full path, while the visible text is only the file name, so a
                    // row shown as "a.xml" can give back "E:\P\a.xml".
                    filenames.Add((string)item.Tag);
                }
                return filenames;
            }
        }

        /// <summary>
        /// Refills the list from the devices attached now.
        /// </summary>
        public void UpdateDate()
        {
            // BeginUpdate stops redrawing until EndUpdate, and Clear removes the old rows before
            // the list is refilled.
            this.listViewFiles.BeginUpdate();
            this.listViewFiles.Items.Clear();
            foreach (DataTransfer.Device device in this.controller.Devices)
            {
                foreach (string file in this.controller.GetProtocolFiles(device.Drive))
                {
                    var item = new ListViewItem(System.IO.Path.GetFileName(file)) { Tag = file, Checked = true };
                    // The second column reads as device name then drive, for example "Logger
                    // (E:)".
                    item.SubItems.Add(string.Format("{0} ({1})", device.Name, device.Drive));
                    this.listViewFiles.Items.Add(item);
                }
            }
            this.listViewFiles.EndUpdate();
        }

        private void OpenForm_Load(object sender, EventArgs e)
        {
            this.SetLocalize(Language.Instance);
            this.Text = Language.Instance.Get(this.TextLanguageKey);
        }

        public override void SetLocalize(ILanguage language)
        {
            base.SetLocalize(language);
            // The designer gives the two column headers no text or language key, so they get their
            // titles here.
            this.columnHeaderFile.Text = language.Get("OpenForm.Column.File");
            this.columnHeaderDevice.Text = language.Get("OpenForm.Column.Device");
        }
    }
}
