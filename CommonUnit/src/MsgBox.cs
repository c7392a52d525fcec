/*
 * A single-button variant: passes the message type, the text, "OK" and null to the SelectMsgBox
 * constructor.
 */
using System;
using Model.Enum;

namespace CommonUnit
{
    /// <summary>
    /// 提示窗体：消息与确定按钮
    /// </summary>
    public class MsgBox : SelectMsgBox
    {
        public MsgBox(E_MessageBox e_messageBox, string message)
            : base(e_messageBox, message, "OK", null)
        {
        }
    }
}
