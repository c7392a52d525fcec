using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;
using RefriSystemUnit;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 冷媒系统视图
    /// </summary>
    public partial class M_RefriSystemFrm : Form
    {
        private static M_RefriSystemFrm instance;

        public static M_RefriSystemFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_RefriSystemFrm();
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

        public RefriSystemW refriSystemW { get; } = new RefriSystemW();
    }
}
