/*
 * Encrypts a string to Base64 and decrypts Base64 back to a string with AES in CBC mode and PKCS7
 * padding, taking the key and IV as UTF-8 text. Neither method throws: on any failure each logs
 * the exception to Trace and returns a message string holding the exception text where the result
 * would be.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace YES.Modules.YESWIN
{
    public static class AES
    {
        public static string DecryptAES256(string base64Text, string key, string iv)
        {
            string result = string.Empty;
            try
            {
                byte[] data = Convert.FromBase64String(base64Text);
                // Key and IV bytes are the raw UTF-8 encoding of the strings. The IV must come to
                // 16 bytes and the key to 16, 24 or 32. For example, a 16-character ASCII key
                // selects AES-128. Any other length makes the setter throw, which lands in the
                // catch.
                ICryptoTransform transform = new RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    IV = Encoding.UTF8.GetBytes(iv),
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7
                }.CreateDecryptor();
                // A wrong key or IV, or altered data, usually fails the PKCS7 padding check and
                // throws here rather than returning garbage.
                result = Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
            catch (Exception ex)
            {
                // The exception text replaces the plaintext, so the caller always gets a non-empty
                // string back.
                result = $"解密發生錯誤: {ex.ToString()}";
                Trace.WriteLine(ex);
            }
            return result;
        }

        public static string EncryptAES256(string source, string key, string iv)
        {
            string result = string.Empty;
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(source);
                // The ciphertext of the UTF-8 bytes is returned as Base64, which DecryptAES256
                // reverses when given the same key and IV.
                result = Convert.ToBase64String(new RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    IV = Encoding.UTF8.GetBytes(iv),
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7
                }.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
            catch (Exception ex)
            {
                result = $"加密發生錯誤: {ex.ToString()}";
                Trace.WriteLine(ex);
            }
            return result;
        }

        private static string AesKey = "AES_KEY_16_BYTES";
        private static string AesIv = "AES_IV__16_BYTES";
    }
}
