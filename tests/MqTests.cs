extern alias pella;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CashLibrary.util;
using CefSharp.WinForms;
using lanneTra.form;
using lanneTra.logic;
using pella::pellaDor.form;
using RabbitMQ.Client;
using RabbitMQ.Client.Exceptions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The message queue on the RabbitMQ server that stubs/run starts: the cashier's notifications and voice
    /// queue through MainForm and its FormProxy, and the lock screen's commands from Program.startForm.
    /// </summary>
    public class MqTests : IDisposable
    {
        static readonly Lazy<MainForm> main = new Lazy<MainForm>(() => Ui.Call(() => { var f = new MainForm(); f.Show(); return f; }));
        static readonly string Pc = PellaTests.Pc;
        readonly TextWriter stdout = Console.Out;
        readonly StringWriter page = new StringWriter();

        public MqTests() { Console.SetOut(TextWriter.Synchronized(page)); }

        public void Dispose() { Console.SetOut(stdout); File.Delete(PellaTests.Ini); }

        string Output { get { lock (page) return page.ToString(); } }

        static string Page(string call)
        {
            MainForm f = main.Value;
            return Ui.Call(() => f.Controls.Find("pl_web", true)[0].Controls.OfType<ChromiumWebBrowser>().Single()).JavascriptObjectRepository.Call(call);
        }

        static IConnection Mq()
        {
            return new ConnectionFactory { HostName = "cashier-mq.example", UserName = "YOUR_MQ_USER", Password = "YOUR_MQ_PASSWORD" }.CreateConnection();
        }

        /// <summary>Deletes queue q (dropping earlier listeners), runs start, and waits until a consumer listens on q.</summary>
        static T Listening<T>(string q, Func<T> start)
        {
            using (var c = Mq())
            {
                using (var ch = c.CreateModel()) ch.QueueDelete(q);
                T r = start();
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    try { using (var m = c.CreateModel()) return m.QueueDeclarePassive(q).ConsumerCount > 0; }
                    catch (OperationInterruptedException) { return false; }
                }, 10000));
                return r;
            }
        }

        static LockForm Lock(string gid)
        {
            var f = (LockForm)Listening(gid + Pc, () => PellaTests.Start("gid=" + gid + "\r\n"));
            Ui.Wait(() => f.Controls.Find("errLbl", true)[0].Text == "★欢迎光临");
            return f;
        }

        [Fact]
        public void startHandleNotify_passes_cashier_queue_messages_to_page()
        {
            try
            {
                Assert.Equal("result: null", Listening("90402cashier", () => Page("mainForm.startHandleNotify(90402)")));
                RabbitMqClient.MqProducer("90402cashier", "order|{\"id\":\"单7\"}");
                Assert.True(SpinWait.SpinUntil(() => Output.Contains("script: app.notifyHandler(\"order|{\\\"id\\\":\\\"单7\\\"}\")"), 10000), Output);
            }
            finally { main.Value.rabbitMqClient?.stop(); }
        }

        [Fact]
        public void play_sends_text_to_gid_voice_queue_only_when_voice_is_on()
        {
            string[] keys = { "voice", "silence", "gid" };
            string[] old = keys.Select(RegeditUtil.readRegistry).ToArray();
            try
            {
                RegeditUtil.writeRegistry("voice", "1");
                RegeditUtil.writeRegistry("silence", "1");
                RegeditUtil.writeRegistry("gid", "90403");
                using (var c = Mq())
                using (var ch = c.CreateModel())
                {
                    ch.QueueDelete("90403CashierVoice");
                    Assert.Equal("result: null", Page("mainForm.play(\"012号机呼叫网管\")"));
                    Assert.Equal("012号机呼叫网管", Encoding.UTF8.GetString(ch.BasicGet("90403CashierVoice", true).Body));
                    RegeditUtil.writeRegistry("voice", "0");
                    Page("mainForm.play(\"013号机呼叫网管\")");
                    Assert.Null(ch.BasicGet("90403CashierVoice", true));
                }
            }
            finally
            {
                for (int i = 0; i < keys.Length; i++) RegeditUtil.writeRegistry(keys[i], old[i]);
            }
        }

        [Fact]
        public void AutoLock_on_gid_machine_queue_closes_lock_screen_with_member()
        {
            LockForm f = Lock("103");
            try
            {
                RabbitMqClient.MqProducer("103" + Pc, "x|{\"cmd\":\"AutoLock\",\"data\":{\"account\":\"300001\"}}");
                Assert.True(Ui.Wait(() => !f.Visible));
                Assert.Equal(DialogResult.OK, Ui.Call(() => f.DialogResult));
                Assert.Equal("300001", f.netbarMember.account);
            }
            finally { PellaTests.Shut(f); }
        }

        [Fact]
        public void RefreshQrcode_makes_new_code_and_ScanNotify_logs_in()
        {
            PellaTests.Checkout("102");
            LockForm f = Lock("102");
            try
            {
                var qr = Ui.Call(() => f.pictureBox_qrcode.Image);
                var account = Ui.Call(() => f.Controls.Find("txt_account", true)[0]);
                RabbitMqClient.MqProducer("102" + Pc, "x|{\"cmd\":\"RefreshQrcode\"}");
                Assert.True(Ui.Wait(() => f.pictureBox_qrcode.Image != qr));
                RabbitMqClient.MqProducer("102" + Pc, "x|{\"cmd\":\"ScanNotify\",\"data\":{\"account\":\"200001\",\"password\":\"888888\"}}");
                Assert.True(Ui.Wait(() => !f.Visible));
                Assert.Equal("200001", Ui.Call(() => account.Text));
                Assert.Equal("200001", f.netbarMember.account);
            }
            finally { PellaTests.Shut(f); PellaTests.Checkout("102"); }
        }
    }
}
