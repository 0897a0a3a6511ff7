using System;
using System.Text;

namespace rF2SMMonitor
{
    public static class StringConverter
    {
        public static int distanzamassimareplay = 0;

        // Text of one of the game's fixed byte fields, up to its first 0 byte.
        public static string rf2StringUndamaged(byte[] bytes)
        {
            if (bytes == null)
            {
                return "";
            }
            int fine = Array.IndexOf(bytes, (byte)0);
            return Encoding.UTF8.GetString(bytes, 0, fine < 0 ? bytes.Length : fine);
        }
    }
}
