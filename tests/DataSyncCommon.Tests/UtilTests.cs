/*
 * Tests Util's id counters, connection strings, reading of Oracle TNS names through the registry,
 * and the rethrowing and logging of errors.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DataSyncCommon;
using DataSyncInfoLog;
using Microsoft.Win32;
using Xunit;

namespace DataSyncCommon.Tests
{
    public class UtilTests
    {
        [Fact]
        public void CountersCountUpOneByOneAndWrapToZero()
        {
            // Each of the five counters must return exactly one more than its previous call.
            Func<ulong>[] counters = { Util.GetSuccessId, Util.GetNoSuccessId, Util.GetSingleSqlCount, Util.GetErrorDataId, Util.GetServerDataId };
            foreach (Func<ulong> next in counters)
            {
                ulong first = next();
                Assert.Equal(first + 1, next());
            }
            // After ServerDataId is set to ulong.MaxValue the next id wraps, since MaxValue + 1
            // gives 0, which shows the getter increments before returning.
            Util.ServerDataId = ulong.MaxValue;
            Assert.Equal(0UL, Util.GetServerDataId());

            // 多个线程同时取号，不会取到同一个号
            foreach (Func<ulong> next in new Func<ulong>[] { Util.GetErrorDataId, Util.GetServerDataId })
            {
                ConcurrentBag<ulong> ids = new ConcurrentBag<ulong>();
                // All 100000 parallel calls must give different ids, so each increment has to be
                // atomic.
                Parallel.For(0, 100000, i => ids.Add(next()));
                Assert.Equal(ids.Count, ids.Distinct().Count());
            }
        }

        [Fact]
        public void ConnectStrings()
        {
            // Type 0 builds a SQL Server string, with (local) as the server in the four-argument
            // form; type 1 builds an Oracle descriptor.
            Assert.StartsWith("Server=(local);Database=db;Uid=sa;Pwd=pw;", Util.GetConnectString(0, "db", "sa", "pw"));
            string oracle = Util.GetConnectString(1, "orcl", "scott", "tiger");
            Assert.Contains("(SERVICE_NAME=orcl)", oracle);
            Assert.Contains("User Id=scott;Password=tiger;", oracle);

            Assert.StartsWith("Server=host\\inst;Database=db;Uid=sa;Pwd=pw;", Util.GetConnectString(0, "host\\inst", "db", "sa", "pw"));
            // Here the expected Oracle string takes the service from the second argument and the
            // user from the third, and the fourth argument does not appear.
            oracle = Util.GetConnectString(1, "orcl", "scott", "unused", "tiger");
            Assert.Contains("(SERVICE_NAME=orcl)", oracle);
            Assert.Contains("User Id=scott;Password=tiger;", oracle);

            // Any other type gives an empty string.
            Assert.Equal("", Util.GetConnectString(2, "db", "sa", "pw"));
            Assert.Equal("", Util.GetConnectString(2, "host", "db", "sa", "pw"));
        }

        [Fact]
        public void OracleTnsNamesFromOracleHome()
        {
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(home, "network", "ADMIN"));
            // The entries cover a comment line, a multi-line entry, a spaced one-line entry and an
            // entry without spaces.
            File.WriteAllText(Path.Combine(home, "network", "ADMIN", "tnsnames.ora"),
                "# 注释\nORCL =\n  (DESCRIPTION =\n    (CONNECT_DATA = (SERVICE_NAME = orcl))\n  )\n\nTEST = (DESCRIPTION = (CONNECT_DATA = (SERVICE_NAME = test)))\nDEV=(DESCRIPTION=(CONNECT_DATA=(SERVICE_NAME=dev)))\n");
            try
            {
                using (RegistryKey oracle = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ORACLE"))
                {
                    oracle.SetValue("ORACLE_HOME", home);
                    // Names come back in file order with the comment skipped; once ORACLE_HOME is
                    // removed the method gives null.
                    Assert.Equal(new[] { "ORCL", "TEST", "DEV" }, Util.GetOracleTnsNames());
                    oracle.DeleteValue("ORACLE_HOME");
                    Assert.Null(Util.GetOracleTnsNames());
                }
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\ORACLE", false);
            }
        }

        [Fact]
        public void ErrorsRethrownAndLogged()
        {
            Exception ex = Assert.Throws<Exception>(() => Util.ThrowErrorMessag(new InvalidOperationException("boom")));
            // The rethrown message is the original message followed directly by 地址：.
            Assert.StartsWith("boom地址：", ex.Message);

            string text = Guid.NewGuid().ToString();
            Util.PrintBug(new Exception(text));
            string log = BaseInfo.BasePath + "ErrorLog.log";
            // Polls so the log line may appear after PrintBug returns; the GUID makes the text
            // unique to this run.
            Assert.True(Wait.For(() => File.Exists(log) && File.ReadAllText(log).Contains("PrintBug-" + text)));
        }
    }
}
