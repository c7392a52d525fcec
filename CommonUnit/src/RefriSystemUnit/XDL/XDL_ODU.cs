/*
 * Outdoor-unit control for the XDL system type. It only passes its fixed list of 25 parameter keys
 * to the RefriSysUnitW base constructor.
 */
using System;
using System.Windows.Forms;

namespace RefriSystemUnit.XDL
{
    /// <summary>
    /// 小多联系统室外机(1台压缩机)
    /// </summary>
    public class XDL_ODU : RefriSysUnitW
    {
        public XDL_ODU()
            : base(new string[] { "HP", "LP", "TC", "TE", "OET", "CT", "T5", "T6", "T7", "EXV1", "EXV2", "ST1Sta", "CFT",
            "SV1", "SV2", "SV3", "SV4", "SV5", "SV6", "SV7", "SV8",
            "CF1", "T71", "Ele1", "CRANK1" })
        {
        }
    }
}
