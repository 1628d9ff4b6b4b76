using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace CashLibrary.util
{
    /// <summary>
    /// 扫码枪监听：扫码枪像键盘一样输入。程序收到的字符（WM_CHAR，按键经 TranslateMessage 得到）
    /// 若每个都在上一个之后 INTERVAL_MS 毫秒内到达、并以回车结束，就当作一次扫码，触发 ScanerEvent；
    /// 慢速输入视为普通键盘输入。消息照常交给控件。
    /// </summary>
    public class ScannerHook : IMessageFilter
    {
        public const int WM_CHAR = 0x0102;
        public const int INTERVAL_MS = 50;

        public class ScanerCodes
        {
            public string Result { get; set; }
        }

        public delegate void ScanerDelegate(ScanerCodes codes);
        public event ScanerDelegate ScanerEvent;

        private readonly StringBuilder buffer = new StringBuilder();
        private readonly Stopwatch sinceLast = new Stopwatch();

        public void Start()
        {
            Application.AddMessageFilter(this);
        }

        public void Stop()
        {
            Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_CHAR)
                return false;
            char c = (char)m.WParam.ToInt64();
            bool fast = sinceLast.IsRunning && sinceLast.ElapsedMilliseconds <= INTERVAL_MS;
            sinceLast.Restart();
            if (c == '\r')
            {
                string code = buffer.ToString();
                buffer.Clear();
                if (fast && code != "" && ScanerEvent != null)
                    ScanerEvent(new ScanerCodes { Result = code });
            }
            else if (!char.IsControl(c))
            {
                if (!fast)
                    buffer.Clear();
                buffer.Append(c);
            }
            return false;
        }
    }
}
