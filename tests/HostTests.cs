using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CashLibrary.util;
using CefSharp.WinForms;
using lanneTra.form;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The jobs that run on the stand-ins of stubs/: card reader, sound card, printer, shell programs.
    /// One MainForm started with the card reader on (registry card "1").
    /// </summary>
    public class HostTests : IDisposable
    {
        static readonly string Card = Environment.GetEnvironmentVariable("IDCARD_FILE");
        static readonly string Played = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("ALSA_CONFIG_PATH")), "played.log");
        static readonly string Programs = Environment.GetEnvironmentVariable("STUB_LOG");
        static readonly Lazy<MainForm> main = new Lazy<MainForm>(() =>
        {
            RegeditUtil.writeRegistry("card", "1");
            var f = Ui.Call(() => { var m = new MainForm(); m.Show(); return m; });
            RegeditUtil.writeRegistry("card", "");
            return f;
        });
        readonly TextWriter stdout = Console.Out;
        readonly StringWriter page = new StringWriter();
        readonly ChromiumWebBrowser web;

        public HostTests()
        {
            web = Ui.Call(() => main.Value.Controls.Find("pl_web", true)[0].Controls.OfType<ChromiumWebBrowser>().Single());
            Console.SetOut(TextWriter.Synchronized(page));
        }

        public void Dispose() { Console.SetOut(stdout); }

        string Page(string call) { return web.JavascriptObjectRepository.Call(call); }

        string Output { get { lock (page) return page.ToString(); } }

        /// <summary>How many sounds the sound card has played (it notes each a moment after it starts).</summary>
        static long Sound()
        {
            long count = -1;
            for (long now; (now = File.Exists(Played) ? File.ReadAllLines(Played).Length : 0) != count; Thread.Sleep(500)) count = now;
            return count;
        }

        static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string o = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return o;
        }

        /// <summary>Runs act and returns the text of the receipt it printed on the queue "receipt".</summary>
        static string Printed(Action act)
        {
            string ps = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("CUPS_SERVER")), "out", "receipt.ps");
            DateTime before = File.Exists(ps) ? File.GetLastWriteTimeUtc(ps) : DateTime.MinValue;
            act();
            Assert.True(SpinWait.SpinUntil(() => File.Exists(ps) && File.GetLastWriteTimeUtc(ps) > before && Run("lpstat", "-o") == "", 30000));
            return Run("gs", "-q -dNOPAUSE -dBATCH -dSAFER -sDEVICE=txtwrite -sOutputFile=- " + ps);
        }

        [Fact]
        public void CardOnReaderReachesPageWithEmptyPhotoNoCardNothing()
        {
            File.WriteAllLines(Card, new[] { "张三", "1", "01", "19900101", "江苏省南京市玄武区中山路1号", "320102199001011234",
                "南京市公安局玄武分局", "20200101", "20300101" });
            try
            {
                Assert.True(SpinWait.SpinUntil(() => Output.Contains("320102199001011234"), 10000));
                Assert.Contains("script: app.queryMemberByCard(\"{\\\"Name\\\":\\\"张三\\\",\\\"Sex\\\":\\\"1\\\",\\\"Nation\\\":\\\"01\\\","
                    + "\\\"Born\\\":\\\"19900101\\\",\\\"Address\\\":\\\"江苏省南京市玄武区中山路1号\\\",\\\"IDCardNo\\\":\\\"320102199001011234\\\","
                    + "\\\"GrantDept\\\":\\\"南京市公安局玄武分局\\\",\\\"UserLifeBegin\\\":\\\"20200101\\\",\\\"UserLifeEnd\\\":\\\"20300101\\\",\\\"PhotoBase64Str\\\":\\\"\\\"}\")", Output);
            }
            finally { File.Delete(Card); }
            Thread.Sleep(2500);
            lock (page) page.GetStringBuilder().Clear();
            Thread.Sleep(4500);
            Assert.DoesNotContain("queryMemberByCard", Output);
        }

        [Fact]
        public void PlaySpeaksLoopTimesForTasksAndSkipsSpeedTextsUnlessEnabled()
        {
            const string keys = "voice,silence,prefix,loop,speed,spd,vol,per";
            Func<string, long> play = text => { long b = Sound(); Page("mainForm.play(\"" + text + "\")"); return Sound() - b; };
            foreach (string k in keys.Split(',')) RegeditUtil.writeRegistry(k, "");
            try
            {
                RegeditUtil.writeRegistry("silence", "1");
                Assert.Equal(0, play("您有新的任务"));
                RegeditUtil.writeRegistry("silence", "0");
                Assert.Equal(1, play("您有新的任务"));
                RegeditUtil.writeRegistry("loop", "2");
                Assert.Equal(2, play("您有新的任务"));
                Assert.Equal(1, play("收款成功"));
                Assert.Equal(0, play("12号机进入百兆模式"));
                RegeditUtil.writeRegistry("speed", "1");
                Assert.Equal(1, play("12号机进入百兆模式"));
            }
            finally { foreach (string k in keys.Split(',')) RegeditUtil.writeRegistry(k, ""); }
        }

        [Fact]
        public void AuditionSpeaksTheSample()
        {
            long before = Sound();
            var set = Ui.Call(() => { var s = new SetForm(); s.Show(); return s; });
            var button = Ui.Call(() => (Button)set.Controls.Find("btn_audition", true)[0]);
            bool offUiThread = false;
            Ui.Do(() => button.EnabledChanged += (s, e) => offUiThread |= button.InvokeRequired);
            Ui.Do(button.PerformClick);
            Assert.True(SpinWait.SpinUntil(() => Sound() > before && Ui.Call(() => button.Enabled && button.Text == "试听"), 20000));
            Assert.False(offUiThread);
            Ui.Do(set.Close);
        }

        [Fact]
        public void ShortcutOnTheDesktop()
        {
            string link = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "星辰收银端.url");
            File.Delete(link);
            var set = Ui.Call(() => { var s = new SetForm(); s.Show(); return s; });
            Ui.Post(((Button)set.Controls.Find("btn_shortcut", true)[0]).PerformClick);
            Assert.Equal("桌面快捷方式，创建成功！", Ui.CloseMessageBox());
            Assert.Contains("URL=file:///", File.ReadAllText(link));
            Ui.Do(set.Close);
            File.Delete(link);
        }

        [Fact]
        public void PrinterListAndReceipts()
        {
            Assert.Contains("\"receipt\"", Page("mainForm.getPrinterList()"));
            string order = Printed(() => Assert.Equal("result: null", Page("mainForm.printOrder(\"{\\\"printer\\\":\\\"receipt\\\",\\\"orderid\\\":2026121301,"
                + "\\\"orderway\\\":\\\"微信\\\",\\\"productList\\\":[{\\\"productname\\\":\\\"可乐\\\",\\\"count\\\":\\\"2\\\",\\\"price\\\":300}]}\")")));
            Assert.Contains("2026121301", order);
            Assert.Contains("可乐", order);
            string member = Printed(() => Page("mainForm.print(\"{\\\"cmd\\\":\\\"printAddMember\\\",\\\"printer\\\":\\\"receipt\\\",\\\"account\\\":\\\"A1001\\\","
                + "\\\"name\\\":\\\"星辰网咖\\\",\\\"username\\\":\\\"小王\\\",\\\"time\\\":\\\"2026-12-13\\\",\\\"membertype\\\":\\\"金卡\\\",\\\"phone\\\":\\\"13800000000\\\",\\\"pwd\\\":\\\"1\\\"}\")"));
            Assert.Contains("会员开卡", member);
            Assert.Contains("A1001", member);
        }

        [Fact]
        public void OpenUrlReachesExplorer()
        {
            Page("mainForm.openUrl(\"http://www.cashier-host.example/help\")");
            Assert.True(SpinWait.SpinUntil(() => File.Exists(Programs) && File.ReadAllText(Programs).Contains("explorer.exe http://www.cashier-host.example/help"), 5000));
        }

        [Fact]
        public void RebootAndShutdownUnlockTaskManagerThenCallShutdown()
        {
            const string policy = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";
            Form f = PellaTests.Start("gid=103\r\n");
            try
            {
                foreach (var b in new[] { "btn_reboot -r -t 0", "btn_shutdown -s -t 0" })
                {
                    Registry.CurrentUser.CreateSubKey(policy).SetValue("DisableTaskMgr", 1);
                    Ui.Do(() => PellaTests.Click(f, b.Split(' ')[0]));
                    Assert.Equal(0, Registry.CurrentUser.OpenSubKey(policy).GetValue("DisableTaskMgr"));
                    Assert.True(SpinWait.SpinUntil(() => File.Exists(Programs) && File.ReadAllText(Programs).Contains("shutdown.exe " + b.Substring(b.IndexOf(' ') + 1)), 5000));
                }
            }
            finally { PellaTests.Shut(f); File.Delete(PellaTests.Ini); }
        }
    }
}
