using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI
{
    /// <summary>
    /// MS检测主窗体
    /// </summary>
    public partial class MainFrmbyMS : Form
    {
        public InletMFrm inletMFrm { get; set; }
    }
}
