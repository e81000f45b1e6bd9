using System;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Encryption
{
    /// <summary>
    /// String encryption/decryption extensions.
    /// </summary>
    public static class AB_EncryptionExtensions
    {
        /// <summary>
        /// Decrypt the specified value based on the encryption type provided.
        /// </summary>
        /// <param name="value">String to decrypt.</param>
        /// <param name="type">Encryption type. Currently supports only basic 3DES.</param>
        /// <returns>Decrypted string. If decryption is unsuccessful - i.e. invalid data passed, returns the original string.</returns>
        public static string am_Decrypt(this string value, AB_EncryptionType type = AB_EncryptionType.TripleDES)
        {
            var encryption = new AB_TripleDES(AB_DataPropertyController.ap_TripleDESKey, AB_DataPropertyController.ap_TripleDESIV);
            string plaintext = "";
            if (!encryption.TryDecrypt(value, out plaintext))
            {
                plaintext = value;
            }
            return plaintext;
        }

        /// <summary>
        /// Encrypt the specified value based on the encryption type provided.
        /// </summary>
        /// <param name="value">String to encrypt.</param>
        /// <param name="type">Encryption type. Currently supports only basic 3DES</param>
        /// <returns>Encrypted string. If encryption is unsuccessful, returns the original string.</returns>
        public static string am_Encrypt(this string value, AB_EncryptionType type = AB_EncryptionType.TripleDES)
        {
            var encryption = new AB_TripleDES(AB_DataPropertyController.ap_TripleDESKey, AB_DataPropertyController.ap_TripleDESIV);
            string cipherText = "";
            if (!encryption.TryEncrypt(value, out cipherText))
            {
                cipherText = value;
            }
            return cipherText;
        }

        
    }
}
