/*
 * Hashes the UTF-8 bytes of a string with MD5 and returns the result as lowercase hex text.
 */
using System.Linq;
using System.Text;

namespace LorveRio.Core
{
    /// <summary>
    /// MD5 摘要，结果为小写十六进制字符串
    /// </summary>
    abstract class MD5
    {
        public static string GetMd5String(string source)
        {
            var hash = System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(source));
            // The x2 format pads each of the 16 bytes to two digits, so the result is always 32
            // characters long.
            return string.Concat(hash.Select(b => b.ToString("x2")));
        }
    }
}
