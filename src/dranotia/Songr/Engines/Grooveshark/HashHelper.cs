/*
 * Computes MD5 and SHA-1 digests and returns them as lowercase hex text. The string overloads
 * encode the text as ASCII and then delegate to the byte overloads.
 */
using System.Security.Cryptography;
using System.Text;

namespace dranotia.Songr.Engines.Grooveshark
{
    public static class HashHelper
    {
        public static string GetMD5Hash(byte[] strBytes)
        {
            var hash = new MD5CryptoServiceProvider().ComputeHash(strBytes);
            var sb = new StringBuilder();
            foreach (var b in hash)
            {
                // "x2" writes two lowercase hex digits per byte, so an MD5 result is always 32
                // characters and a SHA-1 result is always 40.
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        public static string GetMD5Hash(string str)
        {
            // ASCII encoding replaces every non-ASCII character with '?', so "é" and "?" hash the
            // same.
            return GetMD5Hash(Encoding.ASCII.GetBytes(str));
        }

        public static string GetSHA1Hash(byte[] strBytes)
        {
            var hash = new SHA1CryptoServiceProvider().ComputeHash(strBytes);
            var sb = new StringBuilder();
            foreach (var b in hash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        public static string GetSHA1Hash(string str)
        {
            return GetSHA1Hash(Encoding.ASCII.GetBytes(str));
        }
    }
}
