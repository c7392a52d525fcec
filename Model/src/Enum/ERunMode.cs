/*
 * Run-mode values start at 2. Values 0 and 1 have no member here.
 */
using System;

namespace Model.Enum
{
    /// <summary>
    /// 系统运行模式(与E_RunModel取值一致)
    /// </summary>
    public enum ERunMode
    {
        制冷 = 2,
        制热 = 3,
        制冷静止 = 4,
        制冷主导 = 5,
        制热主导 = 6,
        制热静止 = 7
    }
}
