using FTManager_Bll.Util;
using System.Security.Cryptography;

namespace FTManager_Bll.SVN
{
    /// <summary>
    /// Encrypts and decrypts whole byte buffers with a password: the AES-256 key is the SHA-256
    /// of the password bytes (see AES256 for mode, IV and padding).
    /// </summary>
    public static class EncDec
    {
        public static byte[] Encrypt(byte[] clearData, byte[] password)
        {
            return AES256.Encrypt(clearData, SHA256.HashData(password));
        }

        /// <summary>
        /// Returns null when the data was not encrypted with this password (bad padding).
        /// </summary>
        public static byte[] Decrypt(byte[] cipherData, byte[] password)
        {
            return AES256.Decrypt(cipherData, SHA256.HashData(password));
        }
    }
}
