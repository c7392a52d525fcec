/*
 * Lists message-box kinds as plain integers counting up from CAUTION at 0, so SHOW_ERROR is 17.
 */
using System;

namespace Model.Enum
{
    /// <summary>
    /// 提示窗体
    /// </summary>
    public enum E_MessageBox
    {
        CAUTION = 0,
        ERROR,
        ACCEPT,
        OK,
        /// <summary>
        /// Separate from ERROR: Error has value 4, ERROR has value 1.
        /// </summary>
        Error,
        Warning,
        Information,
        Prompt,
        提示,
        MessageBoxOK,
        MessageBoxStop,
        Question,
        MessageBoxKindError,
        MessageBoxKindOkCancel,
        MessageBoxKindOk,
        对话框1,
        对话框3,
        SHOW_ERROR
    }
}
