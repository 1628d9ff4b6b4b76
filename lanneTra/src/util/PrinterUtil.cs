using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using lanneTra.logic;

namespace lanneTra.util
{
    /// <summary>
    /// 小票、标签打印：在指定打印机上逐行打印文字
    /// </summary>
    public class PrinterUtil
    {
        public List<string> getPrinterList()
        {
            List<string> list = new List<string>();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                list.Add(name);
            }
            return list;
        }

        public void printOrder(string printer, Order order)
        {
            List<string> lines = new List<string> { "订单小票", "订单号：" + order.orderid, "支付方式：" + order.orderway,
                "订单类型：" + order.ordertype, "订单金额：" + order.orderfee, "支付时间：" + order.paytime, "来源：" + order.source,
                "地址：" + order.address, "备注：" + order.remark, "------------------------------" };
            foreach (OrderProduct p in order.productList ?? new List<OrderProduct>())
            {
                lines.Add(p.productname + " x" + p.count + "  " + p.price + (string.IsNullOrEmpty(p.remark) ? "" : "  " + p.remark));
            }
            print(printer, lines);
        }

        public void PrinterLabel(string printer, Order order)
        {
            foreach (OrderProduct p in order.productList ?? new List<OrderProduct>())
            {
                print(printer, new List<string> { "订单号：" + order.orderid, p.productname + " x" + p.count, "地址：" + order.address, "备注：" + p.remark });
            }
        }

        public void printInfo(string printer, PrintPage page)
        {
            List<string> lines = new List<string> { page.title };
            lines.AddRange(page.lines ?? new List<string>());
            print(printer, lines);
        }

        public void printAddMember(string printer, string account, string time, string name, string membertype, string username, string phone, string pwd)
        {
            print(printer, new List<string> { name, "会员开卡", "卡号：" + account, "会员类型：" + membertype, "手机号：" + phone,
                "密码：" + pwd, "时间：" + time, "操作员：" + username });
        }

        public void printChargeMember(string printer, string account, string time, string name, string chargefee, string awardfee, string temp, string username)
        {
            print(printer, new List<string> { name, "会员充值", "卡号：" + account, "充值金额：" + chargefee, "赠送金额：" + awardfee,
                "余额：" + temp, "时间：" + time, "操作员：" + username });
        }

        public void printSubmitUser(string printer, string account, string onlinetime, string time, string name, string cost, string balance, string username)
        {
            print(printer, new List<string> { name, "下机结账", "卡号：" + account, "上机时间：" + onlinetime, "下机时间：" + time,
                "消费金额：" + cost, "余额：" + balance, "操作员：" + username });
        }

        /// <summary>
        /// 在打印机 printer 上打印一页，每行一条文字
        /// </summary>
        private void print(string printer, List<string> lines)
        {
            using (PrintDocument doc = new PrintDocument())
            using (Font font = new Font("宋体", 9))
            {
                doc.PrinterSettings.PrinterName = printer;
                doc.PrintPage += (sender, e) =>
                {
                    float y = 10;
                    foreach (string line in lines)
                    {
                        e.Graphics.DrawString(line, font, Brushes.Black, 10, y);
                        y += font.GetHeight(e.Graphics) + 2;
                    }
                };
                doc.Print();
            }
        }
    }
}
