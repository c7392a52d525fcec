using System;
using System.Windows.Forms;

namespace RefriSystemUnit.XDL
{
    public class XDL_ODU : UserControl
    {
    }
}
