using System;
using System.Collections;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    public class ControlCommandsUnit : UserControl, InterfaceLanguageText
    {
        public void SetLanguageValue(Hashtable ht)
        {
        }

        public void tempchg(string flag)
        {
        }
    }
}
