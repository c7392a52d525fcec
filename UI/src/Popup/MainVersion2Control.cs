/*
 * Reuses MainControl's layout and selection, adding a diagnosis action code and a colour setter
 * for the save button.
 */
using System.Windows.Media;

namespace Popup
{
    /// <summary>
    /// 诊断的快捷弹出菜单(WPF)：选项0 允许诊断(动作1)，1 禁止诊断(动作2)
    /// </summary>
    public class MainVersion2Control : MainControl
    {
        public int GetDiagnosisAction()
        {
            return selectedIndex + 1;
        }

        public void BTNSaveColor(Color color)
        {
            saveButton.Background = new SolidColorBrush(color);
        }
    }
}
