using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 导出数据窗体
    /// </summary>
    public partial class S_ExportFileFrm : Form
    {
        private static S_ExportFileFrm instance;

        public static S_ExportFileFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new S_ExportFileFrm();
            }
            return instance;
        }
    }
}
