// Stand-in for the 1-Wire API for .NET (OneWireAPI.dll): com.dalsemi.onewire.utils.Convert,
// only the member the callers use.
using System.Text;

namespace com.dalsemi.onewire.utils
{
    public class Convert
    {
        /// <summary>
        /// The bytes buf[off .. off+len-1] as upper-case hex, two digits per byte, no separators
        /// ({0x41, 0x0A} gives "410A").
        /// </summary>
        public static string toHexString(byte[] buf, int off, int len)
        {
            StringBuilder text = new StringBuilder(len * 2);
            for (int i = off; i < off + len; i++)
            {
                text.Append(buf[i].ToString("X2"));
            }
            return text.ToString();
        }
    }
}
