using System;

namespace Model.Language.Table
{
    /// <summary>
    /// 开关状态
    /// </summary>
    public enum E_OnOff
    {
        OFF = 0,
        ON
    }
    /// <summary>
    /// 位标识
    /// </summary>
    public enum E_YOrN
    {
        N = 0,
        Y
    }
    /// <summary>
    /// 系统运行模式(与E_RunModel取值一致)
    /// </summary>
    public enum E_RunModelA
    {
        Stop = 0,
        供热 = 3,
        除霜,
        供热回油
    }
    /// <summary>
    /// 室内机运行模式(与E_IDURunModel取值一致)
    /// </summary>
    public enum E_RunModelI
    {
        自动 = 4
    }
    /// <summary>
    /// 风速控制方式
    /// </summary>
    public enum E_WindSpeedModel
    {
        Auto = 0,
        Manual,
        Pulse
    }
    /// <summary>
    /// 风速档位(显示码：7自动，1低，3中，5高，与MonitorBusiness.GetWSPStr一致)
    /// </summary>
    public enum E_WindSpeedPulse
    {
        SpeedCodeMax = 7,
        Speed0110 = 1,
        Speed0120 = 3,
        Speed0140 = 5,
        Pulse
    }
    /// <summary>
    /// 协议中的风速码(3位：7即最大码为自动，1低，2中，4高)
    /// </summary>
    public enum E_WindSpeedSource
    {
        SpeedCodeMax = 7,
        Speed0110 = 1,
        Speed0120 = 2,
        Speed0140 = 4
    }
    /// <summary>
    /// 数据缺省值
    /// </summary>
    public enum E_DataDefault
    {
        None = 0
    }
    /// <summary>
    /// 锁定操作
    /// </summary>
    public enum E_LockOp
    {
        Unlock = 0,
        Lock
    }
    /// <summary>
    /// 压力单位(与配置CUnit一致)
    /// </summary>
    public enum E_Unit
    {
        CNum = 0
    }
    /// <summary>
    /// MS温度查表类型
    /// </summary>
    public enum M_IT_Code
    {
        HIGT,
        LOW
    }
}
