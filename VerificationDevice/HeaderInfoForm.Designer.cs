namespace VerificationDevice
{
    partial class HeaderInfoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelText = new LocalizationControls.Controls.LocLabel();
            this.labelTesterName = new LocalizationControls.Controls.LocLabel();
            this.textBoxTesterName = new System.Windows.Forms.TextBox();
            this.labelCompany = new LocalizationControls.Controls.LocLabel();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.labelDepartment = new LocalizationControls.Controls.LocLabel();
            this.textBoxDepartment = new System.Windows.Forms.TextBox();
            this.labelLocation = new LocalizationControls.Controls.LocLabel();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.buttonYes = new LocalizationControls.Controls.LocButton();
            this.buttonNo = new LocalizationControls.Controls.LocButton();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(12, 9);
            this.labelText.LanguageKey = "HeaderInfoForm.Text";
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(360, 30);
            this.labelText.TabIndex = 0;
            // 
            // labelTesterName
            // 
            this.labelTesterName.LanguageKey = "Certificate.Measurement.TesterName";
            this.labelTesterName.Location = new System.Drawing.Point(12, 48);
            this.labelTesterName.Name = "labelTesterName";
            this.labelTesterName.Size = new System.Drawing.Size(130, 13);
            this.labelTesterName.TabIndex = 1;
            // 
            // textBoxTesterName
            // 
            this.textBoxTesterName.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::VerificationDevice.Properties.Settings.Default, "TesterName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxTesterName.Location = new System.Drawing.Point(148, 45);
            this.textBoxTesterName.Name = "textBoxTesterName";
            this.textBoxTesterName.Size = new System.Drawing.Size(224, 20);
            this.textBoxTesterName.TabIndex = 2;
            // 
            // labelCompany
            // 
            this.labelCompany.LanguageKey = "Certificate.Measurement.Company";
            this.labelCompany.Location = new System.Drawing.Point(12, 76);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(130, 13);
            this.labelCompany.TabIndex = 3;
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::VerificationDevice.Properties.Settings.Default, "Company", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxCompany.Location = new System.Drawing.Point(148, 73);
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.Size = new System.Drawing.Size(224, 20);
            this.textBoxCompany.TabIndex = 4;
            // 
            // labelDepartment
            // 
            this.labelDepartment.LanguageKey = "Certificate.Measurement.Department";
            this.labelDepartment.Location = new System.Drawing.Point(12, 104);
            this.labelDepartment.Name = "labelDepartment";
            this.labelDepartment.Size = new System.Drawing.Size(130, 13);
            this.labelDepartment.TabIndex = 5;
            // 
            // textBoxDepartment
            // 
            this.textBoxDepartment.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::VerificationDevice.Properties.Settings.Default, "Department", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxDepartment.Location = new System.Drawing.Point(148, 101);
            this.textBoxDepartment.Name = "textBoxDepartment";
            this.textBoxDepartment.Size = new System.Drawing.Size(224, 20);
            this.textBoxDepartment.TabIndex = 6;
            // 
            // labelLocation
            // 
            this.labelLocation.LanguageKey = "Certificate.Measurement.Location";
            this.labelLocation.Location = new System.Drawing.Point(12, 132);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(130, 13);
            this.labelLocation.TabIndex = 7;
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::VerificationDevice.Properties.Settings.Default, "Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxLocation.Location = new System.Drawing.Point(148, 129);
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.Size = new System.Drawing.Size(224, 20);
            this.textBoxLocation.TabIndex = 8;
            // 
            // buttonYes
            // 
            this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonYes.LanguageKey = "HeaderInfoForm.Yes";
            this.buttonYes.Location = new System.Drawing.Point(216, 162);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 9;
            this.buttonYes.UseVisualStyleBackColor = true;
            // 
            // buttonNo
            // 
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonNo.LanguageKey = "HeaderInfoForm.No";
            this.buttonNo.Location = new System.Drawing.Point(297, 162);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 10;
            this.buttonNo.UseVisualStyleBackColor = true;
            // 
            // HeaderInfoForm
            // 
            this.AcceptButton = this.buttonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonNo;
            this.ClientSize = new System.Drawing.Size(384, 197);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelTesterName);
            this.Controls.Add(this.textBoxTesterName);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.textBoxCompany);
            this.Controls.Add(this.labelDepartment);
            this.Controls.Add(this.textBoxDepartment);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.textBoxLocation);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HeaderInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Header";
            this.TextLanguageKey = "HeaderInfoForm.Title";
            this.Load += new System.EventHandler(this.HeaderInfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private LocalizationControls.Controls.LocLabel labelText;
        private LocalizationControls.Controls.LocLabel labelTesterName;
        private System.Windows.Forms.TextBox textBoxTesterName;
        private LocalizationControls.Controls.LocLabel labelCompany;
        private System.Windows.Forms.TextBox textBoxCompany;
        private LocalizationControls.Controls.LocLabel labelDepartment;
        private System.Windows.Forms.TextBox textBoxDepartment;
        private LocalizationControls.Controls.LocLabel labelLocation;
        private System.Windows.Forms.TextBox textBoxLocation;
        private LocalizationControls.Controls.LocButton buttonYes;
        private LocalizationControls.Controls.LocButton buttonNo;
    }
}
