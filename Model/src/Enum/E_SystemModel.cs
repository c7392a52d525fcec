using System;
using System.ComponentModel;

namespace Model.Enum
{
    /// <summary>
    /// 系统模块
    /// </summary>
    public enum E_SystemModel
    {
        /// <summary>
        /// 自动
        /// </summary>
        [Description("自动")]
        AUTO = 0,
        /// <summary>
        /// 热回收
        /// </summary>
        [Description("热回收")]
        RHS,
        /// <summary>
        /// 热泵
        /// </summary>
        [Description("热泵")]
        RB,
        /// <summary>
        /// 小多联
        /// </summary>
        [Description("小多联")]
        XDL,
        /// <summary>
        /// V4+R热回收
        /// </summary>
        [Description("V4+R热回收")]
        SelectModelAutomaticlly,
        /// <summary>
        /// V4+R热泵
        /// </summary>
        [Description("V4+R热泵")]
        V4_RRB,
        MSModel,
        PMV104,
        B2MULTIB,
        Cool,
        Heat,
        Defrost,
        IndoorSingle,
        Luna,
        VanGogh,
        Craterlak,
        Gemini,
        Gelato,
        Phoenix
    }
    /// <summary>
    /// Variant selector with no AUTO member. Its numbering starts at 1, so RHS is 1, RB is 2, XDL
    /// is 3, V4_RRHS is 4 and V4_RRB is 5. For RHS, RB and XDL these match the values of the same
    /// names in E_SystemModel. The V4+R heat-recovery variant, however, is 4 here but is carried by
    /// SelectModelAutomaticlly in E_SystemModel, so cast by value only after checking which member
    /// you get.
    /// </summary>
    public enum E_SystemSmallModel
    {
        /// <summary>
        /// 热回收
        /// </summary>
        [Description("热回收")]
        RHS = 1,
        /// <summary>
        /// 热泵
        /// </summary>
        [Description("热泵")]
        RB,
        /// <summary>
        /// 小多联
        /// </summary>
        [Description("小多联")]
        XDL,
        /// <summary>
        /// V4+R热回收
        /// </summary>
        [Description("V4+R热回收")]
        V4_RRHS,
        /// <summary>
        /// V4+R热泵
        /// </summary>
        [Description("V4+R热泵")]
        V4_RRB
    }
}
