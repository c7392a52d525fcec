/*
 * An outdoor-unit box with 29 parameters: the 25 of RB_ODU plus a second group, CF2, T72, Ele2 and
 * CRANK2. Display is done by RefriSysUnitW.
 */
using System;
using System.Windows.Forms;

namespace RefriSystemUnit.RB
{
    /// <summary>
    /// 热泵系统 14HP 室外机(2台压缩机)
    /// </summary>
    public class RB_ODU_14 : RefriSysUnitW
    {
        public RB_ODU_14()
            : base(new string[] { "HP", "LP", "TC", "TE", "OET", "CT", "T5", "T6", "T7", "EXV1", "EXV2", "ST1Sta", "CFT",
            "SV1", "SV2", "SV3", "SV4", "SV5", "SV6", "SV7", "SV8",
            "CF1", "T71", "Ele1", "CRANK1", "CF2", "T72", "Ele2", "CRANK2" })
        {
        }
    }
}
