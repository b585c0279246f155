using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FastPhotoRenamer.Common;

namespace FastPhotoRenamer
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application. The constructor may already have chosen to quit
        /// (an unsupported file and Cancel), and then no window is shown.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            LoadNativeLibraries();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception no handler catches is logged beside the rename log and shown, and the
            // program goes on.
            Application.ThreadException += (s, e) => frmMain.ProcessError(e.Exception, ErrorHandling.ErrorMessageType.General, ErrorHandling.ShowError.Show, ErrorHandling.ThrowError.NoThrow, string.Empty, Path.GetDirectoryName(FileFunctions.GetLogFullPath(frmMain.AppPathName)), null);
            frmMain mainForm = new frmMain(args);
            if (!mainForm.formClosing)
                Application.Run(mainForm);
        }

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string vFileName, int vFlags);

        /// <summary>
        /// Under Mono on Linux, Magick.NET's native library carries its own cairo and glib, which
        /// clash with the system's copies that libgdiplus uses and crash the process. GDI+ is bound
        /// first (RTLD_NOW | RTLD_GLOBAL) and Magick's library to its own copies (RTLD_NOW |
        /// RTLD_DEEPBIND) before either is used. Nothing to do on Windows.
        /// </summary>
        internal static void LoadNativeLibraries()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix) return;
            dlopen("libgdiplus.so", 0x2 | 0x100);
            string arch = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "arm64" : "x64";
            dlopen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libMagick.Native-Q8-" + arch + ".dll.so"), 0x2 | 0x8);
        }
    }
}
