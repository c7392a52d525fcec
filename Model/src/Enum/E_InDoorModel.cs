using System;

namespace Model.Enum
{
    /// <summary>
    /// 室内机型
    /// </summary>
    public enum E_InDoorModel
    {
        /// <summary>
        /// 风管
        /// </summary>
        CARRIER_Q4 = 0,
        /// <summary>
        /// This member has no XML summary. Its value is 1, so every member after it depends on its
        /// position; inserting or reordering members shifts the value of all the members that
        /// follow.
        /// </summary>
        CARRIER_G2000P,
        /// <summary>
        /// CARRIER_A5_MID
        /// </summary>
        CARRIER_A5_MID,
        /// <summary>
        /// CARRIER_A5_LOW
        /// </summary>
        CARRIER_A5_LOW,
        /// <summary>
        /// CARRIER_AHU
        /// </summary>
        CARRIER_AHU,
        /// <summary>
        /// CARRIER_HIGH_PRESS
        /// </summary>
        CARRIER_HIGH_PRESS,
        /// <summary>
        /// CARRIER_LOW_Q4
        /// </summary>
        CARRIER_LOW_Q4,
        /// <summary>
        /// CARRIER_DL
        /// </summary>
        CARRIER_DL,
        /// <summary>
        /// CARRIER_DARK
        /// </summary>
        CARRIER_DARK,
        /// <summary>
        /// CARRIER_LIGHT
        /// </summary>
        CARRIER_LIGHT,
        /// <summary>
        /// CARRIER_NEW_FAN
        /// </summary>
        CARRIER_NEW_FAN,
        /// <summary>
        /// CARRIER_ALL_HEAT
        /// </summary>
        CARRIER_ALL_HEAT
    }
    /// <summary>
    /// 室内机型
    /// </summary>
    public enum E_InDoorModelName
    {
        /// <summary>
        /// 风管
        /// </summary>
        CASS = 0,
        /// <summary>
        /// Value 1. The values in E_InDoorModelName follow declaration order from CASS = 0. Its
        /// descriptions do not all match the member names; for example, OA is documented as
        /// wall-mounted.
        /// </summary>
        HWALL,
        /// <summary>
        /// 导管(中)
        /// </summary>
        MDUCT,
        /// <summary>
        /// 导管(大)
        /// </summary>
        LDUCT,
        /// <summary>
        /// 柜式(70HAH,90HAH,36HAL)
        /// </summary>
        VERT,
        /// <summary>
        /// 柜式(48HAH,60HAH)
        /// </summary>
        HDUCT,
        /// <summary>
        /// 四方
        /// </summary>
        CCASS,
        /// <summary>
        /// 暗藏,44HAL,36HAL
        /// </summary>
        UCF,
        /// <summary>
        /// 低静压风管
        /// </summary>
        FLRCR,
        /// <summary>
        /// 高静压风管
        /// </summary>
        LIGHT,
        /// <summary>
        /// 壁挂机
        /// </summary>
        OA,
        /// <summary>
        /// 导管
        /// </summary>
        ERV
    }
    /// <summary>
    /// 室外机型
    /// </summary>
    public enum E_OutDoorModel
    {
        /// <summary>
        /// Value 0. These four members cover only the values 0 to 3.
        /// </summary>
        out_door_0 = 0,
        out_door_1,
        out_door_2,
        out_door_3,
        P4HP
    }
}
