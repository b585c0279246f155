/*
 * Previews and performs a bulk rename of image files found anywhere under one root folder.
 * LoadLists scans the folder tree into files, copies that list into resultsfiles, and then
 * replaces each result entry with a FileInfo carrying the name built by the main form's naming
 * template, optionally passed through the user's find/replace rules. The two lists are shown side
 * by side, and row i of one is always paired with row i of the other, so hover, selection and
 * scrolling are mirrored between them. btnGo renames each pair in order, optionally compresses
 * each renamed file, logs it, colours its row and shows a timed summary.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using BrightIdeasSoftware;

using FastPhotoRenamer.Common;
using FastPhotoRenamer.Objects;
using FastPhotoRenamer.Properties;

namespace FastPhotoRenamer
{
    public partial class frmBulkRename : Form
    {
        /// <summary>
        /// Supplies the colours, parseFilename, the log, lossless compression and the status-bar
        /// progress bar used here.
        /// </summary>
        frmMain parentForm;

        /// <summary>
        /// Root folder that is scanned recursively; replaced by btnChangeFolder.
        /// </summary>
        String basePath;

        /// <summary>
        /// Original files in scan order and the row objects of olvFiles; must stay index-aligned
        /// with resultsfiles.
        /// </summary>
        List<FileInfo> files;
        /// <summary>
        /// Entry i is the proposed target path for files[i], in the same folder and with the same
        /// extension.
        /// </summary>
        List<FileInfo> resultsfiles;

        /// <summary>
        /// Find/replace rules, applied in the order they were added; null until the Load event
        /// runs.
        /// </summary>
        List<ReplaceTextItem> replaceTextItems;

        /// <summary>
        /// Set while one list's selection is being copied onto the other, so hover events raised by
        /// that copying are ignored.
        /// </summary>
        bool applyingSettings = false;

        /// <summary>
        /// Number of files whose rename returned Error in the latest run; reset at the start of
        /// each run.
        /// </summary>
        internal int problemCount;

        #region Form

        /// <summary>
        /// Controls must exist before handlers, values and colours are applied. LoadLists runs
        /// here, before the Load event, so replaceTextItems is still null; replaceText allows for
        /// that.
        /// </summary>
        public frmBulkRename(frmMain vParentForm, String vPath)
        {
            InitializeComponent();
            parentForm = vParentForm;
            basePath = vPath;
            setHandlers();
            setFormValues();
            setInterfaceColour();

            LoadLists(true, true);
        }

        /// <summary>
        /// The rule list starts empty whenever the form loads.
        /// </summary>
        private void frmBulkRename_Load(object sender, EventArgs e)
        {
            replaceTextItems = new List<ReplaceTextItem>();
            problemCount = 0;
        }

        /// <summary>
        /// The MouseHover handler, shared by both lists, gives focus to the list under the mouse;
        /// the Focused checks in the scroll and selection handlers depend on that.
        /// </summary>
        private void setHandlers()
        {
            olvFiles.MouseHover += new EventHandler(OlvFiles_MouseHover);
            olvFiles.ItemMouseHover += new ListViewItemMouseHoverEventHandler(OlvFiles_ItemMouseHover);
            olvFiles.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(OlvFiles_ItemSelectionChanged);
            // Moves olvResults by the gap between the two scroll offsets so both end level, and
            // only while olvResults has focus. Example: olvFiles at Y=120 and olvResults at Y=80
            // gives deltaY=40.
            olvFiles.Scroll += (s, a) =>
            {
                if (!olvResults.Focused) return;
                Int32 deltaX = olvFiles.LowLevelScrollPosition.X - olvResults.LowLevelScrollPosition.X;
                Int32 deltaY = olvFiles.LowLevelScrollPosition.Y - olvResults.LowLevelScrollPosition.Y;
                if (deltaX != 0 || deltaY != 0)
                    olvResults.LowLevelScroll(deltaX, deltaY);
            };
            olvFiles.MouseUp += OlvFiles_MouseUp;

            
            olvResults.MouseUp += OlvResults_MouseUp;
            
            olvResults.MouseHover += new EventHandler(OlvFiles_MouseHover);
            olvResults.ItemMouseHover += new ListViewItemMouseHoverEventHandler(OlvResults_ItemMouseHover);
            olvResults.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(OlvResults_ItemSelectionChanged);
            // Mirror of the handler above, moving olvFiles to match olvResults while olvFiles has
            // focus.
            olvResults.Scroll += (s, a) =>
            {
                if (!olvFiles.Focused) return;
                Int32 deltaX = olvResults.LowLevelScrollPosition.X - olvFiles.LowLevelScrollPosition.X;
                Int32 deltaY = olvResults.LowLevelScrollPosition.Y - olvFiles.LowLevelScrollPosition.Y;
                if (deltaX != 0 || deltaY != 0)
                    olvFiles.LowLevelScroll(deltaX, deltaY);
            };
            
            
        }

        /// <summary>
        /// Setting the checkbox here raises its CheckedChanged handler, which writes the same value
        /// back to the settings.
        /// </summary>
        private void setFormValues()
        {
            cbUseLosslessCompression.Checked = Settings.Default.UseLosslessCompression;
            setReplaceText();
            lblLastSelectedPath.Text = basePath;
        }

        /// <summary>
        /// The loop covers only the form's direct children, so the lists and text boxes, which sit
        /// inside panels, keep the colours set above.
        /// </summary>
        private void setInterfaceColour()
        {
            olvFiles.BackColor = parentForm.colourDarkest;
            olvFiles.ForeColor = parentForm.colourLightest;
            olvFiles.UseAlternatingBackColors = true;
            olvFiles.AlternateRowBackColor = parentForm.colourDark;
            
            olvResults.BackColor = parentForm.colourDarkest;
            olvResults.ForeColor = parentForm.colourLightest;
            olvResults.UseAlternatingBackColors = true;
            olvResults.AlternateRowBackColor = parentForm.colourDark;

            olvReplaceText.BackColor = parentForm.colourDarkest;
            olvReplaceText.ForeColor = parentForm.colourLightest;
            olvReplaceText.UseAlternatingBackColors = true;
            olvReplaceText.AlternateRowBackColor = parentForm.colourDark;


            txtFind.ForeColor = parentForm.colourLightest;
            txtFind.BackColor = parentForm.colourDarkest;
            txtReplaceWith.ForeColor = parentForm.colourLightest;
            txtReplaceWith.BackColor = parentForm.colourDarkest;

            foreach (Control c in this.Controls)
            {
                c.BackColor = parentForm.colourDarker;
                c.ForeColor = parentForm.colourLightest;
            }

            this.BackColor = parentForm.colourDarker;
            this.ForeColor = parentForm.colourLightest;

            
        }

        private void OlvFiles_MouseHover(object sender, System.EventArgs e)
        {
            ((ObjectListView)sender).Focus();
        }

        /// <summary>
        /// The flag is raised before delegating so that the hover events set off by selecting rows
        /// cannot re-enter this handler.
        /// </summary>
        private void OlvFiles_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {

            if (applyingSettings) return;
            applyingSettings = true;

            ItemFilesHover(sender, e.Item.Index);
        }

        /// <summary>
        /// Selects row vIndex in both lists and scrolls olvResults to it. It depends on both lists
        /// holding the same number of rows in the same order; -1 means no row and is ignored.
        /// </summary>
        private void ItemFilesHover(object sender, Int32 vIndex)
        {
            if (vIndex == -1) return;
            applyingSettings = true;
            ClearSelection(olvResults);
            olvFiles.SelectedIndex = vIndex;
            olvResults.SelectedIndex = vIndex;
            olvResults.Items[vIndex].Selected = true;
            olvResults.Items[vIndex].EnsureVisible();
            applyingSettings = false;
        }

        /// <summary>
        /// Copies a file-list selection onto olvResults, but only while olvResults has focus.
        /// </summary>
        private void OlvFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!olvResults.Focused) return;

            ItemFilesSelect(sender, e.Item.Index);

        }
        /// <summary>
        /// Unlike ItemFilesHover it has no -1 check, so vIndex must be a valid row.
        /// </summary>
        private void ItemFilesSelect(object sender, Int32 vIndex)
        {
            applyingSettings = true;
            ClearSelection(olvResults);
            olvResults.Items[vIndex].Selected = true;
            olvResults.Items[vIndex].EnsureVisible();
            applyingSettings = false;
        }

        /// <summary>
        /// Ignored while a mirrored selection is being applied.
        /// </summary>
        private void OlvResults_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            if (applyingSettings) return;

            ItemResultsHover(sender, e.Item.Index);

        }
        /// <summary>
        /// Same as ItemFilesHover in the other direction: row vIndex is selected in both lists and
        /// scrolled into view in olvFiles.
        /// </summary>
        private void ItemResultsHover(object sender, Int32 vIndex)
        {
            if (vIndex == -1) return;
            applyingSettings = true;
            ClearSelection(olvFiles);
            olvFiles.SelectedIndex = vIndex;
            olvResults.SelectedIndex = vIndex;
            olvFiles.Items[vIndex].Selected = true;
            olvFiles.Items[vIndex].EnsureVisible();
            applyingSettings = false;
        }

        /// <summary>
        /// Copies a results selection onto olvFiles while olvFiles has focus.
        /// </summary>
        private void OlvResults_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!olvFiles.Focused) return;

            ItemResultsSelect(sender, e.Item.Index);

        }
        private void ItemResultsSelect(object sender, Int32 vIndex)
        {
            if(vIndex == -1) return;
            applyingSettings = true;
            ClearSelection(olvFiles);
            olvFiles.Items[vIndex].Selected = true;
            olvFiles.Items[vIndex].EnsureVisible();
            applyingSettings = false;
        }

        private void OlvFiles_Scroll(object sender, ScrollEventArgs e)
        {
            
            System.Drawing.Point p = olvFiles.LowLevelScrollPosition;
            olvResults.LowLevelScroll(p.X, p.Y);
        }


        /// <summary>
        /// The selection is mirrored into olvFiles first because the context menu checks, and
        /// Remove acts on, the olvFiles selection. Only a right click with a selected row opens the
        /// menu, at the pointer.
        /// </summary>
        private void OlvResults_MouseUp(object sender, MouseEventArgs e)
        {
            
            cmEntries.Hide();
            ItemResultsHover(sender, olvResults.SelectedIndex);
            if (e.Button == MouseButtons.Right && olvFiles.SelectedItem != null)
            {
                removeToolStripMenuItem.Enabled = true;

                cmEntries.Show((ObjectListView)sender, e.Location);
            }
        }

        
        
        /// <summary>
        /// Same flow for the file list: hide any open menu, mirror the selection, then show the
        /// menu on a right click over a selected row.
        /// </summary>
        private void OlvFiles_MouseUp(object sender, MouseEventArgs e)
        {
            cmEntries.Hide();
            ItemFilesHover(sender, olvFiles.SelectedIndex);
            if (e.Button == MouseButtons.Right && olvFiles.SelectedItem != null)
            {
                removeToolStripMenuItem.Enabled = true;
                cmEntries.Show((ObjectListView)sender, e.Location);
            }
        }
       
        /// <summary>
        /// Deselects every row one at a time; an empty list leaves the loop without running.
        /// </summary>
        private void ClearSelection(ObjectListView vOLVList)
        {
            for (int i = 0; i < vOLVList.Items.Count; i++)
            {
                vOLVList.Items[i].Selected = false;
            }
        }

        #endregion

        #region Files
        
        /// <summary>
        /// If the folder does not exist, files and resultsfiles keep their previous contents.
        /// Otherwise both are rebuilt, resultsfiles as a separate copy.
        /// </summary>
        private void BuildFiles()
        {
            DirectoryInfo d = new DirectoryInfo(basePath);
            if (d.Exists)
            {
                files = new List<FileInfo>();
                BuildFilesList(d, frmMain.ImageFileTypes);

                resultsfiles = CloneFileList(files);
            }
        }

        private void LoadLists(Boolean vFiles, Boolean vResults)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Every call rescans the folder and rebuilds both lists, so rows dropped through
            // Remove come back after any reload. The file list is refilled every time, so its
            // rows stay the objects in files (Remove finds them) and match the results row by row.
            BuildFiles();
            
            fillFileList();
            if(vResults)fillResultsList();
            if(cbReplaceText.Checked)fillReplaceTextList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shallow copy: the new list holds the same FileInfo objects, so fillResultsList can swap
        /// entries in the clone without changing files. An empty input gives an empty list.
        /// </summary>
        internal static List<FileInfo> CloneFileList(List<FileInfo> vList)
        {
            List<FileInfo> clone = new List<FileInfo>(vList.Count);
            for (int i = 0; i < vList.Count; i++)
            {
                clone.Add(vList[i]);
            }
            return clone;
        }


        /// <summary>
        /// Depth-first walk that adds a folder's matching files before descending into its
        /// subfolders, which fixes the row order. An UnauthorizedAccessException skips the rest of
        /// that folder only, because each recursive call has its own try.
        /// </summary>
        private void BuildFilesList(DirectoryInfo directoryInfo, ArrayList vFileTypes)
        {
            try
            {
                foreach (FileInfo file in directoryInfo.GetFiles())
                {
                    if (ImageFunctions.IsFileTypeOK(file.Name, vFileTypes))
                    {
                        files.Add(file);
                    }
                }
                foreach (DirectoryInfo subdir in directoryInfo.GetDirectories())
                {
                    BuildFilesList(subdir, vFileTypes);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Called through LoadLists only while Replace Text is checked, so the rule grid is
        /// refreshed after each Add or Del.
        /// </summary>
        internal void fillReplaceTextList()
        {
            olvReplaceText.adjustMyObjectListViewHeader(parentForm.colourLightest, parentForm.colourDarkest);
            olvReplaceText.ChangeHotItemStyle(ObjectListViewExt.HotItemStyleNum.LightBox);

            olvReplaceText.UseFiltering = true;
            olvReplaceText.TintSortColumn = true;
            olvReplaceText.SetObjects(replaceTextItems);
            olvReplaceText.UseNotifyPropertyChanged = true;
        }

        /// <summary>
        /// The designer turns VirtualMode on; it is turned off before the objects are set.
        /// </summary>
        internal void fillFileList()
        {
            
            olvFiles.adjustMyObjectListViewHeader(parentForm.colourLightest, parentForm.colourDarkest);
            olvFiles.ChangeHotItemStyle(ObjectListViewExt.HotItemStyleNum.LightBox);

            olvFiles.VirtualMode = false;
            olvFiles.SetObjects(files);
            olvFiles.UseNotifyPropertyChanged = true;

        }

        /// <summary>
        /// Each pass reads resultsfiles[i], which BuildFiles has just reset to the original file,
        /// and swaps in the proposed one. The index i is passed to parseFilename along with the
        /// template. DoEvents lets the window repaint and show progress, so other handlers can run
        /// mid-loop.
        /// </summary>
        internal void fillResultsList()
        {
            parentForm.toolStripProgressBar1.Maximum = resultsfiles.Count;
            
            olvResults.adjustMyObjectListViewHeader(parentForm.colourLightest, parentForm.colourDarkest);
            olvResults.ChangeHotItemStyle(ObjectListViewExt.HotItemStyleNum.LightBox);

            for (int i = 0; i < resultsfiles.Count; i++)
            {
                Application.DoEvents();
                parentForm.toolStripProgressBar1.Value = i;

                // Only the name is built from the template; the folder and extension are
                // reattached below, so a result never moves to another folder.
                String newName = parentForm.parseFilename(resultsfiles[i].FullName, true, true, true, Settings.Default.NamingTemplate, false, i);

                // Rules act on the new name alone, never on the folder or the extension.
                if(cbReplaceText.Checked)newName = replaceText(newName);
                
                String vExt = FileFunctions.getExtension(resultsfiles[i].FullName);
                String vFolderPath = Path.GetDirectoryName(resultsfiles[i].FullName);
                
                // Result path = original folder + "\\" + newName + the extension returned by
                // getExtension.
                String fullNewName = vFolderPath +"\\"+ newName + vExt;
                resultsfiles[i] = new FileInfo(fullNewName);
                
            }

            olvFiles.ChangeHotItemStyle(ObjectListViewExt.HotItemStyleNum.LightBox);
            olvResults.ChangeHotItemStyle(ObjectListViewExt.HotItemStyleNum.LightBox);

            olvResults.VirtualMode = false;
            olvResults.SetObjects(resultsfiles);
            olvResults.UseNotifyPropertyChanged = true;

        }

        /// <summary>
        /// Each rule works on the output of the one before it, with case-sensitive ordinal
        /// matching: the rules "a"→"b" then "b"→"c" turn "ab" into "bb" and then "cc".
        /// btnAddReplace keeps Find non-empty, which String.Replace requires.
        /// </summary>
        private String replaceText(String vText)
        {
            String newText = vText;
            if (replaceTextItems != null)
            {
                foreach (ReplaceTextItem item in replaceTextItems)
                {
                    newText = newText.Replace(item.Find,item.ReplaceWith);
                }
                return newText;
            }
            else
                return newText;
        }

        #endregion

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            parentForm.openTemplateForm();
            // The new template is shown and proposed at once, as on open; Cancel keeps the lists.
            if (parentForm.formTemplate.DialogResult != DialogResult.OK) return;
            lblTemplateFormat.Text = Settings.Default.NamingTemplate;
            LoadLists(false, true);
        }

        /// <summary>
        /// Results are rebuilt only when rules exist, since with none the proposed names cannot
        /// change.
        /// </summary>
        private void cbReplaceText_CheckedChanged(object sender, EventArgs e)
        {
            setReplaceText();
            
            if(replaceTextItems.Count > 0)LoadLists(false,true);
        }

        /// <summary>
        /// Add, Del, both text boxes, their labels and the rule grid follow the checkbox, so rules
        /// can be edited only while replacing is on.
        /// </summary>
        private void setReplaceText()
        {
            btnDelReplace.Enabled = cbReplaceText.Checked;
            btnReplaceAdd.Enabled = cbReplaceText.Checked;
            txtFind.Enabled = cbReplaceText.Checked;
            txtReplaceWith.Enabled = cbReplaceText.Checked;
            olvReplaceText.Enabled = cbReplaceText.Checked;

            lblFind.Enabled = cbReplaceText.Checked;
            lblReplaceWith.Enabled = cbReplaceText.Checked;
        }

        private void btnAddReplace_Click(object sender, EventArgs e)
        {
            // Both fields must be non-blank once the invalid characters are removed and trimmed, so
            // a rule can never find or replace text with nothing.
            if (String.IsNullOrEmpty(StringFunctions.RemoveInvalidCharacters(txtFind.Text).Trim()) || String.IsNullOrEmpty(StringFunctions.RemoveInvalidCharacters(txtReplaceWith.Text).Trim())) return;
            Cursor.Current = Cursors.WaitCursor;
            
            String vFind = txtFind.Text.Trim();
            vFind = StringFunctions.RemoveInvalidCharacters(vFind);
            
            String vReplaceWith = txtReplaceWith.Text.Trim();
            vReplaceWith = StringFunctions.RemoveInvalidCharacters(vReplaceWith);

            ReplaceTextItem replaceItem = new ReplaceTextItem(vFind, vReplaceWith);
            replaceTextItems.Add(replaceItem);

            LoadLists(false, true);
            
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// With no rule selected, Remove(null) finds nothing and the lists are simply reloaded.
        /// </summary>
        private void btnDelReplace_Click(object sender, EventArgs e)
        {
            replaceTextItems.Remove((ReplaceTextItem)olvReplaceText.SelectedObject);
            LoadLists(false, true);
        }

        /// <summary>
        /// The dialog opens at the current root; on OK, both lists are rebuilt from the new folder.
        /// </summary>
        private void btnChangeFolder_Click(object sender, EventArgs e)
        {
            var browser = new FolderBrowserDialog()
            {
                SelectedPath = basePath
            };
            if (browser.ShowDialog() == DialogResult.OK)
            {
                basePath = browser.SelectedPath;
                lblLastSelectedPath.Text = basePath;
                LoadLists(true, true);
            }
            browser.Dispose();
        }

        #region Compression

        #region Rename Actions

        /// <summary>
        /// Pairs olvFiles row i with olvResults row i by position, so the two lists must hold
        /// matching rows. Returns false if any rename returned Error.
        /// </summary>
        private Boolean doBulkRename()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            Boolean success = true;
            problemCount = 0;

            btnGo.Enabled = false;
            btnGo.Text = "Working";
            Cursor.Current = Cursors.WaitCursor;

            progressBar1.Visible = true;
            // The bar's Value goes from 0 to Count-1, so it stops one step short of Maximum.
            progressBar1.Maximum = olvFiles.Items.Count;
            progressBar1.Value = 0;
            progressBar1.DisplayStyle = ProgressBarDisplayText.CustomText;
            progressBar1.ForeColor = parentForm.colourDarkest;
            
            String source = String.Empty;
            String target = String.Empty;

            String fileAction = String.Empty;
            

            for (int i = 0; i < olvFiles.Items.Count; i++)
            {

                source = ((FileInfo)((OLVListItem)olvFiles.Items[i]).RowObject).FullName;
                target = ((FileInfo)((OLVListItem)olvResults.Items[i]).RowObject).FullName;
                fileAction = ((FileInfo)((OLVListItem)olvFiles.Items[i]).RowObject).Name;
                
                progressBar1.CustomText = fileAction;
                progressBar1.Refresh();

                FileFunctions.RenameResult rr = FileFunctions.RenameFile(source, target);
                if (rr == FileFunctions.RenameResult.Error) problemCount++;
                if (rr == FileFunctions.RenameResult.Error) success = false;
                // The file is compressed where it now is, so only once it has its new name.
                if (cbUseLosslessCompression.Checked && rr != FileFunctions.RenameResult.Error) parentForm.LosslessCompress(target);
                
                String note = "Success";
                if (rr == FileFunctions.RenameResult.Error) note = "Error renaming file";
                if (rr == FileFunctions.RenameResult.NoChange) note = "No Change - filenames are the same";
                // Success and NoChange are both logged as successful.
                if (Settings.Default.UseLog) parentForm.Log.AddLog(false, DateTime.Now, source, target, rr == FileFunctions.RenameResult.Success || rr == FileFunctions.RenameResult.NoChange, false, note );

                // LastSelectedFile is a substring match, and on a match it is pointed at the
                // file's new path.
                if (Settings.Default.LastSelectedFile.Contains(source))
                {
                    Settings.Default.LastSelectedFile = target;
                }


                if (rr == FileFunctions.RenameResult.Success || rr == FileFunctions.RenameResult.NoChange) olvFiles.Items[i].BackColor = parentForm.colourAlertGreen;
                else olvFiles.Items[i].BackColor = parentForm.colourAlert;

                

                progressBar1.Value = i;
                progressBar1.Refresh();



            }

            // The log file is written even when UseLog is off.
            parentForm.Log.WriteLogFile();

            progressBar1.Visible = false;
            Cursor.Current = Cursors.Default;

            // The summary panel takes the progress bar's size and place, so it covers the spot the
            // bar just left.
            pnlResultMessage.Size = progressBar1.Size;
            pnlResultMessage.Location = progressBar1.Location;
            // Both lists are disabled and btnGo is left disabled with the text "Finished", so each
            // opening of the form allows one run.
            olvFiles.Enabled = false;
            olvResults.Enabled = false;
            btnGo.Text = "Finished";

            sw.Stop();
            
            
            if (success)
            {
                lblResultText.Text = sw.Elapsed.ToReadableString() + " Completed Successfully. Click here to view the Log.";
                pnlResultMessage.BackColor = Color.Green;
            }
            else
            {
                lblResultText.Text = sw.Elapsed.ToReadableString() + ", " + problemCount.ToString() + " Problem(s) found. Click here to view the Log.";
                pnlResultMessage.BackColor = Color.Red;
            
            }
            pnlResultMessage.Visible = true;
            // Called after LastSelectedFile may have changed, so the main form can refresh its
            // values.
            parentForm.setFormValues();
            this.BringToFront();
            this.Focus();
            return success;
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            doBulkRename();
        }

        /// <summary>
        /// The summary text offers this click as the way to open the log.
        /// </summary>
        private void lblResultText_Click(object sender, EventArgs e)
        {
            parentForm.showLog();
        }

        #endregion

        #endregion

        private void olvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing while parentForm.applyingSettings is set. Otherwise the choice is saved and
        /// copied onto the settings form's checkbox, so both show the same value.
        /// </summary>
        private void cbUseLosslessCompression_CheckedChanged(object sender, EventArgs e)
        {
            if (parentForm.applyingSettings) return;

            Settings.Default.UseLosslessCompression = this.cbUseLosslessCompression.Checked;
            Settings.Default.Save();

            parentForm.formSettings.cbUseLosslessCompression.Checked = Settings.Default.UseLosslessCompression;
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected row's own object is taken: the scan is recursive, so several rows can
            // share a name.
            FileInfo rowView = (FileInfo)olvFiles.SelectedObject;
            // FileInfo uses reference equality, so this finds the exact row object. The same index
            // in resultsfiles is its proposed target, because the two lists are aligned.
            Int32 rowIndex = files.IndexOf(rowView);

            FileInfo rowView2 = resultsfiles[rowIndex];

            // Removing from the backing lists and the views at the same index keeps every later
            // row paired for Go.
            files.RemoveAt(rowIndex);
            resultsfiles.RemoveAt(rowIndex);

            olvFiles.RemoveObject(rowView);
            olvResults.RemoveObject(rowView2);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }


        
    }
}
