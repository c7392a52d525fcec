using System;

namespace Model.Entity
{
    /// <summary>
    /// 系统数据：热泵
    /// </summary>
    [Serializable()]
    public class CopySystemEntityRB
    {
        /// <summary>
        /// 系统温度
        /// </summary>
        public string SCT { get; set; }
        /// <summary>
        /// 室外机温度传感器的状态
        /// </summary>
        public string ODUTs { get; set; }
        /// <summary>
        /// 室外机通讯状态信号
        /// </summary>
        public string ODUCs { get; set; }
        /// <summary>
        /// 室内机通讯状态信号
        /// </summary>
        public string IDUCs { get; set; }
        /// <summary>
        /// 室内机控制配置信号
        /// </summary>
        public string IDU_OCs { get; set; }
        /// <summary>
        /// 接线模式
        /// </summary>
        public string RM { get; set; }
        /// <summary>
        /// 供冷系统下，蒸发器除霜状态
        /// </summary>
        public int Defrosting { get; set; }
        /// <summary>
        /// 再热去湿
        /// </summary>
        public int RO { get; set; }
        /// <summary>
        /// 预热状态
        /// </summary>
        public int Preheat { get; set; }
        /// <summary>
        /// 机组回风温度
        /// </summary>
        public string OTR { get; set; }
        /// <summary>
        /// 机组出水温度
        /// </summary>
        public string OW { get; set; }
        /// <summary>
        /// 系统室外温度
        /// </summary>
        public string T4 { get; set; }
        /// <summary>
        /// HPS压力
        /// </summary>
        public string HPS1 { get; set; }
        /// <summary>
        /// LPS压力
        /// </summary>
        public string LPS2 { get; set; }
        /// <summary>
        /// 换热冷凝温度
        /// </summary>
        public string T2BAve { get; set; }
        /// <summary>
        /// 换热冷凝温度
        /// </summary>
        public string T2AAve { get; set; }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        public string TC { get; set; }
        /// <summary>
        /// 冷凝温度目标值
        /// </summary>
        public string Tcs { get; set; }
        /// <summary>
        /// 蒸发温度
        /// </summary>
        public string TE { get; set; }
        /// <summary>
        /// 蒸发温度目标值
        /// </summary>
        public string Tes { get; set; }
        /// <summary>
        /// 系统电子膨胀阀开度
        /// </summary>
        public string MEE { get; set; }
        /// <summary>
        /// 系统压缩机运行频率
        /// </summary>
        public string SCM { get; set; }
        /// <summary>
        /// 系统目标压缩机频率
        /// </summary>
        public string PM { get; set; }
        /// <summary>
        /// 补偿后系统压比
        /// </summary>
        public string SPS { get; set; }
        /// <summary>
        /// 系统模式显示
        /// </summary>
        public string MutSta { get; set; }
    }
    /// <summary>
    /// 系统数据：小多联
    /// </summary>
    [Serializable()]
    public class CopySystemEntityXDL
    {
        /// <summary>
        /// 系统温度
        /// </summary>
        public string SCT { get; set; }
        /// <summary>
        /// 室外机温度传感器的状态
        /// </summary>
        public string ODUTs { get; set; }
        /// <summary>
        /// 室外机通讯状态信号
        /// </summary>
        public string ODUCs { get; set; }
        /// <summary>
        /// 室内机通讯状态信号
        /// </summary>
        public string IDUCs { get; set; }
        /// <summary>
        /// 室内机控制配置信号
        /// </summary>
        public string IDU_OCs { get; set; }
        /// <summary>
        /// 接线模式
        /// </summary>
        public string RM { get; set; }
        /// <summary>
        /// 供冷系统下，蒸发器除霜状态
        /// </summary>
        public int Defrosting { get; set; }
        /// <summary>
        /// 再热去湿
        /// </summary>
        public int RO { get; set; }
        /// <summary>
        /// 系统室外温度
        /// </summary>
        public string T4 { get; set; }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        public string TC { get; set; }
        /// <summary>
        /// 系统电子膨胀阀开度
        /// </summary>
        public string MEE { get; set; }
        /// <summary>
        /// HPS压力
        /// </summary>
        public string HPS1 { get; set; }
        /// <summary>
        /// 系统压缩机运行频率
        /// </summary>
        public string SCM { get; set; }

    }
}
