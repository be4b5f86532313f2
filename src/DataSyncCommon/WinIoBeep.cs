/*
 * Sounds the PC speaker by setting and clearing the two low bits of the byte at I/O port 0x61
 * through the WinIo native library. The public BeepStart and BeepStop call only WinIoBeep64.
 * WinIoBeep32 holds the same logic for winio32.dll. Each call initializes WinIo, reads the port
 * byte, changes its bits, writes it back and shuts WinIo down, so no state is kept between calls.
 * The sound therefore lasts from BeepStart until BeepStop. Exceptions are logged, not thrown.
 */
using DataSyncInfoLog;
using System;
using System.Runtime.InteropServices;
namespace DataSyncCommon
{
    /// <summary>
    /// 操作控制电脑蜂鸣器
    /// </summary>
    public class WinIoBeep
    {         
        public static void BeepStart()
        {
            // The argument has no effect, because BeepStart overwrites it with the byte read from
            // the port.
            WinIoBeep64.BeepStart(1000);//64
        }

        public static void BeepStop()
        {
            // As with BeepStart, the value 1 is replaced by the port read before it is used.
            WinIoBeep64.BeepStop(1);//64
        }

        #region WinIo
        internal class WinIoBeep32
        {
            /// <summary>
            /// This is the port address used for both the read and the write.
            /// </summary>
            private const int KBC_KEY_BEEP = 0x61;
            [DllImport("winio32.dll")]
            private static extern bool InitializeWinIo();
            [DllImport("winio32.dll")]
            private static extern bool GetPortVal(IntPtr wPortAddr, out int pdwPortVal, byte bSize);
            [DllImport("winio32.dll")]
            private static extern bool SetPortVal(uint wPortAddr, IntPtr dwPortVal, byte bSize);
            [DllImport("winio32.dll")]
            private static extern void ShutdownWinIo();
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            public static extern int Beep(int dwFreq, int dwDuration);
            public static void BeepStart(int dwVal)
            {
                try
                {
                    bool state = InitializeWinIo();
                    if (state)
                    {
                        // The out parameter replaces the caller's dwVal with the single byte read
                        // from the port.
                        GetPortVal((IntPtr)(KBC_KEY_BEEP), out dwVal, 1);
                        dwVal = dwVal | 0x3;
                        SetPortVal(KBC_KEY_BEEP, (IntPtr)dwVal, 1);
                        ShutdownWinIo();
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.Write(LogType.ERROR, ex.Message + "-" + ex.StackTrace);
                }
            }
            public static void BeepStop(int dwVal)
            {
                try
                {
                    bool state = InitializeWinIo();
                    if (state)
                    {
                        GetPortVal((IntPtr)(KBC_KEY_BEEP), out dwVal, 1);
                        // This clears bits 0 and 1 and keeps bits 2 to 7.
                        dwVal = dwVal & 0xfc;
                        SetPortVal(KBC_KEY_BEEP, (IntPtr)dwVal, 1);
                        ShutdownWinIo();
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.Write(LogType.ERROR, ex.Message + "-" + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// This is the 64-bit wrapper, the only one that the public methods reach.
        /// </summary>
        internal class WinIoBeep64
        {

            private const int KBC_KEY_BEEP = 0x61;
            [DllImport("winio64.dll")]
            private static extern bool InitializeWinIo();
            [DllImport("winio64.dll")]
            private static extern bool GetPortVal(IntPtr wPortAddr, out int pdwPortVal, byte bSize);
            [DllImport("winio64.dll")]
            private static extern bool SetPortVal(uint wPortAddr, IntPtr dwPortVal, byte bSize);
            [DllImport("winio64.dll")]
            private static extern void ShutdownWinIo();

            public static void BeepStart(int dwVal)
            {
                try
                {
                    // If InitializeWinIo returns false, nothing is written and nothing is logged.
                    // Only thrown exceptions, such as a missing winio64.dll, reach the log.
                    bool state = InitializeWinIo();
                    if (state)
                    {
                        GetPortVal((IntPtr)(KBC_KEY_BEEP), out dwVal, 1);
                        // Setting bits 0 and 1 leaves the others as read. For example, 0x30
                        // becomes 0x33.
                        dwVal = dwVal | 0x3;
                        SetPortVal(KBC_KEY_BEEP, (IntPtr)dwVal, 1);
                        ShutdownWinIo();
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.Write(LogType.ERROR, ex.Message + "-" + ex.StackTrace);
                }
            }
            public static void BeepStop(int dwVal)
            {
                try
                {
                    bool state = InitializeWinIo();
                    if (state)
                    {
                        GetPortVal((IntPtr)(KBC_KEY_BEEP), out dwVal, 1);
                        // Clearing bits 0 and 1 undoes BeepStart. For example, 0x33 becomes 0x30.
                        dwVal = dwVal & 0xfc;
                        SetPortVal(KBC_KEY_BEEP, (IntPtr)dwVal, 1);
                        ShutdownWinIo();
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.Write(LogType.ERROR, ex.Message + "-" + ex.StackTrace);
                }
            }
        }
        #endregion
    }
}
