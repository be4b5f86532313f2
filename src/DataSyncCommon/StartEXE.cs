/*
 * Starts an executable only when no running process has the given name, and returns whether it
 * started one. PopUp calls IsContains, which scans every local process for an exact,
 * case-sensitive ProcessName match, and then launches the path in a normal visible window.
 */
using System.Diagnostics;

namespace DataSyncCommon
{
    /// <summary>
    /// 开启应用程序
    /// </summary>
    public class StartEXE
    {
        /// <summary>
        /// 打开应用程序
        /// </summary>
        /// <returns></returns>
        public static bool PopUp(string appName,string path)
        {
            if (!IsContains(appName))//应用程序是否开启
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = path;
                startInfo.WindowStyle = ProcessWindowStyle.Normal;//正常窗口显示
                startInfo.CreateNoWindow = false;
                // Exceptions from Process.Start, such as a missing file, are not caught here and
                // reach the caller.
                Process.Start(startInfo);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断应用程序是否开启
        /// </summary>
        /// <param name="strProcessName"></param>
        /// <returns></returns>
        private static bool IsContains(string strProcessName)
        {
            Process[] processes = Process.GetProcesses();// 获取本机的所有进程
            foreach (Process p in processes)
            {
                // ProcessName has no ".exe" extension, so appName must be passed without it.
                if (p.ProcessName == strProcessName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
