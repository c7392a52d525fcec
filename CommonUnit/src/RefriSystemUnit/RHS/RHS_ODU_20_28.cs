/*
 * An outdoor-unit box with 32 parameters: the 29 of RHS_ODU_12_20 plus CF3, T73 and Ele3, without
 * a CRANK3 entry. Display is done by RefriSysUnitW.
 */
using System;
using System.Windows.Forms;

namespace RefriSystemUnit.RHS
{
    /// <summary>
    /// 热回收系统 20-28HP 室外机(3台压缩机)
    /// </summary>
    public class RHS_ODU_20_28 : RefriSysUnitW
    {
        public RHS_ODU_20_28()
            : base(new string[] { "HP", "LP", "TC", "TE", "OET", "CT", "T5", "T6", "T7", "EXV1", "EXV2", "ST1Sta", "CFT",
            "SV1", "SV2", "SV3", "SV4", "SV5", "SV6", "SV7", "SV8",
            "CF1", "T71", "Ele1", "CRANK1", "CF2", "T72", "Ele2", "CRANK2", "CF3", "T73", "Ele3" })
        {
        }
    }
}
