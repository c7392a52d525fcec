using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 曲线视图(独立窗体)
    /// </summary>
    public partial class M_GraphsChartFrm : Form
    {
        private static M_GraphsChartFrm instance;

        public static M_GraphsChartFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_GraphsChartFrm();
            }
            return instance;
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
