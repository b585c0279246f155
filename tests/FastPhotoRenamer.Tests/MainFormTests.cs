/*
 * Tests the main window's own actions by starting frmMain on a scratch folder through With, which
 * runs the test and then clears formChanged so that closing asks nothing. Test files come from
 * TestEnv.Jpeg, with EXIF tags from Tags. Results are read back from disk (Saved,
 * MetadataMain.ExtractGPSData), from the log, from the tree through Files and from named controls
 * through C. Message boxes are answered with TestEnv.Answer, which returns the titles of the boxes
 * shown during the action. Opened pages and Explorer calls are read from TestEnv.ExplorerLog.
 * Settings come from TestEnv.Settings and are saved or reloaded to stand for a restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FastPhotoRenamer.Objects;
using ImageMagick;
using Xunit;

namespace FastPhotoRenamer.Tests
{
    /// <summary>
    /// The main window's own jobs: saving a name, prompts, delete, search, the Keep boxes and the
    /// menu items of the menu bar, the tree menu and the location menu.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Shorthand for TestEnv.Get: returns the named member of the form as T.
        /// </summary>
        static T C<T>(object vForm, string vName) => TestEnv.Get<T>(vForm, vName);

        /// <summary>Starts the form on vDir, runs the test and closes the form without asking.</summary>
        static void With(string vDir, Action<frmMain> vTest)
        {
            // formChanged is cleared before Close so that no unsaved-changes prompt stops the
            // close. The IsDisposed check lets a test that already quit the form, such as
            // Exit_Quits, pass.
            frmMain form = TestEnv.Start(vDir);
            try { vTest(form); }
            finally { form.formChanged = false; if (!form.IsDisposed) form.Close(); }
        }

        /// <summary>Artist, copyright, (when given) the date taken and (when not 0) whole-degree GPS tags.</summary>
        static Action<ExifProfile> Tags(string vArtist, int vLat = 0, int vLon = 0, string vTaken = null) => x =>
        {
            x.SetValue(ExifTag.Artist, vArtist);
            x.SetValue(ExifTag.Copyright, "(c) " + vArtist);
            if (vTaken != null) x.SetValue(ExifTag.DateTimeOriginal, vTaken);
            // GPS is written only for a non-zero latitude, so vLon is ignored when vLat is 0.
            if (vLat == 0) return;
            // Whole degrees with zero minutes and seconds; the sign goes into the reference tag.
            // For example -35 gives "S" and 35/1, 0/1, 0/1.
            Rational[] D(int v) => new[] { new Rational((uint)Math.Abs(v), 1), new Rational(0, 1), new Rational(0, 1) };
            x.SetValue(ExifTag.GPSLatitudeRef, vLat < 0 ? "S" : "N");
            x.SetValue(ExifTag.GPSLatitude, D(vLat));
            x.SetValue(ExifTag.GPSLongitudeRef, vLon < 0 ? "W" : "E");
            x.SetValue(ExifTag.GPSLongitude, D(vLon));
        };

        /// <summary>The file's EXIF thumbnail width, artist, latitude reference, date taken and title.</summary>
        static string Saved(string vFile)
        {
            // The thumbnail or the profile may be null; each missing part then joins as an empty
            // field. So "160||N||" means a 160-wide thumbnail, no artist, latitude reference N,
            // and no date or title.
            using (var thumb = Common.ImageMagickExt.GetThumb(vFile))
            using (var image = new MagickImage(vFile))
            {
                IExifProfile x = image.GetExifProfile();
                return string.Join("|", thumb?.Width, x?.GetValue(ExifTag.Artist)?.Value, x?.GetValue(ExifTag.GPSLatitudeRef)?.Value,
                    x?.GetValue(ExifTag.DateTimeOriginal)?.Value, x?.GetValue(ExifTag.ImageDescription)?.Value);
            }
        }

        /// <summary>The file nodes of the tree, in tree order.</summary>
        static List<TreeNode> Files(TreeNodeCollection vNodes) =>
            vNodes.Cast<TreeNode>().SelectMany(n => (n.Name != "" ? new[] { n } : new TreeNode[0]).Concat(Files(n.Nodes))).ToList();

        /// <summary>Right-clicks the selected tree node, as the tree menu opens.</summary>
        static void RightClick(frmMain vForm)
        {
            var tree = C<TreeView>(vForm, "treeView1");
            var b = tree.SelectedNode.Bounds;
            // Calls the tree's MouseDown handler by name with a right-button event 2 pixels inside
            // the selected node's bounds, so the handler's hit test lands on that node.
            TestEnv.Call(vForm, "TreeView1_MouseDown", tree, new MouseEventArgs(MouseButtons.Right, 1, b.X + 2, b.Y + 2, 0));
        }

        [Theory]
        // Title Case and underscores, Detect Date, the template: each as set, by each save button.
        [InlineData("btnSave", "my_holiday photo.jpg", "My Holiday Photo.jpg", "T_")]
        [InlineData("btnSaveNext", "20190412_153045_beach.jpg", "2019-04-12 15.30.45 beach.jpg", "D_")]
        [InlineData("btnPrevSave", "beach.jpg", "beach Trip.jpg", "P")]
        public void SaveButtons_RenameWithTheOptionsSet_LogAndShowIt(string vButton, string vName, string vNewName, string vOptions)
        {
            // vOptions letters: T title case, _ remove underscores, D detect date, P use the
            // template. For example, row 2 with D and _ turns "20190412_153045_beach.jpg" into
            // "2019-04-12 15.30.45 beach.jpg", and row 3 with P gives "beach Trip.jpg" from
            // "<<Filename>> Trip".
            var s = TestEnv.Settings();
            s.DoTitleText = vOptions.Contains("T");
            s.DoRemoveUnderscores = vOptions.Contains("_");
            s.DetectDate = vOptions.Contains("D");
            s.DoUseTemplate = vOptions.Contains("P");
            s.NamingTemplate = "<<Filename>> Trip";
            string dir = TestEnv.NewFolder();
            string old = TestEnv.Jpeg(dir, vName), renamed = Path.Combine(dir, vNewName);
            // A second file in sub comes after the top-level file in the tree, so Save & Next has
            // somewhere to move.
            string other = TestEnv.Jpeg(Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName, "other.jpg");
            With(dir, form =>
            {
                TestEnv.Click(form, vButton);
                Assert.False(File.Exists(old));
                Assert.True(File.Exists(renamed));
                // The node follows the file; Save & Next moves on.
                var tree = C<TreeView>(form, "treeView1");
                // Files keeps the nodes with a non-empty Name, which holds the file path; the
                // top-level file comes first, so [0] is the renamed one.
                TreeNode node = Files(tree.Nodes)[0];
                Assert.Equal((renamed, vNewName), (Path.GetFullPath(node.Name), node.Text));
                Assert.Equal(vButton == "btnSaveNext" ? other : renamed, Path.GetFullPath(tree.SelectedNode.Name));
                // The newest log entry must record the old path, the new path and success.
                LogEntry logged = form.Log.Entries.Last();
                Assert.Equal((old, renamed, true), (logged.OldPath, Path.GetFullPath(logged.NewPath), logged.Success));
                Assert.Contains("Rename: " + old, C<RichTextBox>(form, "rtbResults").Text);
                Assert.True(C<Label>(form, "lblResults").Visible);

                // Clearing hides the label and leaves a single space and newline in the results
                // box.
                TestEnv.Click(form, "clearResultsToolStripMenuItem");
                Assert.False(C<Label>(form, "lblResults").Visible);
                Assert.Equal(" " + Environment.NewLine, C<RichTextBox>(form, "rtbResults").Text);
            });
        }

        [Theory]
        // The folder goes in once, in brackets; a name that holds it already, or that the
        // template gives it twice, keeps none.
        [InlineData("beach.jpg", "<<Filename>> <<Folder>>", "beach [Holiday]")]
        [InlineData("holiday beach.jpg", "<<Filename>> <<Folder>>", "holiday beach")]
        [InlineData("beach.jpg", "<<Folder>> <<Filename>> <<Folder>>", "beach")]
        public void FolderTag_AddsTheFolderNameOnce(string vName, string vTemplate, string vExpected)
        {
            TestEnv.Settings();
            // The file sits in a folder named "Holiday", which <<Folder>> uses; the returned name
            // has no extension.
            string path = TestEnv.Jpeg(Directory.CreateDirectory(Path.Combine(TestEnv.NewFolder(), "Holiday")).FullName, vName);
            // The form is only constructed, never shown, and using disposes it.
            using (var form = new frmMain(null))
                Assert.Equal(vExpected, form.parseFilename(path, true, false, false, vTemplate, false));
        }

        [Theory]
        [InlineData("bad/name")]
        [InlineData("")]
        public void InvalidOrEmptyName_ShowsTheMessageAndRenamesNothing(string vName)
        {
            // "bad/name" holds '/', which a file name can't hold, and expects one box titled
            // Resources.Problem. The empty name expects one box with an empty title.
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            string file = TestEnv.Jpeg(dir, "a.jpg");
            With(dir, form =>
            {
                C<TextBox>(form, "txtNewFilename").Text = vName;
                var titles = TestEnv.Answer(DialogResult.OK, () => TestEnv.Click(form, "btnSave"));
                Assert.Equal(new[] { vName == "" ? "" : Properties.Resources.Problem }, titles);
                // AllDirectories also catches a file the slash could have moved into a subfolder;
                // only a.jpg may remain.
                Assert.Equal(new[] { file }, Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
                Assert.DoesNotContain(form.Log.Entries, l => l.OldPath == file);
            });
        }

        /// <summary>
        /// Editing the name and then moving raises the ChangesLost box. Cancel keeps the node and
        /// the edit, Reset restores the suggestion so that no box follows, and OK drops the edit
        /// and moves.
        /// </summary>
        [Fact]
        public void UnsavedName_PromptsBeforeMoving()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            TestEnv.Jpeg(dir, "b.jpg");
            With(dir, form =>
            {
                var tree = C<TreeView>(form, "treeView1");
                var name = C<TextBox>(form, "txtNewFilename");
                // On start the first file is selected.
                TreeNode first = tree.SelectedNode;
                TestEnv.Click(form, "btnNext");
                TreeNode second = tree.SelectedNode;
                string suggested = name.Text;
                name.Text = "edited";
                Assert.Equal(new[] { Properties.Resources.ChangesLost }, TestEnv.Answer(DialogResult.Cancel, () => TestEnv.Click(form, "btnPrevious")));
                Assert.Equal((second, "edited"), (tree.SelectedNode, name.Text));
                // second.Name is the file path; a cancelled move renames nothing.
                Assert.True(File.Exists(second.Name));
                // Reset puts the suggested name back, and then nothing asks.
                TestEnv.Click(form, "btnResetFilename");
                Assert.Equal(suggested, name.Text);
                // An empty list from Answer means no box was shown.
                Assert.Empty(TestEnv.Answer(DialogResult.Cancel, () => TestEnv.Click(form, "btnPrevious")));
                Assert.Same(first, tree.SelectedNode);
                // OK drops the edit and moves.
                TestEnv.Click(form, "btnNext");
                name.Text = "edited";
                // Single: exactly one box, answered OK.
                Assert.Single(TestEnv.Answer(DialogResult.OK, () => TestEnv.Click(form, "btnPrevious")));
                Assert.Same(first, tree.SelectedNode);
            });
        }

        [Fact]
        public void Delete_RemovesTheFileOnlyAfterYes()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            TestEnv.Jpeg(dir, "b.jpg");
            With(dir, form =>
            {
                // The file the form has loaded on start, which Delete acts on.
                string file = Properties.Settings.Default.LastSelectedFile;
                // No must leave the file in place; the box title must be Resources.DeleteImage.
                Assert.Equal(new[] { Properties.Resources.DeleteImage }, TestEnv.Answer(DialogResult.No, () => TestEnv.Click(form, "btnDelete")));
                Assert.True(File.Exists(file));
                TestEnv.Answer(DialogResult.Yes, () => TestEnv.Click(form, "btnDelete"));
                Assert.False(File.Exists(file));
                var tree = C<TreeView>(form, "treeView1");
                // One file left gives the singular "1 Entry".
                Assert.Equal("1 Entry", C<ToolStripStatusLabel>(form, "tslCount").Text);
                // The rebuilt tree has no stale selection; Next goes to the file left.
                TestEnv.Click(form, "btnNext");
                Assert.Equal(Files(tree.Nodes).Single().Name, tree.SelectedNode.Name);
            });
        }

        [Fact]
        public void Search_HighlightsAndStepsThroughEveryMatchThenWraps()
        {
            // Three names hold "_x": a_x and b_x at the top and d_x in sub. c.jpg does not.
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a_x.jpg");
            TestEnv.Jpeg(dir, "b_x.jpg");
            string sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
            TestEnv.Jpeg(sub, "c.jpg");
            TestEnv.Jpeg(sub, "d_x.jpg");
            With(dir, form =>
            {
                var tree = C<TreeView>(form, "treeView1");
                List<TreeNode> matches = Files(tree.Nodes).Where(n => n.Text.Contains("_x")).ToList();
                // Typing "_X" in capitals still matches "_x" names, so the search ignores case.
                C<TextBox>(form, "txtSearch").Text = "_X";
                var shown = new List<TreeNode>();
                for (int i = 0; i < 4; i++)
                {
                    TestEnv.Click(form, "btnSearch");
                    shown.Add(tree.SelectedNode);
                }
                // Four clicks show the three matches in tree order and then wrap to the first.
                Assert.Equal(matches.Concat(matches.Take(1)), shown);
                // A file node is Tomato exactly when it matches.
                Assert.All(Files(tree.Nodes), n => Assert.Equal(matches.Contains(n), n.BackColor == System.Drawing.Color.Tomato));

                TestEnv.Click(form, "btnClearSearch");
                Assert.All(Files(tree.Nodes), n => Assert.NotEqual(System.Drawing.Color.Tomato, n.BackColor));
            });
        }

        [Fact]
        public void KeepBoxes_HoldTheirValuesOnTheNextFileAndAfterARestart()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg", Tags("Ann", -35, 138));
            TestEnv.Jpeg(dir, "b.jpg", Tags("Ann", -35, 138));
            With(dir, form =>
            {
                C<CheckBox>(form, "cbKeepCopyright").Checked = true;
                C<TextBox>(form, "txtCopyright").Text = "Mine";
                C<CheckBox>(form, "cbKeepLongitude").Checked = true;
                C<NumericUpDown>(form, "numLongitude").Value = 140.5m;
                string first = Properties.Settings.Default.LastSelectedFile;
                // Any prompt that the edits raise on moving is answered OK.
                TestEnv.Answer(DialogResult.OK, () => TestEnv.Click(form, "btnNext"));
                Assert.NotEqual(first, Properties.Settings.Default.LastSelectedFile);
                Assert.Equal(("Mine", "Ann", -35m, 140.5m), (C<TextBox>(form, "txtCopyright").Text, C<TextBox>(form, "txtAuthor").Text,
                    C<NumericUpDown>(form, "numLatitude").Value, C<NumericUpDown>(form, "numLongitude").Value));
            });
            // Rereads the stored settings, so the second form sees what the first one saved.
            Properties.Settings.Default.Reload();
            With(dir, form =>
            {
                Assert.True(C<CheckBox>(form, "cbKeepCopyright").Checked && C<CheckBox>(form, "cbKeepLongitude").Checked);
                Assert.Equal(("Mine", 140.5m), (C<TextBox>(form, "txtCopyright").Text, C<NumericUpDown>(form, "numLongitude").Value));
            });
        }

        [Fact]
        public void DatesOfZerosOrInAnotherForm_ShowThePlaceholderAndTheRestLoads()
        {
            // DateTimeOriginal is all zeros and DateTimeDigitized uses dashes. Both pickers must
            // show the placeholder 1980-01-01 12:00, and the latitude -35 must still load.
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg", x => { Tags("Ann", -35, 138, "0000:00:00 00:00:00")(x); x.SetValue(ExifTag.DateTimeDigitized, "2021-06-01 10:20:30"); });
            With(dir, form =>
            {
                var none = new DateTime(1980, 1, 1, 12, 0, 0); // as for a file with no date
                Assert.Equal((none, none, -35m), (C<DateTimePicker>(form, "dtpDateOriginal").Value,
                    C<DateTimePicker>(form, "dtpDateDigitized").Value, C<NumericUpDown>(form, "numLatitude").Value));
            });
        }

        [Fact]
        public void ReadOnly_IsSetAndDisabledFromTheTreeMenu()
        {
            // The set item shows only while the file is writable. Setting it updates the file and
            // the node's tooltip, and the disable item clears the flag again.
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            string file = TestEnv.Jpeg(dir, "a.jpg");
            With(dir, form =>
            {
                RightClick(form);
                Assert.True(C<ToolStripMenuItem>(form, "setReadOnlyToolStripMenuItem").Visible);
                TestEnv.Click(form, "setReadOnlyToolStripMenuItem");
                Assert.True(new FileInfo(file).IsReadOnly);
                Assert.Contains("Read-Only: \tTrue", C<TreeView>(form, "treeView1").SelectedNode.ToolTipText);
                RightClick(form);
                Assert.False(C<ToolStripMenuItem>(form, "setReadOnlyToolStripMenuItem").Visible);
                TestEnv.Click(form, "disableReadOnlyToolStripMenuItem");
                Assert.False(new FileInfo(file).IsReadOnly);
            });
        }

        [Fact]
        public void LocationMenu_AddsGpsFromTheBoxesAndFromACommonLocation()
        {
            // A common location is stored as latitude|longitude|description, each entry ending in
            // ';'; this one entry must give one menu item.
            var s = TestEnv.Settings();
            s.CommonLocations = "-33.5|151.25|Home;";
            string dir = TestEnv.NewFolder();
            string file = TestEnv.Jpeg(dir, "a.jpg");
            With(dir, form =>
            {
                C<NumericUpDown>(form, "numLatitude").Value = -34.9m;
                C<NumericUpDown>(form, "numLongitude").Value = 138.6m;
                TestEnv.Click(form, "addGPSDataToolStripMenuItem");
                MetadataMain.GPSData gps = MetadataMain.ExtractGPSData(file);
                // Values read back from EXIF degrees, minutes and seconds need not be exact, so
                // they are rounded to 4 places.
                Assert.Equal((-34.9, 138.6), (Math.Round(gps.latitudeDecimal, 4), Math.Round(gps.longitudeDecimal, 4)));

                // Rebuilding the menus does not add the entries twice.
                TestEnv.Call(form, "FillCommonLocations");
                var common = C<ToolStripMenuItem>(form, "setFromCommonLocationsToolStripMenuItem").DropDownItems;
                Assert.Single(common);
                Assert.Single(C<ToolStripMenuItem>(form, "toolStripMenuItem6").DropDownItems);
                // Clicking the entry writes its GPS to the file and also sets the latitude box.
                common[0].PerformClick();
                gps = MetadataMain.ExtractGPSData(file);
                Assert.Equal((-33.5, 151.25), (Math.Round(gps.latitudeDecimal, 4), Math.Round(gps.longitudeDecimal, 4)));
                Assert.Equal(-33.5m, C<NumericUpDown>(form, "numLatitude").Value);
            });
        }

        [Fact]
        public void PagesAndFileLocation_OpenThroughExplorer()
        {
            // Each item must add one line to ExplorerLog. The map URL is built from the tags' -35
            // and 138, and file location opens as "/select, " plus the path.
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            string file = TestEnv.Jpeg(dir, "a.jpg", Tags("Ann", -35, 138));
            With(dir, form =>
            {
                File.Delete(TestEnv.ExplorerLog);
                string[] items = { "openMapToolStripMenuItem", "guideToNamingPhotosToolStripMenuItem", "checkForUpdatesToolStripMenuItem",
                    "visitWebsiteToolStripMenuItem", "visitWebsiteToolStripMenuItem1", "openFileLocationToolStripMenuItem" };
                string[] lines = null;
                foreach (string item in items)
                {
                    // The line count before this click, 0 before the first.
                    int count = lines?.Length ?? 0;
                    TestEnv.Click(form, item);
                    // Polls every 50 ms, up to 100 times, until the log has more lines than before
                    // the click.
                    for (int i = 0; i < 100 && (lines = File.Exists(TestEnv.ExplorerLog) ? File.ReadAllLines(TestEnv.ExplorerLog) : new string[0]).Length == count; i++)
                        Thread.Sleep(50);
                }
                Assert.Equal(new[] { "https://www.openstreetmap.org/?mlat=-35&mlon=138", frmMain.AppURL + "/guide", frmMain.AppURL + "/updates",
                    frmMain.AppURL, frmMain.AppURL, "/select, " + file }, lines);
            });
        }

        [Theory]
        [InlineData("editTemplateToolStripMenuItem", typeof(frmTemplate))]
        [InlineData("bulkRenameToolStripMenuItem", typeof(frmBulkRename))]
        [InlineData("viewMetadataToolStripMenuItem", typeof(frmImageMetadata))]
        [InlineData("aboutToolStripMenuItem2", typeof(frmAbout))]
        [InlineData("pbSettings", typeof(frmSettings))]
        [InlineData("pbLog", typeof(frmLog))]
        public void MenuItemsAndIcons_OpenTheirWindows(string vControl, Type vWindow)
        {
            // A WinForms Timer still ticks while a modal window runs its message loop. It records
            // the first visible window of the expected type and closes it if modal; a modeless
            // window stays open and is found after the click.
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg", Tags("Ann"));
            With(dir, form =>
            {
                Form shown = null;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    shown = shown ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == vWindow && f.Visible);
                    if (shown != null && shown.Modal) shown.Close();
                };
                timer.Start();
                object control = TestEnv.Get<object>(form, vControl);
                // PictureBox has no PerformClick, so its protected OnClick is invoked by
                // reflection.
                if (control is PictureBox box) typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
                else TestEnv.Click(form, vControl);
                // The timer is disposed before the last lookup so no tick can close the window
                // between the lookup and the check.
                timer.Dispose();
                shown = shown ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == vWindow && f.Visible);
                Assert.NotNull(shown);
                // A modeless window is still open here and is closed.
                if (!shown.IsDisposed) shown.Close();
            });
        }

        [Theory]
        [InlineData("refreshToolStripMenuItem")]
        [InlineData("btnReloadTree")]
        public void Refresh_ListsFilesAddedSinceTheStart(string vControl)
        {
            // b.jpg is added after the form started; both controls must reload the tree and count
            // 2 files.
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            With(dir, form =>
            {
                TestEnv.Jpeg(dir, "b.jpg");
                TestEnv.Click(form, vControl);
                Assert.Equal("2 Entries", C<ToolStripStatusLabel>(form, "tslCount").Text);
            });
        }

        [Fact]
        public void Open_ShowsTheFolderChosenInTheFolderDialog()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder(), other = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            TestEnv.Jpeg(other, "b.jpg");
            TestEnv.Jpeg(other, "c.jpg");
            With(dir, form =>
            {
                // The folder dialog is answered OK with LastSelectedPath already set to other, and
                // the test expects other to be the folder then shown.
                Properties.Settings.Default.LastSelectedPath = other;
                TestEnv.Answer(DialogResult.OK, () => TestEnv.Click(form, "openToolStripMenuItem"));
                Assert.Equal("2 Entries", C<ToolStripStatusLabel>(form, "tslCount").Text);
                Assert.Equal(other, C<Label>(form, "lblLastSelectedPath").Text);
                // The new folder's first file is loaded, not the old folder's.
                string selected = Properties.Settings.Default.LastSelectedFile;
                Assert.Equal(other, Path.GetDirectoryName(selected));
                // With no naming option set, the suggested name is the file name without its
                // extension.
                Assert.Equal(Path.GetFileNameWithoutExtension(selected), C<TextBox>(form, "txtNewFilename").Text);
            });
        }

        [Fact]
        public void FolderWithNoImage_StartsAndMovesWithNothingSelected()
        {
            // Only an empty subfolder: the count is "0 Entries" and Previous must leave the
            // selection null without failing.
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            With(dir, form =>
            {
                Assert.Equal("0 Entries", C<ToolStripStatusLabel>(form, "tslCount").Text);
                TestEnv.Click(form, "btnPrevious");
                Assert.Null(C<TreeView>(form, "treeView1").SelectedNode);
            });
        }

        [Fact]
        public void TitleCase_WithNoNodeAfterARefresh_KeepsTheOption()
        {
            // Selecting the empty folder node and reloading leaves no file selected, and ticking
            // title case must still store DoTitleText.
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a_b.jpg");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            With(dir, form =>
            {
                var tree = C<TreeView>(form, "treeView1");
                // LastNode of the root is the sub folder, which holds no file.
                tree.SelectedNode = tree.Nodes[0].LastNode; // the empty folder, last in the tree
                TestEnv.Click(form, "btnReloadTree");
                C<CheckBox>(form, "cbTitleCase").Checked = true;
                Assert.True(Properties.Settings.Default.DoTitleText);
            });
        }

        [Fact]
        public void Preview_StaysUsable_WithABrokenThumbnailOrAFileGone()
        {
            // b.jpg gets an EXIF thumbnail that is not an image. With PreferThumbnail on and no
            // minimum size, the form tries it and must still show the 64-wide picture. After b is
            // deleted, toggling cbShowImage must keep b selected and leave a preview.
            var s = TestEnv.Settings();
            s.PreferThumbnail = true;
            s.MinSizeFileKBForThumbnail = 0;
            string dir = TestEnv.NewFolder(), b = Path.Combine(dir, "b.jpg");
            // Little-endian EXIF: IFD0 (Orientation), then IFD1 whose 8 thumbnail bytes are no image.
            string hex = "457869660000" + "49492A0008000000" + "0100" + "120103000100000001000000" + "1A000000" +
                "0200" + "010204000100000038000000" + "020204000100000008000000" + "00000000" + "FFD8FFDB00000000";
            using (var image = new MagickImage(MagickColors.SkyBlue, 64, 48))
            {
                // The hex text becomes bytes two characters at a time, and those bytes become the
                // image's EXIF profile.
                image.SetProfile(new ExifProfile(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray()));
                image.Write(b, MagickFormat.Jpeg);
            }
            // With is passed a.jpg's path rather than the folder.
            With(TestEnv.Jpeg(dir, "a.jpg"), form =>
            {
                var tree = C<TreeView>(form, "treeView1");
                tree.SelectedNode = Files(tree.Nodes).Single(n => n.Name == b);
                Assert.Equal(64, form.pbPreviewImage.Image.Width); // a disposed preview throws
                File.Delete(b);
                var show = C<CheckBox>(form, "cbShowImage");
                show.Checked = false;
                show.Checked = true;
                Assert.Equal(b, Properties.Settings.Default.LastSelectedFile);
                Assert.NotEqual(0, form.pbPreviewImage.Image.Width);
            });
        }

        [Fact]
        public void Thumbnails_AreAddedToTheFileAndToEveryJpegBelowTheFolder()
        {
            // a.jpg has big-endian GPS and no artist; after its thumbnail is added its latitude
            // must still read 48.8584. The bulk item then also covers b in sub, which must keep
            // artist Bob, reference N and its date.
            var s = TestEnv.Settings();
            s.MinSizeFileKBForThumbnail = 0;
            string dir = TestEnv.NewFolder();
            // A big file (libgdiplus then reads its items from the stream) with big-endian GPS.
            string a = Path.Combine(dir, "a.jpg");
            using (var image = new MagickImage("plasma:", 800, 600)) { image.SetProfile(new ExifProfile(TestEnv.BigEndianGpsExif())); image.Write(a, MagickFormat.Jpeg); }
            string b = TestEnv.Jpeg(Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName, "b.jpg", Tags("Bob", 51, -1, "2022:01:02 03:04:05"));
            With(dir, form =>
            {
                var results = C<RichTextBox>(form, "rtbResults");
                TestEnv.Click(form, "addThumbnailToolStripMenuItem");
                Assert.Contains("Thumbnail saved: a.jpg", results.Text);
                Assert.Equal("160||N||", Saved(a));
                Assert.Equal(48.8584, MetadataMain.ExtractGPSData(a).latitudeDecimal, 4);
                TestEnv.Click(form, "clearResultsToolStripMenuItem");
                TestEnv.Click(form, "addThumbnailsToolStripMenuItem");
                Assert.Contains("Thumbnail saved: a.jpg", results.Text);
                Assert.Contains("Thumbnail saved: b.jpg", results.Text);
                // The results label turns colourAlertGreen after the bulk thumbnails.
                Assert.Equal(form.colourAlertGreen, C<Label>(form, "lblResults").BackColor);
                Assert.Equal("160|Bob|N|2022:01:02 03:04:05|", Saved(b));
            });
        }

        [Fact]
        public void SaveWithEditMetadata_WritesTheBoxesAndKeepsTheOtherTagsAndTheThumbnail()
        {
            // DoRemoveUnderscores renames my_photo.jpg to "my photo.jpg". The saved file must have
            // a 160-wide thumbnail, keep Ann, S and the date, and gain the title Harbour.
            var s = TestEnv.Settings();
            s.EditMetadata = true;
            s.SaveThumbnails = true;
            s.MinSizeFileKBForThumbnail = 0;
            s.DoRemoveUnderscores = true;
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "my_photo.jpg", Tags("Ann", -35, 138, "2021:06:15 10:20:30"));
            With(dir, form =>
            {
                C<TextBox>(form, "txtTitle").Text = "Harbour";
                TestEnv.Click(form, "btnSave");
            });
            // The file is renamed first, so the metadata goes to the new name.
            Assert.Equal("160|Ann|S|2021:06:15 10:20:30|Harbour", Saved(Path.Combine(dir, "my photo.jpg")));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Save_AfterShowImageIsTurnedOff_KeepsEachFilesOwnPicture(bool vSaveThumbnails)
        {
            // a.jpg comes from TestEnv.Jpeg and b.jpg is plain red. With the preview off, saving b
            // must not write a's picture into it, so each file must still compare within 0.1
            // root-mean-square of its image before.
            var s = TestEnv.Settings();
            s.EditMetadata = true;
            s.SaveThumbnails = vSaveThumbnails;
            s.MinSizeFileKBForThumbnail = 0;
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            using (var red = new MagickImage(MagickColors.Red, 64, 48)) red.Write(Path.Combine(dir, "b.jpg"), MagickFormat.Jpeg);
            // Every file's image is loaded before the form starts, as the reference to compare
            // against.
            var before = Directory.GetFiles(dir).ToDictionary(f => f, f => new MagickImage(f));
            With(dir, form =>
            {
                C<CheckBox>(form, "cbShowImage").Checked = false;
                TestEnv.Click(form, "btnNext");
                TestEnv.Click(form, "btnSave");
            });
            Assert.All(before, f => { using (var after = new MagickImage(f.Key)) Assert.True(after.Compare(f.Value, ErrorMetric.RootMeanSquared) < 0.1); });
        }

        [Fact]
        public void LosslessCompression_ReportsTheSavedPercentage()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            string file = Path.Combine(dir, "a.jpg");
            // A 200×200 JPEG written by System.Drawing, which lossless compression can shrink.
            using (var image = new System.Drawing.Bitmap(200, 200)) image.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
            long before = new FileInfo(file).Length;
            With(dir, form =>
            {
                TestEnv.Click(form, "losslessCompressionToolStripMenuItem");
                long saved = before - new FileInfo(file).Length;
                Assert.True(saved > 0);
                // The message gives saved / before × 100 rounded to 2 places; for example 100
                // bytes saved of 1000 reads "10% (".
                Assert.Contains("Lossless Compression saved " + Math.Round((float)saved / before * 100, 2) + "% (", C<RichTextBox>(form, "rtbResults").Text);
            });
        }

        [Fact]
        public void ResetSettings_AfterYes_PutsTheDefaultsBack()
        {
            var s = TestEnv.Settings();
            s.DoTitleText = true;
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a_b.jpg");
            With(dir, form =>
            {
                // No keeps the option.
                TestEnv.Answer(DialogResult.No, () => TestEnv.Click(form, "resetSettingsToolStripMenuItem"));
                Assert.True(s.DoTitleText);
                // The reset path is gone too, so the folder dialog asks again.
                var titles = TestEnv.Answer(DialogResult.Yes, () => TestEnv.Click(form, "resetSettingsToolStripMenuItem"));
                // The two windows are the reset confirmation and the folder dialog that follows
                // it.
                Assert.Equal(2, titles.Count);
                Assert.False(s.DoTitleText || C<CheckBox>(form, "cbTitleCase").Checked);
            });
        }

        [Theory]
        [InlineData(DialogResult.No)]
        [InlineData(DialogResult.Yes)]
        public void ReadWarning_DeclinedQuits_AcceptedIsNotAskedAgain(DialogResult vAnswer)
        {
            // With ReadWarning stored as false, start shows a "Warning" box. No must leave the
            // form closing, and Yes must show it and store ReadWarning as true.
            var s = TestEnv.Settings();
            s.ReadWarning = false;
            s.Save();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            frmMain form = null;
            Application.DoEvents(); // ends the quit that closing the last test's form posted
            // form is assigned inside the action because the box appears while Start runs.
            Assert.Equal(new[] { "Warning" }, TestEnv.Answer(vAnswer, () => form = TestEnv.Start(dir)));
            try
            {
                Assert.Equal(vAnswer == DialogResult.No, form.formClosing);
                Assert.Equal(vAnswer == DialogResult.Yes, form.Visible);
            }
            finally { if (!form.IsDisposed) form.Close(); }
            s.Reload();
            Assert.Equal(vAnswer == DialogResult.Yes, s.ReadWarning);
        }

        [Fact]
        public void Exit_Quits()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            With(dir, form =>
            {
                TestEnv.Click(form, "exitToolStripMenuItem");
                // Exit leaves the form closing and hidden; With then skips the Close.
                Assert.True(form.formClosing);
                Assert.False(form.Visible);
            });
        }
    }
}
