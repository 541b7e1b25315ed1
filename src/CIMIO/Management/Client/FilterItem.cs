namespace BelneLia.CIMIO.Management.Client
{
    /// <summary>
    /// One name in a diagnostics filter: whether its logging is on, and its own log file if any.
    /// </summary>
    class FilterItem
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public string LogFile { get; set; }

        public bool SeparateLogFile
        {
            get { return !string.IsNullOrEmpty(LogFile); }
        }

        /// <summary>
        /// The text shown in the filter list, e.g. "IP21SF = ON, log file IP21SF.log".
        /// </summary>
        public override string ToString()
        {
            return Name + " = " + (Enabled ? "ON" : "OFF") + (SeparateLogFile ? ", log file " + LogFile : "");
        }
    }
}
