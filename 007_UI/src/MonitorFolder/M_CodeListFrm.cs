using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 故障代码列表视图
    /// </summary>
    public partial class M_CodeListFrm : Form
    {
        private static M_CodeListFrm instance;

        public static M_CodeListFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_CodeListFrm();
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

        public void subResetForm()
        {
        }

        public void subDisplayHelp(string code)
        {
        }
    }
}
