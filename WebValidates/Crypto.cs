/*
 * Encrypts a UTF-8 string with Rijndael into Base64, and decrypts it back, using a key and IV
 * supplied by the caller. CryptText, CryptKey and CryptIV must be set before either call, and each
 * call returns its result without storing it.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace WebValidates {
    public class Crypto {
        private byte[] _CryptIV;
        private byte[] _CryptKey;
        private string _CryptText;
        public string Decrypt() {
            // CryptText must be Base64 made by Encrypt with the same key and IV; text that is not
            // valid Base64 throws FormatException.
            var buffer = Convert.FromBase64String(CryptText);
            var pRij = new RijndaelManaged();
            var mStream = new MemoryStream();
            var pCrypt =
                new CryptoStream(mStream, pRij.CreateDecryptor(CryptKey, CryptIV),
                    CryptoStreamMode.Write);

            pCrypt.Write(buffer, 0, buffer.Length);
            // Handles the last block and removes its padding; without this call, the final
            // plaintext bytes would be missing.
            pCrypt.FlushFinalBlock();

            return System.Text.Encoding.UTF8.GetString(mStream.ToArray());
        }

        public string Encrypt()
        {
            var buffer = System.Text.Encoding.UTF8.GetBytes(CryptText);
            var pRij = new RijndaelManaged();
            var mStream = new MemoryStream();
            var pCrypt =
                new CryptoStream(mStream,pRij.CreateEncryptor(CryptKey, CryptIV),
                    CryptoStreamMode.Write);

            pCrypt.Write(buffer, 0, buffer.Length);
            // Pads and writes the last block, so the output is a whole number of 16-byte blocks;
            // for example, 5 text bytes encrypt to 16 bytes.
            pCrypt.FlushFinalBlock();

            return Convert.ToBase64String(mStream.ToArray());
        }

        public byte[] CryptIV {
            get { return _CryptIV; }
            set { _CryptIV = value; }
        }
        public byte[] CryptKey {
            get { return _CryptKey; }
            set { _CryptKey = value; }
        }
        public string CryptText {
            get { return _CryptText; }
            set { _CryptText = value; }
        }
    }
}
