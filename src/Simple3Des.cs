using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LEDLinkEditor
{
    /// <summary>
    /// Keeps the upload password encrypted in the setting file: Triple DES, with key and IV
    /// taken from SHA-256 hashes of the key string, stored as Base64.
    /// </summary>
    class Simple3Des
    {
        private TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();

        public Simple3Des(string key)
        {
            tripleDes.Key = HashOf(key, tripleDes.KeySize / 8);
            tripleDes.IV = HashOf(key + ":iv", tripleDes.BlockSize / 8);
        }

        private static byte[] HashOf(string text, int length)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                Array.Resize(ref hash, length);
                return hash;
            }
        }

        public string EncryptData(string plaintext)
        {
            byte[] data = Encoding.UTF8.GetBytes(plaintext);
            return Convert.ToBase64String(Transform(data, tripleDes.CreateEncryptor()));
        }

        /// <summary>
        /// Throws on a text that is not Base64 or not encrypted with this key.
        /// </summary>
        public string DecryptData(string encryptedtext)
        {
            byte[] data = Convert.FromBase64String(encryptedtext);
            return Encoding.UTF8.GetString(Transform(data, tripleDes.CreateDecryptor()));
        }

        private static byte[] Transform(byte[] data, ICryptoTransform transform)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }
    }
}
