using System;
using System.Windows.Forms;

namespace RefriSystemUnit.MS
{
    public class RHS_MS : UserControl
    {
    }
}
