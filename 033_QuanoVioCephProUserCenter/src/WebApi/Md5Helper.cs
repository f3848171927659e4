/*
 * Turns text or file contents into uppercase hex digests without dashes. It produces the MD5 of a
 * string in its 32-character form or as a 16-character slice, and the MD5 or SHA-1 of a file. All
 * string overloads end in the private Md5 method, which returns an empty string for blank input.
 * The file methods go through HashFile, HashData and ByteArrayToHexString, and return an empty
 * string for a missing path.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuanoVio.CephPro.UserCenter.WebApi
{
    /// <summary>
    /// MD5加密辅助类
    /// </summary>
    public class Md5Helper
    {


        /// <summary>
        /// 返回MD5加密后值
        /// </summary>
        /// <param name="value">需要加密的值</param>
        public static string Md5By16(string value)
        {
            return Md5By16(value, Encoding.UTF8);
        }

        /// <summary>
        /// 返回MD5加密后值
        /// </summary>
        /// <param name="value">需要加密的值</param>
        /// <param name="encoding">文本编码（默认使用UTF-8）</param>
        public static string Md5By16(string value, Encoding encoding)
        {
            // Takes 8 of the 16 digest bytes starting at byte 4, which are the middle 16 hex
            // characters of the 32-character form (characters 8 to 23).
            return Md5(value, encoding, 4, 8);
        }

        /// <summary>
        /// 返回MD5加密后值
        /// </summary>
        /// <param name="value">需要加密的值</param>
        public static string Md5By32(string value)
        {
            return Md5By32(value, Encoding.UTF8);
        }

        /// <summary>
        /// 返回MD5加密后值
        /// </summary>
        /// <param name="value">需要加密的值</param>
        /// <param name="encoding">文本编码（默认使用UTF-8）</param>
        public static string Md5By32(string value, Encoding encoding)
        {
            // Null slice bounds select the whole 16-byte digest, giving 32 hex characters.
            return Md5(value, encoding, null, null);
        }

        /// <summary>
        /// 返回MD5加密后值
        /// </summary>
        /// <param name="value">需要加密的值</param>
        /// <param name="encoding">文本编码（默认使用UTF-8）</param>
        /// <param name="startIndex">加密后截取开始索引</param>
        /// <param name="length">加密后截取长度</param>
        private static string Md5(string value, Encoding encoding, int? startIndex, int? length)
        {
            // Null, empty or whitespace-only text is not hashed; the result is an empty string,
            // not the digest of an empty input.
            if (string.IsNullOrWhiteSpace(value))
                return string.Empty;

            var provider = new MD5CryptoServiceProvider();
            try
            {
                var bytes = provider.ComputeHash(encoding.GetBytes(value));
                // BitConverter.ToString writes uppercase pairs joined by dashes, such as
                // "0A-1B-2C", and removing the dashes gives "0A1B2C". For a slice, only the chosen
                // bytes are formatted.
                return (startIndex == null ? BitConverter.ToString(bytes) : BitConverter.ToString(bytes, startIndex.GetValueOrDefault(), length.GetValueOrDefault())).Replace("-", "");
            }
            finally
            {
                // Clear releases the provider's resources whether hashing succeeded or threw.
                provider.Clear();
            }
        }

        /// <summary>
        /// 计算文件摘要
        /// </summary>
        /// <param name="fileName">文件的路径</param>
        public static string MD5File(string fileName)
        {
            return HashFile(fileName, "md5");
        }

        /// <summary>
        /// 计算文件摘要
        /// </summary>
        /// <param name="fileName">文件的路径</param>
        public static string SHA1File(string fileName)
        {
            return HashFile(fileName, "sha1");
        }

        private static string HashFile(string fileName, string algName)
        {
            // A path that File.Exists rejects gives an empty string instead of an exception.
            if (!File.Exists(fileName)) { return string.Empty; }

            System.IO.FileStream fs = new System.IO.FileStream(fileName,
            System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // HashData reads from the stream's current position to the end; a freshly opened
            // FileStream starts at zero, so the whole file is hashed.
            byte[] hashBytes = HashData(fs, algName);
            fs.Close();
            return ByteArrayToHexString(hashBytes);
        }

        ///<summary>
        ///计算哈希值
        ///</summary>
        ///<param name="stream">要计算哈希值的 Stream</param>
        ///<param name="algName">算法:sha1,md5</param>
        ///<returns>哈希值字节数组</returns>
        private static byte[] HashData(Stream stream, string algName)
        {
            if (algName == null)
            {
                throw new ArgumentNullException("algName 不能为 null");
            }

            HashAlgorithm algorithm;
            // Algorithm names are compared ignoring case, so "SHA1" and "Md5" are accepted; any
            // other name throws.
            if (string.Compare(algName, "sha1", true) == 0)
            {
                algorithm = System.Security.Cryptography.SHA1.Create();
            }
            else
            {
                if (string.Compare(algName, "md5", true) != 0)
                {
                    throw new Exception("algName 只能使用 sha1 或 md5");
                }
                algorithm = System.Security.Cryptography.MD5.Create();
            }

            return algorithm.ComputeHash(stream);
        }

        ///<summary>
        ///byte数组转换为16进制表示的字符串
        ///</summary>
        private static string ByteArrayToHexString(byte[] buf)
        {
            return BitConverter.ToString(buf).Replace("-", "");
        }
    }
}
