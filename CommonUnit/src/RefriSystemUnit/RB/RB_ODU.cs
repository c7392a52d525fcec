/*
 * An outdoor-unit box that lists 25 parameters, with a single CF, T7x, Ele and CRANK group. All
 * layout and value reading are done by RefriSysUnitW.
 */
using System;
using System.Windows.Forms;

namespace RefriSystemUnit.RB
{
    /// <summary>
    /// 热泵系统 8-12HP 室外机(1台压缩机)
    /// </summary>
    public class RB_ODU : RefriSysUnitW
    {
        public RB_ODU()
            : base(new string[] { "HP", "LP", "TC", "TE", "OET", "CT", "T5", "T6", "T7", "EXV1", "EXV2", "ST1Sta", "CFT",
            "SV1", "SV2", "SV3", "SV4", "SV5", "SV6", "SV7", "SV8",
            "CF1", "T71", "Ele1", "CRANK1" })
        {
        }
    }
}
