/*
 * Lets the user edit the program's general options and a list of common GPS locations. Each time
 * the form becomes visible, setFormValues copies the stored settings into the controls and copies
 * the main form's locations into a private working list. Add and Remove change only that working
 * list and redraw the list view from it. OK writes every control back to the settings and saves
 * them, then replaces the main form's locations with the working list and asks the main form to
 * apply the new values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FastPhotoRenamer.Common;
using FastPhotoRenamer.Properties;

namespace FastPhotoRenamer
{
    /// <summary>
    /// Edits the settings that no other control edits. The main form keeps one instance and shows
    /// it again each time, so the controls are refilled from the settings whenever it is shown.
    /// OK saves and applies everything at once; Cancel keeps the stored values.
    /// </summary>
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Supplies the locations, colours and apply methods, and must be set before the form is
        /// shown, because setFormValues reads it without a null check.
        /// </summary>
        frmMain parentForm;

        /// <summary>
        /// Working copy of the common locations; the main form's list changes only on OK.
        /// </summary>
        List<frmMain.GPSLocations> locations = new List<frmMain.GPSLocations>();

        public frmSettings(frmMain vParentForm)
        {
            InitializeComponent();
            parentForm = vParentForm;
            // The tip state is taken from the stored setting once, when the form is built.
            if (Settings.Default.ShowTooltips) CreateHelpProvider();
            else ClearHelpProvider();
        }

        private void frmSettings_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hiding; refilling only on showing means edits left
            // behind by Cancel are overwritten the next time the form opens.
            if (this.Visible) setFormValues();
        }

        internal void setFormValues()
        {
            cboPriority.SelectedItem = Settings.Default.Priority;
            cbDarkMode.Checked = Settings.Default.DarkMode;
            cbExpandAll.Checked = Settings.Default.ExpandAll;
            cbShowTooltips.Checked = Settings.Default.ShowTooltips;
            cbWarningFilenameChanged.Checked = Settings.Default.WarningFilenameChanged;
            cbUseLog.Checked = Settings.Default.UseLog;
            cbUseSendToShortcut.Checked = Settings.Default.UseSendToShortcut;
            cbUseLosslessCompression.Checked = Settings.Default.UseLosslessCompression;
            cbPreferThumbnail.Checked = Settings.Default.PreferThumbnail;
            cbSaveThumbnails.Checked = Settings.Default.SaveThumbnails;
            // NumericUpDown.Value throws when given a value outside Minimum..Maximum, so the
            // stored value is clamped first; if Maximum were 1000, a stored 5000 would show as
            // 1000 and OK would save 1000.
            numMinSizeFileKB.Value = Math.Max(numMinSizeFileKB.Minimum, Math.Min(numMinSizeFileKB.Maximum, Settings.Default.MinSizeFileKBForThumbnail));
            cbLookupGPS.Checked = Settings.Default.LookupGPS;
            // Clamped for the same reason; the explicit double-to-decimal cast throws
            // OverflowException for NaN, infinity or a value too large for decimal.
            numGPSErrorMargin.Value = Math.Max(numGPSErrorMargin.Minimum, Math.Min(numGPSErrorMargin.Maximum, (decimal)Settings.Default.GPSErrorMargin));
            txtReverseGeocodeUrl.Text = Settings.Default.ReverseGeocodeUrl;

            // A null location list on the main form leaves the working list empty.
            locations.Clear();
            if (parentForm.CommonLocations != null) locations.AddRange(parentForm.CommonLocations);
            fillLocationList();
        }

        /// <summary>
        /// The list view is rebuilt in the working list's order, so a row index is also an index
        /// into locations; btnRemoveLocation depends on this.
        /// </summary>
        private void fillLocationList()
        {
            lvLocations.Items.Clear();
            foreach (frmMain.GPSLocations loc in locations)
            {
                // The coordinates are formatted with the current culture.
                lvLocations.Items.Add(new ListViewItem(new string[] { loc.Description, loc.Latitude.ToString(), loc.Longitude.ToString() }));
            }
        }

        /// <summary>
        /// Input-style controls get the darkest background and every other control the darker one;
        /// each control receives the lightest foreground.
        /// </summary>
        internal void setInterfaceColour()
        {
            this.BackColor = parentForm.colourDarker;
            this.ForeColor = parentForm.colourLightest;
            this.ForAllControls((c) =>
            {
                if (c is TextBox || c is NumericUpDown || c is ComboBox || c is ListView)
                    c.BackColor = parentForm.colourDarkest;
                else
                    c.BackColor = parentForm.colourDarker;
                c.ForeColor = parentForm.colourLightest;
            });
        }

        private void btnAddLocation_Click(object sender, EventArgs e)
        {
            // The separators of the stored list cannot appear inside a description.
            string description = txtDescription.Text.Replace(frmMain.commonLocationsSeparator.ToString(), "")
                .Replace(frmMain.commonLocationsItemSeparator.ToString(), "").Trim();
            // A description made only of separators or spaces becomes empty and nothing is added.
            if (string.IsNullOrEmpty(description)) return;
            // Duplicate descriptions or coordinates are accepted.
            locations.Add(new frmMain.GPSLocations
            {
                Description = description,
                Latitude = (double)numLatitude.Value,
                Longitude = (double)numLongitude.Value
            });
            fillLocationList();
            // Only the description is cleared; the latitude and longitude stay, so nearby places
            // can be added quickly.
            txtDescription.Clear();
        }

        private void btnRemoveLocation_Click(object sender, EventArgs e)
        {
            if (lvLocations.SelectedIndices.Count == 0) return;
            // Only the first selected row is removed.
            locations.RemoveAt(lvLocations.SelectedIndices[0]);
            fillLocationList();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Read before ExpandAll is overwritten below, otherwise it would always be false.
            bool expandAllChanged = Settings.Default.ExpandAll != cbExpandAll.Checked;

            // Saves the combo box text, not SelectedItem.
            Settings.Default.Priority = cboPriority.Text;
            Settings.Default.DarkMode = cbDarkMode.Checked;
            Settings.Default.ExpandAll = cbExpandAll.Checked;
            Settings.Default.ShowTooltips = cbShowTooltips.Checked;
            Settings.Default.WarningFilenameChanged = cbWarningFilenameChanged.Checked;
            Settings.Default.UseLog = cbUseLog.Checked;
            Settings.Default.UseSendToShortcut = cbUseSendToShortcut.Checked;
            Settings.Default.UseLosslessCompression = cbUseLosslessCompression.Checked;
            Settings.Default.PreferThumbnail = cbPreferThumbnail.Checked;
            Settings.Default.SaveThumbnails = cbSaveThumbnails.Checked;
            Settings.Default.MinSizeFileKBForThumbnail = (int)numMinSizeFileKB.Value;
            Settings.Default.LookupGPS = cbLookupGPS.Checked;
            Settings.Default.GPSErrorMargin = (double)numGPSErrorMargin.Value;
            Settings.Default.ReverseGeocodeUrl = txtReverseGeocodeUrl.Text.Trim();
            // Settings are saved before the main form applies them, so the calls below read the
            // new values.
            Settings.Default.Save();

            // The main form's list object is kept and refilled, so every holder of a reference to
            // it sees the new contents.
            parentForm.CommonLocations.Clear();
            parentForm.CommonLocations.AddRange(locations);
            parentForm.SaveCommonLocations();

            // The new values take effect on the main form straight away.
            parentForm.SetPriority();
            parentForm.SetInterfaceColour();
            parentForm.setHelpProvider();
            FileFunctions.setSendToShortcut(Settings.Default.UseSendToShortcut);
            // The folder tree is reloaded at the last selected path only when the expand option
            // changed.
            if (expandAllChanged) parentForm.SetPath(Settings.Default.LastSelectedPath);
        }

        internal void CreateHelpProvider()
        {
            // Tips are shown only while the ToolTip is active.
            toolTip1.Active = true;
            toolTip1.SetToolTip(cboPriority, "How much processor time the program asks for.");
            toolTip1.SetToolTip(cbDarkMode, "Use dark colours when Windows uses its dark app theme.");
            toolTip1.SetToolTip(cbExpandAll, "Open every folder of the tree when it is loaded.");
            toolTip1.SetToolTip(cbShowTooltips, "Show these help tips.");
            toolTip1.SetToolTip(cbWarningFilenameChanged, "Ask before an unsaved new name is lost.");
            toolTip1.SetToolTip(cbUseLog, "Record every rename in the log, so it can be undone.");
            toolTip1.SetToolTip(cbUseSendToShortcut, "Add the program to the Send To menu of Explorer.");
            toolTip1.SetToolTip(cbUseLosslessCompression, "Compress each image without loss of quality when it is saved.");
            toolTip1.SetToolTip(cbPreferThumbnail, "Preview the thumbnail stored in a JPEG instead of the whole image. Faster.");
            toolTip1.SetToolTip(cbSaveThumbnails, "Store a thumbnail in each image when it is saved.");
            toolTip1.SetToolTip(numMinSizeFileKB, "Thumbnails are used and saved only for files of at least this size.");
            toolTip1.SetToolTip(cbLookupGPS, "Look up the address of the GPS position when showing metadata.");
            toolTip1.SetToolTip(numGPSErrorMargin, "Degrees within which a photo's position matches a common location.");
            toolTip1.SetToolTip(txtReverseGeocodeUrl, "Address of the service that turns a GPS position into an address.");
            toolTip1.SetToolTip(lvLocations, "Places you often take photos at, used before asking the service.");
            toolTip1.SetToolTip(btnAddLocation, "Add the description, latitude and longitude to the list.");
            toolTip1.SetToolTip(btnRemoveLocation, "Remove the selected location.");
        }

        internal void ClearHelpProvider()
        {
            // The tip texts stay assigned, so setting Active again brings them back without
            // calling CreateHelpProvider.
            toolTip1.Active = false;
        }
    }
}
