using System.Text;

namespace FTManager_Bll.Util
{
    /// <summary>Text as the ECU keeps it: one Latin-1 byte a character.</summary>
    public static class Strings
    {
        public static byte[] GetBytes(string text) => Encoding.Latin1.GetBytes(text ?? "");

        public static string GetString(this byte[] bytes) => Encoding.Latin1.GetString(bytes);

        /// <summary>The text cut or padded with zero bytes to exactly size bytes.</summary>
        public static byte[] ToFixedArrayBytes(this string text, int size)
        {
            var fixedBytes = new byte[size];
            var bytes = GetBytes(text);
            System.Array.Copy(bytes, fixedBytes, System.Math.Min(size, bytes.Length));
            return fixedBytes;
        }
    }
}
