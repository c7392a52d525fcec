using System;

namespace Model.Entity
{
    /// <summary>
    /// Live readings of one mode-switch box; serializable for storage.
    /// </summary>
    [Serializable]
    public class MSEntity
    {

        /// <summary>
        /// Display name; not used as a key here.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 是否检到数据
        /// </summary>
        public bool DataHave { get; set; }

        /// <summary>
        /// Record identifier; zero until set.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Frame number of the reading.
        /// </summary>
        public int FrameNo { get; set; }

        /// <summary>
        /// Address of the refrigerant system the box belongs to.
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
        /// 室内机热交1温度(T2A)(℃)
        /// </summary>
        public string MHP1 { get; set; }
        /// <summary>
        /// 室内机热交2温度(T2A2)(℃)
        /// </summary>
        public string MHP2 { get; set; }
        /// <summary>
        /// 室内机热交2温度(T2B)(℃)
        /// </summary>
        public string MLP2 { get; set; }
        /// <summary>
        /// 室内机吸气温度1(Tm1)(℃)
        /// </summary>
        public string MTM1 { get; set; }
        /// <summary>
        /// 室内机吸气温度2(Tm2)(℃)
        /// </summary>
        public string MTM2 { get; set; }
        /// <summary>
        /// 室内机液管温度(Tm3)(℃)
        /// </summary>
        public string MTM3 { get; set; }
        /// <summary>
        /// 室内机膨胀阀开度(EXV)(Pls)
        /// </summary>
        public string MEXV { get; set; }

        /// <summary>
        /// 1LP
        /// </summary>
        public string S1LP1 { get; set; }
         /// <summary>
         /// 1T2B
         /// </summary>
        public string S1TM1 { get; set; }

        /// <summary>
        /// 1EXV
        /// </summary>
        public string S1EXV { get; set; }

        /// <summary>
        /// 2LP
        /// </summary>
        public string S2LP1 { get; set; }


        /// <summary>
        /// 2T2B
        /// </summary>
        public string S2TM1 { get; set; }

        /// <summary>
        /// 2EXV
        /// </summary>
        public string S2EXV { get; set; }

        /// <summary>
        /// 液旁通电磁阀开关状态(SVP)
        /// </summary>
        public string MSVP { get; set; }

        /// <summary>
        /// 液旁通电磁阀开关状态(SVP)
        /// </summary>
        public string S1SVP { get; set; }

        /// <summary>
        /// 液旁通电磁阀开关状态(SVP)
        /// </summary>
        public string S2SVP { get; set; }

        /// <summary>
        /// 气旁通电磁阀开关状态(SVMC)
        /// </summary>
        public string MSVMC { get; set; }
        /// <summary>
        /// 吸气电磁阀开关状态(SVME)
        /// </summary>
        public string MSVME { get; set; }
        /// <summary>
        /// (INV1+DSH)室内机过热度1
        /// </summary>
        public string DSCO { get; set; }

        /// <summary>
        /// 排气过热度(SH)(℃)
        /// </summary>
        public string DSH { get; set; }
        /// <summary>
        /// (ACSH)吸气过热度(℃)
        /// </summary>
        public string ACSH { get; set; }
        /// <summary>
        /// SSH
        /// </summary>
        public string SSH { get; set; }
        /// <summary>
        /// TPS1实际排气温度(℃)
        /// </summary>
        public string Tps1 { get; set; }
        /// <summary>
        /// TPS2实际排气温度(℃)
        /// </summary>
        public string Tps2 { get; set; }
        /// <summary>
        /// TPS3实际排气温度(℃)
        /// </summary>
        public string Tps3 { get; set; }

        /// <summary>
        /// (SJPQGRD)目前实际进入室内机容量
        /// </summary>
        public string SJPQGRD { get; set; }

        /// <summary>
        /// (MSDYCGRD)目前实际进入室内机容量
        /// </summary>
        public string MS_DYCGRD { get; set; }

        /// <summary>
        /// (MSDYCGRD)目前实际进入室内机容量
        /// </summary>
        public string MS1_DYCGRD { get; set; }

        /// <summary>
        /// (MSDYCGRD)目前实际进入室内机容量
        /// </summary>
        public string MS2_DYCGRD { get; set; }
    }
}
