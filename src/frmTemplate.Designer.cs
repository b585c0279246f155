namespace FastPhotoRenamer
{
    partial class frmTemplate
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
            this.lblTemplate = new System.Windows.Forms.Label();
            this.txtTemplate = new System.Windows.Forms.TextBox();
            this.lblTags = new System.Windows.Forms.Label();
            this.txtTags = new System.Windows.Forms.TextBox();
            this.llNamingGuide = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(12, 12);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(89, 13);
            this.lblTemplate.TabIndex = 0;
            this.lblTemplate.Text = "Naming template:";
            // 
            // txtTemplate
            // 
            this.txtTemplate.Location = new System.Drawing.Point(12, 30);
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.Size = new System.Drawing.Size(460, 20);
            this.txtTemplate.TabIndex = 1;
            // 
            // lblTags
            // 
            this.lblTags.AutoSize = true;
            this.lblTags.Location = new System.Drawing.Point(12, 60);
            this.lblTags.Name = "lblTags";
            this.lblTags.Size = new System.Drawing.Size(34, 13);
            this.lblTags.TabIndex = 2;
            this.lblTags.Text = "Tags:";
            // 
            // txtTags
            // 
            this.txtTags.Location = new System.Drawing.Point(12, 78);
            this.txtTags.Multiline = true;
            this.txtTags.Name = "txtTags";
            this.txtTags.ReadOnly = true;
            this.txtTags.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTags.Size = new System.Drawing.Size(460, 196);
            this.txtTags.TabIndex = 3;
            this.txtTags.TabStop = false;
            this.txtTags.Text = "<<Filename>> - the file\'s current name\r\n" +
                "<<Date1>> - date last modified, e.g. 20240105\r\n" +
                "<<Date2>> - date last modified, e.g. 2024-01-05\r\n" +
                "<<Time1>> - time last modified, e.g. 143005\r\n" +
                "<<Time2>> - time last modified, e.g. 14.30.05\r\n" +
                "<<Folder>> - the parent folder\'s name, e.g. [Holiday]\r\n" +
                "<<Resolution>> - the image size, e.g. [4000X3000]\r\n" +
                "<<Number>> - the file\'s number in a Bulk Rename\r\n" +
                "<<Meta_Title>> - the Title in the metadata\r\n" +
                "<<Meta_Subject>> - the Subject in the metadata\r\n" +
                "<<Meta_Comment>> - the Comments in the metadata\r\n" +
                "<<Meta_Author>> - the Author in the metadata\r\n" +
                "<<Meta_Location>> - the place\'s address";
            // 
            // llNamingGuide
            // 
            this.llNamingGuide.AutoSize = true;
            this.llNamingGuide.Location = new System.Drawing.Point(12, 291);
            this.llNamingGuide.Name = "llNamingGuide";
            this.llNamingGuide.Size = new System.Drawing.Size(118, 13);
            this.llNamingGuide.TabIndex = 4;
            this.llNamingGuide.TabStop = true;
            this.llNamingGuide.Text = "Guide to Naming Photos";
            this.llNamingGuide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llNamingGuide_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(316, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // frmTemplate
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 321);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.txtTemplate);
            this.Controls.Add(this.lblTags);
            this.Controls.Add(this.txtTags);
            this.Controls.Add(this.llNamingGuide);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fast Photo Renamer - Naming Template";
            this.VisibleChanged += new System.EventHandler(this.frmTemplate_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblTemplate;
        internal System.Windows.Forms.TextBox txtTemplate;
        private System.Windows.Forms.Label lblTags;
        private System.Windows.Forms.TextBox txtTags;
        internal System.Windows.Forms.LinkLabel llNamingGuide;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
