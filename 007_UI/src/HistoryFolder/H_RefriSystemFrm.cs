using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;
using RefriSystemUnit;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史冷媒系统视图
    /// </summary>
    public partial class H_RefriSystemFrm : Form
    {
        private static H_RefriSystemFrm instance;

        public static H_RefriSystemFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_RefriSystemFrm();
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

        public RefriSystemW refriSystemW { get; } = new RefriSystemW();
    }
}
