/*
 * Runs a full-screen lock window that blocks the machine until a member signs in, then closes
 * itself with DialogResult.OK and leaves the signed-in member in netbarMember. On load it clips
 * the mouse, starts a lock-picture download and an optional shutdown countdown, shows a QR code
 * that is redrawn every minute, and tries two automatic logins (by machine name and by a stored
 * card number). Sign-in can also come from the account form, or from RabbitMQ messages that
 * netbarMember handler turns into UI-thread actions. Every success path ends in EndService, which
 * stops both timers and is the only code that lets FormClosing go through.
 */
using CashLibrary.model;
using CashLibrary.Util;
using CashLibrary.util;
using lanneTra.logic;
using pellaDor.Properties;
using pellaDor.util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace pellaDor.form
{
    public partial class LockForm : Form
    {

        /// <summary>
        /// Shared with the code that created the form; the constructor adds notifyHandler to its
        /// handle delegate, so server pushes reach this form.
        /// </summary>
        private RabbitMqClient rabbitMqClient;
        private MachineUtil machineUtil = new MachineUtil();


        /// <summary>
        /// One-second countdown timer; stays null when ClientUtil.getLive() returns -1, and is set
        /// back to null by timerTask at zero or by EndService, which both check it.
        /// </summary>
        private System.Windows.Forms.Timer timer = null;
        private System.Windows.Forms.Timer qrcodeTimer = null;
        /// <summary>
        /// Seconds left before shutdown; the 300 default is kept when getLive() returns 0 and
        /// replaced by live * 60 when it is positive, so live = 10 gives 600.
        /// </summary>
        private int shutdownTime = 300;//5分钟关机

        /// <summary>
        /// Lock object and last login task that together gate the Enter key and the login button: a
        /// new UserLogin starts only when the previous task has completed, so repeated clicks
        /// during a request are dropped. The initial completed task lets the first attempt through.
        /// </summary>
        private object loginObj = new object();
        private Task login = Task.CompletedTask;

        /// <summary>
        /// Every button is made non-selectable before anything else, so none of them can take
        /// keyboard focus or draw a focus box.
        /// </summary>
        public LockForm(RabbitMqClient rabbitMqClient)
        {
            InitializeComponent();
            SelectButton(btn_tab_scan);
            SelectButton( btn_tab_acc);
            SelectButton( btn_tab_acc_login);
            SelectButton( btn_reboot);
            SelectButton( btn_shutdown);
            this.rabbitMqClient = rabbitMqClient;
            // Subscribing adds this form's handler next to any existing subscribers instead of
            // replacing them.
            if (rabbitMqClient.handle==null)
            {
                rabbitMqClient.handle = new RabbitMqClient.notifyHandle(notifyHandler);
            }
            else
            {
                rabbitMqClient.handle += new RabbitMqClient.notifyHandle(notifyHandler);
            }
            this.WindowState = FormWindowState.Maximized;
            LogUtil.WriteLog("lockform construct");

        }

        ///加密验证机器码
        private string secretKey = "";//md5(gid+pcname+时间戳+盐)

        //验证机器码加的时间戳
        private string time = "";

        //电脑配置
        private String CPUName = "";
        private String DisplayName = "";
        private String PhysicalMemory = "";

        /// <summary>
        /// 屏蔽关闭窗体
        /// </summary>
        private bool DisableClosingWindows = true;

        public NetbarMember netbarMember { get; set; }

        #region form_load
        /// <summary>
        /// The order matters: the mouse is clipped first and only released when SysAutoLogin's
        /// request finishes, whichever branch it takes.
        /// </summary>
        private void LockForm_Load(object sender, EventArgs e)
        {
            LogUtil.WriteLog("lockform load");
            //锁定鼠标在Lock Form区域内
            isLockMouse(true);
            GetServerLockPic();
            toolTip_info.SetToolTip(pictureBox_tips_pcname, "电脑名称：" + machineUtil.getMachineName());
            
            // getLive() == -1 turns the countdown off and only changes the label; any other value
            // starts the timer.
            int live=ClientUtil.getLive();
            if (live != -1)
            {
                if (live > 0)
                {
                    this.shutdownTime = live * 60;
                }

                timer = new System.Windows.Forms.Timer();
                timer.Interval = 1000;
                timer.Tick += new EventHandler(timerTask);//到达时间的时候执行事件；
                timer.Enabled = true;//是否执行Tick事件；
            }
            else
            {
                label_shutdownTime.Text = "关机时间：未启用";
            }

            // The QR code embeds a timestamp and a key derived from it, so it is rebuilt every
            // 60000 ms (one minute) to keep both current.
            qrcodeTimer = new System.Windows.Forms.Timer();
            qrcodeTimer.Interval = 60000;
            qrcodeTimer.Tick += new EventHandler(qrcodeTimerTask);//到达时间的时候执行事件；
            qrcodeTimer.Enabled = true;//是否执行Tick事件；


            generateQrcode();
            fetchPcInfo();
            // SysAutoLogin is async void and FileAutoLogin does not await UserLogin, so both
            // requests can be in flight at once; whichever succeeds first calls EndService.
            SysAutoLogin();
            FileAutoLogin();
        }

        /// <summary>
        /// Runs on the UI thread once a second. Starting at 300, the first tick shows 299 and the
        /// 300th tick reaches 0, stops the timer and shuts the machine down.
        /// </summary>
        private void timerTask(object source, EventArgs e)
        {
            shutdownTime--;
            if (shutdownTime == 0)
            {
                //执行关机
                timer.Enabled = false;
                timer.Stop();
                timer = null;
                machineUtil.shutDown();
            }
            else
            {
                label_shutdownTime.Text = "还剩 " + shutdownTime + " 秒关机";
                // TopMost is set again on every tick to keep the lock window above others.
                this.TopMost = true;
            }
        }
        private void qrcodeTimerTask(object source, EventArgs e)
        {
            generateQrcode();
        }


        /// <summary>
        /// 生成二维码
        /// </summary>
        private void generateQrcode()
        {
            time = HttpUtil.GetTimeStamp();
            secretKey = Md5Util.MD5Encrypt(ClientUtil.getGid() + machineUtil.getMachineName() + time + "SALT_PLACEHOLDER");
            try
            {
                BarcodeWriter writer = new BarcodeWriter();
                QrCodeEncodingOptions options = new QrCodeEncodingOptions
                {
                    DisableECI = true,
                    CharacterSet = "UTF-8",
                    Width = this.pictureBox_qrcode.Width,
                    Height = this.pictureBox_qrcode.Height
                };
                writer.Format = BarcodeFormat.QR_CODE;
                writer.Options = options;

                // The URL carries uniacid, gid, the scanUnlock flag, the machine name, the
                // timestamp t and the key; these are read from ClientUtil and MachineUtil on every
                // call.
                String qrcUrl = "https://m.netbar-shop.example/mobile/shop?" +
                "uniacid=" + ClientUtil.getUniacid() + "&" +
                "gid=" + ClientUtil.getGid() + "&" +
                "qrCodeFlag=scanUnlock&" +
                "pcname=" + machineUtil.getMachineName() + "&" +
                "t=" + time + "&" +
                "key=" + secretKey;
                pictureBox_qrcode.Image = new Bitmap(writer.Write(qrcUrl)); // 32bpp: Mono does not paint the 24bpp bitmap ZXing makes
            }
            catch (Exception e)
            {
                LogUtil.WriteLog("err", e);
            }
        }
        #endregion

        #region rabbit_mq
        /// <summary>
        /// Messages arrive as text with the JSON payload after the first '|'; the payload needs a
        /// "cmd" field and, for AutoLock and ScanNotify, a "data" object holding a NetbarMember.
        /// </summary>
        private void notifyHandler(string msg)
        {
            LogUtil.WriteLog(msg);
            // All parsing happens inside the action, so it runs on the UI thread; a message
            // without '|' or without "cmd" throws inside the action, not in this method.
            Action action = () =>
            {
                string[] revcMsg = msg.Split('|');
                JObject jsonObj = JObject.Parse(revcMsg[1]);
                var cmd = jsonObj.GetValue("cmd").ToString();
                LogUtil.WriteLog("cmd:" + cmd);
                // AutoLock signs the member in directly and closes the form; ScanNotify only fills
                // the account and password fields and runs the normal UserLogin request.
                if (cmd == "AutoLock")
                {
                    NetbarMember netbarMember = JsonConvert.DeserializeObject<NetbarMember>(jsonObj.GetValue("data").ToString());
                    if (netbarMember != null)
                    {
                        this.netbarMember = netbarMember;
                        EndService();
                    }                   
                }
                else if (cmd == "ScanNotify")
                {
                    NetbarMember netbarMember = JsonConvert.DeserializeObject<NetbarMember>(jsonObj.GetValue("data").ToString());
                    LogUtil.WriteLog("account:" + netbarMember?.account);
                    if (netbarMember != null)
                    {
                        txt_account.Text = netbarMember.account;
                        txt_password.Text = netbarMember.password;
                        LogUtil.WriteLog("password:******");
                        UserLogin();
                    }
                }
                else if (cmd== "RefreshQrcode")
                {
                    LogUtil.WriteLog("RefreshQrcode");
                    generateQrcode();
                }
            };
            ExcuteAction(action);
        }

        /// <summary>
        /// Runs the action inline when already on the UI thread, and otherwise hands it to
        /// ControlUtil.UIThreadInvoke, which keeps control updates off worker threads.
        /// </summary>
        private void ExcuteAction(Action action)
        {
            if (this.InvokeRequired)
            {
                ControlUtil.UIThreadInvoke(this, action);
            }
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Asks the server whether this machine already has an active member. The hardware fields
        /// are optional: if one getter throws, the keys set before it are still sent.
        /// </summary>
        private async void SysAutoLogin()
        {
            try
            {
                string url = UrlUtil.baseUrl + "surf/queryByMachineName";
                var dict = UrlUtil.generateParms();
                dict["machinename"] = machineUtil.getMachineName();
                try
                {
                    dict["board"] = machineUtil.getBoard();
                    dict["cpu"] = machineUtil.getCpu();
                    dict["memory"] = machineUtil.getMemory();
                    dict["video"] = machineUtil.getVideo();
                    dict["disk"] = machineUtil.GetDisk();
                    dict["ip"] = machineUtil.getIP();
                    dict["mac"] = machineUtil.getMac();
                    dict["speed"] = machineUtil.getSpeed();
                }
                catch (Exception e)
                {
                    LogUtil.WriteLog("SysAutoLogin Hardware Information", e);
                }
                string resultStr = await HttpUtil.asyncHttpPost(url, dict);
                RespResult<NetbarMember> result = JsonConvert.DeserializeObject<RespResult<NetbarMember>>(resultStr);
                // State 0 means the server recognised the machine and the form closes; any other
                // state just shows a welcome message. The mouse is released in every branch,
                // including the exception path.
                if (result.state == 0)
                {
                    EndService();
                    this.netbarMember = result.data;
                    isLockMouse(false);
                }
                else
                {
                    this.errLbl.Text = "★欢迎光临";
                    isLockMouse(false);
                }
            }
            catch (Exception e)
            {
                LogUtil.WriteLog("sys login err", e);
                this.errLbl.Text = "系统：连接服务器异常";
                isLockMouse(false);
            }
        }

        #endregion

        /**
         * 文件读取卡号登录
         */
        private void FileAutoLogin()
        {
            // Only the synchronous part of UserLogin is inside this try; errors after its first
            // await are handled by UserLogin's own catch.
            try
            {
                string cardId = ClientUtil.getCardId();
                if (cardId != null && cardId != "")
                {
                    txt_account.Text = cardId;
                    txt_password.Text = ClientUtil.getPW();
                    LogUtil.WriteLog("read the cardid:" + cardId);
                    this.UserLogin();
                }
            }
            catch (Exception e)
            {
                LogUtil.WriteLog("file login err", e);
            }
        }

        /// <summary>
        /// Shared by the button, the Enter key, ScanNotify and FileAutoLogin. It checks the fields
        /// first: the account must be neither empty nor the placeholder text that txt_account_Click
        /// and txt_password_Click also use, so those three places must agree on it.
        /// </summary>
        private async Task UserLogin()
        {
            if (txt_account.Text == "" || txt_account.Text == "身份证/卡号")
            {
                this.errLbl.Text = "请输入卡号";
                return;
            }

            if (txt_password.Text == "")
            {
                this.errLbl.Text = "请输入密码";
                return;
            }
            try
            {
                string url = UrlUtil.baseUrl + "surf/login";
                var dict = UrlUtil.generateParms();
                // Values are trimmed only when sent; the empty checks above use the raw text.
                dict["account"] = txt_account.Text.Trim();
                dict["password"] = txt_password.Text.Trim();
                dict["pcName"] = machineUtil.getMachineName();
                string resultStr = await HttpUtil.asyncHttpPost(url, dict);
                RespResult<NetbarMember> result = JsonConvert.DeserializeObject<RespResult<NetbarMember>>(resultStr);
                // State 0 stores the returned member and closes the form; otherwise the server's
                // description is shown and the password is cleared for a retry. A failed request,
                // or a response that does not parse, lands in the catch.
                if (result.state == 0)
                {
                    this.netbarMember = result.data;
                    EndService();
                }
                else
                {
                    this.errLbl.Text = result.des;
                    //清空密码
                    this.txt_password.Text = "";
                    this.txt_password.Focus();
                }

            }
            catch (Exception e)
            {
                LogUtil.WriteLog("user login err", e);
                this.errLbl.Text = "登录：连接服务器异常";
            }
        }

        /**
         * 结束服务，跳转到服务页面
         */
        private void EndService()
        {
            // Timers are stopped and nulled so timerTask cannot shut the machine down and
            // qrcodeTimerTask stops firing after sign-in.
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Stop();
                timer = null;
            }
            if (qrcodeTimer != null)
            {
                qrcodeTimer.Enabled = false;
                qrcodeTimer.Stop();
                qrcodeTimer = null;
            }


            // DisableClosingWindows must be cleared before the form closes, or
            // LockForm_FormClosing would cancel the close and the form would stay open.
            this.DialogResult = DialogResult.OK;
            DisableClosingWindows = false;
            this.Close();
        }

        /// <summary>
        /// True clips the cursor to a 30x30 square at the desktop's top-left corner; false sets the
        /// clip to the bounds of the first entry in Screen.AllScreens.
        /// </summary>
        private void isLockMouse(bool lm)
        {
            if (lm)
            {
                Cursor.Clip = new Rectangle(0, 0, 30, 30);
            }
            else
            {
                Screen[] sc = Screen.AllScreens;
                this.Cursor = new Cursor(Cursor.Current.Handle);
                Cursor.Clip = sc[0].Bounds;         //注意:Clip是相对整个桌面而言的，因此用绝对坐标值;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void LockForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close is cancelled while the flag is true; only EndService clears it.
            if (this.DisableClosingWindows)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Hover alone switches tabs: moving over a tab button selects its page and swaps both tab
        /// images. The switch uses the Tag strings set in the designer, so a renamed Tag silently
        /// drops the effect.
        /// </summary>
        private void btn_MouseMove(object sender, MouseEventArgs e)
        {
            string btnTag = (sender as Button).Tag.ToString();
            switch (btnTag)
            {
                case "btn_tab_scan":
                    this.btn_tab_scan.ForeColor = Color.White;
                    this.btn_tab_scan.BackgroundImage = Resources.btn_active;
                    this.btn_tab_acc.ForeColor = Color.Black;
                    this.btn_tab_acc.BackgroundImage = Resources.btn_notactive_right;
                    this.tabControl1.SelectedIndex = 0;
                    break;

                case "btn_tab_acc":
                    this.btn_tab_acc.ForeColor = Color.White;
                    this.btn_tab_acc.BackgroundImage = Resources.btn_active;
                    this.btn_tab_scan.ForeColor = Color.Black;
                    this.btn_tab_scan.BackgroundImage = Resources.btn_notactive_left;
                    this.tabControl1.SelectedIndex = 1;
                    break;

                case "btn_tab_acc_login":
                    this.btn_tab_acc_login.BackgroundImage = Resources.btn_active_acc_login;
                    break;

                case "btn_reboot":
                    this.btn_reboot.BackgroundImage = Resources.btn_active_reboot;
                    break;

                case "btn_shutdown":
                    this.btn_shutdown.BackgroundImage = Resources.btn_active_reboot;
                    break;
            }
        }
        /// <summary>
        /// Only the login, reboot and shutdown buttons restore their image here; the tab buttons
        /// keep the last hovered state, so the page last hovered stays selected.
        /// </summary>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            string btnTag = (sender as Button).Tag.ToString();
            switch (btnTag)
            {
                case "btn_tab_acc_login":
                    this.btn_tab_acc_login.BackgroundImage = Resources.btn_notactive_acc_login;
                    break;

                case "btn_reboot":
                    this.btn_reboot.BackgroundImage = Resources.btn_notactive_reboot;
                    break;

                case "btn_shutdown":
                    this.btn_shutdown.BackgroundImage = Resources.btn_notactive_reboot;
                    break;
            }
        }

        /// <summary>
        /// Clicking the account box while it shows the placeholder clears both the placeholder and
        /// the placeholder password.
        /// </summary>
        private void txt_account_Click(object sender, EventArgs e)
        {
            if (this.txt_account.Text == "身份证/卡号")
            {
                this.txt_account.Text = "";
                this.txt_password.Text = "";
            }

        }
        /// <summary>
        /// When the account box was left empty, both fields get their placeholder text back.
        /// </summary>
        private void txt_password_Click(object sender, EventArgs e)
        {
            if (this.txt_account.Text == "")
            {
                this.txt_account.Text = "身份证/卡号";
                this.txt_password.Text = "123456";
            }
        }


        private void passwordTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lock (loginObj)
                {
                    if (login.IsCompleted) login = UserLogin();
                }
            }
        }
        private void loginBtn_Click(object sender, EventArgs e)
        {
            lock (loginObj)
            {
                if (login.IsCompleted) login = UserLogin();
            }
        }

        /// <summary>
        /// Hook.hookClear and TaskMgrLocking(false) run before the exit request; reboot and
        /// shutdown differ only in the ExitWindows value.
        /// </summary>
        private void btn_reboot_Click(object sender, EventArgs e)
        {
            var hook = new Hook();
            hook.hookClear();
            hook.TaskMgrLocking(false);
            machineUtil.DoExitWindows(MachineUtil.ExitWindows.Reboot);
        }

        private void btn_shutdown_Click(object sender, EventArgs e)
        {
            var hook = new Hook();
            hook.hookClear();
            hook.TaskMgrLocking(false);
            machineUtil.DoExitWindows(MachineUtil.ExitWindows.ShutDown);
        }

        /// <summary>
        /// SetStyle is protected on Control, so it is reached through reflection to turn off
        /// ControlStyles.Selectable for a button from outside the button class.
        /// </summary>
        private void SelectButton(Button button)
        {
            button.GetType().GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, BindingFlags.NonPublic, null, new object[] { ControlStyles.Selectable, false }, null);
        }
   
        /// <summary>
        /// 重绘事件
        /// </summary>
        /// <param name="g">绘图图面</param>
        private void resetInfo(Graphics g)
        {
            //初始X坐标
            int x = 10;
            //初始Y坐标
            int y = 10;
            //初始字体
            Font font = new Font("宋体", 16, FontStyle.Bold);
            //绘制 CPU数据
            g.DrawString(CPUName, font, Brushes.Red, new PointF(x, y));
            // The height measured for the CPU line is reused as the step for all three lines, each
            // placed that height plus 5 pixels below the previous one, starting at (10,10).
            SizeF ss = g.MeasureString(CPUName, font);
            y += (int)ss.Height + 5;
            //绘制显卡数据
            g.DrawString(DisplayName, font, Brushes.Red, new PointF(x, y));
            y += (int)ss.Height + 5;
            //绘制 内存条数据
            g.DrawString(PhysicalMemory, font, Brushes.Red, new PointF(x, y));
            font.Dispose();
        }

        /// <summary>
        /// 获取电脑配置信息
        /// </summary>
        private void fetchPcInfo()
        {
            try
            {
                //CPU
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_Processor");
                // When several processors are reported, the name of the last one is kept.
                foreach (ManagementObject mo in searcher.Get())
                {
                    //获取CPU的名称
                    this.CPUName = mo["Name"].ToString();
                }
                //显卡
                ManagementClass mcGraphics = new ManagementClass("Win32_VideoController");
                ManagementObjectCollection moc = mcGraphics.GetInstances();
                //获取显卡的个数
                this.DisplayName = "显卡数量：" + moc.Count + "  ";
                //获取设备名称，例如：NVIDIA GeForce GTX 1060
                ManagementObjectSearcher g_videoControllerSearcher = new ManagementObjectSearcher("Select * from Win32_VideoController");
                int num = 0;
                // Names are appended after the count and numbered from 1, all on one line of text.
                foreach (ManagementObject obj in g_videoControllerSearcher.Get())
                {
                    num++;
                    this.DisplayName = this.DisplayName + "第" + num + "张显卡名称：" + obj["Name"].ToString() + "   ";
                }
                //PhysicalMemory
                ManagementClass mos = new ManagementClass("Win32_PhysicalMemory");
                moc = mos.GetInstances();
                //获取物理内存条数量
                this.PhysicalMemory = "物理内存条数量：" + moc.Count + "  ";
                //求物理内存条的大小
                double MemSize = 0.0;
                num = 0;
                foreach (ManagementObject mo in moc)
                {
                    num++;
                    // Capacity is in bytes; the first two divisions are integer divisions and the
                    // last is floating point, so 8589934592 becomes 8192 MB and then 8.0 after
                    // rounding to one decimal.
                    MemSize = Math.Round(long.Parse(mo.Properties["Capacity"].Value.ToString()) / 1024 / 1024 / 1024.00, 1);
                    this.PhysicalMemory = this.PhysicalMemory + "第" + num + "张内存条大小：" + MemSize + "G   ";
                }
            }
            catch (Exception e)
            {
                // A failure leaves whatever text was built before it, which resetInfo then draws.
                LogUtil.WriteLog("fetchPcInfo", e);
            }
        }

        private void mainLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            // Hardware text is drawn only when ClientUtil.computerinfo() returns 1, and it shows
            // the strings fetchPcInfo filled during load, or empty strings if it has not run.
            if (ClientUtil.computerinfo() == 1)
            {
                this.resetInfo(e.Graphics);
            }
        }

        #region TVBOX 锁屏图片
        private void GetServerLockPic()
        {
            this.panel_lock_bg.BackgroundImageLayout = ImageLayout.Stretch;
            // The network calls run on a pool thread so the form can show at once; any failure, or
            // an empty address, leaves the background image set in the designer.
            Task.Run(() =>
            {
                string urlStr = GetLockPic(ClientUtil.getGid());
                if (urlStr != "")
                {
                    try
                    {
                        // The picture is copied, so the response can be closed, and set on the UI thread.
                        using (WebResponse response = WebRequest.Create(urlStr).GetResponse())
                        using (Image image = Image.FromStream(response.GetResponseStream()))
                        {
                            Image picture = new Bitmap(image);
                            ExcuteAction(() => this.panel_lock_bg.BackgroundImage = picture);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            });
        }

        /// <summary>
        /// Two synchronous requests: the first obtains a token, the second lists picture entries
        /// for the given gid using that token. It returns the URL of the first entry whose type
        /// matches the fixed code, or "" when any state is non-zero, data is missing or nothing
        /// matches. HTTP or JSON errors are not caught here and end the calling task before its
        /// download try.
        /// </summary>
        public string GetLockPic(string gid)
        {
            string url = "";
            IDictionary<string, string> reqParam = new Dictionary<string, string>();
            reqParam["source"] = "11";
            string respData = HttpUtil.zshHttpPost("http://www.netbar-shop.example:8080/netbar/tvBox/login?mac=00-00-00-00-00-00", reqParam, 5);
            ResultToken result = JsonConvert.DeserializeObject<ResultToken>(respData);
            if (result.state == 0 && result.data!=null)
            {
                IDictionary<string, string> reqParam2 = new Dictionary<string, string>();
                reqParam2["source"] = "11";
                reqParam2["token"] = result.data.token;
                string respData2 = HttpUtil.zshHttpGet("http://www.netbar-shop.example:8080/netbar/tvbox/getUrl/desk/" + gid, reqParam2, 5); //根据网咖ID获取图片地址
                ResultPic result2 = JsonConvert.DeserializeObject<ResultPic>(respData2);
                if (result2.state == 0 && result2.data != null && result2.data.Count!=0)
                {
                    foreach(datalist ds in result2.data)
                    {
                        if (ds.type == 68669067)
                        {
                            url = ds.url;
                            break;
                        }
                    }
                }
            }
            return url;
        }
        #endregion
    }
}
