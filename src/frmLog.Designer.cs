namespace FastPhotoRenamer
{
    partial class frmLog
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
            this.olvLog = new BrightIdeasSoftware.ObjectListView();
            this.olvColumnDate = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnOldPath = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnNewPath = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnSuccess = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnUndone = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnNote = new BrightIdeasSoftware.OLVColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.olvLog)).BeginInit();
            this.SuspendLayout();
            // 
            // olvLog
            // 
            this.olvLog.AllColumns.Add(this.olvColumnDate);
            this.olvLog.AllColumns.Add(this.olvColumnOldPath);
            this.olvLog.AllColumns.Add(this.olvColumnNewPath);
            this.olvLog.AllColumns.Add(this.olvColumnSuccess);
            this.olvLog.AllColumns.Add(this.olvColumnUndone);
            this.olvLog.AllColumns.Add(this.olvColumnNote);
            this.olvLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olvLog.CellEditUseWholeCell = false;
            this.olvLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnDate,
            this.olvColumnOldPath,
            this.olvColumnNewPath,
            this.olvColumnSuccess,
            this.olvColumnUndone,
            this.olvColumnNote});
            this.olvLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvLog.FullRowSelect = true;
            this.olvLog.HideSelection = false;
            this.olvLog.Location = new System.Drawing.Point(0, 0);
            this.olvLog.MultiSelect = false;
            this.olvLog.Name = "olvLog";
            this.olvLog.ShowGroups = false;
            this.olvLog.ShowItemToolTips = true;
            this.olvLog.Size = new System.Drawing.Size(884, 411);
            this.olvLog.TabIndex = 0;
            this.olvLog.UseCompatibleStateImageBehavior = false;
            this.olvLog.View = System.Windows.Forms.View.Details;
            // 
            // olvColumnDate
            // 
            this.olvColumnDate.AspectName = "Date";
            this.olvColumnDate.AspectToStringFormat = "{0:yyyy-MM-dd HH:mm:ss}";
            this.olvColumnDate.Text = "Date";
            this.olvColumnDate.Width = 120;
            // 
            // olvColumnOldPath
            // 
            this.olvColumnOldPath.AspectName = "OldPath";
            this.olvColumnOldPath.Text = "Old Name";
            this.olvColumnOldPath.Width = 250;
            // 
            // olvColumnNewPath
            // 
            this.olvColumnNewPath.AspectName = "NewPath";
            this.olvColumnNewPath.Text = "New Name";
            this.olvColumnNewPath.Width = 250;
            // 
            // olvColumnSuccess
            // 
            this.olvColumnSuccess.AspectName = "Success";
            this.olvColumnSuccess.Text = "Success";
            this.olvColumnSuccess.Width = 55;
            // 
            // olvColumnUndone
            // 
            this.olvColumnUndone.AspectName = "Undone";
            this.olvColumnUndone.Text = "Undone";
            this.olvColumnUndone.Width = 55;
            // 
            // olvColumnNote
            // 
            this.olvColumnNote.AspectName = "Note";
            this.olvColumnNote.FillsFreeSpace = true;
            this.olvColumnNote.Text = "Note";
            this.olvColumnNote.Width = 150;
            // 
            // frmLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 411);
            this.Controls.Add(this.olvLog);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log";
            ((System.ComponentModel.ISupportInitialize)(this.olvLog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal BrightIdeasSoftware.ObjectListView olvLog;
        private BrightIdeasSoftware.OLVColumn olvColumnDate;
        private BrightIdeasSoftware.OLVColumn olvColumnOldPath;
        private BrightIdeasSoftware.OLVColumn olvColumnNewPath;
        private BrightIdeasSoftware.OLVColumn olvColumnSuccess;
        private BrightIdeasSoftware.OLVColumn olvColumnUndone;
        private BrightIdeasSoftware.OLVColumn olvColumnNote;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
