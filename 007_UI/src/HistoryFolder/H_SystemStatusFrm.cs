using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史系统状态视图
    /// </summary>
    public partial class H_SystemStatusFrm : Form
    {
        private static H_SystemStatusFrm instance;

        public static H_SystemStatusFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_SystemStatusFrm();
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
    }
}
