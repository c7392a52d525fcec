/*
 * Runs the refrigerant-system (MS) diagnosis in two background stages that share static lists and
 * flags with the rest of the program. subThreadSearchMSSystem starts subSearchMSSystem, which
 * keeps checking the port for up to 300 timer ticks, then reads lstAllInfo. It copies each entry
 * into clsMsMonitorData's table and opens the MS form, or closes the port when nothing was
 * collected. subThreadCheckMSSystem starts a worker that waits for MSCheckFlag, then walks the
 * same lstAllInfo in numeric MSNumber order. For each entry it samples T2B values twice and marks
 * the entry OK or ERROR. G_MSCommand_Flag moves through 1, 2, 3 and 4 as the stages advance, and
 * the two clear methods abort whichever worker is still alive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Model;
using Model.Enum;
using CommonUnit;
using CommonUnit.LogUnit;
using CommonUnit.ControlUnit.Language;
using DAL;

namespace BLL
{
    /// <summary>
    /// All members are static, so one diagnosis runs per process and every caller sees the same
    /// lists, flags, timer and thread handles.
    /// </summary>
    public class clsMsMonitor
    {
        /// <summary>
        /// 搜索冷媒執行緖
        /// </summary>
        private static Thread _threadSearchMSSystem;

        /// <summary>
        /// 檢查冷媒系统執行緖
        /// </summary>
        private static Thread _threadCheckMSSystem;

        /// <summary>
        /// 建立搜索KEY執行緒
        /// </summary>
        public static void subThreadSearchMSSystem()
        {
            try
            {
                // The worker is kept in a static field so the clear methods can find and abort it
                // later; a second call overwrites the handle of any earlier thread.
                _threadSearchMSSystem = new Thread(subSearchMSSystem);
                // Background threads do not keep the process alive, so closing the application
                // ends a search still in progress.
                _threadSearchMSSystem.IsBackground = true;
                _threadSearchMSSystem.Start();
            }
            catch (Exception ex)
            {
                // Only failures while creating or starting the thread land here; errors inside the
                // search are handled by its own catch.
                Logs.LogInfo("搜索MS信息错误！", ex);
                // Falling back to the main UI and closing the port leaves the program in the same
                // state as a failed search.
                PublicAPI.ReturnUIApp();
                clsPort.funClosePort();
            }
        }

        /// <summary>
        /// 記時器
        /// </summary>
        private static System.Timers.Timer timer = new System.Timers.Timer();

        /// <summary>
        /// 記時觸發次數
        /// </summary>
        public static int timertickCount = 0;

        /// <summary>
        /// MS地址資訊清單Models
        /// </summary>
        public static List<MSTubeInfo> lstAllInfo = new List<MSTubeInfo>();

        /// <summary>
        /// MS D0值存檔LMS
        /// </summary>
        public static List<MSIndoorTBInfoTemp> lstD0Info = new List<MSIndoorTBInfoTemp>();

        /// <summary>
        /// 後串接受D0ିT2B對應值
        /// </summary>
        public static List<MSShowT2BTemp> lstShowD0Info = new List<MSShowT2BTemp>();

        /// <summary>
        /// Key存放當前序數及比較序數
        /// </summary>
        private static Dictionary<int, int> dicMSNum = new Dictionary<int, int>();

        /// <summary>
        /// 冷媒執行緒檢查是否結束
        /// </summary>
        public static bool MSCheckFlag = false;

        /// <summary>
        /// 检查冷媒执行緒是否能退出
        /// </summary>
        public static bool ThreadMSCheckFlag = false;

        /// <summary>
        /// 冷媒搜索計數
        /// </summary>
        public static int searchCount = 0;

        /// <summary>
        /// 記時器觸發
        /// </summary>
        private static void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed runs on a thread-pool thread, and the search loop reads this shared counter
            // to decide when to stop.
            timertickCount++;
            // With the 1000 ms interval set in subSearchMSSystem, tick 300 is roughly five
            // minutes; disabling the timer here freezes the count at 300, which ends the search
            // loop.
            if (timertickCount == 300)
                timer.Enabled = false;
        }

        /// <summary>
        /// 搜索冷媒系统
        /// </summary>
        public static void subSearchMSSystem()
        {
            try
            {
                // 定義冷媒table名稱和欄位
                clsMsMonitorData.subInitDiagnosisDataTable();

                // Stage 1 of G_MSCommand_Flag marks the search; the check stage later moves it to
                // 2, 3 and 4.
                PubParameterUnit.G_MSCommand_Flag = 1;

                // The static timer outlives each search, so the handler is removed before it is
                // added; otherwise a repeat search would count two ticks per second and end in
                // half the time.
                timer.Elapsed -= new System.Timers.ElapsedEventHandler(timer_Elapsed);
                timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
                timer.Enabled = true;
                timer.Start();
                timer.Interval = 1000;
                // AutoReset keeps Elapsed firing every interval rather than only once.
                timer.AutoReset = true;


                // The loop does no reading itself: it only checks that the port is open, until 300
                // ticks pass or the public searchCount exceeds 3. lstAllInfo is read only after
                // the loop ends.
                do
                {
                    if (!clsPortFilter.funCheckOpenPortByMS())
                    {
                        // Stopping the timer and zeroing timertickCount before leaving lets the
                        // next search start a fresh five-minute window.
                        timer.Stop();
                        timertickCount = 0;
                        string strErrorMessage = LanguageUnit.GetLanguageErrorMessage("2002");
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Prompt,strErrorMessage);
                        // Returning here skips setting ThreadMSCheckFlag.
                        return;
                    }
                }
                while (timertickCount < 300 && searchCount <=3);
                // Reset for the same reason as on the port-failure path, so a later search begins
                // at tick 0.
                timer.Stop();
                timertickCount = 0;
                // Rows are inserted in discovery order.
                foreach (MSTubeInfo m in lstAllInfo)
                {
                    // 定义插入datatable数据行
                    clsMsMonitorData.subInsertDiagnosisDataRow(m.MSNumber, m.MSIDUAddress, m.OverFlag, m.IDUT2B1, m.IDUT2B2,
                                                                m.ToMSIDUAddress, m.ToIDUT2B1, m.ToIDUT2B2, m.ToResult);
                }

                // An empty list means no entries were collected during the wait, and the diagnosis
                // is abandoned.
                if (lstAllInfo.Count>0)
                {
                    // 顯示顯MSForm
                    PublicAPI.ShowMSMainFrm();
                    //send redtable
                    PublicAPI.SendRedTableMSMainFrm();
                }
                else
                {
                    // 沒有找到Indoor
                    // 檢查不到時，中斷連線
                    Logs.LogInfo("搜索冷媒系统错误！");
                    // Returning to the main UI and closing the port ends the session; the global
                    // diagnosis flag is then cleared before the message is shown.
                    PublicAPI.ReturnUIApp();
                    clsPort.funClosePort();

                    PubParameterUnit.G_MSDiagnosis_Flag = false;
                    string strErrorMessage = LanguageUnit.GetLanguageErrorMessage("2105");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Prompt,strErrorMessage);
                }

                // 出來之後再把信號傳到後串接收
                ThreadMSCheckFlag = true;

            }
            catch (Exception ex)
            {
                // Any exception lands here, including a ThreadAbortException raised by the clear
                // methods; it returns the UI and closes the port, and ThreadMSCheckFlag is not set
                // on this path.
                Logs.LogInfo("搜索冷媒系统错误！");
                PublicAPI.ReturnUIApp();
                clsPort.funClosePort();
            }
        }

        /// <summary>
        /// 檢查冷媒當前執行緒
        /// </summary>
        public static void subThreadCheckMSSystem()
        {
            try
            {
                // The handle is stored for the clear methods, and the worker is a background
                // thread, as with the search.
                _threadCheckMSSystem = new Thread(subCheckMSDataSystem);
                _threadCheckMSSystem.IsBackground = true;
                _threadCheckMSSystem.Start();
            }
            catch (Exception ex)
            {
                // Unlike the search's starter, a start failure here leaves the port open.
                Logs.LogInfo("搜索MS信息错误！", ex);
                PublicAPI.ReturnUIApp();
            }
        }

        /// <summary>
        /// 檢查冷媒系統
        /// </summary>
        public static void subCheckMSDataSystem()
        {
            try
            {
                // 复制一件列表(因为是在thre应处理主介面显示不能用)
                List<MSTubeInfo> tvModelList = (List<MSTubeInfo>)PubMethodUnit.Clone(lstAllInfo);
                // Stage 2 covers the time the worker waits for MSCheckFlag.
                PubParameterUnit.G_MSCommand_Flag = 2;

                // Cleared before waiting so a value left from an earlier check cannot end the wait
                // at once. This method never sets the flag true itself, so the wait ends only when
                // other code sets the public flag or the port closes.
                MSCheckFlag = false;                

                do
                {
                    // 檢查端口是否還開著
                    if (!clsPortFilter.funCheckOpenPortByMS())
                    {
                        // A closed port abandons the check before any entry is touched; only the
                        // message is shown.
                        string strErrorMessage = LanguageUnit.GetLanguageErrorMessage("2002");
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Prompt, strErrorMessage);
                        return;
                    }
                }
                while (!MSCheckFlag);

                if (MSCheckFlag)
                {
                    // 點開冷媒系統檢查 讓冷系系統表格行呼到上邊
                    PublicAPI.SendTCheckingextTableMSMainFrm();

                    // Stage 3 covers the per-entry checks; after the loop the flag becomes 4 and
                    // the form is told the check finished.
                    PubParameterUnit.G_MSCommand_Flag = 3;

                    // 依序數排序
                    var lstSortedInfo = from o in lstAllInfo orderby Convert.ToInt32(o.MSNumber) select o;

                    // Entries are ordered by the integer value of MSNumber, so "10" follows "9"
                    // instead of sorting before it as text. The query is deferred and reads
                    // lstAllInfo when the loop starts; a non-numeric MSNumber throws into the
                    // catch at the end.
                    foreach (MSTubeInfo m in lstSortedInfo)
                    {
                        // 檢查端口是否還開著
                        if (!clsPortFilter.funCheckOpenPortByMS())
                        {
                            // Checked before each entry, so closing the port stops the walk
                            // between entries; entries already processed keep their results.
                            string strErrorMessage = LanguageUnit.GetLanguageErrorMessage("2002");
                            PubMethodUnit.ShowMessageBox(E_MessageBox.Prompt, strErrorMessage);
                            return;
                        }

                        // 转换MSData
                        string[] arrAddress = m.MSIDUAddress.Split(',');

                        // 刷亮的節點
                        PubParameterUnit.G_MSCheckSelectNumber = Convert.ToInt32(m.MSNumber);
                        // G_MSCheckSelectNumber tells the form which row to highlight while this
                        // entry is checked; it is reset to -1 after the entry.
                        PublicAPI.SendCheckRedTableMSMainFrm();

                        // MSIDUAddress is a comma list such as "3" or "3,4". An entry whose first
                        // item is "--" is not measured: it only waits and fills every result field
                        // with "--".
                        if (arrAddress[0] == "--")
                        {
                            // T2前
                            System.Threading.Thread.Sleep(70000);

                            m.IDUT2B1 = "--";
                            m.IDUT2B2 = "--";
                            m.ToIDUT2B1 = "--";
                            m.ToIDUT2B2 = "--";
                            m.ToResult = "--";
                        }
                        else
                        {
                            #region 原來的
                            // The measured path sleeps 12 s, 30 s and 28 s, 70 s in all, matching
                            // the 70 s wait of the "--" path, so every entry takes about the same
                            // time.
                            System.Threading.Thread.Sleep(12000);

                            // 檢查細部步驟
                            foreach (MSIndoorTBInfoTemp t2b in lstD0Info)
                            {
                                // 檢查T2B值
                                MSShowT2BTemp tvshowmodel = lstShowD0Info.Find(o => o.IndoorAddress == t2b.IndoorAddress);

                                // 有沒有這個IDU存在
                                if (tvshowmodel == null)
                                {
                                    // An address seen for the first time gets a new entry, so
                                    // lstShowD0Info grows in the order addresses first appear in
                                    // lstD0Info and persists across entries and checks.
                                    tvshowmodel = new MSShowT2BTemp();

                                    tvshowmodel.IndoorAddress = t2b.IndoorAddress;
                                    tvshowmodel.T2B1 = t2b.T2B;
                                    lstShowD0Info.Add(tvshowmodel);
                                }
                                else
                                {// 在台IDU目前處理方式

                                    // A known address only has its T2B1 overwritten; its T2B2
                                    // keeps the previous sample until the second pass replaces it.
                                    tvshowmodel.T2B1 = t2b.T2B;
                                }
                            }

                            // After 30 more seconds lstD0Info is read again and stored in T2B2, so
                            // each address holds a before and after pair for this entry.
                            System.Threading.Thread.Sleep(30000);

                            foreach (MSIndoorTBInfoTemp t2b in lstD0Info)
                            {
                                // 檢查T2B值
                                MSShowT2BTemp tvshowmodel = lstShowD0Info.Find(o => o.IndoorAddress == t2b.IndoorAddress);

                                // 有沒有這個IDU存在
                                if (tvshowmodel == null)
                                {
                                    tvshowmodel = new MSShowT2BTemp();

                                    tvshowmodel.IndoorAddress = t2b.IndoorAddress;
                                    tvshowmodel.T2B2 = t2b.T2B;
                                    lstShowD0Info.Add(tvshowmodel);
                                }
                                else
                                {// 在台IDU目前處理方式

                                    tvshowmodel.T2B2 = t2b.T2B;
                                }
                            }

                            #region 檢查成功率

                            // A single address copies its pair directly. Otherwise only the first
                            // two addresses are looked up and their values joined: for "3,4" with
                            // T2B1 values "20" and "21", IDUT2B1 becomes "20,21".
                            if (arrAddress.Length == 1)
                            {
                                // 檢查到室內機存在
                                MSShowT2BTemp temp = lstShowD0Info.FirstOrDefault(o => o.IndoorAddress.ToString() == arrAddress[0]);
                                // An address with no sample leaves the entry's fields unchanged.
                                if (temp != null)
                                {
                                    m.IDUT2B1 = temp.T2B1;
                                    m.IDUT2B2 = temp.T2B2;
                                }
                            }
                            else
                            {
                                // 檢查到2台 1組IDU存在
                                MSShowT2BTemp temp = lstShowD0Info.FirstOrDefault(o => o.IndoorAddress.ToString() == arrAddress[0]);
                                if (temp != null)
                                {
                                    m.IDUT2B1 = temp.T2B1;
                                    m.IDUT2B2 = temp.T2B2;
                                }
                                MSShowT2BTemp temp1 = lstShowD0Info.FirstOrDefault(o => o.IndoorAddress.ToString() == arrAddress[1]);
                                if (temp1 != null)
                                {
                                    // If the first address had no sample, the second's value is
                                    // stored alone rather than after a comma.
                                    m.IDUT2B1 = string.IsNullOrWhiteSpace(m.IDUT2B1) ? temp1.T2B1 : m.IDUT2B1 + "," + temp1.T2B1;
                                    m.IDUT2B2 = string.IsNullOrWhiteSpace(m.IDUT2B2) ? temp1.T2B2 : m.IDUT2B2 + "," + temp1.T2B2;
                                }
                            }

                            // config.xml先做攝氏判斷……
                            List<MSShowT2BTemp> lstd0temp = new List<MSShowT2BTemp>();
                            
                            // 溫度判斷只限於冷氣
                            if (PubParameterUnit.G_SystemConfig.CUnit != null && PubParameterUnit.G_SystemConfig.CUnit == "0")
                            {
                                // Every sampled address is scanned, not just this entry's. With
                                // CUnit "0" a rise of at least 5 from T2B1 to T2B2 qualifies, e.g.
                                // 20 to 26 (rise 6); otherwise at least 9 is needed, and the same
                                // pair would not qualify.
                                lstd0temp = lstShowD0Info.FindAll(p => Convert.ToInt32(p.T2B2) - Convert.ToInt32(p.T2B1) >= 5);
                            }
                            else
                            {
                                lstd0temp = lstShowD0Info.FindAll(p => Convert.ToInt32(p.T2B2) - Convert.ToInt32(p.T2B1) >= 9);
                            }
                            if (lstd0temp.Count > 0)
                            {
                                foreach (MSShowT2BTemp info in lstd0temp)
                                {
                                    // Qualifying addresses and their two values are appended, in
                                    // lstShowD0Info order, to any text already in the To fields.
                                    m.ToMSIDUAddress = string.IsNullOrWhiteSpace(m.ToMSIDUAddress) ? info.IndoorAddress.ToString() : m.ToMSIDUAddress + "," + info.IndoorAddress.ToString();
                                    m.ToIDUT2B1 = string.IsNullOrWhiteSpace(m.ToIDUT2B1) ? info.T2B1.ToString() : m.ToIDUT2B1 + "," + info.T2B1.ToString();
                                    m.ToIDUT2B2 = string.IsNullOrWhiteSpace(m.ToIDUT2B2) ? info.T2B2.ToString() : m.ToIDUT2B2 + "," + info.T2B2.ToString();
                                }
                            }

                            #endregion

                            
                            // OK only when the joined qualifying addresses equal MSIDUAddress as
                            // text: "3,4" matches "3,4", but an extra address 5 gives "3,4,5", and
                            // the order "4,3" also gives ERROR.
                            if (m.MSIDUAddress == m.ToMSIDUAddress)
                            {
                                m.ToResult = "OK";
                            }
                            else
                            {

                                m.ToResult = "ERROR";
                            }                          


                            #endregion

                            // 檢查T2前適合綁在這裡
                            Thread.Sleep(28000);
                        }

                        // 刷亮的節點
                        PubParameterUnit.G_MSCheckSelectNumber = -1;
                        // Clears the highlight before the next entry; -1 selects no row.
                        PublicAPI.SendCheckRedTableMSMainFrm();                        
                    }

                    // 正常檢查完畢跳出
                    PubParameterUnit.G_MSCommand_Flag = 4;

                    // (按下一步)冷媒系統檢查完成
                    PublicAPI.SendFinishtextTableMSMainFrm();
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in the check is only logged: the port stays open and the UI
                // is neither returned nor told the check finished.
                Logs.LogInfo("T2B解析错误！", ex);
            }
        }

        /// <summary>
        /// 结束線程
        /// </summary>
        public static void subMSLastClearRealize()
        {
            try
            {
                // Abort raises ThreadAbortException inside the worker, interrupting Thread.Sleep
                // too, and the worker's own catch(Exception) then runs. For the search, that catch
                // returns to the main UI and closes the port; the port is then closed here through
                // clsMonitor.
                if (_threadSearchMSSystem != null)
                {
                    if (_threadSearchMSSystem.IsAlive)
                    {
                        _threadSearchMSSystem.Abort();
                    }
                }

                // The check worker's catch only logs the abort.
                if (_threadCheckMSSystem != null)
                {
                    if (_threadCheckMSSystem.IsAlive)
                    {
                        _threadCheckMSSystem.Abort();
                    }
                }

                // 關閉端口
                clsMonitor.funClosePort();
            }
            catch(ThreadAbortException ex)
            {
                // Only a ThreadAbortException is caught here; any other exception, such as one
                // from closing the port, propagates to the caller.
                Logs.LogInfo("关闭线程出错!", ex);
            }
        }// func end

        /// <summary>
        /// 主介面返回按鈕 - 關冷媒線程
        /// </summary>
        public static void subMSLastClearRealizeReturn()
        {
            try
            {
                // Same aborts as subMSLastClearRealize, but the port is left open.
                if (_threadSearchMSSystem != null)
                {
                    if (_threadSearchMSSystem.IsAlive)
                    {
                        _threadSearchMSSystem.Abort();
                    }
                }

                if (_threadCheckMSSystem != null)
                {
                    if (_threadCheckMSSystem.IsAlive)
                    {
                        _threadCheckMSSystem.Abort();
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
                Logs.LogInfo("关闭线程出错!", ex);
            }
        }// func end
    }
}
