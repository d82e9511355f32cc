using System;
using System.Security.Cryptography;
using System.Text;

namespace QuaveNex
{
    /// <summary>
    /// AES encryption of short texts such as the licence fields of the Settings table. The output
    /// is Base64 text holding the random IV followed by the cipher text. Encrypt and Decrypt use
    /// the program's own key; Decrypt1 takes the key from its caller.
    /// </summary>
    class clsCryptology
    {
        private const string sKey = "<CRYPTOLOGY_KEY>";

        public string Encrypt(string sText)
        {
            using (Aes oAes = CreateAes(sKey))
            {
                oAes.GenerateIV();
                byte[] bPlain = Encoding.UTF8.GetBytes(sText);
                byte[] bCipher = oAes.CreateEncryptor().TransformFinalBlock(bPlain, 0, bPlain.Length);
                byte[] bResult = new byte[oAes.IV.Length + bCipher.Length];
                oAes.IV.CopyTo(bResult, 0);
                bCipher.CopyTo(bResult, oAes.IV.Length);
                return Convert.ToBase64String(bResult);
            }
        }

        public string Decrypt(string sText)
        {
            return Decrypt1(sText, sKey);
        }

        /// <summary>
        /// Throws when the text is not Base64. Text encrypted with another key almost always fails
        /// the padding check and throws; otherwise it comes back as other text.
        /// </summary>
        public string Decrypt1(string sText, string sPassKey)
        {
            byte[] bData = Convert.FromBase64String(sText);
            using (Aes oAes = CreateAes(sPassKey))
            {
                byte[] bIV = new byte[oAes.BlockSize / 8];
                Array.Copy(bData, bIV, bIV.Length);
                oAes.IV = bIV;
                byte[] bPlain = oAes.CreateDecryptor().TransformFinalBlock(bData, bIV.Length, bData.Length - bIV.Length);
                return Encoding.UTF8.GetString(bPlain);
            }
        }

        private static Aes CreateAes(string sPassKey)
        {
            Aes oAes = Aes.Create();
            using (SHA256 oHash = SHA256.Create())
            {
                oAes.Key = oHash.ComputeHash(Encoding.UTF8.GetBytes(sPassKey ?? ""));
            }
            return oAes;
        }
    }
}
