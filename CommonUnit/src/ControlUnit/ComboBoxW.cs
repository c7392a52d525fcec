using System;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 自定义下拉框：记录所在行号，可显示当前项的提示
    /// </summary>
    public class ComboBoxW : ComboBox
    {
        private ToolTip toolTip = new ToolTip();

        /// <summary>
        /// 所在行号(曲线参数面板中的行)
        /// </summary>
        public string RowIndex { get; set; }

        /// <summary>
        /// 是否以提示显示当前项的文字
        /// </summary>
        public bool ToolTipShow { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (ToolTipShow)
            {
                toolTip.SetToolTip(this, this.Text);
            }
        }
    }
}
