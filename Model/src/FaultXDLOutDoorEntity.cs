using System;

namespace Model
{
    /// <summary>
    /// Outdoor-unit fault snapshot with single-compressor slots; all values are strings.
    /// </summary>
    public class FaultXDLOutDoorEntity
    {
        /// <summary>
        /// Group number kept as text.
        /// </summary>
        public string GroupNo { get; set; }
        /// <summary>
        ///时间
        /// </summary>
        public string DateTime { get; set; }
        /// <summary>
        ///地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        ///机型
        /// </summary>
        public string strType { get; set; }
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
        public string Mode { get; set; }
        /// <summary>
        ///室外机温度（T4）(℃)
        /// </summary>
        public string T4 { get; set; }
        /// <summary>
        ///高压压力(MPa)
        /// </summary>
        public string HP { get; set; }
        /// <summary>
        ///(INV)开机数量(代)
        /// </summary>
        public string INQty { get; set; }
        /// <summary>
        ///(INVQ)/1压缩机频率(RPS)
        /// </summary>
        public string INV1RPS { get; set; }
        /// <summary>
        ///(INV1)/1压缩机电流(A)
        /// </summary>
        public string Current1 { get; set; }
        /// <summary>
        ///(CRANK1)油加热状态
        /// </summary>
        public string CRANK1 { get; set; }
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
        ///委外机超高压
        /// </summary>
        public string T5 { get; set; }
        /// <summary>
        ///室外机温度
        /// </summary>
        public string Tf { get; set; }
        /// <summary>
        /// Both members are plain text; nothing here links them to other members.
        /// </summary>
        public string T3{get;set;}
        /// <summary>
        /// Only one expansion valve slot exists in this snapshot.
        /// </summary>
        public string EXV1 { get; set; }
        /// <summary>
        ///四通阀状态
        /// </summary>
        public string SV4 { get; set; }
        /// <summary>
        ///均压阀状态
        /// </summary>
        public string SV5 { get; set; }
        /// <summary>
        ///液管电磁阀状态
        /// </summary>
        public string SV6 { get; set; }
        /// <summary>
        ///液管电磁阀状态
        /// </summary>
        public string ST1 { get; set;
        }
}
}
