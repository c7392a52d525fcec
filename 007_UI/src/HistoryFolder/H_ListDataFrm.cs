using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史列表数据视图
    /// </summary>
    public partial class H_ListDataFrm : Form
    {
        private static H_ListDataFrm instance;

        public static H_ListDataFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_ListDataFrm();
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
