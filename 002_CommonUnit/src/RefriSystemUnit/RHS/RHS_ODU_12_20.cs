using System;
using System.Windows.Forms;

namespace RefriSystemUnit.RHS
{
    public class RHS_ODU_12_20 : UserControl
    {
    }
}
