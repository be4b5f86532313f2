/*
 * Gives the program's base directory, always ending in a directory separator so that callers can
 * append a file name directly, as in "/opt/app" becoming "/opt/app/".
 */
using System;
using System.IO;

namespace DataSyncInfoLog
{
    /// <summary>
    /// 基础信息
    /// </summary>
    public class BaseInfo
    {
        /// <summary>
        /// 程序所在目录（以分隔符结尾）
        /// </summary>
        public static string BasePath
        {
            get
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            }
        }
    }
}
