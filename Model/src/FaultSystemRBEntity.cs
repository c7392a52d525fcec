using System;

namespace Model
{
    /// <summary>
    /// Snapshot of a whole refrigerant system at a fault, keyed by GroupNo, DateTime and Address.
    /// All members are strings, including the unit counts ODUQty, IDUQty and QtyIDUON and the
    /// pressures SystemHP and SystemLP. Nothing here keeps QtyIDUON at or below IDUQty, and nothing
    /// parses or range-checks any value. Callers that total, compare or chart these fields must
    /// parse them and handle null or empty text. Status fields such as Defrosting, OilReturn and
    /// Preheat are free text, not flags, so any mapping to on and off lives outside this class.
    /// </summary>
    public class FaultSystemRBEntity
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
        ///地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        ///HP(Kw)总容量
        /// </summary>
        public string TotalTon { get; set; }
        /// <summary>
        ///机型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        ///室外机台数
        /// </summary>
        public string ODUQty { get; set; }
        /// <summary>
        ///室内机台数
        /// </summary>
        public string IDUQty { get; set; }
        /// <summary>
        ///开机室内台数
        /// </summary>
        public string QtyIDUON { get; set; }
        /// <summary>
        ///冷媒循环运行模式
        /// </summary>
        public string Mode { get; set; }
        /// <summary>
        ///系统除霜状态
        /// </summary>
        public string Defrosting { get; set; }
        /// <summary>
        ///系统回油状态
        /// </summary>
        public string OilReturn { get; set; }
        /// <summary>
        ///预热状态
        /// </summary>
        public string Preheat { get; set; }
        /// <summary>
        ///短时间冷媒不足信号输入
        /// </summary>
        public string Shortrefrigerantsignal { get; set; }
        /// <summary>
        ///连接过多信号输入
        /// </summary>
        public string Overconnected { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string T4 { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string SystemHP { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string SystemLP { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string T2BAverage { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string T2AAverage { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string Tc { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string Te { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string MinDSH { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string Portcheck { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string Modeoperationpriority { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string ODUfanstatic { get; set; }
        /// <summary>
        ///系统变量
        /// </summary>
        public string SilentState { get; set; }
    }
}
