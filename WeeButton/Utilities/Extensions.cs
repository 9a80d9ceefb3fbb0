using System.Text;

namespace WeeButton.Utilities
{
    /// <summary>
    /// Text helpers for the byte strings kept in a tag (one byte per character, Latin-1).
    /// </summary>
    public static class Extensions
    {
        static readonly Encoding latin1 = Encoding.GetEncoding(28591);

        /// <summary>
        /// The text of a byte string, up to its first 0x00 or 0xFF (end of text, erased memory).
        /// </summary>
        public static string GetString(this byte[] bytes)
        {
            int length = 0;
            while (length < bytes.Length && bytes[length] != 0x00 && bytes[length] != 0xFF)
            {
                length++;
            }
            return latin1.GetString(bytes, 0, length);
        }

        /// <summary>
        /// The text up to its first NUL character, without trailing white space.
        /// </summary>
        public static string TerminateString(this string text)
        {
            int end = text.IndexOf('\0');
            if (end >= 0)
            {
                text = text.Substring(0, end);
            }
            return text.TrimEnd();
        }
    }
}
