using System;
using System.Runtime.InteropServices;

namespace CashLibrary.model
{
    /// <summary>
    /// WM_COPYDATA 的数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
