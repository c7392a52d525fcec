using System;

namespace Model.Entity
{
    /// <summary>
    /// 系统数据
    /// </summary>
    [Serializable()]
    public class CopySystemEntity
    {
        /// <summary>
        /// 数据实体：系统数据
        /// </summary>
        public CopySystemEntity()
            : base()
        { }

        /// <summary>
        /// 系统温度
        /// </summary>
        public string SCT { get; set; }
        /// <summary>
        /// 最近一次开机的系统温度
        /// </summary>
        public string SCTon { get; set; }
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
        public int RM { get; set; }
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
        public string T2AAve { get; set; }
        /// <summary>
        /// 换热冷凝温度
        /// </summary>
        public string T2BAve { get; set; }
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
        /// <summary>
        /// 室内机厂家、名称、型号代码
        /// </summary>
        public string HEC { get; set; }
        /// <summary>
        /// 是否支持满液功能
        /// </summary>
        public string MSS { get; set; }
        /// <summary>
        /// 保护是否忽略判断
        /// </summary>
        public string PIC { get; set; }
        /// <summary>
        /// 室外机厂家、名称、型号代码
        /// </summary>
        public string CFFC { get; set; }
    }

    /// <summary>
    /// 室内机数据
    /// </summary>
    [Serializable()]
    public class CopyInDoorEntity
    {
        /// <summary>
        /// 室内机环路地址
        /// </summary>
        public int Address { get; set; }
        /// <summary>
        /// 机型类别
        /// </summary>
        public int IDUTypes { get; set; }
        /// <summary>
        /// 机型
        /// </summary>
        public string IDHPs { get; set; }
        /// <summary>
        /// 风机档位
        /// </summary>
        public string FP { get; set; }
        /// <summary>
        /// 运行模式
        /// </summary>
        public string RunModel { get; set; }
        /// <summary>
        /// 开关机信号
        /// </summary>
        public string ONOFF { get; set; }
        /// <summary>
        /// 设定温度
        /// </summary>
        public string SetTemperature { get; set; }
        /// <summary>
        /// 回风温度
        /// </summary>
        public string T1 { get; set; }
        /// <summary>
        /// 制取(出风)水温
        /// </summary>
        public string WSP { get; set; }
        /// <summary>
        /// 实际膨胀阀开度
        /// </summary>
        public string EXV { get; set; }
        /// <summary>
        /// 换热冷凝温度(A侧)
        /// </summary>
        public string T2A { get; set; }
        /// <summary>
        /// 换热冷凝温度(B侧)
        /// </summary>
        public string T2B { get; set; }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        public string TC { get; set; }
        /// <summary>
        /// 排气温度
        /// </summary>
        public string DSH { get; set; }
        /// <summary>
        /// 主路室温
        /// </summary>
        public string ZLSSJGRD { get; set; }
        /// <summary>
        /// 自然室温
        /// </summary>
        public string ZRSSJGLD { get; set; }
        /// <summary>
        /// 自然室温，主路室温压缩后的室内机数
        /// </summary>
        public string ZRSJYXS { get; set; }
    }

    /// <summary>
    /// 系统数据：热回收
    /// </summary>
    [Serializable()]
    public class CopySystemEntityRHS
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
}
