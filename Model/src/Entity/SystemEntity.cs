using System;

namespace Model.Entity
{
    /// <summary>
    /// Live system-wide readings; serializable for storage.
    /// </summary>
    [Serializable]
    public class SystemEntity
    {
        /// <summary>
        /// Parameterless constructor for serializers; all strings start null.
        /// </summary>
        public SystemEntity() { }

        /// <summary>
        /// Sets the four count fields as given; nothing checks InDoorOperation against
        /// InDoorNumber.
        /// </summary>
        public SystemEntity(string _outDoorTotal, string _outDoorNumber, string _inDootNumber, string _inDoorOperation)
        {
            this.OutDoorTotal = _outDoorTotal;
            this.OutDoorNumber = _outDoorNumber;
            this.InDoorNumber = _inDootNumber;
            this.InDoorOperation = _inDoorOperation;
        }
        #region 系统参数
        /// <summary>
        /// 主机总量
        /// </summary>
        public string OutDoorTotal { get; set; }
        /// <summary>
        /// 主机数
        /// </summary>
        public string OutDoorNumber { get; set; }
        /// <summary>
        /// 室内机总量
        /// </summary>
        public string InDoorNumber { get; set; }
        /// <summary>
        /// 开机台数
        /// </summary>
        public string InDoorOperation { get; set; }

        /// <summary>
        /// Record identifier; zero until set.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// False until data is filled in.
        /// </summary>
        public bool DataHave { get; set; }

        /// <summary>
        /// Frame number of the reading.
        /// </summary>
        public int FrameNo { get; set; }

        /// <summary>
        /// Address of the refrigerant system.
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
        /// 平均制冷中间温度(T2)(℃)
        /// </summary>
        public string T2Ave { get; set; }
        /// <summary>
        /// 制冷运转平均你制冷中间温度(T2A)(℃)
        /// </summary>
        public string T2AAve { get; set; }
        /// <summary>
        /// 制冷运行平均你制冷中间温度(T2B)(℃)
        /// </summary>
        public string T2BAve { get; set; }
        /// <summary>
        /// 系统过热度
        /// </summary>
        public int TSH { get; set; }

        /// <summary>
        /// Integer run mode; its meaning is set by callers.
        /// </summary>
        public int RM { get; set; }
        /// <summary>
        /// 除霜状态
        /// </summary>
        public int Defrosting { get; set; }

        /// <summary>
        /// Integer status, zero by default.
        /// </summary>
        public int RO { get; set; }
        /// <summary>
        /// 预热状态
        /// </summary>
        public int Preheat { get; set; }
        /// <summary>
        /// 曲轴加热带预热
        /// </summary>
        public int Preheat1 { get; set; }
        /// <summary>
        /// 室外三角带预热
        /// </summary>
        public int Preheat2 { get; set; }
        /// <summary>
        /// 风机运行模式
        /// </summary>
        public int SODUFP { get; set; }

        /// <summary>
        /// Integer status value, zero by default.
        /// </summary>
        public int EOP { get; set; }

        /// <summary>
        /// Integer status value, zero by default.
        /// </summary>
        public int RefDub { get; set; }

        /// <summary>
        /// Integer status value, zero by default.
        /// </summary>
        public int HeaDub { get; set; }

        /// <summary>
        /// Integer here, while the indoor entity keeps SHDI as a string.
        /// </summary>
        public int SHDI { get; set; }
        /// <summary>
        /// 冷媒不足
        /// </summary>
        public string ResOP { get; set; }
        /// <summary>
        /// 油平衡率
        /// </summary>
        public string OTR { get; set; }
        /// <summary>
        /// 存油量
        /// </summary>
        public string OW { get; set; }
        /// <summary>
        /// 空调停止
        /// </summary>
        public string SCNODU { get; set; }
        /// <summary>
        /// 过热度
        /// </summary>
        public string TPHSN { get; set; }
        /// <summary>
        /// 膨胀阀开度
        /// </summary>
        public string MEE { get; set; }
        /// <summary>
        /// 1HP
        /// </summary>
        public string HPS1 { get; set; }
        /// <summary>
        /// 1LP
        /// </summary>
        public string LPS1 { get; set; }
        /// <summary>
        /// 2HP
        /// </summary>
        public string HPS2 { get; set; }
        /// <summary>
        /// 2LP
        /// </summary>
        public string LPS2 { get; set; }
        /// <summary>
        /// 室外机温度
        /// </summary>
        public string T4 { get; set; }
        /// <summary>
        /// 过冷度
        /// </summary>
        public string SCT { get; set; }
        /// <summary>
        /// 过冷度
        /// </summary>
        public string SCTon { get; set; }

        /// <summary>
        /// Kept as text, may be null.
        /// </summary>
        public string IDU_OCs { get; set; }

        /// <summary>
        /// Kept as text, may be null.
        /// </summary>
        public string ODUCs { get; set; }
        /// <summary>
        /// 过冷度
        /// </summary>
        public string SCS { get; set; }
        /// <summary>
        /// 过冷度
        /// </summary>
        public string SCM { get; set; }
        /// <summary>
        /// 模式标志位
        /// </summary>
        public string TM { get; set; }

        /// <summary>
        /// The mode and status values from here on are strings, with no parsing done here.
        /// </summary>
        public string PM { get; set; }

        /// <summary>
        /// Status value as text; may be null.
        /// </summary>
        public string PIC { get; set; }

        /// <summary>
        /// Status value as text; may be null.
        /// </summary>
        public string MSS { get; set; }

        /// <summary>
        /// Status value as text; may be null.
        /// </summary>
        public string CFFC { get; set; }

        /// <summary>
        /// Status value as text; may be null.
        /// </summary>
        public string HEC { get; set; }

        /// <summary>
        /// Status value as text; may be null.
        /// </summary>
        public string VCP { get; set; }

        /// <summary>
        /// Status value as text; may be null.
        /// </summary>
        public string MSSTF { get; set; }

        /// <summary>
        /// Status value as text; may be null.
        /// </summary>
        public string MSF { get; set; }
        /// <summary>
        /// 目标室内机外管冷凝温度
        /// </summary>
        public string Tes { get; set; }
        /// <summary>
        /// 目标室外机外管冷凝温度
        /// </summary>
        public string Tcs { get; set; }
        /// <summary>
        /// 室外机容量
        /// </summary>
        public int ODUTs { get; set; }
        /// <summary>
        /// 室内机容量
        /// </summary>
        public string IDUCs { get; set; }
        /// <summary>
        /// 室内机容量
        /// </summary>
        public string IDUHp { get; set; }
        /// <summary>
        /// 过热度
        /// </summary>
        public string ATC { get; set; }
        /// <summary>
        /// 过热度
        /// </summary>
        public string OTS { get; set; }
        /// <summary>
        /// 过热度
        /// </summary>
        public string NCs { get; set; }
        /// <summary>
        /// 过热度
        /// </summary>
        public string SCTC { get; set; }
        /// <summary>
        /// 制冷运行平均液管温度(T2C)(℃)
        /// </summary>
        public string PS1 { get; set; }
        /// <summary>
        /// 制冷运行平均气管温度(T2D)(℃)
        /// </summary>
        public string PS2 { get; set; }
        /// <summary>
        /// 制热运转平均中间盘管温度(T2E)(℃)
        /// </summary>
        public string PS3 { get; set; }
        /// <summary>
        /// 特殊功能状态
        /// </summary>
        public string SPS { get; set; }
        /// <summary>
        /// MUT状态
        /// </summary>
        public string MutSta { get; set; }
        #endregion
    }
}
