/*
 * Shows a protocol's measured values in a details list under a panel of editable identification
 * text boxes, and passes the Save button's click to whatever handler the owner put in OnSave. The
 * designer gives the column headers no text, so they stay blank until SetLocalize is called. The
 * owner calls it again after each language change.
 */
using System;
using System.Windows.Forms;

namespace Controls
{
    /// <summary>
    /// Detail pane of one protocol: its measured values and the identification fields that can be
    /// edited and saved.
    /// </summary>
    public partial class ProtocolUC : UserControl
    {
        /// <summary>
        /// A single handler rather than an event: setting OnSave replaces any earlier handler, and
        /// the field may stay null.
        /// </summary>
        private EventHandler onSave;

        /// <summary>
        /// Raised when the Save button is pressed.
        /// </summary>
        public EventHandler OnSave
        {
            get { return onSave; }
            set { onSave = value; }
        }

        public ProtocolUC()
        {
            InitializeComponent();
        }

        #region Localization

        public void SetLocalize()
        {
            // In the designer, the headers keep their blank designer text and no language lookup
            // runs.
            if (!this.DesignMode)
            {
                this.columnHeaderName.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.Detail.Column.Name");
                this.columnHeaderValue.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.Detail.Column.Value");
                this.columnHeaderExpected.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.Detail.Column.Expected");
                this.columnHeaderLoLimit.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.Detail.Column.LoLimit");
                this.columnHeaderHiLimit.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.Detail.Column.HiLimit");
                this.columnHeaderUnits.Text = Dorvimex.Globalization.Languages.Language.Instance.Get("Protocol.Detail.Column.Units");
            }
        }

        #endregion

        /// <summary>
        /// The sender passed on is the Save button, not this control. With no handler set, a click
        /// does nothing.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (onSave != null)
                onSave(sender, e);
        }
    }
}
