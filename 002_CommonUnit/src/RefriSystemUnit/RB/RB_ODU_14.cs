using System;
using System.Windows.Forms;

namespace RefriSystemUnit.RB
{
    public class RB_ODU_14 : UserControl
    {
    }
}
