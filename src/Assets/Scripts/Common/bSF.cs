/*
 * Converts a string to base64 of its UTF-8 bytes and back. For example, "abc" encodes to "YWJj".
 */
using System;
using System.Text;

namespace Common
{
    //кодирование значений игры в base64 (строки UTF-8)
    public static class bSF
    {
        public static string Encode(string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }

        public static string Decode(string value)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }
    }
}
