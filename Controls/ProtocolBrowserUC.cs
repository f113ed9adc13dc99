/*
 * Shows a list of records on the left and a ProtocolUC on the right. The host supplies callbacks,
 * and the control forwards selection, delete, print, export and filter changes to them. It
 * reorders the list when a column header is clicked. A header panel grows to show the filter text
 * boxes when the filter box is checked. Init must run before the user clicks a column header,
 * because it creates the sorter that the click handler reads.
 */
using System;
using System.Windows.Forms;
using Rennefen.Zenlebex.Entities.Sort;
using Entities;
using LocalizationControls.Controls;

namespace Controls
{
    public partial class ProtocolBrowserUC : UserControl
    {
        #region Delegates
        /// <summary>
        /// Callback types the host assigns through the properties below. The control keeps no data
        /// of its own beyond the sorter and the filter.
        /// </summary>
        public delegate void OnDeleteDelegate(ListViewItem item);
        public delegate void OnDeleteFinishDelegate();
        public delegate void OnPrintCertificateDelegate();
        public delegate void OnUpdateFilterDelegate(ProtocolFilter filter);
        #endregion
        
        #region Private attributes
        /// <summary>
        /// Stays null until Init runs. listView1_ColumnClick dereferences it.
        /// </summary>
        private Sorter sorter;
        private EventHandler onSelectedIndexChanged;
        private OnDeleteDelegate onDelete;
        private OnPrintCertificateDelegate onExportSelected;
        private OnPrintCertificateDelegate onPrintCertificate;
        private OnDeleteFinishDelegate onDeleteFinish;
        private OnUpdateFilterDelegate onUpdateFilter;
        /// <summary>
        /// One instance is reused: UpdateFilter overwrites its fields and passes the same object on
        /// every call. A receiver that keeps the reference sees later edits.
        /// </summary>
        private ProtocolFilter filter = new ProtocolFilter();
        #endregion

        #region Properties
        public EventHandler OnSelectedIndexChanged
        {
            get { return onSelectedIndexChanged; }
            set { onSelectedIndexChanged = value; }
        }
        /// <summary>
        /// Write-only. It shows or hides the developer item in the list's context menu.
        /// </summary>
        public bool IsDeveloper
        {
            set
            {
                this.uložitDoDBVývojToolStripMenuItem.Visible = value;
            }
        }
        /// <summary>
        /// Called once for each selected item when the user confirms a delete. The handler calls it
        /// without a null check, so the host must set it and OnDeleteFinish before the menu is
        /// used.
        /// </summary>
        public OnDeleteDelegate OnDelete
        {
            get { return onDelete; }
            set { onDelete = value; }
        }
        public OnPrintCertificateDelegate OnExportSelected
        {
            get { return onExportSelected; }
            set { onExportSelected = value; }
        }
        public OnPrintCertificateDelegate OnPrintCertificate
        {
            get { return onPrintCertificate; }
            set { onPrintCertificate = value; }
        }
        public OnDeleteFinishDelegate OnDeleteFinish
        {
            get { return onDeleteFinish; }
            set { onDeleteFinish = value; }
        }

        public OnUpdateFilterDelegate OnUpdateFilter
        {
            get { return onUpdateFilter; }
            set { onUpdateFilter = value; }
        }
        #endregion

        public ProtocolBrowserUC()
        {
            InitializeComponent();
        }

        #region Public methods
        /// <summary>
        /// Sets the initial order to column 0 descending, compared as dates. Image index 3 matches
        /// the descending icon that listView1_ColumnClick uses.
        /// </summary>
        public void Init()
        {
            sorter = new Sorter(0, Direction.Descending);
            // The first column has a date value, so sort by datetime
            sorter.SortAsDateTime = sorter.SortColumn == 0;

            // The sort icons come from the child control's image list, so indices 2 and 3 refer to
            // that list.
            this.listView1.SmallImageList = this.protocolUC1.listView1.SmallImageList;
            this.listView1.ListViewItemSorter = sorter;
            this.listView1.Columns[0].ImageIndex = 3;
            this.SetLocalize();
            this.protocolUC1.SetLocalize();

            // Brings the header height in line with the checkbox, using the same rule as
            // chFilter_CheckedChanged.
            this.panelBrowserHeader.Height = chFilter.Checked ? 75 : 28;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Passes the list view as sender, so a handler can read its SelectedItems.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSelectedIndexChanged != null)
                onSelectedIndexChanged(sender, e);
        }
        #endregion

        #region Localization

        public void SetLocalize()
        {
            // Texts are looked up only at run time. In design mode the designer texts stay.
            if (!this.DesignMode)
            {
                this.columnHeader1.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.MeasureList.Column.Date");
                this.columnHeader2.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.MeasureList.Column.Name");
                this.columnHeader3.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.MeasureList.Column.ProductSerialNumber");
                this.columnHeader4.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.MeasureList.Column.SerialNumber");
                this.columnHeader5.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Certificate.Measurement.CustomerTag");
                this.columnHeader6.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Certificate.VerificationDeviceSection.Label");
                this.label1.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.MeasureList.Checks");
                this.deleteItemsToolStripMenuItem.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.MeasureList.Delete.Text");
                this.miPrint2.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("MainMenu.Print");
                this.miExportSelected.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("MainMenu.ExportSelected");
                this.toolStripMenuItemPrint3.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("MainMenu.Print");
            }
        }

        #endregion

        #region Context menus

        private void deleteItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The second button (No) is the default, so pressing Enter does not delete.
            if(MessageBox.Show(
                Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.MeasureList.Delete.AreYouSureQuestion"),
                Dorvimex.Globalization.Languages.Language.Instance.Get("Application.Name"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                )
            {
            // finally restores the cursor even if an OnDelete callback throws. In that case
            // OnDeleteFinish is skipped, because it is called only after the loop completes.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (ListViewItem li in listView1.SelectedItems)
                {
                                OnDelete(li);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
                OnDeleteFinish();
            }
        }

        /// <summary>
        /// Both print menu items, on the list and on the detail view, route to the same callback.
        /// </summary>
        private void print2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            onPrintCertificate();
        }

        private void toolStripMenuItemPrint3_Click(object sender, EventArgs e)
        {
            onPrintCertificate();
        }
        #endregion

        private void miExportSelected_Click(object sender, EventArgs e)
        {
            OnExportSelected();
        }

        /// <summary>
        /// Example: the list is sorted by column 0 descending and the user clicks column 2. Column
        /// 0 loses its icon, column 2 becomes ascending with image 2, and dates are no longer
        /// parsed. Clicking column 2 again makes it descending with image 3.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Turn off the imageindex of the 'old' sort column
            listView1.Columns[sorter.SortColumn].ImageIndex = -1;
            // Resets the old sort column's alignment along with its icon.
            listView1.Columns[this.sorter.SortColumn].TextAlign = HorizontalAlignment.Left;
            
            // If this is the same column as clicked on last time
            // we need to switch sortdirection
            if (e.Column == sorter.SortColumn)
            {
                sorter.SortDirection = sorter.SortDirection == Direction.Ascending ? Direction.Descending : Direction.Ascending;
            }
            else
            {
                sorter.SortColumn = e.Column;
                sorter.SortDirection = Direction.Ascending;
            }
            // The first column has a date value, so sort by datetime
            sorter.SortAsDateTime = sorter.SortColumn == 0;
            // Change the image on the new sort column
            listView1.Columns[e.Column].ImageIndex = sorter.SortDirection == Direction.Ascending ? 2 : 3;
            // Reorders the items with the updated sorter. The sorter was assigned in Init, so it
            // must exist by now.
            this.listView1.Sort();
        }

        private void uložitDoDBVývojToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void chFilter_CheckedChanged(object sender, EventArgs e)
        {
            // 75 pixels shows the serial-number and tag boxes; 28 leaves only the title row and
            // the checkbox.
            panelBrowserHeader.Height = chFilter.Checked ? 75 : 28;
            this.UpdateFilter(true);
        }

        /// <summary>
        /// Also wired to tVdSn and tElectrSN, so typing in any of the three serial-number boxes
        /// refreshes the filter.
        /// </summary>
        private void tFmSn_TextChanged(object sender, EventArgs e)
        {
            this.UpdateFilter(false);
        }

        /// <summary>
        /// Does nothing when no callback is set. Text edits always notify. A checkbox toggle
        /// notifies only when IsEmpty reports false. For example, toggling the box with every field
        /// blank raises no callback, while each keystroke in a box raises one.
        /// </summary>
        private void UpdateFilter(bool isFromCheck)
        {
            if (this.onUpdateFilter != null)
            {
                this.filter.IsEnabled = this.chFilter.Checked;
                this.filter.ProductSN = this.tFmSn.Text;
                this.filter.VerificationDeviceSN = this.tVdSn.Text;
                this.filter.ElectronicsSN = this.tElectrSN.Text;
                this.filter.CustomerTag = this.tCustomerTag.Text;
                if (!isFromCheck || !this.filter.IsEmpty())
                {
                    this.onUpdateFilter(this.filter);
                }
            }
        }

        /// <summary>
        /// Takes the same path as the serial-number boxes, so each keystroke notifies the host.
        /// </summary>
        private void tCustomerTag_TextChanged(object sender, EventArgs e)
        {
            this.UpdateFilter(false);
        }

    }
}
