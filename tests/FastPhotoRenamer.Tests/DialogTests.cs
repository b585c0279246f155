/*
 * Drives each dialog of the main form end to end. A test builds settings and a folder of JPEGs
 * through TestEnv, starts frmMain on the folder and reaches controls by name through Ctl. For a
 * modal dialog, a handler is registered with TestEnv.OnDialog before the click that opens it, and
 * each handler ends by pressing OK or Cancel or closing the dialog. Modeless windows (Bulk Rename,
 * Image Metadata) are found through Application.OpenForms or a field of the form instead.
 * Assertions then check the files on disk, the stored settings and the main form's state, and the
 * main form is closed in a finally block.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ImageMagick;
using Xunit;

namespace FastPhotoRenamer.Tests
{
    /// <summary>
    /// The dialogs as frmMain creates and opens them: Settings, Log, Template, Image Metadata,
    /// Bulk Rename and About.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Shorthand for TestEnv.Get: returns the member named vName of the form as T. It is used
        /// for controls and also for components such as toolTip1. vForm is typed object so it also
        /// takes the dialog passed to an OnDialog handler.
        /// </summary>
        static T Ctl<T>(object vForm, string vName) => TestEnv.Get<T>(vForm, vName);

        /// <summary>
        /// Text of column vColumn for each item, in list order; column 0 is the item's own text.
        /// ObjectListView derives from ListView, so this also reads the shown cells of olvFiles,
        /// olvResults and olvLog, e.g. column 1 of olvFiles and column 2 of olvLog hold full paths.
        /// </summary>
        static string[] Rows(ListView vList, int vColumn = 0) =>
            vList.Items.Cast<ListViewItem>().Select(i => i.SubItems[vColumn].Text).ToArray();

        /// <summary>
        /// Sets one option of each kind in frmSettings and checks that OK applies them to the
        /// running process and form at once. It then rereads the stored settings as a restart
        /// would, and checks that removing the location and the Send To entry is stored too.
        /// </summary>
        [Fact]
        public void Settings_OK_SavesAppliesAndKeepsAfterRestart()
        {
            var s = TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            // The Send To shortcut is named after the running process; the test only checks that
            // this file appears when cbUseSendToShortcut is ticked and goes when it is cleared.
            string link = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Microsoft", "Windows", "SendTo", Process.GetCurrentProcess().ProcessName + ".lnk");

            frmMain form = TestEnv.Start(dir);
            try
            {
                // The handler is registered before the menu click that opens frmSettings.
                TestEnv.OnDialog<frmSettings>(d =>
                {
                    Ctl<ComboBox>(d, "cboPriority").SelectedItem = "High";
                    Ctl<CheckBox>(d, "cbDarkMode").Checked = true;
                    Ctl<CheckBox>(d, "cbPreferThumbnail").Checked = true;
                    Ctl<CheckBox>(d, "cbUseLog").Checked = false;
                    Ctl<CheckBox>(d, "cbShowTooltips").Checked = false;
                    Ctl<CheckBox>(d, "cbUseSendToShortcut").Checked = true;
                    Ctl<TextBox>(d, "txtDescription").Text = "Home Beach";
                    Ctl<NumericUpDown>(d, "numLatitude").Value = -35.14m;
                    Ctl<NumericUpDown>(d, "numLongitude").Value = 138.52m;
                    // btnAddLocation comes before btnOK so the location typed into the three boxes
                    // is in the list that OK keeps; it is read back later as ("Home Beach",
                    // -35.14, 138.52) with doubles in place of these decimals.
                    TestEnv.Click(d, "btnAddLocation");
                    TestEnv.Click(d, "btnOK");
                });
                TestEnv.Click(form, "settingsToolStripMenuItem");

                // Applied at once.
                Assert.Equal(ProcessPriorityClass.High, Process.GetCurrentProcess().PriorityClass);
                // The test takes BackColor LightGray as the sign that dark mode was applied, and
                // an inactive toolTip1 as the sign that the cleared Show Tooltips box took effect
                // without a restart.
                Assert.Equal(Color.LightGray, form.BackColor);
                Assert.False(Ctl<ToolTip>(form, "toolTip1").Active);
                Assert.True(File.Exists(link));
            }
            finally { form.Close(); }

            // A restart reads the saved values back.
            s.Reload();
            // Reload rereads the stored values and drops the ones only held in memory, so these
            // checks pass only if OK saved the values and did not just set them.
            Assert.Equal("High", s.Priority);
            Assert.True(s.DarkMode && s.PreferThumbnail && s.UseSendToShortcut);
            Assert.False(s.UseLog || s.ShowTooltips);
            // A second form on the same folder stands for the restart; its CommonLocations can
            // only come from the stored setting.
            form = TestEnv.Start(dir);
            try
            {
                // Assert.Single both checks that exactly one location was kept and returns it.
                var home = Assert.Single(form.CommonLocations);
                Assert.Equal(("Home Beach", -35.14, 138.52), (home.Description, home.Latitude, home.Longitude));

                // The dialog shows them again; removing the location and the Send To entry.
                TestEnv.OnDialog<frmSettings>(d =>
                {
                    // The reopened dialog must show the stored "High" again, and the location list
                    // must hold the one saved entry.
                    Assert.Equal("High", Ctl<ComboBox>(d, "cboPriority").Text);
                    var list = Ctl<ListView>(d, "lvLocations");
                    Assert.Equal(new[] { "Home Beach" }, Rows(list));
                    // The row is selected before btnRemoveLocation is clicked, since the removal
                    // goes by the selected row.
                    list.Items[0].Selected = true;
                    TestEnv.Click(d, "btnRemoveLocation");
                    Ctl<ComboBox>(d, "cboPriority").SelectedItem = "Normal";
                    Ctl<CheckBox>(d, "cbUseSendToShortcut").Checked = false;
                    TestEnv.Click(d, "btnOK");
                });
                TestEnv.Click(form, "settingsToolStripMenuItem");
                // After OK the form's list is empty and the cleared Send To box has removed the
                // shortcut file.
                Assert.Empty(form.CommonLocations);
                Assert.False(File.Exists(link));
            }
            finally { form.Close(); }
            s.Reload();
            // With its only location removed, the stored CommonLocations is the empty string, not
            // null; Assert.Equal tells the two apart.
            Assert.Equal("", s.CommonLocations);
        }

        /// <summary>
        /// Renames the one file through the main form, then opens frmLog and reads the cells of its
        /// last row, which must describe that rename.
        /// </summary>
        [Fact]
        public void Log_ListsTheMainFormsRename()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            string old = TestEnv.Jpeg(dir, "a_one.jpg");
            frmMain form = TestEnv.Start(dir);
            try
            {
                Ctl<TextBox>(form, "txtNewFilename").Text = "renamed";
                TestEnv.Click(form, "btnSave");
                Assert.True(File.Exists(Path.Combine(dir, "renamed.jpg")));

                // Filled inside the handler and checked only after the menu click returns, when
                // the dialog is closed.
                string[] last = null;
                TestEnv.OnDialog<frmLog>(d =>
                {
                    // The last row is the newest entry. Its cells are read as text: index 1 must
                    // be the old full path, 2 the new path, and 3 and 4 the texts "True" and
                    // "False".
                    last = d.olvLog.Items[d.olvLog.Items.Count - 1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text).ToArray();
                    d.Close();
                });
                TestEnv.Click(form, "logToolStripMenuItem");
                Assert.Equal(old, last[1]);
                // Only the file name of the new path is compared, so the check holds whatever
                // directory form the log writes.
                Assert.Equal("renamed.jpg", Path.GetFileName(last[2]));
                Assert.Equal(new[] { "True", "False" }, last.Skip(3).Take(2));
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// Cancel must leave the stored template, the template shown on the main form and the
        /// suggested name as they were. OK must trim the typed text, store it and apply it to the
        /// current file's suggested name.
        /// </summary>
        [Fact]
        public void Template_OKChangesTemplateAndName_CancelChangesNothing()
        {
            var s = TestEnv.Settings();
            s.DoUseTemplate = true;
            // With "<<Filename>>" alone the template adds nothing, so before is the plain
            // suggestion for a_one.jpg and the later name can be checked as "Trip " + before.
            s.NamingTemplate = "<<Filename>>";
            s.Save();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a_one.jpg");
            frmMain form = TestEnv.Start(dir);
            try
            {
                var name = Ctl<TextBox>(form, "txtNewFilename");
                // The template as the main form shows it.
                var shown = Ctl<TextBox>(form, "lblTemplateFormat");
                string before = name.Text;

                TestEnv.OnDialog<frmTemplate>(d =>
                {
                    Assert.Equal("<<Filename>>", d.txtTemplate.Text);
                    d.txtTemplate.Text = "Cancelled <<Filename>>";
                    TestEnv.Click(d, "btnCancel");
                });
                TestEnv.Click(form, "btnTemplate");
                Assert.Equal("<<Filename>>", s.NamingTemplate);
                Assert.Equal("<<Filename>>", shown.Text);
                Assert.Equal(before, name.Text);

                TestEnv.OnDialog<frmTemplate>(d =>
                {
                    Assert.Equal("<<Filename>>", d.txtTemplate.Text);
                    // The spaces around the text check that OK trims it: the stored value must be
                    // "Trip <<Filename>>".
                    d.txtTemplate.Text = " Trip <<Filename>> ";
                    TestEnv.Click(d, "btnOK");
                });
                TestEnv.Click(form, "btnTemplate");
                Assert.Equal("Trip <<Filename>>", s.NamingTemplate);
                Assert.Equal("Trip <<Filename>>", shown.Text);
                // The placeholder is filled with the same text as before, so only the prefix "Trip
                // " is new.
                Assert.Equal("Trip " + before, name.Text);
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// btnMeta opens formMeta without blocking, so it is visible right after the click. Its
        /// read-only text lists each tag as "Name = value".
        /// </summary>
        [Fact]
        public void ViewMetadata_ListsTheJpegsTags()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            // The callback fills the EXIF profile that is written with the new JPEG.
            TestEnv.Jpeg(dir, "tagged.jpg", x =>
            {
                x.SetValue(ExifTag.Artist, "Ann Example");
                x.SetValue(ExifTag.Copyright, "CC BY");
            });
            frmMain form = TestEnv.Start(dir);
            try
            {
                TestEnv.Click(form, "btnMeta");
                Assert.True(form.formMeta.Visible);
                string text = form.formMeta.txtMetadata.Text;
                Assert.Contains("Artist = Ann Example", text);
                Assert.Contains("Copyright = CC BY", text);
                Assert.True(form.formMeta.txtMetadata.ReadOnly);
            }
            finally { form.formMeta.Close(); form.Close(); }
        }

        /// <summary>
        /// Builds 30 top-level files plus one z_sub.jpg in sub and one in sub/deeper, 32 rows in
        /// all. It then checks the proposals, rule add and delete, list syncing, row removal, Go
        /// and the log link.
        /// </summary>
        [Fact]
        public void BulkRename_ListsRulesRemoveGoAndLog()
        {
            var s = TestEnv.Settings();
            s.NamingTemplate = "Trip <<Filename>>";
            s.Save();
            string dir = TestEnv.NewFolder();
            string first = TestEnv.Jpeg(dir, "a_00.jpg");
            // Copies the first file to a_01.jpg … a_29.jpg, giving 30 identical files a_00 … a_29
            // at the top level.
            for (int i = 1; i < 30; i++) File.Copy(first, Path.Combine(dir, $"a_{i:00}.jpg"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            TestEnv.Jpeg(Path.Combine(dir, "sub"), "z_sub.jpg");
            Directory.CreateDirectory(Path.Combine(dir, "sub", "deeper"));
            // Two files share the name z_sub.jpg in different folders, so that the removal step
            // can show it goes by row and not by name.
            TestEnv.Jpeg(Path.Combine(dir, "sub", "deeper"), "z_sub.jpg");

            frmMain form = TestEnv.Start(dir);
            frmBulkRename dlg = null;
            try
            {
                TestEnv.Click(form, "btnBulkRename");
                // frmBulkRename is modeless, so the click returns with it open and it is fetched
                // from Application.OpenForms; Single also asserts that only one is open.
                dlg = Application.OpenForms.OfType<frmBulkRename>().Single();
                var files = Ctl<ObjectListView>(dlg, "olvFiles");
                var results = Ctl<ObjectListView>(dlg, "olvResults");
                // Row by row, each file beside its proposed name ("a_07.jpg" -> "Trip A 07.jpg").
                void Proposals(string vWord)
                {
                    // For each olvFiles row the expected olvResults row is vWord + " A " + the
                    // name after its first two characters, or vWord + " Z Sub.jpg" for z_sub.jpg.
                    // For example "a_29.jpg" gives "Tour A 29.jpg" under the replace rule.
                    // Comparing whole sequences also checks that both lists have the same count
                    // and order.
                    string[] names = Rows(files);
                    Assert.Equal(names.Select(n => n == "z_sub.jpg" ? vWord + " Z Sub.jpg" : vWord + " A " + n.Substring(2)), Rows(results));
                }
                // The dialog opens on the main form's folder.
                Assert.Equal(dir, dlg.lblLastSelectedPath.Text);
                Assert.Equal(32, files.Items.Count);
                // Files of the sub folders are listed after the top-level ones.
                Assert.Equal("z_sub.jpg", Rows(files).Last());
                Proposals("Trip");

                // A replace rule changes the proposals; Del takes it out again.
                Ctl<CheckBox>(dlg, "cbReplaceText").Checked = true;
                // With the rule Trip → Tour every proposal's first word changes, which
                // Proposals("Tour") checks row by row.
                Ctl<TextBox>(dlg, "txtFind").Text = "Trip";
                Ctl<TextBox>(dlg, "txtReplaceWith").Text = "Tour";
                TestEnv.Click(dlg, "btnReplaceAdd");
                Proposals("Tour");
                // Deleting rule 0, the only rule, brings the proposals back to the template's own
                // "Trip".
                Ctl<ObjectListView>(dlg, "olvReplaceText").SelectedIndex = 0;
                TestEnv.Click(dlg, "btnDelReplace");
                Proposals("Trip");
                // A find text of invalid characters alone adds no rule.
                Ctl<TextBox>(dlg, "txtFind").Text = "?";
                // Proposals still matching "Trip" shows that no rule was added; the rule list
                // itself is not inspected.
                TestEnv.Click(dlg, "btnReplaceAdd");
                Proposals("Trip");

                // Selecting or scrolling one list keeps the other on the same rows.
                TestEnv.Call(dlg, "ItemFilesHover", files, 20);
                Assert.Equal(20, results.SelectedIndex);
                // Focus goes to results while files is scrolled by 100. The NotEqual check proves
                // that the scroll moved, so the equality that follows means something.
                results.Focus();
                files.LowLevelScroll(0, 100);
                Assert.NotEqual(0, files.LowLevelScrollPosition.Y);
                Assert.Equal(files.LowLevelScrollPosition, results.LowLevelScrollPosition);

                // Remove drops the row from both lists, after the reloads too.
                files.SelectedIndex = 1;
                string removed = Rows(files)[1];
                Ctl<ToolStripMenuItem>(dlg, "removeToolStripMenuItem").PerformClick();
                // 32 rows less the removed one gives 31.
                Assert.Equal(31, files.Items.Count);
                Assert.DoesNotContain(removed, Rows(files));
                Proposals("Trip");
                // Of two rows with one name, the selected one goes (sub/deeper's, scanned last).
                files.SelectedIndex = 30;
                Ctl<ToolStripMenuItem>(dlg, "removeToolStripMenuItem").PerformClick();
                Assert.Equal(Path.Combine(dir, "sub", "z_sub.jpg"), Rows(files, 1).Last());

                // Go renames the 30 rows left: 29 a_ files to "Trip A nn.jpg" and sub's file to
                // "Trip Z Sub.jpg". The removed a_ file and deeper's file keep their names, so 30
                // "Trip *.jpg" files exist across all folders.
                TestEnv.Click(dlg, "btnGo");
                Assert.True(File.Exists(Path.Combine(dir, removed)));
                Assert.True(File.Exists(Path.Combine(dir, "sub", "Trip Z Sub.jpg")));
                Assert.True(File.Exists(Path.Combine(dir, "sub", "deeper", "z_sub.jpg")));
                Assert.Equal(30, Directory.GetFiles(dir, "Trip *.jpg", SearchOption.AllDirectories).Length);
                // Every remaining row is coloured with the main form's colourAlertGreen after Go.
                Assert.All(files.Items.Cast<ListViewItem>(), i => Assert.Equal(form.colourAlertGreen, i.BackColor));

                // The result message opens the log with the bulk renames.
                string[] logged = null;
                // Column 2 of the log holds the new paths. The last 30 entries must match the 30
                // results in row order, compared by file name.
                TestEnv.OnDialog<frmLog>(d => { logged = Rows(d.olvLog, 2); d.Close(); });
                // Invoked by name with a null sender, standing in for a click on the result label.
                TestEnv.Call(dlg, "lblResultText_Click", null, EventArgs.Empty);
                Assert.Equal(Rows(results), logged.Skip(logged.Length - 30).Select(Path.GetFileName));
            }
            finally { dlg?.Dispose(); form.Close(); }
        }

        /// <summary>
        /// A template changed from the bulk rename window must change its label, its proposals and
        /// the names Go gives, not only the stored value.
        /// </summary>
        [Fact]
        public void BulkRename_ChangeTemplate_ProposesAndRenamesWithIt()
        {
            var s = TestEnv.Settings();
            s.NamingTemplate = "Trip <<Filename>>";
            s.Save();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a_one.jpg");
            frmMain form = TestEnv.Start(dir);
            frmBulkRename dlg = null;
            try
            {
                TestEnv.Click(form, "btnBulkRename");
                dlg = Application.OpenForms.OfType<frmBulkRename>().Single();
                // The handler is registered before btnTemplate on the bulk dialog opens
                // frmTemplate.
                TestEnv.OnDialog<frmTemplate>(d =>
                {
                    d.txtTemplate.Text = "Tour <<Filename>>";
                    TestEnv.Click(d, "btnOK");
                });
                TestEnv.Click(dlg, "btnTemplate");
                Assert.Equal("Tour <<Filename>>", dlg.lblTemplateFormat.Text);
                // "a_one.jpg" under "Tour <<Filename>>" becomes "Tour A One.jpg": the underscore
                // becomes a space and each word is capitalised.
                Assert.Equal(new[] { "Tour A One.jpg" }, Rows(Ctl<ObjectListView>(dlg, "olvResults")));

                TestEnv.Click(dlg, "btnGo");
                // The folder then holds only the renamed file.
                Assert.Equal(new[] { "Tour A One.jpg" }, Directory.GetFiles(dir).Select(Path.GetFileName));
            }
            finally { dlg?.Dispose(); form.Close(); }
        }

        /// <summary>
        /// Renames the same file in two bulk runs, unticked first and then ticked, and compares its
        /// bytes with the original each time.
        /// </summary>
        [Fact]
        public void BulkRename_LosslessCompression_CompressesOnlyWhenTicked()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            // Written without optimised Huffman tables, so lossless compression shrinks it.
            using (var image = new MagickImage("plasma:", 64, 48))
            {
                image.Settings.SetDefine(MagickFormat.Jpeg, "optimize-coding", "false");
                image.Write(Path.Combine(dir, "a_one.jpg"));
            }
            // The bytes before any run.
            byte[] before = File.ReadAllBytes(Path.Combine(dir, "a_one.jpg"));
            frmMain form = TestEnv.Start(dir);
            try
            {
                // The unticked run goes first and must leave the bytes identical, so the ticked
                // run still starts from the unoptimised file and can shrink it.
                foreach (bool ticked in new[] { false, true })
                {
                    TestEnv.Click(form, "btnBulkRename");
                    var dlg = Application.OpenForms.OfType<frmBulkRename>().Single();
                    Ctl<CheckBox>(dlg, "cbUseLosslessCompression").Checked = ticked;
                    TestEnv.Click(dlg, "btnGo");
                    dlg.Dispose();
                    // The folder holds one file after each run, but its name changes with the
                    // rename, so it is found by listing rather than by name.
                    byte[] after = File.ReadAllBytes(Directory.GetFiles(dir).Single());
                    if (ticked) Assert.True(after.Length < before.Length);
                    else Assert.Equal(before, after);
                }
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// The About title must equal Resources.Title. Opening the website is observed through the
        /// lines written to TestEnv.ExplorerLog.
        /// </summary>
        [Fact]
        public void About_ShowsTitleAndVisitWebsiteOpensThePage()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            frmMain form = TestEnv.Start(dir);
            try
            {
                // Deleted first so that only the line from this click is read.
                File.Delete(TestEnv.ExplorerLog);
                string title = null;
                TestEnv.OnDialog<frmAbout>(d =>
                {
                    title = Ctl<Label>(d, "lblTitle").Text;
                    // Invoked by name with null sender and arguments.
                    TestEnv.Call(d, "llWebsite_LinkClicked", null, null);
                    TestEnv.Click(d, "btnOK");
                });
                TestEnv.Click(form, "aboutToolStripMenuItem1");
                Assert.Equal(Properties.Resources.Title, title);

                // The log may appear after the click returns, so it is polled every 50 ms, up to
                // 100 times (about 5 seconds); it must then hold exactly one line, AppURL.
                for (int i = 0; i < 100 && !File.Exists(TestEnv.ExplorerLog); i++) Thread.Sleep(50);
                Assert.Equal(new[] { frmMain.AppURL }, File.ReadAllLines(TestEnv.ExplorerLog));
            }
            finally { form.Close(); }
        }
    }
}
