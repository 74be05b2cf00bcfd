/*
 * Round-trips text through Crypto with a 16-byte key and IV, and checks that a different key
 * cannot decrypt.
 */
using System.Security.Cryptography;
using System.Text;
using WebValidates;
using Xunit;

namespace BackEnd.Tests
{
    public class CryptoTests
    {
        private static Crypto Crypto(string key, string text)
        {
            Crypto crypto = new Crypto();
            crypto.CryptKey = Encoding.ASCII.GetBytes(key);
            // Sixteen ASCII bytes, the same length as each key used here.
            crypto.CryptIV = Encoding.ASCII.GetBytes("0123456789abcdef");
            crypto.CryptText = text;
            return crypto;
        }

        [Fact]
        public void EncryptThenDecryptGivesTheText()
        {
            string secret = Crypto("key-of-16-bytes!", "玩家密码").Encrypt();
            Assert.Equal(24, secret.Length);
            Assert.Equal("玩家密码", Crypto("key-of-16-bytes!", secret).Decrypt());
        }

        [Fact]
        public void DecryptWithAnotherKeyFails()
        {
            string secret = Crypto("key-of-16-bytes!", "hello").Encrypt();
            // ThrowsAny also accepts subclasses of CryptographicException, so any kind of
            // decryption failure satisfies the test.
            Assert.ThrowsAny<CryptographicException>(() => Crypto("another-16-bytes", secret).Decrypt());
        }
    }
}
