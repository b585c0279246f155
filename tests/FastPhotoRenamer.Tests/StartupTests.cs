/*
 * Starts the program the ways a user would and checks what it shows. The main form is opened on a
 * folder argument, the folder context-menu entry is written and removed in the registry, and
 * Program.Main is run with a naming template that fails, so the error goes through logging and
 * display. Tests that use settings reset them first through TestEnv.Settings. The registry store
 * and the Application.ThreadException handler are static, so each is put back in a finally block
 * for the tests after it.
 */
using System.IO;
using System.Linq;
using System.Reflection;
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
                // Three entries: the two top-level images and the one in sub; notes.txt is not
                // counted.
                Assert.Equal("3 Entries", TestEnv.Get<ToolStripStatusLabel>(form, "tslCount").Text);
                Assert.Equal(first, TestEnv.Get<TreeView>(form, "treeView1").SelectedNode.Name);
                Assert.Equal(first, Properties.Settings.Default.LastSelectedFile);
                Assert.NotNull(form.pbPreviewImage.Image);
                // The name box gets the selected file's parsed name, here "a_first.jpg" without
                // its extension.
                Assert.Equal("a_first", TestEnv.Get<TextBox>(form, "txtNewFilename").Text);
                Assert.NotEmpty(TestEnv.Get<ToolTip>(form, "toolTip1").GetToolTip(TestEnv.Get<CheckBox>(form, "cbEditMeta")));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void FolderContextMenuEntry_CommandRunsTheProgramOnTheFolder_RemoveDeletesIt()
        {
            // Mono keeps ClassesRoot in the machine store, the repository's stubs/registry: this
            // test keeps it in a folder of its own.
            FieldInfo store = typeof(Microsoft.Win32.Registry).Assembly.GetType("Microsoft.Win32.KeyHandler")
                .GetField("machine_store", BindingFlags.Static | BindingFlags.NonPublic);
            // The repository store is kept here so the finally block can restore it, and the
            // temporary folder takes every key that CreateContextMenuEntry writes.
            object repositoryStore = store.GetValue(null);
            store.SetValue(null, TestEnv.NewFolder());
            try
            {
                Microsoft.Win32.RegistryKey classes = Microsoft.Win32.Registry.ClassesRoot;
                const string verbPath = @"Directory\shell\Open With Fast Photo Renamer";
                classes.CreateSubKey(@"Directory\shell").Close(); // as Windows has it
                SimpleContextMenu.FileShellExtension.CreateContextMenuEntry();
                using (var verb = classes.OpenSubKey(verbPath))
                using (var command = verb.OpenSubKey("command"))
                {
                    Assert.Equal(Application.ExecutablePath, verb.GetValue("Icon"));
                    // Both the executable path and %V, the folder the shell passes, are quoted, so
                    // a path with spaces stays one argument.
                    Assert.Equal("\"" + Application.ExecutablePath + "\" \"%V\"", command.GetValue(null));
                }
                SimpleContextMenu.FileShellExtension.RemoveContextMenuEntry();
                Assert.Null(classes.OpenSubKey(verbPath));
                // This call passes only if removing an absent entry returns without throwing.
                SimpleContextMenu.FileShellExtension.RemoveContextMenuEntry(); // nothing left to remove
            }
            finally { store.SetValue(null, repositoryStore); }
        }

        [Fact]
        public void ErrorInAHandler_IsLoggedAndShown_AndTheProgramGoesOn()
        {
            var s = TestEnv.Settings();
            s.DoUseTemplate = true;
            s.NamingTemplate = "<<Date3>>"; // Load throws "Tag unprocessed" when it fills the name box
            s.Save();
            string dir = TestEnv.NewFolder();
            TestEnv.Jpeg(dir, "a.jpg");
            string log = Path.Combine(Path.GetDirectoryName(Common.FileFunctions.GetLogFullPath(frmMain.AppPathName)), "Errors.log");
            // The log is deleted first, so its existence later shows that this run wrote it.
            File.Delete(log);
            var timer = new Timer { Interval = 100 };
            // The main form is closed only after the log exists, so the error has been written
            // before Main can return.
            timer.Tick += (o, e) =>
            {
                frmMain main = Application.OpenForms.OfType<frmMain>().FirstOrDefault(f => f.Visible);
                if (main == null || !File.Exists(log)) return;
                timer.Dispose();
                main.Close();
            };
            // Rethrow is taken off so the Load error is not rethrown from the message loop,
            // letting the program log and show it as the asserts below expect.
            Application.ThreadException -= TestEnv.Rethrow;
            try
            {
                Application.DoEvents(); // ends the quit that closing the last test's form posted
                timer.Start();
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { dir } });
            }
            finally { Application.ThreadException += TestEnv.Rethrow; }
            Assert.Contains("Tag unprocessed", File.ReadAllText(log));
            Assert.Contains("Tag unprocessed", TestEnv.Get<TextBox>(frmShowText.Instance, "txtText").Text);

            // Once the window is closed, a line goes to a new one.
            frmShowText.Instance.Close();
            frmShowText.WriteLine("After closing");
            // Only the new line and its CRLF are there, so none of the earlier error text carried
            // over.
            Assert.Equal("After closing\r\n", TestEnv.Get<TextBox>(frmShowText.Instance, "txtText").Text);
        }
    }
}
