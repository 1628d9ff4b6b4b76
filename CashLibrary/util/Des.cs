using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CashLibrary.util
{
    /// <summary>
    /// DES-CBC，PKCS7 填充，密文为 Base64
    /// </summary>
    public class Des
    {
        public static string Encrypt(string content, string key, string iv)
        {
            byte[] data = Encoding.UTF8.GetBytes(content);
            return Convert.ToBase64String(transform(data, key, iv, true));
        }

        public static string Decrypt(string data, string key, string iv)
        {
            return Encoding.UTF8.GetString(transform(Convert.FromBase64String(data), key, iv, false));
        }

        private static byte[] transform(byte[] data, string key, string iv, bool encrypt)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.PKCS7;
                ICryptoTransform t = encrypt
                    ? des.CreateEncryptor(Encoding.ASCII.GetBytes(key), Encoding.ASCII.GetBytes(iv))
                    : des.CreateDecryptor(Encoding.ASCII.GetBytes(key), Encoding.ASCII.GetBytes(iv));
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, t, CryptoStreamMode.Write))
                    {
                        cs.Write(data, 0, data.Length);
                    }
                    return ms.ToArray();
                }
            }
        }
    }
}
