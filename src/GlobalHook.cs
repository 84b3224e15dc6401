/*
 * Declares the callback signature for a low-level keyboard hook and the per-key record it receives
 * by reference, with the virtual-key code, scan code, flags, time and extra info.
 */
using System;
using System.Windows.Forms;

namespace SixteenVideo
{
    /// <summary>
    /// 按键钩子
    /// </summary>
    public delegate int HookHandlerDelegate(int nCode, IntPtr wparam, ref KBDLLHOOKSTRUCT lparam);
    /// <summary>
    /// 按键钩子结构
    /// </summary>
    public struct KBDLLHOOKSTRUCT
    {
        public int vkCode;
        public int scanCode;
        public int flags;
        public int time;
        public int dwExtraInfo;
    }
}
