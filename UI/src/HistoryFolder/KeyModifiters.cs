/*
 * Hotkey modifier flags as distinct bits that combine with OR, so Ctrl | Shift is 6.
 */
using System;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 热键的组合键
    /// </summary>
    [Flags]
    public enum KeyModifiters
    {
        None = 0,
        Alt = 1,
        Ctrl = 2,
        Shift = 4,
        WindowsKey = 8
    }
}
