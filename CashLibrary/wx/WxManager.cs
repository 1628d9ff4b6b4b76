using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CashLibrary.util;
using CashLibrary.Util;

namespace CashLibrary.wx
{
    /// <summary>
    /// 万象计费接口客户端：连接注册表 wxadd（默认 127.0.0.1）的 PORT 端口，断开后几秒重连。
    /// 帧：20 字节头（协议 2875566949、包体长度、企业 id、类型、id，小端）+ DES 加密的包体
    /// </summary>
    public class WxManager
    {
        public const int PORT = 8998;
        public const int RECONNECT_SECONDS = 3;
        private const uint PROTO = 2875566949u;
        private const uint COMPANY_ID = 100002;
        private const string KEY = "KEY_HERE";
        private const string IV = "IV__HERE";

        public delegate void HandleNotify(uint msgType, string content);
        public delegate void LogNotify(string content);

        public HandleNotify handleNotify;
        public LogNotify logNotify;

        private TcpClient client;
        private static uint id;

        public void start()
        {
            new Thread(run) { IsBackground = true }.Start();
        }

        private void run()
        {
            while (true)
            {
                string host = RegeditUtil.readRegistry("wxadd");
                if (host == "") host = "127.0.0.1";
                try
                {
                    using (TcpClient c = new TcpClient())
                    {
                        c.Connect(host, PORT);
                        client = c;
                        log("万象接口已连接 " + host + ":" + PORT);
                        receive(c.GetStream());
                    }
                    log("万象接口连接断开，" + RECONNECT_SECONDS + "秒后重连");
                }
                catch (Exception e)
                {
                    log("万象接口连接失败，" + RECONNECT_SECONDS + "秒后重连：" + e.Message);
                }
                client = null;
                Thread.Sleep(RECONNECT_SECONDS * 1000);
            }
        }

        private void receive(NetworkStream stream)
        {
            List<byte> dataList = new List<byte>();
            byte[] buffer = new byte[8192];
            int n;
            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < n; i++) dataList.Add(buffer[i]);
                while (dataList.Count >= 20)
                {
                    byte[] head = dataList.GetRange(0, 20).ToArray();
                    uint size = BitConverter.ToUInt32(head, 4);
                    if (size > int.MaxValue - 20)
                    {
                        dataList.Clear();
                        break;
                    }
                    if (dataList.Count < 20 + size)
                        break;
                    string body = Encoding.ASCII.GetString(dataList.GetRange(20, (int)size).ToArray());
                    dataList.RemoveRange(0, 20 + (int)size);
                    uint msgType = BitConverter.ToUInt32(head, 12);
                    try
                    {
                        string text = Des.Decrypt(body, KEY, IV);
                        if (handleNotify != null) handleNotify(msgType, text);
                    }
                    catch (Exception e)
                    {
                        log("万象消息处理失败 type:" + msgType + "：" + e.Message);
                    }
                }
            }
        }

        public void sendMsgToWx(uint msgType, string body)
        {
            TcpClient c = client;
            if (c == null)
            {
                log("万象接口未连接，消息未发送 type:" + msgType);
                return;
            }
            byte[] data = Encoding.ASCII.GetBytes(Des.Encrypt(body, KEY, IV));
            List<byte> list = new List<byte>();
            list.AddRange(BitConverter.GetBytes(PROTO));
            list.AddRange(BitConverter.GetBytes((uint)data.Length));
            list.AddRange(BitConverter.GetBytes(COMPANY_ID));
            list.AddRange(BitConverter.GetBytes(msgType));
            list.AddRange(BitConverter.GetBytes(id++));
            list.AddRange(data);
            try
            {
                lock (c) c.GetStream().Write(list.ToArray(), 0, list.Count);
            }
            catch (Exception e)
            {
                log("万象消息发送失败：" + e.Message);
            }
        }

        private void log(string content)
        {
            if (logNotify != null) logNotify(content);
            else LogUtil.WriteLog(content);
        }
    }
}
