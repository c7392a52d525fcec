using System;

namespace Model
{
    /// <summary>
    /// Snapshot of one outdoor unit at a fault, keyed by GroupNo, DateTime and Address. It has
    /// wider fixed slots than the other outdoor snapshot types: three compressor speeds and
    /// currents, two liquid-pipe temperatures T3A and T3C, T5 and T6, and the valve states SV3a to
    /// SV3e and SV4 to SV8. A unit with fewer parts leaves the unused members unset, so readers
    /// must treat null as "not present", not as zero. Every value, including DateTime, is a string
    /// with no parsing or range check here. Ordering by time or comparing pressures therefore needs
    /// explicit conversion, and text order of numbers differs from numeric order; for example "10"
    /// sorts before "9". Members with the same label, such as the valve states or T71 to T73, are
    /// still separate values, and nothing copies one into another. Code that converts between this
    /// type and the other outdoor snapshots must skip or default the members that only this type
    /// has.
    /// </summary>
    public class FaultRHSOutDoorEntity
    {
        /// <summary>
        ///机组号
        /// </summary>
        public string GroupNo { get; set; }
        /// <summary>
        ///时间
        /// </summary>
        public string DateTime { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        ///机型
        /// </summary>
        public string strType{get;set;}
        /// <summary>
        ///HP总容量
        /// </summary>
        public string TotalTon { get; set; }
        /// <summary>
        ///室外机需求代码
        /// </summary>
        public string ODUDemand { get; set; }
        /// <summary>
        ///开停机
        /// </summary>
        public string Onoff { get; set; }
        /// <summary>
        ///故障代码
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        ///制冷制热
        /// </summary>
        public string Mode{get;set;}
        /// <summary>
        ///夜间静音
        /// </summary>
        public string NightSilent { get; set; }
        /// <summary>
        ///模式切换阶段 
        /// </summary>
        public string Modechangesignal { get; set; }
        /// <summary>
        ///PI功能调整 
        /// </summary>
        public string PI { get; set; }
        /// <summary>
        ///室外机温度（T4）(℃)
        /// </summary>
        public string T4 { get; set; }
        /// <summary>
        ///高压压力(MPa)
        /// </summary>
        public string HP { get; set; }
        /// <summary>
        ///低压压力(MPa)
        /// </summary>
        public string LP { get; set; }
        /// <summary>
        ///(INV)开机数量(代)
        /// </summary>
        public string INQty { get; set; }
        /// <summary>
        ///(INVQ)/1压缩机频率(RPS)
        /// </summary>
        public string INV1RPS { get; set; }
        /// <summary>
        ///(INVQ)/2压缩机频率(RPS)
        /// </summary>
        public string INV2RPS { get; set; }
        /// <summary>
        ///(INVQ)/3压缩机频率(RPS)
        /// </summary>
        public string INV3RPS { get; set; }
        /// <summary>
        ///FF频率 
        /// </summary>
        public string FF { get; set; }
        /// <summary>
        ///(IT1)/1压缩机电流(A)
        /// </summary>
        public string Current1 { get; set; }
        /// <summary>
        ///(IT1)/2压缩机电流(A)
        /// </summary>
        public string Current2 { get; set; }
        /// <summary>
        ///(IT1)/3压缩机电流(A)
        /// </summary>
        public string Current3 { get; set; }
        /// <summary>
        ///(CRANK1)油加热状态
        /// </summary>
        public string CRANK1 { get; set; }
        /// <summary>
        ///(CRANK2)油加热状态
        /// </summary>
        public string CRANK2 { get; set; }
        /// <summary>
        ///(HEXStep)电子膨胀阀级数
        /// </summary>
        public string HEXStep { get; set; }
        /// <summary>
        ///(Fan)风机状态
        /// </summary>
        public string Fan1 { get; set; }
        /// <summary>
        ///(Fan)风机状态
        /// </summary>	
        public string Fan2 { get; set; }
        /// <summary>
        ///冷凝温度TC
        /// </summary>
        public string Tc { get; set; }
        /// <summary>
        ///蒸发温度TE1
        /// </summary>
        public string Te { get; set; }
        /// <summary>
        ///室外机回气压力TE2
        /// </summary>
        public string T71 { get; set; }
        /// <summary>
        ///室外机回气压力TE2
        /// </summary>
        public string T72 { get; set; }
        /// <summary>
        ///室外机回气压力TE2
        /// </summary>
        public string T73 { get; set; }
        /// <summary>
        ///室外机回气压力TE2
        /// </summary>
        public string Tf { get; set; }
        /// <summary>
        ///室内机液管
        /// </summary>
        public string T3A { get; set; }
        /// <summary>
        ///室内机液管
        /// </summary>
        public string T3C { get; set; }
        /// <summary>
        ///委外机超高压
        /// </summary>
        public string T5 { get; set; }
        /// <summary>
        ///委外机超高压
        /// </summary>
        public string T6 { get; set; }
        /// <summary>
        ///室外机温度
        /// </summary>
        public string T7 { get; set; }
        /// <summary>
        ///四通阀状态
        /// </summary>
        public string SV3a { get; set; }
        /// <summary>
        ///四通阀状态
        /// </summary>
        public string SV3b { get; set; }
        /// <summary>
        ///四通阀状态
        /// </summary>
        public string SV3c { get; set; }
        /// <summary>
        ///四通阀状态
        /// </summary>
        public string SV3d { get; set; }
        /// <summary>
        ///四通阀状态
        /// </summary>
        public string SV3e { get; set; }
        /// <summary>
        ///四通阀状态
        /// </summary>
        public string SV4 { get; set; }
        /// <summary>
        ///均压阀状态
        /// </summary>
        public string SV5 { get; set; }
        /// <summary>
        ///储液罐 液管电磁阀状态
        /// </summary>
        public string SV6 { get; set; }
        /// <summary>
        ///储液罐 均压电磁阀状态
        /// </summary>
        public string SV7 { get; set; }
        /// <summary>
        ///储液罐 吸气电磁阀状态
        /// </summary>
        public string SV8 { get; set; }
        /// <summary>
        ///液管电磁阀状态
        /// </summary>
        public string ST1 { get; set; }
    }
}
