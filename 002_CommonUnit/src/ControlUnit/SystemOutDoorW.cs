using System;
using System.Collections;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    public class SystemOutDoorW : UserControl, InterfaceLanguageText
    {
        public void SetLanguageValue(Hashtable ht)
        {
        }
    }
}
