// Stands in for two Windows COM libraries that can't be had here, with only the members that
// SimpleContextMenu/FileShellExtension.cs uses: IWshRuntimeLibrary (Windows Script Host: WshShell.CreateShortcut
// and SpecialFolders) and Shell32 (Shell.NameSpace, Folder.ParseName, FolderItem.IsLink/GetLink).
// A shortcut is a small text file: a "[Shortcut]" line, then Name=Value lines. Paths may use '\'.
using System;
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public WshSpecialFolders SpecialFolders { get; } = new WshSpecialFolders();

        /// <summary>A shortcut to fill in; nothing is written until Save.</summary>
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    public class WshSpecialFolders
    {
        /// <summary>The path of a special folder named as in Environment.SpecialFolder ("Desktop").</summary>
        public object Item(ref object index)
        {
            return Environment.GetFolderPath((Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), (string)index, true));
        }
    }

    public interface IWshShortcut
    {
        string Description { get; set; }
        string TargetPath { get; set; }
        string Hotkey { get; set; }
        void Save();
    }

    internal class WshShortcut : IWshShortcut
    {
        internal const string Header = "[Shortcut]";
        private readonly string fullName;

        internal WshShortcut(string pathLink)
        {
            fullName = pathLink.Replace('\\', Path.DirectorySeparatorChar);
        }

        public string Description { get; set; }
        public string TargetPath { get; set; }
        public string Hotkey { get; set; }

        public void Save()
        {
            // Windows always has the folders a shortcut goes to (SendTo, Desktop); here they may
            // not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(fullName));
            File.WriteAllLines(fullName, new[] { Header, "Description=" + Description, "TargetPath=" + TargetPath, "Hotkey=" + Hotkey });
        }
    }
}

namespace Shell32
{
    public class Shell
    {
        public Folder NameSpace(string dir)
        {
            return new Folder(dir);
        }
    }

    public class ShellClass : Shell
    {
    }

    public class Folder
    {
        private readonly string dir;

        internal Folder(string dir)
        {
            this.dir = dir.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>The item of that name in the folder, or null when there is none.</summary>
        public FolderItem ParseName(string name)
        {
            string path = Path.Combine(dir, name.Replace('\\', Path.DirectorySeparatorChar));
            return File.Exists(path) || Directory.Exists(path) ? new FolderItem(path) : null;
        }
    }

    public class FolderItem
    {
        private readonly string path;

        internal FolderItem(string path)
        {
            this.path = path;
        }

        /// <summary>True for a file that a WshShell shortcut's Save wrote.</summary>
        public bool IsLink
        {
            get
            {
                if (!File.Exists(path)) return false;
                using (StreamReader reader = new StreamReader(path))
                    return reader.ReadLine() == IWshRuntimeLibrary.WshShortcut.Header;
            }
        }

        /// <summary>The ShellLinkObject of a shortcut.</summary>
        public object GetLink
        {
            get { return new ShellLinkObject(path); }
        }
    }

    public class ShellLinkObject
    {
        internal ShellLinkObject(string linkPath)
        {
            foreach (string line in File.ReadAllLines(linkPath))
                if (line.StartsWith("TargetPath=")) Path = line.Substring("TargetPath=".Length);
        }

        /// <summary>The shortcut's target.</summary>
        public string Path { get; }
    }
}
