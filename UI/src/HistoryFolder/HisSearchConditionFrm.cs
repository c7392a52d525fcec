/*
 * Form for history search conditions; its constructor does no setup.
 */
using System;
using System.Windows.Forms;
using CommonUnit.ControlUnit;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史查询条件窗体
    /// </summary>
    public partial class HisSearchConditionFrm : Form
    {
        public HisSearchConditionFrm()
        {
        }
    }
}
