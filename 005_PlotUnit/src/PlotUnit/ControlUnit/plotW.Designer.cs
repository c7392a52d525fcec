using System.Collections;

namespace PlotUnit.ControlUnit
{
    partial class plotW
    {
        public void SetLanguageValue(Hashtable ht)
        {
        }
    }
}
