/*
 * Encrypts and decrypts bytes and strings with Triple DES under the Key and iV given at
 * construction. String encryption turns UTF-8 text into Base64 ciphertext, and string decryption
 * reverses that. The Try variants turn any exception into false with a null output. Every path
 * runs through Transform, which pushes the input through a CryptoStream into memory.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace OBMERA.Core.NORSAVAN.Encryption
{
    public class AB_TripleDES
    {
        public byte[] Key { get; set; }
        public byte[] iV { get; set; }

        /// <summary>
        /// One provider serves the instance, but each call builds a new encryptor or decryptor from
        /// the current Key and iV, so changing those properties affects later calls.
        /// </summary>
        private readonly TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
        private readonly UTF8Encoding utf8 = new UTF8Encoding();

        public AB_TripleDES(byte[] key, byte[] iv)
        {
            Key = key;
            iV = iv;
        }

        public byte[] Decrypt(byte[] bytes)
        {
            return Transform(bytes, des.CreateDecryptor(Key, iV));
        }
        public byte[] Encrypt(byte[] bytes)
        {
            return Transform(bytes, des.CreateEncryptor(Key, iV));
        }
        public string Decrypt(string text)
        {
            var input = Convert.FromBase64String(text);
            var bytes = Transform(input, des.CreateDecryptor(Key, iV));
            return utf8.GetString(bytes);
        }
        /// <summary>
        /// Any failure, such as bad Base64, a wrong key size or bad padding, gives false, and
        /// am_Decrypt then returns its input unchanged.
        /// </summary>
        public bool TryDecrypt(string text, out string plainText)
        {
            try
            {
                plainText = Decrypt(text);
            }
            catch (Exception)
            {
                plainText = null;
                return false;
            }
            return true;
        }

        public string Encrypt(string text)
        {
            var input = utf8.GetBytes(text);
            return Convert.ToBase64String(Transform(input, des.CreateEncryptor(Key, iV)));
        }
        public bool TryEncrypt(string text, out string cipherText)
        {
            try
            {
                cipherText = Encrypt(text);
            }
            catch (Exception)
            {
                cipherText = null;
                return false;
            }
            return true;
        }

        private byte[] Transform(byte[] input, ICryptoTransform cryptoTransform)
        {
            // Transform disposes the transform it is given, so callers create a fresh one for each
            // call.
            using (cryptoTransform)
            using (var memStream = new System.IO.MemoryStream())
            using (var crypStream = new CryptoStream(memStream, cryptoTransform, CryptoStreamMode.Write))
            {
                crypStream.Write(input, 0, input.Length);
                // Writes the padded final block, without which the output would be incomplete.
                crypStream.FlushFinalBlock();
                memStream.Position = 0;
                var result = new byte[memStream.Length];
                memStream.Read(result, 0, result.Length);

                return result;
            }
        }


    }
}
