using System;
using System.Collections.Generic;
using System.IO;
using BelneLia.CIMIO.API;
using Xunit;

namespace Cimio.Tests
{
    /// <summary>CimioApi against a scratch copy of stubs/example-site (CIMIO_SITE, CIMIOETC).</summary>
    public class CimioApiTests : ScratchSite
    {
        private static LogicalDevice Listed(string name) { return CimioApi.ListLogicalDevice().Find(d => d.Name == name); }

        private static LogicalDevice Device(string name, string node, string service)
        {
            return new LogicalDevice { Name = name, PrimaryNode = node, PrimaryService = service };
        }

        [Fact]
        public void AddedDevicesAreListedBackWithEveryFieldAndGetDeviceRecords()
        {
            // Files edited by hand may end without a line end.
            foreach (string name in new[] { "etc/cimio_logical_devices.def", "historian.txt" })
            {
                File.WriteAllText(SiteFile(name), File.ReadAllText(SiteFile(name)).TrimEnd());
            }
            LogicalDevice redundant = new LogicalDevice { Name = "IONEW", PrimaryNode = "IOSERVER1", PrimaryService = "CIMIO_OPC",
                PrimaryHistoricalService = "CIMIO_OPC_HIST", BeRedundant = true, SecondaryNode = "IOSERVER2",
                SecondaryService = "CIMIO_OPC", SecondaryHistoricalService = "CIMIO_OPC_H2" };
            CimioApi.AddLogicalDeviceAndRecord(redundant, false);
            CimioApi.AddLogicalDeviceAndRecord(Device("IOONE", "IOSERVER2", "CIMIO_SIM"), false);

            LogicalDevice r = Listed("IONEW");
            Assert.Equal(new object[] { "IOSERVER1", "CIMIO_OPC", "CIMIO_OPC_HIST", true, "IOSERVER2", "CIMIO_OPC", "CIMIO_OPC_H2" },
                new object[] { r.PrimaryNode, r.PrimaryService, r.PrimaryHistoricalService, r.BeRedundant, r.SecondaryNode, r.SecondaryService, r.SecondaryHistoricalService });
            LogicalDevice s = Listed("IOONE");
            Assert.Equal(new object[] { "IOSERVER2", "CIMIO_SIM", "", false },
                new object[] { s.PrimaryNode, s.PrimaryService, s.PrimaryHistoricalService, s.BeRedundant });
            Assert.Equal("CIMIO_SIM_HIST", Listed("IOSIM").PrimaryHistoricalService);

            Assert.Equal(CimioApi.GetTagRecordId("IoDeviceRecDef"), CimioApi.GetTagDefinitionId("IONEW"));
        }

        [Fact]
        public void AddReusesAnExistingRecordOnlyWhenAsked()
        {
            int id = CimioApi.GetTagRecordId("IOSPARE");
            CimioApi.AddLogicalDeviceAndRecord(Device("IOSPARE", "IOSERVER1", "CIMIO_OPC"), true);
            Assert.Equal(id, CimioApi.GetTagRecordId("IOSPARE"));
            Assert.NotNull(Listed("IOSPARE"));

            // Without recordExists an existing record of that name makes the add fail, after the
            // device went into the file (the wizard removes it again).
            Assert.ThrowsAny<Exception>(() => CimioApi.AddLogicalDeviceAndRecord(Device("ATCAI", "IOSERVER1", "CIMIO_OPC"), false));
            Assert.NotNull(Listed("ATCAI"));
        }

        [Fact]
        public void RemoveTakesTheDeviceOutWithOrWithoutItsRecord()
        {
            CimioApi.RemoveLogicalDevice(new LogicalDevice { Name = "iotest" });
            Assert.Null(Listed("IOTEST"));
            Assert.True(CimioApi.DoesTagAlreadyExist("IOTEST"));

            CimioApi.RemoveLogicalDeviceAndRecord(Listed("IOREDUND"));
            Assert.Null(Listed("IOREDUND"));
            Assert.False(CimioApi.DoesTagAlreadyExist("IOREDUND"));

            Assert.Equal(new[] { "IOSIM" }, CimioApi.ListLogicalDevice().ConvertAll(d => d.Name));
            Assert.Contains("# Logical devices", File.ReadAllText(SiteFile("etc/cimio_logical_devices.def")));
        }

        [Fact]
        public void RecordCheckTellsADeviceRecordFromAnother()
        {
            int deviceDefinition = CimioApi.GetTagRecordId("IoDeviceRecDef");
            Assert.Equal(deviceDefinition, CimioApi.GetTagDefinitionId("iospare"));
            Assert.NotEqual(deviceDefinition, CimioApi.GetTagDefinitionId("ATCAI"));
            Assert.False(CimioApi.DoesTagAlreadyExist("NOSUCH"));
        }

        [Fact]
        public void DefaultNameIsNotInTheFile()
        {
            File.Delete(SiteFile("etc/cimio_logical_devices.def"));
            Assert.Empty(CimioApi.ListLogicalDevice());

            string first = CimioApi.GetDefaultLogicalDeviceName();
            CimioApi.AddLogicalDeviceAndRecord(Device(first, "IOSERVER1", "CIMIO_OPC"), false);
            string second = CimioApi.GetDefaultLogicalDeviceName();
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void StatusAndPortsAreReadFromTheSite()
        {
            CimioServer server = new CimioServer { ServerNode = "ioserver1", DLGPService = "CIMIO_MODBUS" };
            CimioApi.GetServerConfiguration(server);
            Assert.Equal(new object[] { CimioServerStatus.PartiallyRunning, "Modbus service", 12011, "CIMIO_MODBUS_HIST", 12012 },
                new object[] { server.ServerStatus, server.Name, server.DLGPPort, server.HistDlgpService, server.HistDLGPPort });

            server.DLGPService = "CIMIO_NONE";
            CimioApi.GetServerConfiguration(server);
            Assert.Equal(CimioServerStatus.Unknown, server.ServerStatus);
            Assert.Equal(0, server.DLGPPort);

            Assert.Equal(12021, CimioApi.GetServiceRemotePort("CIMIO_SIM", "IOSERVER1"));
            Assert.Equal(0, CimioApi.GetServiceRemotePort("CIMIO_SIM", "IOSERVER2"));

            List<CimioServer> listed = CimioApi.ListAllServer("IOSERVER2", 1);
            Assert.Equal(new[] { CimioServerStatus.Running, CimioServerStatus.Running, CimioServerStatus.PrimaryActive,
                CimioServerStatus.Unavailable, CimioServerStatus.NotInstalled }, listed.ConvertAll(s => s.ServerStatus).ToArray());
        }

        [Fact]
        public void UnreachableComputerThrowsButADeviceReadsItAsUnknown()
        {
            Assert.ThrowsAny<Exception>(() => CimioApi.GetServerConfiguration(new CimioServer { ServerNode = "NOWHERE", DLGPService = "CIMIO_OPC" }));
            Assert.ThrowsAny<Exception>(() => CimioApi.ListAllServer("NOWHERE", 1));

            LogicalDevice device = Device("X", "NOWHERE", "CIMIO_OPC");
            Assert.Equal(CimioServerStatus.Unknown, device.GetPrimaryServer().ServerStatus);
            Assert.Null(device.GetSecondaryServer());
            device.BeRedundant = true;
            device.SecondaryNode = "ELSEWHERE";
            Assert.Equal(CimioServerStatus.Unknown, device.GetSecondaryServer().ServerStatus);
        }

        [Fact]
        public void DeviceKeepsItsServerUntilRefreshed()
        {
            LogicalDevice device = Listed("IOREDUND");
            CimioServer secondary = device.GetSecondaryServer();
            Assert.Equal(CimioServerStatus.Running, secondary.ServerStatus);

            Edit("computers/IOSERVER2.txt", "OPC service | Running", "OPC service | Stopped");
            Assert.Same(secondary, device.GetSecondaryServer());
            Assert.Equal(CimioServerStatus.Running, secondary.ServerStatus);

            CimioApi.GetServerConfiguration(secondary);
            Assert.Equal(CimioServerStatus.Stopped, device.GetSecondaryServer().ServerStatus);
            Assert.Equal(CimioServerStatus.Running, device.GetPrimaryServer().ServerStatus);
        }

        [Fact]
        public void ManagerServiceStartsUnlessItCannot()
        {
            File.WriteAllText(SiteFile("manager.txt"), "running no\nstartable yes\n");
            Assert.False(CimioApi.IsCIMIOManagerRunning());
            CimioApi.StartCIMIOManagerService(5);
            Assert.True(CimioApi.IsCIMIOManagerRunning());

            File.WriteAllText(SiteFile("manager.txt"), "running no\nstartable no\n");
            Assert.ThrowsAny<Exception>(() => CimioApi.StartCIMIOManagerService(5));
        }

        [Fact]
        public void DiagnosticsFileRoundTripsAndReloadsInPlace()
        {
            string path = CIMIOEnvironment.CIMIOETC + "CIMIO_DIAG.CFG";
            DiagnosticConfiguration config = new DiagnosticConfiguration();
            config.LoadConfiguration(path);
            Assert.Contains("Device_log, IOTEST = io.log", config.LogEntrys);

            config.LogStatus = DiagnosticLogStatus.Off;
            config.MaxLogSize = 7; config.ReloadInterval = 8; config.ThreadLockTimeout = 9; config.LogFileLockTimeout = 11;
            config.DefaultLog = "other.log";
            config.LogEntrys = new List<string> { "Application, IP21SF = ON", "Task_Log, T1 = t.log" };
            config.SaveConfiguration(path);

            config.LoadConfiguration(path);
            config.LoadConfiguration(path);
            Assert.Equal(new object[] { DiagnosticLogStatus.Off, 7, 8, 9, 11, "other.log" },
                new object[] { config.LogStatus, config.MaxLogSize, config.ReloadInterval, config.ThreadLockTimeout, config.LogFileLockTimeout, config.DefaultLog });
            Assert.Equal(new[] { "Application, IP21SF = ON", "Task_Log, T1 = t.log" }, config.LogEntrys);

            config.LoadConfiguration(SiteFile("etc/missing.cfg"));
            Assert.Equal(DiagnosticLogStatus.Disabled, config.LogStatus);
            Assert.Empty(config.LogEntrys);
        }

        [Fact]
        public void EnvironmentSettingsRoundTripAndDefaultInTheFormsRanges()
        {
            foreach (string name in new[] { "CIMIOMgrTimeout", "CIMIOMgrHealthCheckPeriod", "CIMIOChangeoverTimeout", "CIMIOExcludedNodes", "CIMIODeviceScanOff" })
            {
                Environment.SetEnvironmentVariable(name, null);
            }
            Assert.InRange(CIMIOEnvironment.CIMIOMgrTimeout, 51, 1199);
            Assert.InRange(CIMIOEnvironment.CIMIOMgrHealthCheckPeriod, 600, 5999);
            Assert.Equal(1, CIMIOEnvironment.CIMIOChangeoverTimeout);
            Assert.Empty(CIMIOEnvironment.CIMIOExcludedNodes);
            Assert.Equal("", CIMIOEnvironment.CIMIODeviceScanOff);

            CIMIOEnvironment.CIMIOMgrTimeout = 450;
            CIMIOEnvironment.CIMIOExcludedNodes = new[] { "NODEA", "nodeb" };
            Assert.Equal("450", Environment.GetEnvironmentVariable("CIMIOMgrTimeout"));
            Assert.Equal(450, CIMIOEnvironment.CIMIOMgrTimeout);
            Assert.Equal(new[] { "NODEA", "nodeb" }, CIMIOEnvironment.CIMIOExcludedNodes);

            CIMIOEnvironment.CIMIOExcludedNodes = new string[0];
            Assert.Empty(CIMIOEnvironment.CIMIOExcludedNodes);
        }
    }
}
