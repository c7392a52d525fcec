using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 系统状态视图
    /// </summary>
    public partial class M_SystemStatusFrm : Form
    {
        private static M_SystemStatusFrm instance;

        public static M_SystemStatusFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_SystemStatusFrm();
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

        public ControlCommandsUnit controlCommandsUnit1 { get; } = new ControlCommandsUnit();
    }
}
