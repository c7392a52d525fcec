using System;
using System.Collections;
using System.Windows.Forms;

namespace RefriCycleUnit.Common
{
    public class RefriCycleInDoorW : UserControl, InterfaceLanguageTextRefiCycle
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
