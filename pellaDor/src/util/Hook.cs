using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;

namespace pellaDor.util
{
    public class Hook
    {
        /// <summary>
        /// 键盘钩子句柄（有则由 hookClear 释放）
        /// </summary>
        private static IntPtr hKeyboardHook = IntPtr.Zero;

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        public void hookClear()
        {
            if (hKeyboardHook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(hKeyboardHook);
                hKeyboardHook = IntPtr.Zero;
            }
        }

        /// <summary>
        /// 禁用（true）或启用（false）任务管理器
        /// </summary>
        public void TaskMgrLocking(bool locking)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System");
            key.SetValue("DisableTaskMgr", locking ? 1 : 0, RegistryValueKind.DWord);
            key.Close();
        }
    }
}
