using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;
using RefriCycleUnit.Common;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 冷媒循环视图
    /// </summary>
    public partial class M_RefriCycleFrm : Form
    {
        private static M_RefriCycleFrm instance;

        public static M_RefriCycleFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_RefriCycleFrm();
            }
            return instance;
        }

        public FrmLeftBtnW SysStaBtn { get; set; }
        public FrmLeftBtnW RefriSysBtn { get; set; }
        public FrmLeftBtnW RefriCycleBtn { get; set; }
        public FrmLeftBtnW GraphsChartBtn { get; set; }
        public FrmLeftBtnW CodeListBtn { get; set; }
        public FrmLeftBtnW ListDataBtn { get; set; }
        public FrmLeftBtnW FaultBtn { get; set; }

        public RefriCycleW refriCycleW1 { get; } = new RefriCycleW();
    }
}
