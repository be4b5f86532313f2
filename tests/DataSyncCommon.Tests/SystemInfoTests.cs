/*
 * Tests SystemInfo's bitness check, self-start registration, and service lookup, status and start
 * or stop. The service tests work on services.txt in the base directory, which the constructor
 * writes before each test and Dispose deletes afterwards, with SyncSvc stopped and LogSvc running.
 */
using System;
using System.Diagnostics;
using System.IO;
using DataSyncCommon;
using DataSyncInfoLog;
using Microsoft.Win32;
using Xunit;

namespace DataSyncCommon.Tests
{
    public class SystemInfoTests : IDisposable
    {
        private string services = BaseInfo.BasePath + "services.txt";

        public SystemInfoTests()
        {
            File.WriteAllLines(services, new[] { "SyncSvc\tData Sync Service\tStopped", "LogSvc\tLog Service\tRunning" });
        }

        public void Dispose()
        {
            File.Delete(services);
        }

        [Fact]
        public void SystemBits()
        {
            Assert.Equal(Environment.Is64BitOperatingSystem ? "64" : "32", SystemInfo.Distinguish64or32System());
        }

        [Fact]
        public void SelfStartingOnAndOffWithWarningCompanion()
        {
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            // Creates the Run key up front so that the later OpenSubKey calls cannot return null.
            Registry.LocalMachine.CreateSubKey(run).Close();
            Func<bool> warningRuns = () => Process.GetProcessesByName("DataSyncWarning").Length > 0;

            // Turning self-start on writes the path under the given name and is expected to start
            // DataSyncWarning as well.
            Assert.True(SystemInfo.SetSelfStarting("/opt/DataSync/DataSync.exe", "DataSyncTest", true));
            Assert.Equal("/opt/DataSync/DataSync.exe", Registry.LocalMachine.OpenSubKey(run).GetValue("DataSyncTest"));
            Assert.True(Wait.For(warningRuns));

            Assert.True(SystemInfo.SetSelfStarting("/opt/DataSync/DataSync.exe", "DataSyncTest", false));
            Assert.Null(Registry.LocalMachine.OpenSubKey(run).GetValue("DataSyncTest"));
            Assert.True(Wait.For(() => !warningRuns()));
            // Switching off again when the value is already gone still returns true.
            Assert.True(SystemInfo.SetSelfStarting("/opt/DataSync/DataSync.exe", "DataSyncTest", false));
        }

        [Fact]
        public void ServiceFoundByNameOrDisplayName()
        {
            Assert.True(SystemInfo.ServiceIsExist("SyncSvc"));
            // A display name finds the service just as its service name does.
            Assert.True(SystemInfo.ServiceIsExist("Data Sync Service"));
            Assert.False(SystemInfo.ServiceIsExist("NoSuchSvc"));
        }

        [Fact]
        public void ServiceStatus()
        {
            // True only for a running service; a stopped or unknown service gives false.
            Assert.True(SystemInfo.ShowServiceStatus("LogSvc"));
            Assert.False(SystemInfo.ShowServiceStatus("SyncSvc"));
            Assert.False(SystemInfo.ShowServiceStatus("NoSuchSvc"));
        }

        [Fact]
        public void ServiceStartAndStop()
        {
            Assert.True(SystemInfo.ServiceStopOrStart("SyncSvc", true));
            Assert.True(SystemInfo.ShowServiceStatus("SyncSvc"));
            // Stopping by display name affects the same service that was started by its service
            // name.
            Assert.True(SystemInfo.ServiceStopOrStart("Data Sync Service", false));
            Assert.False(SystemInfo.ShowServiceStatus("SyncSvc"));
            Assert.False(SystemInfo.ServiceStopOrStart("NoSuchSvc", true));
        }
    }
}
