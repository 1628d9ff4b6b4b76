using System.Collections.Generic;

namespace pellaDor.util
{
    public class UrlUtil
    {
        public static string baseUrl = "http://www.netbar-shop.example:8080/netbar/";

        /// <summary>
        /// 每个请求都带的参数：gid、uniacid
        /// </summary>
        public static Dictionary<string, string> generateParms()
        {
            var dict = new Dictionary<string, string>();
            dict["gid"] = ClientUtil.getGid();
            dict["uniacid"] = ClientUtil.getUniacid();
            return dict;
        }
    }
}
