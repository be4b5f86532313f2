// Windows 服务管理器的替身（stand-in）：本机没有服务管理器，Mono 在 Linux 上也没有实现
// ServiceController.GetServices()。这里只实现 SystemInfo 用到的成员，代替框架的 System.ServiceProcess。
// 服务来自程序目录下的 services.txt，每行一个服务：服务名、显示名、状态（Running 或 Stopped），
// 以制表符分隔；Start 和 Stop 把新状态写回该文件。没有该文件时就没有服务。
using System;
using System.IO;
using System.Linq;
using DataSyncInfoLog;

namespace System.ServiceProcess
{
    /// <summary>
    /// 服务状态
    /// </summary>
    internal enum ServiceControllerStatus
    {
        /// <summary>
        /// Only two of the real enum's seven states are defined here, with the same numbers.
        /// </summary>
        Stopped = 1,
        Running = 4
    }

    /// <summary>
    /// 一个服务
    /// </summary>
    internal class ServiceController
    {
        private static string FilePath
        {
            get { return BaseInfo.BasePath + "services.txt"; }
        }

        public string ServiceName { get; private set; }

        public string DisplayName { get; private set; }

        public ServiceControllerStatus Status { get; private set; }

        /// <summary>
        /// 读出所有服务
        /// </summary>
        public static ServiceController[] GetServices()
        {
            if (!File.Exists(FilePath))
            {
                return new ServiceController[0];
            }
            return File.ReadAllLines(FilePath).Where(line => line.Trim() != "").Select(line => line.Split('\t')).Select(fields => new ServiceController
            {
                ServiceName = fields[0],
                DisplayName = fields[1],
                Status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), fields[2])
            }).ToArray();
        }

        public void Start()
        {
            SetStatus(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            SetStatus(ServiceControllerStatus.Stopped);
        }

        /// <summary>
        /// 把新状态写回 services.txt
        /// </summary>
        private void SetStatus(ServiceControllerStatus status)
        {
            string[] lines = File.ReadAllLines(FilePath);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Split('\t')[0] == ServiceName)
                {
                    lines[i] = ServiceName + "\t" + DisplayName + "\t" + status;
                }
            }
            File.WriteAllLines(FilePath, lines);
            // Status changes at once here, whereas the real Start and Stop only send a request and
            // Status stays cached until Refresh.
            Status = status;
        }
    }
}
