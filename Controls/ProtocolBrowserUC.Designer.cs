namespace Controls
{
    partial class ProtocolBrowserUC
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ProtocolBrowserUC ) );
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miPrint2 = new System.Windows.Forms.ToolStripMenuItem();
            this.miExportSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uložitDoDBVývojToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBrowserHeader = new System.Windows.Forms.Panel();
            this.locLabel2 = new LocalizationControls.Controls.LocLabel();
            this.tCustomerTag = new System.Windows.Forms.TextBox();
            this.locLabel1 = new LocalizationControls.Controls.LocLabel();
            this.tElectrSN = new System.Windows.Forms.TextBox();
            this.tVdSn = new System.Windows.Forms.TextBox();
            this.labelVdSn = new LocalizationControls.Controls.LocLabel();
            this.tFmSn = new System.Windows.Forms.TextBox();
            this.labelFmSn = new LocalizationControls.Controls.LocLabel();
            this.chFilter = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.protocolUC1 = new ProtocolUC();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemPrint3 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelBrowserHeader.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(797, 38);
            this.panel1.TabIndex = 0;
            this.panel1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.splitContainer1 );
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point( 0, 38 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 797, 551 );
            this.panel2.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point( 0, 0 );
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add( this.listView1 );
            this.splitContainer1.Panel1.Controls.Add( this.panelBrowserHeader );
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add( this.protocolUC1 );
            this.splitContainer1.Size = new System.Drawing.Size( 797, 551 );
            this.splitContainer1.SplitterDistance = 333;
            this.splitContainer1.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6} );
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point( 0, 75 );
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size( 333, 476 );
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.listView1_ColumnClick );
            this.listView1.SelectedIndexChanged += new System.EventHandler( this.listView1_SelectedIndexChanged );
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 144;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 48;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.miPrint2,
            this.miExportSelected,
            this.toolStripMenuItem1,
            this.deleteItemsToolStripMenuItem,
            this.uložitDoDBVývojToolStripMenuItem} );
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size( 179, 98 );
            // 
            // miPrint2
            // 
            this.miPrint2.Name = "miPrint2";
            this.miPrint2.Size = new System.Drawing.Size( 178, 22 );
            this.miPrint2.Text = "Print2";
            this.miPrint2.Click += new System.EventHandler(this.print2ToolStripMenuItem_Click);
            // 
            // miExportSelected
            // 
            this.miExportSelected.Name = "miExportSelected";
            this.miExportSelected.Size = new System.Drawing.Size( 178, 22 );
            this.miExportSelected.Text = "Export Selected";
            this.miExportSelected.Click += new System.EventHandler(this.miExportSelected_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size( 175, 6 );
            // 
            // deleteItemsToolStripMenuItem
            // 
            this.deleteItemsToolStripMenuItem.Name = "deleteItemsToolStripMenuItem";
            this.deleteItemsToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.deleteItemsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteItemsToolStripMenuItem.Size = new System.Drawing.Size( 178, 22 );
            this.deleteItemsToolStripMenuItem.Text = "Delete items...";
            this.deleteItemsToolStripMenuItem.Click += new System.EventHandler(this.deleteItemsToolStripMenuItem_Click);
            // 
            // uložitDoDBVývojToolStripMenuItem
            // 
            this.uložitDoDBVývojToolStripMenuItem.Name = "uložitDoDBVývojToolStripMenuItem";
            this.uložitDoDBVývojToolStripMenuItem.Size = new System.Drawing.Size( 178, 22 );
            this.uložitDoDBVývojToolStripMenuItem.Text = "Uložit do DB vývoj";
            this.uložitDoDBVývojToolStripMenuItem.Click += new System.EventHandler(this.uložitDoDBVývojToolStripMenuItem_Click);
            // 
            // panelBrowserHeader
            // 
            this.panelBrowserHeader.BackColor = System.Drawing.SystemColors.Control;
            this.panelBrowserHeader.Controls.Add( this.locLabel2 );
            this.panelBrowserHeader.Controls.Add( this.tCustomerTag );
            this.panelBrowserHeader.Controls.Add( this.locLabel1 );
            this.panelBrowserHeader.Controls.Add( this.tElectrSN );
            this.panelBrowserHeader.Controls.Add( this.tVdSn );
            this.panelBrowserHeader.Controls.Add( this.labelVdSn );
            this.panelBrowserHeader.Controls.Add( this.tFmSn );
            this.panelBrowserHeader.Controls.Add( this.labelFmSn );
            this.panelBrowserHeader.Controls.Add( this.chFilter );
            this.panelBrowserHeader.Controls.Add( this.label1 );
            this.panelBrowserHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBrowserHeader.Location = new System.Drawing.Point( 0, 0 );
            this.panelBrowserHeader.Name = "panelBrowserHeader";
            this.panelBrowserHeader.Size = new System.Drawing.Size( 333, 75 );
            this.panelBrowserHeader.TabIndex = 1;
            // 
            // locLabel2
            // 
            this.locLabel2.AutoSize = true;
            this.locLabel2.Location = new System.Drawing.Point( 247, 34 );
            this.locLabel2.Name = "locLabel2";
            this.locLabel2.Size = new System.Drawing.Size( 70, 13 );
            this.locLabel2.TabIndex = 9;
            this.locLabel2.Text = "CustomerTag";
            this.locLabel2.LanguageKey = "Protocol.MeasureList.Filter.CustomerTag";
            // 
            // tCustomerTag
            // 
            this.tCustomerTag.Location = new System.Drawing.Point( 250, 50 );
            this.tCustomerTag.Name = "tCustomerTag";
            this.tCustomerTag.Size = new System.Drawing.Size( 75, 20 );
            this.tCustomerTag.TabIndex = 8;
            this.tCustomerTag.TextChanged += new System.EventHandler( this.tCustomerTag_TextChanged );
            // 
            // locLabel1
            // 
            this.locLabel1.AutoSize = true;
            this.locLabel1.Location = new System.Drawing.Point( 85, 34 );
            this.locLabel1.Name = "locLabel1";
            this.locLabel1.Size = new System.Drawing.Size( 43, 13 );
            this.locLabel1.TabIndex = 7;
            this.locLabel1.Text = "ElecSN";
            this.locLabel1.LanguageKey = "Protocol.MeasureList.Filter.ElectronicsSerialNumber";
            // 
            // tElectrSN
            // 
            this.tElectrSN.Location = new System.Drawing.Point( 88, 50 );
            this.tElectrSN.Name = "tElectrSN";
            this.tElectrSN.Size = new System.Drawing.Size( 75, 20 );
            this.tElectrSN.TabIndex = 6;
            this.tElectrSN.TextChanged += new System.EventHandler( this.tFmSn_TextChanged );
            // 
            // tVdSn
            // 
            this.tVdSn.Location = new System.Drawing.Point( 169, 50 );
            this.tVdSn.Name = "tVdSn";
            this.tVdSn.Size = new System.Drawing.Size( 75, 20 );
            this.tVdSn.TabIndex = 5;
            this.tVdSn.TextChanged += new System.EventHandler( this.tFmSn_TextChanged );
            // 
            // labelVdSn
            // 
            this.labelVdSn.AutoSize = true;
            this.labelVdSn.Location = new System.Drawing.Point( 166, 34 );
            this.labelVdSn.Name = "labelVdSn";
            this.labelVdSn.Size = new System.Drawing.Size( 35, 13 );
            this.labelVdSn.TabIndex = 4;
            this.labelVdSn.Text = "label2";
            this.labelVdSn.LanguageKey = "Protocol.MeasureList.Filter.VDSerialNumber";
            // 
            // tFmSn
            // 
            this.tFmSn.Location = new System.Drawing.Point( 7, 50 );
            this.tFmSn.Name = "tFmSn";
            this.tFmSn.Size = new System.Drawing.Size( 75, 20 );
            this.tFmSn.TabIndex = 3;
            this.tFmSn.TextChanged += new System.EventHandler( this.tFmSn_TextChanged );
            // 
            // labelFmSn
            // 
            this.labelFmSn.AutoSize = true;
            this.labelFmSn.Location = new System.Drawing.Point( 4, 34 );
            this.labelFmSn.Name = "labelFmSn";
            this.labelFmSn.Size = new System.Drawing.Size( 56, 13 );
            this.labelFmSn.TabIndex = 2;
            this.labelFmSn.Text = "labelFmSn";
            this.labelFmSn.LanguageKey = "Protocol.MeasureList.Filter.ProductSerialNumber";
            // 
            // chFilter
            // 
            this.chFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chFilter.AutoSize = true;
            this.chFilter.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chFilter.Location = new System.Drawing.Point( 282, 8 );
            this.chFilter.Name = "chFilter";
            this.chFilter.Size = new System.Drawing.Size( 48, 17 );
            this.chFilter.TabIndex = 1;
            this.chFilter.Text = "Filter";
            this.chFilter.UseVisualStyleBackColor = true;
            this.chFilter.CheckedChanged += new System.EventHandler(this.chFilter_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.label1.Location = new System.Drawing.Point( 0, 0 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 333, 29 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Checks";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // protocolUC1
            // 
            this.protocolUC1.ContextMenuStrip = this.contextMenuStrip2;
            this.protocolUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protocolUC1.Location = new System.Drawing.Point( 0, 0 );
            this.protocolUC1.Name = "protocolUC1";
            this.protocolUC1.OnSave = null;
            this.protocolUC1.Size = new System.Drawing.Size( 460, 551 );
            this.protocolUC1.TabIndex = 0;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPrint3} );
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size( 114, 26 );
            // 
            // toolStripMenuItemPrint3
            // 
            this.toolStripMenuItemPrint3.Name = "toolStripMenuItemPrint3";
            this.toolStripMenuItemPrint3.Size = new System.Drawing.Size( 113, 22 );
            this.toolStripMenuItemPrint3.Text = "Print2";
            this.toolStripMenuItemPrint3.Click += new System.EventHandler(this.toolStripMenuItemPrint3_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "imageList1.ImageStream" )));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName( 0, "SortUp.png" );
            this.imageList1.Images.SetKeyName( 1, "SortDown.png" );
            // 
            // ProtocolBrowserUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.panel2 );
            this.Controls.Add( this.panel1 );
            this.Name = "ProtocolBrowserUC";
            this.Size = new System.Drawing.Size( 797, 589 );
            this.panel2.ResumeLayout( false );
            this.splitContainer1.Panel1.ResumeLayout( false );
            this.splitContainer1.Panel2.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout( false );
            this.contextMenuStrip1.ResumeLayout( false );
            this.panelBrowserHeader.ResumeLayout( false );
            this.panelBrowserHeader.PerformLayout();
            this.contextMenuStrip2.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public ProtocolUC protocolUC1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panelBrowserHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miPrint2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrint3;
        private System.Windows.Forms.ToolStripMenuItem miExportSelected;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolStripMenuItem uložitDoDBVývojToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.CheckBox chFilter;
        private System.Windows.Forms.TextBox tFmSn;
        private LocalizationControls.Controls.LocLabel labelFmSn;
        private System.Windows.Forms.TextBox tVdSn;
        private LocalizationControls.Controls.LocLabel labelVdSn;
        private LocalizationControls.Controls.LocLabel locLabel1;
        private System.Windows.Forms.TextBox tElectrSN;
        private LocalizationControls.Controls.LocLabel locLabel2;
        private System.Windows.Forms.TextBox tCustomerTag;
    }
}
