/*
 * A prompt that passes the message type, the text, and the strings "OK" and "Cancel" to the
 * SelectMsgBox constructor.
 */
using System;
using Model.Enum;

namespace CommonUnit
{
    /// <summary>
    /// 提示窗体：消息与确定、取消两个按钮
    /// </summary>
    public class DoubleMsgBox : SelectMsgBox
    {
        public DoubleMsgBox(E_MessageBox e_messageBox, string message)
            : base(e_messageBox, message, "OK", "Cancel")
        {
        }
    }
}
