/*
 * Turns a naming template into a new file name, and handles the main form's events for navigation,
 * saving, metadata editing, tree search, common locations, thumbnails, tooltips and menus.
 * ProcessFileTemplate copies the template and replaces each tag in a fixed order, using the file's
 * last write time, its parent folder, its pixel size and its metadata, then throws if any tag is
 * left. Most handlers share state held on the form: Settings.Default.LastSelectedFile, the
 * selected tree node, currentImage, formChanged for unsaved edits and applyingSettings, which
 * stops change handlers from saving while code sets the controls. Long actions are wrapped in
 * ShowWorking and HideWorking, which switch the working labels and the enabled buttons.
 */
using FastPhotoRenamer.Common;
using FastPhotoRenamer.Objects;
using FastPhotoRenamer.Properties;
using ImageMagick;
using MetadataExtractor;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media;
using Colours = System.Windows.Media.Colors;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Data;
using Newtonsoft.Json.Linq;

namespace FastPhotoRenamer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Create new filename using the naming template and the metadata
        /// </summary>
        /// <param name="vFilePath"></param>
        /// <param name="vTemplate"></param>
        /// <param name="vCountNum"></param>
        /// <returns></returns>
        internal string ProcessFileTemplate(string vFilePath, string vTemplate, int vCountNum = -1)
        {
            // An empty path or an empty template returns the file's current name, with no tag
            // processed.
            if (string.IsNullOrEmpty(vFilePath) || string.IsNullOrEmpty(vTemplate)) return FileFunctions.getFilename(vFilePath); //default back to Filename

            // The template is filled one tag at a time. Each step works on the text left by the
            // step before, so text that an early step adds can be removed by a later one.
            string newFilename = vTemplate;
            // All date and time tags take the file system's last write time, not any date stored
            // in the photo's metadata.
            DateTime lastModified = File.GetLastWriteTime(vFilePath);
            // <<Filename>> is replaced first, so the date, time, folder and resolution steps below
            // can find and remove text that came in with the old name.
            newFilename = newFilename.Replace("<<Filename>>", FileFunctions.getFilename(vFilePath));
            // The parent folder's name is used by the <<Folder>> step and by the duplicate-word
            // step at the end.
            string parentFolderName = System.IO.Directory.GetParent(vFilePath).Name;
            string addText = string.Empty;
            //Check if the filename already contains Date or Time
            //If yes, then check preference to see if it should be moved and placed here or not
            Match containsTime1 = StringFunctions.ContainsTime(vFilePath, 1);
            // Both patterns are searched in the whole path, not only in the name, so a date or
            // time in a folder name also counts as found. What patterns 1 and 2 match is up to
            // StringFunctions.
            Match containsTime2 = StringFunctions.ContainsTime(vFilePath, 2);
            Match containsDate1 = StringFunctions.ContainsDate(vFilePath, 1);
            Match containsDate2 = StringFunctions.ContainsDate(vFilePath, 2);
            bool containsFolderName = FileFunctions.getFilename(vFilePath).ToLower().Contains(parentFolderName.ToLower());
            bool containsResolution = StringFunctions.ContainsResolution(vFilePath).Success;
            
            // When either date pattern was found, its text is removed wherever it appears in the
            // name built so far. The tag then gets the last write date as yyyyMMdd, eight digits
            // with year, then month, then day. Removing both patterns keeps the old date from
            // sitting next to the new one.
            if (newFilename.Contains("<<Date1>>"))
            {
                if (!containsDate1.Success && !containsDate2.Success)
                {
                    newFilename = newFilename.Replace("<<Date1>>", lastModified.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); 
                }
                else
                {
                    if (containsDate1.Success) {
                        newFilename = newFilename.Replace(containsDate1.Value, "");
                    }
                    if (containsDate2.Success) { newFilename = newFilename.Replace(containsDate2.Value, ""); }
                    newFilename = newFilename.Replace("<<Date1>>", lastModified.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }
            // This has the same removal rule as <<Date1>>, but the output is yyyy-MM-dd, ten
            // characters with hyphens. If a template holds both date tags, the second step finds
            // the old dates already gone, and its Replace calls change nothing.
            if (newFilename.Contains("<<Date2>>"))
            {
                if (!containsDate2.Success && !containsDate1.Success)
                {
                    newFilename = newFilename.Replace("<<Date2>>", lastModified.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                }
                else
                {
                    if (containsDate1.Success) { newFilename = newFilename.Replace(containsDate1.Value, ""); }
                    if (containsDate2.Success) { newFilename = newFilename.Replace(containsDate2.Value, ""); }
                    newFilename = newFilename.Replace("<<Date2>>", lastModified.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                }

            }
            // A time found by either pattern is removed first. The tag then gets HHmmss, six
            // digits on the 24-hour clock.
            if (newFilename.Contains("<<Time1>>"))
            {
                if (!containsTime2.Success && !containsTime1.Success)
                {
                    newFilename = newFilename.Replace("<<Time1>>", lastModified.ToString("HHmmss", CultureInfo.InvariantCulture));
                }
                else
                {
                    if (containsTime2.Success) { newFilename = newFilename.Replace(containsTime2.Value, ""); }
                    if (containsTime1.Success) { newFilename = newFilename.Replace(containsTime1.Value, ""); }
                    newFilename = newFilename.Replace("<<Time1>>", lastModified.ToString("HHmmss", CultureInfo.InvariantCulture));
                }

            }
            // <<Time2>> separates hours, minutes and seconds with dots, because Windows file names
            // can't hold colons.
            if (newFilename.Contains("<<Time2>>"))
            {
                if (!containsTime2.Success && !containsTime1.Success)
                {
                    newFilename = newFilename.Replace("<<Time2>>", lastModified.ToString("HH.mm.ss", CultureInfo.InvariantCulture));
                }
                else
                {
                    if (containsTime1.Success) { newFilename = newFilename.Replace(containsTime1.Value, ""); }
                    if (containsTime2.Success) { newFilename = newFilename.Replace(containsTime2.Value, ""); }
                    newFilename = newFilename.Replace("<<Time2>>", lastModified.ToString("HH.mm.ss", CultureInfo.InvariantCulture));
                }
            }
            // When the old file name already contains the folder name, compared without case, the
            // tag is removed and not filled, so the folder name does not appear twice.
            if (newFilename.Contains("<<Folder>>"))
            {
                if (containsFolderName)
                { newFilename = newFilename.Replace("<<Folder>>", ""); }
                else 
                {
                    //We add a pair of brackets to the folder name
                    newFilename = newFilename.Replace("<<Folder>>", "[" + parentFolderName + "]");
                    // Worked case: with folder Trip the tag becomes "[Trip]". If the name then
                    // reads "[Trip] x [Trip]", Split gives three parts, the count is 2, and both
                    // copies are removed, which leaves " x ". Empty brackets and spacing are dealt
                    // with later.
                    addText = "[" + parentFolderName + "]";
                    // Whole copies of the bracketed text are counted. More than one means the name
                    // already held it, and then every copy is removed.
                    if (newFilename.Split(new string[] { addText }, StringSplitOptions.None).Length - 1 > 1) { newFilename = newFilename.Replace(addText, ""); }
                }
            }
            // A size pattern found anywhere in the path counts as a resolution already present,
            // and then the tag is removed.
            if (newFilename.Contains("<<Resolution>>"))
            {
                if (containsResolution) { newFilename = newFilename.Replace("<<Resolution>>", ""); }
                else
                {
                    // GetDimensions reads the pixel size from the file on disk. For example, a
                    // 4000 by 3000 image gives "[4000X3000]", with a capital X.
                    System.Drawing.Size size = ImageHelper.GetDimensions(vFilePath);
                    addText = "[" + size.Width + "X" + size.Height + "]";
                    // This uses the same whole-copy count as the folder step. More than one earlier
                    // copy of the size text is removed before the tag is replaced.
                    if (newFilename.Split(new string[] { addText }, StringSplitOptions.None).Length - 1 > 1) { newFilename = newFilename.Replace(addText, ""); }
                    // The copy count runs before the tag is filled, so the text added here is
                    // never counted against itself.
                    newFilename = newFilename.Replace("<<Resolution>>", addText);
                    
                }
            }
            //Number
            if (newFilename.Contains("<<Number>>"))
            {

                // The default count of -1 means no number, and the tag is removed. Zero and above
                // are written as plain digits without padding, so 7 gives "7", not "007".
                if (vCountNum > -1)
                { newFilename = newFilename.Replace("<<Number>>", vCountNum.ToString()); }
                else { newFilename = newFilename.Replace("<<Number>>", string.Empty); }
            }
            //Meta_Title
            //Meta_Subject
            //Meta_Comment
            //Meta_Author
            //Meta_Location
            if (newFilename.ToUpperInvariant().Contains("<<META_")) 
            {
                
                // The test above upper-cases the name, but each Replace here is case-sensitive.
                // Only the exact spellings such as <<Meta_Title>> are filled, and any other
                // spelling stays in place and reaches the unprocessed-tag check. Each value is
                // read with its own GetImageMetaData call.
                string exif_title = MetadataMain.GetImageMetaData(vFilePath, "exif", "title");
                newFilename = newFilename.Replace("<<Meta_Title>>", exif_title);
                string exif_subject = MetadataMain.GetImageMetaData(vFilePath, "exif", "subject");
                newFilename = newFilename.Replace("<<Meta_Subject>>", exif_subject);
                string exif_comment = MetadataMain.GetImageMetaData(vFilePath, "exif", "comment");
                newFilename = newFilename.Replace("<<Meta_Comment>>", exif_comment);
                string exif_author = MetadataMain.GetImageMetaData(vFilePath, "exif", "author");
                newFilename = newFilename.Replace("<<Meta_Author>>", exif_author);
                // The location is looked up for this file's own GPS position.
                MetadataMain.GPSData gps = MetadataMain.ExtractGPSData(vFilePath);
                // The address is looked up from the decimal latitude and longitude read from the
                // file's GPS data. Its display_name and address are joined with two spaces.
                FastPhotoRenamer.Objects.Location.RootLocationObject location = FastPhotoRenamer.Objects.Location.getAddress(gps.latitudeDecimal, gps.longitudeDecimal);
                string exif_location = location.display_name + "  " + location.address;
                newFilename = newFilename.Replace("<<Meta_Location>>", exif_location);
            }
            //Set the title to camel case
            if (Settings.Default.DoTitleText) newFilename = StringFunctions.ToCamelCase(newFilename);
            //Each word must be separated by a space
            if (Settings.Default.DoRemoveUnderscores) newFilename = newFilename.Replace("_", " ");
            //check for duplicate words
            // Repeated words are removed, with the parent folder name passed in as the text to
            // check against.
            newFilename = StringFunctions.removeDuplicates(newFilename, parentFolderName);

            // Bracket pairs with nothing inside are deleted. These can be left when the steps
            // above removed the text that sat between brackets, or when a tag was filled with
            // empty text.
            newFilename = newFilename.Replace("[]", "");
            // Any remaining text that holds both "<<" and ">>" is treated as a tag that no step
            // filled, such as a misspelled one. The method then throws and returns no name, so the
            // exception reaches the caller.
            if (newFilename.Contains("<<") && newFilename.Contains(">>"))
            {//throw exception - something not processed
                // Once the title-case, underscore and duplicate-word steps have run, the check
                // treats text with "<<" and ">>" in it as a tag, even if it came from the old name
                // or from metadata.
                throw new Exception("Tag unprocessed");
            }
            return newFilename;
        }
        /// <summary>
        /// The file is saved before the move, so any rename is done while this file is still
        /// selected. The node is then relabelled before the selection moves away from it.
        /// </summary>
        private void btnPrevSave_Click(object sender, EventArgs e)
        {
            //if the filename has changed prompt first
            if (CheckFormChangedProceed())
            {
                // ShowWorking disables the buttons that start other work until HideWorking at the
                // end.
                ShowWorking();
                //First save the file
                saveCurrentFilename(true, Settings.Default.UseLosslessCompression);
                //update the name of the node
                treeView1.SelectedNode.Text = FileFunctions.getFilename(Settings.Default.LastSelectedFile, true);
                // A file node keeps its full path in Name and its display name in Text. Both are
                // refreshed from LastSelectedFile once the save has run.
                treeView1.SelectedNode.Name = Settings.Default.LastSelectedFile;

                //Then move to previous file
                MoveToPrevious();
                // updateSelected runs only after MoveToPrevious, so it handles the node that is
                // now selected.
                updateSelected();
                // formChanged is cleared after the move, because the edits belonged to the file
                // that was just saved.
                formChanged = false;
                HideWorking();
            }
        }
        /// <summary>
        /// Moving on drops unsaved edits without a prompt. formChanged is left as it was.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            //We ignore any filename changes
            //The user, should've saved first, then ignored the new filename
            MoveToNext();
            updateSelected();
        }
        private void btnMeta_Click(object sender, EventArgs e)
        {
            // The button and the menu item share showMetadata, so both apply the same checks.
            showMetadata();
        }
        private void viewMetadataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showMetadata();
        }
        /// <summary>
        /// Nothing is shown unless a tree node is selected and a file path is stored in settings.
        /// </summary>
        private void showMetadata()
        {
            //show image metadata on different form
            if (treeView1.SelectedNode != null)
            {
                if (!string.IsNullOrEmpty(Settings.Default.LastSelectedFile))
                { ShowImageData(Settings.Default.LastSelectedFile); }
            }
        }
        /// <summary>
        /// The metadata window is reused while it is still open and is made again once it has been
        /// closed and disposed. An empty result shows no window and only clears the working state.
        /// </summary>
        internal void ShowImageData(string vPath)
        {
            ShowWorking();
            // LookupGPS is passed through, so the metadata text includes a looked-up location only
            // when that setting is on.
            string metadataTxt = MetadataMain.GetImageMetaData(vPath, Settings.Default.LookupGPS);
            if (!string.IsNullOrEmpty(metadataTxt))
            {
                // Show is modeless, so the metadata window stays open beside the main form and is
                // refilled the next time metadata is shown.
                if (formMeta == null || formMeta.IsDisposed)
                    formMeta = new frmImageMetadata();
                //Remove all \n with \r\n
                formMeta.txtMetadata.Text = metadataTxt.Replace("\n", Environment.NewLine);
                // HideWorking is called before Show in both branches, so the wait cursor and
                // labels are gone whether or not the window opens.
                HideWorking();
                formMeta.Show();
            }
            else
            {
                HideWorking();
            }
        }
        
        /// <summary>
        /// Every handler of this kind returns early while applyingSettings is set. That way, values
        /// written into the controls by code are not saved back as if the user had chosen them.
        /// </summary>
        private void cbEditMeta_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.EditMetadata = cbEditMeta.Checked;
            Settings.Default.Save();
            // setMetaTagControls is called after saving, so it reads the new EditMetadata value
            // when it sets up the metadata controls.
            setMetaTagControls();
        }
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            // Each edit is written to settings and saved at once, on every keystroke. It also sets
            // formChanged, which marks the form as holding unsaved edits until a save clears it.
            if (applyingSettings) return;
            Settings.Default.KeepTitleText = txtTitle.Text;
            Settings.Default.Save();
            formChanged = true;
        }
        private void txtSubject_TextChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepSubjectText = txtSubject.Text;
            Settings.Default.Save();
            formChanged = true;
        }
        private void txtComments_TextChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepCommentsText = txtComments.Text;
            Settings.Default.Save();
            formChanged = true;
        }
        private void txtTags_TextChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            // This handler stores the text of txtKeywords in KeepKeywordsText.
            Settings.Default.KeepKeywordsText = txtKeywords.Text;
            Settings.Default.Save();
            formChanged = true;
        }
        private void txtAuthor_TextChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepAuthorText = txtAuthor.Text;
            Settings.Default.Save();
            formChanged = true;
        }
        private void starRatingControl1_Click(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            // The rating is stored as the selected star number when the control is clicked.
            Settings.Default.KeepRatingNum = starRatingControl1.SelectedStar;
            Settings.Default.Save();
            formChanged = true;
        }
        private void txtCopyright_TextChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepCopyrightText = txtCopyright.Text;
            Settings.Default.Save();
            formChanged = true;
        }
        /// <summary>
        /// Each date picker and its time picker keep one value: the date part of the one and the
        /// time part of the other.
        /// </summary>
        private void dtpDateOriginal_ValueChanged(object sender, EventArgs e)
        {
            // The stored value takes its day from the date picker and its time from the time
            // picker. For example, any day on the first picker with 14:30:00 on the second gives
            // that day at 14:30:00.
            if (applyingSettings) return;
            Settings.Default.KeepDateOriginalValue = dtpDateOriginal.Value.Date + dtpTimeOriginal.Value.TimeOfDay;
            Settings.Default.Save();
            formChanged = true;
        }
        private void dtpTimeOriginal_ValueChanged(object sender, EventArgs e)
        {
            // Both pickers use one handler, so a change to either stores the same combined value.
            dtpDateOriginal_ValueChanged(sender, e);
        }
        private void dtpDateDigitized_ValueChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            // This combines the date and time pickers for the digitized value in the same way as
            // for the original date.
            Settings.Default.KeepDateDateDigitizedValue = dtpDateDigitized.Value.Date + dtpTimeDigitized.Value.TimeOfDay;
            Settings.Default.Save();
            formChanged = true;
        }
        private void dtpTimeDigitized_ValueChanged(object sender, EventArgs e)
        {
            dtpDateDigitized_ValueChanged(sender, e);
        }
        private void numLatitude_ValueChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            // The numeric controls give decimal values, and these are stored without conversion.
            Settings.Default.KeepLatitudeValue = numLatitude.Value;
            Settings.Default.Save();
            formChanged = true;
        }
        private void numLongitude_ValueChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepLongitudeValue = numLongitude.Value;
            Settings.Default.Save();
            formChanged = true;
        }

        /// <summary>
        /// The close is cancelled when CheckFormChangedProceed returns false. A Windows shutdown
        /// goes to Quit once. Any other close goes to Quit unless a restart is in progress.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CheckFormChangedProceed())
            {
                e.Cancel = true;
                // Clearing formClosing after a cancel lets a later shutdown close run Quit again.
                formClosing = false;
            }
            else if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                // During shutdown the flag makes Quit run only once, even if the closing event is
                // raised again while quitting.
                if (formClosing) return;
                formClosing = true;
                Quit(false); //call to shut down
            }
            else
            {
                // During a restart the form closes without calling Quit.
                if (restarting)
                {
                    return;
                }
                Quit(false);

            }
        }
        /// <summary>
        /// The name is saved first, so the metadata below is written to the file at the path
        /// LastSelectedFile holds after the save. The tree node is then given that path.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ShowWorking();
            //Save the metadata and change the file name
            saveCurrentFilename(true, Settings.Default.UseLosslessCompression);
            // The Windows XP tags take byte arrays. Encoding.Unicode gives little-endian UTF-16,
            // which is two bytes for each common character.
            System.Text.Encoding encoding = System.Text.Encoding.Unicode;
            // metaSaved becomes true only after the write and the reload have both run. Its value
            // is logged through AddResult.
            bool metaSaved = false;
            //Added in 0.3.6
            if (isJPG(Settings.Default.LastSelectedFile) && cbEditMeta.Checked)
            {
                //write new metadata
                MetadataMain metadata = new MetadataMain();
                // The tag values are taken from the text boxes and the star control as they are
                // now. The Keep settings are not consulted here.
                metadata.Author = txtAuthor.Text;
                metadata.Keywords = txtKeywords.Text;
                metadata.Rating = starRatingControl1.SelectedStar;
                metadata.Subject = txtSubject.Text;
                metadata.Title = txtTitle.Text;
                metadata.Comments = txtComments.Text;
                metadata.Copyright = txtCopyright.Text;
                using (var mstream = new MemoryStream())
                {
                    // The in-memory bitmap is written out as PNG and then written back over the
                    // file path. The saved pixels come from the loaded image (loaded here while
                    // ShowImage is off), not from the original file bytes.
                    if (currentImage == null) currentImage = ImageFunctions.LoadImage(Settings.Default.LastSelectedFile, bufferSize);
                    // PNG is lossless, so the pixels of the loaded bitmap reach MagickImage
                    // without further compression loss.
                    currentImage.Save(mstream, ImageFormat.Png);
                    // Reset pointer to start
                    mstream.Position = 0;
                    // Create a MagickImage from stream
                    using (var img = new MagickImage(mstream))
                    {
                        // Get profile or create new if image doesn't already have one.
                        IExifProfile profile = img.GetExifProfile();
                        // When the PNG stream has no EXIF profile, the profile is read from the
                        // file on disk. Tags in the file that are not set below are therefore
                        // carried over.
                        if (profile == null)
                            profile = ImageMagickExt.GetExifProfile(Settings.Default.LastSelectedFile);
                        //Set the values
                        //Keywords         => XPKeywords
                        //Rating           => Rating and RatingPercent
                        //Title            => XPTitle
                        //Comments         => XPComment
                        //Author           => XPAuthor and Artist
                        //Subject          => XPSubject
                        //Title            => ImageDescription
                        profile.SetValue(ExifTag.XPAuthor, encoding.GetBytes(metadata.Author));
                        profile.SetValue(ExifTag.Artist, metadata.Author);
                        profile.SetValue(ExifTag.XPComment, encoding.GetBytes(metadata.Comments));
                        profile.SetValue(ExifTag.XPKeywords, encoding.GetBytes(metadata.Keywords));
                        // The rating is cast to ushort, which is the type these EXIF tags take.
                        // RatingPercent is taken from MetadataMain as it stands after Rating was
                        // set.
                        profile.SetValue(ExifTag.Rating, (ushort)metadata.Rating);
                        profile.SetValue(ExifTag.RatingPercent, (ushort)metadata.RatingPercent);
                        profile.SetValue(ExifTag.XPSubject, encoding.GetBytes(metadata.Subject));
                        profile.SetValue(ExifTag.XPTitle, encoding.GetBytes(metadata.Title));
                        // The title goes into ImageDescription as plain text as well as into
                        // XPTitle as UTF-16.
                        profile.SetValue(ExifTag.ImageDescription, metadata.Title);
                        profile.SetValue(ExifTag.Copyright, metadata.Copyright);

                        // Set the profile, with the image's thumbnail: Magick.NET drops the file's
                        // when it writes the values.
                        ImageFunctions.SetProfile(img, ImageMagickExt.AddThumbnail(profile, currentImage), currentImage);
                        // Save, it's that simple... Magick.NET opens the file itself: a '\' in the
                        // path (from a rename) must be '/'.
                        img.Write(Settings.Default.LastSelectedFile.Replace('\\', '/'));

                        //set the new current image, from the file as written, with its tags
                        currentImage = ImageFunctions.LoadImage(Settings.Default.LastSelectedFile, bufferSize);
                        // currentImage is replaced by the bitmap reloaded from the written file,
                        // so later saves start from the file's new contents.
                        metaSaved = true;
                    }
                }
                // The result line uses the file's display name taken from LastSelectedFile.
                AddResult(metaSaved, "Metadata Saved => " + FileFunctions.getFilename(Settings.Default.LastSelectedFile, true));                
            }
            //update the current selected node and name
            treeView1.SelectedNode.Text = FileFunctions.getFilename(Settings.Default.LastSelectedFile, true);
            treeView1.SelectedNode.Name = Settings.Default.LastSelectedFile;
            // formChanged is cleared whether or not metadata was written.
            formChanged = false;
            HideWorking();
        }
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A search runs only from the button. Typing in the box does not search.
            Search();
        }
        private void Search()
        {
            // Searches are case-insensitive and are limited to the part of the tree that
            // SearchNodes walks from the selected node.
            string searchText = txtSearch.Text;
            // An empty search text only beeps. It does not clear earlier highlights.
            if (string.IsNullOrEmpty(searchText))
            { System.Media.SystemSounds.Beep.Play(); return; }
            // New text rebuilds the match list and starts again from the first match. Repeating
            // the same text goes on to the next match.
            if (LastSearchText != searchText) { setNewSearch(txtSearch.Text); }
            // The bounds check also stops an index left beyond the end of the list from being
            // used. An empty list falls through to the beep.
            if (LastNodeMatchIndex >= 0 && CurrentNodeMatches.Count > 0 && LastNodeMatchIndex < CurrentNodeMatches.Count)
            {
                // applyingSettings is held while the node is selected, so handlers that test it
                // return early during the selection change.
                applyingSettings = true;
                TreeNode nodeMatch = CurrentNodeMatches[LastNodeMatchIndex];
                // The index moves on to the next match, and after the last one it wraps to 0, so
                // repeated searches step through every match.
                LastNodeMatchIndex++;
                //It will reach the end, start again at 0
                if (LastNodeMatchIndex >= CurrentNodeMatches.Count) { LastNodeMatchIndex = 0; }
                treeView1.SelectedNode = nodeMatch;
                treeView1.SelectedNode.Expand();
                treeView1.Select();
                applyingSettings = false;
            }
            else
            {
                System.Media.SystemSounds.Beep.Play();//nothing found
            }
            // Focus returns to the search box, so the next search can start from there without a
            // click elsewhere.
            txtSearch.Focus();
        }
        /// <summary>
        /// Nodes from the last search get the tree's background colour back before the list is
        /// cleared. Otherwise their highlight would stay after a new search.
        /// </summary>
        private void setNewSearch(string vSearchText)
        {
            foreach (TreeNode item in CurrentNodeMatches)
            {
                item.BackColor = treeView1.BackColor;
            }
            CurrentNodeMatches.Clear();
            LastSearchText = vSearchText;
            // The index starts at 0, so the first Search after this selects the first match in
            // tree order.
            LastNodeMatchIndex = 0;
            //Call the search
            SearchNodes(vSearchText, treeView1.SelectedNode);
            //Highlight Matches

            foreach (TreeNode item in CurrentNodeMatches)
            {
                // Every match is marked with selectedColor, and setNewSearch on the next new text
                // removes these marks.
                item.BackColor = selectedColor;
            }
        }

        /// <summary>
        /// The walk starts at StartNode, moves through its later siblings and goes down into each
        /// node's children. Matches are added in depth-first order. Nodes above the start or before
        /// it among its siblings are not searched, and a null start searches nothing.
        /// </summary>
        private void SearchNodes(string SearchText, TreeNode StartNode)
        {
            // An empty text returns before any node is visited, so clearing the search only
            // removes the highlights.
            if (string.IsNullOrEmpty(SearchText)) return;

            while (StartNode != null)
            {
                // Both texts are lower-cased, so "IMG" matches "img_001.jpg".
                if (StartNode.Text.ToLower().Contains(SearchText.ToLower()))
                {
                    CurrentNodeMatches.Add(StartNode);
                }

                if (StartNode.Nodes.Count != 0)
                {
                    SearchNodes(SearchText, StartNode.Nodes[0]);
                }
                StartNode = StartNode.NextNode;
            }
        }
        /// <summary>
        /// The common locations are loaded from the settings text into CommonLocations and the
        /// location menus are rebuilt. Any list entries from before are cleared first.
        /// </summary>
        private bool FillCommonLocations()
        {
            string commonLocationsText = Settings.Default.CommonLocations;
            CommonLocations.Clear();
            //Format lat | long | description;lat | long | description
            if (!string.IsNullOrEmpty(commonLocationsText))
            {
                int x = 0;
                // Entries are split on commonLocationsSeparator and their fields on
                // commonLocationsItemSeparator. For example, two saved locations give three
                // pieces, because SaveCommonLocations ends every entry with the separator, and the
                // last, empty piece is skipped.
                while (x < (commonLocationsText.Split(commonLocationsSeparator)).Count())
                {
                    // An entry with fewer than three fields, or with a number that won't parse, is
                    // skipped by the empty catch, and the loop goes on to the next entry.
                    try
                    {
                        GPSLocations gpsLoc = new GPSLocations();
                        string text = commonLocationsText.Split(commonLocationsSeparator)[x].Trim();
                        
                        if (!string.IsNullOrEmpty(text))
                        {
                            // double.Parse reads with the current culture, which is the same
                            // culture that ToString uses when the list is saved.
                            gpsLoc.Latitude = double.Parse(text.Split(new char[] { commonLocationsItemSeparator })[0]);
                            gpsLoc.Longitude = double.Parse(text.Split(new char[] { commonLocationsItemSeparator })[1]);
                            // The description is the third field as it stands. Any text after a
                            // fourth separator is dropped.
                            gpsLoc.Description = text.Split(new char[] { commonLocationsItemSeparator })[2];
                            CommonLocations.Add(gpsLoc);
                        }
                    }
                    catch (Exception)
                    {//Error is Index out of bounds, caused by the empty filling to come up right
                    }
                    x++;
                }
            }
            // The menus are rebuilt even when no entry loaded, so they show the list as it is now.
            rebuildCommonLocationMenus();
            return true;
        }
        /// <summary>
        /// The first common location within vMargin of both coordinates, or null when there is
        /// none.
        /// </summary>
        private GPSLocations getAddressFromCommon(double vLatitude, double vLongitude, double vMargin)
        {
            // Find returns the first entry in list order whose latitude and longitude both lie
            // within vMargin, as DoubleInRange judges it. For example, with a margin of 0.001 an
            // entry at latitude 51.5 covers 51.4995 through 51.5005.
            return CommonLocations.Find(a => CommonFunctions.DoubleInRange(vLatitude, a.Latitude - vMargin, a.Latitude + vMargin)
                && CommonFunctions.DoubleInRange(vLongitude, a.Longitude - vMargin, a.Longitude + vMargin));
        }
        internal bool SaveCommonLocations()
        {

            string commonLocationsText = string.Empty;
            // A null list returns without writing anything, so the stored text stays as it was.
            if (CommonLocations == null) return true;
            if (CommonLocations.Count > 0)
            {
                for (int x = 0; x < CommonLocations.Count; x++)
                {
                    // Each entry is written as latitude, longitude and description, and it ends
                    // with the entry separator. The stored text therefore always ends with one.
                    commonLocationsText += CommonLocations[x].Latitude.ToString() + commonLocationsItemSeparator
                        + CommonLocations[x].Longitude.ToString() + commonLocationsItemSeparator + CommonLocations[x].Description + commonLocationsSeparator;
                }
            }
            // An empty list stores an empty string, and FillCommonLocations reads that back as no
            // locations.
            Settings.Default.CommonLocations = commonLocationsText;
            Settings.Default.Save();
            //Rebuild the Context Menus for all Location Menus
            rebuildCommonLocationMenus();
            return true;
        }
        /// <summary>
        /// Every node in the tree is counted, root nodes and all their descendants. This is the
        /// same number TreeView.GetNodeCount(true) returns.
        /// </summary>
        private int CallCountRecursive(TreeView treeView)
        {
            int count = 0;
            TreeNodeCollection nodes = treeView.Nodes;
            foreach (TreeNode node in nodes)
            {
                CountRecursive(node, ref count);
            }
            return count;
        }
        private void CountRecursive(TreeNode treeNode, ref int vCount)
        {
            // The node counts itself before its children, so a root with two children counts 3.
            vCount += 1;
            foreach (TreeNode tn in treeNode.Nodes)
            {
                CountRecursive(tn, ref vCount);
            }
        }

        private void CreateThumbnailsCallRecursive(TreeView treeView)
        {
            int processed = 0;
            int counted = 0;

            // The maximum is every node in the tree, folders included. It matches the one
            // increment made for each node visited below, so the bar ends full.
            toolStripProgressBar1.Maximum = treeView.GetNodeCount(true);
            toolStripProgressBar1.Value = 0;
            // Create thumbnails for each node recursively.
            TreeNodeCollection nodes = treeView.Nodes;
            foreach (TreeNode node in nodes)
            {
                CreateThumbnailsRecursive(node, ref counted, ref processed);
            }
        }

        private void CreateThumbnailsRecursive(TreeNode treeNode, ref int vTotalCount, ref int vProcessedCount)
        {
            long fileSize = 0;
            double KB = 0;
            string folderName = string.Empty;
            
            // The last path segment is cut off so TreeNode.FullPath, with the tree's separators
            // made the system's, can be joined on. The root node's text is expected to equal that
            // segment.
            folderName = Path.GetFileName(Settings.Default.LastSelectedPath);
            // The last segment of the stored path is cut off, and the node's full tree path is
            // appended. For example, with stored path C:\Photos\Trip the base is C:\Photos\, and
            // the node path Trip\Day1\a.jpg gives C:\Photos\Trip\Day1\a.jpg.
            string completeFilePath = Settings.Default.LastSelectedPath.Substring(0, Settings.Default.LastSelectedPath.Length - folderName.Length);
            completeFilePath += treeNode.FullPath.Replace(treeView1.PathSeparator, Path.DirectorySeparatorChar.ToString());
            
            // Folder nodes and files that aren't JPEG are only counted. No thumbnail is made for
            // them.
            if (File.Exists(completeFilePath) && isJPG(completeFilePath))
            {
                tslWorking.Text = "Creating Thumbnail for " + FileFunctions.getFilename(completeFilePath, true);
                statusStrip1.Refresh();
                fileSize = new System.IO.FileInfo(completeFilePath).Length;
                // The value is in kilobytes, and it is compared with a setting given in KB.
                KB =  FileFunctions.ConvertBytesToKilobytes(fileSize);
                // Files smaller than MinSizeFileKBForThumbnail get no thumbnail, but they still
                // move the progress bar.
                if (KB >= Settings.Default.MinSizeFileKBForThumbnail)
                {
                    // Success is judged by the image the thumbnail call returns.
                    using (var thumb = ImageMagickExt.CreateThumbnail(completeFilePath, 160, 160))
                        AddResult(thumb != null, "Thumbnail saved: " + FileFunctions.getFilename(completeFilePath, true));
                    vProcessedCount++;
                }
            }
            vTotalCount++;
            // The bar is set before recursing, so it advances in the same depth-first order as the
            // walk.
            toolStripProgressBar1.Value = vTotalCount;
            
            foreach (TreeNode tn in treeNode.Nodes)
            {
                CreateThumbnailsRecursive(tn, ref vTotalCount, ref vProcessedCount);
            }
        }

        private void addThumbnailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The progress bar shows only during the run, as in startBulkRename, and the working
            // label gets back the text the per-file messages replace.
            string workingText = tslWorking.Text;
            ShowWorking();
            toolStripProgressBar1.Visible = true;
            // The run is synchronous on the UI thread. statusStrip1.Refresh in the loop is what
            // repaints the per-file messages.
            CreateThumbnailsCallRecursive(treeView1);
            toolStripProgressBar1.Visible = false;
            toolStripProgressBar1.Value = 0;
            tslWorking.Text = workingText;
            HideWorking();
        }

        /// <summary>
        /// The thumbnail is made from the file itself, since currentImage is not loaded while
        /// ShowImage is off. The returned image becomes currentImage, as on a save.
        /// </summary>
        private void addThumbnailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWorking();
            // The old image is disposed before it is replaced, so its resources are freed even
            // when the new call returns null.
            if (currentImage != null) currentImage.Dispose();
            currentImage = ImageMagickExt.CreateThumbnail(Settings.Default.LastSelectedFile, 160, 160);
            // A null result is logged as a failure, and currentImage is then left null.
            AddResult(currentImage != null, "Thumbnail saved: " + FileFunctions.getFilename(Settings.Default.LastSelectedFile, true));
            HideWorking();
        }
        private void btnClearSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Text = string.Empty;
            // An empty text removes the highlights and empties the match list, because SearchNodes
            // returns at once for empty text.
            setNewSearch(txtSearch.Text);
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the menu item and the reload button rebuild the tree from the same stored
            // folder.
            SetPath(Settings.Default.LastSelectedPath);
        }
        private void btnReloadTree_Click(object sender, EventArgs e)
        {
            SetPath(Settings.Default.LastSelectedPath);
        }
        private void cbShowImage_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.ShowImage = cbShowImage.Checked;
            Settings.Default.Save();
            // setImageAndVisibility runs after the setting is saved, because it reads ShowImage
            // from settings.
            setImageAndVisibility();
        }
        /// <summary>
        /// The location label and map icons are set with the metadata controls.
        /// </summary>
        private void cbUsePhotoLocation_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.UsePhotoLocation = cbUsePhotoLocation.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void setImageAndVisibility()
        {
            // With ShowImage on, the selected file is loaded into the preview. With it off, the
            // current image is released and the empty state is shown.
            if (Settings.Default.ShowImage)
            {
                SetImage(Settings.Default.LastSelectedFile);
                pbPreviewImage.Show();
            }
            else
            {
                // No image is loaded while ShowImage is off. The last file's image is dropped, so
                // that a save loads this file's own and does not write the other's pixels into it.
                if (currentImage != null) { currentImage.Dispose(); currentImage = null; }
                setNoImage();
            }
            // Refresh repaints the form at once, so the change shows before any long work that
            // follows.
            this.Refresh();
        }
        private void cbKeepTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            // The Keep checkboxes follow one pattern: the flag is stored and saved, then
            // setMetaTagControls applies it to the metadata controls.
            Settings.Default.KeepTitle = cbKeepTitle.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepSubject_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepSubject = cbKeepSubject.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepComments_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepComments = cbKeepComments.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepRating_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepRating = cbKeepRating.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepAuthor_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepAuthor = cbKeepAuthor.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepTags_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepKeywords = cbKeepTags.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepCopyright_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepCopyright = cbKeepCopyright.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepDateOriginal_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepDateOriginal = cbKeepDateOriginal.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepDateDigitized_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepDateDigitized = cbKeepDateDigitized.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepLatitude_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepLatitude = cbKeepLatitude.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void cbKeepLongitude_CheckedChanged(object sender, EventArgs e)
        {
            if (applyingSettings) return;
            Settings.Default.KeepLongitude = cbKeepLongitude.Checked;
            Settings.Default.Save();
            setMetaTagControls();
        }
        private void openFileLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Open the file location on Explorer, with the right click on file selected
            if (treeView1.SelectedNode != null)
            {
                // A file node holds its full path in Name, so Explorer can select it directly. A
                // node with an empty Name has its path built from the stored folder's parent and
                // the node's path in the tree.
                if (!string.IsNullOrEmpty(treeView1.SelectedNode.Name))
                {
                    // The /select switch opens the containing folder with the item highlighted.
                    // The path is quoted so spaces do not split it.
                    string arg = "/select, \"" + treeView1.SelectedNode.Name + "\"";
                    Process.Start("explorer.exe", arg);
                }
                else {
                    // For example, with stored path C:\Photos\Trip and node path Trip\Day1, this
                    // gives C:\Photos\Trip\Day1.
                    string StrPath = Path.GetDirectoryName(Settings.Default.LastSelectedPath) +
                        "\\" + treeView1.SelectedNode.FullPath;
                    string arg = "/select, \"" + StrPath + "\"";
                    Process.Start("explorer.exe", arg);
                }
            }

        }
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using(frmAbout dlg = new frmAbout(this))
            {
                // ShowDialog is modal, so the main form waits until the About box is closed.
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }
        /// <summary>
        /// The main form and all four child forms are given the same tooltip state. Each of those
        /// forms must already exist when this is called.
        /// </summary>
        internal void setHelpProvider()
        {
            if (Settings.Default.ShowTooltips)
            {
                CreateHelpProvider();
                formSettings.CreateHelpProvider();
                formMeta.CreateHelpProvider();
                formLog.CreateHelpProvider();
                formTemplate.CreateHelpProvider();
            }
            else
            {
                ClearHelpProvider();
                formSettings.ClearHelpProvider();
                formMeta.ClearHelpProvider();
                formLog.ClearHelpProvider();
                formTemplate.ClearHelpProvider();
            }
        }
        private void CreateHelpProvider()
        {
            // HelpButton appears in the title bar only when the form has no minimize and maximize
            // buttons.
            this.HelpButton = true;
            toolTip1.Active = true;
            //Specify the tooltip text for the button control.
            toolTip1.SetToolTip(pbAddMetaGPS, "Coming Soon");
            toolTip1.SetToolTip(btnChangeFolder, "Coming Soon");
            toolTip1.SetToolTip(btnReloadTree, "Coming Soon");
            toolTip1.SetToolTip(txtSearch, "Coming Soon");
            toolTip1.SetToolTip(btnSearch, "Coming Soon");
            toolTip1.SetToolTip(btnClearSearch, "Coming Soon");
            toolTip1.SetToolTip(pbPreviewImage, "Coming Soon");
            toolTip1.SetToolTip(pbAddMetaGPS, "Coming Soon");
            toolTip1.SetToolTip(pbMapIcon, "Coming Soon");
            toolTip1.SetToolTip(lblLocationTextBlack, "Coming Soon");
            toolTip1.SetToolTip(btnTemplate, "Coming Soon");
            toolTip1.SetToolTip(cbUseTemplate, "Coming Soon");
            // The tooltip texts join their lines with Environment.NewLine, so each sentence shows
            // on its own line.
            toolTip1.SetToolTip(cbUsePhotoLocation, "Do you want to use the GPS information in the EXIF data, to include information about the photo's location in the filename?" +
                Environment.NewLine + "If your photos are taken in the same locations, add them to the Common Locations list in Settings." +
                Environment.NewLine + "If you do not need Location information, turn this Off." +
                Environment.NewLine + "Off = Faster.");
            toolTip1.SetToolTip(cbShowImage, "Turn this off to skip loading and showing each image, if you do not need to see the picture to edit the filename." +
                Environment.NewLine + "Off = Faster.");
            toolTip1.SetToolTip(btnBulkRename, "Coming Soon");
            toolTip1.SetToolTip(lblTemplateFormat, "Coming Soon");
            toolTip1.SetToolTip(lblLastSelectedFolder, "Coming Soon");
            toolTip1.SetToolTip(txtLastSelectedFile, "Coming Soon");
            toolTip1.SetToolTip(txtNewFilename, "Coming Soon");
            toolTip1.SetToolTip(btnResetFilename, "Coming Soon");
            toolTip1.SetToolTip(lblExtension, "Coming Soon");
            toolTip1.SetToolTip(cbTitleCase, "Coming Soon");
            toolTip1.SetToolTip(cbReplaceUnderscores, "Coming Soon");
            toolTip1.SetToolTip(cbEditMeta, "Turn this off if you do not want to edit the EXIF Metadata. " +
                Environment.NewLine + "OFF = Faster.");
            toolTip1.SetToolTip(txtTitle, "Coming Soon");
            toolTip1.SetToolTip(txtSubject, "Coming Soon");
            toolTip1.SetToolTip(txtComments, "Coming Soon");
            toolTip1.SetToolTip(txtKeywords, "Coming Soon");
            toolTip1.SetToolTip(starRatingControl1, "Coming Soon");
            toolTip1.SetToolTip(cbKeepTitle, "Coming Soon");
            toolTip1.SetToolTip(cbKeepSubject, "Coming Soon");
            toolTip1.SetToolTip(cbKeepAuthor, "Coming Soon");
            toolTip1.SetToolTip(cbKeepComments, "Coming Soon");
            toolTip1.SetToolTip(cbKeepRating, "Coming Soon");
            toolTip1.SetToolTip(cbKeepTags, "Coming Soon");
            toolTip1.SetToolTip(cbKeepCopyright, "Coming Soon");
            toolTip1.SetToolTip(cbKeepDateOriginal, "Coming Soon");
            toolTip1.SetToolTip(cbKeepDateDigitized, "Coming Soon");
            toolTip1.SetToolTip(btnMeta, "Coming Soon");
            toolTip1.SetToolTip(btnDelete, "Coming Soon");
            toolTip1.SetToolTip(btnPrevSave, "Coming Soon");
            toolTip1.SetToolTip(btnPrevious, "Coming Soon");
            toolTip1.SetToolTip(btnSave, "Coming Soon");
            toolTip1.SetToolTip(btnNext, "Coming Soon");
            toolTip1.SetToolTip(btnSaveNext, "Coming Soon");
            toolTip1.SetToolTip(pbLog, "Coming Soon");
            toolTip1.SetToolTip(pbSettings, "Coming Soon");
        }
        private void ClearHelpProvider() {
            // Only the ToolTip is deactivated. Its texts stay assigned and show again once
            // CreateHelpProvider sets it active.
            toolTip1.Active = false; 
        }

        private void visitWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The home page opens through frmAbout's shared method, while the pages below are
            // built from AppURL here.
            frmAbout.OpenAppURL();
        }
        /// <summary>
        /// Pages open through explorer.exe, which hands them to the default browser.
        /// </summary>
        private void guideToNamingPhotosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", AppURL + "/guide");
        }
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", AppURL + "/updates");
        }
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings form is reused and shown modally, so the main form waits until it is
            // closed.
            formSettings.ShowDialog();
        }
        private void pbSettings_Click(object sender, EventArgs e)
        {
            formSettings.ShowDialog();
        }
        /// <summary>
        /// Every setting goes back to its default, after confirmation, and is applied again as
        /// Initialise and the settings dialog apply them.
        /// </summary>
        private void resetSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes.
            if (MessageBox.Show("Reset all settings to their defaults?", Properties.Resources.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Settings.Default.Reset();
            // applyingSettings is held while the defaults are applied, so control change handlers
            // don't save values back during setFormValues.
            applyingSettings = true;
            SetPriority();
            SetInterfaceColour();
            setFormValues();
            setHelpProvider();
            // The Send To shortcut is updated to match the default UseSendToShortcut value.
            FileFunctions.setSendToShortcut(Settings.Default.UseSendToShortcut);
            applyingSettings = false;
        }
        internal void showLog()
        {
            // The list is refilled first, so renames made since it was last shown appear.
            formLog.setFormValues();
            // ShowDialog is modal, so the main form waits until the log is closed.
            formLog.ShowDialog();
        }
        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLog();
        }
        private void pbLog_Click(object sender, EventArgs e)
        {
            showLog();
        }
        private void btnBulkRename_Click(object sender, EventArgs e)
        {
            startBulkRename();
        }
        private void bulkRenameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            startBulkRename();
        }
        private void startBulkRename()
        {
            // DoEvents lets pending messages, such as repaints, run before the working state is
            // shown.
            Application.DoEvents();
            ShowWorking();
            toolStripProgressBar1.Visible = true;
            // The working state and progress bar are shown only while frmBulkRename is
            // constructed, with the stored folder.
            frmBulkRename bulkDlg = new frmBulkRename(this, Settings.Default.LastSelectedPath);
            // The dialog shows the template that is saved in settings.
            bulkDlg.lblTemplateFormat.Text = Settings.Default.NamingTemplate;
            HideWorking();
            toolStripProgressBar1.Visible = false;
            toolStripProgressBar1.Value = 0;
            // Show is modeless, so the main form stays usable while the bulk rename window is
            // open.
            bulkDlg.Show();
        }
        internal void ShowWorking()
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The size is read from the selected file, so the large-file label reflects that file
            // and not the one being worked on.
            long fileSize = FileFunctions.FileSize(Settings.Default.LastSelectedFile);
            // A file larger than LargeFileMB megabytes shows lblWorking, unless lblLoading is
            // already visible. In that case lblWorking is hidden, so the two labels never show
            // together.
            if (!lblLoading.Visible)
            { if (FileFunctions.ConvertBytesToMegabytes(fileSize) > LargeFileMB) lblWorking.Visible = true; }
            else { lblWorking.Visible = false; }
            tslWorking.Visible = true;
            // setButtons reads tslWorking.Visible, so it must run after that has been set.
            setButtons();
            // Refresh repaints the form at once, so the cursor and labels show before the long
            // work starts.
            this.Refresh();
        }
        internal void HideWorking()
        {
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            lblWorking.Visible = false;
            tslWorking.Visible = false;
            // With tslWorking hidden again, setButtons turns the buttons back on. Save and Delete
            // come on only when the selected file exists.
            setButtons();
        }
        /// <summary>
        /// While work shows, the buttons that start other work are off, since BuildTree lets
        /// clicks through with Application.DoEvents. Save and Delete also need a file selected.
        /// Previous and Next are left to setPrevNextButtons.
        /// </summary>
        private void setButtons()
        {
            bool idle = !tslWorking.Visible;
            // Save and Delete are enabled only when the form is idle and the stored path is an
            // existing file. A folder path or an empty path leaves them off.
            bool isFile = idle && File.Exists(Settings.Default.LastSelectedFile);
            btnSave.Enabled = isFile;
            btnDelete.Enabled = isFile;
            btnChangeFolder.Enabled = idle;
            btnReloadTree.Enabled = idle;
            btnBulkRename.Enabled = idle;
        }
    }
}
