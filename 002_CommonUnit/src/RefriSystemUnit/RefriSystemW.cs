using System;
using System.Collections;
using System.Windows.Forms;

namespace RefriSystemUnit
{
    public class RefriSystemW : UserControl, InterfaceLanguageTextRefiSys
    {
        public void SetLanguageValue(Hashtable ht)
        {
        }

        public void DropDown()
        {
        }

        public void AutoBtnClick()
        {
        }
    }
}
