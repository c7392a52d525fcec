using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI
{
    /// <summary>
    /// 诊断结果窗体
    /// </summary>
    public partial class DiagnosisResult : Form
    {
        public DiagnosisResult(string result)
        {
        }
    }
}
