using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption
{
    /// <summary>
    /// Encrypts the text fields sent to and read from the web service, and hashes passwords.
    /// Encrypt and Decrypt are each other's inverse; EncryptPassword cannot be reversed.
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// The key and the initial vector are fixed, so a given text always encrypts to the same
        /// result. The service can therefore find a record by its encrypted user name.
        /// </summary>
        private static readonly byte[] mKey = SHA256Hash("Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption.Key");
        private static readonly byte[] mIV = MD5Hash("Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption.IV");

        private static byte[] SHA256Hash(string szText)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(szText));
            }
        }

        private static byte[] MD5Hash(string szText)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(szText));
            }
        }

        private static byte[] Transform(byte[] data, bool bEncrypt)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = mKey;
                aes.IV = mIV;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform transform = bEncrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                using (MemoryStream output = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(data, 0, data.Length);
                    }
                    return output.ToArray();
                }
            }
        }

        /// <summary>
        /// Encrypts the text (UTF-8, AES) into Base64. Null and empty text give an empty result.
        /// Returns false, leaving szCipher as it was, if encryption fails.
        /// </summary>
        public static bool Encrypt(string szPlain, ref string szCipher)
        {
            try
            {
                if (string.IsNullOrEmpty(szPlain))
                {
                    szCipher = string.Empty;
                    return true;
                }

                szCipher = Convert.ToBase64String(Transform(System.Text.Encoding.UTF8.GetBytes(szPlain), true));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Encryption.Encrypt", exception);
                return false;
            }
        }

        /// <summary>
        /// Reverses Encrypt. Null and empty text give an empty result. Text that Encrypt did not
        /// produce returns false and leaves szPlain as it was.
        /// </summary>
        public static bool Decrypt(string szCipher, ref string szPlain)
        {
            try
            {
                if (string.IsNullOrEmpty(szCipher))
                {
                    szPlain = string.Empty;
                    return true;
                }

                szPlain = System.Text.Encoding.UTF8.GetString(Transform(Convert.FromBase64String(szCipher), false));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Encryption.Decrypt", exception);
                return false;
            }
        }

        /// <summary>
        /// One-way hash of a password: the SHA-256 of its UTF-8 bytes as 64 lower-case hexadecimal
        /// characters. Callers take any 64-character value as already hashed. Returns false for a
        /// null password.
        /// </summary>
        public static bool EncryptPassword(string szPassword, ref string szHash)
        {
            try
            {
                if (szPassword == null)
                {
                    return false;
                }

                StringBuilder hash = new StringBuilder(64);
                foreach (byte b in SHA256Hash(szPassword))
                {
                    hash.Append(b.ToString("x2"));
                }

                szHash = hash.ToString();
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Encryption.EncryptPassword", exception);
                return false;
            }
        }
    }
}
