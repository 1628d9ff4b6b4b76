/*
 * Runs a TCP server for clients on a port read from the registry, and exchanges length-prefixed
 * frames with them. Each frame is a 20-byte header of five uints followed by a UTF-8 body. The
 * send methods find a PartyConfig by token or ip:port, DES-encrypt the content unless plain text
 * is asked for, then prepend a header. Incoming bytes are buffered per connection in dataMap and
 * split into whole frames. Each whole frame goes to processNotify, which decrypts it with the
 * matching party's key and passes it to handleNotify. partyList gains an entry on connect and
 * loses one on disconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;

using CashLibrary.Util;
using CashLibrary.net;
using CashLibrary.util;
using System.Timers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lanneTra.logic.faceplus
{
    public class NetEngine
    {
        /// <summary>
        /// Receives the sender's ip:port, the frame's message type and the decrypted body.
        /// </summary>
        public delegate void HandleNotify(String ipport, uint msgType, String content);

         /// <summary>
         /// Assigned only in Start, so every send method needs Start to have run first.
         /// </summary>
         private TcpServer tcpServer;   

        /// <summary>
        /// Static, so all instances share one counter.
        /// </summary>
        public static volatile uint id;      //消息id号，递增。
        public HandleNotify handleNotify { get; set; }  //处理外部消息的回调函数
        /// <summary>
        /// Gains one entry per connection; lookups scan it in order and return the first match.
        /// </summary>
        private List<PartyConfig> partyList = new List<PartyConfig>();   //账号表   
        /// <summary>
        /// Holds each connection's bytes that do not yet form a whole frame; the map is guarded by
        /// lock(dataMap) and each list by its own lock.
        /// </summary>
        private Dictionary<String, List<byte>> dataMap = new Dictionary<String, List<byte>>();     //数据暂存表，每个连接一份
        private HashSet<String> channelList = new HashSet<string>();  //连接表
        
        public NetEngine()
        {
            
        }

        //开启SOCKET服务器，监听微信服务器发来的请求
        public void Start()
        {
            // An empty registry value falls back to 11017; Int32.Parse throws if the value is not
            // a number.
            string port = RegeditUtil.readRegistry("FacePort") == "" ? "11017" : RegeditUtil.readRegistry("FacePort");
            int faceport = Int32.Parse(port);

            // instantiate without certificate
            tcpServer = new TcpServer("0.0.0.0", faceport, false, "", "");
            // Handlers are attached before Start so that no event is raised without a listener.
            tcpServer.ClientConnected += new EventHandler<ClientConnectedEventArgs>(newConnected);
            tcpServer.ClientDisconnected += new EventHandler<ClientDisconnectedEventArgs>(channelDisconnected);
            tcpServer.DataReceived += new EventHandler<DataReceivedFromClientEventArgs>(channelDataReceived);
           
            // do not accept invalid certificates
            tcpServer.MutuallyAuthenticate = false;
            tcpServer.AcceptInvalidCertificates = false;

            // set the idle client timeout (server use only) - default 0 (disabled) 
            tcpServer.IdleClientTimeoutSeconds = 0;

            // callback methods defined above, start server
            tcpServer.Start();
        }

        //有新连接过来
        private void newConnected(object sender, ClientConnectedEventArgs args)
        {
            // A HashSet, so an ip:port that is already present is not added twice.
            channelList.Add(args.IpPort);    //将ipport加入已连接连接表中          

            //这里写错，wx模块就是自己，但会连接过来。所以手动会话公司信息表
            PartyConfig partyObj = new PartyConfig();
            partyObj.company_id = 100002;
            partyObj.company_name = "121212";
            partyObj.company_token = "COMPANY_TOKEN_PLACEHOLDER";
            partyObj.encrypt_key = "KEY_HERE";
            partyObj.encrypt_iv = "IV__HERE";
            partyObj.ipPort = args.IpPort;
            partyList.Add(partyObj);
            // Because findByToken returns the first entry, this makes token-based sends go to the
            // most recent connection.
            partyList[0].ipPort = args.IpPort;
        }
        //处理连接断开事件
        private void channelDisconnected(object sender, ClientDisconnectedEventArgs args)
        {
            channelList.Remove(args.IpPort);
            // Locked because channelDataReceived may be using the map at the same time.
            lock (dataMap) dataMap.Remove(args.IpPort);

            foreach (PartyConfig party in partyList)
            {
                if (party.ipPort == args.IpPort)
                {
                    // The break is needed: continuing the foreach after Remove would throw on the
                    // next iteration.
                    partyList.Remove(party);
                    break;
                }
            }
        }
        public void send(String ipPort, byte[] data)
        {
            tcpServer.Send(ipPort, data);
        }

        /// <summary>
        /// Builds the 20-byte header: offsets 0, 4, 8, 12 and 16, each in the machine's byte order.
        /// For example, datasize 5 gives bytes 4..7 of 05 00 00 00 on a little-endian machine, and
        /// the whole frame is 25 bytes.
        /// </summary>
        private List<byte> generateMsgHeader(uint datasize, uint company_id , uint type_ , uint id)
        {
            List<byte> list = new List<byte>();
            uint proto = 2875566949u;
            list.AddRange(BitConverter.GetBytes(proto));        //4字节，协议识别
            list.AddRange(BitConverter.GetBytes(datasize));     //4字节，数据包大小
            list.AddRange(BitConverter.GetBytes(company_id));   //4字节，企业id，如果是平台，则为0
            list.AddRange(BitConverter.GetBytes(type_));        //消息类型，发送的时候为指令，接受的时候为上报类型
            list.AddRange(BitConverter.GetBytes(id));           //消息id，返回类型对应发送类型的id

            return list;
        }

        //发送纯文本信息给钱柜，不加密（通过token查找）
        public void sendPlainTextByToken(String token , int msgType, String content)
        {
            PartyConfig partyObj = findByToken(token);
            // Without a matching party the message is dropped without any error.
            if (partyObj == null)
                return;
            byte[] body = Encoding.UTF8.GetBytes(content);
            // The size is the UTF-8 byte count, so "é" counts as 2.
            List<byte> list = generateMsgHeader((uint)body.Length , partyObj.company_id, (uint)msgType, NetEngine.generateId());
            list.AddRange(body);
            send(partyObj.ipPort, list.ToArray());
        }
        //发送密文给微信，对content直接加密（通过token查找）
        public void sendMsgByToken(String token ,int  msgType, String content)
        {
            PartyConfig partyObj = findByToken(token);
            if (partyObj == null)
                return;

            String encryptMsg = Des.Encrypt(content, partyObj.encrypt_key, partyObj.encrypt_iv);

            // The header size is the ciphertext's character count, and the body is its UTF-8
            // bytes.
            List<byte> list = generateMsgHeader((uint)encryptMsg.Length, partyObj.company_id, (uint)msgType, NetEngine.generateId());
            list.AddRange(Encoding.UTF8.GetBytes(encryptMsg));
           
            send(partyObj.ipPort, list.ToArray());
        }
        //发送纯文本信息,不加密,直接通过port发送
        public void sendPlainTextByPort(String ipPort, int msgType, String content)
        {
            PartyConfig partyObj = findByIpPort(ipPort);
            if (partyObj == null)
                return;
            // Unlike the token variants, these also skip sending when the client is no longer
            // connected.
            if (!tcpServer.IsConnected(ipPort))
                return;
          
            byte[] body = Encoding.UTF8.GetBytes(content);
            List<byte> list = generateMsgHeader((uint)body.Length, partyObj.company_id, (uint)msgType, NetEngine.generateId());
            list.AddRange(body);
           
            send(ipPort, list.ToArray());
        }
        //发送信息给微信，对content加密，对于指定的channel发送
        public void sendMsgByPort(String ipPort, int msgType, String content)
        {
            PartyConfig partyObj = findByIpPort(ipPort);
            if (partyObj == null)
                return;

            if (!tcpServer.IsConnected(ipPort))
                return;
           
            String encryptMsg = Des.Encrypt(content, partyObj.encrypt_key, partyObj.encrypt_iv);

            List<byte> list = generateMsgHeader((uint)encryptMsg.Length, partyObj.company_id, (uint)msgType, NetEngine.generateId());
            list.AddRange(Encoding.UTF8.GetBytes(encryptMsg));
         
            send(ipPort, list.ToArray());
        }

        /// <summary>
        /// Returns null when no entry matches.
        /// </summary>
        private PartyConfig findByToken(String token)
        {
            foreach (PartyConfig tempObj in partyList)
            {
                if (tempObj.company_token == token)
                {
                    return tempObj;
                }
            }
            return null;
        }
        private PartyConfig findByIpPort(String ipPort)
        {
            foreach (PartyConfig tempObj in partyList)
            {
                if (tempObj.ipPort == ipPort)
                {
                    return tempObj;
                }
            }
            return null;
        }
        /// <summary>
        /// Used on receive, where frames name their party by company id rather than by connection.
        /// </summary>
        private PartyConfig findByCompanyId(uint companyId)
        {
            foreach (PartyConfig tempObj in partyList)
            {
                if (tempObj.company_id == companyId)
                {
                    return tempObj;
                }
            }
            return null;
        }

        //从钱柜那边收到数据
        private void channelDataReceived(object sender, DataReceivedFromClientEventArgs args)
        {
            List<byte> dataList;
            lock (dataMap)
            {
                // The first data from a connection creates its buffer.
                if (!dataMap.TryGetValue(args.IpPort, out dataList))
                    dataMap.Add(args.IpPort, dataList = new List<byte>());
            }
            // Locking per buffer lets different connections parse in parallel while one
            // connection's chunks are appended in order.
            lock (dataList)
            {
                dataList.AddRange(args.Data);

                //取长度和类型
                while (dataList.Count >= 20)
                {
                    uint dataSize = BitConverter.ToUInt32(dataList.ToArray(), 4);
                    // A larger size would overflow 20 + (int)dataSize, so the whole buffer is
                    // discarded.
                    if (dataSize > (uint)(int.MaxValue - 20))
                    {
                        dataList.Clear();
                        break;
                    }
                    // 20L makes the sum a long, so a large uint dataSize cannot wrap.
                    if (dataList.Count < 20L + dataSize)
                        break;
                    List<byte> list = dataList.GetRange(0, 20 + (int)dataSize);
                    dataList.RemoveRange(0, list.Count);
                    processNotify(args.IpPort, list.ToArray());
                }
            }
          
        }

        //处理来自微信的消息
        public void processNotify( String ipPort , byte[] list)
        {
            // The offsets mirror generateMsgHeader.
            uint proto = BitConverter.ToUInt32(list, 0);        //4字节，协议识别
            uint dataSize = BitConverter.ToUInt32(list, 4);     //4字节，数据包大小
            uint companyId = BitConverter.ToUInt32(list, 8);   //4字节，企业id，如果是平台，则为0
            uint msgType = BitConverter.ToUInt32(list, 12);        //消息类型，发送的时候为指令，接受的时候为上报类型
            uint id = BitConverter.ToUInt32(list, 16);           //消息id，返回类型对应发送类型的id
            // Decodes exactly dataSize bytes after the header; an array shorter than 20 + dataSize
            // throws.
            String data = new String(Encoding.UTF8.GetChars(list, 20, (int)dataSize)); //实际数据，结构体或者json串
            PartyConfig partyObj = findByCompanyId(companyId);
            // Frames whose company id matches no party are dropped without any error.
            if (partyObj == null)
            {
                return;
            }
            String realMsg = Des.Decrypt(data, partyObj.encrypt_key, partyObj.encrypt_iv);
            LogUtil.WriteLog("wxmanager: type:" + string.Format("{0:X000}", msgType) + ",content:" + realMsg);
            // handleNotify must be set before any data arrives, or this call throws.
            handleNotify(ipPort, msgType, realMsg);
        }


        //产生新id
        public static uint generateId()
        {
            // Post-increment returns the current value first, so the first id is 0.
            return id++;
        }
    }
}
