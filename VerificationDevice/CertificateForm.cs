/*
 * Shows one protocol's certificate in a window that does not block its owner. The controller fills
 * the report viewer, the viewer is refreshed to render it, and only then is the form shown.
 */
namespace VerificationDevice
{
    using System;
    using System.Windows.Forms;
    using Dorvimex.Globalization.Languages;
    using Entities;
    using LocalizationControls.Controls;

    /// <summary>
    /// Shows the certificate of one protocol in the report viewer.
    /// </summary>
    internal partial class CertificateForm : LocForm
    {
        public CertificateForm()
        {
            InitializeComponent();
        }

        internal void ShowCertificate(IWin32Window owner, Core.Controler controler, Protocol protocol)
        {
            // The title is read again on each call, so a language chosen after the form was built
            // still applies.
            this.Text = Language.Instance.Get(this.TextLanguageKey);
            // The viewer must hold the report before RefreshReport, or there is nothing to render.
            controler.PreviewCertificate(this.reportViewer1, protocol);
            this.reportViewer1.RefreshReport();
            this.Show(owner);
        }
    }
}
