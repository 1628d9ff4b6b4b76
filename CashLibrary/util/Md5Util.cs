using System.Security.Cryptography;
using System.Text;

namespace CashLibrary.util
{
    public class Md5Util
    {
        public static string MD5Encrypt(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(str)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
