/*
 * Checks that both serializers round-trip a list through DeserializeBinary, that an unserializable
 * object gives null, and that a bad Base64 string gives null and appends an error line.
 */
using System.Collections.Generic;
using System.IO;
using DataSyncCommon;
using DataSyncInfoLog;
using Xunit;

namespace DataSyncCommon.Tests
{
    public class SerializableOperateTests
    {
        [Fact]
        public void RoundTripThroughBase64AndBytes()
        {
            List<string> list = new List<string> { "a", "b" };
            Assert.Equal(list, SerializableOperate.DeserializeBinary(SerializableOperate.SerializeBinary(list)));
            Assert.Equal(list, SerializableOperate.DeserializeBinary(SerializableOperate.SerialBinary(list)));
        }

        [Fact]
        public void UnserializableObjectGivesNull()
        {
            // The test class is not marked Serializable, so serialization fails and null is
            // expected.
            Assert.Null(SerializableOperate.SerialBinary(this));
            Assert.Null(SerializableOperate.SerializeBinary(this));
        }

        [Fact]
        public void BadBase64GivesNullAndLogsError()
        {
            string log = BaseInfo.BasePath + "ERROR.log";
            // Remembers the log's length so that only text appended by this call is searched.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;

            Assert.Null(SerializableOperate.DeserializeBinary("not base64!"));

            using (FileStream stream = File.OpenRead(log))
            {
                stream.Position = before;
                Assert.Contains("地址：", new StreamReader(stream).ReadToEnd());
            }
        }
    }
}
