using System;
using System.IO;

namespace CashLibrary.Util
{
    /// <summary>
    /// 日志：每天一个文件，写在程序目录下的 log 文件夹
    /// </summary>
    public static class LogUtil
    {
        private static readonly object locker = new object();

        public static void WriteLog(string msg)
        {
            WriteLog(msg, null);
        }

        public static void WriteLog(string msg, Exception ex)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg + (ex == null ? "" : " " + ex);
                lock (locker)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
