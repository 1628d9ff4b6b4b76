using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace CashLibrary.util
{
    public class HttpUtil
    {
        /// <summary>
        /// Unix 时间戳（秒）
        /// </summary>
        public static string GetTimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }

        public static Task<string> asyncHttpPost(string url, IDictionary<string, string> dict)
        {
            return Task.Run(() => HttpPost(url, dict, 10));
        }

        /// <summary>
        /// 表单 POST
        /// </summary>
        public static string HttpPost(string url, IDictionary<string, string> dict, int timeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Timeout = timeout * 1000;
            byte[] body = Encoding.UTF8.GetBytes(query(dict));
            request.ContentLength = body.Length;
            using (Stream s = request.GetRequestStream())
            {
                s.Write(body, 0, body.Length);
            }
            return read(request);
        }

        public static string zshHttpPost(string url, IDictionary<string, string> dict, int timeout)
        {
            return HttpPost(url, dict, timeout);
        }

        /// <summary>
        /// GET，参数拼在查询串
        /// </summary>
        public static string zshHttpGet(string url, IDictionary<string, string> dict, int timeout)
        {
            string q = query(dict);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(q == "" ? url : url + (url.Contains("?") ? "&" : "?") + q);
            request.Timeout = timeout * 1000;
            return read(request);
        }

        private static string query(IDictionary<string, string> dict)
        {
            return string.Join("&", dict.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));
        }

        private static string read(HttpWebRequest request)
        {
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
