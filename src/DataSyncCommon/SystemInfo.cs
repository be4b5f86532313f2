/*
 * Wraps operating-system tasks: reporting OS bitness, adding or removing an application in the
 * machine-wide Run registry key, and querying or controlling Windows services. Changing the Run
 * entry also starts or ends a separate alarm process named by MessageInfo.Warning_name. Each
 * service method takes a fresh list of services on every call and acts on the first one whose
 * service name or display name equals the argument. Failures are mostly turned into empty-string
 * or false results rather than thrown.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.ServiceProcess;

using DataSyncErrorInfo;
using DataSyncInfoLog;

namespace DataSyncCommon
{
    //获取操作系统的版本信息、管理开机启动及windows服务
    public class SystemInfo
    {
        /// <summary>
        /// 判断当前操作系统是64位还是32位
        /// </summary>
        /// <returns></returns>
        public static string Distinguish64or32System()
        {
            
            try
            {
                string result = string.Empty;
                // Reports the OS, not the process, so a 32-bit process on 64-bit Windows still
                // gets "64".
                if (Environment.Is64BitOperatingSystem )
                {
                    result = "64";
                }
                else
                {
                    result = "32";
                }

                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message+"-"+ex.StackTrace);
                return string.Empty;
            }
        }

        private static void EndAlarmProcess()
        {
            Process[] aProcessArr = Process.GetProcesses();
            foreach (Process aProcess in aProcessArr)
            {
                // ProcessName carries no ".exe", and both sides are upper-cased so case is
                // ignored. Only the first matching instance is killed before the loop breaks.
                if (aProcess.ProcessName.ToUpper() == MessageInfo.Warning_name.ToUpper())
                {
                    aProcess.Kill();
                    aProcess.Close();
                    break;
                }
            }
        }

        private static void StartAlarmProcess()
        {
            // Stays false unless a process with the alarm name is already running, so a second
            // instance is not launched.
            bool hasBeenStarted = false;
            Process[] aProcessArr = Process.GetProcesses();
            foreach (Process aProcess in aProcessArr)
            {
                if (aProcess.ProcessName.ToUpper() == MessageInfo.Warning_name.ToUpper())
                {
                    hasBeenStarted = true;
                    break;
                }
            }
            if (!hasBeenStarted)
            {
                // The launch runs on its own thread, so the caller does not wait for the process
                // to start; a start failure is ignored there.
                Thread thread = new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        // The executable is looked up under BaseInfo.BasePath, by the same name that the
                        // test above looks for.
                        string aCommand = BaseInfo.BasePath + MessageInfo.Warning_name + ".exe";
                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(aCommand);
                        startInfo.UseShellExecute = true;
                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                        p.StartInfo = startInfo;
                        p.Start();
                    }
                    catch
                    {
                    }
                }));
                thread.Start();
            }
        }
        /// <summary>
        /// 设置开机启动
        /// </summary>
        /// <param name="appPath"></param>
        /// <param name="appName"></param>
        public static bool SetSelfStarting(string appPath, string appName, bool writeOrDelete)
        {
            try
            {
                // Walks down to SOFTWARE\Microsoft\Windows\CurrentVersion\Run, opening only Run
                // for writing. The parent keys are closed once Run is open. A missing key makes
                // the next OpenSubKey call throw, and lack of write access to HKLM also throws;
                // both end in the catch and return false.
                RegistryKey localMachineKey = Registry.LocalMachine;
                RegistryKey softwareKey = localMachineKey.OpenSubKey("SOFTWARE");
                RegistryKey microsoftKey = softwareKey.OpenSubKey("Microsoft");
                RegistryKey windowsKey = microsoftKey.OpenSubKey("Windows");
                RegistryKey currentVersionKey = windowsKey.OpenSubKey("CurrentVersion");
                RegistryKey runKey = currentVersionKey.OpenSubKey("Run", true);
                currentVersionKey.Close();
                windowsKey.Close();
                microsoftKey.Close();
                softwareKey.Close();
              
                if (writeOrDelete)
                {
                    // appName is the value name and appPath its data; registering also launches
                    // the alarm process if it is not running.
                    runKey.SetValue(appName, appPath);
                    StartAlarmProcess();
                }
                else
                {
                    // Passing false means a missing value raises no error, so removing an entry
                    // that was never set still returns true.
                    runKey.DeleteValue(appName, false);
                    EndAlarmProcess();
                }
                runKey.Close();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 提示服务是否存在
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        /// <returns></returns>
        public static bool ServiceIsExist(string serviceName)
        {
            bool IsExist = false;
            ServiceController[] services = ServiceController.GetServices();

            for (int i = 0; i < services.Length; i++)
            {
                // Equals is an exact, case-sensitive comparison against either name.
                if (serviceName.Equals(services[i].ServiceName) || serviceName.Equals(services[i].DisplayName))
                {
                    IsExist = true;
                    break;
                }
            }
            return IsExist;
        }

        /// <summary>
        /// 提示服务是否正在运行
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        /// <returns></returns>
        public static bool ShowServiceStatus(string serviceName)
        {
            bool IsRunning = false;
            ServiceController[] services = ServiceController.GetServices();
            for (int i = 0; i < services.Length; i++)
            {
                if (serviceName.Equals(services[i].ServiceName) || serviceName.Equals(services[i].DisplayName))
                {
                    // Status comes from the snapshot taken by GetServices. Any state other than
                    // Running, such as StartPending, counts as not running, as does a name that
                    // matches no service.
                    if (services[i].Status == ServiceControllerStatus.Running)
                    {
                        IsRunning = true;
                    }
                    else
                    {
                        IsRunning = false;
                    }
                    break;
                }
            }
            return IsRunning;
        }

        /// <summary>
        /// 开启或关闭windows服务
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="IsStart"></param>
        /// <returns></returns>
        public static bool ServiceStopOrStart(string serviceName, bool IsStart)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                for (int i = 0; i < services.Length; i++)
                {
                    if (serviceName.Equals(services[i].ServiceName) || serviceName.Equals(services[i].DisplayName))
                    {
                        // Start and Stop only send the request and do not wait for the new state.
                        // A service already in the target state is left alone but still returns
                        // true.
                        if (IsStart)
                        {
                            if (services[i].Status != ServiceControllerStatus.Running)
                                services[i].Start();
                        }
                        else
                        {
                            if (services[i].Status != ServiceControllerStatus.Stopped)
                                services[i].Stop();

                        }
                        return true;
                    }
                }
            }
            catch
            {
                // Reached when Start or Stop throws; the false below covers a name that matches no
                // service.
                return false;
            }
            return false;
        }

    }
}
