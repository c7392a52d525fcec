using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 列表数据视图
    /// </summary>
    public partial class M_ListDataFrm : Form
    {
        private static M_ListDataFrm instance;

        public static M_ListDataFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_ListDataFrm();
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
    }
}
