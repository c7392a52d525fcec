using System;

namespace Model.Entity
{
    /// <summary>
    /// Per-module status readings. Several property names do not follow their descriptions. MSVME
    /// and DSH are both documented as the discharge pressure of outdoor unit 1. TC holds a
    /// heat-power reading and TE holds the duration of the last defrost in minutes, so they are not
    /// condensing or evaporating temperatures as in the other entities. Code must follow the
    /// documented meaning of each property, not its name. Values are strings and stay null until
    /// set.
    /// </summary>
    [Serializable()]
    public class CopyMSEntity
    {
        /// <summary>
        /// 室内机环路地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 室外机1组合编码
        /// </summary>
        public string MHP1 { get; set; }
        /// <summary>
        /// 室外机2组合编码
        /// </summary>
        public string MHP2 { get; set; }
        /// <summary>
        /// 室外机1低压压力
        /// </summary>
        public string MLP2 { get; set; }
        /// <summary>
        /// 室外机1排气温度
        /// </summary>
        public string MTM1 { get; set; }
        /// <summary>
        /// 室外机2排气温度
        /// </summary>
        public string MTM2 { get; set; }
        /// <summary>
        /// 室外机3排气温度
        /// </summary>
        public string MTM3 { get; set; }
        /// <summary>
        /// 室外机1电子膨胀阀开度
        /// </summary>
        public string MEXV { get; set; }
        /// <summary>
        /// 系统压差阀开度
        /// </summary>
        public string MSVP { get; set; }
        /// <summary>
        /// 冷管转换阀开度
        /// </summary>
        public string MSVMC { get; set; }
        /// <summary>
        /// 室外机1排气压力
        /// </summary>
        public string MSVME { get; set; }
        /// <summary>
        /// 室外机1排气压力
        /// </summary>
        public string DSH { get; set; }
        /// <summary>
        /// 被压缩的IDU开启数（合计）
        /// </summary>
        public string ACSH { get; set; }
        /// <summary>
        /// 室外机1拉机序数
        /// </summary>
        public string SSH { get; set; }
        /// <summary>
        /// 最后进入压缩的IDU序数
        /// </summary>
        public string Tps1 { get; set; }
        /// <summary>
        /// 最后进入压缩的IDU处于待机中
        /// </summary>
        public string Tps2 { get; set; }
        /// <summary>
        /// 最后进入压缩的IDU温度目标值等于环境温度
        /// </summary>
        public string Tps3 { get; set; }
        /// <summary>
        /// 状态显示1（1#IDU运行模式设定值）
        /// </summary>
        public string SJPQGRD { get; set; }
        /// <summary>
        /// 状态显示2（1#IDU设定的目标值）
        /// </summary>
        public string MSDYCGRD { get; set; }
        /// <summary>
        /// 状态显示3（模块当前实际制冷或者制热吸收的热量功率）
        /// </summary>
        public string TC { get; set; }
        /// <summary>
        /// 状态显示4（模块上一次除霜持续的时间-分钟）
        /// </summary>
        public string TE { get; set; }
    }
}
