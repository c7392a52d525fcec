/*
 * Global mutable state shared across the application as public static fields with no locking:
 * display mode and search flags, log, temp and export paths, the loaded SystemConfig, the address
 * tree of configured units, diagnosis and playback flags, cached column lists for list, config and
 * history views, label texts and default units. PubMethodUnit reads G_INI_Path for INI access,
 * G_SystemConfig.CUnit for temperature and pressure conversion, and the "SYSTEM" and "ODU" lists
 * of G_dicSystemAddress in GetOutDoorControl, so those must be filled before such calls.
 */
using CommonUnit.ControlUnit;
using Model;
using Model.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CommonUnit
{
    /// <summary>
    /// Every member is static, so values last for the life of the process and are visible to every
    /// form and thread.
    /// </summary>
    public static class PubParameterUnit
    {
        #region 公共对象

        public static string G_Mode;                //mode: online, history

        public static string G_TempLogMode;             //MODE:OnlineSys,

        public static string G_AutoSearchFlag;              //s_Auto, s_Local, s_FileName

        public static bool SystemOpenFlag = false;
        public static bool RefriSystemOpenFlag = false;
        public static bool RefriCycleFlag = false;
        public static bool GraphsFlag = false;
        public static bool ListDataOpenFlag = false;
        public static ButtonW LastButtonW;

        /// <summary>
        /// 存放配置表时修改标记
        /// </summary>
        public static bool isStart = false;

        public static string G_LogName;                //log名称构成: Date+SYSTEM_W

        public static string G_Folder;
        public static string G_FilePath;

        public static string G_TempLogName;        //临时文件名, 当前时间+"Temp_Sys"
        public static string G_TempFolder;
        public static string G_TempFilePath;

        /// <summary>
        /// Null until loaded; TemperatureConversion and PressureConversion dereference it and fall
        /// back to 0.0 while it is still null.
        /// </summary>
        public static SystemConfig G_SystemConfig;            //System表配置数据存储

        public static string G_EXtypesODU;
        public static string G_EXtypesIDU;
        public static string G_EXtypesMS;
        public static string G_EXformatCSV;
        public static string G_EXformatEXCEL;
        public static string G_EXTimeSTART;
        public static string G_EXTimeEND;
        public static string G_EXPath;
        public static string G_EXDBPath;

        public static bool G_boolExportingFlag;

        /// <summary>
        /// Computed once, when the class's static fields are initialised, from the executable's
        /// startup folder; ReadIniData seeds this file with defaults when it is missing.
        /// </summary>
        public static string G_INI_Path = Application.StartupPath + "\\config.ini";    //ini配置路径

        /// <summary>
        /// Keyed by node kind; GetOutDoorControl reads the first entry of "SYSTEM" and searches
        /// "ODU" by address, and falls into its error path when either key is absent.
        /// </summary>
        public static Dictionary<string, List<ConfigTree>> G_dicSystemAddress = new Dictionary<string, List<ConfigTree>>();    //机器节点存储

        public static int G_intSelectSystem;

        #endregion 公共对象

        #region flag

        /// <summary>
        /// Auto-properties start at false or 0 until assigned.
        /// </summary>
        public static bool G_Diagnosis_Flag { get; set; }

        public static int G_MSCheckSelectNumber { get; set; }

        public static bool G_MSDiagnosis_Flag { get; set; }

        public static int G_MSCommand_Flag { get; set; }

        #region 故障读取时需要暂停请求

        /// <summary>
        /// 公共
        /// </summary>
        public static bool G_boolDiagnosisRequestPause = false;
        /// <summary>
        /// 公共
        /// </summary>
        public static bool G_boolDiagnosisRequestPauseSuccess = false;

        /// <summary>
        /// 公共
        /// </summary>
        public static bool G_boolFaultReadRequestPause = false;

        /// <summary>
        /// 公共
        /// </summary>
        public static bool G_boolFaultReadRequestPauseSuccess = false;

        #endregion 故障读取时需要暂停请求

        #endregion

        #region 数据库查找起始，终止时间设置

        public static int G_SearchSpanTime { get; set; }

        #endregion 数据库查找起始，终止时间设置

        #region 等待返回，显示时间差

        public static int G_WaitReturnSpanTime { get; set; }

        /// <summary>
        /// Captured when the class's static fields are initialised, which can be later than process
        /// start.
        /// </summary>
        public static DateTime p_dtStartRunTime = DateTime.Now;

        public static Int64 RunTime = 0;
        public static Int64 G_DiagnosisTime = 0;

        #endregion 等待返回，显示时间差

        #region 控件状态对象

        public static Dictionary<string, SystemInDoorW> G_SelectSystemInDoorList = new Dictionary<string, SystemInDoorW>();

        #endregion 控件状态对象

        #region 公共变量

        public static string G_CurMdiChildName = "";

        #endregion 公共变量

        #region 曲线图及其回放判断
        public static bool ImDBresult = false;
        public static bool Ghraps_CP_Flag = false;
        public static bool isNext = false;
        public static bool Ghraps_Pre_Flag = false;
        public static bool boolPlayMayClick = false;
        /// <summary>
        /// Frame numbering starts at 1.
        /// </summary>
        public static int Cur_FrameNo = 1;
        public static DateTime Cur_FrNoDateTime;

        /// <summary>
        /// 历史查询专属 播放状态 滚动条变化引用
        /// </summary>
        public static bool H_isSysStaChartPlay = false;

        public static bool H_isRefSysChartPlay = false;

        public static bool H_isRefCycChartPlay = false;

        public static bool H_isGraphsChartPlay = false;

        public static bool H_isListChartPlay = false;

        public static bool H_isCodeChartPlay = false;

        public static bool H_isFaultChartPlay = false;

        /// <summary>
        /// The only one of these playback flags that starts true.
        /// </summary>
        public static bool H_noPlay = true;

        public static bool H_GrphChtScroll = false;

        public static H_PlayBT H_ButtonPlay;
        public static string H_ChartChanged;
        public static int H_RecLimitNum;
        public static int H_RecOffsetNum;
        public static int H_ScroBar_Max;
        public static int H_ScroBar_Min;
        public static int H_ScroBar_DiffValue;
        public static bool P_HistoryMainForm;

        #endregion 曲线图及其回放判断

        #region 下表存储

        #region 系统ListData

        /// <summary>
        /// These arrays start with one empty string rather than no elements, so Length is 1 and
        /// index 0 is readable before real lists are assigned.
        /// </summary>
        public static string[] G_ListDataSYS_StrArray = { "" };

        public static string[] G_ListDataSYS_StrArrayByXDL = { "" };

        public static string[] G_ListDataODU_StrArray = { "" };

        public static string[] G_ListDataODURB_StrArray = { "" };

        public static string[] G_ListDataODUXDL_StrArray = { "" };

        public static int OutDoor_INV_Count = 0;

        public static string[] G_ListDataIDU_StrArray = { "" };

        public static string[] G_ListDataMS_StrArray = { "" };//存储Address

        #endregion 系统ListData

        #region 列宽存储

        /// <summary>
        /// Fixed at four entries; indexes beyond 3 throw.
        /// </summary>
        public static int[] dgvColumnWidthArrays = new int[4];
        /// <summary>
        /// Starting width of the first column, in the pixel units DataGridView uses.
        /// </summary>
        public static int dgvFirstColumnWidth = 167;

        #endregion 列宽存储

        #region 配置表

        public static bool isOpenConfigFrm = false;
        public static string G_ConfigFrmACSet = "";
        /// <summary>
        /// Null until assigned, as is G_ConfigFrm_tableParaIDU.
        /// </summary>
        public static DataTable G_ConfigFrm_tableParaODU;
        public static DataTable G_ConfigFrm_tableParaIDU;
        public static string[] G_ConfigFrmODU_StrArray = { "" };
        public static string[] G_ConfigFrmIDU_StrArray = { "" };

        #endregion 配置表

        #region 数据库回放存储

        /// <summary>
        /// Holds default(DateTime) until assigned.
        /// </summary>
        public static DateTime AppStartDate;
        public static string G_SearchWaitingInfo = "";
        public static string G_SearchHisModel = "";
        public static string[] G_SearchHisStrAddress = { "" };
        public static DataTable G_SearchHis_TablePara;
        public static string[] G_SearchHisSYS_StrArray = { "" };
        public static string[] G_SearchHisIDU_StrArray = { "" };
        public static string[] G_SearchHisODU_StrArray = { "" };
        public static string[] G_SearchHisRHSODU_StrArray = { "" };
        public static string[] G_SearchHisRBODU_StrArray = { "" };
        public static string[] G_SearchHisMS_StrArray = { "" };//存储Address

        #endregion 数据库回放存储
        #endregion

        /// <summary>
        /// English default label texts; the fields are not readonly, so they can be replaced at
        /// runtime.
        /// </summary>
        public static string DiagnosisTimeLab = "Diagnosis Time";
        public static string DiagnosisLab = "Diagnosis";
        public static string DataProcessLab = "Data Process";
        public static string Diagnosising = "Diagnosis...";

        #region 多语言支持

        /// <summary>
        /// Null until assigned, as are G_RunModeLoad and G_IDURunModeLoad.
        /// </summary>
        public static string[] faultODU { get; set; }
        public static string[] faultSystem { get; set; }
        public static string[] faultMS { get; set; }
        public static string Multilanguage_RefriSysMSTitle = "MS";
        public static string Multilanguage_RefriSysODUTitle = "OutDoor";
        public static string Multilanguage_RefriCycleAuto = "AutoSwitch";
        public static string Multilanguage_RefriCycleAutoStop = "StopSwitch";
        /// <summary>
        /// Two entries.
        /// </summary>
        public static string[] Multilanguage_RefriCycleOduSwitch = { "Header", "Follower" };

        /// <summary>
        /// Untyped Hashtable, so every lookup needs a cast and a missing key returns null.
        /// </summary>
        public static Hashtable G_RunModeLoad { get; set; }

        public static List<Languages> listOutType = new List<Languages>();    //外机运行类型

        public static bool G_CodeListFirstLoad { get; set; }

        public static Hashtable G_IDURunModeLoad { get; set; }

        #endregion 多语言支持

        /// <summary>
        /// Defaults to Fahrenheit here and to Mp on the next field until changed.
        /// </summary>
        public static Model.Enum.E_Temperature G_TemperatureType = Model.Enum.E_Temperature.Fahrenheit;                //温度单位

        public static Model.Enum.E_Pressure G_PressureType = Model.Enum.E_Pressure.Mp;                //压力单位

        #region 中标诊疗仪端口锁定

        /// <summary>
        /// 锁定通讯，防止分析仪弹出时，查询通讯端口
        /// </summary>
        public static bool G_boolPortLock = false;

        #endregion 中标诊疗仪端口锁定

        //是否启动拆画图表
        public static bool G_boolAnalyticStart = false;
        //当前正在分析的图表
        public static string G_strChartActive = "A";

        /// <summary>
        /// Null until assigned, unlike the initialised collections above, so it needs to be set
        /// before it is iterated.
        /// </summary>
        public static List<int> G_listODUAddress;          //系统机器存储
        public static List<int> G_listIDUAddress;
    }
}
