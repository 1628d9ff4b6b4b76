using CashLibrary;
using CashLibrary.model;
using CashLibrary.util;
using CashLibrary.Util;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using lanneTra.form;
using lanneTra.logic;
using lanneTra.logic.faceplus;
using lanneTra.util;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lanneTra.proxy
{
    internal class FormProxy
    {
        /// <summary>
        /// Regex for checking MAC-Address
        /// </summary>
        private static readonly Regex MacCheckRegex =
            new Regex("^([0-9a-fA-F]{2})(([/\\s:-][0-9a-fA-F]{2}){5})$");

        private const string macCheckRegexString = "^([0-9a-fA-F]{2})(([/\\s:-][0-9a-fA-F]{2}){5})$";

        public CashLibrary.wx.WxManager wxManager;
        public IDictionary<long, string> functionMap = new Dictionary<long, string>();
        private MainForm mainForm;
        private NetEngine netEngine;

        public FormProxy(MainForm m)
        {
            this.mainForm = m;
        }

        public void start()
        {
            wxManager = new CashLibrary.wx.WxManager();
            wxManager.handleNotify = wxNotifyHandle;
            wxManager.logNotify = loghandle;
            wxManager.start();
            LogUtil.WriteLog("wxManager start");
        }

        public void sendMsgToWx(int msgType, string body)
        {
            wxManager.sendMsgToWx((uint)msgType, body);
        }

        public void bindFunction(int msgType, string function)
        {
            functionMap.Add(msgType, function);
        }

        public void wxNotifyHandle(uint msgType, string body)
        {
            LogUtil.WriteLog("proxy: msgtype:" + string.Format("{0:X000}", msgType) + ",body:" + body);
            LogUtil.WriteLog("msgtype:" + msgType + ",body:" + body);
            mainForm.wxNotifyHandle(msgType, body);
        }

        public void addMsgContent(int msgType, string content)
        {
            WxMsg msg = new WxMsg();
            msg.msgType = (uint)msgType;
            msg.content = content;
            mainForm.currendQueue.Enqueue(msg);
        }

        public WxMsg popMsg()
        {
            WxMsg msg;
            if (mainForm.currendQueue.TryDequeue(out msg))
                return msg;
            else
                return null;
        }

        public void setKeyValue(string key, string value)
        {
            RegeditUtil.writeRegistry(key, value);
        }

        public string getValue(string key)
        {
            return RegeditUtil.readRegistry(key);
        }

        public List<string> getValues(string keyList)
        {
            List<string> l = new List<string>();
            string[] kl = keyList.Split(',');
            foreach (var k in kl)
            {
                l.Add(RegeditUtil.readRegistry(k));
            }
            return l;
        }

        public void loghandle(string content)
        {
            LogUtil.WriteLog(content);
        }

        public void startHandleNotify(int gid)
        {
            mainForm.startHandleNotify(gid);
        }

        public List<string> getPrinterList()
        {
            PrinterUtil u = new PrinterUtil();
            return u.getPrinterList();
        }

        public void play(string content)
        {
            if (RegeditUtil.readRegistry("voice") == "1")
            {
                RabbitMqClient.MqProducer(RegeditUtil.readRegistry("gid") + "CashierVoice", content);
            }

            if (RegeditUtil.readRegistry("silence") != "1")
            {
                int spd = RegeditUtil.readRegistry("spd") == "" ? 5 : int.Parse(IsNumeric(RegeditUtil.readRegistry("spd")) ? RegeditUtil.readRegistry("spd") : "5");
                int vol = RegeditUtil.readRegistry("vol") == "" ? 7 : int.Parse(IsNumeric(RegeditUtil.readRegistry("vol")) ? RegeditUtil.readRegistry("vol") : "7");
                int per = RegeditUtil.readRegistry("per") == "" ? 0 : int.Parse(IsNumeric(RegeditUtil.readRegistry("per")) ? RegeditUtil.readRegistry("per") : "0");
                int loop = RegeditUtil.readRegistry("loop") == "" ? 1 : int.Parse(IsNumeric(RegeditUtil.readRegistry("loop")) ? RegeditUtil.readRegistry("loop") : "1");
                string sp = RegeditUtil.readRegistry("prefix") == "" ? content : (RegeditUtil.readRegistry("prefix") + content);
                if ((sp.IndexOf("您有新的任务") != -1) || (sp.IndexOf("呼叫网管") != -1) || (sp.IndexOf("下机，请及时清理") != -1))
                {
                    BaiduPlayerUtil.play(sp, loop, spd, vol, per);
                }
                else if (sp.IndexOf("进入百兆模式") != -1)
                {
                    if (RegeditUtil.readRegistry("speed") == "1")
                    {
                        BaiduPlayerUtil.play(sp, 1, spd, vol, per);
                    }
                }
                else
                {
                    BaiduPlayerUtil.play(sp, 1, spd, vol, per);
                }
            }
        }

        public bool IsNumeric(string str)
        {
            if (str == null || str.Length == 0)        //验证这个参数是否为空
                return false;                           //是，就返回False
            ASCIIEncoding ascii = new ASCIIEncoding();//new ASCIIEncoding 的实例
            byte[] bytestr = ascii.GetBytes(str);         //把string类型的参数保存到数组里

            foreach (byte c in bytestr)                   //遍历这个数组里的内容
            {
                if (c < 48 || c > 57)                          //判断是否为数字
                {
                    return false;                              //不是，就返回False
                }
            }
            return true;                                        //是，就返回True
        }

        public void printOrder(string info)
        {
            PrinterUtil u = new PrinterUtil();
            Order order = JsonConvert.DeserializeObject<Order>(info);
            u.printOrder(order.printer, order);
            if (order.labelprinter != null && order.labelprinter != "")
            {
                u.PrinterLabel(order.labelprinter, order);
            }
        }

        public void printInfo(string info)
        {
            PrinterUtil u = new PrinterUtil();
            PrintPage p = JsonConvert.DeserializeObject<PrintPage>(info);
            u.printInfo(p.printer, p);
        }

        public void openUrl(string url)
        {
            try
            {
                RegistryKey regValue = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command\");
                if (regValue != null)
                {
                    string t = regValue.GetValue("").ToString();
                    int n = t.IndexOf(".exe", StringComparison.Ordinal);
                    if (n == -1)
                    {
                        n = t.IndexOf(".EXE", StringComparison.Ordinal);
                    }
                    if (Process.Start(t.Substring(1, n + 3), url) == null)
                    {
                        if (Process.Start("explorer.exe", url) == null)
                        {
                            Process.Start(url);
                        }
                    }
                }
                else
                {
                    if (Process.Start("explorer.exe", url) == null)
                    {
                        Process.Start(url);
                    }
                }
            }
            catch
            {
                OpenIe(url);
            }
        }

        public static void OpenIe(string url)
        {
            try
            {
                Process.Start("iexplore.exe", url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                try
                {
                    if (File.Exists(@"C:\Program Files\Internet Explorer\iexplore.exe"))
                    {
                        Process.Start(
                   new ProcessStartInfo
                   { FileName = @"C:\Program Files\Internet Explorer\iexplore.exe", Arguments = url, UseShellExecute = false, CreateNoWindow = true });
                    }
                    else if (File.Exists(@"C:\Program Files (x86)\Internet Explorer\iexplore.exe"))
                    {
                        Process.Start(
                   new ProcessStartInfo
                   { FileName = @"C:\Program Files (x86)\Internet Explorer\iexplore.exe", Arguments = url, UseShellExecute = false, CreateNoWindow = true });
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
        }

        public void print(string info)
        {
            LogUtil.WriteLog("print data:" + Regex.Replace(info ?? "", "\"pwd\"\\s*:\\s*\"[^\"]*\"", "\"pwd\":\"***\""));
            JObject o = JObject.Parse(info);
            String printer = o["printer"].ToString();
            string cmd = o["cmd"].ToString();
            string account = o["account"].ToString();
            string name = o["name"].ToString();
            string username = o["username"].ToString();
            string time = o["time"].ToString();
            if (cmd == "printAddMember")
            {
                PrinterUtil util = new PrinterUtil();
                util.printAddMember(printer, account, time, name, o["membertype"].ToString(), username, o["phone"].ToString(), o["pwd"].ToString());
            }
            else if (cmd == "printerChargeMember")
            {
                PrinterUtil util = new PrinterUtil();
                util.printChargeMember(printer, account, time, name, o["chargefee"].ToString(), o["awardfee"].ToString(), o["temp"].ToString(), username);
            }
            else if (cmd == "printerSubmitMember")
            {
                PrinterUtil util = new PrinterUtil();
                util.printSubmitUser(printer, account, o["onlinetime"].ToString(), time, name, o["cost"].ToString(), o["balance"].ToString(), username);
            }
        }

        public void wakeup(string pcname, string mac)
        {
            LogUtil.WriteLog("wakeup：" + pcname + " " + mac);
            WakeUp(mac);
        }

        public void startFaceServer()
        {
            netEngine = new NetEngine();
            netEngine.handleNotify = processFaceNotify;
            netEngine.Start();
        }

        public void sendFaceMsg(string token, int msgtype, string data)
        {
            netEngine.sendMsgByToken(token, msgtype, data);
        }

        public void sendFaceMsgByIpport(string ipport, int msgType, string data)
        {
            netEngine.sendMsgByPort(ipport, msgType, data);
        }

        public void sendFacePlainTextByIppot(string ipport, int msgType, string data)
        {
            netEngine.sendPlainTextByPort(ipport, msgType, data);
        }

        public void processFaceNotify(string ipport, uint msgtype, string data)
        {
            LogUtil.WriteLog("proxy: msgtype:" + string.Format("{0:X000}", msgtype) + ",body:" + data);
            mainForm.faceNotifyHandle(ipport, msgtype, data);
        }

        public static bool WakeUp(string mac)
        {
            if (MacCheckRegex.IsMatch(mac))
            {
                WakeUpCore(FormatMac(mac));
                return true;
            }
            else
                return false;
        }

        private static byte[] FormatMac(string macInput)
        {
            byte[] macBuffer = new byte[6];
            string[] strArr = Regex.Split(macInput, "[/\\s:-]");
            for (int i = 0; i < 6; i++)
            {
                macBuffer[i] = Convert.ToByte(strArr[i], 16);
            }
            return macBuffer;
        }

        private static void WakeUpCore(byte[] mac)
        {
            UdpClient transmittingClient = new UdpClient();
            transmittingClient.Connect(IPAddress.Broadcast, 50000);//端口50000

            byte[] packet = new byte[17 * 6];

            for (int i = 0; i < 6; i++)
                packet[i] = 0xFF;

            for (int i = 1; i <= 16; i++)
                for (int j = 0; j < 6; j++)
                    packet[i * 6 + j] = mac[j];

            transmittingClient.Send(packet, packet.Length);
        }
    }
}
