namespace FastPhotoRenamer
{
    partial class frmMain
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.resetSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bulkRenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addThumbnailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.guideToNamingPhotosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitWebsiteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoRenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.setReadOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableReadOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.losslessCompressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addThumbnailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.visitWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmLocation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addGPSDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setFromCommonLocationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.openMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmLatLon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmClearActivity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslWorking = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.tslLoadTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bgWorkerLoadImage = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.lblLastSelectedPath = new System.Windows.Forms.Label();
            this.btnChangeFolder = new System.Windows.Forms.Button();
            this.btnReloadTree = new FastPhotoRenamer.Common.CustomButton();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClearSearch = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlResults = new System.Windows.Forms.Panel();
            this.rtbResults = new System.Windows.Forms.RichTextBox();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pbMapIcon = new System.Windows.Forms.PictureBox();
            this.pbAddMetaGPS = new System.Windows.Forms.PictureBox();
            this.lblLocationText = new FastPhotoRenamer.Common.TransparentLabel();
            this.lblLocationTextBlack = new FastPhotoRenamer.Common.TransparentLabel();
            this.pbPreviewImage = new System.Windows.Forms.PictureBox();
            this.cbShowImage = new FastPhotoRenamer.Common.TranspCtrl();
            this.cbUsePhotoLocation = new FastPhotoRenamer.Common.TranspCtrl();
            this.pnlFilename = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLastSelectedFolder = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLastSelectedFile = new System.Windows.Forms.TextBox();
            this.lblNewFilename = new System.Windows.Forms.Label();
            this.txtNewFilename = new System.Windows.Forms.TextBox();
            this.lblExtension = new System.Windows.Forms.Label();
            this.btnResetFilename = new FastPhotoRenamer.Common.CustomButton();
            this.cbTitleCase = new System.Windows.Forms.CheckBox();
            this.cbReplaceUnderscores = new System.Windows.Forms.CheckBox();
            this.cbDetectDate = new FastPhotoRenamer.Common.TranspCtrl();
            this.cbUseTemplate = new System.Windows.Forms.CheckBox();
            this.lblTemplateFormat = new System.Windows.Forms.TextBox();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.cbEditMeta = new System.Windows.Forms.CheckBox();
            this.lblNoMeta = new System.Windows.Forms.Label();
            this.pnlMetadata = new System.Windows.Forms.Panel();
            this.groupMetaTags = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.cbKeepTitle = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.cbKeepSubject = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAuthor = new System.Windows.Forms.TextBox();
            this.cbKeepAuthor = new System.Windows.Forms.CheckBox();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.txtCopyright = new System.Windows.Forms.TextBox();
            this.cbKeepCopyright = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.cbKeepComments = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtKeywords = new System.Windows.Forms.TextBox();
            this.cbKeepTags = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dtpDateOriginal = new DateTimePickerWithBackColor.BCDateTimePicker();
            this.dtpTimeOriginal = new System.Windows.Forms.DateTimePicker();
            this.cbKeepDateOriginal = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtpDateDigitized = new DateTimePickerWithBackColor.BCDateTimePicker();
            this.dtpTimeDigitized = new System.Windows.Forms.DateTimePicker();
            this.cbKeepDateDigitized = new System.Windows.Forms.CheckBox();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.numLatitude = new System.Windows.Forms.NumericUpDown();
            this.cbKeepLatitude = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numLongitude = new System.Windows.Forms.NumericUpDown();
            this.cbKeepLongitude = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.starRatingControl1 = new FastPhotoRenamer.Common.StarRatingControl();
            this.cbKeepRating = new System.Windows.Forms.CheckBox();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnPrevSave = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSaveNext = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnMeta = new System.Windows.Forms.Button();
            this.btnBulkRename = new System.Windows.Forms.Button();
            this.pbSettings = new System.Windows.Forms.PictureBox();
            this.pbLog = new System.Windows.Forms.PictureBox();
            this.lblWorking = new System.Windows.Forms.Label();
            this.lblResults = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.cmTree.SuspendLayout();
            this.cmLocation.SuspendLayout();
            this.cmLatLon.SuspendLayout();
            this.cmClearActivity.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlResults.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMapIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddMetaGPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreviewImage)).BeginInit();
            this.pnlFilename.SuspendLayout();
            this.pnlMetadata.SuspendLayout();
            this.groupMetaTags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLog)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1080, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.logToolStripMenuItem,
            this.toolStripMenuItem4,
            this.resetSettingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.settingsToolStripMenuItem.Text = "&Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.logToolStripMenuItem.Text = "&Log...";
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(177, 6);
            // 
            // resetSettingsToolStripMenuItem
            // 
            this.resetSettingsToolStripMenuItem.Name = "resetSettingsToolStripMenuItem";
            this.resetSettingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.resetSettingsToolStripMenuItem.Text = "&Reset Settings";
            this.resetSettingsToolStripMenuItem.Click += new System.EventHandler(this.resetSettingsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTemplateToolStripMenuItem,
            this.bulkRenameToolStripMenuItem,
            this.addThumbnailsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // editTemplateToolStripMenuItem
            // 
            this.editTemplateToolStripMenuItem.Name = "editTemplateToolStripMenuItem";
            this.editTemplateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editTemplateToolStripMenuItem.Text = "Edit &Template...";
            this.editTemplateToolStripMenuItem.Click += new System.EventHandler(this.editTemplateToolStripMenuItem_Click);
            // 
            // bulkRenameToolStripMenuItem
            // 
            this.bulkRenameToolStripMenuItem.Name = "bulkRenameToolStripMenuItem";
            this.bulkRenameToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bulkRenameToolStripMenuItem.Text = "&Bulk Rename...";
            this.bulkRenameToolStripMenuItem.Click += new System.EventHandler(this.bulkRenameToolStripMenuItem_Click);
            // 
            // addThumbnailsToolStripMenuItem
            // 
            this.addThumbnailsToolStripMenuItem.Name = "addThumbnailsToolStripMenuItem";
            this.addThumbnailsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addThumbnailsToolStripMenuItem.Text = "Add Thumbnails to &Folder...";
            this.addThumbnailsToolStripMenuItem.Click += new System.EventHandler(this.addThumbnailsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.guideToNamingPhotosToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.visitWebsiteToolStripMenuItem1,
            this.aboutToolStripMenuItem2});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "&About";
            // 
            // guideToNamingPhotosToolStripMenuItem
            // 
            this.guideToNamingPhotosToolStripMenuItem.Name = "guideToNamingPhotosToolStripMenuItem";
            this.guideToNamingPhotosToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.guideToNamingPhotosToolStripMenuItem.Text = "&Guide to Naming Photos";
            this.guideToNamingPhotosToolStripMenuItem.Click += new System.EventHandler(this.guideToNamingPhotosToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "&Check for Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // visitWebsiteToolStripMenuItem1
            // 
            this.visitWebsiteToolStripMenuItem1.Name = "visitWebsiteToolStripMenuItem1";
            this.visitWebsiteToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.visitWebsiteToolStripMenuItem1.Text = "&Visit Website";
            this.visitWebsiteToolStripMenuItem1.Click += new System.EventHandler(this.visitWebsiteToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem2
            // 
            this.aboutToolStripMenuItem2.Name = "aboutToolStripMenuItem2";
            this.aboutToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem2.Text = "&About...";
            this.aboutToolStripMenuItem2.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // cmTree
            // 
            this.cmTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.openFileLocationToolStripMenuItem,
            this.viewMetadataToolStripMenuItem,
            this.undoRenameToolStripMenuItem,
            this.toolStripMenuItem1,
            this.setReadOnlyToolStripMenuItem,
            this.disableReadOnlyToolStripMenuItem,
            this.toolStripMenuItem8,
            this.losslessCompressionToolStripMenuItem,
            this.addThumbnailToolStripMenuItem,
            this.toolStripMenuItem2,
            this.visitWebsiteToolStripMenuItem,
            this.aboutToolStripMenuItem1});
            this.cmTree.Name = "cmTree";
            this.cmTree.Size = new System.Drawing.Size(181, 242);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshToolStripMenuItem.Text = "&Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // openFileLocationToolStripMenuItem
            // 
            this.openFileLocationToolStripMenuItem.Name = "openFileLocationToolStripMenuItem";
            this.openFileLocationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openFileLocationToolStripMenuItem.Text = "Open File &Location";
            this.openFileLocationToolStripMenuItem.Click += new System.EventHandler(this.openFileLocationToolStripMenuItem_Click);
            // 
            // viewMetadataToolStripMenuItem
            // 
            this.viewMetadataToolStripMenuItem.Name = "viewMetadataToolStripMenuItem";
            this.viewMetadataToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.viewMetadataToolStripMenuItem.Text = "View &Metadata...";
            this.viewMetadataToolStripMenuItem.Click += new System.EventHandler(this.viewMetadataToolStripMenuItem_Click);
            // 
            // undoRenameToolStripMenuItem
            // 
            this.undoRenameToolStripMenuItem.Name = "undoRenameToolStripMenuItem";
            this.undoRenameToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.undoRenameToolStripMenuItem.Text = "&Undo Rename";
            this.undoRenameToolStripMenuItem.Click += new System.EventHandler(this.undoRenameToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // setReadOnlyToolStripMenuItem
            // 
            this.setReadOnlyToolStripMenuItem.Name = "setReadOnlyToolStripMenuItem";
            this.setReadOnlyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.setReadOnlyToolStripMenuItem.Text = "Set Read-&Only";
            this.setReadOnlyToolStripMenuItem.Click += new System.EventHandler(this.setReadOnlyToolStripMenuItem_Click);
            // 
            // disableReadOnlyToolStripMenuItem
            // 
            this.disableReadOnlyToolStripMenuItem.Name = "disableReadOnlyToolStripMenuItem";
            this.disableReadOnlyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.disableReadOnlyToolStripMenuItem.Text = "&Disable Read-Only";
            this.disableReadOnlyToolStripMenuItem.Click += new System.EventHandler(this.disableReadOnlyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(177, 6);
            // 
            // losslessCompressionToolStripMenuItem
            // 
            this.losslessCompressionToolStripMenuItem.Name = "losslessCompressionToolStripMenuItem";
            this.losslessCompressionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.losslessCompressionToolStripMenuItem.Text = "Lossless &Compression";
            this.losslessCompressionToolStripMenuItem.Click += new System.EventHandler(this.losslessCompressionToolStripMenuItem_Click);
            // 
            // addThumbnailToolStripMenuItem
            // 
            this.addThumbnailToolStripMenuItem.Name = "addThumbnailToolStripMenuItem";
            this.addThumbnailToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addThumbnailToolStripMenuItem.Text = "Add &Thumbnail";
            this.addThumbnailToolStripMenuItem.Click += new System.EventHandler(this.addThumbnailToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
            // 
            // visitWebsiteToolStripMenuItem
            // 
            this.visitWebsiteToolStripMenuItem.Name = "visitWebsiteToolStripMenuItem";
            this.visitWebsiteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.visitWebsiteToolStripMenuItem.Text = "&Visit Website";
            this.visitWebsiteToolStripMenuItem.Click += new System.EventHandler(this.visitWebsiteToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem1.Text = "&About...";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // cmLocation
            // 
            this.cmLocation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGPSDataToolStripMenuItem,
            this.setFromCommonLocationsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.openMapToolStripMenuItem});
            this.cmLocation.Name = "cmLocation";
            this.cmLocation.Size = new System.Drawing.Size(221, 76);
            // 
            // addGPSDataToolStripMenuItem
            // 
            this.addGPSDataToolStripMenuItem.Name = "addGPSDataToolStripMenuItem";
            this.addGPSDataToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addGPSDataToolStripMenuItem.Text = "&Add GPS Data";
            this.addGPSDataToolStripMenuItem.Click += new System.EventHandler(this.addGPSDataToolStripMenuItem_Click);
            // 
            // setFromCommonLocationsToolStripMenuItem
            // 
            this.setFromCommonLocationsToolStripMenuItem.Name = "setFromCommonLocationsToolStripMenuItem";
            this.setFromCommonLocationsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.setFromCommonLocationsToolStripMenuItem.Text = "&Set From Common Locations";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
            // 
            // openMapToolStripMenuItem
            // 
            this.openMapToolStripMenuItem.Name = "openMapToolStripMenuItem";
            this.openMapToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openMapToolStripMenuItem.Text = "Open &Map";
            this.openMapToolStripMenuItem.Click += new System.EventHandler(this.openMapToolStripMenuItem_Click);
            // 
            // cmLatLon
            // 
            this.cmLatLon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem7,
            this.toolStripMenuItem6});
            this.cmLatLon.Name = "cmLatLon";
            this.cmLatLon.Size = new System.Drawing.Size(221, 54);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Enabled = false;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem5.Text = "Latitude / Longitude";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem6.Text = "&Set From Common Locations";
            // 
            // cmClearActivity
            // 
            this.cmClearActivity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearResultsToolStripMenuItem});
            this.cmClearActivity.Name = "cmClearActivity";
            this.cmClearActivity.Size = new System.Drawing.Size(144, 26);
            // 
            // clearResultsToolStripMenuItem
            // 
            this.clearResultsToolStripMenuItem.Name = "clearResultsToolStripMenuItem";
            this.clearResultsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.clearResultsToolStripMenuItem.Text = "&Clear Results";
            this.clearResultsToolStripMenuItem.Click += new System.EventHandler(this.clearResultsToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslCount,
            this.tslWorking,
            this.toolStripProgressBar1,
            this.tslLoadTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 728);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1080, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tslCount
            // 
            this.tslCount.Name = "tslCount";
            this.tslCount.Size = new System.Drawing.Size(55, 17);
            this.tslCount.Text = "0 Entries";
            // 
            // tslWorking
            // 
            this.tslWorking.Name = "tslWorking";
            this.tslWorking.Size = new System.Drawing.Size(62, 17);
            this.tslWorking.Text = "Working...";
            this.tslWorking.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // tslLoadTime
            // 
            this.tslLoadTime.Name = "tslLoadTime";
            this.tslLoadTime.Size = new System.Drawing.Size(62, 17);
            this.tslLoadTime.Text = "Load Time:";
            // 
            // bgWorkerLoadImage
            // 
            this.bgWorkerLoadImage.WorkerSupportsCancellation = true;
            this.bgWorkerLoadImage.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BgWorkerLoadImage_ProgressChanged);
            this.bgWorkerLoadImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgWorkerLoadImage_RunWorkerCompleted);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.pnlLeft, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.pnlRight, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1080, 704);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.label10);
            this.pnlLeft.Controls.Add(this.lblLastSelectedPath);
            this.pnlLeft.Controls.Add(this.btnChangeFolder);
            this.pnlLeft.Controls.Add(this.btnReloadTree);
            this.pnlLeft.Controls.Add(this.label8);
            this.pnlLeft.Controls.Add(this.txtSearch);
            this.pnlLeft.Controls.Add(this.btnSearch);
            this.pnlLeft.Controls.Add(this.btnClearSearch);
            this.pnlLeft.Controls.Add(this.treeView1);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(314, 698);
            this.pnlLeft.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Folder:";
            // 
            // lblLastSelectedPath
            // 
            this.lblLastSelectedPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastSelectedPath.AutoEllipsis = true;
            this.lblLastSelectedPath.Location = new System.Drawing.Point(48, 8);
            this.lblLastSelectedPath.Name = "lblLastSelectedPath";
            this.lblLastSelectedPath.Size = new System.Drawing.Size(198, 13);
            this.lblLastSelectedPath.TabIndex = 1;
            // 
            // btnChangeFolder
            // 
            this.btnChangeFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeFolder.Location = new System.Drawing.Point(249, 3);
            this.btnChangeFolder.Name = "btnChangeFolder";
            this.btnChangeFolder.Size = new System.Drawing.Size(32, 23);
            this.btnChangeFolder.TabIndex = 2;
            this.btnChangeFolder.Text = "...";
            this.btnChangeFolder.UseVisualStyleBackColor = true;
            this.btnChangeFolder.Click += new System.EventHandler(this.btnChangeFolder_Click);
            // 
            // btnReloadTree
            // 
            this.btnReloadTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReloadTree.Location = new System.Drawing.Point(284, 3);
            this.btnReloadTree.Name = "btnReloadTree";
            this.btnReloadTree.Size = new System.Drawing.Size(27, 23);
            this.btnReloadTree.TabIndex = 3;
            this.btnReloadTree.Text = "\u21bb";
            this.btnReloadTree.UseVisualStyleBackColor = true;
            this.btnReloadTree.Click += new System.EventHandler(this.btnReloadTree_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Search:";
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(48, 33);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(175, 20);
            this.txtSearch.TabIndex = 5;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(226, 32);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(55, 23);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "Find";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClearSearch
            // 
            this.btnClearSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearSearch.Location = new System.Drawing.Point(284, 32);
            this.btnClearSearch.Name = "btnClearSearch";
            this.btnClearSearch.Size = new System.Drawing.Size(27, 23);
            this.btnClearSearch.TabIndex = 7;
            this.btnClearSearch.Text = "X";
            this.btnClearSearch.UseVisualStyleBackColor = true;
            this.btnClearSearch.Click += new System.EventHandler(this.btnClearSearch_Click);
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.Location = new System.Drawing.Point(3, 61);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(308, 634);
            this.treeView1.TabIndex = 8;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlResults);
            this.pnlRight.Controls.Add(this.pnlImage);
            this.pnlRight.Controls.Add(this.pnlFilename);
            this.pnlRight.Controls.Add(this.cbEditMeta);
            this.pnlRight.Controls.Add(this.lblNoMeta);
            this.pnlRight.Controls.Add(this.pnlMetadata);
            this.pnlRight.Controls.Add(this.btnPrevious);
            this.pnlRight.Controls.Add(this.btnPrevSave);
            this.pnlRight.Controls.Add(this.btnSave);
            this.pnlRight.Controls.Add(this.btnSaveNext);
            this.pnlRight.Controls.Add(this.btnNext);
            this.pnlRight.Controls.Add(this.btnDelete);
            this.pnlRight.Controls.Add(this.btnMeta);
            this.pnlRight.Controls.Add(this.btnBulkRename);
            this.pnlRight.Controls.Add(this.pbSettings);
            this.pnlRight.Controls.Add(this.pbLog);
            this.pnlRight.Controls.Add(this.lblWorking);
            this.pnlRight.Controls.Add(this.lblResults);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(323, 3);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(754, 698);
            this.pnlRight.TabIndex = 1;
            // 
            // pnlResults
            // 
            this.pnlResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlResults.Controls.Add(this.rtbResults);
            this.pnlResults.Location = new System.Drawing.Point(401, 470);
            this.pnlResults.Name = "pnlResults";
            this.pnlResults.Size = new System.Drawing.Size(350, 200);
            this.pnlResults.TabIndex = 17;
            this.pnlResults.Visible = false;
            // 
            // rtbResults
            // 
            this.rtbResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbResults.ContextMenuStrip = this.cmClearActivity;
            this.rtbResults.Location = new System.Drawing.Point(0, 0);
            this.rtbResults.Name = "rtbResults";
            this.rtbResults.ReadOnly = true;
            this.rtbResults.Size = new System.Drawing.Size(348, 198);
            this.rtbResults.TabIndex = 0;
            this.rtbResults.Text = "";
            // 
            // pnlImage
            // 
            this.pnlImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlImage.Controls.Add(this.lblLoading);
            this.pnlImage.Controls.Add(this.pbMapIcon);
            this.pnlImage.Controls.Add(this.pbAddMetaGPS);
            this.pnlImage.Controls.Add(this.lblLocationText);
            this.pnlImage.Controls.Add(this.lblLocationTextBlack);
            this.pnlImage.Controls.Add(this.pbPreviewImage);
            this.pnlImage.Controls.Add(this.cbShowImage);
            this.pnlImage.Controls.Add(this.cbUsePhotoLocation);
            this.pnlImage.Location = new System.Drawing.Point(0, 0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(754, 318);
            this.pnlImage.TabIndex = 0;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.Location = new System.Drawing.Point(277, 150);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(200, 24);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Loading Image...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoading.Visible = false;
            // 
            // pbMapIcon
            // 
            this.pbMapIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbMapIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbMapIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbMapIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMapIcon.Location = new System.Drawing.Point(724, 290);
            this.pbMapIcon.Name = "pbMapIcon";
            this.pbMapIcon.Size = new System.Drawing.Size(24, 24);
            this.pbMapIcon.TabIndex = 1;
            this.pbMapIcon.TabStop = false;
            this.pbMapIcon.Visible = false;
            this.toolTip1.SetToolTip(this.pbMapIcon, "Photo location: right-click for options");
            // 
            // pbAddMetaGPS
            // 
            this.pbAddMetaGPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbAddMetaGPS.BackColor = System.Drawing.Color.Transparent;
            this.pbAddMetaGPS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbAddMetaGPS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbAddMetaGPS.Location = new System.Drawing.Point(724, 290);
            this.pbAddMetaGPS.Name = "pbAddMetaGPS";
            this.pbAddMetaGPS.Size = new System.Drawing.Size(24, 24);
            this.pbAddMetaGPS.TabIndex = 2;
            this.pbAddMetaGPS.TabStop = false;
            this.pbAddMetaGPS.Visible = false;
            this.toolTip1.SetToolTip(this.pbAddMetaGPS, "No photo location: right-click to add one");
            // 
            // lblLocationText
            // 
            this.lblLocationText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocationText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLocationText.Location = new System.Drawing.Point(6, 292);
            this.lblLocationText.Name = "lblLocationText";
            this.lblLocationText.ReadOnly = true;
            this.lblLocationText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lblLocationText.Size = new System.Drawing.Size(712, 20);
            this.lblLocationText.TabIndex = 3;
            this.lblLocationText.TabStop = false;
            this.lblLocationText.Text = "";
            this.lblLocationText.Visible = false;
            // 
            // lblLocationTextBlack
            // 
            this.lblLocationTextBlack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocationTextBlack.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLocationTextBlack.Location = new System.Drawing.Point(7, 293);
            this.lblLocationTextBlack.Name = "lblLocationTextBlack";
            this.lblLocationTextBlack.ReadOnly = true;
            this.lblLocationTextBlack.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lblLocationTextBlack.Size = new System.Drawing.Size(712, 20);
            this.lblLocationTextBlack.TabIndex = 4;
            this.lblLocationTextBlack.TabStop = false;
            this.lblLocationTextBlack.Text = "";
            this.lblLocationTextBlack.Visible = false;
            // 
            // pbPreviewImage
            // 
            this.pbPreviewImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPreviewImage.BackColor = System.Drawing.Color.Black;
            this.pbPreviewImage.Location = new System.Drawing.Point(0, 24);
            this.pbPreviewImage.Name = "pbPreviewImage";
            this.pbPreviewImage.Size = new System.Drawing.Size(754, 294);
            this.pbPreviewImage.TabIndex = 5;
            this.pbPreviewImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPreviewImage.TabStop = false;
            // 
            // cbShowImage
            // 
            this.cbShowImage.AutoSize = true;
            this.cbShowImage.BackColor = System.Drawing.Color.Transparent;
            this.cbShowImage.Location = new System.Drawing.Point(3, 3);
            this.cbShowImage.Name = "cbShowImage";
            this.cbShowImage.Size = new System.Drawing.Size(85, 17);
            this.cbShowImage.TabIndex = 6;
            this.cbShowImage.Text = "Show Image";
            this.cbShowImage.UseVisualStyleBackColor = false;
            this.cbShowImage.CheckedChanged += new System.EventHandler(this.cbShowImage_CheckedChanged);
            // 
            // cbUsePhotoLocation
            // 
            this.cbUsePhotoLocation.AutoSize = true;
            this.cbUsePhotoLocation.BackColor = System.Drawing.Color.Transparent;
            this.cbUsePhotoLocation.Location = new System.Drawing.Point(100, 3);
            this.cbUsePhotoLocation.Name = "cbUsePhotoLocation";
            this.cbUsePhotoLocation.Size = new System.Drawing.Size(122, 17);
            this.cbUsePhotoLocation.TabIndex = 7;
            this.cbUsePhotoLocation.Text = "Use Photo Location";
            this.cbUsePhotoLocation.UseVisualStyleBackColor = false;
            this.cbUsePhotoLocation.CheckedChanged += new System.EventHandler(this.cbUsePhotoLocation_CheckedChanged);
            // 
            // pnlFilename
            // 
            this.pnlFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFilename.Controls.Add(this.label2);
            this.pnlFilename.Controls.Add(this.lblLastSelectedFolder);
            this.pnlFilename.Controls.Add(this.label3);
            this.pnlFilename.Controls.Add(this.txtLastSelectedFile);
            this.pnlFilename.Controls.Add(this.lblNewFilename);
            this.pnlFilename.Controls.Add(this.txtNewFilename);
            this.pnlFilename.Controls.Add(this.lblExtension);
            this.pnlFilename.Controls.Add(this.btnResetFilename);
            this.pnlFilename.Controls.Add(this.cbTitleCase);
            this.pnlFilename.Controls.Add(this.cbReplaceUnderscores);
            this.pnlFilename.Controls.Add(this.cbDetectDate);
            this.pnlFilename.Controls.Add(this.cbUseTemplate);
            this.pnlFilename.Controls.Add(this.lblTemplateFormat);
            this.pnlFilename.Controls.Add(this.btnTemplate);
            this.pnlFilename.Location = new System.Drawing.Point(0, 322);
            this.pnlFilename.Name = "pnlFilename";
            this.pnlFilename.Size = new System.Drawing.Size(754, 84);
            this.pnlFilename.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Folder:";
            // 
            // lblLastSelectedFolder
            // 
            this.lblLastSelectedFolder.Location = new System.Drawing.Point(76, 6);
            this.lblLastSelectedFolder.Name = "lblLastSelectedFolder";
            this.lblLastSelectedFolder.ReadOnly = true;
            this.lblLastSelectedFolder.Size = new System.Drawing.Size(290, 20);
            this.lblLastSelectedFolder.TabIndex = 1;
            this.lblLastSelectedFolder.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(376, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Current Name:";
            // 
            // txtLastSelectedFile
            // 
            this.txtLastSelectedFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLastSelectedFile.Location = new System.Drawing.Point(456, 6);
            this.txtLastSelectedFile.Name = "txtLastSelectedFile";
            this.txtLastSelectedFile.ReadOnly = true;
            this.txtLastSelectedFile.Size = new System.Drawing.Size(295, 20);
            this.txtLastSelectedFile.TabIndex = 3;
            this.txtLastSelectedFile.TabStop = false;
            // 
            // lblNewFilename
            // 
            this.lblNewFilename.AutoSize = true;
            this.lblNewFilename.Location = new System.Drawing.Point(3, 35);
            this.lblNewFilename.Name = "lblNewFilename";
            this.lblNewFilename.Size = new System.Drawing.Size(63, 13);
            this.lblNewFilename.TabIndex = 4;
            this.lblNewFilename.Text = "New Name:";
            // 
            // txtNewFilename
            // 
            this.txtNewFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNewFilename.Location = new System.Drawing.Point(76, 32);
            this.txtNewFilename.Name = "txtNewFilename";
            this.txtNewFilename.Size = new System.Drawing.Size(595, 20);
            this.txtNewFilename.TabIndex = 5;
            this.txtNewFilename.TextChanged += new System.EventHandler(this.txtNewFilename_TextChanged);
            // 
            // lblExtension
            // 
            this.lblExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExtension.Location = new System.Drawing.Point(674, 35);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(47, 13);
            this.lblExtension.TabIndex = 6;
            this.lblExtension.Text = ".jpg";
            // 
            // btnResetFilename
            // 
            this.btnResetFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetFilename.Location = new System.Drawing.Point(724, 30);
            this.btnResetFilename.Name = "btnResetFilename";
            this.btnResetFilename.Size = new System.Drawing.Size(27, 23);
            this.btnResetFilename.TabIndex = 7;
            this.btnResetFilename.Text = "\u21ba";
            this.btnResetFilename.UseVisualStyleBackColor = true;
            this.btnResetFilename.Click += new System.EventHandler(this.btnResetFilename_Click);
            // 
            // cbTitleCase
            // 
            this.cbTitleCase.AutoSize = true;
            this.cbTitleCase.Location = new System.Drawing.Point(3, 60);
            this.cbTitleCase.Name = "cbTitleCase";
            this.cbTitleCase.Size = new System.Drawing.Size(76, 17);
            this.cbTitleCase.TabIndex = 8;
            this.cbTitleCase.Text = "Title Case";
            this.cbTitleCase.UseVisualStyleBackColor = true;
            this.cbTitleCase.CheckedChanged += new System.EventHandler(this.cbTitleCase_CheckedChanged);
            // 
            // cbReplaceUnderscores
            // 
            this.cbReplaceUnderscores.AutoSize = true;
            this.cbReplaceUnderscores.Location = new System.Drawing.Point(90, 60);
            this.cbReplaceUnderscores.Name = "cbReplaceUnderscores";
            this.cbReplaceUnderscores.Size = new System.Drawing.Size(126, 17);
            this.cbReplaceUnderscores.TabIndex = 9;
            this.cbReplaceUnderscores.Text = "Replace Underscores";
            this.cbReplaceUnderscores.UseVisualStyleBackColor = true;
            this.cbReplaceUnderscores.CheckedChanged += new System.EventHandler(this.cbReplaceUnderscores_CheckedChanged);
            // 
            // cbDetectDate
            // 
            this.cbDetectDate.AutoSize = true;
            this.cbDetectDate.BackColor = System.Drawing.Color.Transparent;
            this.cbDetectDate.Location = new System.Drawing.Point(230, 60);
            this.cbDetectDate.Name = "cbDetectDate";
            this.cbDetectDate.Size = new System.Drawing.Size(84, 17);
            this.cbDetectDate.TabIndex = 10;
            this.cbDetectDate.Text = "Detect Date";
            this.cbDetectDate.UseVisualStyleBackColor = false;
            this.cbDetectDate.CheckedChanged += new System.EventHandler(this.cbDetectDate_CheckedChanged);
            // 
            // cbUseTemplate
            // 
            this.cbUseTemplate.AutoSize = true;
            this.cbUseTemplate.Location = new System.Drawing.Point(326, 60);
            this.cbUseTemplate.Name = "cbUseTemplate";
            this.cbUseTemplate.Size = new System.Drawing.Size(94, 17);
            this.cbUseTemplate.TabIndex = 11;
            this.cbUseTemplate.Text = "Use Template:";
            this.cbUseTemplate.UseVisualStyleBackColor = true;
            this.cbUseTemplate.CheckedChanged += new System.EventHandler(this.cbUseTemplate_CheckedChanged);
            // 
            // lblTemplateFormat
            // 
            this.lblTemplateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTemplateFormat.Location = new System.Drawing.Point(426, 58);
            this.lblTemplateFormat.Name = "lblTemplateFormat";
            this.lblTemplateFormat.ReadOnly = true;
            this.lblTemplateFormat.Size = new System.Drawing.Size(219, 20);
            this.lblTemplateFormat.TabIndex = 12;
            this.lblTemplateFormat.TabStop = false;
            // 
            // btnTemplate
            // 
            this.btnTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTemplate.Location = new System.Drawing.Point(651, 56);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(100, 23);
            this.btnTemplate.TabIndex = 13;
            this.btnTemplate.Text = "Edit Template...";
            this.btnTemplate.UseVisualStyleBackColor = true;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // cbEditMeta
            // 
            this.cbEditMeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbEditMeta.AutoSize = true;
            this.cbEditMeta.Location = new System.Drawing.Point(3, 412);
            this.cbEditMeta.Name = "cbEditMeta";
            this.cbEditMeta.Size = new System.Drawing.Size(92, 17);
            this.cbEditMeta.TabIndex = 2;
            this.cbEditMeta.Text = "Edit Metadata";
            this.cbEditMeta.UseVisualStyleBackColor = true;
            this.cbEditMeta.CheckedChanged += new System.EventHandler(this.cbEditMeta_CheckedChanged);
            // 
            // lblNoMeta
            // 
            this.lblNoMeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNoMeta.Location = new System.Drawing.Point(110, 410);
            this.lblNoMeta.Name = "lblNoMeta";
            this.lblNoMeta.Size = new System.Drawing.Size(300, 20);
            this.lblNoMeta.TabIndex = 3;
            this.lblNoMeta.Text = "This file type has no editable metadata";
            this.lblNoMeta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoMeta.Visible = false;
            // 
            // pnlMetadata
            // 
            this.pnlMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMetadata.Controls.Add(this.groupMetaTags);
            this.pnlMetadata.Location = new System.Drawing.Point(0, 434);
            this.pnlMetadata.Name = "pnlMetadata";
            this.pnlMetadata.Size = new System.Drawing.Size(754, 196);
            this.pnlMetadata.TabIndex = 4;
            // 
            // groupMetaTags
            // 
            this.groupMetaTags.Controls.Add(this.label1);
            this.groupMetaTags.Controls.Add(this.txtTitle);
            this.groupMetaTags.Controls.Add(this.cbKeepTitle);
            this.groupMetaTags.Controls.Add(this.label4);
            this.groupMetaTags.Controls.Add(this.txtSubject);
            this.groupMetaTags.Controls.Add(this.cbKeepSubject);
            this.groupMetaTags.Controls.Add(this.label9);
            this.groupMetaTags.Controls.Add(this.txtAuthor);
            this.groupMetaTags.Controls.Add(this.cbKeepAuthor);
            this.groupMetaTags.Controls.Add(this.lblCopyright);
            this.groupMetaTags.Controls.Add(this.txtCopyright);
            this.groupMetaTags.Controls.Add(this.cbKeepCopyright);
            this.groupMetaTags.Controls.Add(this.label5);
            this.groupMetaTags.Controls.Add(this.txtComments);
            this.groupMetaTags.Controls.Add(this.cbKeepComments);
            this.groupMetaTags.Controls.Add(this.label7);
            this.groupMetaTags.Controls.Add(this.txtKeywords);
            this.groupMetaTags.Controls.Add(this.cbKeepTags);
            this.groupMetaTags.Controls.Add(this.label12);
            this.groupMetaTags.Controls.Add(this.dtpDateOriginal);
            this.groupMetaTags.Controls.Add(this.dtpTimeOriginal);
            this.groupMetaTags.Controls.Add(this.cbKeepDateOriginal);
            this.groupMetaTags.Controls.Add(this.label13);
            this.groupMetaTags.Controls.Add(this.dtpDateDigitized);
            this.groupMetaTags.Controls.Add(this.dtpTimeDigitized);
            this.groupMetaTags.Controls.Add(this.cbKeepDateDigitized);
            this.groupMetaTags.Controls.Add(this.lblLatitude);
            this.groupMetaTags.Controls.Add(this.numLatitude);
            this.groupMetaTags.Controls.Add(this.cbKeepLatitude);
            this.groupMetaTags.Controls.Add(this.label11);
            this.groupMetaTags.Controls.Add(this.numLongitude);
            this.groupMetaTags.Controls.Add(this.cbKeepLongitude);
            this.groupMetaTags.Controls.Add(this.label6);
            this.groupMetaTags.Controls.Add(this.starRatingControl1);
            this.groupMetaTags.Controls.Add(this.cbKeepRating);
            this.groupMetaTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupMetaTags.Location = new System.Drawing.Point(0, 0);
            this.groupMetaTags.Name = "groupMetaTags";
            this.groupMetaTags.Padding = new System.Windows.Forms.Padding(6, 18, 6, 4);
            this.groupMetaTags.Size = new System.Drawing.Size(754, 196);
            this.groupMetaTags.TabIndex = 0;
            this.groupMetaTags.Text = "Metadata";
            this.groupMetaTags.Paint += new System.Windows.Forms.PaintEventHandler(this.GroupMetaTags_Paint);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Title:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTitle
            // 
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(175, 20);
            this.txtTitle.TabIndex = 1;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // cbKeepTitle
            // 
            this.cbKeepTitle.Name = "cbKeepTitle";
            this.cbKeepTitle.Size = new System.Drawing.Size(52, 20);
            this.cbKeepTitle.TabIndex = 2;
            this.cbKeepTitle.Text = "Keep";
            this.cbKeepTitle.UseVisualStyleBackColor = true;
            this.cbKeepTitle.CheckedChanged += new System.EventHandler(this.cbKeepTitle_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "Subject:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSubject
            // 
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(175, 20);
            this.txtSubject.TabIndex = 4;
            this.txtSubject.TextChanged += new System.EventHandler(this.txtSubject_TextChanged);
            // 
            // cbKeepSubject
            // 
            this.cbKeepSubject.Name = "cbKeepSubject";
            this.cbKeepSubject.Size = new System.Drawing.Size(52, 20);
            this.cbKeepSubject.TabIndex = 5;
            this.cbKeepSubject.Text = "Keep";
            this.cbKeepSubject.UseVisualStyleBackColor = true;
            this.groupMetaTags.SetFlowBreak(this.cbKeepSubject, true);
            this.cbKeepSubject.CheckedChanged += new System.EventHandler(this.cbKeepSubject_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 20);
            this.label9.TabIndex = 6;
            this.label9.Text = "Author:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAuthor
            // 
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(175, 20);
            this.txtAuthor.TabIndex = 7;
            this.txtAuthor.TextChanged += new System.EventHandler(this.txtAuthor_TextChanged);
            // 
            // cbKeepAuthor
            // 
            this.cbKeepAuthor.Name = "cbKeepAuthor";
            this.cbKeepAuthor.Size = new System.Drawing.Size(52, 20);
            this.cbKeepAuthor.TabIndex = 8;
            this.cbKeepAuthor.Text = "Keep";
            this.cbKeepAuthor.UseVisualStyleBackColor = true;
            this.cbKeepAuthor.CheckedChanged += new System.EventHandler(this.cbKeepAuthor_CheckedChanged);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(75, 20);
            this.lblCopyright.TabIndex = 9;
            this.lblCopyright.Text = "Copyright:";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCopyright
            // 
            this.txtCopyright.Name = "txtCopyright";
            this.txtCopyright.Size = new System.Drawing.Size(175, 20);
            this.txtCopyright.TabIndex = 10;
            this.txtCopyright.TextChanged += new System.EventHandler(this.txtCopyright_TextChanged);
            // 
            // cbKeepCopyright
            // 
            this.cbKeepCopyright.Name = "cbKeepCopyright";
            this.cbKeepCopyright.Size = new System.Drawing.Size(52, 20);
            this.cbKeepCopyright.TabIndex = 11;
            this.cbKeepCopyright.Text = "Keep";
            this.cbKeepCopyright.UseVisualStyleBackColor = true;
            this.groupMetaTags.SetFlowBreak(this.cbKeepCopyright, true);
            this.cbKeepCopyright.CheckedChanged += new System.EventHandler(this.cbKeepCopyright_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Comments:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtComments
            // 
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(175, 20);
            this.txtComments.TabIndex = 13;
            this.txtComments.TextChanged += new System.EventHandler(this.txtComments_TextChanged);
            // 
            // cbKeepComments
            // 
            this.cbKeepComments.Name = "cbKeepComments";
            this.cbKeepComments.Size = new System.Drawing.Size(52, 20);
            this.cbKeepComments.TabIndex = 14;
            this.cbKeepComments.Text = "Keep";
            this.cbKeepComments.UseVisualStyleBackColor = true;
            this.cbKeepComments.CheckedChanged += new System.EventHandler(this.cbKeepComments_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 20);
            this.label7.TabIndex = 15;
            this.label7.Text = "Keywords:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKeywords
            // 
            this.txtKeywords.Name = "txtKeywords";
            this.txtKeywords.Size = new System.Drawing.Size(175, 20);
            this.txtKeywords.TabIndex = 16;
            this.txtKeywords.TextChanged += new System.EventHandler(this.txtTags_TextChanged);
            // 
            // cbKeepTags
            // 
            this.cbKeepTags.Name = "cbKeepTags";
            this.cbKeepTags.Size = new System.Drawing.Size(52, 20);
            this.cbKeepTags.TabIndex = 17;
            this.cbKeepTags.Text = "Keep";
            this.cbKeepTags.UseVisualStyleBackColor = true;
            this.groupMetaTags.SetFlowBreak(this.cbKeepTags, true);
            this.cbKeepTags.CheckedChanged += new System.EventHandler(this.cbKeepTags_CheckedChanged);
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 20);
            this.label12.TabIndex = 18;
            this.label12.Text = "Date Taken:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDateOriginal
            // 
            this.dtpDateOriginal.BackColor = System.Drawing.SystemColors.Window;
            this.dtpDateOriginal.CustomFormat = "yyyy-MM-dd";
            this.dtpDateOriginal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtpDateOriginal.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.dtpDateOriginal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateOriginal.Name = "dtpDateOriginal";
            this.dtpDateOriginal.Size = new System.Drawing.Size(84, 20);
            this.dtpDateOriginal.TabIndex = 19;
            this.dtpDateOriginal.Value = new System.DateTime(1980, 1, 1, 12, 0, 0, 0);
            this.dtpDateOriginal.ValueChanged += new System.EventHandler(this.dtpDateOriginal_ValueChanged);
            // 
            // dtpTimeOriginal
            // 
            this.dtpTimeOriginal.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeOriginal.Name = "dtpTimeOriginal";
            this.dtpTimeOriginal.ShowUpDown = true;
            this.dtpTimeOriginal.Size = new System.Drawing.Size(85, 20);
            this.dtpTimeOriginal.TabIndex = 20;
            this.dtpTimeOriginal.Value = new System.DateTime(1980, 1, 1, 12, 0, 0, 0);
            this.dtpTimeOriginal.ValueChanged += new System.EventHandler(this.dtpTimeOriginal_ValueChanged);
            // 
            // cbKeepDateOriginal
            // 
            this.cbKeepDateOriginal.Name = "cbKeepDateOriginal";
            this.cbKeepDateOriginal.Size = new System.Drawing.Size(52, 20);
            this.cbKeepDateOriginal.TabIndex = 21;
            this.cbKeepDateOriginal.Text = "Keep";
            this.cbKeepDateOriginal.UseVisualStyleBackColor = true;
            this.cbKeepDateOriginal.CheckedChanged += new System.EventHandler(this.cbKeepDateOriginal_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 20);
            this.label13.TabIndex = 22;
            this.label13.Text = "Date Digitized:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDateDigitized
            // 
            this.dtpDateDigitized.BackColor = System.Drawing.SystemColors.Window;
            this.dtpDateDigitized.CustomFormat = "yyyy-MM-dd";
            this.dtpDateDigitized.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtpDateDigitized.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.dtpDateDigitized.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateDigitized.Name = "dtpDateDigitized";
            this.dtpDateDigitized.Size = new System.Drawing.Size(84, 20);
            this.dtpDateDigitized.TabIndex = 23;
            this.dtpDateDigitized.Value = new System.DateTime(1980, 1, 1, 12, 0, 0, 0);
            this.dtpDateDigitized.ValueChanged += new System.EventHandler(this.dtpDateDigitized_ValueChanged);
            // 
            // dtpTimeDigitized
            // 
            this.dtpTimeDigitized.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeDigitized.Name = "dtpTimeDigitized";
            this.dtpTimeDigitized.ShowUpDown = true;
            this.dtpTimeDigitized.Size = new System.Drawing.Size(85, 20);
            this.dtpTimeDigitized.TabIndex = 24;
            this.dtpTimeDigitized.Value = new System.DateTime(1980, 1, 1, 12, 0, 0, 0);
            this.dtpTimeDigitized.ValueChanged += new System.EventHandler(this.dtpTimeDigitized_ValueChanged);
            // 
            // cbKeepDateDigitized
            // 
            this.cbKeepDateDigitized.Name = "cbKeepDateDigitized";
            this.cbKeepDateDigitized.Size = new System.Drawing.Size(52, 20);
            this.cbKeepDateDigitized.TabIndex = 25;
            this.cbKeepDateDigitized.Text = "Keep";
            this.cbKeepDateDigitized.UseVisualStyleBackColor = true;
            this.groupMetaTags.SetFlowBreak(this.cbKeepDateDigitized, true);
            this.cbKeepDateDigitized.CheckedChanged += new System.EventHandler(this.cbKeepDateDigitized_CheckedChanged);
            // 
            // lblLatitude
            // 
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(75, 20);
            this.lblLatitude.TabIndex = 26;
            this.lblLatitude.Text = "Latitude:";
            this.lblLatitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numLatitude
            // 
            this.numLatitude.ContextMenuStrip = this.cmLatLon;
            this.numLatitude.DecimalPlaces = 6;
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
            this.numLatitude.Size = new System.Drawing.Size(175, 20);
            this.numLatitude.TabIndex = 27;
            this.numLatitude.ValueChanged += new System.EventHandler(this.numLatitude_ValueChanged);
            // 
            // cbKeepLatitude
            // 
            this.cbKeepLatitude.Name = "cbKeepLatitude";
            this.cbKeepLatitude.Size = new System.Drawing.Size(52, 20);
            this.cbKeepLatitude.TabIndex = 28;
            this.cbKeepLatitude.Text = "Keep";
            this.cbKeepLatitude.UseVisualStyleBackColor = true;
            this.cbKeepLatitude.CheckedChanged += new System.EventHandler(this.cbKeepLatitude_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 20);
            this.label11.TabIndex = 29;
            this.label11.Text = "Longitude:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numLongitude
            // 
            this.numLongitude.ContextMenuStrip = this.cmLatLon;
            this.numLongitude.DecimalPlaces = 6;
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
            this.numLongitude.Size = new System.Drawing.Size(175, 20);
            this.numLongitude.TabIndex = 30;
            this.numLongitude.ValueChanged += new System.EventHandler(this.numLongitude_ValueChanged);
            // 
            // cbKeepLongitude
            // 
            this.cbKeepLongitude.Name = "cbKeepLongitude";
            this.cbKeepLongitude.Size = new System.Drawing.Size(52, 20);
            this.cbKeepLongitude.TabIndex = 31;
            this.cbKeepLongitude.Text = "Keep";
            this.cbKeepLongitude.UseVisualStyleBackColor = true;
            this.groupMetaTags.SetFlowBreak(this.cbKeepLongitude, true);
            this.cbKeepLongitude.CheckedChanged += new System.EventHandler(this.cbKeepLongitude_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 20);
            this.label6.TabIndex = 32;
            this.label6.Text = "Rating:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // starRatingControl1
            // 
            this.starRatingControl1.Name = "starRatingControl1";
            this.starRatingControl1.SelectedStar = 0;
            this.starRatingControl1.Size = new System.Drawing.Size(175, 20);
            this.starRatingControl1.TabIndex = 33;
            this.starRatingControl1.StarCount = 5;
            this.starRatingControl1.Click += new System.EventHandler(this.starRatingControl1_Click);
            // 
            // cbKeepRating
            // 
            this.cbKeepRating.Name = "cbKeepRating";
            this.cbKeepRating.Size = new System.Drawing.Size(52, 20);
            this.cbKeepRating.TabIndex = 34;
            this.cbKeepRating.Text = "Keep";
            this.cbKeepRating.UseVisualStyleBackColor = true;
            this.cbKeepRating.CheckedChanged += new System.EventHandler(this.cbKeepRating_CheckedChanged);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrevious.Location = new System.Drawing.Point(3, 636);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(88, 28);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnPrevSave
            // 
            this.btnPrevSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrevSave.Location = new System.Drawing.Point(95, 636);
            this.btnPrevSave.Name = "btnPrevSave";
            this.btnPrevSave.Size = new System.Drawing.Size(88, 28);
            this.btnPrevSave.TabIndex = 6;
            this.btnPrevSave.Text = "< Save";
            this.btnPrevSave.UseVisualStyleBackColor = true;
            this.btnPrevSave.Click += new System.EventHandler(this.btnPrevSave_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(187, 636);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 28);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveNext
            // 
            this.btnSaveNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveNext.Location = new System.Drawing.Point(279, 636);
            this.btnSaveNext.Name = "btnSaveNext";
            this.btnSaveNext.Size = new System.Drawing.Size(88, 28);
            this.btnSaveNext.TabIndex = 8;
            this.btnSaveNext.Text = "Save >";
            this.btnSaveNext.UseVisualStyleBackColor = true;
            this.btnSaveNext.Click += new System.EventHandler(this.btnSaveNext_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Location = new System.Drawing.Point(371, 636);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(88, 28);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(475, 636);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(88, 28);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMeta
            // 
            this.btnMeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMeta.Location = new System.Drawing.Point(567, 636);
            this.btnMeta.Name = "btnMeta";
            this.btnMeta.Size = new System.Drawing.Size(88, 28);
            this.btnMeta.TabIndex = 11;
            this.btnMeta.Text = "View Metadata";
            this.btnMeta.UseVisualStyleBackColor = true;
            this.btnMeta.Click += new System.EventHandler(this.btnMeta_Click);
            // 
            // btnBulkRename
            // 
            this.btnBulkRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBulkRename.Location = new System.Drawing.Point(659, 636);
            this.btnBulkRename.Name = "btnBulkRename";
            this.btnBulkRename.Size = new System.Drawing.Size(96, 28);
            this.btnBulkRename.TabIndex = 12;
            this.btnBulkRename.Text = "Bulk Rename...";
            this.btnBulkRename.UseVisualStyleBackColor = true;
            this.btnBulkRename.Click += new System.EventHandler(this.btnBulkRename_Click);
            // 
            // pbSettings
            // 
            this.pbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSettings.Location = new System.Drawing.Point(3, 670);
            this.pbSettings.Name = "pbSettings";
            this.pbSettings.Size = new System.Drawing.Size(24, 24);
            this.pbSettings.TabIndex = 13;
            this.pbSettings.TabStop = false;
            this.toolTip1.SetToolTip(this.pbSettings, "Settings");
            // 
            // pbLog
            // 
            this.pbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLog.Location = new System.Drawing.Point(31, 670);
            this.pbLog.Name = "pbLog";
            this.pbLog.Size = new System.Drawing.Size(24, 24);
            this.pbLog.TabIndex = 14;
            this.pbLog.TabStop = false;
            this.toolTip1.SetToolTip(this.pbLog, "Log");
            // 
            // lblWorking
            // 
            this.lblWorking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWorking.Location = new System.Drawing.Point(62, 672);
            this.lblWorking.Name = "lblWorking";
            this.lblWorking.Size = new System.Drawing.Size(150, 20);
            this.lblWorking.TabIndex = 15;
            this.lblWorking.Text = "Working...";
            this.lblWorking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWorking.Visible = false;
            // 
            // lblResults
            // 
            this.lblResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResults.ContextMenuStrip = this.cmClearActivity;
            this.lblResults.Location = new System.Drawing.Point(501, 672);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(250, 20);
            this.lblResults.TabIndex = 16;
            this.lblResults.Text = "Results";
            this.lblResults.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblResults.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 750);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1000, 560);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Fast Photo Renamer";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cmTree.ResumeLayout(false);
            this.cmLocation.ResumeLayout(false);
            this.cmLatLon.ResumeLayout(false);
            this.cmClearActivity.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            this.pnlResults.ResumeLayout(false);
            this.pnlResults.PerformLayout();
            this.pnlImage.ResumeLayout(false);
            this.pnlImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMapIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddMetaGPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreviewImage)).EndInit();
            this.pnlFilename.ResumeLayout(false);
            this.pnlFilename.PerformLayout();
            this.pnlMetadata.ResumeLayout(false);
            this.pnlMetadata.PerformLayout();
            this.groupMetaTags.ResumeLayout(false);
            this.groupMetaTags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem visitWebsiteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem2;
    }
}
