using System;
using System.Windows.Forms;

namespace RefriSystemUnit.RHS
{
    public class RHS_ODU_20_28 : UserControl
    {
    }
}
