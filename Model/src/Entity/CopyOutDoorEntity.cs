using System;

namespace Model.Entity
{
    /// <summary>
    /// 室外机数据
    /// </summary>
    [Serializable()]
    public class CopyOutDoorEntity
    {
        /// <summary>
        /// 室内机环路地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 室外机型
        /// </summary>
        public string OutModel { get; set; }
        /// <summary>
        /// 室外机组合编码
        /// </summary>
        public string MHP { get; set; }
        /// <summary>
        /// 拉机序数
        /// </summary>
        public string RER { get; set; }
        /// <summary>
        /// 开关机信号
        /// </summary>
        public string ONOFF { get; set; }
        /// <summary>
        /// 风机档位
        /// </summary>
        public string FP { get; set; }
        /// <summary>
        /// 运行模式
        /// </summary>
        public string RM { get; set; }
        /// <summary>
        /// 室外机台数
        /// </summary>
        public string NMS { get; set; }
        /// <summary>
        /// 环境温度
        /// </summary>
        public string OET { get; set; }
        /// <summary>
        /// 高压压力
        /// </summary>
        public string HP { get; set; }
        /// <summary>
        /// 低压压力
        /// </summary>
        public string LP { get; set; }
        /// <summary>
        /// 室外机配置码（RB,RHS,XDL）
        /// </summary>
        public string CODQ { get; set; }
        /// <summary>
        /// 风机风速
        /// </summary>
        public string CF1 { get; set; }
        /// <summary>
        /// 风机风速
        /// </summary>
        public string CF2 { get; set; }
        /// <summary>
        /// 风机风速
        /// </summary>
        public string CF3 { get; set; }
        /// <summary>
        /// 1#室外机 电流
        /// </summary>
        public string Ele1 { get; set; }
        /// <summary>
        /// 2#室外机 电流
        /// </summary>
        public string Ele2 { get; set; }
        /// <summary>
        /// 3#室外机 电流
        /// </summary>
        public string Ele3 { get; set; }
        /// <summary>
        /// 1#室外机曲轴箱加热带状态
        /// </summary>
        public string CRANK1 { get; set; }
        /// <summary>
        /// 2#室外机曲轴箱加热带状态
        /// </summary>
        public string CRANK2 { get; set; }
        /// <summary>
        /// 水温度
        /// </summary>
        public string WSG1 { get; set; }
        /// <summary>
        /// 第二个水温，如果有
        /// </summary>
        public string WSG2 { get; set; }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        public string TC { get; set; }
        /// <summary>
        /// 蒸发温度
        /// </summary>
        public string TE { get; set; }
        /// <summary>
        /// 1# 排气温度
        /// </summary>
        public string T71 { get; set; }
        /// <summary>
        /// 2# 排气温度
        /// </summary>
        public string T72 { get; set; }
        /// <summary>
        /// 3# 排气温度
        /// </summary>
        public string T73 { get; set; }
        /// <summary>
        /// 当前压缩机频率
        /// </summary>
        public string CFT { get; set; }
        /// <summary>
        /// 当前载荷
        /// </summary>
        public string CT { get; set; }
        /// <summary>
        /// 室外机换热盘管出口温度
        /// </summary>
        public string T5 { get; set; }
        /// <summary>
        /// IDU 换热盘管管温
        /// </summary>
        public string T6 { get; set; }
        /// <summary>
        /// 压缩机回气管温度
        /// </summary>
        public string T7 { get; set; }
        /// <summary>
        /// 主膨胀阀
        /// </summary>
        public string EXV1 { get; set; }
        /// <summary>
        /// 副膨胀阀
        /// </summary>
        public string EXV2 { get; set; }
        /// <summary>
        /// 阀SV4状态
        /// </summary>
        public string SV4 { get; set; }
        /// <summary>
        /// 阀SV5状态
        /// </summary>
        public string SV5 { get; set; }
        /// <summary>
        /// 阀SV6状态
        /// </summary>
        public string SV6 { get; set; }
        /// <summary>
        /// 阀SV7状态
        /// </summary>
        public string SV7 { get; set; }
        /// <summary>
        /// 阀SV8状态
        /// </summary>
        public string SV8 { get; set; }
        /// <summary>
        /// 室外机状态显示
        /// </summary>
        public string ST1Sta { get; set; }
        /// <summary>
        /// 热回收电加热状态
        /// </summary>
        public string HRHE { get; set; }
        /// <summary>
        /// 四通阀SV3-A
        /// </summary>
        public string SV3a { get; set; }
        /// <summary>
        /// 四通阀SV3-B
        /// </summary>
        public string SV3b { get; set; }
        /// <summary>
        /// 四通阀SV3-C
        /// </summary>
        public string SV3c { get; set; }
        /// <summary>
        /// 四通阀SV3-D
        /// </summary>
        public string SV3d { get; set; }
        /// <summary>
        /// 四通阀SV3-E
        /// </summary>
        public string SV3e { get; set; }
    }
    /// <summary>
    /// Outdoor-unit readings for the heat-pump variant. It carries only two compressors and two
    /// fans: there is no Ele3, T73, CF3 or CRANK3, and only SV4 and SV7 are valve states. Every
    /// reading is held as a string, so any unit conversion or arithmetic has to parse it first, and
    /// a reading that was never filled stays null. The class is marked Serializable, so renaming or
    /// removing a property changes the serialized form that another process or a saved file may
    /// expect.
    /// </summary>
    [Serializable()]
    public class CopyOutDoorEntityRB
    {
        /// <summary>
        /// 室内机环路地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 室外机型
        /// </summary>
        public string OutModel { get; set; }
        /// <summary>
        /// 室外机组合编码
        /// </summary>
        public string MHP { get; set; }
        /// <summary>
        /// 拉机序号
        /// </summary>
        public string RER { get; set; }
        /// <summary>
        /// 开关机信号
        /// </summary>
        public string ONOFF { get; set; }
        /// <summary>
        /// 风机档位
        /// </summary>
        public string FP { get; set; }
        /// <summary>
        /// 运行模式
        /// </summary>
        public string RM { get; set; }
        /// <summary>
        /// 室外机台数
        /// </summary>
        public string NMS { get; set; }
        /// <summary>
        /// 环境温度
        /// </summary>
        public string OET { get; set; }
        /// <summary>
        /// 高压压力
        /// </summary>
        public string HP { get; set; }
        /// <summary>
        /// 低压压力
        /// </summary>
        public string LP { get; set; }
        /// <summary>
        /// 室外机配置码（RB,RHS,XDL）
        /// </summary>
        public string CODQ { get; set; }
        /// <summary>
        /// 风机风速
        /// </summary>
        public string CF1 { get; set; }
        /// <summary>
        /// 风机风速
        /// </summary>
        public string CF2 { get; set; }
        /// <summary>
        /// 1#室外机 电流
        /// </summary>
        public string Ele1 { get; set; }
        /// <summary>
        /// 2#室外机 电流
        /// </summary>
        public string Ele2 { get; set; }
        /// <summary>
        /// 1#室外机曲轴箱加热带状态
        /// </summary>
        public string CRANK1 { get; set; }
        /// <summary>
        /// 2#室外机曲轴箱加热带状态
        /// </summary>
        public string CRANK2 { get; set; }
        /// <summary>
        /// 水温度
        /// </summary>
        public string WSG1 { get; set; }
        /// <summary>
        /// 第二个水温，如果有
        /// </summary>
        public string WSG2 { get; set; }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        public string TC { get; set; }
        /// <summary>
        /// 蒸发温度
        /// </summary>
        public string TE { get; set; }
        /// <summary>
        /// 1# 排气温度
        /// </summary>
        public string T71 { get; set; }
        /// <summary>
        /// 2# 排气温度
        /// </summary>
        public string T72 { get; set; }
        /// <summary>
        /// 当前压缩机频率
        /// </summary>
        public string CFT { get; set; }
        /// <summary>
        /// 当前载荷
        /// </summary>
        public string CT { get; set; }
        /// <summary>
        /// 室外机换热盘管出口温度
        /// </summary>
        public string T5 { get; set; }
        /// <summary>
        /// IDU 换热盘管管温
        /// </summary>
        public string T6 { get; set; }
        /// <summary>
        /// 压缩机回气管温度
        /// </summary>
        public string T7 { get; set; }
        /// <summary>
        /// 主膨胀阀
        /// </summary>
        public string EXV1 { get; set; }
        /// <summary>
        /// 副膨胀阀
        /// </summary>
        public string EXV2 { get; set; }
        /// <summary>
        /// 四通阀状态
        /// </summary>
        public string SV4 { get; set; }
        /// <summary>
        /// 旁通电磁阀开闭状态
        /// </summary>
        public string SV7 { get; set; }
        /// <summary>
        /// 室外机状态显示
        /// </summary>
        public string ST1Sta { get; set; }
    }
    /// <summary>
    /// Outdoor-unit readings for the heat-recovery variant. This is the widest of the outdoor
    /// classes: it adds MSS, PI, CFFC, HEC, the T3A and T3C coil temperatures and the SV3a to SV3e
    /// and SV4 to SV8 valve states. The sensor names do not mean the same thing here as in the
    /// other variants. T5 is documented as an indoor-unit coil temperature, while T6 and T7 are the
    /// return-gas temperatures of the variable-speed and fixed-speed compressors. Code that reads
    /// T5, T6 or T7 must therefore branch on the system variant rather than treat the properties as
    /// interchangeable across classes. Values are strings and stay null until set. Because the type
    /// is Serializable, property names and types form part of the data contract.
    /// </summary>
    [Serializable()]
    public class CopyOutDoorEntityRHS
    {
        /// <summary>
        /// 室内机环路地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 室外机型
        /// </summary>
        public string OutModel { get; set; }
        /// <summary>
        /// 室外机组合编码
        /// </summary>
        public string MHP { get; set; }
        /// <summary>
        /// 拉机序数
        /// </summary>
        public string RER { get; set; }
        /// <summary>
        /// 开关机信号
        /// </summary>
        public string ONOFF { get; set; }
        /// <summary>
        /// 风机档位
        /// </summary>
        public string FP { get; set; }
        /// <summary>
        /// 运行模式
        /// </summary>
        public string RM { get; set; }
        /// <summary>
        /// 室外机台数
        /// </summary>
        public string NMS { get; set; }
        /// <summary>
        /// 满液功能
        /// </summary>
        public string MSS { get; set; }
        /// <summary>
        /// 系统保护逻辑控制
        /// </summary>
        public string PI { get; set; }
        /// <summary>
        /// 环境温度
        /// </summary>
        public string OET { get; set; }
        /// <summary>
        /// 高压压力
        /// </summary>
        public string HP { get; set; }
        /// <summary>
        /// 低压压力
        /// </summary>
        public string LP { get; set; }
        /// <summary>
        /// 室外机配置码（RB RHS  XDL）
        /// </summary>
        public string CODQ { get; set; }
        /// <summary>
        /// 风机风速
        /// </summary>
        public string CF1 { get; set; }
        /// <summary>
        /// 风机风速
        /// </summary>
        public string CF2 { get; set; }
        /// <summary>
        /// 风机风速
        /// </summary>
        public string CF3 { get; set; }
        /// <summary>
        /// 室外机厂家、名称、型号代码
        /// </summary>
        public string CFFC { get; set; }
        /// <summary>
        /// 1#室外机 电流
        /// </summary>
        public string Ele1 { get; set; }
        /// <summary>
        /// 2#室外机 电流
        /// </summary>
        public string Ele2 { get; set; }
        /// <summary>
        /// 3#室外机 电流
        /// </summary>
        public string Ele3 { get; set; }
        /// <summary>
        /// 1#室外机曲轴箱加热带状态
        /// </summary>
        public string CRANK1 { get; set; }
        /// <summary>
        /// 2#室外机曲轴箱加热带状态
        /// </summary>
        public string CRANK2 { get; set; }
        /// <summary>
        /// 热回收电加热控制
        /// </summary>
        public string HEC { get; set; }
        /// <summary>
        /// 热回收电加热状态
        /// </summary>
        public string HRHE { get; set; }
        /// <summary>
        /// 水温度
        /// </summary>
        public string WSG1 { get; set; }
        /// <summary>
        /// 第二个水温，如果有
        /// </summary>
        public string WSG2 { get; set; }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        public string TC { get; set; }
        /// <summary>
        /// 蒸发温度
        /// </summary>
        public string TE { get; set; }
        /// <summary>
        /// 1# 排气温度
        /// </summary>
        public string T71 { get; set; }
        /// <summary>
        /// 2# 排气温度
        /// </summary>
        public string T72 { get; set; }
        /// <summary>
        /// 3# 排气温度
        /// </summary>
        public string T73 { get; set; }
        /// <summary>
        /// 当前压缩机频率
        /// </summary>
        public string CFT { get; set; }
        /// <summary>
        /// 室外盘管气管温度
        /// </summary>
        public string T3A { get; set; }
        /// <summary>
        /// 室外盘管气管温度
        /// </summary>
        public string T3C { get; set; }
        /// <summary>
        /// IDU 换热盘管管温
        /// </summary>
        public string T5 { get; set; }
        /// <summary>
        /// 变频压缩机回气管温度
        /// </summary>
        public string T6 { get; set; }
        /// <summary>
        /// 工频压缩机回气管温度
        /// </summary>
        public string T7 { get; set; }
        /// <summary>
        /// 模块EV1
        /// </summary>
        public string EXV1 { get; set; }
        /// <summary>
        /// 模块EV2
        /// </summary>
        public string EXV2 { get; set; }
        /// <summary>
        /// 四通阀SV3-A
        /// </summary>
        public string SV3a { get; set; }
        /// <summary>
        /// 四通阀SV3-B
        /// </summary>
        public string SV3b { get; set; }
        /// <summary>
        /// 四通阀SV3-C
        /// </summary>
        public string SV3c { get; set; }
        /// <summary>
        /// 四通阀SV3-D
        /// </summary>
        public string SV3d { get; set; }
        /// <summary>
        /// 四通阀SV3-E
        /// </summary>
        public string SV3e { get; set; }
        /// <summary>
        /// 高压旁通阀SV4
        /// </summary>
        public string SV4 { get; set; }
        /// <summary>
        /// 低压均压阀SV5
        /// </summary>
        public string SV5 { get; set; }
        /// <summary>
        /// 旁通阀SV6
        /// </summary>
        public string SV6 { get; set; }
        /// <summary>
        /// 高压储液罐液位阀SV7
        /// </summary>
        public string SV7 { get; set; }
        /// <summary>
        /// 补气阀SV8
        /// </summary>
        public string SV8 { get; set; }
        /// <summary>
        /// 室外机状态显示
        /// </summary>
        public string ST1Sta { get; set; }
    }
    /// <summary>
    /// Outdoor-unit readings for the small-system variant: a single compressor, a single fan and a
    /// single expansion valve. There is no LP, no NMS and no TE, so code shared across variants has
    /// to handle those readings being absent for this system. In this class SV4 is documented as
    /// the four-way valve, SV5 as hot-gas bypass and SV6 as subcooling, and these meanings differ
    /// from the same names in the heat-recovery class. As in the other variants, all readings are
    /// strings that start out null.
    /// </summary>
    [Serializable()]
    public class CopyOutDoorEntityXDL
    {
        /// <summary>
        /// 室内机环路地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 室外机型
        /// </summary>
        public string OutModel { get; set; }
        /// <summary>
        /// 室外机组合编码
        /// </summary>
        public string MHP { get; set; }
        /// <summary>
        /// 拉机序数
        /// </summary>
        public string RER { get; set; }
        /// <summary>
        /// 开关机信号
        /// </summary>
        public string ONOFF { get; set; }
        /// <summary>
        /// 风机档位
        /// </summary>
        public string FP { get; set; }
        /// <summary>
        /// 运行模式
        /// </summary>
        public string RM { get; set; }
        /// <summary>
        /// 环境温度
        /// </summary>
        public string OET { get; set; }
        /// <summary>
        /// 高压压力
        /// </summary>
        public string HP { get; set; }
        /// <summary>
        /// 室外机配置码（RB,RHS, XDL）
        /// </summary>
        public string CODQ { get; set; }
        /// <summary>
        /// 风机风速
        /// </summary>
        public string CF1 { get; set; }
        /// <summary>
        /// 1#室外机 电流
        /// </summary>
        public string Ele1 { get; set; }
        /// <summary>
        /// 1#室外机曲轴箱加热带状态
        /// </summary>
        public string CRANK1 { get; set; }
        /// <summary>
        /// 水温度
        /// </summary>
        public string WSG1 { get; set; }
        /// <summary>
        /// 第二个水温，如果有
        /// </summary>
        public string WSG2 { get; set; }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        public string TC { get; set; }
        /// <summary>
        /// 1# 压缩机排气温度
        /// </summary>
        public string T71 { get; set; }
        /// <summary>
        /// 当前压缩机频率
        /// </summary>
        public string CFT { get; set; }
        /// <summary>
        /// 当前载荷
        /// </summary>
        public string CT { get; set; }
        /// <summary>
        /// 电子膨胀阀开度
        /// </summary>
        public string EXV1 { get; set; }
        /// <summary>
        /// 四通阀SV4状态
        /// </summary>
        public string SV4 { get; set; }
        /// <summary>
        /// 热气旁通电磁阀状态
        /// </summary>
        public string SV5 { get; set; }
        /// <summary>
        /// 再冷电磁阀状态
        /// </summary>
        public string SV6 { get; set; }
        /// <summary>
        /// 室外机状态显示
        /// </summary>
        public string ST1Sta { get; set; }
    }
}
