using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using CashLibrary.util;
using CashLibrary.wx;
using lanneTra.form;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The face devices and the 万象 interface, through the FormProxy that MainForm makes;
    /// the test plays the peer on 127.0.0.1 with its own frames.
    /// </summary>
    public class FaceWxTests
    {
        const uint Proto = 2875566949u, Company = 100002;
        static readonly object proxy;
        static readonly int facePort;
        static readonly TcpListener wxListener;
        static TcpClient wx;

        // TcpServer has no Stop and WxManager reconnects forever: both start once for the class.
        static FaceWxTests()
        {
            var form = Ui.Call(() => { var f = new MainForm(); f.Show(); return f; });
            proxy = typeof(MainForm).GetField("formProxy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            facePort = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string old = RegeditUtil.readRegistry("FacePort");
            RegeditUtil.writeRegistry("FacePort", facePort.ToString());
            Call("startFaceServer");
            RegeditUtil.writeRegistry("FacePort", old);
            RegeditUtil.writeRegistry("wxadd", "127.0.0.1");
            wxListener = new TcpListener(IPAddress.Loopback, WxManager.PORT);
            wxListener.Start();
            Call("start");
            wx = Accept();
        }

        static void Call(string method, params object[] args) => proxy.GetType().GetMethod(method).Invoke(proxy, args);

        /// <summary>Runs act, waits (at most 10 s) until the page gets method(args), and returns all the page got.</summary>
        static string Page(Action act, string method, params object[] args)
        {
            string want = "script: " + method + "(" + string.Join(",", args.Select(a => JsonConvert.SerializeObject(a))) + ")";
            var sw = new StringWriter();
            var w = TextWriter.Synchronized(sw);
            var old = Console.Out;
            Console.SetOut(w);
            string got = "";
            try
            {
                act();
                for (int i = 0; i < 200 && !got.Contains(want); i++, Thread.Sleep(50))
                    lock (w) got = sw.ToString();
            }
            finally { Console.SetOut(old); }
            Assert.Contains(want, got);
            return got;
        }

        static byte[] Frame(uint company, uint type, string text) =>
            new uint[] { Proto, (uint)Des.Encrypt(text, "KEY_HERE", "IV__HERE").Length, company, type, 7u }.SelectMany(BitConverter.GetBytes)
                .Concat(Encoding.ASCII.GetBytes(Des.Encrypt(text, "KEY_HERE", "IV__HERE"))).ToArray();

        static void Write(TcpClient c, byte[] data) => c.GetStream().Write(data, 0, data.Length);

        /// <summary>Reads one frame: header (protocol, size, company, type) and body.</summary>
        static uint[] Read(TcpClient c, out string body)
        {
            var s = c.GetStream();
            s.ReadTimeout = 10000;
            var head = ReadN(s, 20);
            body = Encoding.UTF8.GetString(ReadN(s, (int)BitConverter.ToUInt32(head, 4)));
            return new[] { 0, 4, 8, 12 }.Select(i => BitConverter.ToUInt32(head, i)).ToArray();
        }

        static byte[] ReadN(Stream s, int n)
        {
            var b = new byte[n];
            for (int k = 0, r; k < n; k += r)
                if ((r = s.Read(b, k, n - k)) == 0) throw new EndOfStreamException();
            return b;
        }

        /// <summary>A face device whose first frame has reached the page, so the program knows it.</summary>
        static TcpClient Device(string text, out string ipport)
        {
            var c = new TcpClient("127.0.0.1", facePort);
            ipport = c.Client.LocalEndPoint.ToString();
            Page(() => Write(c, Frame(Company, 1, text)), "FaceManager.handleNotify", ipport, 1, text);
            return c;
        }

        /// <summary>Accepts the 万象 client and checks the connection carries a frame to the page.</summary>
        static TcpClient Accept()
        {
            var t = wxListener.AcceptTcpClientAsync();
            Assert.True(t.Wait(10000), "万象 client did not connect");
            Page(() => Write(t.Result, Frame(Company, 1, "连上")), "WxManager.handleNotify", 1, "连上");
            return t.Result;
        }

        // Face devices
        [Fact]
        public void FaceFrameReachesPage() { using (Device("人脸 {\"uid\":\"a1\"}", out _)) { } }

        [Fact]
        public void FaceFrameInTwoPieces()
        {
            using (var c = Device("hi", out string ip))
            {
                var f = Frame(Company, 3, "分两次到达");
                Page(() => { Write(c, f.Take(30).ToArray()); Thread.Sleep(300); Write(c, f.Skip(30).ToArray()); }, "FaceManager.handleNotify", ip, 3, "分两次到达");
            }
        }

        [Fact]
        public void FaceFramesOfTwoDevicesInPiecesStayApart()
        {
            using (var a = Device("hi", out string ipA))
            using (var b = Device("hi", out string ipB))
            {
                byte[] fa = Frame(Company, 3, "甲"), fb = Frame(Company, 3, "乙");
                Assert.Contains(JsonConvert.SerializeObject(ipA) + ",3,\"甲\")", Page(() =>
                {
                    Write(a, fa.Take(25).ToArray());
                    Write(b, fb.Take(25).ToArray());
                    Thread.Sleep(300);
                    Write(a, fa.Skip(25).ToArray());
                    Thread.Sleep(300);
                    Write(b, fb.Skip(25).ToArray());
                }, "FaceManager.handleNotify", ipB, 3, "乙"));
            }
        }

        [Fact]
        public void TwoFaceFramesInOneWrite()
        {
            using (var c = Device("hi", out string ip))
                Assert.Contains("\"一\"", Page(() => Write(c, Frame(Company, 4, "一").Concat(Frame(Company, 5, "二")).ToArray()), "FaceManager.handleNotify", ip, 5, "二"));
        }

        [Fact]
        public void OtherCompanysFaceFrameDropped()
        {
            using (var c = Device("hi", out string ip))
                Assert.DoesNotContain("别家", Page(() => { Write(c, Frame(100003, 6, "别家")); Thread.Sleep(300); Write(c, Frame(Company, 6, "本家")); },
                    "FaceManager.handleNotify", ip, 6, "本家"));
        }

        [Fact]
        public void SendFaceMsgByIpportIsEncrypted()
        {
            using (var c = Device("hi", out string ip))
            {
                Call("sendFaceMsgByIpport", ip, 0x21, "开门");
                Assert.Equal(new uint[] { Proto, 12, Company, 0x21 }, Read(c, out string body));
                Assert.Equal("开门", Des.Decrypt(body, "KEY_HERE", "IV__HERE"));
            }
        }

        [Fact]
        public void SendFacePlainTextByIpportIsPlain()
        {
            using (var c = Device("hi", out string ip))
            {
                Call("sendFacePlainTextByIppot", ip, 0x22, "明文");
                Assert.Equal(new uint[] { Proto, 6, Company, 0x22 }, Read(c, out string body));
                Assert.Equal("明文", body);
            }
        }

        [Fact]
        public void SendFaceMsgFindsDeviceByToken()
        {
            using (var c = Device("hi", out _))
            {
                Call("sendFaceMsg", "COMPANY_TOKEN_PLACEHOLDER", 0x23, "令牌");
                Assert.Equal(0x23u, Read(c, out string body)[3]);
                Assert.Equal("令牌", Des.Decrypt(body, "KEY_HERE", "IV__HERE"));
            }
        }

        // The 万象 interface
        [Fact]
        public void WxFrameReachesPage() => Page(() => Write(wx, Frame(Company, 0x301, "万象通知 {\"a\":1}")), "WxManager.handleNotify", 0x301, "万象通知 {\"a\":1}");

        [Fact]
        public void SendMsgToWxSendsOneEncryptedFrame()
        {
            Call("sendMsgToWx", 0x302, "上机");
            Assert.Equal(new uint[] { Proto, 12, Company, 0x302 }, Read(wx, out string body));
            Assert.Equal("上机", Des.Decrypt(body, "KEY_HERE", "IV__HERE"));
            Thread.Sleep(300);
            Assert.Equal(0, wx.Available);
        }

        [Fact]
        public void WxReconnectsAfterDrop()
        {
            wx.Close();
            wx = Accept();
        }
    }
}
