using CashLibrary.util;
using lanneTra.logic;
using pellaDor.form;
using pellaDor.util;
using System;
using System.Threading;
using System.Windows.Forms;

namespace pellaDor
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(startForm());
        }

        /// <summary>
        /// 未配置 gid 时打开配置窗口；否则监听 MQ 队列 gid+机器名并锁屏，锁屏关闭时停止监听
        /// </summary>
        public static Form startForm()
        {
            string gid = ClientUtil.getGid();
            if (gid == "")
            {
                return new SetForm();
            }
            RabbitMqClient client = new RabbitMqClient(gid + new MachineUtil().getMachineName());
            Thread thread = new Thread(client.tick);
            thread.IsBackground = true;
            thread.Start();
            LockForm lockForm = new LockForm(client);
            lockForm.FormClosed += (s, e) => client.stop();
            return lockForm;
        }
    }
}
