/*
 * Runs the import synchronously in the Shown handler, so the caller sets Filenames, Controler,
 * IsSetHeader and HeaderInfo before showing the form. Each file is read into a protocol and then
 * stamped with the header when asked. The form closes itself, after which Count holds the number
 * of protocols inserted.
 */
namespace VerificationDevice
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Dorvimex.Globalization.Languages;
    using Entities;
    using LocalizationControls.Controls;

    /// <summary>
    /// Imports the chosen files when shown, with a progress bar, then closes. A file that gives no
    /// protocol, or whose protocol date is already stored, is not inserted.
    /// </summary>
    internal partial class ProgressForm : LocForm
    {
        public ProgressForm()
        {
            InitializeComponent();
        }

        public bool IsSetHeader { get; set; }

        public HeaderInfo HeaderInfo { get; set; }

        public List<string> Filenames { get; set; }

        public Core.Controler Controler { get; set; }

        /// <summary>
        /// The number of protocols inserted.
        /// </summary>
        public int Count { get; private set; }

        private void ProgressForm_Load(object sender, EventArgs e)
        {
            this.SetLocalize(Language.Instance);
            this.Text = Language.Instance.Get(this.TextLanguageKey);
        }

        private void ProgressForm_Shown(object sender, EventArgs e)
        {
            // Value goes up once per file, whether the file is inserted or skipped, so it reaches
            // Maximum on the last file; an empty list closes the form at once.
            this.progressBar1.Maximum = this.Filenames.Count;
            foreach (string file in this.Filenames)
            {
                Protocol protocol = this.Controler.GetProtocol(file);
                if (protocol != null && !this.Controler.GetExistInDBByDate(protocol.Date))
                {
                    // HeaderInfo is read only when IsSetHeader is true, so it may be left unset
                    // otherwise.
                    if (this.IsSetHeader)
                    {
                        protocol.TesterName = this.HeaderInfo.TesterName;
                        protocol.Company = this.HeaderInfo.Company;
                        protocol.Department = this.HeaderInfo.Department;
                        protocol.Location = this.HeaderInfo.Location;
                    }
                    this.Controler.InsertToDB(protocol);
                    this.Count++;
                }
                this.progressBar1.Value++;
                // The loop runs on the UI thread, so DoEvents lets the bar and label repaint
                // between files.
                Application.DoEvents();
            }
            this.Close();
        }
    }
}
