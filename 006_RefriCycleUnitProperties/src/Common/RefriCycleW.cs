using System;
using System.Collections;
using System.Windows.Forms;

namespace RefriCycleUnit.Common
{
    public class RefriCycleW : UserControl, InterfaceLanguageTextRefiCycle
    {
        public void SetLanguageValue(Hashtable ht)
        {
        }

        public void PicBoxClick()
        {
        }

        public void autoSwitchWClick()
        {
        }
    }
}
