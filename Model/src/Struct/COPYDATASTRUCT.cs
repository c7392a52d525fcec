using System;
using System.Runtime.InteropServices;

namespace Model.Struct
{
    /// <summary>
    /// Sequential layout keeps the fields in the order dwData, cbData, lpData, which is the layout
    /// expected by the unmanaged copy-data message. LPStr marshals lpData as a null-terminated ANSI
    /// string, so cbData must be counted in the marshalled bytes, including the terminator, not in
    /// the string's characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        /// <summary>
        /// 进程
        /// </summary>
        public IntPtr dwData;
        /// <summary>
        /// 长度
        /// </summary>
        public int cbData;
        /// <summary>
        /// 消息
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
