/*
 * Appends timestamped lines to one log file per LogType in the base directory, named after the
 * enum member; for example, LogType.ERROR writes to ERROR.log.
 */
using System;
using System.IO;

namespace DataSyncInfoLog
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogType
    {
        ERROR,
        ErrorLog
    }

    /// <summary>
    /// 写日志
    /// </summary>
    public class LogHelper
    {
        private static object logObj = new object();

        /// <summary>
        /// 写一行日志（时间和内容），每种日志类型一个文件
        /// </summary>
        /// <param name="logType">日志类型</param>
        /// <param name="message">内容</param>
        public static void Write(LogType logType, string message)
        {
            // The shared lock stops concurrent writers in this process from interleaving their
            // appends.
            lock (logObj)
            {
                File.AppendAllText(BaseInfo.BasePath + logType + ".log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }
    }
}
