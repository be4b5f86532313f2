/*
 * Checks that WinIoBeep.BeepStart sets, and BeepStop clears, the two low bits of I/O port 0x61,
 * reading them back through GetPortVal from winio64.dll.
 */
using System;
using System.Runtime.InteropServices;
using DataSyncCommon;
using Xunit;

namespace DataSyncCommon.Tests
{
    public class WinIoBeepTests
    {
        [DllImport("winio64.dll")]
        private static extern bool GetPortVal(IntPtr wPortAddr, out int pdwPortVal, byte bSize);

        [Fact]
        public void BeepSetsAndClearsSpeakerBits()
        {
            int value;
            WinIoBeep.BeepStart();
            GetPortVal((IntPtr)0x61, out value, 1);
            // On PC hardware, bit 0 gates timer 2 to the speaker and bit 1 enables its output.
            Assert.Equal(3, value & 3);

            WinIoBeep.BeepStop();
            GetPortVal((IntPtr)0x61, out value, 1);
            Assert.Equal(0, value & 3);
        }
    }
}
