/*
 * Drives the main form's file side: a tree of image files under the chosen folder, the preview of
 * the selected file, the suggested new filename and the colour scheme. BuildTree fills the tree
 * recursively, keying each file node by its full path and leaving folder nodes with an empty Name,
 * which the handlers use to tell files from folders. The selection is carried in
 * Settings.Default.LastSelectedFile, which the menu actions, delete, reset and save read instead
 * of the node itself. The applyingSettings flag is raised around programmatic changes, so
 * AfterSelect, the checkbox handlers and ProcessTextChanged ignore them, and formChanged records
 * whether the name box differs from the suggestion.
 */
using FastPhotoRenamer.Common;
using FastPhotoRenamer.Objects;
using FastPhotoRenamer.Properties;
using ImageMagick;
using MetadataExtractor;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Directory = System.IO.Directory;
using Encoding = System.Text.Encoding;
using File = System.IO.File;
using MsgBox = System.Windows.Forms.MessageBox;
using Objects = FastPhotoRenamer.Objects;
using Path = System.IO.Path;
using Rights = System.Security.AccessControl.FileSystemRights;
using Size = System.Drawing.Size;

namespace FastPhotoRenamer
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Builds and shows the tree's context menu on a right click, first making the node under
        /// the cursor the selected one. Other mouse buttons only clear rightMouseButtonDown and do
        /// nothing else.
        /// </summary>
        private void TreeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared on every press so that a left click leaves it false; it becomes true only
            // after the right-click selection below has been made.
            rightMouseButtonDown = false;
            if (e.Button == MouseButtons.Right)
            {
                treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);

                if (treeView1.SelectedNode != null)
                {
                    // The selection is reloaded only when the clicked node is not already the
                    // stored file, so right-clicking the current file does not reload it.
                    if (treeView1.SelectedNode.Name != Settings.Default.LastSelectedFile)
                    {
                        updateSelected();
                    }
                }

                rightMouseButtonDown = true;

                // Every item is disabled or hidden first, so nothing enabled for an earlier node
                // carries over; the checks below turn back on only what fits the clicked node.
                openFileLocationToolStripMenuItem.Enabled = false;
                undoRenameToolStripMenuItem.Enabled = false;
                openMapToolStripMenuItem.Enabled = false;
                viewMetadataToolStripMenuItem.Enabled = false;
                addThumbnailToolStripMenuItem.Enabled = false;
                setReadOnlyToolStripMenuItem.Visible = false;
                disableReadOnlyToolStripMenuItem.Visible = false;

                if (treeView1.SelectedNode != null)
                {
                    // Folder nodes have an empty Name because BuildTree adds them by display text
                    // only, so on a folder every item stays disabled.
                    if (!string.IsNullOrEmpty(treeView1.SelectedNode.Name))
                    {
                        openFileLocationToolStripMenuItem.Enabled = true;

                        // A log entry found for the stored file means a rename can be undone.
                        LogEntry logEntry = Log.FindLog(Settings.Default.LastSelectedFile, true, false);
                        if (logEntry != null)
                        {
                            undoRenameToolStripMenuItem.Enabled = true;
                        }

                        // Viewing metadata and adding a thumbnail are offered only for .jpg and
                        // .jpeg files.
                        if (isJPG(Settings.Default.LastSelectedFile))
                        {
                            viewMetadataToolStripMenuItem.Enabled = true;
                            addThumbnailToolStripMenuItem.Enabled = true;
                        }

                        // Exactly one of the two read-only items becomes visible, the one that
                        // would change the file's current attribute.
                        if (FileFunctions.IsReadOnly(Settings.Default.LastSelectedFile))
                        {
                            disableReadOnlyToolStripMenuItem.Visible = true;
                        }
                        else
                        {
                            setReadOnlyToolStripMenuItem.Visible = true;
                        }
                    }
                    else
                    {

                    }
                }

                // GPS data is read from the stored file path whatever kind of node was clicked.
                gpsCoords = MetadataMain.ExtractGPSData(Settings.Default.LastSelectedFile);
                // Null coordinates and the zero value "0° 0'" both count as no location, so the
                // map item is enabled only when both parts hold a real position.
                if ( gpsCoords.latitude != null && gpsCoords.longitude != null && gpsCoords.latitude != "0° 0'" && gpsCoords.longitude != "0° 0'")
                {
                    openMapToolStripMenuItem.Enabled = true;
                }
                
                cmTree.Show(treeView1, e.Location);
            }
        }

        /// <summary>
        /// Adds the read-only attribute to the stored file and refreshes the node's tooltip so its
        /// Read-Only line shows the new state.
        /// </summary>
        private void setReadOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // OR-ing in ReadOnly keeps every other attribute the file already has, such as Hidden
            // or Archive.
            File.SetAttributes(Settings.Default.LastSelectedFile, File.GetAttributes(Settings.Default.LastSelectedFile) | FileAttributes.ReadOnly);
            treeView1.SelectedNode.ToolTipText = GetFileInfo(Settings.Default.LastSelectedFile);
            AddResult(true, "Read-Only set: " + FileFunctions.getFilename(Settings.Default.LastSelectedFile, true));
        }

        private void disableReadOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AND-ing with the complement clears only the ReadOnly bit and leaves the other
            // attributes as they were.
            File.SetAttributes(Settings.Default.LastSelectedFile, File.GetAttributes(Settings.Default.LastSelectedFile) & ~FileAttributes.ReadOnly);
            treeView1.SelectedNode.ToolTipText = GetFileInfo(Settings.Default.LastSelectedFile);
            AddResult(true, "Read-Only removed: " + FileFunctions.getFilename(Settings.Default.LastSelectedFile, true));
        }


        /// <summary>
        /// True when the extension matches .JPG or .JPEG in any letter case, for example
        /// "photo.Jpeg" becomes ".JPEG" and matches.
        /// </summary>
        private bool isJPG(string VFilePath)
        {
            return FileFunctions.getExtension(VFilePath).ToUpper() == ".JPG" || FileFunctions.getExtension(VFilePath).ToUpper() == ".JPEG";
        }

        /// <summary>
        /// Progress reports from the image-loading worker only change the loading label's text; the
        /// reported percentage is not used.
        /// </summary>
        private void BgWorkerLoadImage_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblLoading.Text = "Loading Next Image";
            lblLoading.Refresh();
        }

        private void BgWorkerLoadImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // The user canceled the operation.
            }
            else if (e.Error != null)
            {
                return;
            }
        }

        /// <summary>
        /// Loads the file into currentImage and shows either its embedded thumbnail or a copy of it
        /// in the preview box, scaled to the box.
        /// </summary>
        private void SetImage(string vFilePath)
        {
            // Remembers whether the working label was showing, because it is hidden while the
            // loading label is up and must come back afterwards.
            var bUsingWorking = lblWorking.Visible;
            Stopwatch sw = new Stopwatch();
            sw.Start();

            if (!string.IsNullOrEmpty(vFilePath) && File.Exists(vFilePath))
            {
                var vFileSizeBytes = FileFunctions.FileSize(vFilePath);
                // The loading label is shown only for files above LargeFileMB or when photo
                // locations are in use; small files load without it.
                if (FileFunctions.ConvertBytesToMegabytes(vFileSizeBytes) > LargeFileMB || Settings.Default.UsePhotoLocation)
                {
                    lblLoading.Visible = true;
                    lblLoading.Refresh();
                    HideWorking();
                }

                // The previous image is disposed before it is replaced so its memory is freed.
                if (currentImage != null) currentImage.Dispose();
                currentImage = ImageFunctions.LoadImage(vFilePath, bufferSize);

                lblLoading.Visible = false;

                if (bUsingWorking) ShowWorking();
                lblLoading.Refresh();
                lblWorking.Refresh();
                this.Refresh();
                
            }

            // Nothing is loaded from a missing path, so the image of an earlier file is not shown again.
            if (currentImage == null || !File.Exists(vFilePath))
            {
                return;
            }
            //if the current image is wider than the tab's width, then reduce image size
            var bounds = new Rectangle(-1, -1, pbPreviewImage.Width + 1, pbPreviewImage.Height + 1);
            var ratio = ImageFunctions.MaintainAspectRatioRectangle(currentImage, ref bounds);

            pbPreviewImage.BackColor = Color.Black;//set the color to black to give a border effect

            // The old preview is disposed once it has been replaced. The preview is always a separate
            // object, either the embedded thumbnail or a clone, so currentImage survives this.
            var vOldPreview = pbPreviewImage.Image;
            // The size in kilobytes decides, with the settings below, whether the embedded
            // thumbnail may stand in for the full image.
            var vFileSize = new FileInfo(vFilePath).Length;
            var vFileSizeKB = FileFunctions.ConvertBytesToKilobytes(vFileSize);
            var bPreferThumbnails = Settings.Default.PreferThumbnail;


            // The thumbnail is used only when the image has one, thumbnails are preferred, the
            // file is at least MinSizeFileKBForThumbnail KB and it is a JPEG; any other case shows
            // a clone of the full image.
            if (ImageMagickExt.HasThumb(currentImage) &&
                Settings.Default.PreferThumbnail &&
                vFileSizeKB >= Settings.Default.MinSizeFileKBForThumbnail && isJPG(vFilePath)
                )
            {
                var cThumb = ImageMagickExt.GetThumb(currentImage);
                // If no thumbnail comes back, the preview keeps its old image, which then equals
                // vOldPreview and so is not disposed below.
                if (cThumb != null)
                {
                    pbPreviewImage.Image = cThumb;
                }
            }
            else
            {
                pbPreviewImage.Image = (Image)currentImage.Clone();
            }
            // The old preview is disposed only when a different image has replaced it, so the
            // image still on show is never disposed.
            if (vOldPreview != null && vOldPreview != pbPreviewImage.Image) vOldPreview.Dispose();
            sw.Stop();
        }

        /// <summary>
        /// Opens the stored file with the external handler; it uses the stored path, not the node
        /// under the cursor.
        /// </summary>
        private void TreeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!string.IsNullOrEmpty(Settings.Default.LastSelectedFile))
            {
                FileFunctions.PlayExternalFile(Settings.Default.LastSelectedFile);
            }
        }

        /// <summary>
        /// Builds the suggested new name, without extension, through a fixed pipeline: strip the
        /// extension, optionally turn a leading date and time into a readable form, remove invalid
        /// characters, optionally apply the naming template, then title case, underscores to spaces
        /// and collapsing of repeated spaces. vCountNum is passed only to the template.
        /// </summary>
        internal string parseFilename(string vFilePath, bool vUseTemplate, bool vUseCamelCase, bool vRemoveUnderscores, string vNamingTemplate, bool vDetectDate, int vCountNum = -1)
        {
            var extension = FileFunctions.getExtension(vFilePath);

            // An extension not listed in ImageFileTypes is treated as none, so nothing is stripped
            // from the name.
            if (!ImageFunctions.IsFileTypeOK(extension, ImageFileTypes))
            {
                extension = string.Empty;
            }

            var fname = FileFunctions.getFilename(vFilePath, false);
            var newName = fname;

            if (extension.Length > 0)
            {
                // Only an ending copy of the extension is removed; the same text elsewhere in the name stays.
                if (newName.EndsWith(extension, StringComparison.Ordinal)) newName = newName.Substring(0, newName.Length - extension.Length);
            }
            else
            {
                // If the file type isn't in ImageFileTypes, the file name without its extension stays
                // the working name, as the extension is added back on a rename.
                newName = fname;
            }

            if (vDetectDate == true)
            {
                var validDate = false;
                // Only the rewritten text is used here; the flag saying whether a date was found
                // is ignored.
                newName = parseFilenameDetectDate(newName, out validDate);
            }

            //Remove any invalid characters before applying the Naming Template
            newName = StringFunctions.RemoveInvalidCharacters(newName);
            // The template result replaces the whole name built so far, so date detection and
            // character removal leave no trace when a template is in use; the case, underscore and
            // space steps below still apply to it.
            if (vUseTemplate) newName = ProcessFileTemplate(vFilePath, vNamingTemplate, vCountNum);
            if (vUseCamelCase) newName = StringFunctions.ToCamelCase(newName);
            if (vRemoveUnderscores) newName = newName.Replace("_", " ");

            //Clean up any double-spaces introduced by processing the changes above
            newName = StringFunctions.ReplaceExcessSpaces(newName, " ");
            return newName;
        }

        /// <summary>
        /// Rewrites a name that holds a date and time as "yyyy-MM-dd HH.mm.ss", setting vValidDate
        /// to say whether it did. It first tries a fixed layout of eight date digits, one separator
        /// and six time digits at the start, then looks for the first "digits space digits" run
        /// elsewhere. For example "20190315_142530_IMG" becomes "2019-03-15 14.25.30 _IMG". Text
        /// that fits neither comes back unchanged.
        /// </summary>
        internal string parseFilenameDetectDate(string vText, out bool vValidDate)
        {
            //if text is not long enough to contain a date, return. Also check for potential segfault
            if (vText.Length < 15)
            {
                vValidDate = false;
                return vText;
            }

            // 1. Store the filename for processing
            var wDate = vText.Substring(0, 8).Replace("_", "");
            var wTime = vText.Substring(9, 6);
            var sNewFilename = string.Empty;

            //2. Confirm that 8 characters including 0 - 7 represent a date and that characters 9-14 represent a time
            vValidDate = true;
            DateTime wNewDate, wNewTime;

            if (DateTime.TryParseExact(wDate, "yyyyMMdd", CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal, out wNewDate) == false)
            {
                vValidDate = false;
                sNewFilename = vText;
            }

            // The time is only checked once the date has parsed; a bad date leaves vValidDate
            // false and the original text as the result.
            if (vValidDate == true && !DateTime.TryParseExact(wTime, "HHmmss", null, DateTimeStyles.None, out wNewTime))
            {
                vValidDate = false;
                sNewFilename = vText;
            }

            if (vValidDate == true)
            {
                wNewTime = DateTime.ParseExact(wTime, "HHmmss", null);
                vValidDate = true;
                sNewFilename = wNewDate.ToString("yyyy-MM-dd") + " " + wNewTime.ToString("HH.mm.ss");
                // Anything after the fifteenth character is kept after a space, for example "_IMG"
                // in "2019-03-15 14.25.30 _IMG".
                if (vValidDate == true && vText.Length > 15)
                {
                    sNewFilename = sNewFilename + " " + vText.Substring(15);
                }
                return sNewFilename;
            }
            else
            {
                //Attempt to extract a date from the filename
                var s = vText.Replace("_", " ");
                string pattern = @"\d+ \d+";
                string dtInFilename = Regex.Match(s, pattern).Value;
                // Only a first match of exactly 15 characters, eight digits, a space and six
                // digits, is used; any other length, or no match, returns the original text.
                if (dtInFilename.Length == 15)
                {
                    wDate = dtInFilename.Substring(0, 8).Replace("_", "");
                    wTime = dtInFilename.Substring(9, 6);
                    int firstOccInstr = s.IndexOf(dtInFilename);
                    // Digits that are not a valid date and time, for example "20191332" or the time
                    // "256199", leave the original text, as above.
                    if (!DateTime.TryParseExact(wDate, "yyyyMMdd", CultureInfo.InvariantCulture,
                        DateTimeStyles.AssumeUniversal, out wNewDate) || !DateTime.TryParseExact(wTime, "HHmmss", null, DateTimeStyles.None, out wNewTime))
                        return sNewFilename;
                    vValidDate = true;
                    // Both digit groups are replaced wherever they occur in the text, not only at
                    // the matched position.
                    sNewFilename = s.Replace(wDate, wNewDate.ToString("yyyy-MM-dd")).Replace(wTime, wNewTime.ToString("HH.mm.ss"));

                    //remove before
                    sNewFilename = sNewFilename.Substring(firstOccInstr);
                }
                return sNewFilename;
            }
        }

        /// <summary>
        /// Refills the name box with the suggestion for vFilePath and records it in
        /// suggestedFilename, the value ProcessTextChanged compares against.
        /// </summary>
        internal void doParseFilename(string vFilePath, int vCountNum = -1)
        {
            //Store the currently selected state
            var bApplyingSettings = applyingSettings;

            //and temporarily set it to true so that switching the file does not trigger a text changed event for the Filename textbox
            applyingSettings = true;

            // The caret position is saved and put back, so refilling the box does not move the
            // cursor to the start.
            var s = txtNewFilename.SelectionStart;
            var text = parseFilename(vFilePath, Settings.Default.DoUseTemplate, Settings.Default.DoTitleText, Settings.Default.DoRemoveUnderscores, Settings.Default.NamingTemplate, Settings.Default.DetectDate, vCountNum);
            txtNewFilename.Text = text;
            suggestedFilename = text;
            txtNewFilename.SelectionStart = s;

            //Restore the applying settings to its previous state
            applyingSettings = bApplyingSettings;
        }

        /// <summary>
        /// Follows the new-name box, after each refill and on each edit. Outside applyingSettings,
        /// the form counts as changed exactly when the box differs from the suggested name.
        /// </summary>
        private void ProcessTextChanged()
        {
            if (applyingSettings) return;
            formChanged = txtNewFilename.Text != suggestedFilename;
        }

        private void txtNewFilename_TextChanged(object sender, EventArgs e)
        {
            ProcessTextChanged();
        }

        private void btnResetFilename_Click(object sender, EventArgs e)
        {
            // Puts the suggested name back in the box.
            doParseFilename(Settings.Default.LastSelectedFile);
            // doParseFilename suppressed the text-changed handling, so formChanged is recomputed
            // here; with the suggestion back in the box it becomes false.
            ProcessTextChanged();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelected();
        }

        /// <summary>
        /// Moves the stored file to the recycle bin after a Yes in the confirmation box, then
        /// rebuilds the tree and reruns the search so the file's node disappears.
        /// </summary>
        private void DeleteSelected()
        {
            // A file that no longer exists is ignored without any prompt.
            if (!File.Exists(Settings.Default.LastSelectedFile)) return;
            if (MsgBox.Show("Are you sure you want to delete this file?" + Environment.NewLine + Environment.NewLine + Settings.Default.LastSelectedFile, Properties.Resources.DeleteImage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FileFunctions.DeleteFileToRecycleBin(Settings.Default.LastSelectedFile);
                SetPath(Settings.Default.LastSelectedPath);
                Search();
                // The deleted file's edits are dropped, so a later change check does not ask about
                // them.
                formChanged = false;
            }
        }

        private void btnChangeFolder_Click(object sender, EventArgs e)
        {
            SelectFolder(Settings.Default.LastSelectedPath);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectFolder(Settings.Default.LastSelectedPath);
        }

        /// <summary>
        /// Lets the user pick a folder and, on OK, makes it the working folder and rebuilds the
        /// tree. vPath only seeds the local value; the dialog itself opens at LastSelectedPath.
        /// </summary>
        private void SelectFolder(string vPath)
        {
            var path = vPath;
            // The working indicator stays up while the dialog is open and is hidden after it
            // closes, whether or not a folder was chosen.
            ShowWorking();
            var browser = new FolderBrowserDialog()
            {
                SelectedPath = Settings.Default.LastSelectedPath
            };
            if (!string.IsNullOrEmpty(Settings.Default.LastSelectedPath)) browser.SelectedPath = Settings.Default.LastSelectedPath;
            browser.Description = "Please choose the Folder where you want Fast Photo Renamer to start looking for image files to work on. You can change this at any time with the button in the top right.";
            if (browser.ShowDialog() == DialogResult.OK)
            {
                path = browser.SelectedPath;
                // As a folder argument does, the new folder starts with no file selected, and
                // updateSelected then loads its first file.
                Settings.Default.LastSelectedFile = string.Empty;
                Settings.Default.LastSelectedPath = path;
                // Settings are saved before the tree is rebuilt, so the new folder is stored even
                // if the rebuild is slow or stops early.
                Settings.Default.Save();
                SetPath(path);
                lblLastSelectedPath.Text = path;
                updateSelected();
            }
            browser.Dispose();

            HideWorking();
        }

        /// <summary>
        /// Clears and rebuilds the tree for vPath and updates the entry count; an empty path or a
        /// folder that does not exist leaves the tree as it is.
        /// </summary>
        internal void SetPath(string vPath)
        {
            if (string.IsNullOrEmpty(vPath)) return;
            // The caller's applyingSettings value is saved and restored at the end, so the line
            // setting it false below is overridden.
            var bApplyingSettings = applyingSettings;
            var directoryInfo = new DirectoryInfo(vPath);
            if (directoryInfo.Exists)
            {
                nodeCount = 0;
                ShowWorking();
                treeView1.Nodes.Clear();
                // Raised while BuildTree runs, because BuildTree sets SelectedNode for the
                // remembered file and AfterSelect must ignore that.
                applyingSettings = true;
                // Mono keeps the selected node of a cleared tree; the new tree starts with none.
                treeView1.SelectedNode = null;
                BuildTree(directoryInfo, treeView1.Nodes, ImageFileTypes);
                if (treeView1.SelectedNode != null) treeView1.SelectedNode.Expand();
                tslCount.Text = nodeCount.ToString(CultureInfo.InvariantCulture);
                // The count covers files only, as BuildTree counts no folder nodes; 1 gives "1
                // Entry", while 0 or more than one gives, for example, "0 Entries".
                if (nodeCount != 1) tslCount.Text += " Entries";
                else tslCount.Text += " Entry";
                applyingSettings = false;
                HideWorking();
            }
            applyingSettings = bApplyingSettings;
        }

        private string GetFileInfo(string vPath)
        {
            return GetFileInfo(new FileInfo(vPath));
        }

        /// <summary>
        /// Builds the multi-line tooltip for a file node: name, creation and modification times in
        /// the current culture's short formats, the read-only flag and the size in kilobytes with
        /// thousands separators and two decimals.
        /// </summary>
        private string GetFileInfo(FileInfo vFile)
        {
            var r = string.Empty;
            r += vFile.Name + Environment.NewLine;
            r += "Created: \t" + vFile.CreationTime.ToShortDateString() + " " + vFile.CreationTime.ToShortTimeString() + Environment.NewLine;
            r += "Modified: \t" + vFile.LastWriteTime.ToShortDateString() + " " + vFile.LastWriteTime.ToShortTimeString() + Environment.NewLine;
            r += "Read-Only: \t" + vFile.IsReadOnly + Environment.NewLine;
            r += "Size: \t\t" + string.Format("{0:n}", FileFunctions.ConvertBytesToKilobytes(vFile.Length)) + " kb" + Environment.NewLine;
            return r;
        }

        /// <summary>
        /// Adds a node for the folder, then one node per matching file, then recurses into each
        /// subfolder, so each folder lists its files before its subfolders. File nodes are keyed by
        /// full path, labelled with the file name, tagged with their FileInfo and counted in
        /// nodeCount.
        /// </summary>
        private void BuildTree(DirectoryInfo directoryInfo, TreeNodeCollection addInMe, ArrayList vFileTypes)
        {
            // The folder node gets display text only and no key, so its Name stays empty, which
            // other handlers use to recognise folders.
            var curNode = addInMe.Add(directoryInfo.Name);
            curNode.ForeColor = Color.LightBlue;
            try
            {
                //loop through the files and set the types that we want to list
                foreach (var file in directoryInfo.GetFiles())
                {
                    if (ImageFunctions.IsFileTypeOK(file.Name, vFileTypes))
                    {
                        var newNode = curNode.Nodes.Add(file.FullName, file.Name);
                        nodeCount++;
                        newNode.ToolTipText = GetFileInfo(file);
                        newNode.Tag = file;

                        // Any node whose full path contains the stored path is selected and
                        // expanded; if several contain it, the last one visited stays selected.
                        if (!string.IsNullOrEmpty(Settings.Default.LastSelectedFile) && newNode.Name.Contains(Settings.Default.LastSelectedFile))
                        {
                            treeView1.SelectedNode = newNode;
                            treeView1.SelectedNode.Parent.Expand();
                            treeView1.SelectedNode.Expand();
                        }

                        if (Settings.Default.ExpandAll && newNode != null)
                        {
                            if (newNode.Parent != null) newNode.Parent.Expand();
                            newNode.Expand();
                        }
                    }

                    // Pending window messages are handled after each file, so other events can run
                    // while the tree is still being built.
                    Application.DoEvents(); //ensure UI remains responsive
                }

                //for each child, recur that method if there are any child folders of the folder
                foreach (var subDir in directoryInfo.GetDirectories())
                {
                    BuildTree(subDir, curNode.Nodes, vFileTypes);
                } //recursive

            }
            catch (UnauthorizedAccessException)
            {
            }
            // Runs at the end of every recursive call, scrolling the selected node into view once
            // it exists.
            if (treeView1.SelectedNode != null) treeView1.SelectedNode.EnsureVisible();
        }

        /// <summary>
        /// Sets OSVersion to 10, 8 or 7 from the start of the system name; any other name leaves
        /// OSVersion unchanged.
        /// </summary>
        private void setOSInfo()
        {
            string osName;
            try
            {
                osName = CommonFunctions.getOSName();
            }
            catch (SecurityException)
            {
                osName = "Windows 10";
            }

            if (osName.StartsWith("Windows 10", StringComparison.InvariantCulture))
            {
                OSVersion = 10;
            }
            // A prefix match, so "Windows 8.1" also gives 8.
            if (osName.StartsWith("Windows 8", StringComparison.InvariantCulture))
            {
                OSVersion = 8;
            }
            if (osName.StartsWith("Windows 7", StringComparison.InvariantCulture))
            {
                OSVersion = 7;
            }
        }

        /// <summary>
        /// Chooses the colour palette and paints the form, its controls and any open child forms
        /// with it. Windows dark mode is only checked on Windows 10. The palette names describe
        /// roles, not shades: with DarkMode on but Windows not dark, "darkest" is white and
        /// "lightest" black, so the same painting code gives a light scheme.
        /// </summary>
        internal void SetInterfaceColour()
        {
            var vDarkModeWin = false;
            if (OSVersion == 10)
            {
                vDarkModeWin = ScreenFunctions.isWinDarkModeEnabled();
            }
            if (Settings.Default.DarkMode)
            {
                if (vDarkModeWin)
                {
                    colourDarkest = Color.FromArgb(255, 35, 35, 35);
                    colourDarker = Color.FromArgb(255, 49, 49, 49);
                    colourDark = Color.FromArgb(255, 60, 60, 60);
                    colourMedium = Color.FromArgb(255, 132, 132, 132);
                    colourLighter = Color.FromArgb(255, 176, 176, 176);
                    colourLightest = Color.FromArgb(255, 250, 250, 250);
                    colourAlert = Color.FromArgb(255, 99, 49, 49);
                    colourAlertGreen = Color.FromArgb(255, 49, 99, 49);
                }
                else
                {
                    colourDarkest = Color.White;
                    colourDarker = Color.LightGray;
                    colourDark = Color.DarkGray;
                    colourMedium = Color.Gray;
                    colourLighter = Color.DimGray;
                    colourLightest = Color.Black;
                    colourAlert = Color.FromArgb(255, 255, 192, 192);
                    colourAlertGreen = Color.FromArgb(255, 192, 255, 192);
                }

                colourLink = Color.FromArgb(255, 128, 128, 255);
                colourBorder = colourMedium;
                normalColor = colourDarkest;
                // Every control except the two alert labels gets the panel colours; those labels
                // are given the alert colours at the end instead.
                this.ForAllControls((c) =>
                {
                    if ( c.Name != "lblNoMeta" && c.Name != "lblLoading")
                    {
                        c.BackColor = colourDarker;
                        c.ForeColor = colourLightest;
                        // An exact type test, so only plain Button controls, not subclasses, are
                        // given the flat style and border.
                        if (c.GetType() == typeof(Button))
                        {
                            c.BackColor = colourDarkest;
                            ((Button) c).FlatStyle = FlatStyle.Flat;
                            ((Button) c).FlatAppearance.BorderColor = colourMedium;
                            ((Button) c).FlatAppearance.BorderSize = 1;
                        }

                    }
                    else
                    {

                    }
                });

                foreach (Control cc in pnlFilename.Controls)
                {
                    cc.BackColor = colourDarker;
                    cc.ForeColor = colourLightest;
                }
                groupMetaTags.ForeColor = colourLightest;
                foreach (Control cc in groupMetaTags.Controls)
                {
                    cc.BackColor = colourDarker;
                    cc.ForeColor = colourLightest;
                }
                // Text boxes take the darkest colour so they stand out from the darker panel
                // behind them.
                txtSearch.BackColor = colourDarkest;
                txtNewFilename.BackColor = colourDarkest;
                txtAuthor.BackColor = colourDarkest;
                txtComments.BackColor = colourDarkest;
                txtSubject.BackColor = colourDarkest;
                txtKeywords.BackColor = colourDarkest;
                txtTitle.BackColor = colourDarkest;
                txtCopyright.BackColor = colourDarkest;

                txtSearch.ForeColor = colourLightest;
                txtNewFilename.ForeColor = colourLightest;
                txtAuthor.ForeColor = colourLightest;
                txtComments.ForeColor = colourLightest;
                txtSubject.ForeColor = colourLightest;
                txtKeywords.ForeColor = colourLightest;
                txtTitle.ForeColor = colourLightest;
                txtCopyright.ForeColor = colourLightest;
                lblResults.ForeColor = colourLightest;
                lblTemplateFormat.ForeColor = colourLightest;
                dtpDateOriginal.BackColor = colourDarkest;
                dtpDateOriginal.ForeColor = colourLightest;
                dtpDateOriginal.CalendarForeColor = colourLightest;
                dtpDateOriginal.CalendarTitleBackColor = colourDarker;
                dtpDateOriginal.CalendarTitleForeColor = colourLightest;
                dtpDateOriginal.CalendarTrailingForeColor = Color.PaleVioletRed;
                dtpDateOriginal.CalendarMonthBackground = colourDarker;
                dtpDateOriginal.BackDisabledColor = colourDark;
                dtpDateOriginal.ForeColorDisabled = colourMedium;

                dtpTimeOriginal.BackColor = colourDarkest;
                // Mono paints a DateTimePicker's face white whatever its BackColor, so its text stays dark.
                dtpTimeOriginal.ForeColor = SystemColors.WindowText;
                dtpTimeOriginal.CalendarForeColor = colourLightest;
                dtpTimeOriginal.CalendarTitleBackColor = colourDarker;
                dtpTimeOriginal.CalendarTitleForeColor = colourLightest;
                dtpTimeOriginal.CalendarTrailingForeColor = Color.PaleVioletRed;
                dtpTimeOriginal.CalendarMonthBackground = colourDarker;

                dtpDateDigitized.BackColor = colourDarkest;
                dtpDateDigitized.ForeColor = colourLightest;
                dtpDateDigitized.CalendarForeColor = colourLightest;
                dtpDateDigitized.CalendarTitleBackColor = colourDarker;
                dtpDateDigitized.CalendarTitleForeColor = colourLightest;
                dtpDateDigitized.CalendarTrailingForeColor = Color.PaleVioletRed;
                dtpDateDigitized.CalendarMonthBackground = colourDarker;
                dtpDateDigitized.BackDisabledColor = colourDark;
                dtpDateDigitized.ForeColorDisabled = colourMedium;

                dtpTimeDigitized.BackColor = colourDarkest;
                dtpTimeDigitized.ForeColor = SystemColors.WindowText;
                dtpTimeDigitized.CalendarForeColor = colourLightest;
                dtpTimeDigitized.CalendarTitleBackColor = colourDarker;
                dtpTimeDigitized.CalendarTitleForeColor = colourLightest;
                dtpTimeDigitized.CalendarTrailingForeColor = Color.PaleVioletRed;
                dtpTimeDigitized.CalendarMonthBackground = colourDarker;

                menuStrip1.BackColor = colourDarkest;
                menuStrip1.ForeColor = colourLightest;
                foreach (ToolStripMenuItem tb in FormExtensions.GetMenuStripItems(menuStrip1))
                {
                    tb.BackColor = colourDarkest;
                    tb.ForeColor = colourLightest;
                }

                BackColor = colourDarker;
                ForeColor = colourLightest;

                // Child forms are repainted only when they are currently open, which is when their
                // fields are not null.
                if (formSettings != null)
                {
                    formSettings.setInterfaceColour();
                }
                if (formTemplate != null)
                {
                    foreach (Control cc in formTemplate.Controls)
                    {
                        cc.BackColor = colourDarker;
                        cc.ForeColor = colourLightest;
                    }
                    formTemplate.BackColor = colourDarker;
                    formTemplate.ForeColor = colourLightest;
                    formTemplate.llNamingGuide.LinkColor = colourLink;
                }
                if (formLog != null)
                {
                    formLog.olvLog.BackColor = colourDarkest;
                    formLog.olvLog.ForeColor = colourLightest;
                    formLog.olvLog.UseAlternatingBackColors = true;
                    formLog.olvLog.AlternateRowBackColor = colourDark;
                    foreach (Control cc in formLog.Controls)
                    {
                        cc.BackColor = colourDarker;
                        cc.ForeColor = colourLightest;
                    }
                    formLog.BackColor = colourDarker;
                    formLog.ForeColor = colourLightest;

                }
            }
            else
            {
                // The light palette is the system's, so the lines below never paint an empty colour.
                colourDarkest = SystemColors.Window;
                colourDarker = SystemColors.Control;
                colourDark = SystemColors.ControlLight;
                colourMedium = SystemColors.ControlDark;
                colourLighter = SystemColors.GrayText;
                colourLightest = SystemColors.WindowText;
                colourAlert = Color.FromArgb(255, 255, 192, 192);
                colourAlertGreen = Color.FromArgb(255, 192, 255, 192);
                colourLink = SystemColors.HotTrack;
                colourBorder = colourMedium;
            }
            // The loading, no-metadata and working labels always use the alert colour, whichever
            // palette is active.
            lblLoading.BackColor = colourAlert;
            lblLoading.ForeColor = colourLightest;

            lblNoMeta.BackColor = colourAlert;
            lblNoMeta.ForeColor = colourLightest;

            lblWorking.BackColor = colourAlert;
            lblWorking.ForeColor = colourLightest;

            pbPreviewImage.BackColor = colourDarkest;

            btnResetFilename.ForeColor = colourAlertGreen;
            btnReloadTree.ForeColor = colourAlertGreen;
            // This label takes the darkest palette colour whichever palette is active.
            lblLocationTextBlack.ForeColor = colourDarkest;

            tslWorking.BackColor = colourDarkest;
            tslWorking.ForeColor = colourLightest;

            statusStrip1.BackColor = colourDarkest;
            statusStrip1.ForeColor = colourLightest;

            treeView1.BackColor = colourDarkest;
            treeView1.ForeColor = colourLightest;

            pbAddMetaGPS.BackColor = Color.Transparent;
            pbMapIcon.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Responds to a user selection in the tree; selections made while applyingSettings is
        /// raised are ignored.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (applyingSettings) return;

            //if the folder was selected move on
            //do not do this if right-clicking
            if (string.IsNullOrEmpty(treeView1.SelectedNode.Name) && !rightMouseButtonDown)
            {
                MoveToNext();
                Settings.Default.LastSelectedFile = string.Empty;
            }
            if (treeView1.SelectedNode.Name != Settings.Default.LastSelectedFile)
            {
                updateSelected();
            }
            // The previous and next buttons are updated after every handled selection, folder or
            // file.
            setPrevNextButtons();
        }

        /// <summary>
        /// Shows vPath in the name box and labels and stores it as the selected file.
        /// applyingSettings is raised throughout and always ends false, whatever it was before.
        /// </summary>
        internal void doSelectFromTree(string vPath)
        {
            applyingSettings = true;

            txtNewFilename.Text = FileFunctions.getFilename(vPath, false);

            doParseFilename(vPath);
            lblExtension.Text = FileFunctions.getExtension(vPath);
            // An empty path, a folder node, clears the file and folder labels.
            if (!string.IsNullOrEmpty(vPath))
            {
                txtLastSelectedFile.Text = FileFunctions.getFilename(vPath, false);
                lblLastSelectedFolder.Text = Path.GetDirectoryName(vPath);
            }
            else
            {
                txtLastSelectedFile.Text = string.Empty;
                lblLastSelectedFolder.Text = string.Empty;
            }

            // This is true only when vPath is empty, meaning a folder node, because an empty path
            // also doesn't exist. After a tree refresh no node may be selected at all.
            if (string.IsNullOrEmpty(vPath) && !File.Exists(vPath) && treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.Expand();
                if (treeView1.SelectedNode.NextVisibleNode != null && !rightMouseButtonDown)
                {
                    MoveToNext();
                }
            }
            // The stored file changes only at the end, so code above still sees the previous
            // selection in Settings.
            Settings.Default.LastSelectedFile = vPath;
            Settings.Default.Save();
            applyingSettings = false;
        }

        /// <summary>
        /// Saves the title-case option and rebuilds the suggestion for the stored file;
        /// programmatic changes to the box are ignored.
        /// </summary>
        private void cbTitleCase_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.DoTitleText = cbTitleCase.Checked;
            Settings.Default.Save();
            doSelectFromTree(Settings.Default.LastSelectedFile);
            // The form is marked changed even though the box now holds the new suggestion, so with
            // the warning on the next change check asks before moving on.
            formChanged = true;
        }

        private void cbReplaceUnderscores_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.DoRemoveUnderscores = cbReplaceUnderscores.Checked;
            Settings.Default.Save();
            doSelectFromTree(Settings.Default.LastSelectedFile);
            formChanged = true;
        }

        /// <summary>
        /// Saves the stored file under the name in the box, updates its node and moves to the next
        /// node, but only when the change check lets it proceed.
        /// </summary>
        private void btnSaveNext_Click(object sender, EventArgs e)
        {
            //If configured, check that we actually want to save the metadata; otherwise just function normally
            if (CheckFormChangedProceed() == true)
            {
                ShowWorking();
                //save the current image with whatever is in the filename box
                //this will create the file and delete the old file
                saveCurrentFilename(true, Settings.Default.UseLosslessCompression);

                //update the name of the node
                treeView1.SelectedNode.Text = FileFunctions.getFilename(Settings.Default.LastSelectedFile, true);
                treeView1.SelectedNode.Name = Settings.Default.LastSelectedFile;

                //Move to the next node; it will auto-update the interface
                MoveToNext();
                updateSelected();
                formChanged = false;

                HideWorking();
            }

        }

        /// <summary>
        /// Returns true when the warning is off or nothing has changed; otherwise asks, and only OK
        /// gives true.
        /// </summary>
        private bool CheckFormChangedProceed()
        {
            if (!Settings.Default.WarningFilenameChanged) return true;
            else if (formChanged == true)
            {
                var result = MsgBox.Show(Properties.Resources.AreYouSure_LoseChanges, Properties.Resources.ChangesLost, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Divides by 1024 twice, for example 5,242,880 bytes gives 5.
        /// </summary>
        internal float SizeBytesToMB(float vValue)
        {
            return vValue / 1024 / 1024;
        }

        /// <summary>
        /// Compresses the file in place without quality loss and reports the saving, returning
        /// false if anything throws. The working indicator is shown only for files above
        /// LargeFileMB and hidden in finally only if it was not already showing.
        /// </summary>
        internal bool LosslessCompress(string vPath)
        {
            var bVisible = tslWorking.Visible;

            try
            {
                var fi = new FileInfo(vPath);
                var vfBefore = fi.Length;
                if (FileFunctions.ConvertBytesToMegabytes(vfBefore) > LargeFileMB)
                {
                    ShowWorking();
                }
                var vfSaved = ImageMagickExt.LosslessCompression(vPath);
                // This ratio is the value from LosslessCompression divided by the original size,
                // shown as a percentage rounded to two places.
                var vRatio = (float)vfSaved / (float)vfBefore;
                // The result is logged as a success only when some bytes were saved.
                AddResult(vfSaved > 0, "Lossless Compression saved " + Math.Round(vRatio * 100, 2).ToString() + "% (" + string.Format("{0:n}", SizeBytesToMB(vfSaved)) + " MB) " + FileFunctions.getFilename(vPath, true));
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a missing file, returns false and adds no result line.
                return false;
            }
            finally
            {
                if (!bVisible) HideWorking();
            }
        }

        private void losslessCompressionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LosslessCompress(Settings.Default.LastSelectedFile);
        }

    }
}
