using System.IO;
using System.Text;

namespace hostool
{
    public class TxtFileEncoder
    {
        /// <summary>
        /// UTF-8 for a file with a UTF-8 BOM, for bytes that are valid UTF-8 and for a missing file;
        /// GBK for anything else. Both are offered by the encoding combo.
        /// </summary>
        public static Encoding GetEncoding(string path)
        {
            if (!File.Exists(path))
            {
                return Encoding.UTF8;
            }
            try
            {
                new UTF8Encoding(false, true).GetString(File.ReadAllBytes(path));
                return Encoding.UTF8;
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding("gbk");
            }
        }
    }
}
