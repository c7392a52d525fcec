using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史曲线视图(独立窗体)
    /// </summary>
    public partial class H_GraphsChartFrm : Form
    {
        private static H_GraphsChartFrm instance;

        public static H_GraphsChartFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_GraphsChartFrm();
            }
            return instance;
        }

        public void RefreshData()
        {
        }

        public void subSetMainCloseFlag(bool flag)
        {
        }

        public void ChartW1hotkey()
        {
        }

        public void ChartW2hotkey()
        {
        }

        public void SetChartActive()
        {
        }
    }
}
