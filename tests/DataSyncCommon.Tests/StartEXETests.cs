/*
 * Checks that StartEXE.PopUp launches DataSyncWarning.exe and returns true but returns false once
 * a process of that name is running, then kills every such process so later tests start without
 * one.
 */
using System.Diagnostics;
using DataSyncCommon;
using DataSyncInfoLog;
using Xunit;

namespace DataSyncCommon.Tests
{
    public class StartEXETests
    {
        [Fact]
        public void PopUpStartsProgramUnlessItsNameRuns()
        {
            string path = BaseInfo.BasePath + "DataSyncWarning.exe";
            try
            {
                Assert.True(StartEXE.PopUp("DataSyncWarning", path));
                // Waits because the new process may not be listed immediately.
                Assert.True(Wait.For(() => Process.GetProcessesByName("DataSyncWarning").Length > 0));
                Assert.False(StartEXE.PopUp("DataSyncWarning", path));
            }
            finally
            {
                foreach (Process process in Process.GetProcessesByName("DataSyncWarning"))
                {
                    process.Kill();
                }
                Wait.For(() => Process.GetProcessesByName("DataSyncWarning").Length == 0);
            }
        }
    }
}
