using System.Collections.Generic;

namespace CashLibrary.model
{
    public class RespResult<T>
    {
        public int state { get; set; }
        public string des { get; set; }
        public T data { get; set; }
    }

    public class ResultToken
    {
        public int state { get; set; }
        public string des { get; set; }
        public TokenData data { get; set; }
    }

    public class TokenData
    {
        public string token { get; set; }
    }

    public class ResultPic
    {
        public int state { get; set; }
        public string des { get; set; }
        public List<datalist> data { get; set; }
    }

    public class datalist
    {
        public int type { get; set; }
        public string url { get; set; }
    }

    public class Compilation
    {
        /// <summary>
        /// 0 计费版，其它 营销版
        /// </summary>
        public static int type = 0;
    }
}
