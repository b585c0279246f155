/*
 * Renames the selected photo, moves through the file tree and fills the EXIF metadata panel of the
 * main form. saveCurrentFilename can compress the file and write a thumbnail, then reparses the
 * template name and checks the new name. It hands the move to doRename, which renames, logs and
 * reports through AddResult; only a Success moves fph.Default.LastSelectedFile to the new path.
 * MoveToNext and MoveToPrevious step treeView1 from one file node to the next, where a node's Name
 * holds the file path and an empty Name marks a folder; callers such as btnPrevious_Click then run
 * updateSelected to reload controls, image and metadata. The shared applyingSettings flag is held
 * true while code changes the selection or controls, so handlers that test it, like
 * cbUseTemplate_CheckedChanged, return early.
 */
using ImageMagick;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using static FastPhotoRenamer.Common.ImageMagickExt;
using System.Runtime.CompilerServices;
using Magick = ImageMagick.MagickImage;
using DialogResult = System.Windows.Forms.DialogResult;

using regex = System.Text.RegularExpressions;

using fph = FastPhotoRenamer.Properties.Settings;
using FastPhotoRenamer.Objects;
using FastPhotoRenamer.Common;
using System.Runtime.InteropServices;
using FastPhotoRenamer.Properties;
using File = System.IO.File;

namespace FastPhotoRenamer
{
    /// <summary>
    /// Main Form for initial state of application...
    /// </summary>
    ///
    /// <seealso cref="Form" />
    /// <seealso cref="Form" />
    public partial class frmMain : Form
    {
        /// <summary>
        /// Saves the name typed or built for fph.Default.LastSelectedFile. vDoCompress runs
        /// LosslessCompress first. vShowMessages decides whether an invalid name shows a message
        /// box here and whether doRename shows its own messages.
        /// </summary>
        private void saveCurrentFilename(bool vShowMessages, bool vDoCompress)
        {
            if (vDoCompress)
            {
                LosslessCompress(fph.Default.LastSelectedFile);
            }

            // The size is read after the optional compression, so the thumbnail threshold is
            // tested on the file as it is now. FileInfo.Length throws FileNotFoundException if the
            // selected file no longer exists.
            long fileSize = new FileInfo(fph.Default.LastSelectedFile).Length;
            double sizeKB = FileFunctions.ConvertBytesToKilobytes(fileSize);
            // A thumbnail is made only when thumbnails are on and the size reaches the limit: with
            // MinSizeFileKBForThumbnail at 100, a file of 99.5 KB gets none and one of 100 KB gets
            // one.
            if (fph.Default.SaveThumbnails && sizeKB >= fph.Default.MinSizeFileKBForThumbnail)
            {
                //Save new Thumbnail
                if (currentImage == null) currentImage = ImageFunctions.LoadImage(fph.Default.LastSelectedFile, bufferSize);
                // currentImage is loaded from disk only if nothing is held yet, and it must be a
                // Bitmap here or the cast throws. The result of CreateThumbnail replaces
                // currentImage.
                currentImage = ImageMagickExt.CreateThumbnail((System.Drawing.Bitmap)currentImage,
                                                   fph.Default.LastSelectedFile,
                                                   160, 160);
                // A null result from CreateThumbnail is reported as a failed thumbnail, since the
                // success flag is currentImage != null.
                AddResult(currentImage != null, "Thumbnail saved: " + FileFunctions.getFilename(fph.Default.LastSelectedFile, true));
            }
            // In template mode the name is reparsed before the target name is built from
            // txtNewFilename, so a template result is already in the box when it is read.
            // Otherwise the box is read as the user left it.
            if (fph.Default.DoUseTemplate) doParseFilename(fph.Default.LastSelectedFile, -1);

            //Make sure we didn't cancel saving...
            string savedFilename = $"{StringFunctions.ReplaceExcessSpaces(txtNewFilename.Text, " ")}{lblExtension.Text}";
            // A rename is tried only when the name looks changed: the trimmed box length differs
            // from the current name, or the current path does not contain the new name plus
            // extension. For C:\p\IMG_1.jpg the text IMG_1 fails both tests and nothing happens.
            // Beach has the same length, but the path does not contain Beach.jpg, so the save goes
            // on.
            if (txtNewFilename.Text.Trim().Length != FileFunctions.getFilename(fph.Default.LastSelectedFile, false).Length
                || !fph.Default.LastSelectedFile.Contains(savedFilename))
            {
                //Check to see the filename is valid...
                if (0 <= savedFilename.IndexOfAny(Path.GetInvalidFileNameChars()))
                {
                    // An invalid character ends the save with no rename. When vShowMessages is
                    // false the user gets no sign of it.
                    if (vShowMessages)
                        _ = MessageBox.Show(Resources.InvalidCharactersFilename, Resources.Problem, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    string originalFilename = $"{FileFunctions.getFilename(fph.Default.LastSelectedFile, false)}{lblExtension.Text}";

                    // The target is looked for in the same folder as the current file, joined with
                    // a backslash in Windows path form.
                    bool blnExists = File.Exists(Path.GetDirectoryName(fph.Default.LastSelectedFile) + @"\" + savedFilename);

                    bool same = savedFilename.Equals(originalFilename);

                    // An existing target stops the save with a beep only, whatever vShowMessages
                    // is, so this branch does not replace an existing file.
                    if (blnExists)
                    {
                        SystemSounds.Beep.Play();
                    }
                    else
                    {
                        // ret starts as NotStarted and is overwritten by doRename through its out
                        // parameter.
                        FileFunctions.RenameResult ret = FileFunctions.RenameResult.NotStarted;
                        // If Directory.GetParent returns null, the ?. makes the folder part null,
                        // which concatenates as empty text, and the target becomes a backslash
                        // followed by the name.
                        string newFilename = Directory.GetParent(fph.Default.LastSelectedFile)?.ToString() + @"\" + savedFilename;


                        string result = doRename
                            (
                            fph.Default.LastSelectedFile,
                            newFilename,
                            vShowMessages,
                            out ret);

                        // Only a Success moves LastSelectedFile to the returned path; for
                        // NoChange, Error and NotStarted the selection keeps its old path.
                        if (ret == FileFunctions.RenameResult.Success)
                            fph.Default.LastSelectedFile = result;

                    }
                }
            }
        }

        /// <summary>
        /// Adds the result.
        /// </summary>
        ///
        /// <param name="vSuccess">  if set to <c>true</c> [v success]. </param>
        /// <param name="vMessage">  Message describing the v. </param>
        private void AddResult(bool vSuccess, string vMessage)
        {
            // Puts a timed line at the top of the running results text and sizes the results panel
            // to fit that newest line. The time prefix comes from DateTime.Now.ToShortTimeString,
            // so its form follows the current culture.
            string strResults = DateTime.Now.ToShortTimeString() + " " + vMessage;
            SizeF stringSize = new SizeF();
            // The form's Graphics measures the text in rtbResults.Font, and the using block
            // disposes it straight after.
            using (Graphics g = CreateGraphics())
                stringSize = g.MeasureString(strResults, rtbResults.Font);

            // Height has a floor of 60 pixels, and width is the measured width cut to whole pixels
            // plus 30. A measure of 212.6 by 18 gives a panel of 242 by 60.
            if (stringSize.Height < 60f)
                stringSize.Height = 60f;

            pnlResults.Size = new Size((int)stringSize.Width + 30, (int)stringSize.Height);
            lblResults.Visible = !string.IsNullOrEmpty(strResults);

            // The alert colour sticks. Once a failure has turned lblResults to colourAlert, later
            // successes keep it, because green is chosen only when the label is not already alert.
            // A failure followed by a success still shows the alert colour.
            if (vSuccess && lblResults.BackColor != colourAlert)
            {
                lblResults.BackColor = colourAlertGreen;
            }
            else
            {
                lblResults.BackColor = colourAlert;
            }

            // Each call puts a newline and the new line before everything gathered so far.
            // resultMessage keeps every message of the session, and the box shows the newest
            // first.
            resultMessage = Environment.NewLine + strResults + resultMessage;
            rtbResults.Text = resultMessage;
        }

        /// <summary>
        /// this method Renames The file and updates the list and database
        /// </summary>
        /// <param name="vOldFilename"></param>
        /// <param name="vNewFilenamePath"></param>
        /// <param name="vShowMessages"></param>
        /// <param name="vResult"></param>
        /// <returns></returns>
        private string doRename(string vOldFilename, string vNewFilenamePath, bool vShowMessages, out FileFunctions.RenameResult vResult)
        {
            // Renames vOldFilename to vNewFilenamePath, logs the attempt when logging is on,
            // reports it through AddResult and sets vResult to the outcome. It returns the new
            // path for Success and Error, the input path for an empty name, and an empty string
            // for any other result. saveCurrentFilename uses the return only after Success.
            string newFilenamePath = vNewFilenamePath;

            // A target whose name part is empty (only the folder and the extension) stops here
            // before any file call is made, and the result is NotStarted. It returns the input,
            // not the old name.
            if (string.IsNullOrEmpty(FileFunctions.getFilename(newFilenamePath)))
            {
                if (vShowMessages) MessageBox.Show("You cannot rename a file to be empty.");

                vResult = FileFunctions.RenameResult.NotStarted;
                return newFilenamePath;
            }

            // FileFunctions.RenameFile does the actual move; the code after it only maps, logs and
            // reports the result.
            FileFunctions.RenameResult renameResult = FileFunctions.RenameFile(vOldFilename, newFilenamePath);

            // The log text starts as Success, so any result other than Error and NoChange is
            // logged as Success.
            string strSuccess = "Success";
            if (renameResult == FileFunctions.RenameResult.Error)
                strSuccess = "Error";
            if (renameResult == FileFunctions.RenameResult.NoChange)
                strSuccess = "No change to filename";

            // The log counts NoChange as well as Success as successful. The first and fifth
            // arguments are true and false here; the undo handler passes them the other way round.
            if (fph.Default.UseLog)
                Log.AddLog(true, DateTime.Now, vOldFilename, newFilenamePath,
                    renameResult == FileFunctions.RenameResult.Success || renameResult == FileFunctions.RenameResult.NoChange,
                    false, strSuccess);

            // The result line is added for every outcome, errors included. Only Success and
            // NoChange count as success, so only they can turn the label green.
            AddResult(renameResult == FileFunctions.RenameResult.Success || renameResult == FileFunctions.RenameResult.NoChange,
                "Rename: " + vOldFilename + " => " + newFilenamePath);


            vResult = renameResult;

            // On Error the message box appears only with vShowMessages. The new path is still
            // returned, and vResult already holds Error for the caller to test.
            if (renameResult == FileFunctions.RenameResult.Error)
            {
                if (vShowMessages) MessageBox.Show(
            "Sorry, there was a problem renaming the filename. Please re-load the folder, and try again.", "Problem",
           MessageBoxButtons.OK, MessageBoxIcon.Error);
                return newFilenamePath;
            }

            // For Success the new path is returned; any other result that reaches this point
            // returns an empty string.
            string returnPath = string.Empty;
            if (renameResult == FileFunctions.RenameResult.Success)
            {
                returnPath = newFilenamePath;
            }
            else if (renameResult == FileFunctions.RenameResult.Error)
            {
                returnPath = vOldFilename;
            }

            return returnPath;
        }

        /// <summary>
        /// Renames the selected file back to the name its logged rename came from, logs that and
        /// marks the entry undone, so the same rename is not offered again.
        /// </summary>
        private void undoRenameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The log entry is looked up from the selected file's current path. If no entry comes
            // back, the click does nothing.
            LogEntry entry = Log.FindLog(fph.Default.LastSelectedFile, true, false);
            if (entry == null) return;

            // The file moves from the entry's NewPath back to its OldPath. Only
            // RenameResult.Success counts, so a NoChange result is treated as a failed undo here.
            bool success = FileFunctions.RenameFile(entry.NewPath, entry.OldPath) == FileFunctions.RenameResult.Success;
            // The undo is logged only when logging is on, with the text Undo and the opposite
            // fixed flags to a normal rename.
            if (fph.Default.UseLog)
                Log.AddLog(false, DateTime.Now, entry.NewPath, entry.OldPath, success, true, "Undo");
            // The entry is marked Undone only when the rename back worked, but the log file is
            // written either way.
            if (success) entry.Undone = true;
            Log.WriteLogFile();
            AddResult(success, "Undo Rename: " + entry.NewPath + " => " + entry.OldPath);

            // As after a save, the node takes the restored path before the selection is reloaded.
            if (success)
            {
                fph.Default.LastSelectedFile = entry.OldPath;
                // The node shows only the file name with its extension. Its Name keeps the full
                // path that updateSelected passes to doSelectFromTree.
                treeView1.SelectedNode.Text = FileFunctions.getFilename(entry.OldPath, true);
                treeView1.SelectedNode.Name = entry.OldPath;
                updateSelected();
            }
        }

        //used to set the state of the template
        private void cbUseTemplate_CheckedChanged(object sender, EventArgs e)
        {
            // applyingSettings is true while code, not the user, changes controls. Returning here
            // keeps such changes from saving the setting or reparsing the name.
            if (applyingSettings) return;

            // The choice is written to settings at once, so it holds across restarts.
            fph.Default.DoUseTemplate = cbUseTemplate.Checked;
            fph.Default.Save();

            //set custom template off...
            if (cbUseTemplate.Checked)
            {
                // Template naming and date detection are not left on together. Unchecking
                // cbDetectDate raises its CheckedChanged event if it was checked.
                cbDetectDate.Checked = false;
            }

            // The name box is switched to match the mode first. The current file's name is then
            // reparsed, so the box shows the result for the new mode.
            setTemplateControls();
            doParseFilename(fph.Default.LastSelectedFile, -1);
        }

        /// <summary>
        /// This just enables/disables as much of the stuff that isn't templateable...
        /// </summary>
        private void setTemplateControls()
        {
            // In template mode the typed-name box is disabled and the template label enabled;
            // outside it the reverse. updateSelected calls this after setControls, so these two
            // controls end up following the template mode rather than only the file check.
            lblTemplateFormat.Enabled = fph.Default.DoUseTemplate;
            txtNewFilename.Enabled = !fph.Default.DoUseTemplate;
        }

        /// <summary>
        /// Moves to previous file in Directory...
        /// </summary>
        ///
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // CheckFormChangedProceed decides whether unsaved edits may be left. Only then does
            // the selection move, reload and clear formChanged. MoveToPrevious does not ask on its
            // own, unlike MoveToNext.
            if (CheckFormChangedProceed())
            {
                MoveToPrevious();
                updateSelected();
                formChanged = false;
            }
        }

        /// <summary>
        /// Moves to next file...
        /// </summary>
        private void MoveToNext()
        {
            // At the last node nothing happens, and the unsaved-changes check is not asked.
            if (FastPhotoRenamer.Common.FormExtensions.IsAtBottomOfTree(treeView1.SelectedNode)) return;

            if (!CheckFormChangedProceed()) return;

            // When the current node is a folder (empty Name), the preview is set to the no-image
            // picture before moving.
            if (string.IsNullOrEmpty(treeView1.SelectedNode.Name))
            {
                setNoImage();
            }

            //Cancel loading image...
            if (bgWorkerLoadImage.WorkerSupportsCancellation)
            {
                if (bgWorkerLoadImage.IsBusy)
                {
                    bgWorkerLoadImage.CancelAsync();
                }
            }

            // formChanged is cleared once the user has agreed to go on. applyingSettings is held
            // true while the selection moves, so handlers that test it return early for the nodes
            // passed on the way.
            formChanged = false;
            applyingSettings = true;

            // Expanding first makes the current node's children visible, so NextVisibleNode steps
            // into a folder's contents instead of past them.
            treeView1.SelectedNode.Expand();
            if (treeView1.SelectedNode.NextVisibleNode != null || treeView1.SelectedNode.NextNode != null)
            {
                if (!FastPhotoRenamer.Common.FormExtensions.IsAtBottomOfTree(treeView1.SelectedNode))
                {
                    treeView1.SelectedNode = treeView1.SelectedNode.NextVisibleNode;
                    treeView1.SelectedNode.Expand();

                    // Folder nodes are skipped: the walk goes on through visible nodes, expanding
                    // each, until Name holds a path or the bottom is reached. If the next node is
                    // folder Trips whose first child is folder Day1 holding a.jpg, the walk goes
                    // Trips, Day1 and stops on a.jpg.
                    while (string.IsNullOrEmpty(treeView1.SelectedNode.Name))
                    {
                        if (FastPhotoRenamer.Common.FormExtensions.IsAtBottomOfTree(treeView1.SelectedNode))
                        {
                            break;
                        }
                        treeView1.SelectedNode = treeView1.SelectedNode.NextVisibleNode;
                        treeView1.SelectedNode.Expand();
                    }
                }
            }
            applyingSettings = false;

            // The buttons are reset for the new position, and ProcessTextChanged then runs for the
            // newly selected node.
            setPrevNextButtons();

            ProcessTextChanged();
        }

        private void setPrevNextButtons()
        {
            // All four buttons start enabled and at most one pair is turned off. Because of the
            // else, a node for which both the bottom and the top checks hold loses only Next and
            // Save-Next.
            btnNext.Enabled = true;
            btnSaveNext.Enabled = true;
            btnPrevious.Enabled = true;
            btnPrevSave.Enabled = true;

            if (FastPhotoRenamer.Common.FormExtensions.IsAtBottomOfTree(treeView1.SelectedNode))
            {
                btnNext.Enabled = false;
                btnSaveNext.Enabled = false;
            }
            else if (FastPhotoRenamer.Common.FormExtensions.IsAtTopOfTree(treeView1.SelectedNode))
            {
                btnPrevious.Enabled = false;
                btnPrevSave.Enabled = false;
            }
        }

        /// <summary>
        /// Moves to previous file in the Tree...
        /// </summary>
        private void MoveToPrevious()
        {
            // At the top nothing happens. This method neither asks CheckFormChangedProceed nor
            // clears formChanged; btnPrevious_Click does both around it.
            if (FastPhotoRenamer.Common.FormExtensions.IsAtTopOfTree(treeView1.SelectedNode)) return;

            //Cancel loading image...
            if (bgWorkerLoadImage.WorkerSupportsCancellation)
            {
                if (bgWorkerLoadImage.IsBusy)
                {
                    bgWorkerLoadImage.CancelAsync();
                }
            }

            // applyingSettings stays true through the whole walk, as in MoveToNext, and is reset
            // only after the buttons are set.
            applyingSettings = true;
            //Tree View
            do
            {
                // With a previous sibling, the walk moves to it and expands it. It drops one level
                // to the last child only when that child is a file. A folder sibling whose last
                // child is a folder stays selected, and the loop goes on from there.
                if (treeView1.SelectedNode.PrevNode != null)
                {
                    treeView1.SelectedNode = treeView1.SelectedNode.PrevNode;
                    treeView1.SelectedNode.Parent.Expand();
                    treeView1.SelectedNode.Expand();
                    if (treeView1.SelectedNode.LastNode != null && !string.IsNullOrEmpty(treeView1.SelectedNode.LastNode.Name))
                    {
                        treeView1.SelectedNode = treeView1.SelectedNode.LastNode;
                    }
                }
                else if (treeView1.SelectedNode.Parent != null)
                {
                    // With no previous sibling the walk climbs to the parent. If that parent is
                    // the top, the loop ends and leaves a folder selected.
                    treeView1.SelectedNode.Parent.Expand();
                    treeView1.SelectedNode = treeView1.SelectedNode.Parent;

                    if (FastPhotoRenamer.Common.FormExtensions.IsAtTopOfTree(treeView1.SelectedNode))
                    {
                        break;
                    }
                    // Otherwise the walk goes to the parent's previous sibling, then down through
                    // last children as far as they go. It reaches the deepest last node of that
                    // branch, and the loop condition then tests whether that node is a file.
                    if (treeView1.SelectedNode.PrevNode != null)
                    {
                        treeView1.SelectedNode.PrevNode.Expand();
                        treeView1.SelectedNode = treeView1.SelectedNode.PrevNode;

                        if (treeView1.SelectedNode.LastNode != null)
                        {
                            do
                            {
                                treeView1.SelectedNode = treeView1.SelectedNode.LastNode;
                                treeView1.SelectedNode.Expand();
                            }
                            while (treeView1.SelectedNode.LastNode != null);
                        }
                    }
                    else
                    {
                        // A parent with no previous sibling sends the walk to the last root node,
                        // so the search wraps round to the end of the tree.
                        treeView1.SelectedNode = treeView1.Nodes[treeView1.Nodes.Count - 1];

                        if (treeView1.SelectedNode.Parent != null) treeView1.SelectedNode.Parent.Expand();
                    }
                }
                else
                {
                    // A root node with no previous sibling ends the loop only if it counts as the
                    // top.
                    if (FastPhotoRenamer.Common.FormExtensions.IsAtTopOfTree(treeView1.SelectedNode))
                    {
                        break;
                    }
                }
            }
            while ((treeView1.SelectedNode == null || string.IsNullOrEmpty(treeView1.SelectedNode.Name)));

            setPrevNextButtons();

            applyingSettings = false;
        }

        /// <summary>
        /// Updates  the selected.
        /// </summary>
        private void updateSelected()
        {
            // Times the whole reload of the selected node, from control state to image and
            // metadata, and shows the time in tslLoadTime.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            bool isFileNode = false;
            {
                // A node counts as a file when its Name is non-empty, since Name holds the file
                // path. The name controls are enabled only for a file.
                isFileNode = treeView1.SelectedNode != null && !String.IsNullOrEmpty(treeView1.SelectedNode.Name);

                setControls(isFileNode);
                // Whether the working indicator was already showing is read before ShowWorking. A
                // reload that starts inside another load then only repaints and leaves hiding the
                // indicator to the outer load.
                bool alreadyLoading = tslWorking.Visible;

                ShowWorking();
                {

                    if (isFileNode)
                    {
                        doSelectFromTree(treeView1.SelectedNode.Name);
                    }
                    else
                    {
                        // With no file selected, the first file is found by going down through the
                        // first children from the root. The walk stops where a folder chain has no
                        // file (FirstNode is null), and then nothing is selected.
                        if (treeView1.Nodes.Count > 0)
                        {
                            treeView1.SelectedNode = treeView1.Nodes[0];

                            while (treeView1.SelectedNode != null && string.IsNullOrEmpty(treeView1.SelectedNode.Name))
                            {
                                treeView1.SelectedNode.Expand();
                                treeView1.SelectedNode = treeView1.SelectedNode.FirstNode;
                            }
                        }
                        // SelectedNode is null here when the tree is empty or the walk ran out of
                        // first children. No file is loaded then, but the image, template,
                        // metadata and search steps below still run.
                        if (treeView1.SelectedNode != null)
                        {
                            setControls(true);
                            doSelectFromTree(treeView1.SelectedNode.Name);
                        }
                    }

                    // These steps run in order for the file now selected: image and visibility,
                    // template controls (which override the name-box state from setControls),
                    // metadata, name text and the search filter.
                    setImageAndVisibility();

                    setTemplateControls();
                    setMetaTagControls();

                    ProcessTextChanged();

                    setNewSearch(txtSearch.Text);

                    if (!alreadyLoading) HideWorking();
                    else this.Refresh();

                }
                sw.Stop();
                // ToReadableString formats the elapsed time, and the tooltip explains it as
                // seconds and milliseconds.
                tslLoadTime.Text = $"Load Time: {FormExtensions.ToReadableString(sw.Elapsed)}";
                tslLoadTime.ToolTipText = "Time to load the current image and its data in Seconds:Milliseconds";
            }
        }

        /// <summary>
        /// Clears all of the form controls with metadata...
        /// </summary>
        private void clearMetadata()
        {
            // Runs before a file's EXIF is read, so text, stars, coordinates and dates from the
            // last file do not carry over to a file that lacks those tags. The star control keeps
            // five stars with SelectedStar at 0.
            txtTitle.Text = string.Empty;
            txtSubject.Text = string.Empty;
            txtAuthor.Text = string.Empty;
            txtComments.Text = string.Empty;
            txtKeywords.Text = string.Empty;
            txtCopyright.Text = string.Empty;
            starRatingControl1.StarCount = 5;
            starRatingControl1.SelectedStar = 0;
            starRatingControl1.Invalidate();
            // Zero coordinates and the fixed placeholder dates below are what a file with no GPS
            // or date tags shows.
            numLatitude.Value = 0;
            numLongitude.Value = 0;
            dtpDateOriginal.Value = new DateTime(1980, 01, 01, 12, 0, 0); //I hate the way this control works. You can't set it to null value...
            dtpDateDigitized.Value = new DateTime(1980, 01, 01, 12, 0, 0); //I hate the way this control works. You can't set it to null value...
            dtpTimeOriginal.Value = new DateTime(1980, 01, 01, 12, 0, 0); //I hate the way this control works. You can't set it to null value...
            dtpTimeDigitized.Value = new DateTime(1980, 01, 01, 12, 0, 0); //I hate the way this control works. You can't set it to null value...
        }

        /// <summary>
        /// Sets the meta tag controls for the current file...
        /// </summary>
        private void setMetaTagControls()
        {
            // Fills the metadata panel from the selected file's EXIF data. applyingSettings is
            // saved and forced true for the whole fill, so handlers that test it return early. Its
            // old value is put back at the end, so a call made during navigation keeps that
            // navigation's true value.
            bool wasApplyingSettings = applyingSettings;

            applyingSettings = true;
            bool gotSomething = false;

            // These are the defaults for a file without editable metadata: panel locked, medium
            // border, location icons and labels hidden. The JPG branch below changes them.
            pnlMetadata.Enabled = false;
            colourBorder = colourMedium;
            lblNoMeta.Visible = false;

            cbEditMeta.Enabled = true;

            pbAddMetaGPS.Visible = false;
            pbMapIcon.Visible = false;
            // The add-GPS icon takes the map icon's place, so whichever of the two is shown sits
            // in the same spot.
            pbAddMetaGPS.Location = pbMapIcon.Location;

            lblLocationText.Visible = false;
            lblLocationTextBlack.Visible = false;

            // The Windows XP tags (XPAuthor, XPComment and the like) hold UTF-16 little-endian
            // byte arrays, which Encoding.Unicode decodes.
            var encoding = System.Text.Encoding.Unicode;

            clearMetadata();

            // Only JPG files have their EXIF read; every other file gets the no-metadata state in
            // the else branch.
            if (isJPG(fph.Default.LastSelectedFile))
            {

                // The panel is editable only with EditMetadata on, which also turns the border
                // green. The fields are read either way.
                cbEditMeta.Enabled = true;
                cbEditMeta.Checked = fph.Default.EditMetadata;
                {
                    if (fph.Default.EditMetadata)
                    {

                        pnlMetadata.Enabled = true;
                        colourBorder = colourAlertGreen;
                    }

                    // When ReadExif returns null, a profile is built from the file path instead,
                    // so profile is not null below.
                    IExifProfile profile = ReadExif(fph.Default.LastSelectedFile);
                    if (profile == null) profile = new ExifProfile(fph.Default.LastSelectedFile);
                    //must check for value in enumerable...
                    IExifValue value = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.XPAuthor);
                    // Each field follows one rule. If the tag is in the file, the Keep setting
                    // picks either the file's value on colourDarkest or the kept text on
                    // colourDark. If the tag is absent, the box stays cleared even with Keep on.
                    // With KeepAuthor on, a file with XPAuthor shows KeepAuthorText, and a file
                    // with no author tag shows an empty box.
                    if (value != null)
                    {
                        if (!fph.Default.KeepAuthor)
                        {
                            txtAuthor.Text = encoding.GetString((byte[])value.GetValue());
                            txtAuthor.BackColor = colourDarkest;
                        }
                        else
                        {
                            txtAuthor.Text = fph.Default.KeepAuthorText;
                            txtAuthor.BackColor = colourDark;
                        }
                    }
                    else //Maybe "Artist"...
                    {
                        // Without XPAuthor, the plain Artist tag is used, read as its value's text
                        // and trimmed; XPAuthor itself is decoded without trimming.
                        IExifValue artistValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.Artist);
                        if (artistValue != null)
                        {
                            if (!fph.Default.KeepAuthor)
                            {
                                txtAuthor.Text = artistValue.GetValue().ToString().Trim();
                                txtAuthor.BackColor = colourDarkest;
                            }
                            else
                            {
                                txtAuthor.Text = fph.Default.KeepAuthorText;
                                txtAuthor.BackColor = colourDark;
                            }
                        }
                    }

                    value = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.XPComment);
                    if (value != null)
                    {
                        if (!fph.Default.KeepComments)
                        {
                            txtComments.Text = encoding.GetString((byte[])value.GetValue());
                            txtComments.BackColor = colourDarkest;
                        }
                        else
                        {
                            txtComments.Text = fph.Default.KeepCommentsText;
                            txtComments.BackColor = colourDark;
                        }
                    }
                    else //Maybe "UserComment"...
                    {
                        // UserComment is the fallback for a missing XPComment and is shown as its
                        // value's text, trimmed.
                        IExifValue userCommentValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.UserComment);
                        if (userCommentValue != null)
                        {
                            if (!fph.Default.KeepComments)
                            {
                                txtComments.Text = userCommentValue.GetValue().ToString().Trim();
                                txtComments.BackColor = colourDarkest;
                            }
                            else
                            {
                                txtComments.Text = fph.Default.KeepCommentsText;
                                txtComments.BackColor = colourDark;
                            }
                        }
                    }

                    // XPSubject has no fallback tag; without it the subject box stays empty.
                    value = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.XPSubject);
                    if (value != null)
                    {
                        if (!fph.Default.KeepSubject)
                        {
                            txtSubject.Text = encoding.GetString((byte[])value.GetValue()).Trim();
                            txtSubject.BackColor = colourDarkest;
                        }
                        else
                        {
                            txtSubject.Text = fph.Default.KeepSubjectText;
                            txtSubject.BackColor = colourDark;
                        }
                    }

                    IExifValue keywordsValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.XPKeywords);
                    if (keywordsValue != null)
                    {
                        if (!fph.Default.KeepKeywords)
                        {
                            txtKeywords.Text = encoding.GetString((byte[])keywordsValue.GetValue()).Trim();
                            txtKeywords.BackColor = colourDarkest;
                        }
                        else
                        {
                            txtKeywords.Text = fph.Default.KeepKeywordsText;
                            txtKeywords.BackColor = colourDark;
                        }
                    }

                    IExifValue titleValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.XPTitle);
                    if (titleValue != null)
                    {
                        if (!fph.Default.KeepTitle)
                        {
                            txtTitle.Text = encoding.GetString((byte[])titleValue.GetValue()).Trim();
                            txtTitle.BackColor = colourDarkest;
                        }
                        else
                        {
                            txtTitle.Text = fph.Default.KeepTitleText;
                            txtTitle.BackColor = colourDark;
                        }
                    }
                    else
                    {
                        // ImageDescription is the fallback for a missing XPTitle, under the same
                        // KeepTitle rule.
                        IExifValue imageDescriptionValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.ImageDescription);
                        if (imageDescriptionValue != null)
                        {
                            if (!fph.Default.KeepTitle)
                            {
                                txtTitle.Text = imageDescriptionValue.GetValue().ToString().Trim();
                                txtTitle.BackColor = colourDarkest;
                            }
                            else
                            {
                                txtTitle.Text = fph.Default.KeepTitleText;
                                txtTitle.BackColor = colourDark;
                            }
                        }
                    }

                    IExifValue ratingValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.Rating);

                    //Gold Star Rating....-----
                    IExifValue ratingPercentValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.RatingPercent);
                    // The stars are set only when the Rating tag exists. Its value is first parsed
                    // as text; if that throws, it is taken as UTF-16 bytes and parsed again. If
                    // that fails too, the exception leaves this method.
                    if (ratingValue != null)
                    {
                        if (!fph.Default.KeepRating)
                        {
                            int newStar = 0;
                            try
                            {
                                newStar = int.Parse(ratingValue.GetValue().ToString());
                            }
                            catch (Exception)
                            {
                                newStar = int.Parse((encoding.GetString((byte[])ratingValue.GetValue())));
                            }

                            starRatingControl1.SelectedStar = newStar;
                            starRatingControl1.BackColor = colourDarkest;
                            starRatingControl1.Invalidate();
                        }
                        else
                        {
                            starRatingControl1.SelectedStar = fph.Default.KeepRatingNum;
                            starRatingControl1.BackColor = colourDark;
                            starRatingControl1.Invalidate();
                        }
                    }

                    IExifValue copyrightValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.Copyright);
                    if (copyrightValue != null)
                    {
                        if (!fph.Default.KeepCopyright)
                        {
                            txtCopyright.Text = copyrightValue.GetValue().ToString().Trim();
                            txtCopyright.BackColor = colourDarkest;
                        }
                        else
                        {
                            txtCopyright.Text = fph.Default.KeepCopyrightText;
                            txtCopyright.BackColor = colourDark;
                        }
                    }

                    IExifValue dateOriginalValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.DateTimeOriginal);
                    if (dateOriginalValue != null)
                    {

                        if (!fph.Default.KeepDateOriginal)
                        {
                            // EXIF dates use the form yyyy:MM:dd HH:mm:ss, for example "2020:05:17
                            // 14:03:09". Any other form, or the zeros some cameras write, leaves the
                            // placeholder date, as for a file with no date.
                            if (DateTime.TryParseExact(dateOriginalValue.GetValue().ToString(), @"yyyy:MM:dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime metaDate))
                            {
                                dtpDateOriginal.Value = metaDate;
                                dtpTimeOriginal.Value = metaDate;
                                dtpDateOriginal.BackColor = colourDarkest;
                            }
                        }
                        else
                        {
                            // With KeepDateOriginal on, only the date picker takes the kept value;
                            // dtpTimeOriginal keeps the placeholder time set by clearMetadata.
                            dtpDateOriginal.Value = fph.Default.KeepDateOriginalValue;
                            dtpDateOriginal.BackColor = colourDark;
                        }
                    }

                    IExifValue dateDigitizedValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.DateTimeDigitized);
                    if (dateDigitizedValue != null)
                    {
                        if (!fph.Default.KeepDateDigitized)
                        {
                            // The digitized date is parsed in the same EXIF form and under the
                            // same rule as the original date, and a kept value again goes only to
                            // the date picker.
                            if (DateTime.TryParseExact(dateDigitizedValue.GetValue().ToString(), @"yyyy:MM:dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime metaDate))
                            {
                                dtpDateDigitized.Value = metaDate;
                                dtpTimeDigitized.Value = metaDate;
                                dtpDateDigitized.BackColor = colourDarkest;
                            }
                        }
                        else
                        {
                            dtpDateDigitized.Value = fph.Default.KeepDateDateDigitizedValue;
                            dtpDateDigitized.BackColor = colourDark;
                        }
                    }

                    //EXIF GPS Coordinates
                    gpsCoords = MetadataMain.ExtractGPSData(currentImage);
                    // Coordinates come from currentImage through MetadataMain.ExtractGPSData, not
                    // from profile. Both latitude and longitude must be present before the number
                    // boxes take their decimal forms.
                    if (gpsCoords.latitude != null && gpsCoords.longitude != null)
                    {
                        if (!fph.Default.KeepLatitude)
                        {
                            numLatitude.Value = (decimal)gpsCoords.latitudeDecimal;
                            numLatitude.BackColor = colourDarkest;
                        }
                        else
                        {
                            numLatitude.Value = fph.Default.KeepLatitudeValue;
                            numLatitude.BackColor = colourDark;
                        }
                        if (!fph.Default.KeepLongitude)
                        {
                            numLongitude.Value = (decimal)gpsCoords.longitudeDecimal;
                            numLongitude.BackColor = colourDarkest;
                        }
                        else
                        {
                            numLongitude.Value = fph.Default.KeepLongitudeValue;
                            numLongitude.BackColor = colourDark;
                        }
                    }

                    IExifValue gpsLatitudeValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.GPSLatitude);
                    IExifValue gpsLongitudeValue = profile.Values.FirstOrDefault(x => x.Tag == ExifTag.GPSLongitude);
                    // With UsePhotoLocation on, a place name is sought first through
                    // getAddressFromCommon within GPSErrorMargin. If that finds nothing,
                    // Location.getAddress is tried when both coordinates exist and neither reads
                    // 0° 0'. If neither applies, the add-GPS icon is shown instead of the map
                    // icon.
                    if (fph.Default.UsePhotoLocation)
                    {
                        gpsCoords = MetadataMain.ExtractGPSData(currentImage);
                        GPSLocations gpsInfo = getAddressFromCommon(gpsCoords.latitudeDecimal, gpsCoords.longitudeDecimal, fph.Default.GPSErrorMargin);
                        if (gpsInfo != null)
                        {
                            // lblLocationText and lblLocationTextBlack always get the same text
                            // and are shown together.
                            pbAddMetaGPS.Visible = false;
                            pbMapIcon.Visible = true;
                            lblLocationText.Visible = true;
                            lblLocationText.Text = gpsInfo.Description;
                            lblLocationTextBlack.Text = gpsInfo.Description;
                            lblLocationTextBlack.Visible = true;
                        }
                        else if (gpsCoords.latitude != null && gpsCoords.longitude != null && gpsCoords.latitude != "0° 0'" && gpsCoords.longitude != "0° 0'")
                        {
                            FastPhotoRenamer.Objects.Location.RootLocationObject gpsFinalInfo = FastPhotoRenamer.Objects.Location.getAddress(gpsCoords.latitudeDecimal, gpsCoords.longitudeDecimal);
                            {
                                pbMapIcon.Visible = true;
                                pbAddMetaGPS.Visible = false;
                                lblLocationText.Visible = true;
                                lblLocationText.Text = gpsFinalInfo.display_name;
                                lblLocationTextBlack.Text = gpsFinalInfo.display_name;
                                lblLocationTextBlack.Visible = true;
                            }

                        }
                        else
                        {
                            pbAddMetaGPS.Visible = true;
                            pbMapIcon.Visible = false;
                        }
                    }
                }
            }
            else
            {
                //Can't write exif...
                lblNoMeta.Visible = true;
                // Non-JPG files show the no-metadata label, and the edit checkbox is disabled, so
                // metadata editing cannot be turned on for them.
                cbEditMeta.Enabled = false;

                pbAddMetaGPS.Visible = false;
                pbMapIcon.Visible = false;

            }
            // The group is repainted once the fill is done; applyingSettings then gets back the
            // value it had on entry.
            groupMetaTags.Refresh();
            applyingSettings = wasApplyingSettings;
        }

        /// <summary>
        /// Sets the no image.
        /// </summary>
        private void setNoImage()
        {
            // The old preview image is disposed before the placeholder replaces it. The no-image
            // picture is then loaded with the same LoadImage call used for photos.
            if (pbPreviewImage.Image != null)
            {
                pbPreviewImage.Image.Dispose();
            }

            pbPreviewImage.InitialImage = null;
            pbPreviewImage.Image = ImageFunctions.LoadImage(FileFunctions.GetNoImagePath(),bufferSize);

        }

        /// <summary>
        /// Sets the controls.
        /// </summary>
        ///
        /// <param name="vEnable"> true to enable, false to disable. </param>
        private void setControls(bool vEnable)
        {
            // Enables or disables the name-editing controls and the metadata button together, by
            // whether a file node is selected. lblTemplateFormat and txtNewFilename are set again
            // by setTemplateControls in updateSelected, so their final state also depends on the
            // template mode.
            cbUseTemplate.Enabled = vEnable;
            lblTemplateFormat.Enabled = vEnable;
            txtLastSelectedFile.Enabled = vEnable;
            lblLastSelectedFolder.Enabled = vEnable;
            lblNewFilename.Enabled = vEnable;
            txtNewFilename.Enabled = vEnable;
            lblExtension.Enabled = vEnable;
            cbTitleCase.Enabled = vEnable;
            cbReplaceUnderscores.Enabled = vEnable;
            btnMeta.Enabled = vEnable;
        }

        /// <summary>
        /// Buttons the template click.
        /// </summary>
        ///
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            // The button and the menu item both open the same template dialog.
            openTemplateForm();
        }

        private void editTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openTemplateForm();
        }

        /// <summary>
        /// Opens the template form.
        /// </summary>
        internal void openTemplateForm()
        {
            // ShowDialog blocks until the dialog closes. Its return value is dropped, and
            // formTemplate.DialogResult is tested instead, which holds the same result.
            _ = formTemplate.ShowDialog();
            if (formTemplate.DialogResult == DialogResult.OK)
            {
                // Only OK saves: the trimmed template is stored and shown in lblTemplateFormat,
                // and the current name is reparsed so the box shows the new template's result.
                // Cancelling changes nothing.
                fph.Default.NamingTemplate = formTemplate.txtTemplate.Text.Trim();
                fph.Default.Save();
                lblTemplateFormat.Text = fph.Default.NamingTemplate;
                doParseFilename(fph.Default.LastSelectedFile, -1);
            }
        }
    }
}
