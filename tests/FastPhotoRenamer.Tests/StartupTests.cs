using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FastPhotoRenamer.Tests
{
    public class StartupTests
    {
        [Fact]
        public void FolderArgument_FillsTreeAndSelectsFirstFile()
        {
            TestEnv.Settings();
            string dir = TestEnv.NewFolder();
            string first = TestEnv.Jpeg(dir, "a_first.jpg");
            TestEnv.Jpeg(dir, "b_second.jpg");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not an image");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            TestEnv.Jpeg(Path.Combine(dir, "sub"), "c_third.jpg");

            frmMain form = TestEnv.Start(dir);
            try
            {
                Assert.False(form.formClosing);
                Assert.Equal("3 Entries", TestEnv.Get<ToolStripStatusLabel>(form, "tslCount").Text);
                Assert.Equal(first, TestEnv.Get<TreeView>(form, "treeView1").SelectedNode.Name);
                Assert.Equal(first, Properties.Settings.Default.LastSelectedFile);
                Assert.NotNull(form.pbPreviewImage.Image);
                Assert.Equal("a_first", TestEnv.Get<TextBox>(form, "txtNewFilename").Text);
            }
            finally { form.Close(); }
        }
    }
}
