using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CashLibrary.Util;

namespace CashLibrary.net
{
    public class ClientConnectedEventArgs : EventArgs
    {
        public string IpPort { get; set; }
    }

    public class ClientDisconnectedEventArgs : EventArgs
    {
        public string IpPort { get; set; }
    }

    public class DataReceivedFromClientEventArgs : EventArgs
    {
        public string IpPort { get; set; }
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// TCP 服务端：每个客户端一个后台线程，以 "ip:port" 区分（只支持明文，ssl 与证书参数不用）
    /// </summary>
    public class TcpServer
    {
        private readonly string listenerIp;
        private readonly int port;
        private TcpListener listener;
        private readonly Dictionary<string, TcpClient> clients = new Dictionary<string, TcpClient>();

        public event EventHandler<ClientConnectedEventArgs> ClientConnected;
        public event EventHandler<ClientDisconnectedEventArgs> ClientDisconnected;
        public event EventHandler<DataReceivedFromClientEventArgs> DataReceived;

        public bool MutuallyAuthenticate { get; set; }
        public bool AcceptInvalidCertificates { get; set; }
        public int IdleClientTimeoutSeconds { get; set; }

        public TcpServer(string listenerIp, int port, bool ssl, string pfxCertFilename, string pfxPassword)
        {
            this.listenerIp = listenerIp;
            this.port = port;
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Parse(listenerIp), port);
            listener.Start();
            new Thread(acceptLoop) { IsBackground = true }.Start();
        }

        private void acceptLoop()
        {
            while (true)
            {
                try
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => clientLoop(client)) { IsBackground = true }.Start();
                }
                catch (Exception e)
                {
                    LogUtil.WriteLog("TcpServer accept", e);
                    return;
                }
            }
        }

        private void clientLoop(TcpClient client)
        {
            string ipPort = client.Client.RemoteEndPoint.ToString();
            lock (clients) clients[ipPort] = client;
            try
            {
                NetworkStream stream = client.GetStream();
                if (IdleClientTimeoutSeconds > 0)
                    stream.ReadTimeout = IdleClientTimeoutSeconds * 1000;
                ClientConnected?.Invoke(this, new ClientConnectedEventArgs { IpPort = ipPort });
                byte[] buffer = new byte[8192];
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] data = new byte[n];
                    Array.Copy(buffer, data, n);
                    DataReceived?.Invoke(this, new DataReceivedFromClientEventArgs { IpPort = ipPort, Data = data });
                }
            }
            catch (Exception e)
            {
                LogUtil.WriteLog("TcpServer client " + ipPort, e);
            }
            lock (clients) clients.Remove(ipPort);
            client.Close();
            try
            {
                ClientDisconnected?.Invoke(this, new ClientDisconnectedEventArgs { IpPort = ipPort });
            }
            catch (Exception e)
            {
                LogUtil.WriteLog("TcpServer client " + ipPort, e);
            }
        }

        public void Send(string ipPort, byte[] data)
        {
            TcpClient client;
            lock (clients)
            {
                if (!clients.TryGetValue(ipPort, out client))
                    return;
            }
            try
            {
                lock (client) client.GetStream().Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                LogUtil.WriteLog("TcpServer send " + ipPort, e);
            }
        }

        public bool IsConnected(string ipPort)
        {
            lock (clients) return clients.ContainsKey(ipPort);
        }
    }
}
