/*
 * Lets this process drive other application windows and a separate database process through
 * Windows messages. Nearly every helper packs a text payload into a COPYDATASTRUCT and sends it
 * with WM_COPYDATA to one of the window handles held in the public static fields. The wParam
 * carries a command number that the receiving window interprets, and the same number means
 * different things for different targets. The handle fields are only read here, so they must be
 * assigned before the helpers are called; only ReturnUIApp and ReturnMSUIApp check them. The
 * database process is started and killed through a static Process reference and located by its
 * window title, and each message to it carries a running sequence number.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Model.Struct;

using Model.Enum;
using System.Collections.Generic;
using CommonUnit.ControlUnit.Language;

namespace CommonUnit
{
    public static class PublicAPI
    {
        #region 数据库异步进程通讯
        // -------- 数据库--------------------------------------
        /// <summary>
        /// 数据库应用程序访问库
        /// </summary>
        public static int DBHandle;

        /// <summary>
        /// 数据库的程序Title
        /// </summary>
        private const string DBFrmTitle = "STTDBZALRIBEXFRM";

        /// <summary>
        /// 加载进度条窗体
        /// </summary>
        public static int LoadPanelHandle;

        /// <summary>
        /// 主窗口句柄
        /// </summary>
        public static int MainFrmHandle; //启动类的句柄

        /// <summary>
        /// Target of the thumbnail commands 22 to 25 and -1. It is also the third fallback in
        /// ReturnUIApp and the gate in ReturnMSUIApp.
        /// </summary>
        public static int MainMSFrmHandle; //启动类的句柄

        /// <summary>
        /// Commands each handle receives from the helpers below. SystemStatusFrmHandle: 0 to 3 and
        /// 5 to 8. InletFrmHandle: 10 and -1. LoadFrmHandle: 0, 1, 10, 11, and -1 as a fallback.
        /// ExportFrmHandle: 43.
        /// </summary>
        public static int SystemItemsPanelHandle; //系统图窗体句柄
        public static int InletFrmHandle; //进入窗体句柄
        public static int LoadFrmHandle; //进入窗体句柄
        public static int SystemStatusFrmHandle; //系统状态窗体句柄
        public static int ExportFrmHandle; //状态导出窗体句柄


        /// <summary>
        /// Standard Win32 show states passed to ShowWindowAsync: 0 hides the window, 1 shows it in
        /// its normal size and position.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOWNORMAL = 1;

        /// <summary>
        /// Standard Win32 message number for WM_COPYDATA, used by every send in this class.
        /// </summary>
        private const int WM_COPYDATA = 74;
        private const int WM_ENTERIDLE = 289;


        /// <summary>
        /// This private overload passes the COPYDATASTRUCT by reference. The compiler tells it
        /// apart from the public SendMessage(E_SendMessage, string) by parameter list. SendMessage
        /// blocks until the target window procedure returns.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// With a null class name, only the window title has to match. The result is 0 when no
        /// top-level window matches, and handles are kept as int throughout.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        extern static int FindWindow(string lpClassName,
           string lpWindowName);

        /// <summary>
        /// Posts the show request to the window's thread without waiting for it to be handled.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(
            int hWnd,
              int nCmdShow);

        //查找子窗口
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr FindWindowEx(IntPtr parent, IntPtr child, string classname, string captionName);

        /// <summary>
        /// 隐藏加载进度条
        /// </summary>
        public static void HideLoadPanel()
        {
            // Sent to MainFrmHandle, not LoadPanelHandle, with wParam 1 and dwData 1.
            string sendString = "隐藏加载进度条";
            // cbData is the byte length of the text in the system default encoding plus one, so
            // "abc" in a single-byte code page gives 4. The string itself goes in lpData.
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)1;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据

            //第1种方式：基于WM_COPYDATA的数据传送
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 1, ref cds);
            // SendMessage returns whatever the receiving window procedure returns. Any nonzero
            // reply is treated as a failure, and failures are only logged, never retried or
            // reported to the caller.
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("发送失败!");
            }
        }
        public static void ShowSystemItems(string sendString)
        {
            // Forwards the caller's text to the main window as command 0. A null sendString makes
            // Encoding.GetBytes throw before anything is sent; the same holds for every helper
            // that takes text.
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据

            //第1种方式：基于WM_COPYDATA的数据传送
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 0, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("显示多个冷媒系统回调:发送失败!");
            }
        }
        /// <summary>
        /// Holds the DBApp.exe instance started by OpenDBApp; CloseDBApp reads and clears it.
        /// </summary>
        static Process process = null;

        //启动数据库进程
        public static void OpenDBApp()
        {
            // Starts DBApp.exe from the application's startup folder. Any earlier reference is
            // replaced without stopping that process.
            process = Process.Start(Application.StartupPath + @"\DBApp.exe");
        }

        //关闭数据库运行进程
        public static void CloseDBApp()
        {
            // Kills the process only if it is still running, then clears the reference in either
            // case, so a second call does nothing.
            if (process != null && !process.HasExited)
            {
                process.Kill();
            }
            process = null;
        }

        //激活数据库执行程序界面（调试用）
        public static void ShowDBFrm()
        {
            // The window is looked up again on each call, so it is found even after DBApp
            // restarts. A 0 handle is passed to ShowWindowAsync without a check.
            DBHandle = FindWindow(null, DBFrmTitle);
            ShowWindowAsync(DBHandle, SW_SHOWNORMAL);
        }

        //隐藏数据库执行程序界面（调试用）
        public static void HideDBFrm()
        {
            DBHandle = FindWindow(null, DBFrmTitle);
            ShowWindowAsync(DBHandle, SW_HIDE);
        }

        //检测数据库进程、如果没有数据库进程则表示其异常崩溃，返回退出UI进程
        public static bool CheckProcessIsExist()
        {
            // Matches any process named DBApp, not only the one OpenDBApp started, so another
            // running copy also counts as present.
            List<Process> processs = Process.GetProcessesByName("DBApp").ToList();
            if (processs.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sequence number placed in dwData of each database message. It advances only when the
        /// database window is found.
        /// </summary>
        public static long index = 0; //指令编号
        //向控制台进程发送指令和信息

        public static string DBURL = "";

        /// <summary>
        /// Sends a command to the database window: the enum value becomes wParam and the text
        /// becomes the payload. Returns -1 without sending when no window has the DBFrmTitle title.
        /// Otherwise it returns the raw reply, where 0 counts as success.
        /// </summary>
        public static int SendMessage(E_SendMessage e_sendMessage, string sendString)
        {
            //获取指令编号
            int nindex = (int)e_sendMessage;
            //获取数据库进程的Handle
            DBHandle = FindWindow(null, DBFrmTitle);
            if (DBHandle == 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("向DB进程发送插入数据库指令:发送失败,没有找到Handle!指令类型：" + nindex);
                return -1;
            }
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            // Post-increment, so the first message carries 0, the next 1, and so on for the life
            // of the process.
            cds.dwData = (IntPtr)index++;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据

            //向数据库控制台发送插入命令
            int nret = SendMessage(DBHandle, WM_COPYDATA, nindex, ref cds);
            if (nret != 0)
            { CommonUnit.LogUnit.Logs.LogInfo("向DB进程发送插入数据库指令:发送失败!指令类型：" + nindex); }
            return nret;
            // -------- 数据库--------------------------------------
            #endregion
        }

        ///显示多个冷媒系统
        public static void ShowLoadSystemItems(string sendString)
        {
            // Same payload handling as ShowSystemItems, but sent to the loading window as command
            // 1.
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据

            //第1种方式：基于WM_COPYDATA的数据传送
            int nret = SendMessage(LoadFrmHandle, WM_COPYDATA, 1, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("显示多个冷媒系统回调:发送失败!");
            }
        }

        /// <summary>
        /// 监测搜索结束
        /// </summary>
        public static void SearchFinish()
        {
            // Command 0 to the loading window. SearchFinishHis sends to the same window with
            // command 10, so the receiver can tell the two apart by wParam as well as by text.
            string sendString = "监测搜索完毕";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(LoadFrmHandle, WM_COPYDATA, 0, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("搜索完毕，关闭加载窗体，打开监测主窗体:发送失败!");
            }
        }

        /// <summary>
        /// 监测搜索结束
        /// </summary>
        public static  void SearchFinishHis()
        {
            string sendString = "历史搜索完毕";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(LoadFrmHandle, WM_COPYDATA, 10, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("历史搜索完毕，关闭加载窗体，打开历史主窗体:发送失败!");
            }
        }

        //关闭UI程序
        public static void CloseUIApp()
        {
        }


        /// <summary>
        /// 异常退出
        /// </summary>
        public static void ReturnUIApp()
        {
            string sendString = "异常情况,退出应用程序";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)1;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据

            //第1种方式：基于WM_COPYDATA的数据传送
            int nret = 0;
            // Only the first positive handle, in the order main, loading, thumbnail main, receives
            // exit command -1. If none is set, nothing is sent, nret stays 0 and nothing is
            // logged.
            if (MainFrmHandle > 0)
                nret = SendMessage(MainFrmHandle, WM_COPYDATA, -1, ref cds);
            else if (LoadFrmHandle > 0)
                nret = SendMessage(LoadFrmHandle, WM_COPYDATA, -1, ref cds);
            else if (MainMSFrmHandle > 0)
                nret = SendMessage(MainMSFrmHandle, WM_COPYDATA, -1, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("发送失败!");
            }
        }

        public static void ReturnMSUIApp()
        {
            string sendString = "异常情况,退出应用程序";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)1;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据

            //第1种方式：基于WM_COPYDATA的数据传送
            int nret = 0;
            // Sends to InletFrmHandle, but only when MainMSFrmHandle is positive; otherwise
            // nothing is sent.
            if (MainMSFrmHandle > 0)
                nret = SendMessage(InletFrmHandle, WM_COPYDATA, -1, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("发送失败!");
            }
        }
        #region 操作诊断

        /// <summary>
        /// 诊断后,开启界面展示
        /// </summary>
        /// <param name="sendString"></param>
        public static void DiagnosisError(string sendString)
        {
            // Main-window commands in this region: 10 diagnosis result with caller text, 11
            // diagnosis finished, 20 start, 12 fault records read, 13 no records, 50 one fault
            // code, 70 history play button, 60 chart active.
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 10, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("诊断业务逻辑处理失败:发送失败!");
            }
        }

        /// <summary>
        /// 诊断结束
        /// </summary>
        public static void DiagnosisFinish()
        {
            string sendString = "诊断业务逻辑处理是完成";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 11, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("诊断业务逻辑处理是完成:发送失败!");
            }
        }

        /// <summary>
        /// 开始诊断
        /// </summary>
        public static void StartDiagnosis(string sendString)
        {
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 20, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("通知主窗体开始诊断:发送失败!");
            }
        }

        /// <summary>
        /// 故障回路读取完成
        /// </summary>
        public static void FaultRecordReadFinish()
        {
            string sendString = "故障记录读取完成";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 12, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("故障记录读取完成:发送失败!");
            }
        }
        /// <summary>
        /// 故障回路没有数据则退出
        /// </summary>
        public static void FaultRecordReadExit()
        {
            string sendString = "故障记录读取没有数据退出";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 13, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("故障记录读取完成:发送失败!");
            }
        }
        /// <summary>
        /// 显示故障回路
        /// </summary>
        /// <param name="strCode"></param>
        public static void DisplayCodeList(string strCode)
        {
            // Codes "00" and "000" are dropped before sending; these are two of the values
            // CheckErrorCode treats as no code. Null, empty and "--" are not filtered here.
            if (strCode == "00" || strCode == "000")
                return;
            string sendString = strCode;
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 50, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("故障记录读取完成:发送失败!");
            }
        }
        /// <summary>
        /// 主窗体播放按钮
        /// </summary>
        public static void MainFormHisPlayBtn()
        {
            string sendString = "设置历史主窗体播放按钮状体";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 70, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("设置历史主窗体播放按钮状体:发送失败!");
            }
        }

        /// <summary>
        /// 曲线图开启状态(开启后主界面按钮去掉active)
        /// </summary>
        public static void ChartSetActiveApp()
        {
            string sendString = "设置曲线图激活状况";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 60, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("设置曲线图激活状况:发送失败!");
            }
        }
        #endregion

        #region 操作登陆

        /// <summary>
        /// 配置登陆窗体后调用
        /// </summary>
        public static void ReturnLoadFormApp()
        {
            string sendString = "配置关闭后回调登陆窗体";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            // Command 10 to the entry window. The same number means a diagnosis result when sent
            // to the main window and history-search-finished when sent to the loading window.
            int nret = SendMessage(InletFrmHandle, WM_COPYDATA, 10, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("配置关闭后回调登陆窗体:发送失败!");
            }
        }

        #endregion

        #region 系统图
        /// <summary>
        /// 户外机选择消息送出
        /// </summary>
        /// <param name="address"></param>
        public static void SelectODUInfo(string address)
        {
            // The address string is the payload of command 0. NoSelectODUInfo and several helpers
            // below send empty text, giving cbData 1, so the receiver has only the command number
            // to act on.
            string sendString = address;
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(SystemStatusFrmHandle, WM_COPYDATA, 0, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("系统图选择内机:发送失败!");
            }
        }

        /// <summary>
        /// 户外机选择消息送出
        /// </summary>
        public static void NoSelectODUInfo()
        {
            string sendString = "";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(SystemStatusFrmHandle, WM_COPYDATA, 1, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("取消系统图选择内机:发送失败!");
            }
        }

        /// <summary>
        /// 系统图所有选择状况取消
        /// </summary>
        public static void SystemUnSelectAll()
        {
            string sendString = "";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(SystemStatusFrmHandle, WM_COPYDATA, 2, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("系统图内机全选取消:发送失败!");
            }
        }

        /// <summary>
        /// 系统图打开提示框
        /// </summary>
        public static void SystemSendShowFrm()
        {
            // The payload is the localized text that LanguageUnit returns for key "300", sent as
            // command 7. SystemSendCloseFrm pairs with it using command 8.
            string sendString = LanguageUnit.GetLanguageErrorMessage("300");
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(SystemStatusFrmHandle, WM_COPYDATA, 7, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("系统图内机全选取消:发送失败!");
            }
        }

        /// <summary>
        /// 系统图打开提示框
        /// </summary>
        public static void SystemSendCloseFrm()
        {
            string sendString = "";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(SystemStatusFrmHandle, WM_COPYDATA, 8, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("系统图内机全选取消:发送失败!");
            }
        }

        /// <summary>
        /// 系统图控制面板随着设定温度随内机选择变化而改变
        /// </summary>
        public static void SystemUpdateInDoorSettingTemp()
        {
            string sendString = "";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(SystemStatusFrmHandle, WM_COPYDATA, 3, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("系统图控制面板设定温度随内机选择变化:发送失败!");
            }
        }

        /// <summary>
        /// 系统图随着选择全部按钮开关而变化内机模块是否允许点击
        /// </summary>
        public static void SystemSelectAllUnEnabled()
        {
            string sendString = "";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            // Commands 5 and 6 form a pair, sent by SystemSelectAllUnEnabled and
            // SystemSelectAllEnabled respectively.
            int nret = SendMessage(SystemStatusFrmHandle, WM_COPYDATA, 5, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("系统图全选使用禁止:发送失败!");
            }
        }

        /// <summary>
        /// 系统图随着选择全部按钮开关而变化内机模块是否允许点击
        /// </summary>
        public static void SystemSelectAllEnabled()
        {
            string sendString = "";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(SystemStatusFrmHandle, WM_COPYDATA, 6, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("系统图全选使用禁止解除:发送失败!");
            }
        }


        #endregion

        #region 操作监测,操作诊断记录当前处理状态

        /// <summary>
        /// 显示右侧的Panel
        /// </summary>
        /// <param name="sendString"></param>
        public static void ShowChileFrm(string sendString)
        {
            // Main-window commands in this region carry caller-supplied text: 30, 31, 32 and 35,
            // plus 41 and 42 to open and close the waiting form.
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 30, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("通知主窗体开始诊断:发送失败!");
            }
        }

        /// <summary>
        /// 设置左侧按钮ACTIVE
        /// </summary>
        /// <param name="sendString"></param>
        public static void SetLeftButtonActive(string sendString)
        {
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 31, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("通知主窗体按钮设置活跃:发送失败!");
            }
        }

        /// <summary>
        /// 设置左侧按钮ACTIVE
        /// </summary>
        /// <param name="sendString"></param>
        public static void SetOtherActive(string sendString)
        {
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 32, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("通知主窗体其它子窗体设置活跃:发送失败!");
            }
        }
        /// <summary>
        /// 刷新主窗口ACTIVE
        /// </summary>
        /// <param name="sendString"></param>
        public static void refreshMainWpfControl(string sendString)
        {
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 35, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("曲线图窗体移动时刷新main的wpf控件:发送失败!");
            }
        }
        /// <summary>
        /// 通知显示等待窗体
        /// </summary>
        /// <param name="sendString"></param>
        public static void subShowWaitingForm(string sendString)
        {
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 41, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("通知主窗体开启导出等待窗体:发送失败!");
            }
        }
        /// <summary>
        /// 通知关闭等待窗体
        /// </summary>
        /// <param name="sendString"></param>
        public static void subCloseWaitingForm(string sendString)
        {
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainFrmHandle, WM_COPYDATA, 42, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("通知主窗体关闭导出等待窗体:发送失败!");
            }
        }
        #endregion

        #region 缩略图

        /// <summary>
        /// 配置登陆窗体后调用
        /// </summary>
        public static void ShowMSMainFrm()
        {
            // Every thumbnail helper sends the same fixed text, so receivers can only tell them
            // apart by wParam. This one sends 11 to the loading window; the others send 22, 23,
            // 24, 25 and -1 to the thumbnail main window.
            string sendString = "配置关闭后回调登陆窗体";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(LoadFrmHandle, WM_COPYDATA, 11, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("配置关闭后回调登陆窗体:发送失败!");
            }
        }

        /// <summary>
        /// 配置登陆窗体后调用
        /// </summary>
        public static void SendRedTableMSMainFrm()
        {
            string sendString = "配置关闭后回调登陆窗体";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainMSFrmHandle, WM_COPYDATA, 22, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("配置关闭后回调登陆窗体:发送失败!");
            }
        }

        /// <summary>
        /// 配置登陆窗体后调用
        /// </summary>
        public static void SendTCheckingextTableMSMainFrm()
        {
            string sendString = "配置关闭后回调登陆窗体";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainMSFrmHandle, WM_COPYDATA, 24, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("配置关闭后回调登陆窗体:发送失败!");
            }
        }

        /// <summary>
        /// 配置登陆窗体后调用
        /// </summary>
        public static void SendFinishtextTableMSMainFrm()
        {
            string sendString = "配置关闭后回调登陆窗体";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainMSFrmHandle, WM_COPYDATA, 25, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("配置关闭后回调登陆窗体:发送失败!");
            }
        }

        /// <summary>
        /// 配置登陆窗体后调用
        /// </summary>
        public static void SendCheckRedTableMSMainFrm()
        {
            string sendString = "配置关闭后回调登陆窗体";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            int nret = SendMessage(MainMSFrmHandle, WM_COPYDATA, 23, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("配置关闭后回调登陆窗体:发送失败!");
            }
        }

        /// <summary>
        /// 配置登陆窗体后调用
        /// </summary>
        public static void SendCloseTableMSMainFrm()
        {
            string sendString = "配置关闭后回调登陆窗体";
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            // -1 is also the command number that ReturnUIApp and ReturnMSUIApp use for exit.
            int nret = SendMessage(MainMSFrmHandle, WM_COPYDATA, -1, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("配置关闭后回调登陆窗体:发送失败!");
            }
        }
        #endregion

        #region 操作导出
        /// <summary>
        /// 通知关闭等待窗体
        /// </summary>
        /// <param name="sendString"></param>
        public static void subCloseExportForm(string sendString)
        {
            byte[] sarr = System.Text.Encoding.Default.GetBytes(sendString);
            int len = sarr.Length;
            //第1种方式：基于COPYDATASTRUCT的数据传送
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)0;
            cds.cbData = len + 1;
            cds.lpData = sendString; //发送数据
            // Command 43 goes to ExportFrmHandle, although the logged text names the main window.
            int nret = SendMessage(ExportFrmHandle, WM_COPYDATA, 43, ref cds);
            if (nret != 0)
            {
                CommonUnit.LogUnit.Logs.LogInfo("通知主窗体关闭导出等待窗体:发送失败!");
            }
        }
        #endregion
    }
}
