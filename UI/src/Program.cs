/*
 * Entry point that loads shared settings before the first form is created. Init writes the run
 * mode, the output-type language list and the serial, database and trigger settings into
 * PubParameterUnit, and creates the log file. Because it runs before Application.Run, these
 * globals are set when InletMFrm starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using Model.Entity;
using Model.Enum;

namespace UI
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Init();
            Application.Run(new InletMFrm());
        }

        /// <summary>
        /// 读取运行模式、语言与config.ini，设置程序各处共用的参数
        /// </summary>
        public static void Init()
        {
            PubParameterUnit.G_Mode = PubMethodUnit.ReadIniData("SystemConfig", "mode", "online");
            Logs.createFile();
            // 读取默认语种、语种列表与错误信息(flag=true)，之后各窗体只读自己的资源
            LanguageUnit.SetInitLanguageByWPF("OutType", true);
            // Cleared first, so calling Init again does not duplicate the output-type list.
            PubParameterUnit.listOutType.Clear();
            foreach (DictionaryEntry entry in LanguageUnit.SetInitLanguageByWPF("OutType", false))
            {
                PubParameterUnit.listOutType.Add(new Languages(entry.Key.ToString(), entry.Value.ToString()));
            }
            LoadSystemConfig();
        }

        /// <summary>
        /// 从config.ini读取系统配置到G_SystemConfig
        /// </summary>
        public static void LoadSystemConfig()
        {
            SystemConfig config = new SystemConfig();
            config.CPort = PubMethodUnit.ReadIniData("SystemConfig", "port", "COM1");
            // int.Parse throws on a non-numeric entry, which stops start-up; the model number is
            // cast to E_SystemModel without any range check.
            config.CModel = (E_SystemModel)int.Parse(PubMethodUnit.ReadIniData("SystemConfig", "model", "0"));
            config.CAddress = PubMethodUnit.ReadIniData("SystemConfig", "address", "Auto");
            config.CFrequency = PubMethodUnit.ReadIniData("SystemConfig", "frequency", "1");
            config.CFrequencyStr = PubMethodUnit.ReadIniData("SystemConfig", "frequencyStr", "1s");
            // Enum.Parse needs a member name such as One or None, matched case-sensitively; an
            // unknown name throws.
            config.CStopBit = (StopBits)Enum.Parse(typeof(StopBits), PubMethodUnit.ReadIniData("SystemConfig", "stop_bit", "One"));
            config.CBaudRate = PubMethodUnit.ReadIniData("SystemConfig", "baud_rate", "9600");
            config.CParity = (Parity)Enum.Parse(typeof(Parity), PubMethodUnit.ReadIniData("SystemConfig", "parity", "None"));
            config.CDataBit = PubMethodUnit.ReadIniData("SystemConfig", "data_bit", "_8");
            config.CUnit = PubMethodUnit.ReadIniData("SystemConfig", "unit", "0");
            config.CLanguage = PubMethodUnit.ReadIniData("SystemConfig", "language", "EN");
            config.Cdbfolder = PubMethodUnit.ReadIniData("SystemConfig", "dbfolder", "0");
            config.Cdbname = PubMethodUnit.ReadIniData("SystemConfig", "dbname", "0");
            config.CTimeInterval = int.Parse(PubMethodUnit.ReadIniData("Trigger", "time_interval", "5"));
            config.CWhileSetEntityDic = new Dictionary<int, List<WhileSetEntity>>();
            // 触发条件：[Trigger] group1..group4 = "参数,比较符,值"，多项以分号相隔；1、2组为外机，3、4组为内机。
            // 触发检查按参数名查PubTrigger的表，表由取参数列表时建立
            PubTrigger.p_subGetTriggerODUParameter();
            PubTrigger.p_subGetTriggerIDUParameter();
            // Each group is stored under its own number; an empty or missing group is skipped, so
            // the dictionary can hold fewer than four keys.
            for (int i = 1; i <= 4; i++)
            {
                string strGroup = PubMethodUnit.ReadIniData("Trigger", "group" + i, "");
                if (strGroup == "") continue;
                List<WhileSetEntity> lstWSE = new List<WhileSetEntity>();
                foreach (string strItem in strGroup.Split(';'))
                {
                    string[] arrItem = strItem.Split(',');
                    // Each item needs at least three comma-separated fields; for example
                    // "Temp,>,30" gives Parameter Temp, WhileValue > and RangeValue 30. Fewer
                    // fields throw, and a trailing semicolon leaves an empty item that fails the
                    // same way.
                    lstWSE.Add(new WhileSetEntity { Parameter = arrItem[0], WhileValue = arrItem[1], RangeValue = arrItem[2] });
                }
                config.CWhileSetEntityDic.Add(i, lstWSE);
            }
            // Assigned only after every read succeeds, so an exception leaves the previous
            // G_SystemConfig in place.
            PubParameterUnit.G_SystemConfig = config;
        }
    }
}
