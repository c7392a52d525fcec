/*
 * Holds serial-port settings alongside application settings. The port name, baud rate and data
 * bits are strings; stop bits and parity are System.IO.Ports enums. The application settings are a
 * system model enum, frequency values, an address, unit, language, a time interval, a version
 * string and a database folder and name. Every value sits in a private field behind a plain
 * get/set property with no validation. Only the address ("Auto") and the interval (30) start with
 * explicit defaults. The others begin at their type's default, so the dictionary starts null.
 */
using System;
using System.Collections.Generic;

namespace Model.Entity
{
    /// <summary>
    /// The dictionary, its lists and WhileSetEntity are all serializable, so the whole settings
    /// graph can be written by the runtime's binary serialization.
    /// </summary>
    [Serializable]
    public class SystemConfig
    {
        /// <summary>
        /// Com口
        /// </summary>
        private string c_port;
        /// <summary>
        /// 机型
        /// </summary>
        private Model.Enum.E_SystemModel c_model;
        /// <summary>
        /// 频率
        /// </summary>
        private string c_frequency;
        /// <summary>
        /// 频率标识
        /// </summary>
        private string c_frequencyStr;
        /// <summary>
        /// 地址
        /// </summary>
        private string c_address = "Auto";
        /// <summary>
        /// 停止位
        /// </summary>
        private System.IO.Ports.StopBits c_stop_bit;
        /// <summary>
        ///  波特率
        /// </summary>
        private string c_baud_rate;
        /// <summary>
        /// 校验位
        /// </summary>
        private System.IO.Ports.Parity c_parity;
        /// <summary>
        /// 数据位
        /// </summary>
        private string c_data_bit;
        /// <summary>
        /// 单位
        /// </summary>
        private string c_unit;
        /// <summary>
        /// 语言
        /// </summary>
        private string c_language;
        /// <summary>
        /// X9000选中的温度差值
        /// </summary>
        private Dictionary<int, List<WhileSetEntity>> c_whileSetEntityDic;

        /// <summary>
        /// Stored exactly as given, with no check that such a port exists.
        /// </summary>
        public string CPort
        {
            get { return c_port; }
            set { c_port = value; }
        }

        public Model.Enum.E_SystemModel CModel
        {
            get { return c_model; }
            set { c_model = value; }
        }

        public string CFrequency
        {
            get { return c_frequency; }
            set { c_frequency = value; }
        }

        public string CFrequencyStr
        {
            get { return c_frequencyStr; }
            set { c_frequencyStr = value; }
        }

        /// <summary>
        /// Reads "Auto" until another value is assigned, so readers must handle that literal as
        /// well as any assigned address.
        /// </summary>
        public string CAddress
        {
            get { return c_address; }
            set { c_address = value; }
        }

        /// <summary>
        /// Starts as StopBits.None, the enum's zero value. It must be set to another value before
        /// being applied to a SerialPort, whose StopBits setter rejects None.
        /// </summary>
        public System.IO.Ports.StopBits CStopBit
        {
            get { return c_stop_bit; }
            set { c_stop_bit = value; }
        }

        /// <summary>
        /// Kept as a string; whoever applies it must parse it, because nothing here ensures it is
        /// numeric.
        /// </summary>
        public string CBaudRate
        {
            get { return c_baud_rate; }
            set { c_baud_rate = value; }
        }

        /// <summary>
        /// Starts as Parity.None, the enum's zero value, when never assigned.
        /// </summary>
        public System.IO.Ports.Parity CParity
        {
            get { return c_parity; }
            set { c_parity = value; }
        }

        public string CDataBit
        {
            get { return c_data_bit; }
            set { c_data_bit = value; }
        }

        public string CUnit
        {
            get { return c_unit; }
            set { c_unit = value; }
        }

        public string CLanguage
        {
            get { return c_language; }
            set { c_language = value; }
        }

        /// <summary>
        /// Null until assigned. The getter returns the stored dictionary itself, so changes made
        /// through it alter this configuration.
        /// </summary>
        public Dictionary<int, List<WhileSetEntity>> CWhileSetEntityDic
        {
            get { return c_whileSetEntityDic; }
            set { c_whileSetEntityDic = value; }
        }
        private int c_time_interval = 30;

        /// <summary>
        /// Starts at 30. No unit or range is enforced here, so zero or negative values are
        /// accepted.
        /// </summary>
        public int CTimeInterval
        {
            get { return c_time_interval; }
            set { c_time_interval = value; }
        }
        private string _version;

        public string version
        {
            get { return _version; }
            set { _version = value; }
        }
        private string c_dbfolder;

        /// <summary>
        /// Folder and file name are stored separately, and joining them into a path is left to
        /// callers.
        /// </summary>
        public string Cdbfolder
        {
            get { return c_dbfolder; }
            set { c_dbfolder = value; }
        }
        private string c_dbname;

        public string Cdbname
        {
            get { return c_dbname; }
            set { c_dbname = value; }
        }
    }
}
