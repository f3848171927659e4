/*
 * Builds hex hash strings: MD5 of text in 16- or 32-character uppercase form, and MD5 or SHA1 of a
 * file or stream in lowercase form. Md5By16 and Md5By32 both go through Md5, which encodes the
 * text, hashes it and, for the 16-character form, keeps only the middle 8 of the 16 hash bytes.
 * MD5File and SHA1File go through HashFile, which opens the file and passes the stream to HashData
 * to pick the algorithm. Text hashes and file hashes differ in letter case, so compare them
 * without regard to case.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuanoVio.CephNex.Common
{
    /// <summary>
    /// MD5 扩展
    /// </summary>
    public class MD5Helper
    {
        #region MD5 加密

        /// <summary>
        /// MD5 16位加密 加密后密码为大写
        /// </summary>
        /// <param name="value">需要加密的值</param>
        /// <returns></returns>
        public static string Md5By16(string value)
        {
            return Md5By16(value, Encoding.UTF8);
        }

        /// <summary>
        /// MD5 16位加密 默认UTF8编码 加密后密码为大写
        /// </summary>
        /// <param name="value">需要加密的值</param>
        /// <param name="encoding">字符编码格式</param>
        /// <returns></returns>
        public static string Md5By16(string value, Encoding encoding)
        {
            // Bytes 4 to 11 of the hash: MD5 of "abc" is 900150983CD24FB0D6963F7D28E17F72, so the
            // 16-character result is 3CD24FB0D6963F7D.
            return Md5(value, encoding, 4, 8);
        }

        /// <summary>
        /// MD5 32位加密 加密后密码为大写
        /// </summary>
        /// <param name="value">需要加密的值</param>
        /// <returns></returns>
        public static string Md5By32(string value)
        {
            return Md5By32(value, Encoding.UTF8);
        }

        /// <summary>
        /// MD5 32位加密 默认UTF8编码 加密后密码为大写
        /// </summary>
        /// <param name="value">需要加密的值</param>
        /// <param name="encoding">字符编码格式</param>
        /// <returns></returns>
        public static string Md5By32(string value, Encoding encoding)
        {
            return Md5(value, encoding);
        }

        /// <summary>
        /// MD5 加密 默认UTF8编码 加密后密码为大写
        /// </summary>
        /// <param name="value">需要加密的值</param>
        /// <param name="encoding">字符编码格式</param>
        /// <param name="startIndex">开始Index</param>
        /// <param name="length">结束Length</param>
        /// <returns></returns>
        private static string Md5(string value, Encoding encoding, int? startIndex = null, int? length = null)
        {
            // Null, empty or whitespace-only text returns an empty string rather than a hash.
            if (string.IsNullOrWhiteSpace(value)) return string.Empty;
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            try
            {
                byte[] output = md5.ComputeHash(encoding.GetBytes(value));
                // BitConverter.ToString writes uppercase pairs joined by dashes, such as
                // "90-01-50", and the dashes are removed next.
                var result = startIndex == null ? BitConverter.ToString(output) : BitConverter.ToString(output, startIndex.GetValueOrDefault(), length.GetValueOrDefault());
                return result.Replace("-", "");
            }
            finally
            {
                md5.Clear();
            }
        }

        #endregion MD5 加密
        #region 计算文件的 MD5 值
        /// <summary>
        /// 计算文件的 MD5 值
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        public static string MD5File(string fileName)
        {
            return HashFile(fileName, "md5");
        }
        #endregion
        #region 计算 MD5 值
        public static string MD5Stream(Stream stream)
        {
            MD5CryptoServiceProvider get_md5 = new MD5CryptoServiceProvider();
            // Hashes from the stream's current position to its end, so a stream that was already
            // read must be rewound first.
            byte[] hash_byte = get_md5.ComputeHash(stream);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash_byte.Length; i++)
            {
                sb.Append(hash_byte[i].ToString("x2"));
            }
            return sb.ToString().ToLower();
        }
        #endregion
  
        #region 计算文件的 SHA1 值

        /// <summary>
        /// 计算文件的 SHA1 值
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        public static string SHA1File(string fileName)
        {
            return HashFile(fileName, "sha1");
        }

        #endregion

        #region 计算文件的哈希值

        /// <summary>
        /// 计算文件的哈希值
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="algName">算法:sha1,md5</param>
        /// <returns></returns>
        private static string HashFile(string fileName, string algName)
        {
            string strResult = string.Empty;
            if (!File.Exists(fileName))
            {
                return string.Empty;
            }
            // FileShare.ReadWrite lets the file be opened while another process holds it open for
            // writing; a missing file returns an empty string.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] arrbytHashValue = HashData(fs, algName);
                fs.Close();

                strResult = ByteArrayToHexString(arrbytHashValue).ToLower();
            }
            return strResult;
        }

        private static byte[] HashData(System.IO.Stream stream, string algName)
        {
            if (algName == null)
            {
                throw new ArgumentNullException("algName 不能为 null");
            }
            System.Security.Cryptography.HashAlgorithm algorithm;
            // The algorithm name is compared without case, so "SHA1" and "Md5" work; any name
            // other than sha1 or md5 throws.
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

        #endregion

        private static string ByteArrayToHexString(byte[] buf)
        {
            return BitConverter.ToString(buf).Replace("-", "");
        }
    }
}
