/*
 * Static regex checks for sync-file names and user input. Two name forms are recognised: a history
 * form with a dotted four-number group and an 18-digit suffix, and a current form with one digit
 * before "SyncData" and a captured dotted group. The other checks test IPv4 text, positive-integer
 * text and a small set of special characters. Each method returns false for null or empty input
 * and builds a fresh Regex on every call.
 */
using System.Text.RegularExpressions;

namespace DataSyncCommon
{
    public class RegexOperator
    {
        public static bool IsHistorySyncFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            else
            {
                string str = @"(SyncData(\d{1,3})\.(\d{1,3})\.(\d{1,3})\.(\d{1,3})-\d{18}\.xml)$";
                Regex regex = new Regex(str, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                return regex.IsMatch(fileName);
            }
        }

        public static bool IsCurrentSyncFile(string fileName, ref string ipStr)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            else
            {
                // "\d{1}" is not anchored at the start, so "12.SyncData1.2.3.4.xml" still matches
                // on its last digit "2".
                string str = @"\d{1}\.SyncData(\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3})\.xml$";
                Regex regex = new Regex(str, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                ipStr = regex.Match(fileName).Groups[1].Value;
                return regex.IsMatch(fileName);
            }
        }

        public static bool IsCurrentSyncFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            else
            {
                string str = @"\d{1}\.SyncData(\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3})\.xml$";
                Regex regex = new Regex(str, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                return regex.IsMatch(fileName);
            }
        }

        public static bool IsValidIp(string ip)
        {
            if (string.IsNullOrEmpty(ip) || ip.Length < 7 || ip.Length > 15)
                return false;
            else
            {
                // Each octet alternative covers 0–99 (leading zeros such as "01" allowed),
                // 100–199, 200–249 and 250–255.
                string str= @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\."
                                 +@"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\."
                                 + @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\."
                                 + @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";
                Regex regex = new Regex(str, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture );
                return regex.IsMatch(ip);
            }
        }

        public static bool IsPositiveInteger(object value)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return false;
            }
            else
            {
                // A leading zero is not allowed, so "0" and "007" fail, and "-5" fails. An int 12
                // is tested as "12" and passes.
                string str = @"^[1-9][0-9]*$";
                Regex regex = new Regex(str, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture);
                return regex.IsMatch(value.ToString());
            }
        }

        public static bool HasSpecialChar(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            else
            {
                // True if any of % ' * < > = appears anywhere in the value.
                string str = @"[%'\*\<\>\=]";
                Regex regex = new Regex(str, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture);
                return regex.IsMatch(value);
            }
        }
    }
}
