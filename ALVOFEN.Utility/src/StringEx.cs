/*
 * Lenient conversions from any object, where null, DBNull and unparsable text fall back to a
 * default value. It also has byte-length cutting and padding under Encoding.Default for
 * fixed-width text. Every parsing conversion first turns its input into text with TryStr. The
 * padded LeftB and LeftList both build on the plain LeftB and the private Pad.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ALVOFEN.Utility
{
    /// <summary>
    /// 类型转换与字符串截取(转换失败返回默认值)
    /// </summary>
    public static class StringEx
    {
        public static string TryStr(this object obj)
        {
            return obj == null || obj == DBNull.Value ? string.Empty : obj.ToString();
        }

        public static int TryInt(this object obj, int defValue = 0)
        {
            decimal d;
            // Parsing as decimal accepts text like "12.7"; the cast cuts toward zero, giving 12.
            return decimal.TryParse(obj.TryStr(), out d) ? (int)d : defValue;
        }

        public static long TryInt64(this object obj, long defValue = 0)
        {
            decimal d;
            return decimal.TryParse(obj.TryStr(), out d) ? (long)d : defValue;
        }

        public static decimal TryDec(this object obj, decimal defValue = 0)
        {
            decimal d;
            return decimal.TryParse(obj.TryStr(), out d) ? d : defValue;
        }

        public static double TryDouble(this object obj, double defValue = 0)
        {
            double d;
            return double.TryParse(obj.TryStr(), out d) ? d : defValue;
        }

        public static DateTime TryDateTime(this object obj)
        {
            return obj.TryDateTime(DateTime.MinValue);
        }

        public static DateTime TryDateTime(this object obj, DateTime defValue)
        {
            // DateTime values are returned directly, without being formatted and parsed again.
            if (obj is DateTime) return (DateTime)obj;
            DateTime d;
            return DateTime.TryParse(obj.TryStr(), out d) ? d : defValue;
        }

        public static bool IsNullorEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// 按字节(Encoding.Default)截取左边len个字节,不拆开双字节字符
        /// </summary>
        public static string LeftB(this string str, int len)
        {
            str = str ?? string.Empty;
            int i = 0;
            while (i < str.Length && Encoding.Default.GetByteCount(str.Substring(0, i + 1)) <= len) i++;
            return str.Substring(0, i);
        }

        /// <summary>
        /// 截取len个字节,不足时以pad补足
        /// </summary>
        public static string LeftB(this string str, int len, string pad)
        {
            return Pad(str.LeftB(len), len, pad);
        }

        private static string Pad(string str, int len, string pad)
        {
            while (!string.IsNullOrEmpty(pad) && Encoding.Default.GetByteCount(str + pad) <= len) str += pad;
            return str;
        }

        /// <summary>
        /// 按len个字节分行,每行不足时以pad补足
        /// </summary>
        public static List<string> LeftList(this string str, int len, string pad)
        {
            List<string> list = new List<string>();
            str = str ?? string.Empty;
            // The do loop always adds at least one line, so null or empty input gives a single
            // line of padding.
            do
            {
                string line = str.LeftB(len);
                // If even the first character is longer than len, it is taken alone so the loop
                // still moves forward.
                if (line.Length == 0 && str.Length > 0) line = str.Substring(0, 1);
                list.Add(Pad(line, len, pad));
                str = str.Substring(line.Length);
            } while (str.Length > 0);
            return list;
        }
    }
}
