using System;
using System.Collections.Generic;
using System.IO;

namespace BelneLia.CIMIO.API
{
    /// <summary>
    /// Whether diagnostic logging is on, off or disabled.
    /// </summary>
    public enum DiagnosticLogStatus
    {
        On,
        Off,
        Disabled
    }

    /// <summary>
    /// The diagnostic logging settings kept in CIMIO_DIAG.CFG.
    /// </summary>
    /// <remarks>
    /// The file is plain text, one entry a line:
    /// <code>
    /// LogStatus = ON
    /// MaxLogSize = 10
    /// ReloadInterval = 60
    /// ThreadLockTimeout = 30
    /// LogFileLockTimeout = 30
    /// DefaultLog = cimio_diag.log
    /// Application, IP21SF = ON
    /// Device_log, IOTEST = io.log
    /// </code>
    /// A line whose text before '=' is one of the six setting names, in any case, sets it
    /// (LogStatus is ON, OFF or DISABLED); every other line is a log entry, kept as written.
    /// Blank lines and lines starting with '#' are skipped.
    /// </remarks>
    public class DiagnosticConfiguration
    {
        public DiagnosticLogStatus LogStatus;
        /// <summary>In MB.</summary>
        public int MaxLogSize;
        /// <summary>In seconds.</summary>
        public int ReloadInterval;
        /// <summary>In seconds.</summary>
        public int ThreadLockTimeout;
        /// <summary>In seconds.</summary>
        public int LogFileLockTimeout;
        public string DefaultLog;
        /// <summary>
        /// The log entries, e.g. "Application, IP21SF = ON" or "Device_log, IOTEST = io.log".
        /// </summary>
        public List<string> LogEntrys;

        public DiagnosticConfiguration()
        {
            SetDefaults();
        }

        /// <summary>
        /// Replaces every setting with the file's; settings the file leaves out, or all of them
        /// when there is no file, take their defaults. LogEntrys becomes a new list.
        /// </summary>
        public void LoadConfiguration(string path)
        {
            SetDefaults();
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                {
                    continue;
                }
                int equals = text.IndexOf('=');
                string key = equals < 0 ? "" : text.Substring(0, equals).Trim().ToLowerInvariant();
                string value = equals < 0 ? "" : text.Substring(equals + 1).Trim();
                switch (key)
                {
                    case "logstatus":
                        LogStatus = (DiagnosticLogStatus)Enum.Parse(typeof(DiagnosticLogStatus), value, true);
                        break;
                    case "maxlogsize":
                        MaxLogSize = int.Parse(value);
                        break;
                    case "reloadinterval":
                        ReloadInterval = int.Parse(value);
                        break;
                    case "threadlocktimeout":
                        ThreadLockTimeout = int.Parse(value);
                        break;
                    case "logfilelocktimeout":
                        LogFileLockTimeout = int.Parse(value);
                        break;
                    case "defaultlog":
                        DefaultLog = value;
                        break;
                    default:
                        LogEntrys.Add(text);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes every setting and then the log entries to the file.
        /// </summary>
        public void SaveConfiguration(string path)
        {
            List<string> lines = new List<string>();
            lines.Add("LogStatus = " + LogStatus.ToString().ToUpperInvariant());
            lines.Add("MaxLogSize = " + MaxLogSize);
            lines.Add("ReloadInterval = " + ReloadInterval);
            lines.Add("ThreadLockTimeout = " + ThreadLockTimeout);
            lines.Add("LogFileLockTimeout = " + LogFileLockTimeout);
            lines.Add("DefaultLog = " + DefaultLog);
            lines.AddRange(LogEntrys);
            File.WriteAllLines(path, lines);
        }

        private void SetDefaults()
        {
            LogStatus = DiagnosticLogStatus.Disabled;
            MaxLogSize = 10;
            ReloadInterval = 60;
            ThreadLockTimeout = 30;
            LogFileLockTimeout = 30;
            DefaultLog = "";
            LogEntrys = new List<string>();
        }
    }
}
