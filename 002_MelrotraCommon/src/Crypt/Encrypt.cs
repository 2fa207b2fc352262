/*
 * Encrypts and decrypts text with Rijndael in CBC mode, using PKCS7 padding, a 128-bit block, and
 * a key and IV held in constants, and exchanges the ciphertext as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Melrotra.Common.Crypt
{
    public class Encrypt
    {
        private const string P = "QT+FXhwvXt9spLRXtuhdt7QhUbAmnwArHO92f175nHU=";
        private const int K = 256;
        private static readonly byte[] S = new byte[] 
        { 
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };

        /// <summary>
        /// Encodes the text as UTF-8, encrypts it in one TransformFinalBlock call and returns
        /// Base64. A null clearText makes GetBytes throw.
        /// </summary>
        public static string EncryptData(string clearText)
        {
            var rijndael = new RijndaelManaged()
            {
                KeySize = K,
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                IV = S,
                Key = Convert.FromBase64String(P)
            };

            var plainText = Encoding.UTF8.GetBytes(clearText);

            var icrypt = rijndael.CreateEncryptor();
            var cipherText = icrypt.TransformFinalBlock(plainText, 0, plainText.Length);

            return Convert.ToBase64String(cipherText);
        }

        /// <summary>
        /// Reverses EncryptData with identical settings, so it succeeds only on Base64 produced
        /// with this key and IV. Invalid Base64 or bad padding throws.
        /// </summary>
        public static string DecryptData(string cipherText)
        {
            var rijndael = new RijndaelManaged()
            {
                KeySize = K,
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                IV = S,
                Key = Convert.FromBase64String(P)
            };

            var icrypt = rijndael.CreateDecryptor();
            var cipher = Convert.FromBase64CharArray(cipherText.ToCharArray(), 0, cipherText.Length);

            return Encoding.UTF8.GetString(icrypt.TransformFinalBlock(cipher, 0, cipher.Length));
        }
    }
}
