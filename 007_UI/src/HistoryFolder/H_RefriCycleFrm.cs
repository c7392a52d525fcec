using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;
using RefriCycleUnit.Common;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史冷媒循环视图
    /// </summary>
    public partial class H_RefriCycleFrm : Form
    {
        private static H_RefriCycleFrm instance;

        public static H_RefriCycleFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_RefriCycleFrm();
            }
            return instance;
        }

        public FrmLeftBtnW SysStaBtn { get; set; }
        public FrmLeftBtnW RefriSysBtn { get; set; }
        public FrmLeftBtnW RefriCycleBtn { get; set; }
        public FrmLeftBtnW GraphsChartBtn { get; set; }
        public FrmLeftBtnW CodeListBtn { get; set; }
        public FrmLeftBtnW ListDataBtn { get; set; }

        public H_PlayBT PlybtClk { get; set; }

        public Label HisMainFrNoTxb { get; set; }

        public Label HisMainDateTxb { get; set; }

        public void RefreshData()
        {
        }

        public RefriCycleW refriCycleW1 { get; } = new RefriCycleW();
    }
}
