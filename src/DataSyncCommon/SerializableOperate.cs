/*
 * Converts objects to and from BinaryFormatter bytes, with Base64 string wrappers around the
 * byte-array forms. SerializeBinary calls SerialBinary and then encodes the bytes, while
 * DeserializeBinary(string) decodes the text and then calls the byte-array overload. Failures are
 * written to LogHelper and come back as null instead of exceptions, so callers must check for
 * null.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DataSyncInfoLog;
namespace DataSyncCommon
{
    /// <summary>
    /// 序列化，反序列化
    /// </summary>
    public class SerializableOperate
    {

        /// <summary>
        /// 二进制序列化
        /// </summary>
        /// <param name="request">序列化对象</param>
        /// <returns>返回序列化二进制字符串</returns>
        public static string SerializeBinary(object request)
        {
            byte[] bytes = SerialBinary(request);
            // A null result from SerialBinary is passed on as null, so ToBase64String is never
            // called with null.
            return bytes == null ? null : Convert.ToBase64String(bytes);
        }
        /// <summary>
        /// Any serialization exception, such as a type that is not marked serializable, is logged
        /// and makes the method return null.
        /// </summary>
        public static byte[] SerialBinary(object request)
        {
            MemoryStream memStream = new MemoryStream();
            try
            {
                BinaryFormatter binFormat = new BinaryFormatter();
                binFormat.Serialize(memStream, request);
            }
            catch (System.Exception ex)
            {
                LogHelper.Write(LogType.ERROR, ex.Message +"地址："+ ex.StackTrace);
                return null;
            }
            return memStream.GetBuffer();
        }

        /// <summary>
        /// 二进制反序列化
        /// </summary>
        /// <param name="data">序列化字符串</param>
        /// <returns>返回反序列化出来的对象</returns>
        public static object DeserializeBinary(string data)
        {
            byte[] bytes = null;
            object requestObject = null;
            try
            {
                // Invalid Base64 or null input throws here and is caught below, so the method
                // returns null.
                bytes = Convert.FromBase64String(data);
                requestObject = DeserializeBinary(bytes);
            }
            catch (System.Exception ex)
            {
                LogHelper.Write(LogType.ERROR, ex.Message + "地址：" + ex.StackTrace);
            }
            return requestObject;
        }
        /// <summary>
        /// Every exception, including one from a null array or a corrupt stream, is logged and
        /// yields null, so a null result does not tell the caller whether the stored object was
        /// itself null.
        /// </summary>
        public static object DeserializeBinary(byte[] data)
        {
            object requestObject = null;
            try
            {
                MemoryStream memStream = new MemoryStream(data);
                memStream.Position = 0;
                BinaryFormatter binFormat = new BinaryFormatter();
                requestObject = binFormat.Deserialize(memStream);
                memStream.Close();
            }
            catch (System.Exception ex)
            {
                LogHelper.Write(LogType.ERROR, ex.Message + "地址：" + ex.StackTrace);
            }
            return requestObject;
        }
    }
}
