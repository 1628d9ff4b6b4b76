extern alias pella;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CashLibrary.util;
using pella::pellaDor.form;
using pella::pellaDor.util;
using Xunit;
using ZXing;

namespace Tests
{
    /// <summary>
    /// The lock-screen client from its start (Program.startForm, as Main runs it) against stubs/server.py
    /// and its server_data.json; pellaDor.ini is written beside the test host as SetForm writes it.
    /// </summary>
    public class PellaTests : IDisposable
    {
        internal static readonly string Ini = Path.Combine(Application.StartupPath, "pellaDor.ini");
        internal static readonly string Pc = Environment.MachineName;

        public void Dispose() { File.Delete(Ini); }

        internal static Form Start(string ini, Action<Form> beforeShow = null)
        {
            if (ini == null) File.Delete(Ini); else File.WriteAllText(Ini, "#clientconfig\r\n[client]\r\nuniacid=7\r\n" + ini);
            return Ui.Call(() => { Form f = pella::pellaDor.Program.startForm(); beforeShow?.Invoke(f); f.Show(); return f; });
        }

        static Control C(Form f, string name) { return f.Controls.Find(name, true)[0]; }

        static string Text(Form f, string name) { return Ui.Call(() => C(f, name).Text); }

        static void WaitText(Form f, string name, string text, int ms = 10000)
        {
            Ui.Wait(() => C(f, name).Text == text, ms);
            Assert.Equal(text, Text(f, name));
        }

        /// <summary>A click as the user makes it (the lock screen's buttons are not selectable, so no PerformClick).</summary>
        internal static void Click(Form f, string name)
        {
            Control b = C(f, name);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
        }

        /// <summary>Ends the lock screen as a login does (timers and MQ client stopped), once its auto login answered.</summary>
        internal static void Shut(Form f)
        {
            Ui.Wait(() => f.IsDisposed || C(f, "errLbl").Text != "系统正在初始化……");
            Ui.Do(() => { if (!f.IsDisposed) typeof(LockForm).GetMethod("EndService", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null); });
        }

        internal static void Checkout(string gid)
        {
            HttpUtil.HttpPost("http://www.netbar-shop.example:8080/netbar/surf/logout",
                new Dictionary<string, string> { { "gid", gid }, { "machinename", Pc } }, 5);
        }

        static string Md5(string s)
        {
            return string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        [Fact]
        public void start_opens_settings_without_gid_else_an_unclosable_top_most_lock()
        {
            Form set = Start(null);
            Assert.IsType<SetForm>(set);
            Ui.Do(set.Close);
            Form f = Start("gid=103\r\n");
            Assert.IsType<LockForm>(f);
            Ui.Do(f.Close);
            Assert.True(Ui.Call(() => f.Visible && f.TopMost));
            Shut(f);
        }

        [Fact]
        public void lock_screen_shows_countdown_picture_qr_code_and_server_answer()
        {
            bool offUiThread = false;
            Form f = Start("gid=103\r\nlive=-1\r\n", lf =>
            {
                Control panel = C(lf, "panel_lock_bg");
                panel.BackgroundImageChanged += (s, e) => offUiThread |= panel.InvokeRequired;
            });
            WaitText(f, "errLbl", "★欢迎光临");
            Assert.Equal("关机时间：未启用", Text(f, "label_shutdownTime"));
            // the outlet's picture of type 68669067 from the tvBox service (64 wide; the built-in one is 8)
            Assert.True(Ui.Wait(() => C(f, "panel_lock_bg").BackgroundImage.Width == 64));
            Assert.False(offUiThread);
            var reader = new BarcodeReader { Options = { PureBarcode = true } };
            string url = Ui.Call(() => reader.Decode((Bitmap)((LockForm)f).pictureBox_qrcode.Image).Text);
            Match m = Regex.Match(url, @"^https://m\.netbar-shop\.example/mobile/shop\?uniacid=7&gid=103&qrCodeFlag=scanUnlock&pcname=(.+)&t=(\d+)&key=(\w+)$");
            Assert.Equal(Pc, m.Groups[1].Value);
            Assert.InRange(long.Parse(m.Groups[2].Value), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            Assert.Equal(Md5("103" + Pc + m.Groups[2].Value + "SALT_PLACEHOLDER"), m.Groups[3].Value);
            Shut(f);

            string baseUrl = UrlUtil.baseUrl;
            UrlUtil.baseUrl = "http://127.0.0.1:9/netbar/"; // server down
            try
            {
                f = Start("gid=103\r\nlive=1\r\n");
                WaitText(f, "label_shutdownTime", "还剩 59 秒关机", 3000);
                WaitText(f, "errLbl", "系统：连接服务器异常");
                Shut(f);
            }
            finally { UrlUtil.baseUrl = baseUrl; }
        }

        [Fact]
        public void account_login_checks_fields_and_password_then_next_start_logs_in_by_machine_name()
        {
            Checkout("101");
            Form f = Start("gid=101\r\n");
            WaitText(f, "errLbl", "★欢迎光临");
            Action<string, string> login = (acc, pw) => Ui.Do(() =>
            {
                C(f, "txt_account").Text = acc;
                C(f, "txt_password").Text = pw;
                Click(f, "btn_tab_acc_login");
            });
            login("身份证/卡号", "123456");
            Assert.Equal("请输入卡号", Text(f, "errLbl"));
            login("100001", "");
            Assert.Equal("请输入密码", Text(f, "errLbl"));
            login("100001", "000000");
            WaitText(f, "errLbl", "卡号或密码错误");
            Assert.Equal("", Text(f, "txt_password"));
            login("100001", "123456");
            Assert.True(Ui.Wait(() => !f.Visible));
            Assert.Equal("100001", ((LockForm)f).netbarMember.account);

            // the member is on this PC now, so the lock screen opens itself
            f = Start("gid=101\r\n");
            Assert.True(Ui.Wait(() => !f.Visible));
            Assert.Equal("100001", ((LockForm)f).netbarMember.account);
            Checkout("101");
        }

        [Fact]
        public void settings_query_lists_outlets_and_save_writes_ini()
        {
            Form f = Start(null);
            Ui.Post(() => Click(f, "btn_query"));
            Assert.Equal("输入账号信息有误，请重新输入。", Ui.CloseMessageBox());
            Ui.Post(() => Click(f, "btn_save"));
            Assert.Equal("请获取门店信息后，在执行此操作！", Ui.CloseMessageBox());
            Assert.False(File.Exists(Ini));

            Ui.Post(() => { C(f, "tb_acc").Text = "boss"; C(f, "tb_pwd").Text = "x"; Click(f, "btn_query"); });
            Assert.Equal("INFO：账号或密码错误", Ui.CloseMessageBox());
            Assert.True(Ui.Wait(() => C(f, "btn_query").Enabled && C(f, "tb_pwd").Text == ""));
            bool offUiThread = false;
            Ui.Do(() => C(f, "btn_query").EnabledChanged += (s, e) => offUiThread |= C(f, "btn_query").InvokeRequired);
            Ui.Post(() => { C(f, "tb_pwd").Text = "boss888"; Click(f, "btn_query"); });
            Assert.Equal("门店列表查询成功，请设置后保存。", Ui.CloseMessageBox());
            Assert.True(Ui.Wait(() => C(f, "btn_query").Enabled));
            Assert.False(offUiThread);
            Assert.Equal(new[] { "星河网咖", "星河网咖二店", "星河网咖三店" },
                Ui.Call(() => ((ComboBox)C(f, "cb_netbarname")).Items.Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key).ToArray()));

            Ui.Do(() => { ((ComboBox)C(f, "cb_netbarname")).SelectedIndex = 1; C(f, "tb_locktime").Text = "10"; });
            Ui.Post(() => Click(f, "btn_save"));
            Assert.Equal("保存成功！请重启客户机", Ui.CloseMessageBox());
            Assert.Equal("#clientconfig\n[client]\nuniacid=9\ngid=102\noffaction=1\nlive=10\n", File.ReadAllText(Ini).Replace("\r", ""));
            Ui.Do(f.Close);
        }

        [Fact]
        public void card_file_logs_in_with_its_account()
        {
            Checkout("101");
            Form f = Start("gid=101\r\ncardid=100002\r\npw=654321\r\n");
            Assert.True(Ui.Wait(() => !f.Visible));
            Assert.Equal("100002", ((LockForm)f).netbarMember.account);
            Checkout("101");
        }

        [Fact]
        public void hover_switches_tabs_and_images_and_pc_info_is_painted_when_enabled()
        {
            Form f = Start("gid=103\r\ncomputerinfo=1\r\n");
            WaitText(f, "errLbl", "★欢迎光临");
            Action<string, string> mouse = (name, how) => Ui.Do(() => typeof(Control).GetMethod(how, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(C(f, name), new object[] { how == "OnMouseMove" ? new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0) : EventArgs.Empty }));
            mouse("btn_tab_acc", "OnMouseMove");
            Assert.Equal(1, Ui.Call(() => ((TabControl)C(f, "tabControl1")).SelectedIndex));
            Assert.Equal(Color.Black, Ui.Call(() => C(f, "btn_tab_scan").ForeColor));
            mouse("btn_tab_scan", "OnMouseMove");
            Assert.Equal(0, Ui.Call(() => ((TabControl)C(f, "tabControl1")).SelectedIndex));
            Assert.Equal(Color.White, Ui.Call(() => C(f, "btn_tab_scan").ForeColor));
            Image before = Ui.Call(() => C(f, "btn_shutdown").BackgroundImage);
            mouse("btn_shutdown", "OnMouseMove");
            Image hover = Ui.Call(() => C(f, "btn_shutdown").BackgroundImage);
            mouse("btn_shutdown", "OnMouseLeave");
            Assert.NotSame(before, hover);
            Assert.NotSame(hover, Ui.Call(() => C(f, "btn_shutdown").BackgroundImage));

            // WMI is not there under Mono: the CPU line is set as fetchPcInfo would, then painted in red
            typeof(LockForm).GetField("CPUName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, "CPU: Test 4 核");
            Func<int> red = () => Ui.Call(() =>
            {
                Control panel = C(f, "mainLayoutPanel");
                using (var bmp = new Bitmap(panel.Width, panel.Height))
                {
                    panel.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    int n = 0;
                    for (int x = 0; x < 300; x++) for (int y = 0; y < 40; y++) if (bmp.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) n++;
                    return n;
                }
            });
            Assert.True(red() > 0);
            File.WriteAllText(Ini, "[client]\r\ngid=103\r\ncomputerinfo=0\r\n");
            Assert.Equal(0, red());
            Shut(f);
        }
    }
}
