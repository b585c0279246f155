using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FastPhotoRenamer.Tests
{
    /// <summary>
    /// The naming, rename and tree rules that the Common helpers give the main form's jobs, each
    /// reached through the form's own methods.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// A folder whose path holds no digits, since the template looks for dates and times in
        /// the whole path.
        /// </summary>
        private static string LetterFolder()
        {
            string name = new string(Guid.NewGuid().ToString("N").Select(c => char.IsDigit(c) ? (char)('g' + c - '0') : c).ToArray());
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fpr-rules-" + name)).FullName;
        }

        [Theory]
        // Title Case breaks words at underscores, keeps words in capitals, and underscores then become spaces.
        [InlineData("my_holiday  PHOTO.jpg", true, true, false, "My Holiday PHOTO")]
        [InlineData("IMG_0001 at the BEACH.jpg", true, false, false, "IMG_0001 At The BEACH")]
        [InlineData("a dOG_and a cat.jpg", true, false, false, "A Dog_And A Cat")]
        // Runs of spaces shrink to one and the ends are trimmed, whatever the options.
        [InlineData(" a   b  c .jpg", false, false, false, "a b c")]
        // Characters Windows forbids in a name are dropped.
        [InlineData("a:b*c?d\"e<f>g|h.jpg", false, false, false, "abcdefgh")]
        // An image type is known in any case; any other type leaves the name without its extension,
        // and only an ending copy of the extension goes.
        [InlineData("PHOTO.JPG", false, false, false, "PHOTO")]
        [InlineData("photo.Jpeg", false, false, false, "photo")]
        [InlineData("notes.txt", false, false, false, "notes")]
        [InlineData("photo.jpg.txt", false, false, false, "photo.jpg")]
        [InlineData("Best.jpgs of 2019.jpg", false, false, false, "Best.jpgs of 2019")]
        // Detect Date rewrites a leading yyyyMMdd_HHmmss; the suffix keeps its words.
        [InlineData("20190412_153045_beach.jpg", false, true, true, "2019-04-12 15.30.45 beach")]
        // Digits that are no valid date or time, at the start or later, leave the name as it is.
        [InlineData("20191332_153045.jpg", false, false, true, "20191332_153045")]
        [InlineData("beach 20190412_256199.jpg", false, false, true, "beach 20190412_256199")]
        public void ParsedName_FollowsTheNameOptions(string vName, bool vTitleCase, bool vUnderscores, bool vDetectDate, string vExpected)
        {
            TestEnv.Settings();
            using (var form = new frmMain(null))
            {
                Assert.Equal(vExpected, form.parseFilename("dir/" + vName, false, vTitleCase, vUnderscores, "", vDetectDate));
            }
        }

        [Theory]
        [InlineData("beach.jpg", "<<Date1>> <<Time1>> <<Filename>>", "20240105 143005 beach")]
        [InlineData("beach.jpg", "<<Date2>> <<Time2>> <<Filename>>", "2024-01-05 14.30.05 beach")]
        // A date or time already in the name, in either form, gives way to the template's.
        [InlineData("20190412 beach.jpg", "<<Date2>> <<Filename>>", "2024-01-05 beach")]
        [InlineData("2019-04-12 beach.jpg", "<<Date1>> <<Filename>>", "20240105 beach")]
        [InlineData("beach 10.20.30.jpg", "<<Time1>> <<Filename>>", "143005 beach")]
        [InlineData("beach 102030.jpg", "<<Time2>> <<Filename>>", "14.30.05 beach")]
        // Digits that are no valid date, or part of a longer number, are not a date.
        [InlineData("beach 20191332.jpg", "<<Date1>> <<Filename>>", "20240105 beach 20191332")]
        [InlineData("IMG_120190412.jpg", "<<Date1>> <<Filename>>", "20240105 IMG_120190412")]
        [InlineData("beach 1234567.jpg", "<<Time1>> <<Filename>>", "143005 beach 1234567")]
        // The size is added once: a name that has one keeps it.
        [InlineData("beach.jpg", "<<Filename>> <<Resolution>>", "beach [64X48]")]
        [InlineData("beach [64X48].jpg", "<<Filename>> <<Resolution>>", "beach [64X48]")]
        public void TemplateName_UsesTheFilesDateTimeAndSize(string vName, string vTemplate, string vExpected)
        {
            TestEnv.Settings();
            string dir = LetterFolder();
            try
            {
                string path = TestEnv.Jpeg(dir, vName);
                File.SetLastWriteTime(path, new DateTime(2024, 1, 5, 14, 30, 5));
                using (var form = new frmMain(null))
                {
                    Assert.Equal(vExpected, form.parseFilename(path, true, false, false, vTemplate, false));
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Theory]
        // A new name moves the file; the same name leaves it; a name already taken fails and keeps it.
        [InlineData("c.jpg", "Success", true)]
        [InlineData("a.jpg", "NoChange", false)]
        [InlineData("b.jpg", "Error", false)]
        public void Rename_GivesEachResult(string vTarget, string vResult, bool vMoved)
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            string source = TestEnv.Jpeg(dir, "a.jpg");
            TestEnv.Jpeg(dir, "b.jpg");
            string target = Path.Combine(dir, vTarget);
            frmMain form = TestEnv.Start(dir);
            try
            {
                var args = new object[] { source, target, false, null };
                string returned = (string)TestEnv.Call(form, "doRename", args);
                Assert.Equal(vResult, args[3].ToString());
                Assert.Equal(vResult == "NoChange" ? "" : target, returned);
                Assert.Equal(!vMoved, File.Exists(source));
                Assert.True(File.Exists(target));
                Assert.Equal(vResult == "Error" ? form.colourAlert : form.colourAlertGreen, TestEnv.Get<Label>(form, "lblResults").BackColor);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void Tree_ListsImagesOnly_NextAndPreviousStopAtFirstAndLastFile()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            File.WriteAllText(Path.Combine(dir, "photo.jpg.txt"), "");
            File.WriteAllText(Path.Combine(dir, "jpg"), "");
            TestEnv.Jpeg(Directory.CreateDirectory(Path.Combine(dir, "s1")).FullName, "X.JPG");
            TestEnv.Jpeg(Directory.CreateDirectory(Path.Combine(dir, "s2")).FullName, "y.jpeg");
            frmMain form = TestEnv.Start(dir);
            try
            {
                var tree = TestEnv.Get<TreeView>(form, "treeView1");
                var files = new List<string>();
                Action<TreeNodeCollection> walk = null;
                walk = nodes => { foreach (TreeNode n in nodes) { if (n.Name != "") files.Add(n.Name); walk(n.Nodes); } };
                walk(tree.Nodes);
                Assert.Equal(new[] { "X.JPG", "a.jpg", "y.jpeg" }, files.Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
                Assert.Equal(files[0], tree.SelectedNode.Name);

                // Next goes file by file into the next folders; at the last file it is off and moves nothing.
                for (int i = 1; i < files.Count; i++)
                {
                    TestEnv.Click(form, "btnNext");
                    Assert.Equal(files[i], tree.SelectedNode.Name);
                    Assert.Equal(files[i], Properties.Settings.Default.LastSelectedFile);
                }
                Assert.False(TestEnv.Get<Button>(form, "btnNext").Enabled);
                Assert.False(TestEnv.Get<Button>(form, "btnSaveNext").Enabled);
                TestEnv.Call(form, "MoveToNext");
                Assert.Equal(files[files.Count - 1], tree.SelectedNode.Name);

                // Previous walks back the same way; before the first file there is none.
                for (int i = files.Count - 2; i >= 0; i--)
                {
                    TestEnv.Click(form, "btnPrevious");
                    Assert.Equal(files[i], tree.SelectedNode.Name);
                    Assert.True(TestEnv.Get<Button>(form, "btnNext").Enabled);
                }
                TestEnv.Click(form, "btnPrevious");
                Assert.Equal(files[0], tree.SelectedNode.Name);
                Assert.Equal(files[0], Properties.Settings.Default.LastSelectedFile);
            }
            finally { form.Close(); }
        }
    }
}
