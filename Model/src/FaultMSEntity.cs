using System;

namespace Model
{
    /// <summary>
    /// Snapshot of one mode-switch box at a fault, keyed by GroupNo, DateTime and Address. Every
    /// value is a string, so temperatures, valve openings and superheat readings must be parsed by
    /// callers, and null or empty text is possible. Member names and their labels differ in places:
    /// HP1, HP2 and LP2 hold heat-exchanger temperatures, not pressures. Code that fills this class
    /// from another type must map by meaning, not by name. The three discharge temperatures Tps1 to
    /// Tps3 are fixed slots, and any unused slot stays unset.
    /// </summary>
    public class FaultMSEntity
    {
        /// <summary>
        ///机组号
        /// </summary>
        public string GroupNo{get;set;}
        /// <summary>
        ///时间
        /// </summary>
        public string DateTime{get;set;}
        /// <summary>
        ///地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        ///(T2A)室内机热交温度1(℃)
        /// </summary>
        public string HP1 { get; set; }
        /// <summary>
        ///(T2A2)室内机热交温度2(℃)
        /// </summary>
        public string HP2 { get; set; }
        /// <summary>
        ///(T2B)室内机热交温度2(℃)
        /// </summary>
        public string LP2 { get; set; }
        /// <summary>
        ///(Tm1)室内机吸气温度1(℃)
        /// </summary>
        public string Tm1 { get; set; }
        /// <summary>
        ///(Tm2)室内机吸气温度2(℃)
        /// </summary>
        public string Tm2 { get; set; }
        /// <summary>
        ///(Tm3)室内机液管温度(℃)
        /// </summary>
        public string Tm3 { get; set; }
        /// <summary>
        ///(EXV)室内机膨胀阀开度(Pls)
        /// </summary>
        public string EXV { get; set; }
        /// <summary>
        ///(SVP)液旁通电磁阀开关状态
        /// </summary>
        public string SVP { get; set; }
        /// <summary>
        ///(SVMC)气旁通电磁阀开关状态
        /// </summary>
        public string SVMC { get; set; }
        /// <summary>
        ///(SVME)吸气电磁阀开关状态
        /// </summary>
        public string SVME { get; set; }
        /// <summary>
        ///(INV1+DSH)室内机过热度1
        /// </summary>
        public string INV1_DSH { get; set; }
        /// <summary>
        ///(ACSH)室内机故障分解功能吸气过热度
        /// </summary>
        public string ACSH { get; set; }
        /// <summary>
        ///SSH
        /// </summary>
        public string SSH { get; set; }
        /// <summary>
        ///(T1)TPS1实际排气温度(℃)
        /// </summary>
        public string Tps1 { get; set; }
        /// <summary>
        ///(T2)TPS2实际排气温度(℃)
        /// </summary>
        public string Tps2 { get; set; }
        /// <summary>
        ///(T3)TPS3实际排气温度(℃)
        /// </summary>
        public string Tps3 { get; set; }
        /// <summary>
        ///(SH)室内机过热度
        /// </summary>
        public string DSH { get; set; }
        /// <summary>
        ///(DSC)MS/S气旁通阀开度
        /// </summary>
        public string MDC_SH { get; set; }
        /// <summary>
        ///(Tc)MS/S冷凝温度(℃)
        /// </summary>
        public string Tc { get; set; }
        /// <summary>
        ///(Te)MS/S蒸发温度(℃)
        /// </summary>
        public string Te { get; set; }
    }
}
