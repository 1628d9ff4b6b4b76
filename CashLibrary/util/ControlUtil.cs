using System;
using System.Windows.Forms;

namespace CashLibrary.util
{
    public static class ControlUtil
    {
        /// <summary>
        /// 在控件的 UI 线程上执行
        /// </summary>
        public static void UIThreadInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
