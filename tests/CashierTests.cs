using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CashLibrary.model;
using CashLibrary.util;
using CefSharp.WinForms;
using lanneTra.form;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The cashier client: one MainForm (with the FormProxy it registers as "mainForm" in the stand-in page)
    /// for all tests; the page's output (scripts) is captured from standard output.
    /// </summary>
    public class CashierTests : IDisposable
    {
        private static readonly Lazy<MainForm> main = new Lazy<MainForm>(() =>
        {
            RegeditUtil.writeRegistry("SpecifyMac", "0a-1b-2c-3d-4e-5f");
            return Ui.Call(() => { var f = new MainForm(); f.Show(); return f; });
        });
        private readonly TextWriter stdout = Console.Out;
        private readonly StringWriter page = new StringWriter();
        private readonly MainForm form = main.Value;
        private readonly ChromiumWebBrowser web;

        public CashierTests()
        {
            web = Ui.Call(() => form.Controls.Find("pl_web", true)[0].Controls.OfType<ChromiumWebBrowser>().Single());
            Console.SetOut(TextWriter.Synchronized(page));
        }

        public void Dispose() { Console.SetOut(stdout); }

        private string Page(string call) { return web.JavascriptObjectRepository.Call(call); }

        private string Output { get { lock (page) return page.ToString(); } }

        private static T Find<T>(Control c, string name) where T : Control
        {
            return (T)Ui.Call(() => c.Controls.Find(name, true)[0]);
        }

        // A window message as the system delivers it (Mono's message layer): queued (Post) or direct (Send).
        private static void Message(string how, Control c, int msg, long w, long l)
        {
            Assembly swf = typeof(Form).Assembly;
            Type kind = swf.GetType("System.Windows.Forms.Msg");
            swf.GetType("System.Windows.Forms.XplatUI").GetMethod(how, BindingFlags.NonPublic | BindingFlags.Static, null,
                new[] { typeof(IntPtr), kind, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { c.Handle, Enum.ToObject(kind, msg), new IntPtr(w), new IntPtr(l) });
        }

        private static void Click(Control c)
        {
            Message("SendMessage", c, 0x201, 1, 5 << 16 | 5);
            Message("SendMessage", c, 0x202, 0, 5 << 16 | 5);
        }

        [Fact]
        public void StartOpensCashierPageWithMacAndRegistersProxy()
        {
            string url = web.Address;
            Assert.Equal("https://www.cashier-host.example/web/cashier.php?c=cash&do=cashier&f=index&host=www.cashier-host.example&mac=0A-1B-2C-3D-4E-5F", url);
            Assert.Equal("收银端V" + typeof(MainForm).Assembly.GetName().Version, Ui.Call(() => form.Text));
            Assert.Equal(FormBorderStyle.None, Ui.Call(() => form.FormBorderStyle));
            Assert.Equal("result: \"0a-1b-2c-3d-4e-5f\"", Page("mainForm.getValue(\"SpecifyMac\")"));
        }

        [Fact]
        public void CloseCancelledKeepsRunningAndMaximizeButton()
        {
            Ui.Post(() => form.Close());
            Assert.Equal("你确认要退出收银端吗？", Ui.CloseMessageBox(DialogResult.Cancel));
            Assert.True(Ui.Call(() => form.Visible));
            var max = Find<Button>(form, "btn_max");
            var image = Ui.Call(() => max.BackgroundImage);
            Ui.Do(() => Click(max));
            // maximized to the working area, button image swapped (Xvfb has no window manager to report the state)
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Size, Ui.Call(() => form.MaximumSize));
            Assert.NotSame(image, Ui.Call(() => max.BackgroundImage));
        }

        [Fact]
        public void ScannerSpeedCodeReachesPageSlowTypingDoesNot()
        {
            Ui.Do(() => { foreach (char c in "6901234567892\r") Message("PostMessage", form, 0x102, c, 0); });
            Assert.True(SpinWait.SpinUntil(() => Output.Contains("script: app.queryProductByCode(\"6901234567892\");"), 5000));
            foreach (char c in "12345\r")
            {
                Ui.Do(() => Message("PostMessage", form, 0x102, c, 0));
                Thread.Sleep(150);
            }
            Assert.DoesNotContain("\"12345\"", Output);
        }

        [Fact]
        public void CopyDataCardDroppedBeforeStartHandleNotifySentAfterAndDevTools()
        {
            var data = new COPYDATASTRUCT { lpData = "320102199001011234" };
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            Marshal.StructureToPtr(data, p, false);
            try
            {
                Ui.Do(() => Message("SendMessage", form, 0x4A, 0, p.ToInt64()));
                Assert.DoesNotContain("queryMemberByCard", Output);
                Assert.Equal("result: null", Page("mainForm.startHandleNotify(90401)"));
                Ui.Do(() => Message("SendMessage", form, 0x4A, 0, p.ToInt64()));
                Assert.Contains("script: app.queryMemberByCard(\"{\\\"Name\\\":\\\"\\\",\\\"Sex\\\":\\\"\\\",\\\"Nation\\\":\\\"\\\","
                    + "\\\"Birthday\\\":\\\"\\\",\\\"Address\\\":\\\"\\\",\\\"IDCardNo\\\":\\\"320102199001011234\\\"}\")", Output);
                Ui.Do(() => Message("SendMessage", form, 0x400 + 108, 0, 0));
                Assert.Contains("devtools", Output);
            }
            finally
            {
                form.rabbitMqClient?.stop();
                Marshal.DestroyStructure(p, typeof(COPYDATASTRUCT));
                Marshal.FreeHGlobal(p);
            }
        }

        [Fact]
        public void SettingsSaveChecksAddressAndPortThenWritesAll()
        {
            const string keys = "wxadd,FacePort,card,prefix,spd,vol,per,voice,loop,silence,speed";
            foreach (string k in keys.Split(',')) RegeditUtil.writeRegistry(k, "");
            Page("mainForm.setKeyValue(\"wxadd\", \"10.0.0.9\")");
            Ui.Post(() => Click(Find<Button>(form, "btn_settings")));
            SetForm set = null;
            Assert.True(Ui.Wait(() => (set = Application.OpenForms.OfType<SetForm>().FirstOrDefault()) != null));
            Func<string, Control> c = name => Find<Control>(set, name);
            Assert.Equal("10.0.0.9", Ui.Call(() => c("tb_wxAdd_info").Text));
            Assert.Equal("11017", Ui.Call(() => c("tb_FacePort").Text));

            Ui.Do(() => c("tb_wxAdd_info").Text = "10.0.0.300");
            Ui.Post(() => Click(c("btn_save")));
            Assert.Equal("万象地址输入错误", Ui.CloseMessageBox());
            Ui.Do(() => { c("tb_wxAdd_info").Text = "192.168.1.20"; c("tb_FacePort").Text = "11a"; });
            Ui.Post(() => Click(c("btn_save")));
            Assert.Equal("人脸识别端口输入错误", Ui.CloseMessageBox());
            Assert.Equal("", RegeditUtil.readRegistry("FacePort"));

            Ui.Do(() =>
            {
                c("tb_FacePort").Text = "12000";
                c("tb_prefix").Text = "工作人员，请注意。";
                ((CheckBox)c("cb_voice_loop")).Checked = true;
                var spd = (TrackBar)c("trb_spd");
                Message("SendMessage", spd, 0x100, (int)Keys.Right, 0);
                Message("SendMessage", c("trb_per"), 0x100, (int)Keys.Right, 0);
            });
            Assert.Equal("6", Ui.Call(() => c("lab_trb_spd_value").Text));
            Assert.Equal("度逍遥", Ui.Call(() => c("lab_trb_per_value").Text));
            Ui.Post(() => Click(c("btn_save")));
            Assert.Equal("保存成功！重启收银端后生效。", Ui.CloseMessageBox());
            Assert.True(Ui.Wait(() => set.IsDisposed || !set.Visible));
            Assert.Equal("result: [\"192.168.1.20\",\"12000\",\"0\",\"工作人员，请注意。\",\"6\",\"7\",\"3\",\"0\",\"2\",\"0\",\"0\"]",
                Page("mainForm.getValues(\"" + keys + "\")"));
            foreach (string k in keys.Split(',')) RegeditUtil.writeRegistry(k, "");
        }

        [Fact]
        public void PageBridgeRegistryQueueBindingsAndWakeup()
        {
            Assert.Equal("result: null", Page("mainForm.setKeyValue(\"gid\", \"42\")"));
            Assert.Equal("result: \"42\"", Page("mainForm.getValue(\"gid\")"));
            Assert.Equal("result: [\"42\",\"\"]", Page("mainForm.getValues(\"gid,noSuchKey\")"));

            Page("mainForm.addMsgContent(3, \"收银\")");
            Assert.Equal("result: {\"msgType\":3,\"content\":\"收银\"}", Page("mainForm.popMsg()"));
            Assert.Equal("result: null", Page("mainForm.popMsg()"));

            Assert.Equal("result: null", Page("mainForm.bindFunction(7, \"onPay\")"));
            Assert.StartsWith("error: ", Page("mainForm.bindFunction(7, \"again\")"));
            object proxy = typeof(MainForm).GetField("formProxy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            var map = (System.Collections.Generic.IDictionary<long, string>)proxy.GetType().GetField("functionMap").GetValue(proxy);
            Assert.Equal("onPay", map[7]);

            // malformed MACs only: a valid one would broadcast a magic packet
            Assert.Equal("result: null", Page("mainForm.wakeup(\"pc01\", \"00-11-22-33-44\")"));
            Assert.False((bool)proxy.GetType().GetMethod("WakeUp").Invoke(null, new object[] { "00:11:22:33:44:GG" }));
        }
    }
}
