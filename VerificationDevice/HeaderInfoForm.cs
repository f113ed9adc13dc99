namespace VerificationDevice
{
    using System;
    using Dorvimex.Globalization.Languages;
    using Entities;
    using LocalizationControls.Controls;

    /// <summary>
    /// Asks for the header fields given to the imported protocols; the fields are bound to the
    /// settings of the same names. Yes applies the header, No imports without it.
    /// </summary>
    internal partial class HeaderInfoForm : LocForm
    {
        public HeaderInfoForm()
        {
            InitializeComponent();
        }

        public HeaderInfo GetHeaderInfo()
        {
            return new HeaderInfo
                       {
                           TesterName = this.textBoxTesterName.Text,
                           Company = this.textBoxCompany.Text,
                           Department = this.textBoxDepartment.Text,
                           Location = this.textBoxLocation.Text
                       };
        }

        private void HeaderInfoForm_Load(object sender, EventArgs e)
        {
            this.SetLocalize(Language.Instance);
            this.Text = Language.Instance.Get(this.TextLanguageKey);
        }
    }
}
