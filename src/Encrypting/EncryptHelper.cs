using System;
using System.IO;
using System.Security.Cryptography;

namespace ID_Office_360.src.Encrypting
{
    /// <summary>
    /// Symmetric encryption of the passwords and keys that the program stores in its databases and in
    /// config.ini. The output is one line of Base64, so it can stand in SQL and in config.ini.
    /// </summary>
    public static class EncryptHelper
    {
        #region Fields

        private static readonly byte[] key = System.Text.Encoding.UTF8.GetBytes("IDOffice360.SKY.Smart.Solution!!");
        private static readonly byte[] iv = System.Text.Encoding.UTF8.GetBytes("IDOS.Crypt.Init!");

        #endregion

        #region Methods

        /// <summary>
        /// Encrypts a text; null and "" give "".
        /// </summary>
        public static string Encrypt(string plain)
        {
            if (string.IsNullOrEmpty(plain))
                return "";

            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(key, iv))
            {
                byte[] data = System.Text.Encoding.UTF8.GetBytes(plain);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Decrypts what Encrypt wrote; null and "" give "". A text that is no cipher of Encrypt is
        /// returned as it is, so a plain password in config.ini still works.
        /// </summary>
        public static string Decrypt(string cipher)
        {
            if (string.IsNullOrEmpty(cipher))
                return "";

            try
            {
                byte[] data = Convert.FromBase64String(cipher);
                using (var aes = Aes.Create())
                using (var decryptor = aes.CreateDecryptor(key, iv))
                {
                    return System.Text.Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (FormatException)
            {
                return cipher;
            }
            catch (CryptographicException)
            {
                return cipher;
            }
        }

        #endregion
    }
}
