using System;
using System.Diagnostics;
using System.IO;
using DataSyncCommon;
using Xunit;

namespace DataSyncCommon.Tests
{
    public class StartEXETests
    {
        [Fact]
        public void PopUpStartsProgramUnlessItsNameRuns()
        {
            string marker = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string script = marker + ".sh";
            File.WriteAllText(script, "#!/bin/sh\ntouch " + marker + "\n");
            Process.Start("chmod", "+x " + script).WaitForExit();

            Assert.False(StartEXE.PopUp(Process.GetCurrentProcess().ProcessName, script));
            Assert.True(StartEXE.PopUp("NoSuchProcess", script));
            Assert.True(Wait.For(() => File.Exists(marker)));
        }
    }
}
