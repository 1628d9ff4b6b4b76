/*
 * Hosts the cashier web page in an embedded Chromium browser inside a borderless window with its
 * own title bar, and passes hardware and network input into that page as JavaScript calls. Barcode
 * scans from ScannerHook, ID cards polled by a timer, card numbers received through WM_COPYDATA,
 * and messages from a RabbitMqClient each end up as a script such as app.queryProductByCode,
 * app.queryMemberByCard or app.notifyHandler run through ExecuteScriptAsync. The page reaches back
 * into the program through a FormProxy registered under the name "mainForm". The browser is only
 * created in MainForm_Load, so the script-sending methods depend on Load having run.
 * startHandleNotify sets the login flag that gates WM_COPYDATA input and starts the message
 * listener on its own thread.
 */
using CashLibrary.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using lanneTra.logic;
using lanneTra.proxy;
using CefSharp;
using CefSharp.WinForms;
using System.Timers;
using CashLibrary.util;
using CashLibrary.model;
using System.Reflection;

namespace lanneTra.form
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Message ids handled in DefWndProc; the two user messages are offsets from WM_USER
        /// (0x0400), so another window can send them to this form by number.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;
        private const int WM_USER_SHOW_FORM = 0x0400 + 101;
        private const int WM_USER_OPEN_TOOL = 0x0400 + 108;

        /// <summary>
        /// Created in MainForm_Load rather than in the constructor, so every method that runs
        /// script on it needs Load to have happened first.
        /// </summary>
        private ChromiumWebBrowser webBrowser;
        private Thread notifyThread;

        private string url;
        private FormProxy formProxy;
        /// <summary>
        /// Set by startHandleNotify; until then, card numbers arriving through WM_COPYDATA are
        /// dropped.
        /// </summary>
        private bool islogin;
        /// <summary>
        /// True only between a left-button press and its release on the title label; the two
        /// positions hold the last seen screen position of the mouse, so each move shifts the
        /// window by the difference.
        /// </summary>
        private bool beginMove;
        private int currentXPosition, currentYPosition;

        private ScannerHook scannerHook = new ScannerHook();
        private System.Timers.Timer idcardTimer = new System.Timers.Timer();

        public ConcurrentQueue<WxMsg> currendQueue = new ConcurrentQueue<WxMsg>();
        /// <summary>
        /// 监听Mq对象
        /// </summary>
        public RabbitMqClient rabbitMqClient { get; set; }

        public MainForm()
        {
            // The buttons exist only after InitializeComponent, so SelectButton has to come after
            // it.
            InitializeComponent();

            SelectButton(this.btn_close);
            SelectButton(this.btn_max);
            SelectButton(this.btn_min);
            SelectButton(this.btn_settings);

            string title = "收银端V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = title;
            this.lb_txt_title.Text = title;

            LogUtil.WriteLog("收银端启动");

            // Only the subscription happens here; the hook itself is started in MainForm_Load.
            this.scannerHook.ScanerEvent += scanner_listen;
            this.formProxy = new FormProxy(this);
        }

        private void scanner_listen(ScannerHook.ScanerCodes codes)
        {
            // Serializing the code yields a quoted and escaped JavaScript string literal, so a
            // scan of 690123 becomes app.queryProductByCode("690123"); and a null result becomes
            // "".
            var scannerProtocol = "app.queryProductByCode(" + JsonConvert.SerializeObject(codes.Result ?? "") + ");";
            LogUtil.WriteLog("Cashir:调用js:" + scannerProtocol);
            this.webBrowser.ExecuteScriptAsync(scannerProtocol);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // A non-empty registry value SpecifyMac is used, upper-cased, as the mac parameter of
            // the page address in place of the machine's own address.
            String mac = RegeditUtil.readRegistry("SpecifyMac");
            if (mac != "")
            {
                url = "https://www.cashier-host.example/web/cashier.php?c=cash&do=cashier&f=index&host=www.cashier-host.example&mac=" + mac.ToUpper();//指定mac
            }
            else
            {
                url = "https://www.cashier-host.example/web/cashier.php?c=cash&do=cashier&f=index&host=www.cashier-host.example&mac=" + new MachineUtil().getMac();
            }

            this.webBrowser = new ChromiumWebBrowser(url);
            this.webBrowser.Dock = DockStyle.Fill;
            CefSharp.CefSharpSettings.LegacyJavascriptBindingEnabled = true;
            this.webBrowser.BrowserSettings.WebSecurity = CefSharp.CefState.Enabled;
            this.webBrowser.BrowserSettings.FileAccessFromFileUrls = CefSharp.CefState.Disabled;
            this.webBrowser.FrameLoadEnd += browerLoaded;
            this.pl_web.Controls.Add(this.webBrowser);
            // Registered with isAsync set to true, so the page calls FormProxy methods on the
            // object "mainForm" and gets promises back.
            this.webBrowser.JavascriptObjectRepository.Register("mainForm", this.formProxy, true, BindingOptions.DefaultBinder);
            this.scannerHook.Start();
            // Only a registry value of exactly "1" turns on ID card polling; any other value,
            // empty included, leaves the timer off.
            String card = RegeditUtil.readRegistry("card");
            if (card == "1")
            {
                // Elapsed fires on a thread-pool thread, which is why idcardTimerExpireOut hands
                // its work to excuteAction instead of touching the browser directly.
                this.idcardTimer.Interval = 2000;//每2s刷新一次
                this.idcardTimer.Elapsed += new System.Timers.ElapsedEventHandler(idcardTimerExpireOut);//到达时间的时候执行事件；
                this.idcardTimer.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；
                this.idcardTimer.AutoReset = true;//设置是执行一次（false）还是一直执行(true)；
            }
            CheckForIllegalCrossThreadCalls = true;
        }

        private void browerLoaded(object sender, FrameLoadEndEventArgs e)
        {
        }

        private void idcardTimerExpireOut(object source, ElapsedEventArgs e)//这个方法就是需要延时执行的方法；
        {
            IdCardData idCardData = new IdCardData();
            // A return of 0 means a card was read; any other value makes this tick do nothing, and
            // the reader is tried again on the next 2-second tick.
            int ret = IdCardReader.Read(ref idCardData);
            if (0 == ret)
            {
                Action action;
                action = () =>
                {
                    LogUtil.WriteLog(" get idcard:" + idCardData.IDCardNo);
                    queryMemberByCard(JsonConvert.SerializeObject(idCardData));
                };
                excuteAction(action);
            }
        }
        private void excuteAction(Action action)
        {
            // From a worker thread the action is passed to UIThreadInvoke and this call returns;
            // on the UI thread it runs right away.
            if (InvokeRequired)
            {
                //切换UI线程引发Action
                this.UIThreadInvoke(action);
                return;
            }
            action();
        }
        /// <summary>
        /// 调用收银端JS方法
        /// </summary>
        /// <param name="msg"></param>
        public void notifyHandler(string msg)
        {
            // This is the handler RabbitMqClient raises; the message is sent as a JSON string
            // literal, so the page receives the raw text.
            var queryInfo = "app.notifyHandler(" + JsonConvert.SerializeObject(msg ?? "") + ")";
            webBrowser.ExecuteScriptAsync(queryInfo);
        }
        public void queryMemberByCard(string msg)
        {
            var queryInfo = "app.queryMemberByCard(" + JsonConvert.SerializeObject(msg ?? "") + ")";
            webBrowser.ExecuteScriptAsync(queryInfo);
        }
        public void wxNotifyHandle(uint msgType, string content)
        {
            // This overload builds the call from the function name and serializes each argument
            // itself, so no manual quoting is needed.
            webBrowser.ExecuteScriptAsync("WxManager.handleNotify", new object[] { msgType, content });
        }
        public void faceNotifyHandle(string ipport, uint msgType, string content)
        {
            webBrowser.ExecuteScriptAsync("FaceManager.handleNotify", new object[] { ipport,msgType, content });
        }
        public void wxNotifyDistribute(string function, uint msgType, string content)
        {
            // msgType is numeric and is concatenated bare, content is serialized and the function
            // name is inserted as given; function "onLogin", type 3 and content abc give
            // WxManager.onLogin(3,"abc").
            var wxjs = "WxManager." + function + "(" + msgType + "," + JsonConvert.SerializeObject(content ?? "") + ")";

            webBrowser.ExecuteScriptAsync(wxjs);
        }
        public void startHandleNotify(int gid)
        {
            this.islogin = true;
            // The client is built from the group id with "cashier" appended, so gid 42 gives
            // "42cashier".
            this.rabbitMqClient = new RabbitMqClient(gid + "cashier");
            this.rabbitMqClient.handle += notifyHandler;
            // tick runs on a dedicated thread so listening never blocks the UI; notifications
            // therefore start from that thread.
            this.notifyThread = new Thread(this.rabbitMqClient.tick);
            this.notifyThread.Start();
        }

        /// <summary>
        /// Message处理
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref Message m)
        {
            // The custom messages are handled first, and base.DefWndProc still runs for every
            // message, these included.
            switch (m.Msg)
            {
                case WM_USER_SHOW_FORM:
                    // Only a minimized window is restored; a normal or maximized one is left as it
                    // is.
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                    break;
                case WM_USER_OPEN_TOOL:
                    this.webBrowser.GetBrowser().GetHost().ShowDevTools();
                    break;
                case WM_COPYDATA:
                    if (this.islogin)
                    {
                        // lParam points to a COPYDATASTRUCT, and its lpData text is taken as the
                        // card number.
                        var cd = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));

                        inputCard(cd.lpData);
                    }
                    break;
               
                default:
                    break;
            }

            //将这些消息传递给基类处理。
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// 出现卡号键盘录入
        /// </summary>
        /// <param name="cardid"></param>
        private void inputCard(string cardid)
        {
           
            Action action;
            // A JSON object whose only non-empty field is IDCardNo, sent through the same
            // queryMemberByCard path as a card read by the reader.
            var obj = new { Name = "", Sex = "", Nation = "", Birthday = "", Address = "", IDCardNo = cardid };
            action = () =>
            {
                LogUtil.WriteLog(" input idcard:" + obj.IDCardNo);
                queryMemberByCard(JsonConvert.SerializeObject(obj));
            };
            excuteAction(action);
        }
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK stops the message client if one was started and the scanner hook, then ends the
            // process with Environment.Exit, which also ends the listener thread; Cancel keeps the
            // window open.
            if (MessageBox.Show("你确认要退出收银端吗？", "提示", 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                if (this.rabbitMqClient != null)
                {
                    this.rabbitMqClient.stop();
                }
                this.scannerHook.Stop();
                Environment.Exit(0);
            }
            else
            {
                e.Cancel = true;       //如果用户没有选择“确定”按钮，则取消操作
            }
        }

        private void Frm_oem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.beginMove = true;
                // Screen coordinates from MousePosition are used instead of e.Location, so the
                // difference stays correct while the window moves under the cursor.
                this.currentXPosition = MousePosition.X;//鼠标的x坐标为当前窗体左上角x坐标
                this.currentYPosition = MousePosition.Y;//鼠标的y坐标为当前窗体左上角y坐标
            }
        }

        private void Frm_oem_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.beginMove)
            {
                // For example, last position (500,300) and current (510,296) move the window 10
                // pixels right and 4 up.
                this.Left += MousePosition.X - currentXPosition;//根据鼠标x坐标确定窗体的左边坐标x
                this.Top += MousePosition.Y - currentYPosition;//根据鼠标的y坐标点确定窗体的左边坐标y
                this.currentXPosition = MousePosition.X;
                this.currentYPosition = MousePosition.Y;
            }
        }

        private void Frm_oem_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.currentXPosition = 0;
                this.currentYPosition = 0;
                this.beginMove = false;
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // Dispatch is on the Tag string set in the designer, which matches each button's name.
            switch (btn.Tag.ToString())
            {
                case "btn_close":
                    this.Close();
                    break;
                case "btn_max":
                    if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                    {
                        // Capping MaximumSize at the primary screen's working area keeps the
                        // maximized borderless window from covering the taskbar.
                        this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        // The icon is swapped so the button always shows the state it will toggle
                        // from.
                        btn.BackgroundImage = global::lanneTra.Properties.Resources.max_def2;
                    }
                    else
                    {
                        this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                        // Restoring places the window at fixed offsets from the centre of the
                        // working area.
                        this.Location = new Point(SystemInformation.WorkingArea.Width / 2 - 504, SystemInformation.WorkingArea.Height / 2 - 291);
                        btn.BackgroundImage = global::lanneTra.Properties.Resources.max_def;
                    }
                    this.Refresh();//刷新窗体
                    break;
                case "btn_min":
                    this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    break;
                case "btn_settings":
                    SetForm setForm = new SetForm();
                    // Modal: the main window takes no input until the settings form closes.
                    setForm.ShowDialog();
                    break;
                default:
                    break;
            }
        }

        private void SelectButton(Button button)
        {
            // SetStyle is protected, so it is reached by reflection; turning off Selectable keeps
            // the title-bar buttons from taking keyboard focus.
            button.GetType().GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, BindingFlags.NonPublic, null,
                new Object[] { ControlStyles.Selectable, false }, null
            );
        }
        protected override CreateParams CreateParams//无边框窗体支持任务栏最小化
        {
            get
            {
                // Adding the style to the creation parameters puts it on the window from the
                // moment its handle is created.
                CreateParams parms = base.CreateParams;
                parms.Style |= 0x00020000; //WS_MINIMIZEBOX
                return parms;
            }
        }

        /// <summary>
        /// Double-clicking the title label with the left button performs the same maximize and
        /// restore toggle as the max button, updating that button's icon, but without the Refresh
        /// call.
        /// </summary>
        private void btn_BarClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                {
                    this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    this.btn_max.BackgroundImage = global::lanneTra.Properties.Resources.max_def2;
                }
                else
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    this.Location = new Point(SystemInformation.WorkingArea.Width / 2 - 504, SystemInformation.WorkingArea.Height / 2 - 291);
                    this.btn_max.BackgroundImage = global::lanneTra.Properties.Resources.max_def;
                }
            }
        }
    }
}
