namespace FastPhotoRenamer
{
    partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.cboPriority = new System.Windows.Forms.ComboBox();
            this.cbDarkMode = new System.Windows.Forms.CheckBox();
            this.cbExpandAll = new System.Windows.Forms.CheckBox();
            this.cbShowTooltips = new System.Windows.Forms.CheckBox();
            this.cbWarningFilenameChanged = new System.Windows.Forms.CheckBox();
            this.cbUseLog = new System.Windows.Forms.CheckBox();
            this.cbUseSendToShortcut = new System.Windows.Forms.CheckBox();
            this.grpImages = new System.Windows.Forms.GroupBox();
            this.cbUseLosslessCompression = new System.Windows.Forms.CheckBox();
            this.cbPreferThumbnail = new System.Windows.Forms.CheckBox();
            this.cbSaveThumbnails = new System.Windows.Forms.CheckBox();
            this.lblMinSizeFileKB = new System.Windows.Forms.Label();
            this.numMinSizeFileKB = new System.Windows.Forms.NumericUpDown();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.cbLookupGPS = new System.Windows.Forms.CheckBox();
            this.lblGPSErrorMargin = new System.Windows.Forms.Label();
            this.numGPSErrorMargin = new System.Windows.Forms.NumericUpDown();
            this.lblReverseGeocodeUrl = new System.Windows.Forms.Label();
            this.txtReverseGeocodeUrl = new System.Windows.Forms.TextBox();
            this.lblCommonLocations = new System.Windows.Forms.Label();
            this.lvLocations = new System.Windows.Forms.ListView();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colLatitude = new System.Windows.Forms.ColumnHeader();
            this.colLongitude = new System.Windows.Forms.ColumnHeader();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.numLatitude = new System.Windows.Forms.NumericUpDown();
            this.numLongitude = new System.Windows.Forms.NumericUpDown();
            this.btnAddLocation = new System.Windows.Forms.Button();
            this.btnRemoveLocation = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpGeneral.SuspendLayout();
            this.grpImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinSizeFileKB)).BeginInit();
            this.grpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGPSErrorMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.lblPriority);
            this.grpGeneral.Controls.Add(this.cboPriority);
            this.grpGeneral.Controls.Add(this.cbDarkMode);
            this.grpGeneral.Controls.Add(this.cbExpandAll);
            this.grpGeneral.Controls.Add(this.cbShowTooltips);
            this.grpGeneral.Controls.Add(this.cbWarningFilenameChanged);
            this.grpGeneral.Controls.Add(this.cbUseLog);
            this.grpGeneral.Controls.Add(this.cbUseSendToShortcut);
            this.grpGeneral.Location = new System.Drawing.Point(12, 12);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(440, 128);
            this.grpGeneral.TabIndex = 0;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(12, 24);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(41, 13);
            this.lblPriority.TabIndex = 0;
            this.lblPriority.Text = "Priority:";
            // 
            // cboPriority
            // 
            this.cboPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriority.FormattingEnabled = true;
            this.cboPriority.Items.AddRange(new object[] {
            "Below Normal",
            "Normal",
            "Above Normal",
            "High",
            "Real Time"});
            this.cboPriority.Location = new System.Drawing.Point(80, 20);
            this.cboPriority.Name = "cboPriority";
            this.cboPriority.Size = new System.Drawing.Size(120, 21);
            this.cboPriority.TabIndex = 1;
            // 
            // cbDarkMode
            // 
            this.cbDarkMode.Location = new System.Drawing.Point(12, 52);
            this.cbDarkMode.Name = "cbDarkMode";
            this.cbDarkMode.Size = new System.Drawing.Size(200, 17);
            this.cbDarkMode.TabIndex = 2;
            this.cbDarkMode.Text = "Dark mode";
            // 
            // cbExpandAll
            // 
            this.cbExpandAll.Location = new System.Drawing.Point(220, 52);
            this.cbExpandAll.Name = "cbExpandAll";
            this.cbExpandAll.Size = new System.Drawing.Size(210, 17);
            this.cbExpandAll.TabIndex = 3;
            this.cbExpandAll.Text = "Expand all folders";
            // 
            // cbShowTooltips
            // 
            this.cbShowTooltips.Location = new System.Drawing.Point(12, 76);
            this.cbShowTooltips.Name = "cbShowTooltips";
            this.cbShowTooltips.Size = new System.Drawing.Size(200, 17);
            this.cbShowTooltips.TabIndex = 4;
            this.cbShowTooltips.Text = "Show tooltips";
            // 
            // cbWarningFilenameChanged
            // 
            this.cbWarningFilenameChanged.Location = new System.Drawing.Point(220, 76);
            this.cbWarningFilenameChanged.Name = "cbWarningFilenameChanged";
            this.cbWarningFilenameChanged.Size = new System.Drawing.Size(210, 17);
            this.cbWarningFilenameChanged.TabIndex = 5;
            this.cbWarningFilenameChanged.Text = "Warn before losing a new name";
            // 
            // cbUseLog
            // 
            this.cbUseLog.Location = new System.Drawing.Point(12, 100);
            this.cbUseLog.Name = "cbUseLog";
            this.cbUseLog.Size = new System.Drawing.Size(200, 17);
            this.cbUseLog.TabIndex = 6;
            this.cbUseLog.Text = "Keep a log of renames";
            // 
            // cbUseSendToShortcut
            // 
            this.cbUseSendToShortcut.Location = new System.Drawing.Point(220, 100);
            this.cbUseSendToShortcut.Name = "cbUseSendToShortcut";
            this.cbUseSendToShortcut.Size = new System.Drawing.Size(210, 17);
            this.cbUseSendToShortcut.TabIndex = 7;
            this.cbUseSendToShortcut.Text = "Add to the Send To menu";
            // 
            // grpImages
            // 
            this.grpImages.Controls.Add(this.cbUseLosslessCompression);
            this.grpImages.Controls.Add(this.cbPreferThumbnail);
            this.grpImages.Controls.Add(this.cbSaveThumbnails);
            this.grpImages.Controls.Add(this.lblMinSizeFileKB);
            this.grpImages.Controls.Add(this.numMinSizeFileKB);
            this.grpImages.Location = new System.Drawing.Point(12, 146);
            this.grpImages.Name = "grpImages";
            this.grpImages.Size = new System.Drawing.Size(440, 100);
            this.grpImages.TabIndex = 1;
            this.grpImages.TabStop = false;
            this.grpImages.Text = "Images";
            // 
            // cbUseLosslessCompression
            // 
            this.cbUseLosslessCompression.Location = new System.Drawing.Point(12, 22);
            this.cbUseLosslessCompression.Name = "cbUseLosslessCompression";
            this.cbUseLosslessCompression.Size = new System.Drawing.Size(418, 17);
            this.cbUseLosslessCompression.TabIndex = 0;
            this.cbUseLosslessCompression.Text = "Lossless compression when saving";
            // 
            // cbPreferThumbnail
            // 
            this.cbPreferThumbnail.Location = new System.Drawing.Point(12, 46);
            this.cbPreferThumbnail.Name = "cbPreferThumbnail";
            this.cbPreferThumbnail.Size = new System.Drawing.Size(418, 17);
            this.cbPreferThumbnail.TabIndex = 1;
            this.cbPreferThumbnail.Text = "Preview the embedded thumbnail (faster)";
            // 
            // cbSaveThumbnails
            // 
            this.cbSaveThumbnails.Location = new System.Drawing.Point(12, 70);
            this.cbSaveThumbnails.Name = "cbSaveThumbnails";
            this.cbSaveThumbnails.Size = new System.Drawing.Size(200, 17);
            this.cbSaveThumbnails.TabIndex = 2;
            this.cbSaveThumbnails.Text = "Save thumbnails";
            // 
            // lblMinSizeFileKB
            // 
            this.lblMinSizeFileKB.AutoSize = true;
            this.lblMinSizeFileKB.Location = new System.Drawing.Point(220, 71);
            this.lblMinSizeFileKB.Name = "lblMinSizeFileKB";
            this.lblMinSizeFileKB.Size = new System.Drawing.Size(118, 13);
            this.lblMinSizeFileKB.TabIndex = 3;
            this.lblMinSizeFileKB.Text = "Minimum file size (KB):";
            // 
            // numMinSizeFileKB
            // 
            this.numMinSizeFileKB.Location = new System.Drawing.Point(350, 68);
            this.numMinSizeFileKB.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numMinSizeFileKB.Name = "numMinSizeFileKB";
            this.numMinSizeFileKB.Size = new System.Drawing.Size(80, 20);
            this.numMinSizeFileKB.TabIndex = 4;
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.cbLookupGPS);
            this.grpLocation.Controls.Add(this.lblGPSErrorMargin);
            this.grpLocation.Controls.Add(this.numGPSErrorMargin);
            this.grpLocation.Controls.Add(this.lblReverseGeocodeUrl);
            this.grpLocation.Controls.Add(this.txtReverseGeocodeUrl);
            this.grpLocation.Controls.Add(this.lblCommonLocations);
            this.grpLocation.Controls.Add(this.lvLocations);
            this.grpLocation.Controls.Add(this.lblDescription);
            this.grpLocation.Controls.Add(this.lblLatitude);
            this.grpLocation.Controls.Add(this.lblLongitude);
            this.grpLocation.Controls.Add(this.txtDescription);
            this.grpLocation.Controls.Add(this.numLatitude);
            this.grpLocation.Controls.Add(this.numLongitude);
            this.grpLocation.Controls.Add(this.btnAddLocation);
            this.grpLocation.Controls.Add(this.btnRemoveLocation);
            this.grpLocation.Location = new System.Drawing.Point(12, 252);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(440, 276);
            this.grpLocation.TabIndex = 2;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            // 
            // cbLookupGPS
            // 
            this.cbLookupGPS.Location = new System.Drawing.Point(12, 22);
            this.cbLookupGPS.Name = "cbLookupGPS";
            this.cbLookupGPS.Size = new System.Drawing.Size(418, 17);
            this.cbLookupGPS.TabIndex = 0;
            this.cbLookupGPS.Text = "Look up the address of GPS positions";
            // 
            // lblGPSErrorMargin
            // 
            this.lblGPSErrorMargin.AutoSize = true;
            this.lblGPSErrorMargin.Location = new System.Drawing.Point(12, 48);
            this.lblGPSErrorMargin.Name = "lblGPSErrorMargin";
            this.lblGPSErrorMargin.Size = new System.Drawing.Size(140, 13);
            this.lblGPSErrorMargin.TabIndex = 1;
            this.lblGPSErrorMargin.Text = "GPS error margin (degrees):";
            // 
            // numGPSErrorMargin
            // 
            this.numGPSErrorMargin.DecimalPlaces = 6;
            this.numGPSErrorMargin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numGPSErrorMargin.Location = new System.Drawing.Point(160, 45);
            this.numGPSErrorMargin.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGPSErrorMargin.Name = "numGPSErrorMargin";
            this.numGPSErrorMargin.Size = new System.Drawing.Size(90, 20);
            this.numGPSErrorMargin.TabIndex = 2;
            // 
            // lblReverseGeocodeUrl
            // 
            this.lblReverseGeocodeUrl.AutoSize = true;
            this.lblReverseGeocodeUrl.Location = new System.Drawing.Point(12, 75);
            this.lblReverseGeocodeUrl.Name = "lblReverseGeocodeUrl";
            this.lblReverseGeocodeUrl.Size = new System.Drawing.Size(138, 13);
            this.lblReverseGeocodeUrl.TabIndex = 3;
            this.lblReverseGeocodeUrl.Text = "Reverse geocoding service:";
            // 
            // txtReverseGeocodeUrl
            // 
            this.txtReverseGeocodeUrl.Location = new System.Drawing.Point(160, 72);
            this.txtReverseGeocodeUrl.Name = "txtReverseGeocodeUrl";
            this.txtReverseGeocodeUrl.Size = new System.Drawing.Size(270, 20);
            this.txtReverseGeocodeUrl.TabIndex = 4;
            // 
            // lblCommonLocations
            // 
            this.lblCommonLocations.AutoSize = true;
            this.lblCommonLocations.Location = new System.Drawing.Point(12, 100);
            this.lblCommonLocations.Name = "lblCommonLocations";
            this.lblCommonLocations.Size = new System.Drawing.Size(98, 13);
            this.lblCommonLocations.TabIndex = 5;
            this.lblCommonLocations.Text = "Common locations:";
            // 
            // lvLocations
            // 
            this.lvLocations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDescription,
            this.colLatitude,
            this.colLongitude});
            this.lvLocations.FullRowSelect = true;
            this.lvLocations.HideSelection = false;
            this.lvLocations.Location = new System.Drawing.Point(12, 118);
            this.lvLocations.MultiSelect = false;
            this.lvLocations.Name = "lvLocations";
            this.lvLocations.Size = new System.Drawing.Size(418, 76);
            this.lvLocations.TabIndex = 6;
            this.lvLocations.UseCompatibleStateImageBehavior = false;
            this.lvLocations.View = System.Windows.Forms.View.Details;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 200;
            // 
            // colLatitude
            // 
            this.colLatitude.Text = "Latitude";
            this.colLatitude.Width = 95;
            // 
            // colLongitude
            // 
            this.colLongitude.Text = "Longitude";
            this.colLongitude.Width = 95;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 200);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Text = "Description";
            // 
            // lblLatitude
            // 
            this.lblLatitude.AutoSize = true;
            this.lblLatitude.Location = new System.Drawing.Point(188, 200);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(45, 13);
            this.lblLatitude.TabIndex = 8;
            this.lblLatitude.Text = "Latitude";
            // 
            // lblLongitude
            // 
            this.lblLongitude.AutoSize = true;
            this.lblLongitude.Location = new System.Drawing.Point(274, 200);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new System.Drawing.Size(54, 13);
            this.lblLongitude.TabIndex = 9;
            this.lblLongitude.Text = "Longitude";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(12, 216);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(170, 20);
            this.txtDescription.TabIndex = 10;
            // 
            // numLatitude
            // 
            this.numLatitude.DecimalPlaces = 6;
            this.numLatitude.Location = new System.Drawing.Point(188, 216);
            this.numLatitude.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numLatitude.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numLatitude.Name = "numLatitude";
            this.numLatitude.Size = new System.Drawing.Size(80, 20);
            this.numLatitude.TabIndex = 11;
            // 
            // numLongitude
            // 
            this.numLongitude.DecimalPlaces = 6;
            this.numLongitude.Location = new System.Drawing.Point(274, 216);
            this.numLongitude.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numLongitude.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numLongitude.Name = "numLongitude";
            this.numLongitude.Size = new System.Drawing.Size(80, 20);
            this.numLongitude.TabIndex = 12;
            // 
            // btnAddLocation
            // 
            this.btnAddLocation.Location = new System.Drawing.Point(360, 214);
            this.btnAddLocation.Name = "btnAddLocation";
            this.btnAddLocation.Size = new System.Drawing.Size(70, 23);
            this.btnAddLocation.TabIndex = 13;
            this.btnAddLocation.Text = "Add";
            this.btnAddLocation.Click += new System.EventHandler(this.btnAddLocation_Click);
            // 
            // btnRemoveLocation
            // 
            this.btnRemoveLocation.Location = new System.Drawing.Point(360, 243);
            this.btnRemoveLocation.Name = "btnRemoveLocation";
            this.btnRemoveLocation.Size = new System.Drawing.Size(70, 23);
            this.btnRemoveLocation.TabIndex = 14;
            this.btnRemoveLocation.Text = "Remove";
            this.btnRemoveLocation.Click += new System.EventHandler(this.btnRemoveLocation_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(296, 536);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(377, 536);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 571);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.grpImages);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fast Photo Renamer - Settings";
            this.VisibleChanged += new System.EventHandler(this.frmSettings_VisibleChanged);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpImages.ResumeLayout(false);
            this.grpImages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinSizeFileKB)).EndInit();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGPSErrorMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.ComboBox cboPriority;
        private System.Windows.Forms.CheckBox cbDarkMode;
        private System.Windows.Forms.CheckBox cbExpandAll;
        private System.Windows.Forms.CheckBox cbShowTooltips;
        private System.Windows.Forms.CheckBox cbWarningFilenameChanged;
        private System.Windows.Forms.CheckBox cbUseLog;
        private System.Windows.Forms.CheckBox cbUseSendToShortcut;
        private System.Windows.Forms.GroupBox grpImages;
        internal System.Windows.Forms.CheckBox cbUseLosslessCompression;
        private System.Windows.Forms.CheckBox cbPreferThumbnail;
        private System.Windows.Forms.CheckBox cbSaveThumbnails;
        private System.Windows.Forms.Label lblMinSizeFileKB;
        private System.Windows.Forms.NumericUpDown numMinSizeFileKB;
        private System.Windows.Forms.GroupBox grpLocation;
        private System.Windows.Forms.CheckBox cbLookupGPS;
        private System.Windows.Forms.Label lblGPSErrorMargin;
        private System.Windows.Forms.NumericUpDown numGPSErrorMargin;
        private System.Windows.Forms.Label lblReverseGeocodeUrl;
        private System.Windows.Forms.TextBox txtReverseGeocodeUrl;
        private System.Windows.Forms.Label lblCommonLocations;
        private System.Windows.Forms.ListView lvLocations;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colLatitude;
        private System.Windows.Forms.ColumnHeader colLongitude;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.Label lblLongitude;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.NumericUpDown numLatitude;
        private System.Windows.Forms.NumericUpDown numLongitude;
        private System.Windows.Forms.Button btnAddLocation;
        private System.Windows.Forms.Button btnRemoveLocation;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
