using System;

namespace Model
{
    /// <summary>
    /// Snapshot of one outdoor unit at a fault, keyed by GroupNo, DateTime and Address. Every
    /// member is a string, including the time, the pressures, the temperatures, the compressor
    /// speeds and currents, and so readings are held as text exactly as they are given. Code that
    /// compares, sorts or adds these values must parse them first and must decide what to do with
    /// null, empty or non-numeric text, because nothing here checks or converts them. DateTime is a
    /// string here, not System.DateTime, so ordering by it is text ordering unless it is parsed.
    /// The slots for two compressors, two oil heaters and two fans are fixed, and a unit with fewer
    /// of them leaves the extra members unset. Tc, Te, T71, T72, Tf, T3, T5 and T7 are separate
    /// members, and a value put in one is never copied to another.
    /// </summary>
    public class FaultHPOutDoorEntity
    {
        /// <summary>
        /// 机组号
        /// </summary>
        public string GroupNo { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string DateTime { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 机型
        /// </summary>
        public string strType { get; set; }
        /// <summary>
        /// HP总容量
        /// </summary>
        public string TotalTon { get; set; }
        /// <summary>
        /// 室外机需求代码
        /// </summary>
        public string ODUDemand { get; set; }
        /// <summary>
        /// 开停机
        /// </summary>
        public string Onoff { get; set; }
        /// <summary>
        /// 故障代码
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// 制冷制热
        /// </summary>
        public string Mode { get; set; }
        /// <summary>
        /// 夜间静音
        /// </summary>
        public string NightSilent { get; set; }
        /// <summary>
        /// 室外机温度（T4）(℃)
        /// </summary>
        public string T4 { get; set; }
        /// <summary>
        /// 高压压力(MPa)
        /// </summary>
        public string HP { get; set; }
        /// <summary>
        /// 低压压力(MPa)
        /// </summary>
        public string LP { get; set; }
        /// <summary>
        /// (INV)开机数量(代)
        /// </summary>
        public string INQty { get; set; }
        /// <summary>
        /// (INVQ)/1压缩机频率(RPS)
        /// </summary>
        public string INV1RPS { get; set; }
        /// <summary>
        /// (INVQ)/2压缩机频率(RPS)
        /// </summary>
        public string INV2RPS { get; set; }
        /// <summary>
        /// (INV1)/1压缩机电流(A)
        /// </summary>
        public string Current1 { get; set; }
        /// <summary>
        /// (INV1)/2压缩机电流(A)
        /// </summary>
        public string Current2 { get; set; }
        /// <summary>
        /// (CRANK1)油加热状态
        /// </summary>
        public string CRANK1 { get; set; }
        /// <summary>
        /// (CRANK2)油加热状态
        /// </summary>
        public string CRANK2 { get; set; }
        /// <summary>
        /// (Fan)风机状态
        /// </summary>
        public string Fan1 { get; set; }
        /// <summary>
        /// (Fan)风机状态
        /// </summary>
        public string Fan2 { get; set; }
        /// <summary>
        /// 冷凝温度TC
        /// </summary>
        public string Tc { get; set; }
        /// <summary>
        /// 蒸发温度TE1
        /// </summary>
        public string Te { get; set; }
        /// <summary>
        /// 室外机回气压力TE2
        /// </summary>
        public string T71 { get; set; }
        /// <summary>
        /// 室外机回气压力TE2
        /// </summary>
        public string T72 { get; set; }
        /// <summary>
        /// 室外机回气压力TE2
        /// </summary>
        public string Tf { get; set; }
        /// <summary>
        ///室内机液管
        /// </summary>
        public string T3 { get; set; }
        /// <summary>
        ///委外机超高压
        /// </summary>
        public string T5 { get; set; }
        /// <summary>
        ///室外机温度
        /// </summary>
        public string T7 { get; set; }
        /// <summary>
        ///膨胀阀开度 
        /// </summary>
        public string EXVAB { get; set; }
        /// <summary>
        ///电子膨胀阀开度
        /// </summary>
        public string EXC { get; set; }
        /// <summary>
        ///四通阀状态
        /// </summary>
        public string SV4 { get; set; }
        /// <summary>
        ///均压阀状态
        /// </summary>
        public string SV7 { get; set; }
        /// <summary>
        ///液管电磁阀状态
        /// </summary>
        public string ST1 { get; set; }
    }
}
