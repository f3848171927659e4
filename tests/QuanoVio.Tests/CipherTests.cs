using System;
using QuanoVio.CephPro.Utility.Cipher;
using Xunit;

namespace QuanoVio.Tests
{
    // 024's AES helper for the cloud consultation password.
    public class CipherTests
    {
        [Fact]
        public void PasswordIsNotEncryptedWithoutTheKey()
        {
            // The program's key is a placeholder the first commit does not hold: the helper answers null.
            Assert.Null(AesHelper.AesEncryptorBase64("doctor123"));
            var key = Convert.ToBase64String(new byte[16]);
            var sealedText = AesHelper.AesEncryptorBase64("doctor123", key);
            Assert.Equal("doctor123", AesHelper.AesDecryptorBase64(sealedText, key));
            Assert.Null(AesHelper.AesDecryptorBase64(sealedText));
        }
    }
}
