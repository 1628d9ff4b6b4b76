using System.IO;
using System.Windows.Forms;

namespace pellaDor.util
{
    /// <summary>
    /// 客户端配置：程序目录下 pellaDor.ini 的 [client] 段（SetForm 写入 uniacid、gid、offaction、live；
    /// 发卡方写入 cardid、pw；computerinfo=1 时锁屏显示电脑配置）
    /// </summary>
    public class ClientUtil
    {
        private static string get(string key)
        {
            string path = Application.StartupPath + "\\pellaDor.ini";
            if (!File.Exists(path)) return "";
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int i = line.IndexOf('=');
                if (line.StartsWith("[")) section = line;
                else if (section == "[client]" && i > 0 && line.Substring(0, i).Trim() == key) return line.Substring(i + 1).Trim();
            }
            return "";
        }

        private static int getInt(string key, int absent)
        {
            int value;
            return int.TryParse(get(key), out value) ? value : absent;
        }

        public static string getGid() { return get("gid"); }

        public static string getUniacid() { return get("uniacid"); }

        public static int getLive() { return getInt("live", -1); }

        public static string getCardId() { return get("cardid"); }

        public static string getPW() { return get("pw"); }

        public static int computerinfo() { return getInt("computerinfo", 0); }
    }
}
