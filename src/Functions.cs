using System;
using System.Text;
using System.Text.RegularExpressions;

namespace WindowsApplication1
{
    public static class Functions
    {
        /// <summary>
        /// Drops every space, tab and line break, not only those at the ends: " 0x 1F " gives
        /// "0x1F". A null string gives "".
        /// </summary>
        public static string Trimall(string s)
        {
            return Regex.Replace(s ?? "", @"\s", "");
        }

        /// <summary>
        /// Two upper-case hex digits, so 5 gives "05".
        /// </summary>
        public static string Hexval(byte value)
        {
            return value.ToString("X2");
        }

        /// <summary>
        /// True when both texts are the same but for case.
        /// </summary>
        public static bool CompareText(string s, string d)
        {
            return string.Equals(s, d, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The text of a dongle reply: byte 0 carries a value (the address found by 34), and the
        /// message runs from byte 1 to the first zero byte.
        /// </summary>
        public static string GetMessageDongle(byte[] buf)
        {
            int end = Array.IndexOf(buf, (byte)0, 1);
            if (end < 0)
            {
                end = buf.Length;
            }
            return Encoding.ASCII.GetString(buf, 1, end - 1);
        }
    }
}
