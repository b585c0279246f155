using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace FastPhotoRenamer.Objects
{
    /// <summary>
    /// One rename: when it ran, the full paths before and after, whether it worked, whether it
    /// has been undone, and a note.
    /// </summary>
    public class LogEntry
    {
        public DateTime Date { get; set; }
        public string OldPath { get; set; }
        public string NewPath { get; set; }
        public bool Success { get; set; }
        public bool Undone { get; set; }
        public string Note { get; set; }
    }

    /// <summary>
    /// The rename log, kept as a JSON list in the file at the given path so that it survives a
    /// restart. frmLog lists it and Undo Rename looks up entries in it.
    /// </summary>
    public class Log
    {
        public List<LogEntry> Entries = new List<LogEntry>();

        private readonly string logPath;

        /// <summary>
        /// With vReadExisting the entries already in the file are loaded; otherwise the log starts
        /// empty and the next write replaces the file.
        /// </summary>
        public Log(string vPath, bool vReadExisting)
        {
            logPath = vPath;
            if (vReadExisting && File.Exists(logPath))
                Entries = JsonConvert.DeserializeObject<List<LogEntry>>(File.ReadAllText(logPath)) ?? new List<LogEntry>();
        }

        /// <summary>
        /// Adds an entry; vWriteNow writes the file at once, otherwise the caller writes it later
        /// with WriteLogFile (e.g. once after a bulk rename).
        /// </summary>
        public void AddLog(bool vWriteNow, DateTime vDate, string vOldPath, string vNewPath,
                           bool vSuccess, bool vUndone, string vNote)
        {
            Entries.Add(new LogEntry
            {
                Date = vDate,
                OldPath = vOldPath,
                NewPath = vNewPath,
                Success = vSuccess,
                Undone = vUndone,
                Note = vNote
            });
            if (vWriteNow) WriteLogFile();
        }

        /// <summary>
        /// Returns the latest entry that renamed a file to vNewPath with the given Success and
        /// Undone values, or null. (path, true, false) finds a rename that worked and can still
        /// be undone. Paths are compared in full form, so "dir\name" and "dir/name" match.
        /// </summary>
        public LogEntry FindLog(string vNewPath, bool vSuccess, bool vUndone)
        {
            string fullPath = Path.GetFullPath(vNewPath);
            return Entries.LastOrDefault(e => Path.GetFullPath(e.NewPath) == fullPath && e.Success == vSuccess && e.Undone == vUndone);
        }

        public void WriteLogFile()
        {
            File.WriteAllText(logPath, JsonConvert.SerializeObject(Entries, Formatting.Indented));
        }
    }
}
