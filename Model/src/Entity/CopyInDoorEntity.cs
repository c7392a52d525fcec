using System;

namespace Model.Entity
{
    /// <summary>
    /// 室内机数据
    /// </summary>
    [Serializable()]
    public class CopyInDoorEntityRB
    {
        /// <summary>
        /// 室内机环路地址
        /// </summary>
        public int Address { get; set; }
        /// <summary>
        /// 机型类别
        /// </summary>
        public string IDUTypes { get; set; }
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
    /// Indoor-unit readings for the heat-recovery variant. It has the same members as the heat-pump
    /// and small-system indoor classes, but it is kept as a separate type, so a change to one class
    /// is not carried to the others. Address is an int and defaults to 0 when it is not set, so 0
    /// cannot on its own be taken to mean that a unit is missing. IDUTypes is a string here but an
    /// int in CopyInDoorEntity, which means values cannot be copied between the two without
    /// conversion.
    /// </summary>
    [Serializable()]
    public class CopyInDoorEntityRHS
    {
        /// <summary>
        /// 室内机环路地址
        /// </summary>
        public int Address { get; set; }
        /// <summary>
        /// 机型类别
        /// </summary>
        public string IDUTypes { get; set; }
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
    /// Indoor-unit readings for the small-system variant. The field list is identical to the RB and
    /// RHS indoor classes. Address is an int that defaults to 0 when unset, and every other reading
    /// is a string that stays null until it is filled. The class is Serializable, so any change to
    /// a member name or type alters the serialized shape of the data.
    /// </summary>
    [Serializable()]
    public class CopyInDoorEntityXDL
    {
        /// <summary>
        /// 室内机环路地址
        /// </summary>
        public int Address { get; set; }
        /// <summary>
        /// 机型类别
        /// </summary>
        public string IDUTypes { get; set; }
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
}
