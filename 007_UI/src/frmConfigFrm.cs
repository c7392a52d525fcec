using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI
{
    /// <summary>
    /// 高级设置窗体
    /// </summary>
    public partial class frmConfigFrm : Form
    {
        public int flag { get; set; }

        public bool boolFromHistory { get; set; }
    }
}
