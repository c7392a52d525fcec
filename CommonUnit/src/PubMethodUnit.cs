/*
 * Shared static helpers for a Windows Forms monitoring tool: INI configuration access through the
 * kernel32 profile-string API, formatting and unit conversion of times, temperatures and
 * pressures, horsepower-to-kBtu lookup tables, control-name building and label colouring. Two
 * lock-guarded queues let one thread hand data to another: a capped queue of UI data dictionaries
 * and an unbounded queue of SQL strings. Many methods read global settings from PubParameterUnit,
 * so G_SystemConfig, G_INI_Path and G_dicSystemAddress must be populated before the conversions
 * and GetOutDoorControl give useful results. Many helpers catch their own exceptions and either
 * log and return a fallback value or rethrow a plain Exception carrying only the message.
 */
using CommonUnit.ControlUnit;
using CommonUnit.LogUnit;
using Model;
using Model.Entity;
using Model.Enum;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;

namespace CommonUnit
{
    public static class PubMethodUnit
    {
        /// <summary>
        /// Upper bound on queued UI snapshots; when an enqueue brings the count to 301 the oldest
        /// item is dropped, so the queue holds at most 300.
        /// </summary>
        private static int queueMaxCount = 300;
        /// <summary>
        /// Lock object guarding every read and write of queueUIData, because Queue&lt;T&gt; is not
        /// thread-safe.
        /// </summary>
        private static object queueUIObj = new object();
        private static Queue<Dictionary<string, object>> queueUIData = new Queue<Dictionary<string, object>>();

        /// <summary>
        /// Public together with queueDBData; any code dequeuing SQL strings needs to lock on this
        /// same object, as SetDBDataQueue does, because Queue&lt;T&gt; is not thread-safe. This
        /// queue has no size limit.
        /// </summary>
        public static object queueDBObj = new object();
        public static Queue<string> queueDBData = new Queue<string>();

        #region declare ini func
        /// <summary>
        /// Writes one key into a section of the INI file, creating the file or section if absent; a
        /// zero return signals failure, which WriteIniData turns into false.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>     
        /// The GetPrivateProfileString function retrieves a string from the specified section in an initialization file     
        /// </summary>     
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        #endregion declare ini func

        /// <summary>
        /// Null until p_subInitArrayIDUPKBtu runs; p_funGetIDUHpKBtuByUnit reads column 1 of it by
        /// row position.
        /// </summary>
        public static float[,] aryIDUPKBtu;     //<匹数，冷量>
        /// <summary>
        /// 标准冷量值----KEY：匹数 ，VALUE：冷量
        /// </summary>
        public static Dictionary<string, float> G_dicHpToKBtu = new Dictionary<string, float>();

        /// <summary>
        /// 显示机型名称
        /// </summary>
        public static string[] P_aryStrDisplayModel = new string[] { "AUTO", "HR", "HP", "Min-VRF", "SelectModelAutomaticlly" };

        /// <summary>
        /// 时间格式解析       
        /// </summary>
        /// <param name="ms">毫秒</param>
        /// <returns></returns>
        public static string FormatTime(long ms)
        {
            // Splits the millisecond count into days, hours, minutes and seconds by repeated
            // subtraction and zero-pads each part below 10; days appear only when non-zero and the
            // leftover milliseconds are not printed. Example: 90061001 ms is 1 day, 1 h, 1 min, 1
            // s and 1 ms, giving "01:01:01:01", while 3661000 ms gives "01:01:01". Day counts of
            // 100 or more keep all their digits.
            try
            {
                // Unit sizes in milliseconds; dd is 86,400,000, well inside int range, and the
                // long ms operand makes each division 64-bit.
                int ss = 1000;
                int mi = ss * 60;
                int hh = mi * 60;
                int dd = hh * 24;

                long day = ms / dd;
                long hour = (ms - day * dd) / hh;
                long minute = (ms - day * dd - hour * hh) / mi;
                long second = (ms - day * dd - hour * hh - minute * mi) / ss;
                long milliSecond = ms - day * dd - hour * hh - minute * mi - second * ss;

                StringBuilder sb = new StringBuilder();
                if (day > 0)
                {
                    string s = day.ToString(); if (day < 10) s = "0" + day;
                    sb.Append(s + ":");
                }
                if (hour >= 0)
                {
                    string s = hour.ToString(); if (hour < 10) s = "0" + hour;
                    sb.Append(s + ":");
                }
                if (minute >= 0)
                {
                    string s = minute.ToString(); if (minute < 10) s = "0" + minute;
                    sb.Append(s + ":");
                }
                if (second >= 0)
                {
                    string s = second.ToString(); if (second < 10) s = "0" + second;
                    sb.Append(s);
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Rethrown as a new Exception with the original message only, so callers lose the
                // original exception type and stack trace.
                throw new Exception(ex.Message);
            }
        }

        #region Ini配置文件操作
        /// <summary>
        /// 读Ini配置文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="NoText"></param>
        /// <returns></returns>
        public static string ReadIniData(string Section, string Key, string NoText)
        {
            // When the INI file at G_INI_Path does not exist it is first seeded with ten
            // SystemConfig defaults, whatever section was asked for; the key is then read, and
            // GetPrivateProfileString returns NoText when the section or key is missing.
            try
            {
                if (!File.Exists(PubParameterUnit.G_INI_Path))
                {
                    //默认初始化
                    WriteIniData("SystemConfig", "frequency", "1");
                    WriteIniData("SystemConfig", "frequencyStr", "1s");
                    WriteIniData("SystemConfig", "address", "0");
                    WriteIniData("SystemConfig", "stop_bit", "One");
                    WriteIniData("SystemConfig", "baud_rate", "9600");
                    WriteIniData("SystemConfig", "parity", "None");
                    WriteIniData("SystemConfig", "data_bit", "_8");
                    WriteIniData("SystemConfig", "unit", "0");
                    WriteIniData("SystemConfig", "language", "中文");
                    WriteIniData("SystemConfig", "dbfolder", "0");
                }

                // 1024-character buffer: longer values come back truncated, since the API keeps
                // room for the terminating null.
                StringBuilder temp = new StringBuilder(1024);
                GetPrivateProfileString(Section, Key, NoText, temp, 1024, PubParameterUnit.G_INI_Path);

                return temp.ToString();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// 写Ini配置文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool WriteIniData(string Section, string Key, string Value)
        {
            // True when the API reports success, false when it returns zero; exceptions from the
            // call are rethrown with their message only.
            try
            {
                long OpStation = WritePrivateProfileString(Section, Key, Value, PubParameterUnit.G_INI_Path);
                if (OpStation == 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        #endregion

        #region help methods

        //获取硬盘分区剩余空间
        public static long GetDriver()
        {
            // The drive name is everything before the first ':' in the startup path, so "D:\App"
            // yields "D"; free space is divided by 1,048,576 to give whole MiB, e.g. 5 GiB free
            // returns 5120. A startup path without ':' makes IndexOf return -1 and Substring
            // throw, and that exception is rethrown.
            try
            {
                string drstring = Application.StartupPath.Substring(0, Application.StartupPath.IndexOf(':'));

                DriveInfo objDrive = new DriveInfo(drstring);

                long drs = objDrive.TotalFreeSpace / 1048576;

                return drs;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Either argument may be null or empty to skip that step; the folder is created before the
        /// file so a file path inside it can succeed. Existing items are left untouched, and a new
        /// file is created empty with its handle closed at once so it is not held open. Any failure
        /// becomes an exception with a fixed message, dropping the original error.
        /// </summary>
        public static void CreateFolderAndFile(string folder, string file)
        {
            try
            {
                if (!string.IsNullOrEmpty(folder))
                {
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                }

                if (!string.IsNullOrEmpty(file))
                {
                    if (!File.Exists(file))
                    {
                        FileStream FileD = File.Create(file);
                        FileD.Close();
                    }
                }

            }
            catch (Exception)
            {
                throw new Exception("创建数据库文件夹失败!");
            }
        }

        /// <summary>
        /// Appends a UI data dictionary under queueUIObj and, when that pushes the count past
        /// queueMaxCount, drops the oldest entry, so a slow reader sees only the most recent 300.
        /// Errors are logged, not thrown.
        /// </summary>
        public static void SetUIDataQueue(Dictionary<string, object> dict)
        {
            try
            {
                lock (queueUIObj)
                {
                    queueUIData.Enqueue(dict);

                    if (queueUIData.Count > queueMaxCount) queueUIData.Dequeue();
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("存放UI队列失败!", ex);
            }
        }

        /// <summary>
        /// Under the same lock, E_Queue.Queue returns a new List of every queued dictionary in
        /// oldest-to-newest order, or null when the queue is empty; the list is new but the
        /// dictionaries are the queued instances. E_Queue.NewestData returns the most recently
        /// enqueued dictionary, and on an empty queue the index -1 makes ElementAtOrDefault return
        /// null. Any other enum value returns null, and callers must cast the object result.
        /// </summary>
        public static object GetUIDataQueue(E_Queue q)
        {
            try
            {
                lock (queueUIObj)
                {
                    //查询队列中的所有值后，返回
                    if (q == E_Queue.Queue)
                    {
                        List<Dictionary<string, object>> innerDic = new List<Dictionary<string, object>>();
                        foreach (var dic in queueUIData)
                        {
                            innerDic.Add(dic);
                        }
                        if (innerDic.Count == 0) return null;
                        return innerDic;
                    }
                    else if (q == E_Queue.NewestData)
                    {
                        //查询队列中最末端的值后，返回
                        Dictionary<string, object> innerDic = (Dictionary<string, object>)queueUIData.ElementAtOrDefault(queueUIData.Count - 1);
                        return innerDic;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取UI队列失败!", ex);
                return null;
            }
        }

        /// <summary>
        /// Enqueues a SQL string under queueDBObj with no size cap; nothing is removed here.
        /// </summary>
        public static void SetDBDataQueue(string sqlStr)
        {
            try
            {
                lock (queueDBObj)
                {
                    queueDBData.Enqueue(sqlStr);
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("存放DB队列失败!", ex);
            }
        }

        /// <summary>
        /// Any parse failure, including null, empty, non-numeric or out-of-Int32-range text,
        /// returns intError instead of throwing; Int32.Parse also accepts surrounding whitespace
        /// and a leading sign.
        /// </summary>
        public static int p_funStringToInt(String strSourceString, int intError)
        {
            try
            {
                return Int32.Parse(strSourceString);
            }
            catch
            {
                return intError;
            }
        }

        /// <summary>
        /// Shows the MsgBox modally with no owner and hidden from the taskbar, blocking until it
        /// closes and returning the DialogResult the dialog sets.
        /// </summary>
        public static DialogResult ShowMessageBox(E_MessageBox e_messageBox, string message)
        {
            MsgBox msgbox = new MsgBox(e_messageBox, message);
            msgbox.TopLevel = true;
            msgbox.ShowInTaskbar = false;
            DialogResult dr = msgbox.ShowDialog();
            return dr;
        }
        
        /// <summary>
        /// Same as the overload above, but frm becomes the owner, so the box stays in front of that
        /// form.
        /// </summary>
        public static DialogResult ShowMessageBox(E_MessageBox e_messageBox, string message, Form frm)
        {
            MsgBox msgbox = new MsgBox(e_messageBox, message);
            msgbox.TopLevel = true;
            msgbox.ShowInTaskbar = false;
            msgbox.Owner = frm;
            DialogResult dr = msgbox.ShowDialog();
            return dr;
        }

        /// <summary>
        /// Modal DoubleMsgBox counterpart of the first ShowMessageBox, also without an owner.
        /// </summary>
        public static DialogResult ShowDoubleMessageBox(E_MessageBox e_messageBox, string message)
        {
            DoubleMsgBox dblmsgbox = new DoubleMsgBox(e_messageBox, message);
            dblmsgbox.TopLevel = true;
            dblmsgbox.ShowInTaskbar = false;
            DialogResult dr = dblmsgbox.ShowDialog();
            return dr;
        }

        #region 温度/摄氏度,压力数据转换

        /// <summary>
        /// If e_unit's numeric value equals the configured CUnit the value is only rounded to a
        /// whole number; otherwise Fahrenheit converts the input from Celsius and Celsius converts
        /// from Fahrenheit. Example: with CUnit not matching, e_unit Fahrenheit and value 25 give
        /// 32 + 45 = 77. A null configuration or non-numeric CUnit throws inside, is logged and
        /// yields 0.0.
        /// </summary>
        public static double TemperatureConversion(E_Temperature e_unit, double value)
        {
            try
            {
                double ret = 0.0;

                if ((int)e_unit == int.Parse(PubParameterUnit.G_SystemConfig.CUnit))
                {

                    return (double)Math.Round(value, 0);
                }

                if (e_unit == E_Temperature.Fahrenheit)
                {
                    ret = GetFahrenheit(value);
                }
                else if (e_unit == E_Temperature.Celsius)
                {
                    ret = GetCelsius(value);
                }

                return ret;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("温度转换失败", ex);
                return 0.0;
            }
        }
        /// <summary>
        /// 获取摄氏度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double GetCelsius(double value)
        {
            // Fahrenheit to Celsius rounded to a whole degree: 77 gives 25, and 100 gives 37.78,
            // rounded to 38. Math.Round defaults to round-half-to-even, so an exact .5 result goes
            // to the nearest even integer.
            double ret = 0.0;
            try
            {
                ret = (double)Math.Round((value - 32) / 1.8, 0);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("温度转换失败", ex);
                return 0.0;
            }
            return ret;
        }
        /// <summary>
        /// 获取摄氏度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double GetCelsiusByComp(double value)
        {
            // Same conversion kept to two decimals, e.g. 100 gives 37.78 where GetCelsius gives
            // 38.
            double ret = 0.0;
            try
            {
                ret = (double)Math.Round((value - 32) / 1.8, 2);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("温度转换失败", ex);
                return 0.0;
            }
            return ret;
        }
        /// <summary>
        /// 获取华氏度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double GetFahrenheit(double value)
        {
            // Celsius to Fahrenheit rounded to a whole degree: 25 gives 77, and 37 gives 98.6,
            // rounded to 99.
            double ret = 0.0;
            try
            {
                ret = (double)Math.Round(32 + value * 1.8, 0);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("温度转换失败", ex);
                return 0.0;
            }
            return ret;
        }

        /// <summary>
        /// 数据格式验证
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool IsNumeric(string strValue)
        {
            // Every part of the pattern is optional, so besides "12", "-3.5" and ".5" it also
            // matches "", "+", "." and "5."; exponents, thousands separators and whitespace fail.
            // A null argument makes Regex.IsMatch throw.
            return System.Text.RegularExpressions.Regex.IsMatch(strValue, @"^[+-]?\d*[.]?\d*$");
        }

        /// <summary>
        /// 压力值 Mpa-Psi
        /// </summary>
        /// <param name="value">以Mpa为单位的值</param>
        /// <returns>压力值</returns>
        public static double PressureConversion(E_Pressure e_pressure, double value)
        {
            // Same unit check against CUnit as TemperatureConversion; when it matches, the value
            // is only rounded to two decimals. Otherwise Mp multiplies by 145 and Psi divides by
            // 145, e.g. 1.2 becomes 174 and 290 becomes 2, and other enum values give 0. Results
            // are rounded to two decimals, and any exception is logged and yields 0.0.
            try
            {
                if ((int)e_pressure == int.Parse(PubParameterUnit.G_SystemConfig.CUnit))
                    return Math.Round(value, 2);

                double ret = 0.0;
                if (e_pressure == E_Pressure.Mp)
                {
                    ret = (double)value * 145;
                }
                else if (e_pressure == E_Pressure.Psi)
                {
                    ret = (double)value / 145;
                }
                return Math.Round(ret, 2);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("压力转换异常", ex);
                return 0.0;
            }
        }
        #endregion 温度/摄氏度,压力数据转换

        #region 匹数，冷吨转换
        //匹数值 转 冷吨数
        public static string HPTonConversion(string strHPValue, string strTonValue)
        {
            try
            {
                // Returns strTonValue unchanged.
                return strTonValue;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("匹数冷吨转换异常", ex);
                return "--";
            }
        }
        #endregion 匹数,冷吨转换

        /// <summary>
        /// Deep-copies obj by binary-serialising it into memory and deserialising it back; every
        /// type in the object graph must be serializable, otherwise the SerializationException
        /// reaches the caller uncaught. The stream position is reset to 0 because Serialize leaves
        /// it at the end and Deserialize would otherwise find nothing to read.
        /// </summary>
        public static object Clone(object obj)
        {
            MemoryStream mem = new MemoryStream();

            BinaryFormatter bin = new BinaryFormatter();

            bin.Serialize(mem, obj);

            mem.Position = 0;

            return bin.Deserialize(mem);

        }

        /// <summary>
        /// 获取控件路径
        /// </summary>
        /// <param name="type"></param>
        /// <param name="systemEntity"></param>
        /// <param name="outDoorEntity"></param>
        /// <returns></returns>
        public static string GetOutDoorControl(string type, SystemEntity systemEntity, OutDoorEntity outDoorEntity,string ODU_count)
        {
            // Builds a control name from parts concatenated in order: the run-mode prefix, the sp
            // code, ro, the system model name and the ton range, followed by "A_" plus the outdoor
            // address for type "RefriCycleW", or by "ODU_" plus ODU_count for any other type. Any
            // exception, including a null systemEntity or outDoorEntity, is logged and yields "".
            string model = "";
            string ro = "";
            string sp = "";
            string ac = "";
            string controlname = "";
            try
            {
                #region 数据真实性判断，有问题就给默认显示
                if (systemEntity == null)
                    throw new Exception("SYSTEM IS NULL");
                int rm = 0;
                string ODUTs = "";
                int defrost = systemEntity.Defrosting;
                int ro1 = systemEntity.RO;
                ac = outDoorEntity.HRHE;
                string ODUTon = outDoorEntity.ODUTon;
                // With live data, the model name, run mode and model number come from
                // systemEntity. Otherwise they come from the first "SYSTEM" entry of
                // G_dicSystemAddress, and outDoorEntity.MHP is overwritten with the HP of the
                // "ODU" entry whose address matches, so this path changes the caller's entity. A
                // missing key, an empty list or no matching address throws and ends in "".
                if (systemEntity.DataHave)
                {
                    ODUTs = systemEntity.ODUTs.ToString();
                    model = ((E_SystemModel)systemEntity.ODUTs).ToString();
                    rm = systemEntity.RM;
                }
                else
                {
                    List<ConfigTree> treeEntitysSys = PubParameterUnit.G_dicSystemAddress["SYSTEM"];
                    List<ConfigTree> treeEntitysODU = PubParameterUnit.G_dicSystemAddress["ODU"];
                    ODUTs = ((int)treeEntitysSys[0].SystemModelEnum).ToString();
                    model = treeEntitysSys[0].SystemModelEnum.ToString();
                    rm = (int)treeEntitysSys[0].RunModelEnum;
                    outDoorEntity.MHP = PubParameterUnit.G_dicSystemAddress["ODU"].Find(p => p.address == outDoorEntity.Address).HPint.ToString();
                }
                #endregion

                // The three 制冷 run modes give prefix "C", the three 制热 modes give "E", and every
                // other mode gives "OFF".
                if (rm == (int)ERunMode.制冷 || rm == (int)ERunMode.制冷主导 || rm == (int)ERunMode.制冷静止)
                {
                    controlname = "C";
                }
                else if (rm == (int)ERunMode.制热 || rm == (int)ERunMode.制热主导 || rm == (int)ERunMode.制热静止)
                {
                    controlname = "E";
                }
                else
                {
                    controlname = "OFF";
                }

                // Defrosting or the RO flag forces the prefix to "C" whatever the run mode.
                if (defrost == 1 || ro1 == 1)
                {
                    controlname = "C";
                }

                // Model number 1: sp is the HRHE value, except that 12 becomes "C". The HP picks
                // the ton range: 4–13 gives "6-10", 14–24 "12-20", 25–35 "20-28", anything else
                // "6-10". When the prefix is "C" and defrost or RO is set, HRHE 3 in the first
                // band, or 4 in the other two, turns sp into "H". A non-numeric HRHE or HP lands
                // in the catch with "6-10".
                if (ODUTs.Equals("1"))
                {
                    #region 5冷 10冷 
                    try
                    {
                        if (Convert.ToInt32(ac) == 12) 
                            sp = "C";//排除热泵冷吨数数据是12的情况
                        else
                            sp = ac;

                        int hp = int.Parse(outDoorEntity.MHP);

                        if (hp >= 4 && hp <= 13) { ODUTon = "6-10"; if (controlname == "C" && Convert.ToInt32(ac) == 3 && (defrost == 1 || ro1 == 1)) sp = "H"; }
                        else if (hp >= 14 && hp <= 24) { ODUTon = "12-20"; if (controlname == "C" && Convert.ToInt32(ac) == 4 && (defrost == 1 || ro1 == 1)) sp = "H"; }
                        else if (hp >= 25 && hp <= 35) { ODUTon = "20-28"; if (controlname == "C" && Convert.ToInt32(ac) == 4 && (defrost == 1 || ro1 == 1)) sp = "H"; }
                        else ODUTon = "6-10";
                    }
                    catch (Exception)
                    {
                        ODUTon = "6-10";
                    }
                    #endregion
                }
                else if (ODUTs.Equals("2"))
                {
                    #region 8 10 12
                    // Model number 2 does not use HRHE, so sp stays ""; HP 8–12 or any other value
                    // gives "8-12", and HP 14 gives "14".
                    try
                    {
                        int hp = int.Parse(outDoorEntity.MHP);
                        if (hp >= 8 && hp <= 12) ODUTon = "8-12";
                        else if (hp == 14) ODUTon = "14";
                        else ODUTon = "8-12";
                    }
                    catch (Exception)
                    {
                        ODUTon = "8-12";
                    }
                    #endregion
                }
                else if (ODUTs.Equals("3"))
                {
                    #region
                    // Model number 3 parses ODUTon itself rather than MHP: 8–12 gives "8-12", 14
                    // gives "14", other numbers keep their original text, and non-numeric text
                    // becomes "8-12".
                    try
                    {
                        ro = "";//无回油箱
                        int hp = int.Parse(ODUTon);
                        if (hp >= 8 && hp <= 12) ODUTon = "8-12";
                        else if (hp == 14) ODUTon = "14";
                    }
                    catch (Exception)
                    {
                        ODUTon = "8-12";
                    }
                    #endregion     
                }
                else if (ODUTs.Equals("4"))
                {
                    //无806-08-12
                }
                else if (ODUTs.Equals("5"))
                {
                    //无12-14
                }

                // Example: cooling mode, no defrost or RO, model number 1, HRHE "3", MHP "10",
                // address 5 and type "RefriCycleW" give "C3" + model name + "6-10A_5"; with any
                // other type and ODU_count "2" the tail becomes "6-10ODU_2".
                if (type.Equals("RefriCycleW"))
                    controlname = controlname + sp + ro + model + ODUTon + "A_" + outDoorEntity.Address;
                else
                    controlname = controlname + sp + ro + model + ODUTon + "ODU_" + ODU_count;

            }
            catch (Exception ex)
            {
                Logs.LogInfo("公共方法确认调用具体控件异常", ex);
                controlname = "";
            }
            return controlname;
        }
        #region 将匹数值转换成冷量值
        /// <summary>
        /// Uses intIDUHp as a row position in aryIDUPKBtu and returns column 1, so 0 gives 5 and 2
        /// gives 9. An index outside 0–19, or a table not yet initialised, throws, is logged and
        /// returns 0.
        /// </summary>
        public static float p_funGetIDUHpKBtuByUnit(int intIDUHp)
        {
            try
            {
                return aryIDUPKBtu[intIDUHp, 1];
            }
            catch (Exception ex)
            {
                Logs.LogInfo("匹数 转 kBtu，转化出错！", ex);
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// 初始化匹数与冷量对照表
        /// </summary>
        public static void p_subInitDictionaryHpToKBtu()
        {
            // Clearing first lets this run more than once, since Add throws on a duplicate key.
            // Keys are horsepower strings in their shortest form ("1", "2.5"), so a lookup with
            // "1.0" misses; the "0" entry maps to 0 and has no counterpart in aryIDUPKBtu.
            G_dicHpToKBtu.Clear();

            G_dicHpToKBtu.Add("0", 0);
            G_dicHpToKBtu.Add("0.5", 5);
            G_dicHpToKBtu.Add("0.8", 7);
            G_dicHpToKBtu.Add("1", 9);
            G_dicHpToKBtu.Add("1.2", 12);
            G_dicHpToKBtu.Add("1.4", 13);
            G_dicHpToKBtu.Add("1.7", 15);
            G_dicHpToKBtu.Add("2", 18);
            G_dicHpToKBtu.Add("2.2", 20);
            G_dicHpToKBtu.Add("2.5", 24);
            G_dicHpToKBtu.Add("3", 28);
            G_dicHpToKBtu.Add("3.2", 30);
            G_dicHpToKBtu.Add("3.6", 34);
            G_dicHpToKBtu.Add("4", 36);
            G_dicHpToKBtu.Add("4.6", 42);
            G_dicHpToKBtu.Add("5", 48);
            G_dicHpToKBtu.Add("6", 54);
            G_dicHpToKBtu.Add("6.5", 58);
            G_dicHpToKBtu.Add("7", 64);
            G_dicHpToKBtu.Add("8", 72);
            G_dicHpToKBtu.Add("10", 96);
        }

        /// <summary>
        /// Replaces the table with 20 rows, smallest horsepower first, holding the same pairs as
        /// G_dicHpToKBtu without its "0" entry; this row order is what p_funGetIDUHpKBtuByUnit
        /// indexes.
        /// </summary>
        public static void p_subInitArrayIDUPKBtu()
        {
            aryIDUPKBtu = new float[,]
            {
                {(float)0.5,(float)5},
                {(float)0.8,(float)7},
                {(float)1.0,(float)9},
                {(float)1.2,(float)12},
                {(float)1.4,(float)13},
                {(float)1.7,(float)15},
                {(float)2.0,(float)18},
                {(float)2.2,(float)20},
                {(float)2.5,(float)24},
                {(float)3.0,(float)28},
                {(float)3.2,(float)30},
                {(float)3.6,(float)34},
                {(float)4.0,(float)36},
                {(float)4.6,(float)42},
                {(float)5.0,(float)48},
                {(float)6.0,(float)54},
                {(float)6.5,(float)58},
                {(float)7.0,(float)64},
                {(float)8.0,(float)72},
                {(float)10.0,(float)96}
            };
        }

        /// <summary>
        /// Codes 0 to 11 map to fixed abbreviations; negative or larger codes return "--".
        /// </summary>
        public static string P_funInDoorModeExChange(int InDoorMode)
        {
            string ret = "--";
            switch (InDoorMode)
            {
                case 0:
                    ret = "CASS";
                    break;
                case 1:
                    ret = "HWALL";
                    break;
                case 2:
                    ret = "MDUCT";
                    break;
                case 3:
                    ret = "LDUCT";
                    break;
                case 4:
                    ret = "VERT";
                    break;
                case 5:
                    ret = "HDUCT";
                    break;
                case 6:
                    ret = "CCASS";
                    break;
                case 7:
                    ret = "UCF";
                    break;
                case 8:
                    ret = "FLRCR";
                    break;
                case 9:
                    ret = "LIGHT";
                    break;
                case 10:
                    ret = "OA";
                    break;
                case 11:
                    ret = "ERV";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Parses the label's text as a double and passes it with dblMin and dblMax to the PubMaths
        /// comparer chosen by compareType (1 pressure, 2 temperature, 3 number); other compareType
        /// values leave the flag false. A true result paints the text red; otherwise it is black
        /// when boolModelOpen and ActiveBorder grey when not. Non-numeric text throws in
        /// double.Parse and is swallowed, leaving the colour unchanged.
        /// </summary>
        public static void subSetLabelFontColor(Label mLabel, double dblMin, double dblMax,bool boolModelOpen,int compareType)
        {
            try
            {
                bool boolFlag=false;
                double curValue = double.Parse(mLabel.Text);
                switch (compareType)
                {
                    case 1:
                        boolFlag = PubMaths.PressureCompare(curValue, dblMin, dblMax);
                        break;
                    case 2:
                        boolFlag = PubMaths.TemperatureCompare(curValue, dblMin, dblMax);
                        break;
                    case 3:
                        boolFlag = PubMaths.NumberCompare(curValue, dblMin, dblMax);
                        break;
                }

                if (boolFlag)
                {
                    mLabel.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    if(boolModelOpen)
                        mLabel.ForeColor = System.Drawing.Color.Black;
                    else
                        mLabel.ForeColor = System.Drawing.SystemColors.ActiveBorder;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recolours Labels that are direct children of objControl, and Labels directly inside a
        /// child Panel: black when boolModelOpen and ActiveBorder grey otherwise. Labels nested
        /// deeper, for instance inside a GroupBox or inside a panel within a panel, keep their
        /// colour.
        /// </summary>
        public static void subSetGray(Control objControl, bool boolModelOpen)
        {
            foreach (Control control in objControl.Controls)
            {
                if (control is Label)
                {
                    if (boolModelOpen)
                        control.ForeColor = System.Drawing.Color.Black;
                    else
                        control.ForeColor = System.Drawing.SystemColors.ActiveBorder;
                }
                if (control is Panel)
                {
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2 is Label)
                        {
                            if (boolModelOpen)
                                control2.ForeColor = System.Drawing.Color.Black;
                            else
                                control2.ForeColor = System.Drawing.SystemColors.ActiveBorder;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检测是否为整数
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool IsInteger(string strValue)
        {
            // Digits with an optional sign, so "", "+" and "-" also match; there is no length
            // limit, so a matching string can still overflow int.Parse.
            return System.Text.RegularExpressions.Regex.IsMatch(strValue, @"^[+-]?\d*$");
        }

        /// <summary>
        /// Maps model codes to display names, e.g. "RHS" to "HR" and "XDL" to "Min-VRF"; unknown
        /// codes and null return "".
        /// </summary>
        public static string P_funGetSystemDisplayModel(string strModel)
        {
            string display_model = "";
            try
            {
                switch (strModel)
                {
                    case "AUTO":
                        display_model = "AUTO";
                        break;
                    case "RHS":
                        display_model = "HR";
                        break;
                    case "RB":
                        display_model = "HP";
                        break;
                    case "XDL":
                        display_model = "Min-VRF";
                        break;
                    case "SelectModelAutomaticlly":
                        display_model = "SelectModelAutomaticlly";
                        break;
                }

                return display_model;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取显示机型名称错误！", ex);
                return display_model;
            }
        }
        /// <summary>
        /// Indexes P_aryStrDisplayModel, whose order lines up with the string overload: 0 "AUTO", 1
        /// "HR", 2 "HP", 3 "Min-VRF", 4 "SelectModelAutomaticlly". Indexes outside 0–4 throw, are
        /// logged and return "".
        /// </summary>
        public static string P_funGetSystemDisplayModel(int intModel)
        {
            string display_model = "";
            try
            {
                display_model = P_aryStrDisplayModel[intModel];
                return display_model;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取显示机型名称错误！", ex);
                return display_model;
            }
        }

        /// <summary>
        /// Returns true only when CheckDog and then ReadDog both leave Retocde at 0; ReadDog runs
        /// only after a successful check. Errors from the constructor or property setters are not
        /// caught here.
        /// </summary>
        public static bool P_funCheckDog()
        {
            UmhDog Dog = new UmhDog(200);
            Dog.DogCascade = Convert.ToUInt16(Convert.ToInt32("0"));
            Dog.DogPassword = Convert.ToUInt32(Convert.ToInt32("1532210"));
            Dog.CheckDog();

            if (Dog.Retocde == 0)
            {
                Dog.ReadDog();

                if (Dog.Retocde == 0)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
