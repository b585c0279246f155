using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ImageMagick;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FastPhotoRenamer.Tests
{
    /// <summary>
    /// Keeps every test's settings, log and shell records in a temporary home, starts the main
    /// form as Program does, and makes the image files the tests work on.
    /// </summary>
    internal static class TestEnv
    {
        internal static readonly string Home = Path.Combine(Path.GetTempPath(), "fpr-tests-" + Guid.NewGuid().ToString("N"));
        internal static readonly string ExplorerLog = Path.Combine(Home, "explorer.log");

        static TestEnv()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
            Environment.SetEnvironmentVariable("EXPLORER_LOG", ExplorerLog);
            Program.LoadNativeLibraries();
            // An exception in a window message would otherwise make Mono close every form.
            Application.ThreadException += Rethrow;
        }

        internal static void Rethrow(object sender, System.Threading.ThreadExceptionEventArgs e) => System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.Exception).Throw();

        /// <summary>Fresh settings with the first-run dialogs already answered.</summary>
        internal static Properties.Settings Settings()
        {
            Properties.Settings s = Properties.Settings.Default;
            s.Reset();
            s.FirstRunDone = true;
            s.ReadWarning = true;
            s.UpgradeRequired = false;
            s.Save();
            return s;
        }

        internal static string NewFolder()
        {
            string dir = Path.Combine(Home, Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A small JPEG; the EXIF action adds tags.</summary>
        internal static string Jpeg(string vDir, string vName, Action<ExifProfile> vExif = null)
        {
            string path = Path.Combine(vDir, vName);
            using (var image = new MagickImage(MagickColors.SkyBlue, 64, 48))
            {
                if (vExif != null)
                {
                    var exif = new ExifProfile();
                    vExif(exif);
                    image.SetProfile(exif);
                }
                image.Write(path, MagickFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// "Exif\0\0" and a big-endian ("MM") TIFF header; IFD0 with the offsets of the Exif and GPS
        /// IFDs; the GPS IFD (N, its offset, E, its offset) and its rationals, 48° 51' 30.24" N and
        /// 2° 17' 40.2" E; the Exif IFD with the Interop IFD's offset; and the Interop IFD, whose
        /// two tags have the ids of GPSLatitudeRef and GPSLatitude, as phones write it.
        /// </summary>
        internal static byte[] BigEndianGpsExif()
        {
            string hex = "4578696600004D4D002A00000008" + "0002" + "87690004000000010000008C" + "882500040000000100000026" + "00000000" +
                "0004" + "00010002000000024E000000" + "00020005000000030000005C" + "000300020000000245000000" + "000400050000000300000074" + "00000000" +
                "00000030000000010000003300000001" + "00000BD000000064" + "00000002000000010000001100000001" + "00000FB400000064" +
                "0001" + "A0050004000000010000009E" + "00000000" + "0002" + "000100020000000452393800" + "000200070000000430313030" + "00000000";
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>Starts the main form on a folder or file as Program.Main does, and shows it.</summary>
        internal static frmMain Start(string vArgument)
        {
            var form = new frmMain(new[] { vArgument });
            form.Show();
            Application.DoEvents();
            return form;
        }

        internal static T Get<T>(object vObject, string vField)
        {
            return (T)vObject.GetType().GetField(vField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(vObject);
        }

        internal static object Call(object vObject, string vMethod, params object[] vArgs)
        {
            try
            {
                return vObject.GetType().GetMethod(vMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(vObject, vArgs);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw;
            }
        }

        /// <summary>Runs a menu item's or button's Click handler as a click would.</summary>
        internal static void Click(object vForm, string vControl)
        {
            object control = vForm.GetType().GetField(vControl, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(vForm);
            if (control is ToolStripItem item) item.PerformClick();
            else ((Button)control).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action on the next shown form of type T (a modal dialog the test opens next);
        /// the action closes it, e.g. with its OK button. A failing action closes it too.
        /// </summary>
        internal static void OnDialog<T>(Action<T> vAction) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is T dialog) || !f.Visible) continue;
                    timer.Dispose();
                    try { vAction(dialog); }
                    catch { dialog.Close(); throw; }
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Runs vAction and answers every modal window it opens (a message box or a dialog) with
        /// vResult; returns their titles.
        /// </summary>
        internal static System.Collections.Generic.List<string> Answer(DialogResult vResult, Action vAction)
        {
            var titles = new System.Collections.Generic.List<string>();
            var answered = new System.Collections.Generic.List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal || !f.Visible || answered.Contains(f)) continue;
                    answered.Add(f);
                    titles.Add(f.Text);
                    f.DialogResult = vResult;
                    return;
                }
            };
            timer.Start();
            try { vAction(); }
            finally { timer.Dispose(); }
            return titles;
        }
    }
}
