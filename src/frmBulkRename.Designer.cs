namespace FastPhotoRenamer
{
    partial class frmBulkRename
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBulkRename));
            this.btnChangeFolder = new System.Windows.Forms.Button();
            this.lblLastSelectedPath = new System.Windows.Forms.Label();
            this.lblTemplateFormat = new System.Windows.Forms.Label();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.olvFiles = new BrightIdeasSoftware.ObjectListView();
            this.olvColumnFilename = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnFullPath = new BrightIdeasSoftware.OLVColumn();
            this.olvResults = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlResults = new System.Windows.Forms.Panel();
            this.pnlFiles = new System.Windows.Forms.Panel();
            this.cbUseLosslessCompression = new System.Windows.Forms.CheckBox();
            this.btnReplaceAdd = new System.Windows.Forms.Button();
            this.btnDelReplace = new System.Windows.Forms.Button();
            this.pnlReplace = new System.Windows.Forms.Panel();
            this.olvReplaceText = new BrightIdeasSoftware.FastObjectListView();
            this.olvColumn3 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn4 = new BrightIdeasSoftware.OLVColumn();
            this.lblReplaceWith = new System.Windows.Forms.Label();
            this.txtReplaceWith = new System.Windows.Forms.TextBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.cbReplaceText = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.pnlResultMessage = new System.Windows.Forms.Panel();
            this.lblResultText = new System.Windows.Forms.Label();
            this.cmEntries = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progressBar1 = new FastPhotoRenamer.Objects.CustomProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.olvFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvResults)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlResults.SuspendLayout();
            this.pnlFiles.SuspendLayout();
            this.pnlReplace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvReplaceText)).BeginInit();
            this.pnlResultMessage.SuspendLayout();
            this.cmEntries.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnChangeFolder
            // 
            this.btnChangeFolder.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnChangeFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeFolder.Location = new System.Drawing.Point(6, 20);
            this.btnChangeFolder.Name = "btnChangeFolder";
            this.btnChangeFolder.Size = new System.Drawing.Size(26, 23);
            this.btnChangeFolder.TabIndex = 210;
            this.btnChangeFolder.Text = "...";
            this.btnChangeFolder.UseVisualStyleBackColor = true;
            this.btnChangeFolder.Click += new System.EventHandler(this.btnChangeFolder_Click);
            // 
            // lblLastSelectedPath
            // 
            this.lblLastSelectedPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastSelectedPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLastSelectedPath.Location = new System.Drawing.Point(38, 25);
            this.lblLastSelectedPath.Name = "lblLastSelectedPath";
            this.lblLastSelectedPath.Size = new System.Drawing.Size(330, 13);
            this.lblLastSelectedPath.TabIndex = 209;
            this.lblLastSelectedPath.Text = "C:\\Windows\\TEMP";
            // 
            // lblTemplateFormat
            // 
            this.lblTemplateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTemplateFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTemplateFormat.Location = new System.Drawing.Point(3, 3);
            this.lblTemplateFormat.Name = "lblTemplateFormat";
            this.lblTemplateFormat.Size = new System.Drawing.Size(366, 13);
            this.lblTemplateFormat.TabIndex = 213;
            this.lblTemplateFormat.Text = "<<Date1>> <<Time1>> <<Filename>> abcdefghijklm";
            this.lblTemplateFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTemplate
            // 
            this.btnTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTemplate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTemplate.Location = new System.Drawing.Point(265, 20);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(106, 23);
            this.btnTemplate.TabIndex = 212;
            this.btnTemplate.Text = "Change Template";
            this.btnTemplate.UseVisualStyleBackColor = true;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 214;
            this.label1.Text = "Current Folder / Root";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Location = new System.Drawing.Point(3, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 217;
            this.label2.Text = "Results:";
            // 
            // olvFiles
            // 
            this.olvFiles.AllColumns.Add(this.olvColumnFilename);
            this.olvFiles.AllColumns.Add(this.olvColumnFullPath);
            this.olvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olvFiles.CellEditUseWholeCell = false;
            this.olvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnFilename,
            this.olvColumnFullPath});
            this.olvFiles.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvFiles.FullRowSelect = true;
            this.olvFiles.HideSelection = false;
            this.olvFiles.Location = new System.Drawing.Point(3, 52);
            this.olvFiles.MultiSelect = false;
            this.olvFiles.Name = "olvFiles";
            this.olvFiles.PersistentCheckBoxes = false;
            this.olvFiles.ShowGroups = false;
            this.olvFiles.ShowItemToolTips = true;
            this.olvFiles.Size = new System.Drawing.Size(371, 359);
            this.olvFiles.TabIndex = 219;
            this.olvFiles.UseCompatibleStateImageBehavior = false;
            this.olvFiles.View = System.Windows.Forms.View.Details;
            this.olvFiles.VirtualMode = true;
            this.olvFiles.SelectedIndexChanged += new System.EventHandler(this.olvFiles_SelectedIndexChanged);
            // 
            // olvColumnFilename
            // 
            this.olvColumnFilename.AspectName = "Name";
            this.olvColumnFilename.Text = "Filename";
            this.olvColumnFilename.Width = 250;
            // 
            // olvColumnFullPath
            // 
            this.olvColumnFullPath.AspectName = "FullName";
            this.olvColumnFullPath.FillsFreeSpace = true;
            this.olvColumnFullPath.Text = "File Path";
            this.olvColumnFullPath.Width = 250;
            // 
            // olvResults
            // 
            this.olvResults.AllColumns.Add(this.olvColumn1);
            this.olvResults.AllColumns.Add(this.olvColumn2);
            this.olvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olvResults.CellEditUseWholeCell = false;
            this.olvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2});
            this.olvResults.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvResults.FullRowSelect = true;
            this.olvResults.HideSelection = false;
            this.olvResults.Location = new System.Drawing.Point(380, 52);
            this.olvResults.MultiSelect = false;
            this.olvResults.Name = "olvResults";
            this.olvResults.PersistentCheckBoxes = false;
            this.olvResults.ShowGroups = false;
            this.olvResults.ShowItemToolTips = true;
            this.olvResults.Size = new System.Drawing.Size(372, 359);
            this.olvResults.TabIndex = 220;
            this.olvResults.UseCompatibleStateImageBehavior = false;
            this.olvResults.View = System.Windows.Forms.View.Details;
            this.olvResults.VirtualMode = true;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "Name";
            this.olvColumn1.Text = "Filename";
            this.olvColumn1.Width = 250;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "FullName";
            this.olvColumn2.FillsFreeSpace = true;
            this.olvColumn2.Text = "File Path";
            this.olvColumn2.Width = 300;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pnlResults, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlFiles, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.olvFiles, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.olvResults, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 365F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(755, 412);
            this.tableLayoutPanel1.TabIndex = 221;
            // 
            // pnlResults
            // 
            this.pnlResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlResults.Controls.Add(this.label2);
            this.pnlResults.Controls.Add(this.lblTemplateFormat);
            this.pnlResults.Controls.Add(this.btnTemplate);
            this.pnlResults.Location = new System.Drawing.Point(380, 3);
            this.pnlResults.Name = "pnlResults";
            this.pnlResults.Size = new System.Drawing.Size(372, 43);
            this.pnlResults.TabIndex = 221;
            // 
            // pnlFiles
            // 
            this.pnlFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFiles.Controls.Add(this.cbUseLosslessCompression);
            this.pnlFiles.Controls.Add(this.label1);
            this.pnlFiles.Controls.Add(this.lblLastSelectedPath);
            this.pnlFiles.Controls.Add(this.btnChangeFolder);
            this.pnlFiles.Location = new System.Drawing.Point(3, 3);
            this.pnlFiles.Name = "pnlFiles";
            this.pnlFiles.Size = new System.Drawing.Size(371, 43);
            this.pnlFiles.TabIndex = 222;
            // 
            // cbUseLosslessCompression
            // 
            this.cbUseLosslessCompression.AutoSize = true;
            this.cbUseLosslessCompression.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUseLosslessCompression.Location = new System.Drawing.Point(220, 1);
            this.cbUseLosslessCompression.Name = "cbUseLosslessCompression";
            this.cbUseLosslessCompression.Size = new System.Drawing.Size(148, 17);
            this.cbUseLosslessCompression.TabIndex = 225;
            this.cbUseLosslessCompression.Text = "Use Lossless Compression";
            this.cbUseLosslessCompression.UseVisualStyleBackColor = true;
            this.cbUseLosslessCompression.CheckedChanged += new System.EventHandler(this.cbUseLosslessCompression_CheckedChanged);
            // 
            // btnReplaceAdd
            // 
            this.btnReplaceAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReplaceAdd.Location = new System.Drawing.Point(78, 77);
            this.btnReplaceAdd.Name = "btnReplaceAdd";
            this.btnReplaceAdd.Size = new System.Drawing.Size(57, 23);
            this.btnReplaceAdd.TabIndex = 227;
            this.btnReplaceAdd.Text = "Add";
            this.btnReplaceAdd.UseVisualStyleBackColor = true;
            this.btnReplaceAdd.Click += new System.EventHandler(this.btnAddReplace_Click);
            // 
            // btnDelReplace
            // 
            this.btnDelReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelReplace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelReplace.Location = new System.Drawing.Point(692, 28);
            this.btnDelReplace.Name = "btnDelReplace";
            this.btnDelReplace.Size = new System.Drawing.Size(57, 23);
            this.btnDelReplace.TabIndex = 229;
            this.btnDelReplace.Text = "Del";
            this.btnDelReplace.UseVisualStyleBackColor = true;
            this.btnDelReplace.Click += new System.EventHandler(this.btnDelReplace_Click);
            // 
            // pnlReplace
            // 
            this.pnlReplace.Controls.Add(this.btnDelReplace);
            this.pnlReplace.Controls.Add(this.olvReplaceText);
            this.pnlReplace.Controls.Add(this.lblReplaceWith);
            this.pnlReplace.Controls.Add(this.txtReplaceWith);
            this.pnlReplace.Controls.Add(this.btnReplaceAdd);
            this.pnlReplace.Controls.Add(this.lblFind);
            this.pnlReplace.Controls.Add(this.txtFind);
            this.pnlReplace.Controls.Add(this.cbReplaceText);
            this.pnlReplace.Location = new System.Drawing.Point(12, 430);
            this.pnlReplace.Name = "pnlReplace";
            this.pnlReplace.Size = new System.Drawing.Size(755, 115);
            this.pnlReplace.TabIndex = 230;
            // 
            // olvReplaceText
            // 
            this.olvReplaceText.AllColumns.Add(this.olvColumn3);
            this.olvReplaceText.AllColumns.Add(this.olvColumn4);
            this.olvReplaceText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvReplaceText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olvReplaceText.CellEditUseWholeCell = false;
            this.olvReplaceText.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn3,
            this.olvColumn4});
            this.olvReplaceText.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvReplaceText.FullRowSelect = true;
            this.olvReplaceText.HideSelection = false;
            this.olvReplaceText.Location = new System.Drawing.Point(187, 25);
            this.olvReplaceText.MultiSelect = false;
            this.olvReplaceText.Name = "olvReplaceText";
            this.olvReplaceText.PersistentCheckBoxes = false;
            this.olvReplaceText.ShowGroups = false;
            this.olvReplaceText.ShowItemToolTips = true;
            this.olvReplaceText.Size = new System.Drawing.Size(565, 84);
            this.olvReplaceText.TabIndex = 235;
            this.olvReplaceText.UseCompatibleStateImageBehavior = false;
            this.olvReplaceText.View = System.Windows.Forms.View.Details;
            this.olvReplaceText.VirtualMode = true;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "Find";
            this.olvColumn3.Text = "Find";
            this.olvColumn3.Width = 175;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "ReplaceWith";
            this.olvColumn4.FillsFreeSpace = true;
            this.olvColumn4.Text = "Replace With";
            this.olvColumn4.Width = 175;
            // 
            // lblReplaceWith
            // 
            this.lblReplaceWith.AutoSize = true;
            this.lblReplaceWith.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblReplaceWith.Location = new System.Drawing.Point(0, 53);
            this.lblReplaceWith.Name = "lblReplaceWith";
            this.lblReplaceWith.Size = new System.Drawing.Size(72, 13);
            this.lblReplaceWith.TabIndex = 234;
            this.lblReplaceWith.Text = "Replace With";
            // 
            // txtReplaceWith
            // 
            this.txtReplaceWith.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReplaceWith.Location = new System.Drawing.Point(78, 51);
            this.txtReplaceWith.Name = "txtReplaceWith";
            this.txtReplaceWith.Size = new System.Drawing.Size(100, 20);
            this.txtReplaceWith.TabIndex = 233;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblFind.Location = new System.Drawing.Point(45, 28);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(27, 13);
            this.lblFind.TabIndex = 232;
            this.lblFind.Text = "Find";
            // 
            // txtFind
            // 
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.Location = new System.Drawing.Point(78, 25);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(100, 20);
            this.txtFind.TabIndex = 231;
            // 
            // cbReplaceText
            // 
            this.cbReplaceText.AutoSize = true;
            this.cbReplaceText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbReplaceText.Location = new System.Drawing.Point(3, 0);
            this.cbReplaceText.Name = "cbReplaceText";
            this.cbReplaceText.Size = new System.Drawing.Size(87, 17);
            this.cbReplaceText.TabIndex = 229;
            this.cbReplaceText.Text = "Replace Text";
            this.cbReplaceText.UseVisualStyleBackColor = true;
            this.cbReplaceText.CheckedChanged += new System.EventHandler(this.cbReplaceText_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(661, 551);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(106, 23);
            this.btnClose.TabIndex = 231;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnGo
            // 
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Location = new System.Drawing.Point(12, 551);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(106, 23);
            this.btnGo.TabIndex = 232;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // pnlResultMessage
            // 
            this.pnlResultMessage.Controls.Add(this.lblResultText);
            this.pnlResultMessage.Location = new System.Drawing.Point(124, 551);
            this.pnlResultMessage.Name = "pnlResultMessage";
            this.pnlResultMessage.Size = new System.Drawing.Size(200, 23);
            this.pnlResultMessage.TabIndex = 234;
            this.pnlResultMessage.Visible = false;
            // 
            // lblResultText
            // 
            this.lblResultText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResultText.Location = new System.Drawing.Point(0, 0);
            this.lblResultText.Name = "lblResultText";
            this.lblResultText.Size = new System.Drawing.Size(194, 23);
            this.lblResultText.TabIndex = 0;
            this.lblResultText.Text = "label3";
            this.lblResultText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblResultText.Click += new System.EventHandler(this.lblResultText_Click);
            // 
            // cmEntries
            // 
            this.cmEntries.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.cmEntries.Name = "cmEntries";
            this.cmEntries.Size = new System.Drawing.Size(118, 26);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.removeToolStripMenuItem.Text = "&Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.CustomText = "filename.jpg";
            this.progressBar1.DisplayStyle = FastPhotoRenamer.Objects.ProgressBarDisplayText.CustomText;
            this.progressBar1.Location = new System.Drawing.Point(124, 551);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(531, 23);
            this.progressBar1.TabIndex = 233;
            this.progressBar1.Visible = false;
            // 
            // frmBulkRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 586);
            this.Controls.Add(this.pnlResultMessage);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlReplace);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBulkRename";
            this.Text = "Bulk Rename";
            this.Load += new System.EventHandler(this.frmBulkRename_Load);
            ((System.ComponentModel.ISupportInitialize)(this.olvFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvResults)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlResults.ResumeLayout(false);
            this.pnlResults.PerformLayout();
            this.pnlFiles.ResumeLayout(false);
            this.pnlFiles.PerformLayout();
            this.pnlReplace.ResumeLayout(false);
            this.pnlReplace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvReplaceText)).EndInit();
            this.pnlResultMessage.ResumeLayout(false);
            this.cmEntries.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnChangeFolder;
        private System.Windows.Forms.Button btnTemplate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BrightIdeasSoftware.ObjectListView olvFiles;
        internal System.Windows.Forms.Label lblLastSelectedPath;
        internal System.Windows.Forms.Label lblTemplateFormat;
        private BrightIdeasSoftware.OLVColumn olvColumnFilename;
        private BrightIdeasSoftware.OLVColumn olvColumnFullPath;
        private BrightIdeasSoftware.ObjectListView olvResults;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlResults;
        private System.Windows.Forms.Panel pnlFiles;
        private System.Windows.Forms.Button btnReplaceAdd;
        private System.Windows.Forms.Button btnDelReplace;
        private System.Windows.Forms.Panel pnlReplace;
        private System.Windows.Forms.Label lblReplaceWith;
        private System.Windows.Forms.TextBox txtReplaceWith;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.CheckBox cbReplaceText;
        private BrightIdeasSoftware.FastObjectListView olvReplaceText;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnGo;
        private FastPhotoRenamer.Objects.CustomProgressBar progressBar1;
        private System.Windows.Forms.Panel pnlResultMessage;
        private System.Windows.Forms.Label lblResultText;
        private System.Windows.Forms.CheckBox cbUseLosslessCompression;
        private System.Windows.Forms.ContextMenuStrip cmEntries;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
    }
}
