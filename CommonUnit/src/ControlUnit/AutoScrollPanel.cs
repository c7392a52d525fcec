using System;
using System.Collections;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 自动滚动的面板
    /// </summary>
    public class AutoScrollPanel : Panel, InterfaceLanguageText
    {
        public AutoScrollPanel()
        {
            this.AutoScroll = true;
        }

        public void SetLanguageValue(Hashtable ht)
        {
        }
    }
}
