/*
 * Holds process-wide static helpers for the data sync code: five lock-guarded ulong counters that
 * hand out increasing IDs, builders for SQL Server and Oracle connection strings, a reader that
 * lists the aliases in the tnsnames.ora file found through the registry, and an error queue.
 * PrintBug enqueues error text, and a 10 ms timer started by the static constructor drains the
 * queue one entry per tick into the error log. Both sides share one lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Microsoft.Win32;
using System.IO;
using DataSyncErrorInfo;

namespace DataSyncCommon
{
    /// <summary>
    /// DataSyncCommon公用类
    /// </summary>
    public class Util
    {
        //自增数
        public static Object idObj = new object();
        /// <summary>
        /// 获取服务端（部署目的地）ID
        /// </summary>
        public static ulong  ServerDataId=0;
        /// <summary>
        /// Each counter below pairs with its own lock object, so the Get methods for different
        /// counters do not block each other.
        /// </summary>
        public static Object idErroeObj = new object();
        /// <summary>
        /// 目的数据库错误表ID
        /// </summary>
        public static ulong ErrorSqlExcuteId = 0;

        //一键部署成功和失败语句计数器
        public static Object idSuccessObj = new object();
        public static ulong SuccessSqlExcuteId = 0;

        public static Object idNoSuccessObj = new object();
        public static ulong NoSuccessID = 0;

        //t_link_table 中sql数
        public static Object idSingleSqlObj = new object();
        public static ulong SingleSqlObjCount = 0;

        /// <summary>
        /// 外键判断前缀
        /// </summary>
        public static string ExceptionLinkChar
        {
            get { return "---"; }
        }

        //调试函数
        public static System.Timers.Timer BugPrintTimer = new System.Timers.Timer();
        /// <summary>
        /// PrintBug fills this queue and the timer handler drains it, both under errorObj, because
        /// Queue is not thread-safe and the timer fires on thread-pool threads.
        /// </summary>
        public static Queue<string> ErrorList = new Queue<string>();
        static object errorObj = new object();

        //调用PringBug函数数扩展
        public static string PrintString = "";

        /// <summary>
        /// Runs once before Util is first used, so the log timer starts as soon as any member of
        /// Util is touched.
        /// </summary>
        static Util()
        {
            BugPrintTimer.Elapsed += new System.Timers.ElapsedEventHandler(BugPrintTimer_Elapsed);
            BugPrintTimer.Enabled = true;
            BugPrintTimer.Interval = 10;
            BugPrintTimer.Start();
        }

        /// <summary>
        /// 获得成功执行计数
        /// </summary>
        /// <returns>成功执行次数</returns>
        public static ulong GetSuccessId()
        {
            // The increment and the return happen inside one lock, so concurrent callers each get
            // a distinct value. Starting from 0, the first call returns 1, and after
            // ulong.MaxValue the next call resets the counter to 0 and returns 0.
            lock (idSuccessObj)
            {
                if (SuccessSqlExcuteId < ulong.MaxValue)
                {
                    SuccessSqlExcuteId++;
                }
                else
                    SuccessSqlExcuteId = 0;

                return SuccessSqlExcuteId;
            }
        }

        /// <summary>
        /// 获得执行失败计数
        /// </summary>
        /// <returns>执行失败计数</returns>
        public static ulong GetNoSuccessId()
        {
            // Uses the same scheme as GetSuccessId on its own counter and lock: the first call
            // returns 1, and the value wraps to 0 after ulong.MaxValue.
            lock (idNoSuccessObj)
            {
                if (NoSuccessID < ulong.MaxValue)
                {
                    NoSuccessID++;
                }
                else
                    NoSuccessID = 0;

                return NoSuccessID;
            }
        }

        /// <summary>
        /// 获得执行记录计数
        /// </summary>
        /// <returns>执行记录计数</returns>
        public static ulong GetSingleSqlCount()
        {
            lock (idSingleSqlObj)
            {
                if (SingleSqlObjCount < ulong.MaxValue)
                {
                    SingleSqlObjCount++;
                }
                else
                    SingleSqlObjCount = 0;

                return SingleSqlObjCount;
            }
        }

        /// <summary>
        /// 获取目的数据库错误表ID
        /// </summary>
        /// <returns>ID</returns>
        public static ulong GetErrorDataId()
        {
            lock (idErroeObj)
            {
                if (ErrorSqlExcuteId < ulong.MaxValue)
                {
                    ErrorSqlExcuteId++;
                }
                else
                    ErrorSqlExcuteId = 0;

                return ErrorSqlExcuteId;
            }
        }

        /// <summary>
        /// 获取服务器（当前Server库）数据库ID
        /// </summary>
        /// <returns>ID</returns>
        public static ulong GetServerDataId()
        {
            lock (idObj)
            {
                if (ServerDataId < ulong.MaxValue)
                {
                    ServerDataId++;
                }
                else
                    ServerDataId = 0;

                return ServerDataId;
            }
        }

        #region 调试处理函数

        private static void BugPrintTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (errorObj)
            {
                // Only one queued entry is written per tick, so at the 10 ms interval the log
                // drains at about 100 entries a second. The write happens while errorObj is held,
                // so PrintBug waits until it finishes.
                if (ErrorList.Count > 0 && ErrorList != null)
                {
                    DataSyncInfoLog.LogHelper.Write(DataSyncInfoLog.LogType.ErrorLog, ErrorList.Dequeue());
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取连接字符串
        /// </summary>
        /// <param name="dataBaseType">数据库类型</param>
        /// <param name="dataBaseName">数据库名</param>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <returns>连接字符串</returns>
        public static string GetConnectString(int dataBaseType, string dataBaseName, string userName, string passWord)
        {
            string connectString = "";

            if (dataBaseType == 0)
            {
                //SQLSERVER 数据库
                connectString = "Server=(local);Database=" + dataBaseName + ";Uid=" + userName + ";Pwd=" + passWord + ";Pooling = true; Max Pool Size = 100;Min Pool Size = 0;";
            }
            else if (dataBaseType == 1)
            {
                //Oracle 数据库
                string tns = "Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=127.0.0.1) (PORT=1521)))(CONNECT_DATA=(SERVICE_NAME=" + dataBaseName + ")));";
                string userId = "User Id=" + userName + ";";
                string pwd = "Password=" + passWord + ";";

                connectString = tns + userId + pwd + ";Incr Pool Size=5;Decr Pool Size=2;Pooling = true; Max Pool Size = 100;Min Pool Size = 0;";
            }

            return connectString;
        }

        /// <summary>
        /// 获取连接字符串
        /// </summary>
        /// <param name="dataBaseType">数据库类型</param>
        /// <param name="instanceName">实例名</param>
        /// <param name="sqlDataBaseOrOracleUser">Sql数据库名或Oracle用户（2数据表间）</param>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <returns>连接字符串</returns>
        public static string GetConnectString(int dataBaseType, string instanceName, string sqlDataBaseOrOracleUser, string userName, string passWord)
        {
            string connectString = "";

            // Unlike the four-argument overload, the SQL Server branch uses instanceName as the
            // server. In the Oracle branch, instanceName is the service name,
            // sqlDataBaseOrOracleUser becomes the User Id and userName is not used. Other types
            // return an empty string.
            if (dataBaseType == 0)
            {
                //SQLSERVER 数据库
                connectString = "Server=" + instanceName + ";Database=" + sqlDataBaseOrOracleUser + ";Uid=" + userName + ";Pwd=" + passWord + ";Pooling = true; Max Pool Size = 100;Min Pool Size = 0;";
            }
            else if (dataBaseType == 1)
            {
                //Oracle 数据库
                string tns = "Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=127.0.0.1) (PORT=1521)))(CONNECT_DATA=(SERVICE_NAME=" + instanceName + ")));";
                string userId = "User Id=" + sqlDataBaseOrOracleUser + ";";
                string pwd = "Password=" + passWord;

                connectString = tns + userId + pwd + ";Incr Pool Size=5;Decr Pool Size=2;Pooling = true; Max Pool Size = 100;Min Pool Size = 0;";
            }

            return connectString;
        }


        /// <summary>
        /// 获取TNS文件名称
        /// </summary>
        /// <returns>TNS文件名称</returns>
        public static string[] GetOracleTnsNames()
        {
            try
            {
                //先找到路径
                RegistryKey rkOracle = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("ORACLE");
                string oracleHome = (string)rkOracle.GetValue("ORACLE_HOME");

                //同时获取所有的KEY_名称，搜索其中的连接配置信息
                string[] names = rkOracle.GetSubKeyNames();

                // 由于一台电脑上可能安装了多个ORACLEHOME配置，需要改为搜索其中的KEY 值
                for (int i = 0; i < names.Length; i++)
                {
                    // The first subkey whose name starts with KEY_ but not with KEY_OraClient
                    // replaces the top-level ORACLE_HOME, and if none matches, the top-level value
                    // is kept. For example, with subkeys KEY_OraClient11g_home1 and
                    // KEY_OraDb11g_home1, the second one is used.
                    if (names[i].StartsWith("KEY_"))
                    {
                        if (!names[i].StartsWith("KEY_OraClient"))
                        {
                            oracleHome = rkOracle.OpenSubKey(names[i]).GetValue("ORACLE_HOME").ToString();
                            break;
                        }
                    }
                }

                string tnsPath = oracleHome + "/network/ADMIN/tnsnames.ora";

                string tns;
                System.Collections.ArrayList arrayTnsName = new System.Collections.ArrayList();
                using (StreamReader tnsReader = new StreamReader(tnsPath))
                {
                    while ((tns = tnsReader.ReadLine()) != null)
                    {
                        tns = tns.Trim();

                        if (tns != "")
                        {
                            // Only lines whose first non-blank character falls between 'A' and 'z'
                            // count as alias lines. Descriptor lines starting with '(' or ')' are
                            // skipped. The alias is the text before the first space or equals sign, so
                            // "ORCL = (...)" and "ORCL=(...)" give "ORCL".
                            if ((tns[0] >= 'A' && tns[0] <= 'z'))
                                arrayTnsName.Add(tns.Split(' ', '=')[0]);
                        }

                    }
                    tnsReader.Close();
                }

                // ArrayList.ToArray(typeof(string)) returns an array whose runtime type is
                // string[], so the cast succeeds. A file with no alias lines gives an empty array.
                return (string[])arrayTnsName.ToArray(typeof(string));

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Exception封装方法 （释放了部分资源）
        /// </summary>
        /// <param name="ex">异常对象指针</param>
        public static void ThrowErrorMessag(Exception ex)
        {
            // Always throws. The message is the original message followed by 地址： and the stack
            // trace, and callers receive a plain Exception without the original attached as
            // InnerException.
            throw new Exception(ex.Message + "地址：" + ex.StackTrace);
        }

        /// <summary>
        /// BUG处理函数
        /// </summary>
        /// <param name="ex"></param>
        public static void PrintBug(Exception ex)
        {
            // Shares errorObj with the timer handler. PrintString keeps the last formatted entry,
            // and an exception that was never thrown has a null StackTrace, so only its message is
            // kept.
            lock (errorObj)
            {
                if (ex.StackTrace != null)
                {
                    PrintString = "PrintBug-" + ex.Message + "地址：" + ex.StackTrace;
                }
                else
                {
                    PrintString = "PrintBug-" + ex.Message;
                }
                ErrorList.Enqueue(PrintString);
            }
        }

    }
}
