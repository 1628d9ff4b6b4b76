using System.Windows.Forms;
using Microsoft.Win32;

namespace CashLibrary.util
{
    /// <summary>
    /// 注册表读写：HKEY_CURRENT_USER\Software\程序产品名
    /// </summary>
    public class RegeditUtil
    {
        private static string keyPath()
        {
            return "Software\\" + Application.ProductName;
        }

        public static string readRegistry(string key)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyPath()))
            {
                object value = rk == null ? null : rk.GetValue(key);
                return value == null ? "" : value.ToString();
            }
        }

        public static void writeRegistry(string key, string value)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(keyPath()))
            {
                rk.SetValue(key, value);
            }
        }
    }
}
