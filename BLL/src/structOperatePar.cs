using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 定义操作二进制字节位置结构体
    /// </summary>
    public struct structOperatePar
    {
        /// <summary>
        /// Key under which the marked bytes are decoded.
        /// </summary>
        public string strAddress;   //字节标记解析地址
        /// <summary>
        /// Maps a byte value to the operation it stands for.
        /// </summary>
        public Dictionary<string, string> dicOperate; //字节标记解析对应的操作
    }


    /// <summary>
    /// ODU起动后，才读取压缩机信息
    /// 外机数，是否用于控制，开停机，风扇停止和自由运转，故障代码 
    /// </summary>
    public struct structToODU
    {
        /// <summary>
        /// Monitoring flag for the outdoor unit; the name suggests a number but the field holds
        /// this flag.
        /// </summary>
        public int intODUNo;    //外机是否用于监视运转
        public int intODUHave;  //外机是否用于控制运转
        public int intODUOnOff; //外机开停机
        public int intODUFanStatus; //外机风扇状态
        public string strODUFault;  //外机故障信息
    }
}
