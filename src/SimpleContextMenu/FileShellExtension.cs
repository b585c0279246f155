/*
 * Adds and removes Windows shell integration for the running executable: a folder context-menu
 * verb under HKEY_CLASSES_ROOT, a Send To shortcut in the current user's roaming profile, and
 * verbs for any file type. The registry methods write to ClassesRoot and need write access there.
 * The two folder-verb methods catch only access denial and show a message box. Shortcut checks go
 * through the Shell namespace: IsLink and GetShortcutTarget look the file up in its parent folder.
 * The Send To methods build the same shortcut path from the application data folder and the
 * current process name, so a change to that path must be made in all three.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using Microsoft.Win32;

namespace SimpleContextMenu
{
    internal static class FileShellExtension
    {
        /// <summary>
        /// Shared by CreateContextMenuEntry, which creates the verb key, and
        /// RemoveContextMenuEntry, which deletes it.
        /// </summary>
        private static RegistryKey rkReg = Registry.ClassesRoot;
        private static string strKeyOLD = @"AllFilesystemObjects\shellex\ContextMenuHandlers\Open With Fast Photo Renamer";
        private static string strKeyIcon = "HKEY_CLASSES_ROOT\\Directory\\shell\\Open With Fast Photo Renamer";
        private static string strClSID = "{C2FBB630-2971-11D1-A18C-00C04FD75D13}";
        // The folder context menu entry that CreateContextMenuEntry makes and RemoveContextMenuEntry deletes.
        private const string path = "Directory\\shell\\Open With Fast Photo Renamer";

        internal static void CreateContextMenuEntry()
        {
            // This key only checks that Directory\shell opens for writing. If it is null, nothing
            // is created. If it is not null, it is closed and replaced by the verb key.
            var key = Registry.ClassesRoot.OpenSubKey("Directory\\shell\\", true);
            if (key != null)
                try
                {
                    {
                        key.Close();
                        // CreateSubKey also opens the key if it already exists, so a second call
                        // rewrites the values instead of failing.
                        key = rkReg.CreateSubKey(path);
                        key.CreateSubKey("Icon").Close();
                        // The shell shows the icon named by the verb key's "Icon" value and runs the
                        // default value of its "command" subkey.
                        key.SetValue("Icon", Application.ExecutablePath);
                        // The executable path and %V are each quoted so that paths with spaces
                        // stay single arguments; the shell replaces %V with the clicked folder,
                        // giving for example "C:\Apps\app.exe" "D:\My Photos".
                        using (var command = key.CreateSubKey("command"))
                            command.SetValue(null, @"""" + Application.ExecutablePath + @""" " + @"""%V""");
                        key.Close();
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Only UnauthorizedAccessException is caught here; any other registry
                    // exception reaches the caller.
                    MessageBox.Show("Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            else { }
        }

        internal static void RemoveContextMenuEntry()
        {
            RegistryKey key;
            key = Registry.CurrentUser.OpenSubKey(path, true);
            // The tree that CreateContextMenuEntry made under ClassesRoot is deleted, if it is
            // there, only when the path cannot be opened under CurrentUser. If it can be opened
            // there, nothing is removed.
            if (key == null)
            {
                try
                {
                    // Passing false means a missing tree is not an error, so removing an entry
                    // that was never created does nothing.
                    rkReg.DeleteSubKeyTree(path, false);
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show("Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else { key.Close(); }
        }

        /// <summary>
        /// Returns false when the shell cannot find the item; otherwise it reports the item's
        /// IsLink flag.
        /// </summary>
        public static bool IsLink(string shortcutFilename)
        {
            // Determine if a file is a shortcut.
            string pathToRes = Path.GetDirectoryName(shortcutFilename);
            string resName = Path.GetFileName(shortcutFilename);
            Shell32.Shell shell = new Shell32.ShellClass();
            Shell32.Folder resFolder = shell.NameSpace(pathToRes);
            Shell32.FolderItem res = resFolder.ParseName(resName);

            if (res != null)
                return res.IsLink;
            return false;
        }

        /// <summary>
        /// There are three outcomes: a shortcut gives its target path, an ordinary item gives the
        /// input unchanged, and an item the shell cannot find gives an empty string. For example,
        /// a.lnk pointing to D:\b.jpg returns "D:\b.jpg".
        /// </summary>
        public static string GetShortcutTarget(string shortcutFilename)
        {
            //https://stackoverflow.com/questions/1143679/read-the-target-path-from-a-shortcut-file-of-lnk-file-format
            string pathToRes = Path.GetDirectoryName(shortcutFilename);
            string resName = Path.GetFileName(shortcutFilename);
            Shell32.Shell shell = new Shell32.ShellClass();
            Shell32.Folder resFolder = shell.NameSpace(pathToRes);
            Shell32.FolderItem res = resFolder.ParseName(resName);

            if (res != null)
                if (res.IsLink)
                {
                    // Shortcut found
                    Shell32.ShellLinkObject link = (Shell32.ShellLinkObject)res.GetLink;
                    return link.Path;
                }
                else return shortcutFilename;
            else return "";
        }

        internal static void CreateSendToShortcut()
        {
            object desktopFolder = "Desktop";
            // Note: This assumes Type 'WshShell' is a registered COM object type
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            // With a process named "app", this is %APPDATA%\Microsoft\Windows\SendTo\app.lnk.
            // SendToShortcutExists and RemoveSendToShortcut build the same path.
            string shortcutAddress = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Windows\SendTo\" + Process.GetCurrentProcess().ProcessName + ".lnk";
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutAddress);
            shortcut.Description = "Open with Fast Photo Renamer";
            // Send To starts the target with the selected files as its command-line arguments.
            shortcut.TargetPath = Application.ExecutablePath;
            shortcut.Save();

        }

        internal static bool SendToShortcutExists()
        {
            //Note: Only for current User and NOT if administrator installs for all users
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            string shortcutAddress = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Windows\SendTo\" + Process.GetCurrentProcess().ProcessName + ".lnk";
            // Presence is judged through IsLink, so a file at this path that is not a shortcut
            // counts as absent.
            if (IsLink(shortcutAddress))
            {
                return true;
            }
            return false;
        }

        internal static void RemoveSendToShortcut()
        {
            string shortcutAddress = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Windows\SendTo\" + Process.GetCurrentProcess().ProcessName + ".lnk";
            // Only a file the shell reports as a shortcut is deleted; any other file at this path
            // is left in place.
            if (IsLink(shortcutAddress))
            {
                System.IO.File.Delete(shortcutAddress);
            }
        }

        /// <summary>
        /// Creates a desktop shortcut to notepad.exe in the system folder, with the hotkey
        /// Ctrl+Shift+N. The desktop path is resolved through the WSH SpecialFolders collection.
        /// </summary>
        internal static void CreateShortcutNotepad()
        {
            object desktopFolder = "Desktop";
            // Note: This assumes Type 'WshShell' is a registered COM object type
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            string shortcutAddress = (string)shell.SpecialFolders.Item(ref desktopFolder) + @"\Notepad.lnk";
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutAddress);
            shortcut.Description = "New shortcut for a Notepad";
            shortcut.Hotkey = "Ctrl+Shift+N";
            shortcut.TargetPath = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\notepad.exe";
            shortcut.Save();

        }

        /// <summary>
        /// Writes fileType\shell\shellKeyName with menuText as its default value, and a command
        /// subkey whose default value is menuCommand. For example, ("jpegfile", "rename", "Rename",
        /// "app.exe \"%1\"") produces jpegfile\shell\rename and jpegfile\shell\rename\command.
        /// </summary>
        public static void Register(string fileType,
        string shellKeyName, string menuText, string menuCommand)
        {
            // Debug.Assert only runs in debug builds, so release builds do not check the
            // arguments.
            Debug.Assert(!String.IsNullOrEmpty(fileType) &&
                !String.IsNullOrEmpty(shellKeyName) &&
                !String.IsNullOrEmpty(menuText) &&
                !String.IsNullOrEmpty(menuCommand));

            string keyPath = String.Format(@"{0}\shell\{1}",
                fileType, shellKeyName);

            using (var key = Registry.ClassesRoot.CreateSubKey(keyPath))
            {
                key.SetValue(null, menuText);
            }

            using (var key = Registry.ClassesRoot.CreateSubKey(
                String.Format(@"{0}\command", keyPath)))
            {
                key.SetValue(null, menuCommand);
            }
        }

        public static void Unregister(string fileType, string shellKeyName)
        {
            Debug.Assert(!String.IsNullOrEmpty(fileType) &&
                !String.IsNullOrEmpty(shellKeyName));

            string keyPath = String.Format(@"{0}\shell\{1}",
                fileType, shellKeyName);

            // This overload throws if the key is missing, unlike the deletion in
            // RemoveContextMenuEntry.
            Registry.ClassesRoot.DeleteSubKeyTree(keyPath);
        }
    }
}
