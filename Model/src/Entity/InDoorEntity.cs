using System;

namespace Model.Entity
{
    /// <summary>
    /// Live readings of one indoor unit; serializable so a whole reading can be stored.
    /// </summary>
    [Serializable]
    public class InDoorEntity
    {
        /// <summary>
        /// 是否检到数据
        /// </summary>
        public bool DataHave { get; set; }
        /// <summary>
        /// 运行模式
        /// </summary>
        public int RunModel { get; set; }

        /// <summary>
        /// Separate from RunModel; the two are never synchronised here.
        /// </summary>
        public int RunModelForPicture { get; set; }
        
        /// <summary>
        /// Integer, unlike the other temperatures here, which are strings.
        /// </summary>
        public int InDoorTemperature { get; set; }
        /// <summary>
        /// 设定温度
        /// </summary>
        public string SetTemperature { get; set; }


        /// <summary>
        /// Free text, not an enumeration.
        /// </summary>
        public string InDoorModel { get; set; }
        public string ErrorCode { get; set; }
        /// <summary>
        /// 室内机容量
        /// </summary>
        public string InDoorHP { get; set; }

        /// <summary>
        /// Record identifier; zero until assigned.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Frame number of the reading; zero until assigned.
        /// </summary>
        public int FrameNo { get; set; }

        /// <summary>
        /// Address of the refrigerant system this unit belongs to.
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
        /// 开停机
        /// </summary>
        public string ONOFF { get; set; }
        /// <summary>
        /// 制冷制热
        /// </summary>
        public string AUTO { get; set; }
        /// <summary>
        /// 目标水温
        /// </summary>
        public string WSM { get; set; }

        /// <summary>
        /// Kept as a string like the other readings.
        /// </summary>
        public string WSP { get; set; }
        /// <summary>
        /// 换热器温度T2
        /// </summary>
        public string T2 { get; set; }
        /// <summary>
        /// 排气温度(℃)
        /// </summary>
        public string TA { get; set; }
        /// <summary>
        /// 1热交温度(T2A)(℃)
        /// </summary>
        public string T2A { get; set; }
        /// <summary>
        /// 2热交温度(T2B)(℃)
        /// </summary>
        public string T2B { get; set; }
        /// <summary>
        /// 回气温度(T1)(℃)
        /// </summary>
        public string T1 { get; set; }
        /// <summary>
        /// 实际运行模式
        /// </summary>
        public string RCL { get; set; }

        /// <summary>
        /// Flag and status fields from here on are strings; any mapping to on and off is done
        /// outside this class.
        /// </summary>
        public string XYEL { get; set; }

        public string ACONL { get; set; }

        public string ACOFFL { get; set; }

        public string RTL { get; set; }

        public string HTL { get; set; }

        public string REFL { get; set; }

        public string HEAL { get; set; }

        public string WSL { get; set; }

        public string SWIL { get; set; }

        public string ECOP { get; set; }

        public string EAH { get; set; }

        public string UDS { get; set; }

        public string LRS { get; set; }

        public string WPP { get; set; }

        public string CS { get; set; }

        public string VIP { get; set; }

        public string MOP { get; set; }

        public string WYF { get; set; }

        public string DV { get; set; }

        public string TMs { get; set; }

        public string AE { get; set; }

        public string MC { get; set; }

        public string ATSF { get; set; }

        public string WGL { get; set; }

        public string DSPRT { get; set; }

        public string DSPRH { get; set; }

        public string DSPHT { get; set; }

        public string DSPHH { get; set; }

        /// <summary>
        /// Requested capacity as text; parse before adding across units.
        /// </summary>
        public string ReqCap { get; set; }

        public string RLTLL { get; set; }

        public string HLTUL { get; set; }
        /// <summary>
        /// 吸气过热度
        /// </summary>
        public string SHDI { get; set; }
        /// <summary>
        /// 吸气过热度
        /// </summary>
        public string GAFI { get; set; }
        /// <summary>
        /// 最大吸气过热度
        /// </summary>
        public string MAXA { get; set; }
        /// <summary>
        /// 最大目标蒸发温度
        /// </summary>
        public string MSF { get; set; }
        /// <summary>
        /// 最大目标蒸发温度
        /// </summary>
        public string HF { get; set; }

        /// <summary>
        /// No validation on any of these readings.
        /// </summary>
        public string ODUFI { get; set; }
        /// <summary>
        /// 模式比较值
        /// </summary>
        public string ODUG { get; set; }

        /// <summary>
        /// String value, may be null until read.
        /// </summary>
        public string WCG { get; set; }
        /// <summary>
        /// T1 delay(℃)
        /// </summary>
        public string T1d { get; set; }
        /// <summary>
        /// 内机类型(0常规训机 1地暖机 2热回收经过阀体2 3水机 4热回收经过阀体3)
        /// </summary>
        public int IDUTypes { get; set; }
        /// <summary>
        /// EXV开度(Pls)
        /// </summary>
        public string EXV { get; set; }
        /// <summary>
        /// FP频率(RPS)
        /// </summary>
        public string FP { get; set; }
        /// <summary>
        /// 室内机功率
        /// </summary>
        public string IDHPs { get; set; }
        /// <summary>
        /// 室内机功率000，默认为指定功率的1.5倍
        /// </summary>
        public float IDUHP2 { get; set; }
        /// <summary>
        /// 室内机过热度
        /// </summary>
        public string DSH { get; set; }
        /// <summary>
        /// 总管允许进入室内机的最大容量 RR
        /// </summary>
        public string ZLSSJGRD { get; set; }
        /// <summary>
        /// 总管允许进入室内机的关键容量 PQGRD
        /// </summary>
        public string ZRSSJGLD { get; set; }
        /// <summary>
        /// 总管允许进入室内机的实际容量 SJRR
        /// </summary>
        public string ZRSJYXS { get; set; }
    }
}
