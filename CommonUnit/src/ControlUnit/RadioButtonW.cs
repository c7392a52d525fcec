using System;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 带地址的单选按钮(系统列表中的一项)
    /// </summary>
    public class RadioButtonW : RadioButton
    {
        /// <summary>
        /// 该项对应的系统地址
        /// </summary>
        public string Address { get; set; }
    }
}
