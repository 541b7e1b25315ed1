using System;
using System.Globalization;

namespace BelneLia.CIMIO.API
{
    /// <summary>
    /// The connection manager's settings. Each property reads and writes the process environment variable of
    /// the same name; an unset variable, or one that is not a number where a number is wanted,
    /// gives the default named on the property.
    /// </summary>
    public static class CIMIOEnvironment
    {
        /// <summary>
        /// The folder of cimio_logical_devices.def and CIMIO_DIAG.CFG, ending with a separator, as
        /// the file names are appended directly. Default "" (the current folder).
        /// </summary>
        public static string CIMIOETC
        {
            get { return GetString(nameof(CIMIOETC)); }
        }

        /// <summary>1 enables changeover standby cleanup. Default 0.</summary>
        public static int CIMIOChangeoverStandbyCleanup
        {
            get { return GetInt(nameof(CIMIOChangeoverStandbyCleanup), 0); }
            set { SetInt(nameof(CIMIOChangeoverStandbyCleanup), value); }
        }

        /// <summary>1 enables client boxcar deadbanding. Default 0.</summary>
        public static int CIMIOClientBoxcarDeadbanding
        {
            get { return GetInt(nameof(CIMIOClientBoxcarDeadbanding), 0); }
            set { SetInt(nameof(CIMIOClientBoxcarDeadbanding), value); }
        }

        /// <summary>1 makes PUTs inactive while device processing is on. Default 0.</summary>
        public static int CIMIOClientDisablePutOnProcessingOn
        {
            get { return GetInt(nameof(CIMIOClientDisablePutOnProcessingOn), 0); }
            set { SetInt(nameof(CIMIOClientDisablePutOnProcessingOn), value); }
        }

        /// <summary>0 updates points when the status changes or the deadband is exceeded. Default 0.</summary>
        public static int CIMIODeadBandCheckType
        {
            get { return GetInt(nameof(CIMIODeadBandCheckType), 0); }
            set { SetInt(nameof(CIMIODeadBandCheckType), value); }
        }

        /// <summary>1 rejects old data from store and forward. Default 0.</summary>
        public static int CIMIOSFRejectOldData
        {
            get { return GetInt(nameof(CIMIOSFRejectOldData), 0); }
            set { SetInt(nameof(CIMIOSFRejectOldData), value); }
        }

        /// <summary>0 uses scan off. Default 0.</summary>
        public static int DisableCIMIODeviceScan
        {
            get { return GetInt(nameof(DisableCIMIODeviceScan), 0); }
            set { SetInt(nameof(DisableCIMIODeviceScan), value); }
        }

        /// <summary>Changeover timeout in tenths of a second. Default 1.</summary>
        public static int CIMIOChangeoverTimeout
        {
            get { return GetInt(nameof(CIMIOChangeoverTimeout), 1); }
            set { SetInt(nameof(CIMIOChangeoverTimeout), value); }
        }

        /// <summary>Dual failure delay in tenths of a second. Default 1.</summary>
        public static int CIMIODualFailureDelay
        {
            get { return GetInt(nameof(CIMIODualFailureDelay), 1); }
            set { SetInt(nameof(CIMIODualFailureDelay), value); }
        }

        /// <summary>The scan off return code. Default "".</summary>
        public static string CIMIODeviceScanOff
        {
            get { return GetString(nameof(CIMIODeviceScanOff)); }
            set { Environment.SetEnvironmentVariable(nameof(CIMIODeviceScanOff), value); }
        }

        /// <summary>Ping frequency in seconds. Default 10.</summary>
        public static int CIMIOPingFrequency
        {
            get { return GetInt(nameof(CIMIOPingFrequency), 10); }
            set { SetInt(nameof(CIMIOPingFrequency), value); }
        }

        /// <summary>Ping failures before the server counts as failed. Default 3.</summary>
        public static int CIMIOMaxPingFailures
        {
            get { return GetInt(nameof(CIMIOMaxPingFailures), 3); }
            set { SetInt(nameof(CIMIOMaxPingFailures), value); }
        }

        /// <summary>0 stamps unavailable data with the current time, 1 with the most recent time. Default 0.</summary>
        public static int CIMIOOnUnavailFlag
        {
            get { return GetInt(nameof(CIMIOOnUnavailFlag), 0); }
            set { SetInt(nameof(CIMIOOnUnavailFlag), value); }
        }

        /// <summary>0 classic, 1 redundant (changeover used). Default 0.</summary>
        public static int CIMIORescanLogicalDevices
        {
            get { return GetInt(nameof(CIMIORescanLogicalDevices), 0); }
            set { SetInt(nameof(CIMIORescanLogicalDevices), value); }
        }

        /// <summary>1 sends CANCELs when cleaning up, 0 only a DISCONNECT. Default 0.</summary>
        public static int CIMIOSendCleanupCancels
        {
            get { return GetInt(nameof(CIMIOSendCleanupCancels), 0); }
            set { SetInt(nameof(CIMIOSendCleanupCancels), value); }
        }

        /// <summary>Maximum log size in MB. Default 10.</summary>
        public static int CIMIOMaxLogSizeMB
        {
            get { return GetInt(nameof(CIMIOMaxLogSizeMB), 10); }
            set { SetInt(nameof(CIMIOMaxLogSizeMB), value); }
        }

        /// <summary>Non-zero checks checksums of received data. Default 0.</summary>
        public static int CIMIOChecksum
        {
            get { return GetInt(nameof(CIMIOChecksum), 0); }
            set { SetInt(nameof(CIMIOChecksum), value); }
        }

        /// <summary>
        /// The nodes excluded from the checksum check, kept in one variable separated by ';'.
        /// Default none.
        /// </summary>
        public static string[] CIMIOExcludedNodes
        {
            get { return GetString(nameof(CIMIOExcludedNodes)).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries); }
            set { Environment.SetEnvironmentVariable(nameof(CIMIOExcludedNodes), string.Join(";", value)); }
        }

        /// <summary>The manager's connect timeout in tenths of a second. Default 300.</summary>
        public static int CIMIOMgrTimeout
        {
            get { return GetInt(nameof(CIMIOMgrTimeout), 300); }
            set { SetInt(nameof(CIMIOMgrTimeout), value); }
        }

        /// <summary>The manager's health check period in tenths of a second. Default 1200.</summary>
        public static int CIMIOMgrHealthCheckPeriod
        {
            get { return GetInt(nameof(CIMIOMgrHealthCheckPeriod), 1200); }
            set { SetInt(nameof(CIMIOMgrHealthCheckPeriod), value); }
        }

        private static string GetString(string name)
        {
            return Environment.GetEnvironmentVariable(name) ?? "";
        }

        private static int GetInt(string name, int defaultValue)
        {
            int value;
            return int.TryParse(Environment.GetEnvironmentVariable(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        private static void SetInt(string name, int value)
        {
            Environment.SetEnvironmentVariable(name, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
