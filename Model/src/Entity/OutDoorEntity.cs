using System;

namespace Model.Entity
{
    /// <summary>
    /// Live readings of one outdoor unit; serializable for storage.
    /// </summary>
    [Serializable]
    public class OutDoorEntity
    {
        /// <summary>
        /// 是否检到数据
        /// </summary>
        public bool DataHave { get; set; }
        /// <summary>
        /// Marks the header unit; nothing here stops several units from being marked.
        /// </summary>
        public bool IsHeader { get; set; }
        /// <summary>
        /// 接口板名字
        /// </summary>
        public string OutDoorName { get; set; }

        /// <summary>
        /// Free-text model name, separate from the OutDoorModel enumeration.
        /// </summary>
        public string Model { get; set; }
        /// <summary>
        /// 运行模式
        /// </summary>
        public int ODURunModel { get; set; }

        /// <summary>
        /// Typed model; its default is the enumeration member with value zero.
        /// </summary>
        public Model.Enum.E_OutDoorModel OutDoorModel { get; set; }
        /// <summary>
        /// 室外机容量
        /// </summary>
        public string ODUTs { get; set; }

        /// <summary>
        /// Capacity as an integer, unlike the string ODUTs and ODUTon.
        /// </summary>
        public int OutDoorHP { get; set; }
        /// <summary>
        /// Text only; no ordering is applied here.
        /// </summary>
        public string Priority { get; set; }
        /// <summary>
        /// 机型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Per-compressor values as text; unused slots stay null.
        /// </summary>
        public string Comp1 { get; set; }
        public string Comp2 { get; set; }
        public string Comp3 { get; set; }
        /// <summary>
        /// 故障代码
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// Record identifier; zero until set.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Frame number of the reading.
        /// </summary>
        public int FrameNo { get; set; }

        /// <summary>
        /// Address of the refrigerant system the unit belongs to.
        /// </summary>
        public int RefSys_Address { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public int Address { get; set; }

        /// <summary>
        /// System.DateTime; unset is DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Readings are kept as text; callers parse them.
        /// </summary>
        public string OET { get; set; }

        /// <summary>
        /// String reading, may be null.
        /// </summary>
        public string CT { get; set; }
        /// <summary>
        /// 室内机液管
        /// </summary>
        public string T3A { get; set; }
        /// <summary>
        /// 室内机液管
        /// </summary>
        public string T3C { get; set; }

        /// <summary>
        /// Fixed slots Ele1 to Ele5; unused ones stay null.
        /// </summary>
        public string Ele1 { get; set; }

        public string Ele2 { get; set; }

        public string Ele3 { get; set; }

        public string Ele4 { get; set; }

        public string Ele5 { get; set; }
        /// <summary>
        /// 委外机超高压
        /// </summary>
        public string T71 { get; set; }
        /// <summary>
        /// 威威机均流量
        /// </summary>
        public string T72 { get; set; }
        /// <summary>
        /// 威威机均流量
        /// </summary>
        public string T73 { get; set; }
        /// <summary>
        /// 威威机均流量
        /// </summary>
        public string T74 { get; set; }
        /// <summary>
        /// 威威机均流量
        /// </summary>
        public string T75 { get; set; }

        /// <summary>
        /// String reading, may be null.
        /// </summary>
        public string CFT { get; set; }
        /// <summary>
        /// 油平衡率
        /// </summary>
        public string TC { get; set; }
        /// <summary>
        /// 油平衡率
        /// </summary>
        public string TE { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string HP { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string LP { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string MHP { get; set; }
        /// <summary>
        /// 室外机容量
        /// </summary>
        public string ODUTon { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string RER { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string SPS { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string MutSta { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string MSPRO { get; set; }

        /// <summary>
        /// String reading, may be null.
        /// </summary>
        public string CPDT { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string NMS { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string CODQ { get; set; }
        /// <summary>
        /// 实际容量
        /// </summary>
        public string UPSta { get; set; }
        /// <summary>
        /// 风机状态
        /// </summary>
        public string CF1 { get; set; }
        /// <summary>
        /// 风机状态
        /// </summary>
        public string CF2 { get; set; }
        /// <summary>
        /// 风机状态
        /// </summary>
        public string CF3 { get; set; }
        /// <summary>
        /// 电子膨胀阀开度
        /// </summary>
        public string EXV1 { get; set; }
        /// <summary>
        /// 电子膨胀阀开度
        /// </summary>
        public string EXV2 { get; set; }
        /// <summary>
        /// 水温度传感器连接状态
        /// </summary>
        public string WSG1 { get; set; }
        /// <summary>
        /// 水温度传感器连接状态
        /// </summary>
        public string WSG2 { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV1 { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV2 { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV3 { get; set; }
        /// <summary>
        /// 均压阀状态
        /// </summary>
        public string SV4 { get; set; }
        /// <summary>
        /// 储液罐 液管电磁阀状态
        /// </summary>
        public string SV5 { get; set; }
        /// <summary>
        /// 储液罐 均压电磁阀状态
        /// </summary>
        public string SV6 { get; set; }
        /// <summary>
        /// 储液罐 吸气电磁阀状态
        /// </summary>
        public string SV7 { get; set; }
        /// <summary>
        /// 储液罐 吸气电磁阀状态
        /// </summary>
        public string SV8 { get; set; }
        /// <summary>
        /// 液管电磁阀状态
        /// </summary>
        public string ST1Sta { get; set; }

        /// <summary>
        /// Fixed slots ST1Sta to ST3Sta.
        /// </summary>
        public string ST2Sta { get; set; }

        /// <summary>
        /// Null when not reported.
        /// </summary>
        public string ST3Sta { get; set; }

        /// <summary>
        /// String reading, may be null.
        /// </summary>
        public string SVC { get; set; }
        /// <summary>
        /// 油加热状态
        /// </summary>
        public string CRANK1 { get; set; }
        /// <summary>
        /// 油加热状态
        /// </summary>
        public string CRANK2 { get; set; }
        /// <summary>
        /// 委外机超高压
        /// </summary>
        public string T5 { get; set; }
        /// <summary>
        /// 委外机超高压
        /// </summary>
        public string T6 { get; set; }
        /// <summary>
        /// 室外机温度
        /// </summary>
        public string T7 { get; set; }

        /// <summary>
        /// String reading, may be null.
        /// </summary>
        public string HRHE { get; set; }
        /// <summary>
        /// 室外机是否存在
        /// </summary>
        public string ODUHave { get; set; }
        /// <summary>
        /// 开停机
        /// </summary>
        public string ONOFF { get; set; }
        /// <summary>
        /// 风机状态
        /// </summary>
        public string Fsta { get; set; }
        /// <summary>
        /// 频率值
        /// </summary>
        public string FP { get; set; }
        /// <summary>
        /// 室外机模块
        /// </summary>
        public string SVModel { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV3a { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV3b { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV3c { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV3d { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV3e { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV5s { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SVAbility { get; set; }
        /// <summary>
        /// 室外机型号
        /// </summary>
        public string B_OutModel { get; set; }

        /// <summary>
        /// Text, separate from the integer run modes elsewhere.
        /// </summary>
        public string B_RM { get; set; }
        /// <summary>
        /// 压缩机数量
        /// </summary>
        public int INVCount { get; set; }
    }
}
