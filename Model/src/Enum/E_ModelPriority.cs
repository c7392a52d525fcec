using System;

namespace Model.Enum
{
    /// <summary>
    /// 自动选型优先级选项
    /// </summary>
    public enum E_ModelPriority
    {
        /// <summary>
        /// 制热优先
        /// </summary>
        Priority_Heat,
        /// <summary>
        /// 制冷优先
        /// </summary>
        Priority_Cool,
        /// <summary>
        /// 首开优先
        /// </summary>
        Priority_FirstOpen,
        /// <summary>
        /// 只按制热(接线用)
        /// </summary>
        Priority_OnlyHeat,
        /// <summary>
        /// 只按冷制(接线用)
        /// </summary>
        Priority_OnlyCool,
        /// <summary>
        /// IPLV优先
        /// </summary>
        Priority_IPLV
    }
}
