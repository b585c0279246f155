using Microsoft.VisualBasic.FileIO;
using SimpleContextMenu;
using System;
using System.Diagnostics;
using System.IO;

namespace FastPhotoRenamer.Common
{
    internal static class FileFunctions
    {
        /// <summary>
        /// NotStarted: nothing was tried. Success: the file now has the new name. NoChange: the old
        /// and new names are the same, so nothing was moved. Error: the move failed.
        /// </summary>
        internal enum RenameResult
        {
            NotStarted,
            Success,
            NoChange,
            Error
        }

        /// <summary>
        /// The file name of the path, without its extension unless asked for.
        /// </summary>
        internal static string getFilename(string vPath, bool vWithExtension = false)
        {
            return vWithExtension ? Path.GetFileName(vPath) : Path.GetFileNameWithoutExtension(vPath);
        }

        /// <summary>
        /// The extension with its dot, for example ".jpg"; empty when there is none.
        /// </summary>
        internal static string getExtension(string vPath)
        {
            return Path.GetExtension(vPath);
        }

        /// <summary>
        /// The size in bytes; 0 when the path is empty, a folder or missing (ShowWorking asks before
        /// any file is selected).
        /// </summary>
        internal static long FileSize(string vPath)
        {
            return File.Exists(vPath) ? new FileInfo(vPath).Length : 0;
        }

        /// <summary>
        /// Binary kilobytes: 2048 bytes gives 2.
        /// </summary>
        internal static double ConvertBytesToKilobytes(long vBytes)
        {
            return vBytes / 1024d;
        }

        /// <summary>
        /// Binary megabytes: 3,145,728 bytes gives 3.
        /// </summary>
        internal static double ConvertBytesToMegabytes(long vBytes)
        {
            return vBytes / 1024d / 1024d;
        }

        /// <summary>
        /// Moves the file to its new full path. The same path gives NoChange; any failure, such as
        /// a target that already exists or cannot be written, gives Error.
        /// </summary>
        internal static RenameResult RenameFile(string vOldPath, string vNewPath)
        {
            if (vOldPath == vNewPath) return RenameResult.NoChange;
            try
            {
                File.Move(vOldPath, vNewPath);
                return RenameResult.Success;
            }
            catch (Exception)
            {
                return RenameResult.Error;
            }
        }

        internal static void DeleteFileToRecycleBin(string vPath)
        {
            FileSystem.DeleteFile(vPath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
        }

        internal static bool IsReadOnly(string vPath)
        {
            return new FileInfo(vPath).IsReadOnly;
        }

        /// <summary>
        /// The log file in the user's application-data folder, for example
        /// ...\FastPhotoRenamer\FastPhotoRenamer.log. The folder is created when missing.
        /// </summary>
        internal static string GetLogFullPath(string vAppName)
        {
            string vFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), vAppName);
            Directory.CreateDirectory(vFolder);
            return Path.Combine(vFolder, vAppName + ".log");
        }

        /// <summary>
        /// The placeholder picture that ships beside the executable.
        /// </summary>
        internal static string GetNoImagePath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "NoImage.png");
        }

        /// <summary>
        /// Opens the file in its default program, the way Windows does it: through explorer.exe.
        /// </summary>
        internal static void PlayExternalFile(string vPath)
        {
            Process.Start("explorer.exe", "\"" + vPath + "\"");
        }

        /// <summary>
        /// Creates the Send To shortcut when wanted, removes it when not.
        /// </summary>
        internal static void setSendToShortcut(bool vCreate)
        {
            if (vCreate) FileShellExtension.CreateSendToShortcut();
            else FileShellExtension.RemoveSendToShortcut();
        }
    }
}
