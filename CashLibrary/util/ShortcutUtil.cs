using System;
using System.IO;
using System.Windows.Forms;
using CashLibrary.Util;

namespace CashLibrary.util
{
    public class ShortcutUtil
    {
        /// <summary>
        /// 在桌面写 "名称.url"：指向本程序的 Internet 快捷方式
        /// </summary>
        public static bool CreateShortcutOnDesktop(string name, string description)
        {
            try
            {
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                Directory.CreateDirectory(desktop);
                string exe = Application.ExecutablePath;
                File.WriteAllText(Path.Combine(desktop, name + ".url"),
                    "[InternetShortcut]\r\nURL=" + new Uri(exe).AbsoluteUri + "\r\nIconIndex=0\r\nIconFile=" + exe + "\r\n");
                return true;
            }
            catch (Exception e)
            {
                LogUtil.WriteLog("创建桌面快捷方式失败", e);
                return false;
            }
        }
    }
}
