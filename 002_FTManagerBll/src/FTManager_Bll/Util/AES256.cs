/*
 * Does the same AES CBC/PKCS7 work as the 128-bit variant, but each provider is given a 256-bit
 * key size before its key is set. It has its own static key and IV, shared by all calls, with no
 * state between them. Text goes through UTF-8 and Base64; the byte overloads take the key as a
 * parameter. A value encrypted here decrypts only through the matching overload of this class with
 * the same key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FTManager_Bll.Util
{
    public static class AES256
    {
        static byte[] KEY = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        static byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public static string Encrypt(string plain)
        {
            if (plain == null || plain.Length == 0)
                return null;
            
            var plainBytes = Encoding.UTF8.GetBytes(plain);

            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {                
                aes.BlockSize = 128;
                aes.KeySize = 256;
                aes.IV = IV;
                aes.Key = KEY;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                using (var encryptor = aes.CreateEncryptor())
                {
                    var cipherBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                    return Convert.ToBase64String(cipherBytes);
                }
            }
        }

        /// <summary>
        /// Null or empty input returns null; otherwise the output is the input length padded up to
        /// the next multiple of 16 bytes.
        /// </summary>
        public static byte[] Encrypt(byte[] plain, byte[] bytesKEY)
        {
            if (plain == null || plain.Length == 0)
                return null;

            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                aes.BlockSize = 128;
                aes.KeySize = 256;
                aes.IV = IV;
                aes.Key = bytesKEY;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                using (var encryptor = aes.CreateEncryptor())
                {
                    var cipherBytes = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    return cipherBytes;
                }
            }
        }


        /// <summary>
        /// Reverses Encrypt(string): Base64 decode, decrypt, UTF-8 decode. Null, invalid Base64 or
        /// a wrong key throws here, since nothing is caught.
        /// </summary>
        public static string Decrypt(string cipher)
        {
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                aes.BlockSize = 128;
                aes.KeySize = 256;
                aes.IV = IV;
                aes.Key = KEY;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                var cipherBytes = Convert.FromBase64String(cipher);

                using (var decryptor = aes.CreateDecryptor())
                {
                    var plainBytes = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
                    return Encoding.UTF8.GetString(plainBytes);
                }
            }
        }

        public static byte[] Decrypt(byte[] cipher, byte[] bytesKEY)
        {
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                aes.BlockSize = 128;
                aes.KeySize = 256;
                aes.IV = IV;
                // Set before the try, so an invalid key length throws; only a failure inside the
                // decryptor, such as bad padding, returns null.
                aes.Key = bytesKEY;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                

                try
                {
                    using (var decryptor = aes.CreateDecryptor())
                    {
                        var plainBytes = decryptor.TransformFinalBlock(cipher, 0, cipher.Length);
                        return plainBytes;
                    }
                }
                catch (CryptographicException)
                {
                    return null;
                }
            }
        }
    }
}
