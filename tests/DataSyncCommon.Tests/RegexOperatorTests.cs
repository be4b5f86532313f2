/*
 * Checks RegexOperator's sync-file-name matching, which tells history files (SyncData plus an IP,
 * a dash and digits) from current ones (a number, a dot, then SyncData plus an IP), and checks its
 * IP, positive-integer and special-character tests.
 */
using DataSyncCommon;
using Xunit;

namespace DataSyncCommon.Tests
{
    public class RegexOperatorTests
    {
        [Fact]
        public void SyncFileNamesAndTheirIp()
        {
            Assert.True(RegexOperator.IsHistorySyncFile("SyncData10.0.0.1-201501011230450001.xml"));
            Assert.False(RegexOperator.IsHistorySyncFile("1.SyncData10.0.0.1.xml"));
            Assert.False(RegexOperator.IsHistorySyncFile(null));

            string ip = null;
            Assert.True(RegexOperator.IsCurrentSyncFile("1.SyncData10.0.0.12.xml", ref ip));
            Assert.Equal("10.0.0.12", ip);
            // On a miss, the ref IP is reset to an empty string rather than kept at its old value.
            Assert.False(RegexOperator.IsCurrentSyncFile("SyncData10.0.0.12.xml", ref ip));
            Assert.Equal("", ip);
            Assert.True(RegexOperator.IsCurrentSyncFile("2.SyncData10.0.0.1.xml"));
            Assert.False(RegexOperator.IsCurrentSyncFile("SyncData10.0.0.1-201501011230450001.xml"));
        }

        [Fact]
        public void InputChecks()
        {
            Assert.True(RegexOperator.IsValidIp("192.168.0.255"));
            // An octet above 255 fails, and so does an address with three parts.
            Assert.False(RegexOperator.IsValidIp("192.168.0.256"));
            Assert.False(RegexOperator.IsValidIp("1.2.3"));

            // A plain int is accepted, while zero, leading zeros and a minus sign are all
            // rejected.
            Assert.True(RegexOperator.IsPositiveInteger(42));
            Assert.False(RegexOperator.IsPositiveInteger("0"));
            Assert.False(RegexOperator.IsPositiveInteger("007"));
            Assert.False(RegexOperator.IsPositiveInteger("-5"));

            Assert.True(RegexOperator.HasSpecialChar("name='x'"));
            Assert.False(RegexOperator.HasSpecialChar("name_x"));
        }
    }
}
