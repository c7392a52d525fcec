using System;

namespace Model.Enum
{
    /// <summary>
    /// The stored integer values are Celsius = 0 and Fahrenheit = 1, and 0 is also the default
    /// value of the enum.
    /// </summary>
    public enum E_Temperature
    {
        /// <summary>
        /// 摄氏度
        /// </summary>
        Celsius = 0,
        /// <summary>
        /// 华氏度
        /// </summary>
        Fahrenheit,
        C = Celsius,
        Centigrade = Celsius,
        摄氏 = Celsius
    }
    /// <summary>
    /// The stored integer values are MPA = 0 and PSI = 1, and MPA is the default value of the enum.
    /// </summary>
    public enum E_Pressure
    {        
        /// <summary>
        /// MPa
        /// </summary>
        MPA = 0,
        /// <summary>
        /// 磅每平方英寸
        /// </summary>
        PSI,
        Mp = MPA,
        Psi = PSI,
        MPa = MPA,
        eMPaG = MPA,
        ExpansionValue = MPA
    }
}
