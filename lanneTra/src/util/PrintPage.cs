using System.Collections.Generic;

namespace lanneTra.util
{
    /// <summary>
    /// printInfo 的打印内容：打印机、标题和逐行文字
    /// </summary>
    public class PrintPage
    {
        public string printer { get; set; }

        public string title { get; set; }

        public List<string> lines { get; set; }
    }
}
