/*
 * Encrypts and decrypts UTF-8 text with AES (Rijndael) in ECB mode with PKCS7 padding, exchanging
 * ciphertext as Base64. The one-argument overloads pass the class's stored Base64 key to the
 * two-argument ones, so a round trip works only when both directions use the same key. Every
 * failure is swallowed and reported as a null return, including a bad Base64 key, an invalid key
 * length, malformed input or a padding error on decrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace QuanoVio.CephPro.Utility.Cipher
{
    public class AesHelper
    {
        /// <summary>
        ///     验证key(base64),与Java保持一致
        /// </summary>
        private static string PrivateKey = "REPLACE_WITH_BASE64_AES_KEY";

        /// <summary>
        ///     base64 Aes加密
        /// </summary>
        /// <param name="EncryptStr">需要加密的字符串</param>
        /// <returns></returns>
        public static string AesEncryptorBase64(string EncryptStr)
        {
            return AesEncryptorBase64(EncryptStr, PrivateKey);
        }

        /// <summary>
        ///     base64 Aes加密
        /// </summary>
        /// <param name="EncryptStr">需要加密的字符串</param>
        /// <param name="Key">密钥</param>
        /// <returns></returns>
        public static string AesEncryptorBase64(string EncryptStr, string Key)
        {
            // The decoded key must be 16, 24 or 32 bytes for the Rijndael Key setter to accept it.
            // Any other length, or a key that is not valid Base64, throws and yields null.
            try
            {
                //判断密钥不能为空
                var key = Convert.FromBase64String(Key);

                var toEncryptArray = Encoding.UTF8.GetBytes(EncryptStr);

                //秘钥及加密方式
                var rDel = new RijndaelManaged
                {
                    Key = key,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                //转换成字节流
                var cTransform = rDel.CreateEncryptor();
                // TransformFinalBlock pads the input with PKCS7 to the next multiple of 16 bytes.
                // For example, a 5-byte string gives 16 bytes of ciphertext and a 16-byte string
                // gives 32.
                var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

                // The ciphertext becomes Base64, so 16 bytes give a 24-character string.
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (Exception)
            {
                // Callers must check for null, because the exception is dropped without logging.
                return null;
            }
        }

        /// <summary>
        ///     base64  Aes解密
        /// </summary>
        /// <param name="DecryptStr">要解密的字符串</param>
        /// <returns></returns>
        public static string AesDecryptorBase64(string DecryptStr)
        {
            return AesDecryptorBase64(DecryptStr, PrivateKey);
        }

        /// <summary>
        ///     base64 Aes解密
        /// </summary>
        /// <param name="DecryptStr">待解密字符串</param>
        /// <param name="Key">密钥</param>
        /// <returns></returns>
        public static string AesDecryptorBase64(string DecryptStr, string Key)
        {
            try
            {
                //判断密钥不能为空
                var key = Convert.FromBase64String(Key);

                //转成字符            
                var toDecryptArray = Convert.FromBase64String(DecryptStr);

                //秘钥及加密方式
                var rDel = new RijndaelManaged
                {
                    Key = key,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                //解密
                var cTransform = rDel.CreateDecryptor();
                // Decryption removes the PKCS7 padding. A wrong key or truncated input can fail
                // the padding check and throw, which ends in the null return below.
                var resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                // The plaintext bytes are read back as UTF-8, mirroring the encoding step in the
                // encrypt overload.
                return Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
