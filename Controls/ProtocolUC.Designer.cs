namespace Controls
{
    partial class ProtocolUC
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtocolUC));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderExpected = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLoLimit = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHiLimit = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUnits = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelIdentification = new System.Windows.Forms.Panel();
            this.labelTesterName = new LocalizationControls.Controls.LocLabel();
            this.textBoxTesterName = new System.Windows.Forms.TextBox();
            this.labelCompany = new LocalizationControls.Controls.LocLabel();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.labelDepartment = new LocalizationControls.Controls.LocLabel();
            this.textBoxDepartment = new System.Windows.Forms.TextBox();
            this.labelLocation = new LocalizationControls.Controls.LocLabel();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.labelCustomerTag = new LocalizationControls.Controls.LocLabel();
            this.textBoxCustomerTag = new System.Windows.Forms.TextBox();
            this.labelProductSN = new LocalizationControls.Controls.LocLabel();
            this.textBoxProductSN = new System.Windows.Forms.TextBox();
            this.buttonSave = new LocalizationControls.Controls.LocButton();
            this.panelIdentification.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderValue,
            this.columnHeaderExpected,
            this.columnHeaderLoLimit,
            this.columnHeaderHiLimit,
            this.columnHeaderUnits});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 160);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(460, 391);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Width = 140;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Width = 70;
            // 
            // columnHeaderExpected
            // 
            this.columnHeaderExpected.Width = 70;
            // 
            // columnHeaderLoLimit
            // 
            this.columnHeaderLoLimit.Width = 70;
            // 
            // columnHeaderHiLimit
            // 
            this.columnHeaderHiLimit.Width = 70;
            // 
            // columnHeaderUnits
            // 
            this.columnHeaderUnits.Width = 50;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Ok.png");
            this.imageList1.Images.SetKeyName(1, "Bad.png");
            this.imageList1.Images.SetKeyName(2, "SortUp.png");
            this.imageList1.Images.SetKeyName(3, "SortDown.png");
            // 
            // panelIdentification
            // 
            this.panelIdentification.Controls.Add(this.labelTesterName);
            this.panelIdentification.Controls.Add(this.textBoxTesterName);
            this.panelIdentification.Controls.Add(this.labelCompany);
            this.panelIdentification.Controls.Add(this.textBoxCompany);
            this.panelIdentification.Controls.Add(this.labelDepartment);
            this.panelIdentification.Controls.Add(this.textBoxDepartment);
            this.panelIdentification.Controls.Add(this.labelLocation);
            this.panelIdentification.Controls.Add(this.textBoxLocation);
            this.panelIdentification.Controls.Add(this.labelCustomerTag);
            this.panelIdentification.Controls.Add(this.textBoxCustomerTag);
            this.panelIdentification.Controls.Add(this.labelProductSN);
            this.panelIdentification.Controls.Add(this.textBoxProductSN);
            this.panelIdentification.Controls.Add(this.buttonSave);
            this.panelIdentification.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelIdentification.Location = new System.Drawing.Point(0, 0);
            this.panelIdentification.Name = "panelIdentification";
            this.panelIdentification.Size = new System.Drawing.Size(460, 160);
            this.panelIdentification.TabIndex = 0;
            // 
            // labelTesterName
            // 
            this.labelTesterName.AutoSize = true;
            this.labelTesterName.LanguageKey = "Certificate.Measurement.TesterName";
            this.labelTesterName.Location = new System.Drawing.Point(4, 6);
            this.labelTesterName.Name = "labelTesterName";
            this.labelTesterName.Size = new System.Drawing.Size(0, 13);
            this.labelTesterName.TabIndex = 0;
            // 
            // textBoxTesterName
            // 
            this.textBoxTesterName.Location = new System.Drawing.Point(4, 22);
            this.textBoxTesterName.Name = "textBoxTesterName";
            this.textBoxTesterName.Size = new System.Drawing.Size(215, 20);
            this.textBoxTesterName.TabIndex = 1;
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.LanguageKey = "Certificate.Measurement.Company";
            this.labelCompany.Location = new System.Drawing.Point(230, 6);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(0, 13);
            this.labelCompany.TabIndex = 2;
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.Location = new System.Drawing.Point(230, 22);
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.Size = new System.Drawing.Size(215, 20);
            this.textBoxCompany.TabIndex = 3;
            // 
            // labelDepartment
            // 
            this.labelDepartment.AutoSize = true;
            this.labelDepartment.LanguageKey = "Certificate.Measurement.Department";
            this.labelDepartment.Location = new System.Drawing.Point(4, 48);
            this.labelDepartment.Name = "labelDepartment";
            this.labelDepartment.Size = new System.Drawing.Size(0, 13);
            this.labelDepartment.TabIndex = 4;
            // 
            // textBoxDepartment
            // 
            this.textBoxDepartment.Location = new System.Drawing.Point(4, 64);
            this.textBoxDepartment.Name = "textBoxDepartment";
            this.textBoxDepartment.Size = new System.Drawing.Size(215, 20);
            this.textBoxDepartment.TabIndex = 5;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.LanguageKey = "Certificate.Measurement.Location";
            this.labelLocation.Location = new System.Drawing.Point(230, 48);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(0, 13);
            this.labelLocation.TabIndex = 6;
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Location = new System.Drawing.Point(230, 64);
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.Size = new System.Drawing.Size(215, 20);
            this.textBoxLocation.TabIndex = 7;
            // 
            // labelCustomerTag
            // 
            this.labelCustomerTag.AutoSize = true;
            this.labelCustomerTag.LanguageKey = "Certificate.Measurement.CustomerTag";
            this.labelCustomerTag.Location = new System.Drawing.Point(4, 90);
            this.labelCustomerTag.Name = "labelCustomerTag";
            this.labelCustomerTag.Size = new System.Drawing.Size(0, 13);
            this.labelCustomerTag.TabIndex = 8;
            // 
            // textBoxCustomerTag
            // 
            this.textBoxCustomerTag.Location = new System.Drawing.Point(4, 106);
            this.textBoxCustomerTag.Name = "textBoxCustomerTag";
            this.textBoxCustomerTag.Size = new System.Drawing.Size(215, 20);
            this.textBoxCustomerTag.TabIndex = 9;
            // 
            // labelProductSN
            // 
            this.labelProductSN.AutoSize = true;
            this.labelProductSN.LanguageKey = "Certificate.Measurement.ProductSN";
            this.labelProductSN.Location = new System.Drawing.Point(230, 90);
            this.labelProductSN.Name = "labelProductSN";
            this.labelProductSN.Size = new System.Drawing.Size(0, 13);
            this.labelProductSN.TabIndex = 10;
            // 
            // textBoxProductSN
            // 
            this.textBoxProductSN.Location = new System.Drawing.Point(230, 106);
            this.textBoxProductSN.Name = "textBoxProductSN";
            this.textBoxProductSN.Size = new System.Drawing.Size(215, 20);
            this.textBoxProductSN.TabIndex = 11;
            // 
            // buttonSave
            // 
            this.buttonSave.LanguageKey = "Protocol.Detail.Save";
            this.buttonSave.Location = new System.Drawing.Point(370, 130);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 12;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // ProtocolUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panelIdentification);
            this.Name = "ProtocolUC";
            this.Size = new System.Drawing.Size(460, 551);
            this.panelIdentification.ResumeLayout(false);
            this.panelIdentification.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private System.Windows.Forms.ColumnHeader columnHeaderExpected;
        private System.Windows.Forms.ColumnHeader columnHeaderLoLimit;
        private System.Windows.Forms.ColumnHeader columnHeaderHiLimit;
        private System.Windows.Forms.ColumnHeader columnHeaderUnits;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelIdentification;
        private LocalizationControls.Controls.LocLabel labelTesterName;
        public System.Windows.Forms.TextBox textBoxTesterName;
        private LocalizationControls.Controls.LocLabel labelCompany;
        public System.Windows.Forms.TextBox textBoxCompany;
        private LocalizationControls.Controls.LocLabel labelDepartment;
        public System.Windows.Forms.TextBox textBoxDepartment;
        private LocalizationControls.Controls.LocLabel labelLocation;
        public System.Windows.Forms.TextBox textBoxLocation;
        private LocalizationControls.Controls.LocLabel labelCustomerTag;
        public System.Windows.Forms.TextBox textBoxCustomerTag;
        private LocalizationControls.Controls.LocLabel labelProductSN;
        public System.Windows.Forms.TextBox textBoxProductSN;
        private LocalizationControls.Controls.LocButton buttonSave;
    }
}
