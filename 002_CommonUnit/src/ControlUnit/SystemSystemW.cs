using System;
using System.Collections;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    public class SystemSystemW : UserControl, InterfaceLanguageText
    {
        public void SetLanguageValue(Hashtable ht)
        {
        }
    }
}
