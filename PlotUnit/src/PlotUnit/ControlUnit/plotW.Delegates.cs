/*
 * Adds to the plotW control a dictionary shared by every instance, mapping strings to integers,
 * and two delegate types matching mouse event handlers.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.PowerPacks;

namespace PlotUnit.ControlUnit
{
    public partial class plotW : UserControl, CommonUnit.ControlUnit.InterfaceLanguageText
    {
        /// <summary>
        /// Static, so all plotW controls read and write this one map.
        /// </summary>
        public static Dictionary<string, int> X_FrameNoC = new Dictionary<string, int>();

        /// <summary>
        /// Same signature as MouseEventHandler.
        /// </summary>
        public delegate void TitleMouseDown(object sender, MouseEventArgs e);

        public delegate void TitleMouseMove(object sender, MouseEventArgs e);
    }
}
