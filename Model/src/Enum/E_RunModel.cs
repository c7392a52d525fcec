using System;

namespace Model.Enum
{
    /// <summary>
    /// 运行模式
    /// </summary>
    public enum E_RunModel
    {
        /// <summary>
        /// 关机模式
        /// </summary>
        OFF = 0,
        /// <summary>
        /// 送风模式
        /// </summary>
        WIND,
        /// <summary>
        /// 制冷模式
        /// </summary>
        COOL,
        /// <summary>
        /// 制热模式
        /// </summary>
        HEAT,
        /// <summary>
        /// 强制制冷模式
        /// </summary>
        FORCEDCOOL,
        /// <summary>
        /// 主路制冷模式
        /// </summary>
        MAINCOOL,
        /// <summary>
        /// 主路制热模式
        /// </summary>
        MAINHEAT,
        /// <summary>
        /// 强制制热模式
        /// </summary>
        FORCEDHEAT,
        STOP = OFF,
        FAN = WIND,
        AUTO = 4,
        DEHUMIDIFY = 5
    }
    /// <summary>
    /// 运行模式
    /// </summary>
    public enum E_IDURunModel
    {
        /// <summary>
        /// 关机模式
        /// </summary>
        OFF = 0,
        /// <summary>
        /// 送风模式
        /// </summary>
        WIND,
        /// <summary>
        /// 制冷模式
        /// </summary>
        COOL,
        /// <summary>
        /// 制热模式
        /// </summary>
        HEAT,
        /// <summary>
        /// 自动模式
        /// </summary>
        AUTO,
        /// <summary>
        /// 除湿模式
        /// </summary>
        DRY
    }
}
